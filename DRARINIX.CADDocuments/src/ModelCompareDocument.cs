using System;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

using DRARINIX.MelveTor;
using DRARINIX.DisplayComponent;
using DRARINIX.EnSuiteUIUtility;


namespace DRARINIX.CADDocuments
{
    /// <summary>
    /// This Class is used to create Compare Document  by two documents and Compare Options,Point Density Options
    /// </summary>
    public class ModelCompareDocument : DocumentBase, IDocument, IPrintableDocument, ICADModelCompareDocument
    {
        IFeatureUI ActiveFeature = null;
        ICADDisplayControlBase displayControl;

        bool m_bIsCoreProfile;

        private System.ComponentModel.IContainer components = null;

        private void CreateCompareFeature(CADDocumentBase SourceDoument, CADDocumentBase SecondDocument, int ComPareOption, int PointDensityOption)
        {
            // The order here is the order the feature's constructor receives: first part, second
            // part, compare method, then point density.
            object[] args = new object[] { SourceDoument, SecondDocument, ComPareOption, PointDensityOption };
            string strToolBarBase = CADSettings.m_CADSettings.m_ToolbarsBase;
            string strClassName = string.Empty;

            // The toolbar base setting picks which compare feature class is loaded from the
            // feature assembly.
            if (strToolBarBase == "INF")
            {
                strClassName = "DRARINIX.CCECADFeatures.DRARINIXPartsCompare";
            }
            else if (strToolBarBase == "WPF")
            {
                strClassName = "DRARINIX.CCECADFeatures.WPFPartsCompare";
            }
            ActiveFeature = ApplicationFeature.CreateFeature(Path.Combine(Application.StartupPath, "CCECADFeatures.dll"), strClassName, args);
            // The feature gets its owning document before Initialize runs, so initialization can
            // reach this document.
            ActiveFeature.Document = this;
            ActiveFeature.Initialize();
        }

        /// <summary>
        /// This Constructor is used to Create the Document View to show.
        /// </summary>
        /// <param name="SourceDoument">It is the First Part CADDocument</param>
        /// <param name="SecondDocument">It is the Second Part CADDocument</param>
        /// <param name="CompareOption">It is the Compare Method</param>
        /// <param name="PointDensityOption">It is  the Point density of the Document</param>
        public ModelCompareDocument(CADDocumentBase SourceDoument, CADDocumentBase SecondDocument, int CompareOption, int PointDensityOption)
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            InitializeComponent();

            //Find the documents are in Core Profile
            if (SourceDoument.IsDocumentInCoreProfileMode() && SecondDocument.IsDocumentInCoreProfileMode())
            {
                // The compare view uses core profile only when both parts are in core profile; one
                // legacy part keeps the whole view on the older pipeline.
                m_bIsCoreProfile = true;
            }

            // CreateDisplayControl reads IsDocumentInCoreProfileMode, so the flag must be set
            // before this call.
            CreateDisplayControl();

            // The control is added only after CreateDisplayControl has settled on either the
            // modern or the older control.
            Controls.Add(DisplayControl);

            base.InitializeDocumentProperties();
            this.Closed += new System.EventHandler(this.Document_Closed);

            // The tab name comes from the first part's file only.
            base.DocumentName = System.IO.Path.GetFileName(SourceDoument.SourceFileName);
            CreateCompareFeature(SourceDoument, SecondDocument, CompareOption, PointDensityOption);
            // Mouse input goes to the cut manager operation object held by the display control.
            DisplayControl.MouseEventInterface = DisplayControl.m_OperationObjList[DRARINIXOperations.CUTMANAGER] as IMouseEvents;
            DisplayControl.HideCADCameraToolbar();
        }

        /// <summary>
        /// This function is used to Get the DocumentType.
        /// </summary>
        /// <returns>This returns the DocumentType as short.</returns>
        public short GetDocumentType()
        {
            return DOCUMENTTYPE.MODELCOMPARE;
        }

        /// <summary>
        /// This function is used to Get the icon path.
        /// </summary>
        /// <returns>The Image icon path.</returns>
        public string GetIcon()
        {
            return Application.StartupPath + "\\Images\\CompareDoc.ico";
        }

        /// <summary>
        /// Gets or sets the Display Control
        /// </summary>
        public OpenGlDisplayControl DisplayControl
        {
            get
            {
                // This returns null when the stored control is not an OpenGlDisplayControl.
                return displayControl as OpenGlDisplayControl;
            }

            protected set
            {
                // A value that does not implement ICADDisplayControlBase is stored as null.
                displayControl = value as ICADDisplayControlBase;
            }
        }

