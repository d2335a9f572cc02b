/*
 * Implements a 3D CAD document window that wraps a Parasolid-backed model, an OpenGL display
 * control and a designer-built toolbar manager. Each constructor that takes a file name or a
 * format processor builds the designer components and then picks a display control.
 * PreProcessDocument then wires the display, kernel, partition and handlers, and ShowDocument
 * processes the input file and fits the view. The partition and tolerance fields are filled at
 * initialization and reapplied through the SetProperty delegate, and ClearDocumentProperties
 * deletes the partition. Ribbon tools are shown, hidden or disabled depending on whether the model
 * is an assembly and how many solid bodies it holds.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using UnifiedInterop;
using DRARINIX.CybeLor;
using DRARINIX.LorlaLio;
using DRARINIX.Drivers;
using DRARINIX.EnSuiteUIUtility;
using System.Resources;
using System.Reflection;
using DRARINIX.MelveTor;
using System.Web;
using DRARINIX.DisplayComponent;
using Infragistics.Win.UltraWinToolbars;
using DRARINIX.CoreProfileDisplayUtility;

#endregion

namespace DRARINIX.CADDocuments
{
    /// <summary>
    /// Sealed document form that joins the base CAD document with the document, CAD document and
    /// format document interfaces, several of which are forwarded to base members below.
    /// </summary>
    public sealed class Document : CADDocumentBase, IDocument, ICADDocument, IFormatDocument
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageList1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager displayToolbarsManager;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
        private Infragistics.Win.Misc.UltraDropDownButton featureInfoDropDownButton;
        private Infragistics.Win.Misc.UltraDropDownButton measureDropDownButton;
        private Infragistics.Win.Misc.UltraDropDownButton searchFeatureDropDownButton;
        private Infragistics.Win.Misc.UltraDropDownButton CreateDatumEntityDropDownButton;
        private Infragistics.Win.Misc.UltraDropDownButton DeleteFeaturesDropDownButton;
        /// <summary>
        /// Modelling tolerance pushed to the kernel by SetDocumentProperties; it is assigned only
        /// in InitializeDocumentProperties.
        /// </summary>
        private double m_dTolerance;
        /// <summary>
        /// Kernel partition owned by this document: cached here, made current by
        /// SetDocumentProperties, restored by ProcessReplacedData and deleted by
        /// ClearDocumentProperties.
        /// </summary>
        private int m_pPartition;
        /// <summary>
        /// Holds the pick filter captured from the selection operation when the StoreProperty
        /// delegate is invoked.
        /// </summary>
        private int pickFilter;

        /// <summary>
        /// Builds only the designer components; unlike the other two constructors it creates no
        /// display control.
        /// </summary>
        public Document()
        {
            InitializeComponent();
        }

        public Document(string sFileName, DOCUMENTSTATE dState)
            : base(sFileName, dState)
        {
            // This Setstyle method is used to suppress the paining of form until the
            // OnPaint event when this application is invoked as a child forn of 
            // Citrix client.
            this.SetStyle(ControlStyles.ResizeRedraw, true);

            // Designer components are built before the display control is chosen, matching the
            // order in the format-processor constructor.
            InitializeComponent();
            CreateDisplayControl();
        }

        /// <summary>
        /// The processor handed to the base is later read back as formatProcessor to obtain this
        /// document's partition ID.
        /// </summary>
        public Document(IFileFormatProcessor fileFormat)
            : base(fileFormat)
        {
            InitializeComponent();
            CreateDisplayControl();
        }

        /// <summary>
        /// Create the DisplayControl object based on the value of flag UseCoreProfileGL().
        /// </summary>
        private void CreateDisplayControl()
        {
            // Use the core-profile GL control only when the settings allow it and the GL version
            // check passes. Otherwise use the conventional control. If the core-profile attempt
            // yields no rendering context or throws, it is disposed and replaced, so
            // DisplayControl is never left null or half-built.
            if (!GraphicsSettings.UseCoreProfileGL() ||
                !DRARINIXOpenGLVersionIdentifier.IsValidGLVersion)
            {
                // conventional
                DisplayControl = new Cad3DDisplayControl();
            }
            else
            {
                try
                {
                    // default
                    DisplayControl = new Cad3DCoreProfileGLControl();
                    // The core-profile control is kept only if this call both returns normally and
                    // leaves a rendering context behind.
                    DisplayControl.CreateContext();
                    // CreateContext can return without a context, so the result is checked here as
                    // well as by the catch below.
                    if (DisplayControl.CurrentRenderingContext == null)
                    {
                        if (DisplayControl != null)
                        {
                            DisplayControl.Dispose();
                            DisplayControl = null;
                        }
                        DisplayControl = new Cad3DDisplayControl();
                    }
                }
                catch (Exception)
                {
                    // Exception will eventually occur on Citrix or other remote connection
                    // in which case the default GLControl is used.
                    if (DisplayControl != null)
                    {
                        DisplayControl.Dispose();
                        DisplayControl = null;
                    }

                    // The conventional control is the single fallback for every failure path, so
                    // SetUIProperties below always has an object to act on.
                    DisplayControl = new Cad3DDisplayControl();
                }
            }
            // This runs on whichever control survived the fallback.
            DisplayControl.SetUIProperties();
        }

        /// <summary>
        /// Order matters here: the display control is added before the kernel object is created,
        /// and the partition and tolerance are recorded before the UI and toolbar manager are set
        /// up. The event handlers are attached last, and the subtype is set at the end.
        /// </summary>
        private void InitializeDocument(string sFileName)
        {
            //***** new for gapps: put in 3D display control
            AddDisplayControl();
            //***** new for gapps: set up the GAPPS display environment
            ParasolidKernel.CreateKernelObject();
            // The partition lookup runs after the kernel object is created, because without a
            // format processor it queries the session for its current partition.
            InitializeDocumentProperties();
            SetupDocumentUI();
            AddDisplayControlMananger(displayToolbarsManager);
            // Document_Load is also attached in InitializeComponent, and Dispose detaches it once.
            Load += Document_Load;
            Closed += Document_Closed;
            Disposed += Document_Disposed;
            // This subtype marks the document as a geometry editor document.
            CADDOCUMENTSUBTYPE = CADDOCSUBTYPE.GEOM_EDITOR;
        }

        private void Document_Closed(object sender, EventArgs e)
        {
            // This ends this document's Parasolid session entry among the application's open
            // documents.
            CCECADDocumentUtilities.StopDocPSSesion(MainApplication.GetDocumentsList(),
                                    this);
        }

        /// <summary>
        /// Performs the one-time setup that ShowDocument relies on, including adding the display
        /// control that ShowDocument fits; it always reports true.
        /// </summary>
        public bool PreProcessDocument()
        {
            InitializeDocument(SourceFileName);
            return true;
        }

        /// <summary>
        /// The view is fitted and shown only when the input file was processed successfully.
        /// </summary>
        public bool ShowDocument()
        {
            bool bRetVal = ProcessInputFile();
            if (bRetVal)
            {
                //***** new for gapps: fit to the 3d display control
                DisplayControl.Fit();
                Show();
            }
            return bRetVal;
        }

        /// <summary>
        /// Always CAD3D for this class, so the type check in SetDocumentUnit always passes.
        /// </summary>
        public short GetDocumentType()
        {
            return (DOCUMENTTYPE.CAD3D);
        }

        /// <summary>
        /// The path is built from the application's startup folder; whether the file exists is not
        /// checked.
        /// </summary>
        public string GetIcon()
        {
            return (Application.StartupPath + @"\images\3DCADDoc.ico");
        }

        public void RefreshDisplay()
        {
            DisplayControl.RefreshDisplay();
        }

        /// <summary>
        /// The net result is that flag is true exactly when the document is not an assembly. An
        /// empty tree on its own does not clear it.
        /// </summary>
        public void UpdateDocumentTools()
        {
            bool flag = false;
            if (GetTree().Nodes.Count == 0 || IsAssembly())
            {
                flag = false;
            }
            if (!IsAssembly())
            {
                flag = true;
            }

            // These tool and group names are keys looked up in the application menu, so they must
            // match the menu's keys exactly.
            ToolbarUtility.SetToolVisibleState(MainApplication.ApplicationMenu, "Draft Angle", flag);
            ToolbarUtility.SetToolVisibleState(MainApplication.ApplicationMenu, "Wall Thickness", flag);
            ToolbarUtility.ShowHideRibbonGroup("Mold", "Tools", MainApplication.ApplicationMenu, flag);
            // The group name with and without a trailing space is toggled, since these are
            // distinct keys.
            ToolbarUtility.ShowHideRibbonGroup("Mold ", "Tools", MainApplication.ApplicationMenu, flag);

            // The Assembly groups take the opposite state to the part tools, and are only touched
            // when a Tools tab exists.
            if (MainApplication.ApplicationMenu.Ribbon.Tabs.Exists("Tools"))
            {
                ToolbarUtility.ShowHideRibbonGroup("Assembly", "Tools", MainApplication.ApplicationMenu, !flag);
                ToolbarUtility.ShowHideRibbonGroup("Assembly ", "Tools", MainApplication.ApplicationMenu, !flag);
            }

            bool allowDocToolsGroup = true;

            // Documents that have a parent document do not get the document edit tools group.
            if (ParentDocument != null)
                allowDocToolsGroup = false;

            // Edit tools are refreshed before the screen directions, and child documents pass
            // false here.
            UpdateDocEditTools(allowDocToolsGroup);
            UpdateScreenDirections();

        }

        /// <summary>
        /// Wraps the three-argument overload with fixed group lists, refreshes the document text
        /// and then sets the multibody command's state.
        /// </summary>
        public void UpdateDocEditTools(bool bAllowDocEditTools)
        {
            string[] groupNameToBeIgnored = { "Change Appearances", "Create References", "Annotations",
                                              "Apply Material"};

            string[] groupNameToBeDisabled = { "Insert Component", "Move Component" };

            // The first list names groups passed as ignored and the second names groups passed as
            // disabled, together with the caller's allow flag.
            UpdateDocEditTools(groupNameToBeIgnored, groupNameToBeDisabled, bAllowDocEditTools);
            UpdateDocumentText();

            //Part As Assembly
            bool bCheck = false;
            // As in UpdateDocumentTools, bCheck ends up true exactly when the document is not an
            // assembly.
            if ((GetTree().Nodes.Count == 0) || IsAssembly())
            {
                bCheck = false;
            }

            if (IsAssembly() == false)
            {
                bCheck = true;
            }
            ToolbarUtility.SetToolVisibleState(MainApplication.ApplicationMenu, "Multibody Part as Assembly", bCheck);

            // The multibody command stays visible for parts, but it is disabled unless there are
            // at least two solids. Sheet bodies do not count; for example, 1 solid plus 3 sheets
            // still disables it.
            if (bCheck)
            {
                int iSolidCount = 0;
                int iSheetCount = 0;
                GetSolidandSheetCount(ref iSolidCount, ref iSheetCount);
                // This branch only ever disables the command. With two or more solids nothing here
                // enables it, so it keeps whatever enabled state it already had.
                if (iSolidCount <= 1)
                    ToolbarUtility.SetToolEnableState(MainApplication.ApplicationMenu, "Multibody Part as Assembly", false);
             }
        }

        /// <summary>
        /// Both counts are reset to zero first. Only ESPARTNODE nodes are examined, and subtypes
        /// other than solid and sheet are skipped. For example, 2 solids, 1 sheet and 1 wire body
        /// give solidCount 2 and sheetCount 1. Every returned node is assumed to be an
        /// EntityItemNode.
        /// </summary>
        public void GetSolidandSheetCount(ref int solidCount, ref int sheetCount)
        {
            solidCount = 0;
            sheetCount = 0;
            List<NODETYPE> nodeList = new List<NODETYPE>(1);
            // Only entity nodes are requested; the dictionary values are not used, only the keys.
            nodeList.Add(NODETYPE.ENTITYNODE);
            Dictionary<DRARINIXTreeNode, NODETYPE> nodeDictionary = GetNodesOfTypes(nodeList);
            // The dictionary was already built from the list, so clearing the list here does not
            // affect the loop.
            nodeList.Clear();
            foreach (KeyValuePair<DRARINIXTreeNode, NODETYPE> kePair in nodeDictionary)
            {
                ESDATASUBTYPE nType = (kePair.Key as
                                      EntityItemNode).GetEsDataSubtype();
                switch (nType)
                {
                    case ESDATASUBTYPE.Solids:
                        solidCount++;
                        break;

                    case ESDATASUBTYPE.Sheets:
                        sheetCount++;
                        break;
                }
            }
        }

        /// <summary>
        /// Passes a fixed filter value to SetPickFilter, independent of the pickFilter field
        /// captured by RememberDocumentProperties.
        /// </summary>
        public void ResetPickFilter()
        {
            SetPickFilter(236);
        }

        /// <summary>
        /// Runs on the form's Load event; it is attached both in InitializeComponent and in
        /// InitializeDocument.
        /// </summary>
        private void Document_Load(object sender, EventArgs e)
        {
            SetApplicationToolbars();
        }

        /// <summary>
        /// The handler unsubscribes itself so the document holds no reference through its own
        /// Disposed event.
        /// </summary>
        private void Document_Disposed(object sender, EventArgs e)
        {
            Disposed -= Document_Disposed;
        }

        /// <summary>
        /// A pending child node is processed once and then cleared, so the next call processes the
        /// document's own file.
        /// </summary>
        public bool ProcessInputFile()
        {
            bool retval = true;
            if (m_ChildNode != null)
            {
                // The child-node overload of ProcessFile handles the pending node instead of the
                // document's source file.
                retval = this.ProcessFile(m_ChildNode);
                m_ChildNode = null;
            }
            else
            {
                retval = this.ProcessFile();
            }
            return retval;
        }

        /// <summary>
        /// Returns null if the current display control does not implement IDisplayControlBase.
        /// </summary>
        public IDisplayControlBase GetDisplayControl()
        {
            return DisplayControl as IDisplayControlBase;
        }

        private void SetApplicationToolbars()
        {
            // A document without a main application skips the toolbar step entirely.
            if (null == MainApplication)
            {
                return;
            }

            ApplicationCategory category = MainApplication.GetApplicationCategory();
        }

        /// <summary>
        /// Designer components are disposed only on an explicit dispose. The toolbar manager
        /// teardown and the Load detach run whether disposing is true or false.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (null != components)
                {
                    components.Dispose();
                    components = null;
                }
            }

            // Each toolbar's tools are emptied before the manager-level tool and toolbar
            // collections are cleared and the manager is disposed.
            for (int i = displayToolbarsManager.Toolbars.Count - 1; i >= 0; i--)
            {
                displayToolbarsManager.Toolbars[i].Tools.Clear();
            }
            displayToolbarsManager.ResetAppearance();
            displayToolbarsManager.ToolbarSettings.Reset();
            displayToolbarsManager.ResetDockAreaAppearance();
            displayToolbarsManager.ResetDockWithinContainer();
            displayToolbarsManager.Tools.Clear();
            displayToolbarsManager.Toolbars.Clear();
            displayToolbarsManager.Dispose();

            //deregisters the attached load event handler
            Load -= Document_Load;

            // The base class is disposed last, after this document's toolbars and handlers are
            // released.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style construction of the document's toolbar manager. It creates eleven
        /// toolbars whose tools refer by key to root tools in the manager's Tools collection, and
        /// those root tools carry the images and captions. It also builds an always-hidden toolbar
        /// for the section-plane, cap and cap-colour popups, and five dropdown buttons that all
        /// start invisible. A fifteen-entry image list and a tooltip manager are added as well. The
        /// manager is locked, allows no customization, floating or side docking, and is wrapped in
        /// BeginInit and EndInit.
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar SubToolBarMeasure = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Measure SubToolbar");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stlbtn_Distance = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Distance");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stlBtn_EdgeCurve = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Edge/Curve");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stlbtn_Mass = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Measure Mass");
            Infragistics.Win.UltraWinToolbars.UltraToolbar SubToolBarSearch = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Search Features SubToolbar");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stlBtn_SearchFillet = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Search Fillet");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stlBtn_HoleInsearch = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Search Holes");
            Infragistics.Win.UltraWinToolbars.UltraToolbar SubToolBarBOM = new Infragistics.Win.UltraWinToolbars.UltraToolbar("BOM Sub Toolbar");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stlBtn_BOM = new Infragistics.Win.UltraWinToolbars.StateButtonTool("BOM");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stlBtn_IndentedBOM = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Indented BOM");
            Infragistics.Win.UltraWinToolbars.UltraToolbar SubToolBarGeom = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Geom Sub Toolbar");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stlBtn_AllEntities = new Infragistics.Win.UltraWinToolbars.StateButtonTool("All Entities");
            Infragistics.Win.UltraWinToolbars.ButtonTool btn_Print = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stlBtn_SolidsOnly = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Solids Only");
            Infragistics.Win.UltraWinToolbars.UltraToolbar hiddenToolBar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popSectionPlaneDropdown = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("SectionPlane DropDown Menu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popCapDropdown = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Cap DropDown Menu");
            Infragistics.Win.UltraWinToolbars.PopupColorPickerTool popSectionViewCapColor = new Infragistics.Win.UltraWinToolbars.PopupColorPickerTool("SectionViewCapColor");
            Infragistics.Win.UltraWinToolbars.UltraToolbar SubToolBarMeasureFeatures = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Measure Features SubToolbar");
            Infragistics.Win.UltraWinToolbars.UltraToolbar SubToolBarThicknessAnalysis = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Thickness Analysis SubToolbar");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stlBtn_BetwFillet = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Fillet");
            Infragistics.Win.UltraWinToolbars.StateButtonTool btn_WallThickSelPoint = new Infragistics.Win.UltraWinToolbars.StateButtonTool("At selected point");
            Infragistics.Win.UltraWinToolbars.StateButtonTool btn_WallThickSelFace = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Selected face");
            Infragistics.Win.UltraWinToolbars.StateButtonTool btn_WallThickSelSolid = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Selected body");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stlBtn_Chamfer = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Chamfer");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stlBtn_Draft = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Draft");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stlBtn_Hole = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Hole");
            Infragistics.Win.UltraWinToolbars.StateButtonTool btn_WallThickness = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Wall Thickness");
            Infragistics.Win.UltraWinToolbars.UltraToolbar SubToolBarTransform = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Transformations SubToolbar");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stlBtn_Rotate = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Move/Rotate component");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stlBtn_AxisMove = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Component move about C-Sys");
            Infragistics.Win.UltraWinToolbars.UltraToolbar SubToolBarCreateDatumEntity = new Infragistics.Win.UltraWinToolbars.UltraToolbar("CreateDatumEntity Sub Toolbar");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stlBtn_Copy = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Copy");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stlBtn_CSys = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Co-ordinate System");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stlBtn_Axis = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Axis");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stlBtn_Plane = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Plane");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stlBtn_Point = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Point");
            Infragistics.Win.UltraWinToolbars.UltraToolbar SubToolBarBoundingBox = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Bounding Box Sub Toolbar");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stlBtn_Align = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Align to C-Sys");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stlBtn_StandardAlign = new Infragistics.Win.UltraWinToolbars.StateButtonTool("In Specified Direction");
            Infragistics.Win.UltraWinToolbars.UltraToolbar SubToolBarDeleteFeatures = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Delete Features SubToolbar");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stlBtn_DeleteFaces = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Delete Faces");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stlBtn_DeleteFillets = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Delete Fillets");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stlBtn_DeleteHoles = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Delete Holes");
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool btn_Mass = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Measure Mass");
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Document));
            Infragistics.Win.UltraWinToolbars.StateButtonTool btn_EdgeCurve = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Edge/Curve");
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stlBtn_BetwFillet1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Fillet");
            Infragistics.Win.UltraWinToolbars.StateButtonTool btn_WallThickSelPoint1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("At selected point");
            Infragistics.Win.UltraWinToolbars.StateButtonTool btn_WallThickSelFace1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Selected face");
            Infragistics.Win.UltraWinToolbars.StateButtonTool btn_WallThickSelSolid1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Selected body");
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stlbtn_Search = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Search Fillet");
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stlBtn_HoleInsearch1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Search Holes");
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stlBtn_Hole1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Hole");
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stlBtn_BOM1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("BOM");
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stlBtn_IndentedBOM1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Indented BOM");
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool cntCap = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("SectionPlanesContainer");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popSectionPlaneDropdown1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("SectionPlane DropDown Menu");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stb_SectionPlaneXY = new Infragistics.Win.UltraWinToolbars.StateButtonTool("XY Plane");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stb_SectionPlaneYZ = new Infragistics.Win.UltraWinToolbars.StateButtonTool("YZ Plane");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stb_SectionPlaneZX = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ZX Plane");
            Infragistics.Win.UltraWinToolbars.StateButtonTool btn_SectionPlaneXY = new Infragistics.Win.UltraWinToolbars.StateButtonTool("XY Plane");
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool btn_SectionPlaneYZ = new Infragistics.Win.UltraWinToolbars.StateButtonTool("YZ Plane");
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool btn_SectionPlaneZX = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ZX Plane");
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popCap = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Cap DropDown Menu");
            Infragistics.Win.UltraWinToolbars.StateButtonTool btn_ShowCap = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Show Cap");
            Infragistics.Win.UltraWinToolbars.StateButtonTool btn_ShowOutline = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Show Outline");
            Infragistics.Win.UltraWinToolbars.StateButtonTool btn_ShowCapAndOutline = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Show Cap and Outline");
            Infragistics.Win.UltraWinToolbars.StateButtonTool btn_HideCapAndOutline = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Hide Cap and Outline");
            Infragistics.Win.UltraWinToolbars.StateButtonTool btn_ShowCap1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Show Cap");
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool btn_ShowOutline1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Show Outline");
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool cntCap1 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("CapContainer");
            Infragistics.Win.UltraWinToolbars.StateButtonTool btn_ShowCapAndOutline1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Show Cap and Outline");
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool btn_HideCapAndOutline1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Hide Cap and Outline");
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool btn_SectionPlane = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Show Section Plane");
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool btn_WallThickness1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Wall Thickness");
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ms_Print = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");

            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool btn_Chamfer = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Chamfer");
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupColorPickerTool popSectionViewCapColor1 = new Infragistics.Win.UltraWinToolbars.PopupColorPickerTool("SectionViewCapColor");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool np = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Cap Color Container");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stlBtn_Draft1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Draft");
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stlBtn_DistanceBetCSys = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Distance");
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stlBtn_AxisMove1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Component move about C-Sys");
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stlBtn_Rotate1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Move/Rotate component");
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stlBtn_Plane1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Plane");
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stlBtn_Axis1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Axis");
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stlBtn_Copy1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Copy");
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stlBtn_CSys1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Co-ordinate System");
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stlBtn_Point1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Point");
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stlBtn_Align1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Align to C-Sys");
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stlBtn_StandardAlign1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("In Specified Direction");
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stlBtn_DeleteFaces1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Delete Faces");
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stlBtn_DeleteFillets1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Delete Fillets");
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stlBtn_DeleteHoles1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Delete Holes");
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stlBtn_AllEntities1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("All Entities");
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stlBtn_SolidsOnly1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Solids Only");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stlBtn_StandardAlign2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("In Specified Direction");
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTip2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Fillet", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTip1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Edge/Curve", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTip4 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Edge/Curve", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTip5 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Create Datum Entity", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTip3 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Delete Faces", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            this.displayToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.featureInfoDropDownButton = new Infragistics.Win.Misc.UltraDropDownButton();
            this.measureDropDownButton = new Infragistics.Win.Misc.UltraDropDownButton();
            this.searchFeatureDropDownButton = new Infragistics.Win.Misc.UltraDropDownButton();
            this.CreateDatumEntityDropDownButton = new Infragistics.Win.Misc.UltraDropDownButton();
            this.DeleteFeaturesDropDownButton = new Infragistics.Win.Misc.UltraDropDownButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.displayToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // displayToolbarsManager
            // 
            appearance14.BackColor = System.Drawing.Color.White;
            appearance14.BackColor2 = System.Drawing.Color.White;
            appearance14.BorderColor = System.Drawing.Color.White;
            this.displayToolbarsManager.Appearance = appearance14;
            this.displayToolbarsManager.DockAreaAppearance = appearance14;
            this.displayToolbarsManager.DesignerFlags = 1;
            this.displayToolbarsManager.ImageSizeSmall = new System.Drawing.Size(16, 16);
            this.displayToolbarsManager.LockToolbars = true;
            appearance22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            this.displayToolbarsManager.MenuSettings.IconAreaAppearance = appearance22;
            this.displayToolbarsManager.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.displayToolbarsManager.ShowFullMenusDelay = 500;
            this.displayToolbarsManager.ShowQuickCustomizeButton = false;
            this.displayToolbarsManager.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2007;
            SubToolBarMeasure.DockedColumn = 0;
            SubToolBarMeasure.DockedRow = 7;
            SubToolBarMeasure.Text = "Measure SubToolbar";
            SubToolBarMeasure.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stlbtn_Distance,
            stlBtn_EdgeCurve,
            stlbtn_Mass});
            SubToolBarSearch.DockedColumn = 0;
            SubToolBarSearch.DockedRow = 6;
            SubToolBarSearch.Text = "Search Features SubToolbar";
            SubToolBarSearch.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stlBtn_SearchFillet,
            stlBtn_HoleInsearch});
            SubToolBarBOM.DockedColumn = 0;
            SubToolBarBOM.DockedRow = 4;
            SubToolBarBOM.Text = "BOM Sub Toolbar";
            SubToolBarBOM.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stlBtn_BOM,
            stlBtn_IndentedBOM});
            SubToolBarGeom.DockedColumn = 0;
            SubToolBarGeom.DockedRow = 5;
            SubToolBarGeom.Text = "Geom Sub Toolbar";
            SubToolBarGeom.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stlBtn_AllEntities,
            btn_Print,
            stlBtn_SolidsOnly});
            hiddenToolBar.DockedColumn = 0;
            hiddenToolBar.DockedRow = 2;
            hiddenToolBar.Text = "Hidden Toolbar";
            hiddenToolBar.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popSectionPlaneDropdown,
            popCapDropdown,
            popSectionViewCapColor});
            hiddenToolBar.Visible = false;
            SubToolBarMeasureFeatures.DockedColumn = 0;
            SubToolBarMeasureFeatures.DockedRow = 0;
            SubToolBarMeasureFeatures.Text = "Measure Features SubToolbar";
            SubToolBarMeasureFeatures.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stlBtn_BetwFillet,
            stlBtn_Chamfer,
            stlBtn_Draft,
            stlBtn_Hole,
            btn_WallThickness});
            SubToolBarThicknessAnalysis.DockedColumn = 0;
            SubToolBarThicknessAnalysis.DockedRow = 0;
            SubToolBarThicknessAnalysis.Text = "Measure Features SubToolbar";
            SubToolBarThicknessAnalysis.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            btn_WallThickSelPoint,
            btn_WallThickSelFace,
            btn_WallThickSelSolid});
            SubToolBarTransform.DockedColumn = 0;
            SubToolBarTransform.DockedRow = 3;
            SubToolBarTransform.Text = "Transformations SubToolbar";
            SubToolBarTransform.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stlBtn_Rotate,
            stlBtn_AxisMove,
            stlBtn_StandardAlign2});
            SubToolBarCreateDatumEntity.DockedColumn = 0;
            SubToolBarCreateDatumEntity.DockedRow = 2;
            SubToolBarCreateDatumEntity.Text = "CreateDatumEntity Sub Toolbar";
            SubToolBarCreateDatumEntity.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stlBtn_CSys,
            stlBtn_Axis,
            stlBtn_Plane,
            stlBtn_Point,
            stlBtn_Copy});
            SubToolBarBoundingBox.DockedColumn = 0;
            SubToolBarBoundingBox.DockedRow = 1;
            SubToolBarBoundingBox.Text = "Bounding Box Sub Toolbar";
            SubToolBarBoundingBox.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stlBtn_Align,
            stlBtn_StandardAlign});
            SubToolBarDeleteFeatures.DockedColumn = 0;
            SubToolBarDeleteFeatures.DockedRow = 8;
            SubToolBarDeleteFeatures.Text = "Delete Features SubToolbar";
            SubToolBarDeleteFeatures.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stlBtn_DeleteFaces,
            stlBtn_DeleteFillets,
            stlBtn_DeleteHoles});
            this.displayToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            SubToolBarMeasure,
            SubToolBarSearch,
            SubToolBarBOM,
            SubToolBarGeom,
            hiddenToolBar,
            SubToolBarMeasureFeatures,
            SubToolBarTransform,
            SubToolBarCreateDatumEntity,
            SubToolBarBoundingBox,
            SubToolBarDeleteFeatures,
            SubToolBarThicknessAnalysis});
            this.displayToolbarsManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.displayToolbarsManager.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.displayToolbarsManager.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.displayToolbarsManager.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.displayToolbarsManager.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            appearance30.BorderColor = System.Drawing.Color.White;
            this.displayToolbarsManager.ToolbarSettings.Appearance = appearance30;
            this.displayToolbarsManager.ToolbarSettings.BorderStyleDocked = Infragistics.Win.UIElementBorderStyle.Raised;
            this.displayToolbarsManager.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            appearance31.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(227)))), ((int)(((byte)(125)))));
            appearance31.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(227)))), ((int)(((byte)(125)))));
            appearance31.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(227)))), ((int)(((byte)(125)))));
            appearance31.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(227)))), ((int)(((byte)(125)))));
            appearance31.BorderColor3DBase = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(227)))), ((int)(((byte)(125)))));
            this.displayToolbarsManager.ToolbarSettings.HotTrackAppearance = appearance31;
            appearance72.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(236)))), ((int)(((byte)(171)))));
            appearance72.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(236)))), ((int)(((byte)(171)))));
            appearance72.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(236)))), ((int)(((byte)(171)))));
            appearance72.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(236)))), ((int)(((byte)(171)))));
            appearance72.BorderColor3DBase = System.Drawing.Color.Silver;
            this.displayToolbarsManager.ToolbarSettings.PressedAppearance = appearance72;
            this.displayToolbarsManager.ToolbarSettings.UseLargeImages = Infragistics.Win.DefaultableBoolean.False;

            appearance32.Image = ((object)(resources.GetObject("Balance.Image")));
            btn_Mass.SharedProps.AppearancesSmall.Appearance = appearance32;
            btn_Mass.SharedProps.Caption = "Measure Mass";

            appearance33.Image = ((object)(resources.GetObject("appearance6.Image")));
            btn_EdgeCurve.SharedProps.AppearancesSmall.Appearance = appearance33;
            btn_EdgeCurve.SharedProps.Caption = "Edge/Curve";

            appearance34.Image = ((object)(resources.GetObject("appearance7.Image")));
            stlBtn_BetwFillet1.SharedProps.AppearancesSmall.Appearance = appearance34;
            stlBtn_BetwFillet1.SharedProps.Caption = "Fillet";

            appearance73.Image = ((object)(global::DRARINIX.CADDocuments.Properties.Resources.Point));
            btn_WallThickSelPoint1.SharedProps.AppearancesSmall.Appearance = appearance73;
            btn_WallThickSelPoint1.SharedProps.Caption = "At Selected Point";

            appearance74.Image = ((object)(global::DRARINIX.CADDocuments.Properties.Resources.SheetBody));
            btn_WallThickSelFace1.SharedProps.AppearancesSmall.Appearance = appearance74;
            btn_WallThickSelFace1.SharedProps.Caption = "Selected Face(s)";

            appearance75.Image = ((object)(global::DRARINIX.CADDocuments.Properties.Resources.SolidBody));
            btn_WallThickSelSolid1.SharedProps.AppearancesSmall.Appearance = appearance75;
            btn_WallThickSelSolid1.SharedProps.Caption = "Selected Body(s)";

            appearance35.Image = ((object)(resources.GetObject("appearance8.Image")));
            stlbtn_Search.SharedProps.AppearancesSmall.Appearance = appearance35;
            stlbtn_Search.SharedProps.Caption = "Search Fillets";

            appearance36.Image = ((object)(resources.GetObject("appearance9.Image")));
            stlBtn_HoleInsearch1.SharedProps.AppearancesSmall.Appearance = appearance36;
            stlBtn_HoleInsearch1.SharedProps.Caption = "Search Holes";

            appearance37.Image = ((object)(resources.GetObject("appearance10.Image")));
            stlBtn_Hole1.SharedProps.AppearancesSmall.Appearance = appearance37;
            stlBtn_Hole1.SharedProps.Caption = "Hole";

            appearance38.Image = ((object)(resources.GetObject("appearance11.Image")));
            stlBtn_BOM1.SharedProps.AppearancesSmall.Appearance = appearance38;
            stlBtn_BOM1.SharedProps.Caption = "BOM";

            appearance39.Image = ((object)(resources.GetObject("appearance12.Image")));
            stlBtn_IndentedBOM1.SharedProps.AppearancesSmall.Appearance = appearance39;
            stlBtn_IndentedBOM1.SharedProps.Caption = "Indented BOM";
            cntCap.SharedProps.Caption = "SectionPlanesContainer";
            cntCap.SharedProps.Width = 52;
            popSectionPlaneDropdown1.SharedProps.Caption = "SectionPlane DropDown Menu";
            popSectionPlaneDropdown1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stb_SectionPlaneXY,
            stb_SectionPlaneYZ,
            stb_SectionPlaneZX});

            appearance40.Image = ((object)(resources.GetObject("appearance13.Image")));
            btn_SectionPlaneXY.SharedProps.AppearancesSmall.Appearance = appearance40;
            btn_SectionPlaneXY.SharedProps.Caption = "XY Plane";

            appearance41.Image = ((object)(resources.GetObject("appearance14.Image")));
            btn_SectionPlaneYZ.SharedProps.AppearancesSmall.Appearance = appearance41;
            btn_SectionPlaneYZ.SharedProps.Caption = "YZ Plane";

            appearance42.Image = ((object)(resources.GetObject("appearance15.Image")));
            btn_SectionPlaneZX.SharedProps.AppearancesSmall.Appearance = appearance42;
            btn_SectionPlaneZX.SharedProps.Caption = "ZX Plane";
            popCap.SharedProps.Caption = "Cap DropDown Menu";
            popCap.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            btn_ShowCap,
            btn_ShowOutline,
            btn_ShowCapAndOutline,
            btn_HideCapAndOutline});

            appearance43.Image = ((object)(resources.GetObject("appearance16.Image")));
            btn_ShowCap1.SharedProps.AppearancesSmall.Appearance = appearance43;
            btn_ShowCap1.SharedProps.Caption = "Show Cap";

            appearance44.Image = ((object)(resources.GetObject("appearance17.Image")));
            btn_ShowOutline1.SharedProps.AppearancesSmall.Appearance = appearance44;
            btn_ShowOutline1.SharedProps.Caption = "Show Outline";
            cntCap1.SharedProps.Caption = "CapContainer";
            cntCap1.SharedProps.Width = 52;

            appearance45.Image = ((object)(resources.GetObject("appearance18.Image")));
            btn_ShowCapAndOutline1.SharedProps.AppearancesSmall.Appearance = appearance45;
            btn_ShowCapAndOutline1.SharedProps.Caption = "Show Cap and Outline";

            appearance46.Image = ((object)(resources.GetObject("appearance19.Image")));
            btn_HideCapAndOutline1.SharedProps.AppearancesSmall.Appearance = appearance46;
            btn_HideCapAndOutline1.SharedProps.Caption = "Hide Cap and Outline";

            appearance47.Image = ((object)(resources.GetObject("appearance20.Image")));
            btn_SectionPlane.SharedProps.AppearancesSmall.Appearance = appearance47;
            btn_SectionPlane.SharedProps.Caption = "Show Section Plane";

            appearance48.Image = ((object)(resources.GetObject("appearance21.Image")));
            btn_WallThickness1.SharedProps.AppearancesSmall.Appearance = appearance48;
            btn_WallThickness1.SharedProps.Caption = "Wall Thickness";

            appearance49.Image = ((object)(resources.GetObject("appearance22.Image")));
            ms_Print.SharedProps.AppearancesSmall.Appearance = appearance49;
            ms_Print.SharedProps.Caption = "Print";
            ms_Print.SharedProps.Enabled = false;
            ms_Print.SharedProps.Visible = false;

            appearance50.Image = ((object)(resources.GetObject("appearance23.Image")));
            btn_Chamfer.SharedProps.AppearancesSmall.Appearance = appearance50;
            btn_Chamfer.SharedProps.Caption = "Chamfer";
            popSectionViewCapColor1.SharedProps.Caption = "SectionViewCapColor";
            np.SharedProps.Caption = "Cap Color Container";

            appearance51.Image = ((object)(resources.GetObject("appearance25.Image")));
            stlBtn_Draft1.SharedProps.AppearancesSmall.Appearance = appearance51;
            stlBtn_Draft1.SharedProps.Caption = "Draft";

            appearance52.Image = ((object)(resources.GetObject("appearance26.Image")));
            stlBtn_DistanceBetCSys.SharedProps.AppearancesSmall.Appearance = appearance52;
            stlBtn_DistanceBetCSys.SharedProps.Caption = "Measure Distance / Angle";

            appearance53.Image = ((object)(resources.GetObject("appearance27.Image")));
            stlBtn_AxisMove1.SharedProps.AppearancesSmall.Appearance = appearance53;
            stlBtn_AxisMove1.SharedProps.Caption = "Between co-ordinate systems";

            appearance54.Image = ((object)(resources.GetObject("appearance28.Image")));
            stlBtn_Rotate1.SharedProps.AppearancesSmall.Appearance = appearance54;
            stlBtn_Rotate1.SharedProps.Caption = "About co-ordinate system";

            appearance55.Image = ((object)(resources.GetObject("appearance29.Image")));
            stlBtn_Plane1.SharedProps.AppearancesSmall.Appearance = appearance55;
            stlBtn_Plane1.SharedProps.Caption = "Plane";

            appearance56.Image = ((object)(resources.GetObject("appearance30.Image")));
            stlBtn_Axis1.SharedProps.AppearancesSmall.Appearance = appearance56;
            stlBtn_Axis1.SharedProps.Caption = "Axis";

            appearance57.Image = ((object)(resources.GetObject("appearance45.Image")));
            stlBtn_Copy1.SharedProps.AppearancesSmall.Appearance = appearance57;
            stlBtn_Copy1.SharedProps.Caption = "Copy/Move";

            appearance58.Image = ((object)(resources.GetObject("appearance31.Image")));
            stlBtn_CSys1.SharedProps.AppearancesSmall.Appearance = appearance58;
            stlBtn_CSys1.SharedProps.Caption = "Co-ordinate System";

            appearance59.Image = ((object)(resources.GetObject("appearance32.Image")));
            stlBtn_Point1.SharedProps.AppearancesSmall.Appearance = appearance59;
            stlBtn_Point1.SharedProps.Caption = "Point";

            appearance60.Image = ((object)(resources.GetObject("appearance33.Image")));
            stlBtn_Align1.SharedProps.AppearancesSmall.Appearance = appearance60;
            stlBtn_Align1.SharedProps.Caption = "Align to Coordinate System";

            appearance61.Image = ((object)(resources.GetObject("appearance34.Image")));
            stlBtn_StandardAlign1.SharedProps.AppearancesSmall.Appearance = appearance61;
            stlBtn_StandardAlign1.SharedProps.Caption = "In Specified Direction";

            appearance62.Image = ((object)(resources.GetObject("appearance35.Image")));
            stlBtn_DeleteFaces1.SharedProps.AppearancesSmall.Appearance = appearance62;
            stlBtn_DeleteFaces1.SharedProps.Caption = "Delete Faces";

            appearance63.Image = ((object)(resources.GetObject("appearance36.Image")));
            stlBtn_DeleteFillets1.SharedProps.AppearancesSmall.Appearance = appearance63;
            stlBtn_DeleteFillets1.SharedProps.Caption = "Delete Fillets";

            appearance64.Image = ((object)(resources.GetObject("appearance37.Image")));
            stlBtn_DeleteHoles1.SharedProps.AppearancesSmall.Appearance = appearance64;
            stlBtn_DeleteHoles1.SharedProps.Caption = "Delete Holes";

            appearance65.Image = ((object)(resources.GetObject("appearance38.Image")));
            stlBtn_AllEntities1.SharedProps.AppearancesSmall.Appearance = appearance65;
            stlBtn_AllEntities1.SharedProps.Caption = "All Entities";

            appearance66.Image = ((object)(resources.GetObject("appearance39.Image")));
            stlBtn_SolidsOnly1.SharedProps.AppearancesSmall.Appearance = appearance66;
            stlBtn_SolidsOnly1.SharedProps.Caption = "Solids Only";
            this.displayToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            btn_Mass,
            btn_EdgeCurve,
            stlBtn_BetwFillet1,
            btn_WallThickSelPoint1,
            btn_WallThickSelFace1,
            btn_WallThickSelSolid1,
            stlbtn_Search,
            stlBtn_HoleInsearch1,
            stlBtn_Hole1,
            stlBtn_BOM1,
            stlBtn_IndentedBOM1,
            cntCap,
            popSectionPlaneDropdown1,
            btn_SectionPlaneXY,
            btn_SectionPlaneYZ,
            btn_SectionPlaneZX,
            popCap,
            btn_ShowCap1,
            btn_ShowOutline1,
            cntCap1,
            btn_ShowCapAndOutline1,
            btn_HideCapAndOutline1,
            btn_SectionPlane,
            btn_WallThickness1,
            ms_Print,
            btn_Chamfer,
            popSectionViewCapColor1,
            np,
            stlBtn_Draft1,
            stlBtn_DistanceBetCSys,
            stlBtn_AxisMove1,
            stlBtn_Rotate1,
            stlBtn_Plane1,
            stlBtn_Axis1,
            stlBtn_Copy1,
            stlBtn_CSys1,
            stlBtn_Point1,
            stlBtn_Align1,
            stlBtn_StandardAlign1,
            stlBtn_DeleteFaces1,
            stlBtn_DeleteFillets1,
            stlBtn_DeleteHoles1,
            stlBtn_AllEntities1,
            stlBtn_SolidsOnly1});

            appearance67.BackColor = System.Drawing.Color.White;
            appearance67.BackColor2 = System.Drawing.Color.White;
            appearance67.Image = ((object)(resources.GetObject("appearance40.Image")));
            appearance67.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance67.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.featureInfoDropDownButton.Appearance = appearance67;
            this.featureInfoDropDownButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Border3DThick;
            this.featureInfoDropDownButton.ImageSize = new System.Drawing.Size(24, 24);
            this.featureInfoDropDownButton.Location = new System.Drawing.Point(395, 270);
            this.featureInfoDropDownButton.Name = "featureInfoDropDownButton";
            this.featureInfoDropDownButton.ShowFocusRect = false;
            this.featureInfoDropDownButton.ShowOutline = false;
            this.featureInfoDropDownButton.Size = new System.Drawing.Size(50, 37);
            this.featureInfoDropDownButton.TabIndex = 23;
            ultraToolTip2.ToolTipText = "Fillet";
            this.ultraToolTipManager1.SetUltraToolTip(this.featureInfoDropDownButton, ultraToolTip2);
            this.featureInfoDropDownButton.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.featureInfoDropDownButton.Visible = false;
            appearance68.BackColor = System.Drawing.Color.White;
            appearance68.BackColor2 = System.Drawing.Color.White;
            appearance68.Image = ((object)(resources.GetObject("appearance41.Image")));
            appearance68.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance68.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.measureDropDownButton.Appearance = appearance68;
            this.measureDropDownButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Border3DThick;
            this.measureDropDownButton.ImageSize = new System.Drawing.Size(24, 24);
            this.measureDropDownButton.Location = new System.Drawing.Point(339, 260);
            this.measureDropDownButton.Name = "measureDropDownButton";
            this.measureDropDownButton.ShowFocusRect = false;
            this.measureDropDownButton.ShowOutline = false;
            this.measureDropDownButton.Size = new System.Drawing.Size(50, 37);
            this.measureDropDownButton.TabIndex = 28;
            ultraToolTip1.ToolTipText = "Edge/Curve";
            this.ultraToolTipManager1.SetUltraToolTip(this.measureDropDownButton, ultraToolTip1);
            this.measureDropDownButton.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.measureDropDownButton.Visible = false;
            appearance69.BackColor = System.Drawing.Color.White;
            appearance69.BackColor2 = System.Drawing.Color.White;
            appearance69.Image = ((object)(resources.GetObject("appearance42.Image")));
            appearance69.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance69.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.searchFeatureDropDownButton.Appearance = appearance69;
            this.searchFeatureDropDownButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Border3DThick;
            this.searchFeatureDropDownButton.ImageSize = new System.Drawing.Size(24, 24);
            this.searchFeatureDropDownButton.Location = new System.Drawing.Point(385, 260);
            this.searchFeatureDropDownButton.Name = "searchFeatureDropDownButton";
            this.searchFeatureDropDownButton.ShowFocusRect = false;
            this.searchFeatureDropDownButton.ShowOutline = false;
            this.searchFeatureDropDownButton.Size = new System.Drawing.Size(50, 37);
            this.searchFeatureDropDownButton.TabIndex = 33;
            ultraToolTip4.ToolTipText = "Edge/Curve";
            this.ultraToolTipManager1.SetUltraToolTip(this.searchFeatureDropDownButton, ultraToolTip4);
            this.searchFeatureDropDownButton.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.searchFeatureDropDownButton.Visible = false;
            appearance70.BackColor = System.Drawing.Color.White;
            appearance70.BackColor2 = System.Drawing.Color.White;
            appearance70.Image = ((object)(resources.GetObject("appearance43.Image")));
            appearance70.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance70.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.CreateDatumEntityDropDownButton.Appearance = appearance70;
            this.CreateDatumEntityDropDownButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Border3DThick;
            this.CreateDatumEntityDropDownButton.ImageSize = new System.Drawing.Size(24, 24);
            this.CreateDatumEntityDropDownButton.Location = new System.Drawing.Point(393, 268);
            this.CreateDatumEntityDropDownButton.Name = "CreateDatumEntityDropDownButton";
            this.CreateDatumEntityDropDownButton.ShowFocusRect = false;
            this.CreateDatumEntityDropDownButton.ShowOutline = false;
            this.CreateDatumEntityDropDownButton.Size = new System.Drawing.Size(50, 37);
            this.CreateDatumEntityDropDownButton.TabIndex = 38;
            ultraToolTip5.ToolTipText = "Create Datum Entity";
            this.ultraToolTipManager1.SetUltraToolTip(this.CreateDatumEntityDropDownButton, ultraToolTip5);
            this.CreateDatumEntityDropDownButton.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.CreateDatumEntityDropDownButton.Visible = false;
            appearance71.BackColor = System.Drawing.Color.White;
            appearance71.BackColor2 = System.Drawing.Color.White;
            appearance71.Image = ((object)(resources.GetObject("appearance44.Image")));
            appearance71.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance71.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.DeleteFeaturesDropDownButton.Appearance = appearance71;
            this.DeleteFeaturesDropDownButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Border3DThick;
            this.DeleteFeaturesDropDownButton.ImageSize = new System.Drawing.Size(24, 24);
            this.DeleteFeaturesDropDownButton.Location = new System.Drawing.Point(487, 318);
            this.DeleteFeaturesDropDownButton.Name = "DeleteFeaturesDropDownButton";
            this.DeleteFeaturesDropDownButton.ShowFocusRect = false;
            this.DeleteFeaturesDropDownButton.ShowOutline = false;
            this.DeleteFeaturesDropDownButton.Size = new System.Drawing.Size(50, 37);
            this.DeleteFeaturesDropDownButton.TabIndex = 34;
            ultraToolTip3.ToolTipText = "Delete Faces";
            this.ultraToolTipManager1.SetUltraToolTip(this.DeleteFeaturesDropDownButton, ultraToolTip3);
            this.DeleteFeaturesDropDownButton.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.DeleteFeaturesDropDownButton.Visible = false;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Assembly.png");
            this.imageList1.Images.SetKeyName(1, "Part.png");
            this.imageList1.Images.SetKeyName(2, "solidbody.gif");
            this.imageList1.Images.SetKeyName(3, "sheetbody.gif");
            this.imageList1.Images.SetKeyName(4, "wirebody.gif");
            this.imageList1.Images.SetKeyName(5, "TreePoint.png");
            this.imageList1.Images.SetKeyName(6, "MissingPart.gif");
            this.imageList1.Images.SetKeyName(7, "CSys.png");
            this.imageList1.Images.SetKeyName(8, "Axis.png");
            this.imageList1.Images.SetKeyName(9, "Plane.png");
            this.imageList1.Images.SetKeyName(10, "AnnotationNote.png");
            this.imageList1.Images.SetKeyName(11, "Datum.png");
            this.imageList1.Images.SetKeyName(12, "DatumTarget.png");
            this.imageList1.Images.SetKeyName(13, "Dimension.png");
            this.imageList1.Images.SetKeyName(14, "Roughness.png");
            // 
            // ultraToolTipManager1
            // 
            this.ultraToolTipManager1.ContainingControl = this;
            this.ultraToolTipManager1.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.Standard;
            this.ultraToolTipManager1.InitialDelay = 100;
            // 
            // Document
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1024, 672);
            this.Name = "Document";
            this.Load += new System.EventHandler(this.Document_Load);
            ((System.ComponentModel.ISupportInitialize)(this.displayToolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }

        public override void ProcessReplacedData(EsDataObject newObject)
        {
            // The replaced object must be read while the parent document's partition is current.
            // Afterwards this document's partition is made current again. ParentDocument must be a
            // Document here, because the cast is not null-checked.
            PsUtility.SetPartition((ParentDocument as Document).GetDocumentPartition());
            // The object is read while the parent's partition is current.
            newObject.ReadObject();
            // Restores the cached partition field directly, without refreshing it from the format
            // processor as GetDocumentPartition does.
            PsUtility.SetPartition(m_pPartition);
        }

        /// <summary>
        /// A format processor supplies its own partition ID. Without one, the document adopts
        /// whichever partition the session currently has and sets it again explicitly. The
        /// modelling tolerance is always fixed at 1.0e-08.
        /// </summary>
        public void InitializeDocumentProperties()
        {
            if (formatProcessor != null)
            {
                // The processor is cast to CadFileFormatBase, so a processor of another type would
                // leave a null here.
                m_pPartition = (formatProcessor as CadFileFormatBase).GetPartitionID();
            }
            else
            {
                int iLocalPartition = 0;
                // The session's current partition is read into the local and then set back
                // explicitly before being cached.
                DRARINIX.Drivers.PsUtility.GetPartition(ref iLocalPartition);
                DRARINIX.Drivers.PsUtility.SetPartition(iLocalPartition);
                m_pPartition = iLocalPartition;
                
            }
            m_dTolerance = 1.0e-08;
        }

        /// <summary>
        /// The cached value is refreshed from the format processor on every call, so it follows
        /// that processor's partition whenever one is present.
        /// </summary>
        public int GetDocumentPartition()
        {
            if (formatProcessor != null)
            {
                m_pPartition = (formatProcessor as CadFileFormatBase).GetPartitionID();
            }

            return m_pPartition;
        }
        /// <summary>
        /// The partition is only made current when it is valid. Tolerance and unit are applied
        /// either way.
        /// </summary>
        private void SetDocumentProperties()
        {
            // The validity check guards only the SetPartition call, not the tolerance and unit
            // steps that follow.
            if (PsUtility.IsValidPartition(m_pPartition))
            {
                PsUtility.SetPartition(m_pPartition);
            }

            PsUtility.SetTolerance(m_dTolerance);
            SetDocumentUnit();

        }

        /// <summary>
        /// Maps the display units onto a linear unit label for 2D and 3D documents. For example,
        /// CCEUNITS.INCHES gives LinearUnits.inch and ES_FILE_UNIT_CENTIMETER gives LinearUnits.cm.
        /// </summary>
        private void SetDocumentUnit()
        {
            DRARINIXUnitLabel localUnit = new DRARINIXUnitLabel();
            localUnit.UnitType = UnitType.LinearUnits;
            if ((GetDocumentType() == DOCUMENTTYPE.CAD3D) || (GetDocumentType() == DOCUMENTTYPE.CAD2D))
            {
                // Display units outside these four cases leave LinearUnits unset.
                switch (m_eDisplayUnits)
                {
                    case CCEUNITS.ES_FILE_UNIT_MILLIMETER:
                        {
                            localUnit.LinearUnits = LinearUnits.mm;
                            break;
                        }
                    case CCEUNITS.INCHES:
                        {
                            localUnit.LinearUnits = LinearUnits.inch;
                            break;
                        }
                    case CCEUNITS.FEET:
                        {
                            localUnit.LinearUnits = LinearUnits.FEET;
                            break;
                        }
                    case CCEUNITS.ES_FILE_UNIT_CENTIMETER:
                        {
                            localUnit.LinearUnits = LinearUnits.cm;
                            break;
                        }
                }
            }
        }
        /// <summary>
        /// This does nothing when the partition is invalid. If this partition is the session's
        /// current one, the session partition is reset first, so the partition being deleted is no
        /// longer current.
        /// </summary>
        public void ClearDocumentProperties()
        {
            // An invalid partition means there is nothing to delete, so neither the session nor
            // the kernel is touched.
            if (PsUtility.IsValidPartition(m_pPartition) == false)
            {
                return;
            }
            int currentPartition = -1;
            // The current session partition is compared with this document's before deletion, so
            // that a current partition is reset first.
            PsUtility.GetSesCurntPartition(ref currentPartition);
            if (m_pPartition == currentPartition)
            {
                ParasolidKernel.ResetSessionPartition();
            }

            PsUtility.DeletePartition(m_pPartition);
        }

        /// <summary>
        /// This assumes the PICK entry in the operation list is a Picking object, because the cast
        /// result is used without a null check.
        /// </summary>
        private void RememberDocumentProperties()
        {
            pickFilter = (DisplayControl.m_OperationObjList[DRARINIXOperations.SELECT]
                as Picking).GetPickFilter();
        }
        #region Public Property

        /// <summary>
        /// Returned as a delegate bound to this instance, so callers can later apply this
        /// document's partition, tolerance and unit.
        /// </summary>
        public SetDocumentProperties SetProperty
        {
            get { return SetDocumentProperties; }
        }

        /// <summary>
        /// Returns a delegate bound to this instance; invoking it reads the SELECT entry of the
        /// display control's operation list and stores its pick filter in pickFilter.
        /// </summary>
        public StoreDocumentProperties StoreProperty
        {
            get { return RememberDocumentProperties; }
        }
        #endregion

        #region IDocument Members

        /// <summary>
        /// The IDocument members are explicit implementations that forward unchanged to the base
        /// members of the same name, so they are reached only through the interface.
        /// </summary>
        void IDocument.AttachCallBackFunction()
        {
            base.AttachCallBackFunction();
        }

        void IDocument.DetactCallBackFunction()
        {
            base.DetactCallBackFunction();
        }

        /// <summary>
        /// Both accessors read and write the base property directly; no state is kept in this
        /// class.
        /// </summary>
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

        string IDocument.DocumentName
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

        /// <summary>
        /// The IFormatDocument members likewise forward to base members, so callers holding the
        /// interface see the same source file, active feature and save behaviour as the base class.
        /// </summary>
        string IFormatDocument.SourceFileName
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
        /// Both lists are passed through to the base SaveFiles unchanged.
        /// </summary>
        void IFormatDocument.SaveFiles(System.Collections.ArrayList inputList, System.Collections.ArrayList outputList)
        {
            base.SaveFiles(inputList, outputList);
        }

        /// <summary>
        /// The assembly path, name, tool and arguments are handed to the base ProcessFeature as
        /// given.
        /// </summary>
        void IFormatDocument.ProcessFeature(string assemblyDll, string assemblyName, Infragistics.Win.UltraWinToolbars.ToolBase tool, object[] argList)
        {
            base.ProcessFeature(assemblyDll, assemblyName, tool, argList);
        }

        #endregion
    }
}
