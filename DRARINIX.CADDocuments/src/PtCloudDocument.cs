/*
 * Point-cloud document window built on OpenGLDocument. Each constructor only builds the designer
 * toolbar. PreProcessDocument then adds the display control and its toolbar manager, sets the
 * point-cloud subtype, customises the camera toolbar and sets pick filter 1. ShowDocument loads
 * the file through the base ProcessFile and fits and shows the view only if loading succeeds, so
 * callers run PreProcessDocument before ShowDocument. The explicit interface members pass straight
 * through to the base document.
 */
using DRARINIX.EnSuiteUIUtility;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace DRARINIX.CADDocuments
{
    public class PtCloudDocument : OpenGLDocument, IDocument, IFormatDocument, ICADDocument
    {
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DocumentBase_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager displayToolbarsManager;

        #region Constructors

        /// <summary>
        /// All three constructors stop at InitializeComponent; display setup waits for
        /// PreProcessDocument.
        /// </summary>
        public PtCloudDocument()
        {
            InitializeComponent();
        }

        public PtCloudDocument(string sFileName, DOCUMENTSTATE dState) : base(sFileName, dState)
        {
            InitializeComponent();
        }

        public PtCloudDocument(IFileFormatProcessor fileFormat) : base(fileFormat)
        {
            InitializeComponent();
        }

        /// <summary>
        /// The subtype is assigned before CustomizeCameraToolbar receives it, so the camera toolbar
        /// is customised for point clouds rather than for a previous subtype value.
        /// </summary>
        private void InitializeDocument(string sFileName)
        {
            AddDisplayControl();
            
            AddDisplayControlMananger(displayToolbarsManager);
            
            SetupDocumentUI();
            
            this.CADDOCUMENTSUBTYPE = CADDOCSUBTYPE.POINTCLOUD;
            
            this.DisplayControl.CustomizeCameraToolbar(this.CADDOCUMENTSUBTYPE, this.MainApplication.GetApplicationCategory());
            
            //Force the pick filter
            SetPickFilter(1);
        }

        #region IDocument Members

        public IDisplayControlBase GetDisplayControl()
        {
            return this.DisplayControl as IDisplayControlBase;
        }

        /// <summary>
        /// Refreshing tools here means only recomputing the screen directions.
        /// </summary>
        public void UpdateDocumentTools()
        {
            UpdateScreenDirections();
        }

        /// <summary>
        /// Method returns the type of document.
        /// </summary>
        /// <returns>Type of file/document supported.</returns>
        public Int16 GetDocumentType()
        {
            return DOCUMENTTYPE.POINTCLOUD;
        }
        
        /// <summary>
        /// Builds the icon path from the startup folder with backslash separators.
        /// </summary>
        public String GetIcon()
        {
            return System.Windows.Forms.Application.StartupPath + "\\images\\3DCADDoc.ico";
        }

        /// <summary>
        /// Always reports true, so a failure during setup can only surface as an exception.
        /// </summary>
        public bool PreProcessDocument()
        {
            InitializeDocument(this.SourceFileName);
            return true;
        }

        /// <summary>
        /// Method is called after executing PreProcessDocument. Is used to call the ProcessFile of the base document class and show the document.
        /// </summary>
        public bool ShowDocument()
        {
            // When ProcessFile returns false, Fit and Show are skipped, the window stays hidden
            // and the false is passed back to the caller.
            bool bStatus = this.ProcessFile();
            if (bStatus)
            {
                this.DisplayControl.Fit();
                Show();
            }
            return bStatus;
        }
        
        /// <summary>
        /// Restores the same filter value 1 that InitializeDocument forces.
        /// </summary>
        public void ResetPickFilter()
        {
            SetPickFilter(1);
        }

        /// <summary>
        /// Both property accessors return null, so callers must cope with a document that offers no
        /// property setter or store.
        /// </summary>
        public SetDocumentProperties SetProperty
        {
            get { return null; }
        }

        public StoreDocumentProperties StoreProperty
        {
            get { return null; }
        }
        #endregion

        #endregion

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // displayToolbarsManager was created with this container, so disposing the container
            // also disposes the toolbar manager.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Form Designer Generated Code

        /// <summary>
        /// Builds a locked toolbar of five state buttons that cannot be docked, floated or
        /// customised. The toolbar's instances 7 to 11 share their keys with root tools 2 to 6 in
        /// displayToolbarsManager.Tools, which carry the captions and images. BeginInit and EndInit
        /// bracket the setup so the manager applies the settings together.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar3 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("CreateDatumEntity Sub Toolbar");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool7 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Co-ordinate System", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool8 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Axis", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool9 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Plane", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool10 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Point", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool11 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Copy", "");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Co-ordinate System", "");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PtCloudDocument));
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool3 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Axis", "");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool4 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Plane", "");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool5 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Point", "");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool6 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Copy", "");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            this._DocumentBase_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.displayToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.displayToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // _DocumentBase_Toolbars_Dock_Area_Bottom
            // 
            this._DocumentBase_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DocumentBase_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._DocumentBase_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._DocumentBase_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DocumentBase_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 0);
            this._DocumentBase_Toolbars_Dock_Area_Bottom.Name = "_DocumentBase_Toolbars_Dock_Area_Bottom";
            this._DocumentBase_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(0, 0);
            // 
            // displayToolbarsManager
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColor2 = System.Drawing.Color.White;
            appearance1.BorderColor = System.Drawing.Color.White;
            this.displayToolbarsManager.Appearance = appearance1;
            this.displayToolbarsManager.DockAreaAppearance = appearance1;
            this.displayToolbarsManager.DesignerFlags = 0;
            this.displayToolbarsManager.LockToolbars = true;
            this.displayToolbarsManager.ImageSizeSmall = new System.Drawing.Size(16, 16);
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            this.displayToolbarsManager.MenuSettings.IconAreaAppearance = appearance4;
            this.displayToolbarsManager.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.displayToolbarsManager.ShowFullMenusDelay = 500;
            this.displayToolbarsManager.ShowQuickCustomizeButton = false;
            this.displayToolbarsManager.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.WindowsXPCommand;
            ultraToolbar3.DockedColumn = 0;
            ultraToolbar3.DockedRow = 0;
            ultraToolbar3.Text = "CreateDatumEntity Sub Toolbar";
            ultraToolbar3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool7,
            stateButtonTool8,
            stateButtonTool9,
            stateButtonTool10,
            stateButtonTool11});
            this.displayToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar3});
            this.displayToolbarsManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.displayToolbarsManager.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.displayToolbarsManager.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.displayToolbarsManager.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.displayToolbarsManager.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            appearance6.BackColor = System.Drawing.Color.White;
            appearance6.BackColor2 = System.Drawing.Color.White;
            appearance6.BorderColor = System.Drawing.Color.White;
            this.displayToolbarsManager.ToolbarSettings.Appearance = appearance6;
            this.displayToolbarsManager.ToolbarSettings.BorderStyleDocked = Infragistics.Win.UIElementBorderStyle.Solid;
            this.displayToolbarsManager.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(227)))), ((int)(((byte)(125)))));
            appearance7.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(227)))), ((int)(((byte)(125)))));
            appearance7.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(227)))), ((int)(((byte)(125)))));
            appearance7.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(227)))), ((int)(((byte)(125)))));
            appearance7.BorderColor3DBase = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(227)))), ((int)(((byte)(125)))));
            this.displayToolbarsManager.ToolbarSettings.HotTrackAppearance = appearance7;
            appearance17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(236)))), ((int)(((byte)(171)))));
            appearance17.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(236)))), ((int)(((byte)(171)))));
            appearance17.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(236)))), ((int)(((byte)(171)))));
            appearance17.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(236)))), ((int)(((byte)(171)))));
            appearance17.BorderColor3DBase = System.Drawing.Color.Silver;
            this.displayToolbarsManager.ToolbarSettings.PressedAppearance = appearance17;
            this.displayToolbarsManager.ToolbarSettings.UseLargeImages = Infragistics.Win.DefaultableBoolean.False;
            // 
            // stateButtonTool2
            // 
            appearance5.Image = ((object)(resources.GetObject("appearance5.Image")));
            stateButtonTool2.SharedProps.AppearancesSmall.Appearance = appearance5;
            stateButtonTool2.SharedProps.Caption = "Co-ordinate System";
            // 
            // stateButtonTool3
            // 
            appearance8.Image = ((object)(resources.GetObject("appearance6.Image")));
            stateButtonTool3.SharedProps.AppearancesSmall.Appearance = appearance8;
            stateButtonTool3.SharedProps.Caption = "Axis";
            // 
            // stateButtonTool4
            // 
            appearance9.Image = ((object)(resources.GetObject("appearance7.Image")));
            stateButtonTool4.SharedProps.AppearancesSmall.Appearance = appearance9;
            stateButtonTool4.SharedProps.Caption = "Plane";
            // 
            // stateButtonTool5
            // 
            appearance10.Image = ((object)(resources.GetObject("appearance8.Image")));
            stateButtonTool5.SharedProps.AppearancesSmall.Appearance = appearance10;
            stateButtonTool5.SharedProps.Caption = "Point";
            // 
            // stateButtonTool6
            // 
            appearance11.Image = ((object)(resources.GetObject("appearance9.Image")));
            stateButtonTool6.SharedProps.AppearancesSmall.Appearance = appearance11;
            stateButtonTool6.SharedProps.Caption = "&Copy/Move";
            this.displayToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool2,
            stateButtonTool3,
            stateButtonTool4,
            stateButtonTool5,
            stateButtonTool6});
            // 
            // PtCloudDocument
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(484, 416);
            this.Name = "PtCloudDocument";
            ((System.ComponentModel.ISupportInitialize)(this.displayToolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        //---------------------------------------------------------------------------------------------//

        #region IDocument Members

        void IDocument.AttachCallBackFunction()
        {
            // Explicit interface members like this one forward unchanged to the base document, so
            // calls made through IDocument reach OpenGLDocument behaviour.
            base.AttachCallBackFunction();
        }

        void IDocument.DetactCallBackFunction()
        {
            base.DetactCallBackFunction();
        }

        bool IDocument.ShowInNewTab
        {
            get
            {
                return base.ShowInNewTab;
            }
            set
            {
                base.ShowInNewTab = value;
            }
        }

        String IDocument.DocumentName
        {
            get
            {
                return base.DocumentName;
            }
            set
            {
                base.DocumentName = value;
            }
        }

        void IDocument.InitializeDocumentProperties()
        {
            base.InitializeDocumentProperties();
        }

        void IDocument.ClearDocumentProperties()
        {
            base.ClearDocumentProperties();
        }

        void IDocument.RefreshDisplay()
        {
            base.RefreshDisplay();
        }

        bool IDocument.IsActiveTab
        {
            get
            {
                return base.IsActiveTab;
            }
            set
            {
                base.IsActiveTab = value;
            }
        }

        #endregion

        #region IFormatDocument Members

        String IFormatDocument.SourceFileName
        {
            get
            {
                return base.SourceFileName;
            }
            set
            {
                base.SourceFileName = value;
            }
        }

        IFeatureUI IFormatDocument.ActiveFeature
        {
            get
            {
                return base.ActiveFeature;
            }
            set
            {
                base.ActiveFeature = value;
            }
        }

        /// <summary>
        /// Input and output lists go to the base class without being checked or copied here.
        /// </summary>
        void IFormatDocument.SaveFiles(ArrayList inputList, ArrayList outputList)
        {
            base.SaveFiles(inputList, outputList);
        }

        void IFormatDocument.ProcessFeature(string assemblyDll, string assemblyName, ToolBase tool, object[] argList)
        {
            base.ProcessFeature(assemblyDll, assemblyName, tool, argList);
        }

        #endregion
    } // Class Ends
} // end namespace