        /// <summary>
        /// This function is used to create the display control.
        /// </summary>
        private void CreateDisplayControl()
        {

            
            // The older control is used when core profile is turned off in settings, when the GL
            // version check fails, or when the parts are not both in core profile.
            if ( !GraphicsSettings.UseCoreProfileGL() || !CoreProfileDisplayUtility.DRARINIXOpenGLVersionIdentifier.IsValidGLVersion || !IsDocumentInCoreProfileMode())
            {
                DisplayControl = new CompareDisplayControl();
            }
            else
            {
                try
                {
                    DisplayControl = new CompareDisplayControlGL4();
                    DisplayControl.CreateContext();
                    // If no rendering context came back, the half-built control is disposed and
                    // replaced with the older control.
                    if (DisplayControl.CurrentRenderingContext == null)
                    {
                        if (DisplayControl != null)
                        {
                            DisplayControl.Dispose();
                            DisplayControl = null;
                        }
                        m_bIsCoreProfile = false;
                        DisplayControl = new CompareDisplayControl();
                    }
                }
                catch (Exception)
                {
                    //Following Logic will be handled during creation or if it is already created.
                    if (DisplayControl != null)
                    {
                        DisplayControl.Dispose();
                        DisplayControl = null;
                    }
                    // The flag is cleared so that later queries report the older pipeline that
                    // this branch falls back to.
                    m_bIsCoreProfile = false;
                    DisplayControl = new CompareDisplayControl();
                }
            }
            // This runs on whichever control was finally chosen.
            DisplayControl.SetUIProperties();
        }
        /// <summary>
        /// This function is used to refresh the display.
        /// </summary>
        public void RefreshDisplay()
        {
            DisplayControl.RefreshDisplay();
        }

        /// <summary>
        /// This function is used to get the Document Name.
        /// </summary>
        /// <param name="node">The instance of the FileItemNode.</param>
        /// <returns>This returns the Document Name.</returns>
        public string GetDocumentName(FileItemNode node)
        {
            string strFileName = node.GetLocation();
            // A node with no file location falls back to its node name.
            if (strFileName == null)
            {
                return node.GetNodeName();
            }
            // FileInfo.Name gives just the file name without its folder, for example "part.stp"
            // from "C:\\work\\part.stp".
            FileInfo fileInfo = new FileInfo(strFileName);
            return fileInfo.Name;
        }

        private void Document_Closed(object sender, EventArgs e)
        {
            // End is called only on a feature that was created, and the field is cleared
            // afterwards so a second close does not end it again.
            if (ActiveFeature != null)
            {
                ActiveFeature.End();
            }
            ActiveFeature = null;
            // The document's session is stopped against the application's current list of open
            // documents.
            CCECADDocumentUtilities.StopDocPSSesion(MainApplication.GetDocumentsList(), this);

        }

        /// <summary>
        /// This function is used to Get the display control.
        /// </summary>
        /// <returns>This returns the display control.</returns>
        public OpenGlDisplayControl GetDisplayControl()
        {
            return DisplayControl;
        }

        /// <summary>
        /// Prints what the view shows, fitted into the page margins, on the printer the user picks.
        /// </summary>
        public void PrintDocument()
        {
            using (System.Drawing.Printing.PrintDocument printDoc = new System.Drawing.Printing.PrintDocument())
            using (PrintDialog printDlg = new PrintDialog())
            {
                printDoc.DocumentName = Path.GetFileName(Text);
                printDoc.PrintPage += new PrintPageEventHandler(printDlg_PrintPage);
                printDlg.Document = printDoc;
                if (printDlg.ShowDialog(this) == DialogResult.OK)
                    printDoc.Print();
            }
        }

        private void printDlg_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Printing draws whatever the current display control shows.
            CCECADDocumentUtilities.DrawPrintDocument(sender, e, DisplayControl);
        }

        public bool IsDocumentInCoreProfileMode()
        {
            return m_bIsCoreProfile;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModelCompareDocument));
            this.SuspendLayout();
            // 
            // ModelCompareDocument
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(924, 617);
            this.Name = "ModelCompareDocument";
            this.Text = "ModelCompareDocument";
            this.ResumeLayout(false);
        }
    }
}
