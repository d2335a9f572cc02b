/*
 * A WinForms form that acts as an open-file dialog, with a folder box, a list of subfolders and
 * files, a file-name box, a file-type combo and Open and Cancel. Setting Filter fills the type
 * combo and a parallel list of patterns, which ShowFolder uses to list matching files. Picking a
 * list item fills the name box and, for files, raises SelectionChanged. Open, Enter and item
 * activation all go through FireOpenBtnClick, which moves into folders or commits an existing file
 * after asking CommitEventHandler. Protected helpers let a derived product dialog find items by
 * the system-dialog numbers and place or move controls by window handles and screen coordinates.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// An open-file dialog that a product can extend: it reports the loading of the dialog, the change of the file
    /// type filter, the selection of a file and the commit (which the product may refuse), and lets the product
    /// place its own controls and move the dialog's items, addressed like the items of the system dialog (IDOK,
    /// IDCANCEL, 1148 file name, 1136 file type).
    /// </summary>
    public class CustomizedFileDialog : Form
    {
        /// <summary>
        /// ItemControl maps this to the Open button.
        /// </summary>
        public const int IDOK = 1;

        /// <summary>
        /// ItemControl maps this to the Cancel button.
        /// </summary>
        public const int IDCANCEL = 2;

        /// <summary>
        /// Like 1136 below, it is resolved only in ItemControl; any other number finds no item
        /// there.
        /// </summary>
        private const int FileNameItem = 1148;

        private const int FileTypeItem = 1136;

        /// <summary>
        /// Filled from Rectangle edges, so Right and Bottom lie one past the last pixel, and width
        /// is Right − Left.
        /// </summary>
        public struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        public struct POINT
        {
            public int X;
            public int Y;
        }

        /// <summary>
        /// Gets the type combo's handle, or 0 while that combo has no handle yet.
        /// </summary>
        public delegate void FilterCombobox_EventHandler(int filterComboHandle);

        public delegate void SelectionChangedHandler(string path);

        /// <summary>False keeps the dialog open.</summary>
        public delegate bool CommitHandler(string fileName);

        /// <summary>
        /// Gets the dialog's own handle after the first folder has been listed.
        /// </summary>
        public delegate void LoadHandler(int parent);

        public event FilterCombobox_EventHandler FilterComboboxEventHandler;

        public event SelectionChangedHandler SelectionChanged;

        public event CommitHandler CommitEventHandler;

        public event LoadHandler LoadEventHandler;

        private readonly TextBox m_Folder = new TextBox();
        private readonly ListView m_Files = new ListView();
        private readonly TextBox m_FileName = new TextBox();
        private readonly ComboBox m_FileType = new ComboBox();
        private readonly Button m_Open = new Button();
        private readonly Button m_Cancel = new Button();
        /// <summary>
        /// Entry i holds the patterns of type-combo item i; ShowFolder looks it up by
        /// SelectedIndex.
        /// </summary>
        private readonly List<string[]> m_Filters = new List<string[]>();
        private string m_Filter = string.Empty;
        /// <summary>
        /// Set only in FireOpenBtnClick, before the commit handler runs, so it stays set even when
        /// the handler refuses.
        /// </summary>
        private string m_SelectedFile = string.Empty;

        public CustomizedFileDialog()
        {
            Text = "Open";
            ClientSize = new Size(545, 378);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            m_Folder.SetBounds(10, 10, 525, 22);
            // A typed path that is not an existing folder is ignored by ShowFolder.
            m_Folder.KeyDown += delegate(object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Return) ShowFolder(m_Folder.Text); };
            m_Files.SetBounds(10, 40, 525, 250);
            m_Files.View = View.List;
            m_Files.MultiSelect = false;
            m_Files.SelectedIndexChanged += Files_SelectedIndexChanged;
            // Selecting a folder puts its full path in the name box, so activating it goes through
            // FireOpenBtnClick into that folder.
            m_Files.ItemActivate += delegate { FireOpenBtnClick(); };
            m_FileName.SetBounds(100, 300, 300, 22);
            m_FileType.SetBounds(100, 330, 300, 22);
            // Only items from Filter can be chosen, which keeps SelectedIndex valid for m_Filters.
            m_FileType.DropDownStyle = ComboBoxStyle.DropDownList;
            m_FileType.SelectedIndexChanged += FileType_SelectedIndexChanged;
            m_Open.SetBounds(450, 300, 85, 23);
            m_Open.Text = "&Open";
            m_Open.Click += delegate { FireOpenBtnClick(); };
            m_Cancel.SetBounds(450, 330, 85, 23);
            m_Cancel.Text = "Cancel";
            // Cancel closes the form without calling any product handler.
            m_Cancel.DialogResult = DialogResult.Cancel;
            Controls.Add(new Label { Text = "File name:", Location = new Point(10, 303), AutoSize = true });
            Controls.Add(new Label { Text = "Files of type:", Location = new Point(10, 333), AutoSize = true });
            Controls.AddRange(new Control[] { m_Folder, m_Files, m_FileName, m_FileType, m_Open, m_Cancel });
            AcceptButton = m_Open;
            CancelButton = m_Cancel;
            // The listing starts in the process's current directory, and then the product gets the
            // handle to add its controls.
            Load += delegate
            {
                ShowFolder(Directory.GetCurrentDirectory());
                LoadHandler handler = LoadEventHandler;
                if (handler != null)
                    handler((int)Handle);
            };
        }

        /// <summary>What the dialog is used for.</summary>
        public FILEDIALOGOPTION SetFileDialogOption { get; set; }

        /// <summary>The file type filter: "Name|*.a;*.b|Name2|*.c".</summary>
        public string Filter
        {
            get { return m_Filter; }
            set
            {
                // A null filter is kept as empty, which leaves no types and makes ShowFolder list
                // all files.
                m_Filter = value ?? string.Empty;
                m_Filters.Clear();
                m_FileType.Items.Clear();
                string[] parts = m_Filter.Split('|');
                // Walks name and pattern pairs and ignores a trailing unpaired part.
                // "Step|*.stp;*.step|All|*.*" gives two types, the first with the patterns "*.stp"
                // and "*.step".
                for (int i = 0; i + 1 < parts.Length; i += 2)
                {
                    m_Filters.Add(parts[i + 1].Split(';'));
                    m_FileType.Items.Add(parts[i]);
                }
                // This raises FileType_SelectedIndexChanged, which lists the folder again once the
                // form has a handle and informs the product.
                if (m_FileType.Items.Count > 0)
                    m_FileType.SelectedIndex = 0;
            }
        }

        /// <summary>The chosen file ("" while none is chosen).</summary>
        public string FileName
        {
            get { return m_SelectedFile; }
        }

        /// <summary>The name of the selected file type.</summary>
        public string SelectedTextofSaveAsType
        {
            // Null while no type is selected.
            get { return m_FileType.SelectedItem as string; }
        }

        /// <summary>Opens the entered file (or folder), as the Open button does.</summary>
        protected void FireOpenBtnClick()
        {
            string name = m_FileName.Text.Trim();
            // An empty name leaves the dialog open and does nothing.
            if (name.Length == 0)
                return;
            // A relative name is joined to the folder box. The folder "models" with the name
            // "a.stp" gives "models\a.stp".
            string path = Path.IsPathRooted(name) ? name : Path.Combine(m_Folder.Text, name);
            // A folder name moves the listing there and keeps the dialog open.
            if (Directory.Exists(path))
            {
                ShowFolder(path);
                return;
            }
            // A missing file leaves the dialog open, with no message.
            if (!File.Exists(path))
                return;
            m_SelectedFile = path;
            CommitHandler handler = CommitEventHandler;
            // A handler that returns false keeps the dialog open.
            if (handler != null && !handler(path))
                return;
            // Setting DialogResult closes the dialog when it is shown modally.
            DialogResult = DialogResult.OK;
        }

        /// <summary>The handle of a dialog item (IDOK, IDCANCEL, 1148, 1136).</summary>
        protected int GetDlgItem(int parent, int item)
        {
            // Unknown item numbers give 0; reading Handle creates the handle when it does not yet
            // exist.
            Control control = ItemControl(item);
            return control == null ? 0 : (int)control.Handle;
        }

        /// <summary>The screen rectangle of a window (the dialog or one of its controls).</summary>
        protected void GetWindowRect(int hwnd, ref RECT rect)
        {
            // A handle that is no WinForms control leaves rect unchanged.
            Control control = Control.FromHandle(new IntPtr(hwnd));
            if (control == null)
                return;
            // A form's Bounds are already screen coordinates; a child's bounds are converted
            // through its parent.
            Rectangle bounds = control.Parent == null ? control.Bounds : control.Parent.RectangleToScreen(control.Bounds);
            rect.Left = bounds.Left;
            rect.Top = bounds.Top;
            rect.Right = bounds.Right;
            rect.Bottom = bounds.Bottom;
        }

        protected void ScreenToClient(int hwnd, ref POINT point)
        {
            // An unknown handle falls back to the dialog itself.
            Control control = Control.FromHandle(new IntPtr(hwnd)) ?? this;
            Point client = control.PointToClient(new Point(point.X, point.Y));
            point.X = client.X;
            point.Y = client.Y;
        }

        /// <summary>Adds a control of the product to the dialog (client position).</summary>
        protected void SetControl(Control control, POINT location, Size size)
        {
            // The position is in the dialog's client coordinates. BringToFront keeps the control
            // above the dialog's own controls where they overlap.
            control.Location = new Point(location.X, location.Y);
            control.Size = size;
            Controls.Add(control);
            control.BringToFront();
        }

        /// <summary>Moves a dialog item (or a control, by its handle) to a screen position.</summary>
        protected void MoveControl(int itemOrHandle, POINT screenLocation)
        {
            // The value is first tried as an item number and then as a handle. The screen point
            // becomes the dialog's client coordinates, which match only controls placed directly
            // on it.
            Control control = ItemControl(itemOrHandle) ?? Control.FromHandle(new IntPtr(itemOrHandle));
            if (control != null)
                control.Location = PointToClient(new Point(screenLocation.X, screenLocation.Y));
        }

        protected void SetControlText(int item, string text)
        {
            Control control = ItemControl(item);
            if (control != null)
                control.Text = text;
        }

        /// <summary>Gives the dialog the screen rectangle.</summary>
        protected void ReSizeDialog(RECT rect)
        {
            // Width and height are edge differences, so Left 100 and Right 700 give a width of
            // 600.
            Bounds = new Rectangle(rect.Left, rect.Top, rect.Right - rect.Left, rect.Bottom - rect.Top);
        }

        private Control ItemControl(int item)
        {
            switch (item)
            {
                case IDOK: return m_Open;
                case IDCANCEL: return m_Cancel;
                case FileNameItem: return m_FileName;
                case FileTypeItem: return m_FileType;
                default: return null;
            }
        }

        /// <summary>
        /// A missing folder leaves the listing unchanged. Items go in the order "..", bracketed
        /// subfolders, then files, each tagged with its full path for selection and activation.
        /// </summary>
        private void ShowFolder(string folder)
        {
            if (!Directory.Exists(folder))
                return;
            m_Folder.Text = Path.GetFullPath(folder);
            m_Files.Items.Clear();
            DirectoryInfo directory = new DirectoryInfo(m_Folder.Text);
            if (directory.Parent != null)
                m_Files.Items.Add(new ListViewItem("..") { Tag = directory.Parent.FullName });
            foreach (DirectoryInfo child in directory.GetDirectories())
                m_Files.Items.Add(new ListViewItem("[" + child.Name + "]") { Tag = child.FullName });
            // Without a selected type, every file is listed.
            string[] patterns = m_FileType.SelectedIndex >= 0 ? m_Filters[m_FileType.SelectedIndex] : new[] { "*.*" };
            // A file matched by several patterns is listed once; files sort by full path ignoring
            // case, which within one folder means by name.
            SortedSet<string> files = new SortedSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (string pattern in patterns)
            {
                foreach (string file in Directory.GetFiles(m_Folder.Text, pattern.Trim()))
                    files.Add(file);
            }
            foreach (string file in files)
                m_Files.Items.Add(new ListViewItem(Path.GetFileName(file)) { Tag = file });
        }

        private void Files_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_Files.SelectedItems.Count == 0)
                return;
            string path = (string)m_Files.SelectedItems[0].Tag;
            // A folder puts its full path in the name box and raises no event; a file puts only
            // its name there and passes its full path to SelectionChanged.
            if (Directory.Exists(path))
            {
                m_FileName.Text = path;
                return;
            }
            m_FileName.Text = Path.GetFileName(path);
            SelectionChangedHandler handler = SelectionChanged;
            if (handler != null)
                handler(path);
        }

        private void FileType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While Filter is set before the form is shown, no listing is built; the Load handler
            // builds it.
            if (IsHandleCreated)
                ShowFolder(m_Folder.Text);
            FilterCombobox_EventHandler handler = FilterComboboxEventHandler;
            if (handler != null)
                handler(m_FileType.IsHandleCreated ? (int)m_FileType.Handle : 0);
        }
    }
}
