/*
 * A borderless, auto-sizing window floats over a feature's document and is held inside that
 * document's client area while it is dragged. The constructor reads the document through the
 * feature and builds a screen-space limit rectangle. It also subscribes to the MDI parent's Move
 * event, so the limit is refreshed and the document repositions the form whenever the main window
 * moves. WndProc uses the limit to clip the cursor during a drag and to push every proposed
 * position back inside. ChangeWindowProperties switches the form between a child of the document
 * and a top-level window owned by the MDI parent.
 */
using DRARINIX.CADDocuments;
using DRARINIX.EnSuiteUIUtility;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DRARINIX.CADDocuments
{ 
    public class FloatingFeatureForm : Form
    {
        #region Variables

        /// <summary>
        /// Screen coordinates the form must stay within; WndProc reads it on every drag step.
        /// </summary>
        public   Rectangle RectangleLimit;
        /// <summary>
        /// Built on the non-client mouse press and applied on entering the move loop, so the press
        /// must come first.
        /// </summary>
        private Rectangle ClipRectangle;
        private  IFeatureUI m_Feature;
        private const int WM_NCLBUTTONDOWN = 0xA1;
        private const int WM_SYSKEYDOWN = 0x0104;   // Windows Message:WM_SYSKEYDOWN
        private const int WM_MOVING = 0x0216;
        private const int WM_ENTERSIZEMOVE = 0x0231;
        public const int HT_CAPTION = 0x2;
        private IContainer components;
        #endregion

        #region Properties

        public IDocument FeatureDocument
        {
            get { return m_Feature.Document; }
        }
        #endregion

        #region Constructors

        public FloatingFeatureForm(IFeatureUI Feature)
        {
            InitializeComponent();
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            m_Feature = Feature;
            // The document must be both a Form and a DocumentBase; the casts below dereference it
            // without a null check.
            Form doc = FeatureDocument as Form;
            if ((doc as DocumentBase).MainApplication != null)
            {
                string IconName = (doc as DocumentBase).MainApplication.GetApplicationIcon();
                Icon = new Icon(IconName);
            }

            // Example: client area at screen (100,100) sized 800x600 with a 2-pixel 3D border
            // gives (102,102) sized 796x596.
            RectangleLimit = doc.RectangleToScreen(doc.ClientRectangle);
            // Dispose removes this handler; a new delegate with the same target and method
            // compares equal, so the removal matches.
            doc.MdiParent.Move += new EventHandler(MdiParent_Move);
            int nBorder = SystemInformation.Border3DSize.Width;
            RectangleLimit.Offset(nBorder, nBorder);
            RectangleLimit.Height -= nBorder * 2;
            RectangleLimit.Width -= nBorder * 2;
           
               
            this.Move += new EventHandler(FloatingFeatureForm_Move);
        }

        #endregion

        #region Form Events

        void FloatingFeatureForm_Move(object sender, EventArgs e)
        {
            // A drag or move must not leave the form minimized or maximized.
            if (this.WindowState != FormWindowState.Normal)
            {
                this.WindowState = FormWindowState.Normal;
            }
        }

        void MdiParent_Move(object sender, EventArgs e)
        {
            CADDocumentBase Document = FeatureDocument as CADDocumentBase;
            RectangleLimit = Document.RectangleToScreen(Document.ClientRectangle);
            // Tag is set before SetFeatureFormPosition runs, so it is already in place during that
            // repositioning.
            Tag = "1"; // "1" means position reset is done due to some reason like parent movement
            Document.SetFeatureFormPosition();
        }

        /// <summary>
        /// F1 opens help. F11 is resent after focusing the MDI parent so the main window handles
        /// it. Alt+F4 is swallowed so the form cannot be closed from the keyboard. Returning true
        /// marks the key as handled.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F1:
                    m_Feature.HelpButtonClicked();
                    return true;
                case Keys.F11:
                    (FeatureDocument as Form).MdiParent.Focus();
                    SendKeys.Send("{F11}");
                    return true;
                default: break;
            }
            if (keyData == (Keys.F4 | Keys.Alt))
            {
                return true;
            }
            return false;
        }
        #endregion

        #region Overrides

        protected override void WndProc(ref Message m)
        {            
            switch (m.Msg)
            {
                case WM_NCLBUTTONDOWN:
                    // The cursor's offset inside the form is added to the limit so the form's
                    // corner, not the cursor, stays bounded. Example: limit X 100 and cursor 20
                    // pixels right of the form's left edge give clip X 120. Limit width 800 minus
                    // form width 200 leaves 600 pixels of travel.
                    ClipRectangle = new Rectangle(RectangleLimit.X + (Cursor.Position.X - this.Location.X),
                       RectangleLimit.Y + (Cursor.Position.Y - this.Location.Y), RectangleLimit.Width - this.Width, RectangleLimit.Height - this.Height);

                    break;
                case WM_ENTERSIZEMOVE:
                    Cursor.Clip = ClipRectangle;
                    break;
                case WM_MOVING:
                    // LParam points to the proposed window rectangle in screen coordinates.
                    // Writing it back changes where Windows places the form. Each check moves both
                    // opposite edges so the size is kept.
                    RECT rectangle = (RECT)Marshal.PtrToStructure(m.LParam, typeof(RECT));
                    if (rectangle.Left < RectangleLimit.Left)
                    {
                        rectangle.Right = RectangleLimit.Left + this.Width;
                        rectangle.Left = RectangleLimit.Left;
                        Marshal.StructureToPtr(rectangle, m.LParam, true);
                    }
                    if (rectangle.Top < RectangleLimit.Top)
                    {
                        rectangle.Bottom = RectangleLimit.Top + this.Height;
                        rectangle.Top = RectangleLimit.Top;
                        Marshal.StructureToPtr(rectangle, m.LParam, true);
                    }
                    if (rectangle.Right > RectangleLimit.Right)
                    {
                        rectangle.Left = RectangleLimit.Right - this.Width;
                        rectangle.Right = RectangleLimit.Right;
                        Marshal.StructureToPtr(rectangle, m.LParam, true);
                    }
                    if (rectangle.Bottom > RectangleLimit.Bottom)
                    {
                        rectangle.Top = RectangleLimit.Bottom - this.Height;
                        rectangle.Bottom = RectangleLimit.Bottom;
                        Marshal.StructureToPtr(rectangle, m.LParam, true);
                    }
                    break;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Sequential layout of four ints matches the native rectangle that WM_MOVING passes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        /// <summary>
        /// Releasing capture and sending a caption press makes Windows start a drag as if the title
        /// bar were clicked. The message also passes through WndProc, which computes the clip
        /// rectangle.
        /// </summary>
        public void featform_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        #endregion

        /// <summary>
        /// false embeds the form as a child of the document. true makes it a top-level window owned
        /// by the MDI parent. TopLevel is cleared before Parent is set, and Parent is cleared
        /// before TopLevel is set, because a top-level form cannot have a parent.
        /// </summary>
        public void ChangeWindowProperties(bool bTobeMadeActive)
        {
            if (!bTobeMadeActive)
            {
                TopLevel = false;
                this.Parent = FeatureDocument as Form;
            }
            else
            {
                if (m_Feature != null)
                {
                    this.Parent = null;
                    TopLevel = true;
                    Owner = (FeatureDocument as Form).MdiParent;
                }

            }
        }

        /// <summary>
        /// The MDI parent's event is unhooked first so the parent stops holding a reference to this
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            (FeatureDocument as Form).MdiParent.Move -= new EventHandler(MdiParent_Move);
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FloatingFeatureForm";
        }

        #endregion
    }
}
