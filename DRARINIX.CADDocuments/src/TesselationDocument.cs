/*
 * Builds a tessellation CAD document window on top of the OpenGL document base, with a locked
 * toolbar manager holding transformation, bounding-box, datum-creation and geometry-filter
 * sub-toolbars. The constructors only build these UI components. PreProcessDocument must run
 * before ShowDocument, because it attaches the DisplayControl that ShowDocument later fits.
 * ShowDocument processes either the child node or the whole file, and fits and shows the view only
 * when processing succeeds. The explicit interface members all forward to the base class.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DRARINIX.EnSuiteUIUtility;

using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinToolTip;

namespace DRARINIX.CADDocuments
{
    public class TesselationDocument : OpenGLDocument, IDocument, IFormatDocument, ICADDocument
    {
        /// <summary>
        /// Designer container that owns both managers; Dispose releases it before the base class
        /// disposes.
        /// </summary>
        private IContainer components;
        private UltraToolbarsManager displayToolbarsManager;
        private UltraToolTipManager ultraToolTipManager1;

        public TesselationDocument()
        {
            InitializeComponent();
        }

        public TesselationDocument(String sFileName, DOCUMENTSTATE dState)
            : base(sFileName, dState)
        {
            InitializeComponent();
        }

        public TesselationDocument(IFileFormatProcessor fileFormat)
            : base(fileFormat)
        {
            InitializeComponent();
        } 
      
        /// <summary>
        /// The display control is added first, because the toolbar manager, the UI setup and the
        /// PickRadius assignment all act on it.
        /// </summary>
        private void InitializeDocument(String sFileName)
        {
            AddDisplayControl();
            AddDisplayControlMananger(this.displayToolbarsManager) ;
            SetupDocumentUI();
            this.CADDOCUMENTSUBTYPE = CADDOCSUBTYPE.TESSELATION;
            this.DisplayControl.PickRadius = 1;
        }

        #region IDocument, IFormatDocument, ICADDocument interface implementation/override
        public IDisplayControlBase GetDisplayControl()
        {
            return this.DisplayControl as IDisplayControlBase;
        }
        public void UpdateDocumentTools()
        {
            // The Assembly group is hidden under two keys, one with a trailing space, only when
            // the tree has nodes, the document is not an assembly and a Tools tab exists.
            if ((this.GetTree().Nodes.Count > 0) && !this.IsAssembly() &&
                (this.MainApplication.ApplicationMenu.Ribbon.Tabs.Exists("Tools")))
            {
                ToolbarUtility.ShowHideRibbonGroup("Assembly", "Tools", MainApplication.ApplicationMenu, false);
                ToolbarUtility.ShowHideRibbonGroup("Assembly ", "Tools", MainApplication.ApplicationMenu, false);
            }

            bool bAllowDocEditTools = true;
            // A document that has a parent, such as an opened child, gets its edit tools disabled.
            if (ParentDocument != null)
                bAllowDocEditTools = false;

            UpdateDocEditTools(bAllowDocEditTools);
            this.UpdateScreenDirections();
        }

        public void UpdateDocEditTools(bool bAllowDocEditTools)
        {
            // Ribbon group names and toolbar command keys are passed to the base overload, which
            // enables or disables them together.
            String[] sDocEditTools = { 
                        // ribbon tabs in Tools group
                        "Change Appearances",
                        "Create References",
                        "Annotations",
                        "Apply Material"
            };
            String[] sDocEditToolbarCommand = { "Insert Component", "Move Component" };
            
            UpdateDocEditTools(sDocEditTools, sDocEditToolbarCommand, bAllowDocEditTools);
            UpdateDocumentText();
        }

        public short GetDocumentType() { return DOCUMENTTYPE.TESSELATION; }



        public string GetIcon()
        {
            // Resolved against the application's startup folder; whether the icon file exists is
            // not checked here.
            string sIconPath = Application.StartupPath + @"\images\3DCADDoc.ico";
            return sIconPath;
        }



        public bool PreProcessDocument()
        {
            // Runs the display setup that ShowDocument depends on, and always reports success.
            InitializeDocument(SourceFileName);
            return true;
        }

        public bool ProcessInputFile()
        {
            bool bSuccess = true;
            // When a child node is set, only that node is processed instead of the whole source
            // file.
            if (m_ChildNode != null)
            {
                bSuccess = this.ProcessFile(m_ChildNode);
            }
            else
            {
                bSuccess = this.ProcessFile();
            }
            return bSuccess;
        }

        public bool ShowDocument()
        {
            // Fit runs before Show, so the window first appears with the model framed; on failure
            // the window is not shown.
            bool bSuccess = this.ProcessInputFile();
            if (bSuccess)
            {
                this.DisplayControl.Fit();
                this.Show();
            }
            return bSuccess;
        }

        /// <summary>
        /// No property setter is provided, so callers receive null from both accessors.
        /// </summary>
        public SetDocumentProperties SetProperty
        {
            get { return null; }
        }
        public StoreDocumentProperties StoreProperty
        {
            get { return null; }
        }

        public void ResetPickFilter()
        {
            // Restores the document's default pick filter by passing a fixed mask to the base
            // SetPickFilter.
            this.SetPickFilter(236);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Only managed disposal releases the container; finalizer calls skip it and go
            // straight to the base.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The tools placed on the four sub-toolbars share keys with the root tools added to the
        /// manager's Tools collection, and those root tools carry the captions and images. "In
        /// Specified Direction" appears on two toolbars. Docked rows 0 to 3 fix the stacking order,
        /// and customizing, floating and side docking are switched off. BeginInit and EndInit
        /// bracket the manager setup so that it applies the settings as one batch.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            UltraToolbar ultraToolbar1 = new UltraToolbar("Transformations SubToolbar");
            StateButtonTool stateButtonTool1 = new StateButtonTool("Component move about C-Sys", "");
            StateButtonTool stateButtonTool2 = new StateButtonTool("Move/Rotate component", "");
            UltraToolbar ultraToolbar2 = new UltraToolbar("Bounding Box Sub Toolbar");
            StateButtonTool stateButtonTool3 = new StateButtonTool("Align to C-Sys", "");
            StateButtonTool stateButtonTool4 = new StateButtonTool("In Specified Direction", "");
            UltraToolbar ultraToolbar3 = new UltraToolbar("CreateDatumEntity Sub Toolbar");
            StateButtonTool stateButtonTool5 = new StateButtonTool("Co-ordinate System", "");
            StateButtonTool stateButtonTool6 = new StateButtonTool("Axis", "");
            StateButtonTool stateButtonTool7 = new StateButtonTool("Plane", "");
            StateButtonTool stateButtonTool8 = new StateButtonTool("Point", "");
            StateButtonTool stateButtonTool9 = new StateButtonTool("Copy", "");
            UltraToolbar ultraToolbar4 = new UltraToolbar("Geom Sub Toolbar");
            StateButtonTool stateButtonTool10 = new StateButtonTool("All Entities", "");
            StateButtonTool stateButtonTool11 = new StateButtonTool("Solids Only", "");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            StateButtonTool stateButtonTool12 = new StateButtonTool("Move/Rotate component", "");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TesselationDocument));
            StateButtonTool stateButtonTool13 = new StateButtonTool("Align to C-Sys", "");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            StateButtonTool stateButtonTool14 = new StateButtonTool("In Specified Direction", "");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            StateButtonTool stateButtonTool15 = new StateButtonTool("Component move about C-Sys", "");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            StateButtonTool stateButtonTool16 = new StateButtonTool("Co-ordinate System", "");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            StateButtonTool stateButtonTool17 = new StateButtonTool("Axis", "");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            StateButtonTool stateButtonTool18 = new StateButtonTool("Plane", "");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            StateButtonTool stateButtonTool19 = new StateButtonTool("Point", "");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            StateButtonTool stateButtonTool20 = new StateButtonTool("All Entities", "");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            StateButtonTool stateButtonTool21 = new StateButtonTool("Solids Only", "");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            StateButtonTool stateButtonTool22 = new StateButtonTool("Copy", "");
            StateButtonTool stateButtonTool23 = new StateButtonTool("In Specified Direction", "");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            this.displayToolbarsManager = new UltraToolbarsManager(this.components);
            this.ultraToolTipManager1 = new UltraToolTipManager(this.components);
            ((ISupportInitialize)(this.displayToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // displayToolbarsManager
            // 
            appearance1.BackColor = Color.White;
            appearance1.BackColor2 = Color.White;
            appearance1.BorderColor = Color.White;
            this.displayToolbarsManager.Appearance = appearance1;
            this.displayToolbarsManager.DockAreaAppearance = appearance1;
            this.displayToolbarsManager.DesignerFlags = 0;
            this.displayToolbarsManager.LockToolbars = true;
            this.displayToolbarsManager.ImageSizeSmall = new Size(16, 16);
            appearance2.BackColor = Color.FromArgb(240, 240, 240);
            appearance2.BackGradientStyle = GradientStyle.None;
            this.displayToolbarsManager.MenuSettings.IconAreaAppearance = appearance2;
            this.displayToolbarsManager.RuntimeCustomizationOptions = RuntimeCustomizationOptions.None;
            this.displayToolbarsManager.ShowFullMenusDelay = 500;
            this.displayToolbarsManager.ShowQuickCustomizeButton = false;
            this.displayToolbarsManager.Style = ToolbarStyle.Office2007;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 1;
            ultraToolbar1.Text = "Transformations SubToolbar";
            ultraToolbar1.Tools.AddRange(new ToolBase[] { stateButtonTool2, stateButtonTool1, stateButtonTool23 });
            ultraToolbar2.DockedColumn = 0;
            ultraToolbar2.DockedRow = 0;
            ultraToolbar2.Text = "Bounding Box Sub Toolbar";
            ultraToolbar2.Tools.AddRange(new ToolBase[] { stateButtonTool3, stateButtonTool4 });
            ultraToolbar3.DockedColumn = 0;
            ultraToolbar3.DockedRow = 2;
            ultraToolbar3.Text = "CreateDatumEntity Sub Toolbar";
            ultraToolbar3.Tools.AddRange(new ToolBase[] { stateButtonTool5, stateButtonTool6, stateButtonTool7, stateButtonTool8, stateButtonTool9 });
            ultraToolbar4.DockedColumn = 0;
            ultraToolbar4.DockedRow = 3;
            ultraToolbar4.Text = "Geom Sub Toolbar";
            ultraToolbar4.Tools.AddRange(new ToolBase[] { stateButtonTool10, stateButtonTool11 });
            this.displayToolbarsManager.Toolbars.AddRange(new UltraToolbar[] { ultraToolbar1, ultraToolbar2, ultraToolbar3, ultraToolbar4 });
            this.displayToolbarsManager.ToolbarSettings.AllowCustomize = DefaultableBoolean.False;
            this.displayToolbarsManager.ToolbarSettings.AllowDockBottom = DefaultableBoolean.False;
            this.displayToolbarsManager.ToolbarSettings.AllowDockLeft = DefaultableBoolean.False;
            this.displayToolbarsManager.ToolbarSettings.AllowDockRight = DefaultableBoolean.False;
            this.displayToolbarsManager.ToolbarSettings.AllowFloating = DefaultableBoolean.False;
            appearance3.BackColor = Color.White;
            appearance3.BackColor2 = Color.White;
            appearance3.BorderColor = Color.White;
            this.displayToolbarsManager.ToolbarSettings.Appearance = appearance3;
            this.displayToolbarsManager.ToolbarSettings.BorderStyleDocked = UIElementBorderStyle.Solid;
            this.displayToolbarsManager.ToolbarSettings.FillEntireRow = DefaultableBoolean.True;
            appearance4.BackColor = Color.FromArgb(253, 227, 125);
            appearance4.BackColor2 = Color.FromArgb(253, 227, 125);
            appearance4.BorderColor = Color.FromArgb(253, 227, 125);
            appearance4.BorderColor2 = Color.FromArgb(253, 227, 125);
            appearance4.BorderColor3DBase = Color.FromArgb(253, 227, 125);
            this.displayToolbarsManager.ToolbarSettings.HotTrackAppearance = appearance4;
            appearance16.BackColor = Color.FromArgb(253, 236, 171);
            appearance16.BackColor2 = Color.FromArgb(253, 236, 171);
            appearance16.BorderColor = Color.FromArgb(253, 236, 171);
            appearance16.BorderColor2 = Color.FromArgb(253, 236, 171);
            appearance16.BorderColor3DBase = Color.Silver;
            this.displayToolbarsManager.ToolbarSettings.PressedAppearance = appearance16;
            this.displayToolbarsManager.ToolbarSettings.UseLargeImages = DefaultableBoolean.False;
            appearance5.Image = resources.GetObject("appearance5.Image");
            stateButtonTool12.SharedProps.AppearancesSmall.Appearance = appearance5;
            stateButtonTool12.SharedProps.Caption = "About co-ordinate system";
            appearance6.Image = resources.GetObject("appearance6.Image");
            stateButtonTool13.SharedProps.AppearancesSmall.Appearance = appearance6;
            stateButtonTool13.SharedProps.Caption = "Align to Coordinate System";
            appearance7.Image = resources.GetObject("appearance7.Image");
            stateButtonTool14.SharedProps.AppearancesSmall.Appearance = appearance7;
            stateButtonTool14.SharedProps.Caption = "In Specified Direction";
            appearance8.Image = resources.GetObject("appearance8.Image");
            stateButtonTool15.SharedProps.AppearancesSmall.Appearance = appearance8;
            stateButtonTool15.SharedProps.Caption = "Between co-ordinate systems";
            appearance9.Image = resources.GetObject("appearance9.Image");
            stateButtonTool16.SharedProps.AppearancesSmall.Appearance = appearance9;
            stateButtonTool16.SharedProps.Caption = "Co-ordinate System";
            appearance10.Image = resources.GetObject("appearance10.Image");
            stateButtonTool17.SharedProps.AppearancesSmall.Appearance = appearance10;
            stateButtonTool17.SharedProps.Caption = "Axis";
            appearance11.Image = resources.GetObject("appearance11.Image");
            stateButtonTool18.SharedProps.AppearancesSmall.Appearance = appearance11;
            stateButtonTool18.SharedProps.Caption = "Plane";
            appearance12.Image = resources.GetObject("appearance12.Image");
            stateButtonTool19.SharedProps.AppearancesSmall.Appearance = appearance12;
            stateButtonTool19.SharedProps.Caption = "Point";
            appearance13.Image = resources.GetObject("appearance13.Image");
            stateButtonTool20.SharedProps.AppearancesSmall.Appearance = appearance13;
            stateButtonTool20.SharedProps.Caption = "All Entities";
            appearance14.Image = resources.GetObject("appearance14.Image");
            stateButtonTool21.SharedProps.AppearancesSmall.Appearance = appearance14;
            stateButtonTool21.SharedProps.Caption = "Solids Only";
            appearance15.Image = resources.GetObject("appearance15.Image");
            stateButtonTool22.SharedProps.AppearancesSmall.Appearance = appearance15;
            stateButtonTool22.SharedProps.Caption = "&Copy/Move";
            this.displayToolbarsManager.Tools.AddRange(new ToolBase[] {
                stateButtonTool12,
                stateButtonTool13,
                stateButtonTool14,
                stateButtonTool15,
                stateButtonTool16,
                stateButtonTool17,
                stateButtonTool18,
                stateButtonTool19,
                stateButtonTool20,
                stateButtonTool21,
                stateButtonTool22});
            // 
            // ultraToolTipManager1
            // 
            this.ultraToolTipManager1.ContainingControl = this;
            // 
            // TesselationDocument
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(884, 493);
            this.Name = "TesselationDocument";
            ((ISupportInitialize)(this.displayToolbarsManager)).EndInit();
            this.ResumeLayout(false);
        }

        #region Explicit IDocument, IFormatDocument, ICADDocument interface implementation

        /// <summary>
        /// This and the members below only pass through to the base implementation, to satisfy the
        /// interfaces explicitly.
        /// </summary>
        void IDocument.AttachCallBackFunction()
        {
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

        void IFormatDocument.SaveFiles(System.Collections.ArrayList inputList, System.Collections.ArrayList outputList)
        {
            base.SaveFiles(inputList, outputList);
        }

        /// <summary>
        /// This methods invokes the require assembly and perform the required action based on the 
        /// selected tool
        /// </summary>
        /// <param name="assemblyDll">Name of assmebly dll which is required to be processed</param>
        /// <param name="assemblyName">Name of assmebly which is required to be processed</param>
        /// <param name="tool">Selected Tool</param>
        /// <param name="argList">parameters list</param>
        void IFormatDocument.ProcessFeature(string assemblyDll, string assemblyName, ToolBase tool, object[] argList)
        {
            // The base class carries out the tool's action; nothing specific to tessellation is
            // added here.
            base.ProcessFeature(assemblyDll, assemblyName, tool, argList);
        }

        #endregion
    }
}
