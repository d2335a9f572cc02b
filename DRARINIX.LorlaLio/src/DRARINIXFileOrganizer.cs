/*
 * A WinForms pane that lists mapped folders, each shown as a DRARINIXOrganizerControl child.
 * Folders arrive three ways: from the UI config XML when the control loads, by drag and drop, or
 * from a folder browser. All three go through AddOrganizerControl, which rejects paths already
 * present in the static ArrFolderlist. The children's open-file requests are forwarded to
 * documentOpen. The IPane members supply the pane's icon, type and caption.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win.Misc;
using Infragistics.Win.IGControls;
using Infragistics.Shared;
using Infragistics.Win;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.LorlaLio
{
    public class DRARINIXFileOrganizer : System.Windows.Forms.UserControl, IPane
    {
        public DRARINIXFileOrganizer()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Static, so every instance shares it: a path mapped in one organizer is reported as a
        /// duplicate in any other.
        /// </summary>
        public static ArrayList ArrFolderlist = new ArrayList();
        private string[] foldername;
        private string Folderlocation;
        private string MappedFolderName;
        private bool m_IsQuickViewOnly;

        private System.ComponentModel.IContainer components;
        private IGContextMenu contextMenu1;
        private DRARINIXGroupBox drarinixGroupBox1;
        private DRARINIXButton DRARINIXMappedFolderBtn;

        /// <summary>
        /// Carries the paths to open and whether they should open as quick view.
        /// </summary>
        public delegate void Document_OpenFile(string[] files, bool isQuickView);
         public event Document_OpenFile documentOpen;
         private string[] file = new string[1];

         public bool IsQuickViewOnly
         {
             get
             {
                // Boolean value that discibes if the current project is a quick view only project.
                return m_IsQuickViewOnly;
             }
             set
             {
                  m_IsQuickViewOnly = value;
             }
         }

        /// <summary>
        /// ReadSettings runs before base.OnLoad, so saved folders are already added when Load event
        /// handlers run.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            ReadSettings();
            base.OnLoad(e);
            
        }

        public void AddOrganizerControl(string filepath, string MappedFolderName)
        {
            // ArrayList.Contains compares strings by value and is case-sensitive, so "C:\Docs" and
            // "c:\docs\" count as different folders.
            if (ArrFolderlist.Contains(filepath))
            {
                // GetMappedFolderName rereads the config file. For a folder that was mapped this
                // session but not yet saved, it returns null, and the message shows empty quotes.
                String description = "The specified location is already added to My Folders as \"" + GetMappedFolderName(filepath) + "\".";
                GeneralUI.ActivateInfoMsgWnd(null, "My Folders", "Folder is already Mapped", description);
            }
            else
            {
                ArrFolderlist.Add(filepath);
                DRARINIXOrganizerControl organizer = new DRARINIXOrganizerControl(filepath, MappedFolderName);

                // The flag is set only when true, so otherwise the child keeps its own default.
                if (IsQuickViewOnly)
                {
                    organizer.IsQuickViewOnly = IsQuickViewOnly;
                }

                // The new delegate captures documentOpen's handlers as they are at this call.
                // Subscribe to documentOpen before folders are added, which includes the
                // ReadSettings call in OnLoad.
                organizer.openFile += new DRARINIXOrganizerControl.OpenFile(this.documentOpen);
                this.Controls.Add(organizer);
            }
        }

        #region IPane Members

        public System.Windows.Forms.Control GetControl()
        {
            return this;
        }

        public System.Drawing.Image GetIcon()
        {
                return new Bitmap(Application.StartupPath + @"\images\File Organizer.gif");
            }

        public PANETYPE GetPaneType()
        {
                return PANETYPE.EXPLORER;
            }

        public Panel GetPanel()
        {
            throw new Exception("The method or operation is not implemented.");
        }


        public string GetText()
        {
                return "My Folders";
            }

        public void PaneAdded()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void PaneRemoved()
        {
            // Removing the pane disposes this control.
            base.Dispose();
        }

        #endregion

        private void DRARINIXFileOrganizer_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            try
            {
                // For a drop that carries no file paths, GetData yields null. The exception from
                // reading Length is swallowed by the empty catch, so the drop is ignored. Only the
                // first path is used, so dropping three folders maps one.
                foldername = (string[])e.Data.GetData(DataFormats.FileDrop);

                if (foldername.Length == 0)
                {
                    return;
                }
                //Check whether the path exists or not
                if (Directory.Exists(foldername[0]))
                {
                    String MappedFolderName = null;

                    AddOrganizerControl(foldername[0], MappedFolderName);
                }
                else
                {
                    // Any path that is not an existing directory lands here, whether it is a file
                    // or a missing path. Answering Yes maps its parent, so C:\Docs\a.txt maps
                    // C:\Docs.
                    if (GeneralUI.ActivateWarningMsgWndWithYesNo(null,"Mapping Folders", "Can not map a file!","Only Folders can be mapped. Do you want to map the folder containing the selected file instead?") == DialogResult.Yes)
                    {
                        MappedFolderName = null;
                        AddOrganizerControl(Path.GetDirectoryName(foldername[0]), MappedFolderName);
                    }
                }
            }
            catch
            {
            }
        }

        private void DRARINIXFileOrganizer_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            foldername = (string[])e.Data.GetData(DataFormats.FileDrop);
            // Every drag is accepted at this point; DragDrop decides what to do with it.
            e.Effect = DragDropEffects.All;
        }

        private void DRARINIXMappedFolderBtn_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderDialog = new FolderBrowserDialog();
            folderDialog.Description = "Select a folder to map the location";
            if  (folderDialog.ShowDialog() == DialogResult.OK)
            {
                String folderPath = folderDialog.SelectedPath;

                //Checks whether a folder is selected and exsit
                if (!String.IsNullOrEmpty(folderPath) && (new DirectoryInfo(folderPath).Exists))
                {
                    MappedFolderName = null;

                    AddOrganizerControl(folderPath, MappedFolderName);
                }
            }
        }

        //Reading Saved Settings for Mapped Folders
        public void ReadSettings()
        {
            // Expects a Mapped_Folders_List element under the root, with children that each hold a
            // Location and a MappedName. If either element is missing, reading its InnerText
            // throws, and nothing here catches it, so the error leaves OnLoad.
            if (!File.Exists(DRARINIXSettings.GetUICFGpath())) return;
            XmlDocument doc = new XmlDocument();

            doc.Load(DRARINIXSettings.GetUICFGpath());
            XmlNode mainNode = doc.DocumentElement;
            XmlNode FavFolders = mainNode.SelectSingleNode("Mapped_Folders_List");

            if (FavFolders != null)
            {
                XmlNodeList childFav = FavFolders.ChildNodes;

                for (int i = 0; i < childFav.Count; i++)
                {
                    XmlNode folderlocation = childFav[i].SelectSingleNode("Location");
                    XmlNode folderMappedname = childFav[i].SelectSingleNode("MappedName");
                    // These fields serve only as scratch storage for the current entry.
                    MappedFolderName = folderMappedname.InnerText;
                    Folderlocation = folderlocation.InnerText;
                    // InnerText returns an empty string rather than null, so this passes whenever
                    // both nodes exist, even when the location is empty.
                    if (Folderlocation != null && MappedFolderName != null)
                    {
                        AddOrganizerControl(Folderlocation, MappedFolderName);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the MappedName of the first entry whose Location exactly matches fileName. It
        /// returns null when the config file is absent, the list is missing, or nothing matches.
        /// </summary>
        private string GetMappedFolderName(string fileName)
        {
            if (!File.Exists(DRARINIXSettings.GetUICFGpath())) return null;
            XmlDocument doc = new XmlDocument();

            doc.Load(DRARINIXSettings.GetUICFGpath());
            XmlNode mainNode = doc.DocumentElement;
            XmlNode FavFolders = mainNode.SelectSingleNode("Mapped_Folders_List");

            if (FavFolders != null)
            {
                XmlNodeList childFav = FavFolders.ChildNodes;

                for (int i = 0; i < childFav.Count; i++)
                {
                    XmlNode folderlocation = childFav[i].SelectSingleNode("Location");
                    if (fileName == folderlocation.InnerText)
                    {
                        XmlNode folderMappedname = childFav[i].SelectSingleNode("MappedName");

                        return folderMappedname.InnerText;
                    }
                }
            }

            return null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a white group box docked at the top that holds the New Mapped Folder button.
        /// AllowDrop is set here, which lets the DragEnter and DragDrop handlers fire.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.drarinixGroupBox1 = new DRARINIXGroupBox();
            this.DRARINIXMappedFolderBtn = new DRARINIXButton();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixGroupBox1)).BeginInit();
            this.drarinixGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // drarinixGroupBox1
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            this.drarinixGroupBox1.Appearance = appearance1;
            this.drarinixGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this.drarinixGroupBox1.ContentAreaAppearance.BackColor = System.Drawing.Color.White;
            this.drarinixGroupBox1.Controls.Add(this.DRARINIXMappedFolderBtn);
            this.drarinixGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            appearance2.ForeColor = System.Drawing.Color.FromArgb(0, 70, 213);
            this.drarinixGroupBox1.HeaderAppearance = appearance2;
            this.drarinixGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.drarinixGroupBox1.Name = "drarinixGroupBox1";
            this.drarinixGroupBox1.Size = new System.Drawing.Size(210, 37);
            this.drarinixGroupBox1.TabIndex = 0;
            this.drarinixGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // DRARINIXMappedFolderBtn
            // 
            this.DRARINIXMappedFolderBtn.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            appearance3.BackColor = System.Drawing.Color.WhiteSmoke;
            appearance3.BorderColor = System.Drawing.Color.Gray;
            appearance3.BorderColor2 = System.Drawing.Color.Gray;
            appearance3.FontData.Name = "Segoe UI";
            this.DRARINIXMappedFolderBtn.Appearance = appearance3;
            this.DRARINIXMappedFolderBtn.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.DRARINIXMappedFolderBtn.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance4.BackColor = System.Drawing.Color.FromArgb(255, 224, 120);
            appearance4.BackColor2 = System.Drawing.Color.FromArgb(255, 224, 120);
            this.DRARINIXMappedFolderBtn.HotTrackAppearance = appearance4;
            this.DRARINIXMappedFolderBtn.Location = new System.Drawing.Point(2, 4);
            this.DRARINIXMappedFolderBtn.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.DRARINIXMappedFolderBtn.Name = "DRARINIXMappedFolderBtn";
            appearance5.BackColor = System.Drawing.Color.FromArgb(255, 224, 120);
            this.DRARINIXMappedFolderBtn.PressedAppearance = appearance5;
            this.DRARINIXMappedFolderBtn.ShowFocusRect = false;
            this.DRARINIXMappedFolderBtn.ShowOutline = false;
            this.DRARINIXMappedFolderBtn.Size = new System.Drawing.Size(130, 29);
            this.DRARINIXMappedFolderBtn.TabIndex = 5;
            this.DRARINIXMappedFolderBtn.Text = "New Mapped Folder";
            this.DRARINIXMappedFolderBtn.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.DRARINIXMappedFolderBtn.Click += new System.EventHandler(this.DRARINIXMappedFolderBtn_Click);
            // 
            // DRARINIXFileOrganizer
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.drarinixGroupBox1);
            this.Name = "DRARINIXFileOrganizer";
            this.Size = new System.Drawing.Size(210, 400);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.DRARINIXFileOrganizer_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.DRARINIXFileOrganizer_DragEnter);
            ((System.ComponentModel.ISupportInitialize)(this.drarinixGroupBox1)).EndInit();
            this.drarinixGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
