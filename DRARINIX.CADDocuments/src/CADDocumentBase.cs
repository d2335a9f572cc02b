/*
 * Acts as a CAD document form that ties together its parent document, save state, model tree,
 * OpenGL display control and the panel for the active feature. Setting a parent hooks that
 * parent's FormClosing event, so closing the parent hands edit tools back through the concrete
 * document subtype; the document's own Closing handler removes that hook again. The DocumentState
 * setter remaps states and rewrites SourceFileName for documents without a parent. SetupDocumentUI
 * builds the tree and wires the tree and form events. SetFeature attaches a feature's pick
 * handlers to the SELECT picking object and keeps the delegates, so that SetFeature(null), reached
 * through ResetFeature, can detach exactly those delegates.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;




using System.Drawing;


using DRARINIX.EnSuiteUIUtility;

using DRARINIX.LorlaLio;
using DRARINIX.MelveTor;

using DRARINIX.DisplayComponent;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win;
using System.Collections;
using System.Collections.Generic;

using System.Threading;

using DRARINIX.CybeLor;
using DRARINIX.DisplayUtility;


namespace DRARINIX.CADDocuments
{
	/// <summary>
	/// Summary description for CADDocumentBase. 
	/// </summary>
	public partial class CADDocumentBase :  FormatDocumentBase, IPrintableDocument
	{

        /// <summary>
        /// Declared with new, so this setter runs only when the call is made through a
        /// CADDocumentBase-typed reference; a call through a base-typed reference reaches
        /// base.ParentDocument directly and skips the extra steps.
        /// </summary>
        new public IDocument ParentDocument
        {
            get { return base.ParentDocument; }
            set
            {
                // On detaching, the attachments option is shown before the base value is cleared.
                if (value == null)
                {
                    ShowAttachmentsOption();
                }

                base.ParentDocument = value;

                // The parent must be a Form: the as-cast otherwise yields null and the
                // subscription throws. CADDocumentBase_Closing removes this handler.
                if (value != null)
                {
                    ((ParentDocument as Form).FormClosing) += new FormClosingEventHandler(ParentDocument_Closing);
                }
            }

        }

        /// <summary>
        /// Runs when the parent form closes. An inactive tab only refreshes its text; the active
        /// tab calls UpdateDocEditTools(true) on whichever concrete type matches its document type.
        /// </summary>
        private void ParentDocument_Closing(object sender, FormClosingEventArgs e)
        {

            if (!(this.IsActiveTab))
            {
                this.UpdateDocumentText();

                return;
            }
            
            // The casts depend on GetDocumentType matching the runtime type: a TESSELATION
            // document must really be a TesselationDocument, and a CAD3D document a Document.
            if ((this as IDocument).GetDocumentType() == DOCUMENTTYPE.TESSELATION)
            {

                (this as TesselationDocument).UpdateDocEditTools(true);
                
            }
            else if ((this as IDocument).GetDocumentType() == DOCUMENTTYPE.CAD3D)
            {
                (this as DRARINIX.CADDocuments.Document).UpdateDocEditTools(true);
            }

        }

        /// <summary>
        /// Setter rules: SAVED followed by MODIFIED is dropped. With a parent, the value passes
        /// straight through. Without one, a file whose type is not ES3D is renamed, its subtype is
        /// reset, and MODIFIED is stored as SAVED. Example: "part.step" set to MODIFIED becomes
        /// "part.step.ES3D" in state SAVED.
        /// </summary>
        new public DOCUMENTSTATE DocumentState
        {
            get { return base.DocumentState; }
            set
            {
                // Once saved, a modification notice is ignored, so the state stays SAVED.
                if (base.DocumentState == DOCUMENTSTATE.SAVED && value == DOCUMENTSTATE.MODIFIED)
                    return;

                if (this.ParentDocument == null)
                {
                    //Check the file type before saving
                    FILEINFO file = new FILEINFO();
                    // Fills file with the doc type, file type and extensions found for
                    // SourceFileName; only eFileType is read below.
                    FileDialogs.GetDoctypeFiletypeAndExtensions(SourceFileName, file);
                    if (file.eFileType != "ES3D")
                    {
                        // Works on a copy so that the caller's value can be remapped without
                        // changing value itself.
                        DOCUMENTSTATE tmpValue = value;
                        //The file name needs the ES3D extension while saving.
                        if (!SourceFileName.EndsWith(".ES3D"))
                        {
                            // EndsWith compares case-sensitively here, so only the exact ".ES3D"
                            // suffix stops the append.
                            SourceFileName = this.SourceFileName + ".ES3D";
                        }
                        CADDOCUMENTSUBTYPE = CADDOCSUBTYPE.NONE;
                        if (value == DOCUMENTSTATE.MODIFIED)
                        {
                            // A converted file counts as saved even when the caller reported a
                            // change.
                            tmpValue = DOCUMENTSTATE.SAVED;
                        }
                        ShowAttachmentsOption();

                        base.DocumentState = tmpValue;
                        // Returns early so that the base assignment after the else branch does not
                        // run a second time.
                        return;
                    }
                    else
                    {
                        //File name does not exist: try it without the ES3D extension
                        if (!File.Exists(SourceFileName) && value == DOCUMENTSTATE.LOADED)
                        {
                            // An ES3D name that doesn't exist on load is retried with the
                            // extension stripped. Example: "C:\m\part.ES3D" is missing and
                            // "C:\m\part" exists, so SourceFileName becomes "C:\m\part".
                            string sFileNameWithoutExt = Path.GetDirectoryName(this.SourceFileName) + "\\" + Path.GetFileNameWithoutExtension(this.SourceFileName);
                            if(File.Exists(sFileNameWithoutExt))
                            {
                                this.SourceFileName = sFileNameWithoutExt;
                            }
                        }
                    }


                    // This is reached only for ES3D files, after the optional fallback to the name
                    // without the extension.
                    base.DocumentState = value;
                }
                else
                {
                    // Documents with a parent skip all file-name handling.
                    base.DocumentState = value;
                }
            }
        }
        
        public FileItemNode ChildNode
        {
            get { return m_ChildNode; }
            set { m_ChildNode = value; }
        }

       
        public bool IsTreeOn
        {
            // Reads the model-tree check state straight from the display control, so it needs
            // DisplayControl to be set.
            get {  return this.DisplayControl.ModelTreeCheckState; }
        }
        
        //IDocument

        public int GetDocumentPrecession()
        {
            return m_DocumentPrecession;
        }

        /// <summary>
        /// Setting true also switches the subtype to TESSELATION. Setting false leaves the subtype
        /// as it was.
        /// </summary>
        public bool QuickViewMode
        {
            get
            {
                return bIsQuickView;
            }
            set
            {
                bIsQuickView = value;
                if (bIsQuickView)
                    CADDOCUMENTSUBTYPE = CADDOCSUBTYPE.TESSELATION;
            }
        }

        /// <summary>
        /// Both start at -1 and "" until assigned through ModelNumber and ModelName.
        /// </summary>
        int m_modelNumber = -1;
        string m_modelName = "";

        public int ModelNumber
        {
            get { return this.m_modelNumber; }
            set { this.m_modelNumber = value; }
        }

        public string ModelName
        {
            get { return this.m_modelName; }
            set { this.m_modelName = value; }
        }

        /// <summary>
        /// Takes the first top-level tree node. The as-cast gives null if that node is not a
        /// FileItemNode, and callers such as DOCUMENTUNIT then throw.
        /// </summary>
        private FileItemNode GetRootNode()
        {
            return (GetTree().Nodes[0] as FileItemNode);
        }

        public EnSuiteUIUtility.CCEUNITS DOCUMENTUNIT
        {
            // The document unit comes from the root file node, separately from m_eDisplayUnits, so
            // the two units can differ.
            get { return GetRootNode().GetFileUnit(); }
        }

        /// <summary>
        /// The backing field holds the interface. The getter as-casts to OpenGlDisplayControl and
        /// returns null for any other implementation.
        /// </summary>
        public OpenGlDisplayControl DisplayControl
        {
            get
            {
                return (displayControl as OpenGlDisplayControl);
            }

            protected set
            {
                // The as-cast stores null if the value does not implement ICADDisplayControlBase.
                displayControl = value as EnSuiteUIUtility.ICADDisplayControlBase;
            }
        }

        /// <summary>
        /// Forwards to the display control's renderer and throws if DisplayControl is null.
        /// </summary>
        public ICADGLOperations CADRenderer
        {
            get { return this.DisplayControl.CADRenderer; }
        }

        //create a iCADDisplayControlBaseinterface
        private EnSuiteUIUtility.ICADDisplayControlBase displayControl = null;
        //create toolbarsMangerobject
        private UltraToolbarsManager ApplicationSubToolbarsManager = null;
        //create treeObject
        private DRARINIXTree m_pTree = null;

        protected DRARINIX.MelveTor.MelveTor m_MelveTorObj = null;
        //create interopMgrObject
        protected DraveTia.CInteropMgr objInteropMgr = null;

        protected DRARINIX.MelveTor.FileItemNode m_ChildNode = null;

        /// <summary>
        /// Static, so one value is shared by every document instance.
        /// </summary>
        private static DRARINIX.EnSuiteUIUtility.APPLICATIONINVOCATION isAppFromCmdLine;

        /// <summary>
        /// Conversion factor for the linear display unit, looked up through UnitConvert.
        /// GetAngularDisplayConverFactor does the same for the angular unit.
        /// </summary>
        public double GetDisplayConverFactor()
        {
            return (UnitConvert.GetUnitConversionFactor(m_eDisplayUnits));
        }

        public void HideTreePanel()
        {
        }

        public EnSuiteUIUtility.CCEUNITS GetDocumentDisplayUnit()
        {
            return m_eDisplayUnits;
        }

        public string GetDocumentDisplayUnitAsString()
        {
            return (DRARINIX.EnSuiteUIUtility.UnitConvert.GetUnitAsString(m_eDisplayUnits));
        }

        public double GetAngularDisplayConverFactor()
        {
            return (UnitConvert.GetUnitConversionFactor(m_eAngularDisplayUnits));
        }

        public EnSuiteUIUtility.CCEANGULARUNITS GetDocumentAngularDisplayUnit()
        {
            return m_eAngularDisplayUnits;
        }

        public string GetDocumentDisplayAngularUnitAsString()
        {
            return (DRARINIX.EnSuiteUIUtility.UnitConvert.GetUnitAsString(m_eAngularDisplayUnits));
        }

        public DRARINIX.MelveTor.MelveTor GetMelveTorObject()
        {
            return m_MelveTorObj;
        }


        public bool ShowExcludedNodesInTree
        {
            get { return this.m_bShowExcludedNodes; }
            set { this.m_bShowExcludedNodes = value; }
        }

        /// <summary>
        /// The setter pushes the value to UnitsDropDownBtn at once. ResetFeature sets it back to
        /// true.
        /// </summary>
        public bool IsUnitsDropDownBtnVisible
        {
            get { return this.isUnitsDropDownBtnVisible; }
            set
            {
                this.isUnitsDropDownBtnVisible = value;
                this.UnitsDropDownBtn.Visible = this.isUnitsDropDownBtnVisible;
            }
        }

        //Entities bit
        EntityBit m_nEntitySelection = EntityBit.ESBIT_ALL;

        /// <summary>
        /// Parameterless constructor; only the designer-generated layout is built.
        /// </summary>
        public CADDocumentBase()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// The processor must be both a FileFormatBase (for InputFile) and a CadFileFormatBase (for
        /// the file type); otherwise one of the as-casts yields null and the base call throws. The
        /// document always starts in LOADED state.
        /// </summary>
        public CADDocumentBase(DRARINIX.EnSuiteUIUtility.IFileFormatProcessor fileFormat)
            : base((fileFormat as EnSuiteUIUtility.FileFormatBase).InputFile, DOCUMENTSTATE.LOADED,
                      (fileFormat as CadFileFormatBase).GetFileType)
        {
            InitializeComponent();
            formatProcessor = fileFormat;

            // Display-panel padding depends on a global CAD setting read at construction time.
            if (CADSettings.m_CADSettings.bNeedDisplayCtrlPadding)
                this.splitContainer2.Panel2.Padding = new Padding(4);

        }

        /// <summary>
        /// Opens by file name with a caller-chosen state; formatProcessor stays null.
        /// </summary>
        public CADDocumentBase(String sFileName, DOCUMENTSTATE dState)
            : base(sFileName, dState)
        {
            InitializeComponent();
        }

        bool m_bShowExcludedNodes;

        Dictionary<String, String> KeyWordList;

        /// <summary>
        /// Set only by the file-format constructor; null for the other two constructors.
        /// </summary>
        protected DRARINIX.EnSuiteUIUtility.IFileFormatProcessor formatProcessor = null;
        //IPR_COPYPASTE_ENHANCEMENT
        private Thread variantMasterListProcessor;


        /// <summary>
        /// Wired in SetupDocumentUI. Removes the parent's FormClosing hook, clears selection,
        /// highlights and feature display nodes, and detaches the Variants dropdown handler. It
        /// then stops the variant list thread if it is alive.
        /// </summary>
        private void CADDocumentBase_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //IPR_COPYPASTE_ENHANCEMENT
            if (ParentDocument != null)
            {
                ((ParentDocument as Form).FormClosing) -= new FormClosingEventHandler(ParentDocument_Closing);
            }


            // DisplayControl must still be set here, or these calls throw.
            DisplayControl.ClearSelectedEntities();
            DisplayControl.ClearHighLightedEntities();
            this.RemoveFeatureItemFromDisplay();
            (this.documentToolbarsManager.Tools["TreeContextMenu"] as
                PopupMenuTool).Tools["Variants"].BeforeToolDropdown -= new BeforeToolDropdownEventHandler(this.BeforeVariantsContextMenuDropdown);
           
            //IPR_COPYPASTE_ENHANCEMENT
            if (variantMasterListProcessor != null)
            {
                if (variantMasterListProcessor.IsAlive)
                {
                    variantMasterListProcessor.Abort();
                    // Join waits for the aborted thread to finish, so nothing after this point
                    // runs alongside it.
                    variantMasterListProcessor.Join();
                }
            }
           
            variantMasterListProcessor = null;
            // Both the thread reference and its lock object are released together.
            lock_GetConfigurations = null;
        }


        //--Attachments

        protected void HideAttachmentsListview()
        {
            this.drarinixAttachmentstabListView.Visible = false;
        }


        /// <summary>
        /// Creates the tree through DRARINIXTreeBase and wires the tree, Closing and Closed events
        /// before the pane is added. ResetMelveTor and DefaultTreeSettings run after m_pTree is
        /// assigned.
        /// </summary>
        protected void SetupDocumentUI()
        {

            this.m_LeftPaneContainer.SetDocument(this as DRARINIX.EnSuiteUIUtility.IDocument);

            DRARINIXTreeBase treeBase = new DRARINIXTreeBase();
            m_pTree = treeBase.TreeControl as DRARINIXTree;
            this.m_pTree.MouseDown += new MouseEventHandler(m_Tree_MouseDown);
            this.m_pTree.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(m_Tree_AfterSelect);
            this.m_pTree.BeforeSelect += new Infragistics.Win.UltraWinTree.BeforeNodeSelectEventHandler(m_pTree_BeforeSelect);

            this.m_pTree.MouseHover += new EventHandler(m_pTree_MouseHover);
            this.m_pTree.MouseEnterElement += new UIElementEventHandler(m_Tree_MouseEnterElement);
            // The closing cleanup is registered here, so it depends on SetupDocumentUI having been
            // called.
            this.Closing += new System.ComponentModel.CancelEventHandler(this.CADDocumentBase_Closing);
            this.Closed += new EventHandler(Document_Closed);

            m_LeftPaneContainer.AddPane(treeBase as DRARINIX.EnSuiteUIUtility.IPane);
            ResetMelveTor();
            DefaultTreeSettings();

            this.drarinixAttachmentstabListView.ViewSettingsList.ImageSize = new Size(-1, -1);

        }
        #region May_26

       

        /// <summary>
        /// Each time the pointer enters a tree element, any open feature popup is closed first. For
        /// node text, the element's top-left corner locates the node.
        /// </summary>
        void m_Tree_MouseEnterElement(object sender, UIElementEventArgs e)
        {


            
            popupMenuForFeature.ClosePopup();
            
            if (e.Element is NodeTextUIElement)
            {

                Point p = new Point(e.Element.Rect.X, e.Element.Rect.Y);
                UltraTreeNode node = this.m_pTree.GetNodeFromPoint(p);

                if (node != null)
                {

                    // Only feature items whose visibility value is -1 get the details popup; the
                    // cast assumes every tree node is a DRARINIXTreeNode.
                    if ((node as DRARINIX.MelveTor.DRARINIXTreeNode).GetNodeType() == UnifiedInterop.NODETYPE.FEATURENODE && (node as DRARINIX.MelveTor.DRARINIXTreeNode).ISVISIBILE == -1)
                    {
                        // Remembered so that FeatureDetails_ButtonClick knows which node to
                        // describe; it stays set after the popup closes.
                        HoveredFeatureNode = node as FeatureItemNode;
                        popupMenuForFeature.Tools.Clear();
                        popupMenuForFeature.Tools.AddTool("ButtonForFeature");
                        // The popup opens 3 pixels right of and below the cursor.
                        popupMenuForFeature.ShowPopup(new Point(MousePosition.X + 3, MousePosition.Y + 3));
                    }

                }


            }
        }

        /// <summary>
        /// Opens the property dialog for the last hovered feature node and closes the popup; it
        /// does nothing if no node was hovered.
        /// </summary>
        void FeatureDetails_ButtonClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            if (HoveredFeatureNode != null)
            {
                ShowPropertyInfoDlg(HoveredFeatureNode);
                popupMenuForFeature.ClosePopup();
            }
        }
        FeatureItemNode HoveredFeatureNode = null;
        #endregion
        /// <summary>
        /// Dimension graphics of a shown feature are cleared before the tree selection changes.
        /// </summary>
        void m_pTree_BeforeSelect(object sender, Infragistics.Win.UltraWinTree.BeforeSelectEventArgs e)
        {
            
            RemoveFeatureItemFromDisplay();
        }

        /// <summary>
        /// Each of the three feature display nodes is taken off the display list, its
        /// dimension-arrow GL list is cleared, and its field is set to null, so a second call does
        /// nothing.
        /// </summary>
        private void RemoveFeatureItemFromDisplay()
        {
            if (m_featdisplaynode != null)
            {
                this.RemoveNodeFromDisplayList(m_featdisplaynode);
                m_featdisplaynode.ClearDimensionArrowsGlList();
                m_featdisplaynode = null;
            }
            if (m_slotfeaturedisplaynode != null)
            {
                this.RemoveNodeFromDisplayList(m_slotfeaturedisplaynode);
                m_slotfeaturedisplaynode.ClearDimensionArrowsGlList();
                m_slotfeaturedisplaynode = null;
            }
            if (m_pocketfeaturedisplaynode != null)
            {
                this.RemoveNodeFromDisplayList(m_pocketfeaturedisplaynode);
                m_pocketfeaturedisplaynode.ClearDimensionArrowsGlList();
                m_pocketfeaturedisplaynode = null;
            }
        }

        /// <summary>
        /// Puts the units and property panels inside the display control, docks it in
        /// splitContainer2.Panel2 and hooks its resize and camera events. A null DisplayControl
        /// makes this a no-op.
        /// </summary>
        protected void AddDisplayControl()
        {
            if (DisplayControl == null)
                return;

            this.DisplayControl.Controls.Add(this.displayUnitsPanel);
            this.DisplayControl.Controls.Add(this.propertyPanel);
            this.DisplayControl.Resize += new EventHandler(DisplayControl_Resize);
            this.splitContainer2.Panel2.Controls.Add(DisplayControl);
            DisplayControl.CameraToolBarClickEvent += new DisplayComponent.OpenGlDisplayControl.CameraToolBarClickEventHandler(DisplayControl_CameraToolBarClickEvent);

            // If this is not an IDocument, i stays -1, which differs from CAD2D, so picking is
            // still set up.
            short i = -1;
            if (this is IDocument)
            {
                i = (this as IDocument).GetDocumentType();
            }
            if (i != DOCUMENTTYPE.CAD2D)
            {
                DisplayControl.SetUpPickingObject();
            }


        }
        /// <summary>
        /// Keeps the units panel placed correctly whenever the display control resizes.
        /// </summary>
        void DisplayControl_Resize(object sender, EventArgs e)
        {
            SetDisplayUnitsPosition();
        }
        /// <summary>
        /// Undoes the panel placement and the camera-event subscription made by AddDisplayControl.
        /// </summary>
        protected void RemoveDisplayControl()
        {
            if (DisplayControl == null)
                return;

            this.splitContainer2.Panel2.Controls.Remove(this.DisplayControl);
            DisplayControl.CameraToolBarClickEvent -= new DRARINIX.DisplayComponent.OpenGlDisplayControl.CameraToolBarClickEventHandler(DisplayControl_CameraToolBarClickEvent);

        }

        /// <summary>
        /// Only the "Model Tree" and "Section View" keys are handled; other keys fall through with
        /// no action.
        /// </summary>
        private void DisplayControl_CameraToolBarClickEvent(ToolBase tool)
        {
            string sToolKey = tool.Key;
            switch (sToolKey)
            {
                case "Model Tree":
                    {
                        StateButtonTool tbtn = tool as StateButtonTool;
                        if (tbtn != null)
                        {
                            // The tooltip names the next action: a checked button shows the tree
                            // and offers "Hide Model Tree".
                            if (tbtn.Checked)
                            {
                                this.TreeOn();
                                DisplayControl.ModelTreeToolTip = "Hide Model Tree";
                            }
                            else
                            {
                                this.TreeOff();
                                DisplayControl.ModelTreeToolTip = "Show Model Tree";
                            }

                        }
                        break;
                    }
                case "Section View":
                    {
                        InvokeSectionViewTool(tool.Key);
                        break;
                    }

            }
        }

        /// <summary>
        /// Named views are read from the root node's data object; a null list leaves the display
        /// control's views untouched.
        /// </summary>
        private void SetNamedViews()
        {
            List<string> noOfNamedViews = this.GetRootNode().GetEsDataObject().GetAllNamesFromNamedViews();
            if (noOfNamedViews != null)
                DisplayControl.LoadNamedViews(noOfNamedViews);
        }

        /// <summary>
        /// Stores the manager and prepares its toolbars for use inside the document. A null manager
        /// clears the field and wires nothing.
        /// </summary>
        protected void AddDisplayControlMananger(UltraToolbarsManager toolbarsManager)
        {



            this.ApplicationSubToolbarsManager = toolbarsManager;

            if (toolbarsManager != null)
            {
                //turn on separation for all adding tools
                foreach (UltraToolbar tb in toolbarsManager.Toolbars)
                {
                    // Starting at index 1 gives every tool except the first a group separator in
                    // front of it.
                    for (int i = 1; i < tb.Tools.Count; i++)
                        tb.Tools[i].InstanceProps.IsFirstInGroup = true;
                    tb.ShowInToolbarList = false;
                }

                toolbarsManager.DockWithinContainer = null;

                // Clicks on any of these tools are routed to displayToolbarsManager_ToolClick.
                ApplicationSubToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(displayToolbarsManager_ToolClick);
            }
        }

        /// <summary>
        /// Takes the camera eye, reference and up vectors, recomputes the screen-axes transform,
        /// and reads the vectors again. Returns true and redraws if any component changed.
        /// </summary>
        protected bool UpdateScreenDirections()
        {
            bool rtnFlag = false;
            DisplayControl.MakeRenderingContextCurrent();

            double[] eyePoint = new double[3];
            double[] viewRef = new double[3];
            double[] viewUp = new double[3];
            DisplayControl.GetCurrentTransformation(ref eyePoint, ref viewRef, ref viewUp);

            DisplayControl.ComputeScreenXYZAxesTransform();

            double[] refEyePoint = new double[3];
            double[] refViewRef = new double[3];
            double[] refViewUp = new double[3];
            DisplayControl.GetCurrentTransformation(ref refEyePoint, ref refViewRef, ref refViewUp);

            for (int i = 0; i < 3; i++)
            {
                // The comparison is exact, with no tolerance. Example: if only viewUp[2] differs,
                // the loop stops at i = 2 with rtnFlag true.
                if (eyePoint[i] != refEyePoint[i] || viewRef[i] != refViewRef[i] ||
                    viewUp[i] != refViewUp[i])
                {
                    rtnFlag = true;
                    break;
                }
            }
            eyePoint = null;
            viewRef = null;
            viewUp = null;
            refEyePoint = null;
            refViewRef = null;
            refViewUp = null;

            if (rtnFlag)
            {
                // Forces the display nodes to be redrawn on this refresh rather than reused.
                DisplayControl.NEED_DRAW_DISPLAY_NODES = true;
                DisplayControl.RefreshDisplay();
            }

            return rtnFlag;
        }

        #region Common Feature
        /// <summary>
        /// Both branches first clear the selection and the feature dimension graphics. Null tears
        /// the current feature down; non-null attaches the new one. Only the null branch removes
        /// the stored pick handlers. ActiveFeature is assigned last in both cases.
        /// </summary>
        public override void SetFeature(IFeatureUI selectedFeature)
        {
            // The SELECT operation slot must hold a Picking object, or the as-cast gives null and
            // the event calls below throw.
            Picking pickingObj = DisplayControl.m_OperationObjList[DRARINIXOperations.SELECT] as Picking;

            this.DisplayControl.ClearSelectedEntities();//clear the selected entity
            this.RemoveFeatureItemFromDisplay();//remove the gl list of some feature items like Dimensions.


            if (selectedFeature == null)
            {
                // Clears the stored feature options, then unchecks the feature's menu tool and
                // forgets it.
                ClearFeatureOptionHashTable();// clear HashTable that save FeatureOptions
                if (this.FeatureTool != null)
                {
                    ToolbarUtility.SetToolCheckState(this.MainApplication.ApplicationMenu,
                                                         this.FeatureTool.Key, false);
                    this.FeatureTool = null;
                }


                if (m_eventpicktarget != null)
                {
                    // Each stored delegate has the same target and method as the one added, so -=
                    // removes exactly that subscription.
                    pickingObj.eventpicked -= m_eventpicktarget;
                    m_eventpicktarget = null;
                }

                if (m_eventmousemovetarget != null)
                {
                    pickingObj.eventpickmousemove -= m_eventmousemovetarget;
                    m_eventmousemovetarget = null;
                }

                if (m_eventvalidatetarget != null)
                {
                    pickingObj.eventPickedValidate -= m_eventvalidatetarget;
                    m_eventvalidatetarget = null;
                }

                //IPR_DRAFTING
                if (m_eventmouseuptarget != null)
                {
                    pickingObj.eventpickmouseup -= m_eventmouseuptarget;
                    m_eventmouseuptarget = null;
                }

                //resume Pick Filter
                (this as ICADDocument).ResetPickFilter();

                // The disposed feature stays in ActiveFeature until it is set to null at the end
                // of this method.
                if (this.ActiveFeature != null)
                {
                    (this.ActiveFeature as IDisposable)?.Dispose();
                }

                // Spin center is turned back on only when no feature is active.
                DisplayControl.EnableDisableSpinCenterTool(true);
            }
            else
            {
                // A feature that is not an ICADFeature gets no pick events but is still added to
                // the panel.
                ICADFeature cADFeature = selectedFeature as ICADFeature;

                if (cADFeature != null)
                {
                    //subscribe to feature in case it requires any one of the eventss
                    pickingObj.eventpicked += cADFeature.pickProperty;
                    pickingObj.eventpickmousemove += cADFeature.pickMouseMoveProperty;
                    pickingObj.eventPickedValidate += cADFeature.PickValidate;
                    //IPR_DRAFTING
                    pickingObj.eventpickmouseup += cADFeature.pickMouseUpProperty;

                    // Kept so that a later SetFeature(null) can unsubscribe these exact handlers.
                    m_eventpicktarget = cADFeature.pickProperty;
                    m_eventmousemovetarget = cADFeature.pickMouseMoveProperty;
                    m_eventvalidatetarget = cADFeature.PickValidate;
                    //IPR_DRAFTING
                    m_eventmouseuptarget = cADFeature.pickMouseUpProperty;

                    // Any running spin-center operation is ended and the tool is disabled while
                    // the feature owns picking.
                    DisplayControl.EndSpinCenterOperation();
                    //Disable spin center
                    DisplayControl.EnableDisableSpinCenterTool(false);                                          
                }

                // The as-cast passes null for a feature that is not a FeatureBase, and
                // AddFeatureToPanel then adds nothing.
                this.AddFeatureToPanel(selectedFeature as FeatureBase);

                if (selectedFeature != null && selectedFeature is FeatureBase)
                {
                    SetToolTip(HelpLabel_button, "Help");
                    SetToolTip(CloseLabel_Button, "Close");
                }
            }


            this.ActiveFeature = selectedFeature;

        }
        /// <summary>
        /// Sets the manager style to Office2007 and attaches a tooltip with the given text to the
        /// control.
        /// </summary>
        private void SetToolTip(System.Windows.Forms.Control Ctrl , String ToolTipText)
        {
            this.ultraToolTipManager1.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.Office2007;
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo tooltipinfo = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo();

            tooltipinfo.ToolTipText = ToolTipText;
            Point pt = new Point(0, 0);
            Ctrl.PointToScreen(pt);

            this.ultraToolTipManager1.SetUltraToolTip(Ctrl, tooltipinfo);       


        }
  
        /// <summary>
        /// Needs ActiveFeature to be set. A docked UI is docked, shown and brought to front; a
        /// feature without UI has its control hidden. A positive height then shows the feature
        /// outside the tree.
        /// </summary>
        public override void ShowFeature()
        {

            if (this.ActiveFeature.HasUI())
            {
                if (this.ActiveFeature.IsFeatureUIDocked())
                {
                    Control activeFeatureControl = this.ActiveFeature as Control;
                    if (activeFeatureControl != null)
                    {
                        this.DockFeaturePane(activeFeatureControl);

                        activeFeatureControl.Show();
                        activeFeatureControl.BringToFront();
                    }
                }
            }
            else
            {
                if (this.ActiveFeature is Control)
                    (this.ActiveFeature as Control).Visible = false;
            }
            // Without this the 3D preview screen of the integration stays blank.
            int height = this.ActiveFeature.GetFeatureUIHeight();
            if (height > 0)
                ShowFeatureOutsideTree(height);
        }

        /// <summary>
        /// Cases: floating window with height 0 is hidden; floating window with a positive height
        /// is shown and placed; no window with a positive height is placed only. Any other
        /// combination does nothing.
        /// </summary>
        public void ShowFeatureUI(int height)
        {
            if (this.FloatingFeatureWindow != null && height == 0)
            {
                this.FloatingFeatureWindow.Visible = false;
            }
            else if (this.FloatingFeatureWindow != null && height > 0)
            {
                this.FloatingFeatureWindow.Visible = true;
                ShowFeatureOutsideTree(height);
            }
            else if (this.FloatingFeatureWindow == null && height > 0)
            {
                ShowFeatureOutsideTree(height);
            }

        }

        /// <summary>
        /// No-op without an active feature. It ends the feature, restores the units button,
        /// collapses the feature panel and hides its UI. It then detaches handlers through
        /// SetFeature(null), clears the pick type and refreshes.
        /// </summary>
        public void ResetFeature()
        {
            if (this.ActiveFeature != null)
            {
                this.ActiveFeature.End();
                IsUnitsDropDownBtnVisible = true;


                if (!splitContainer1.Panel2Collapsed)
                {
                    splitContainer1.Panel2Collapsed = true;
                }
                this.ResetFeatureRelatedThing();
                this.SetFeature(null);
                DisplayControl.PICK_TYPE = DisplayUtility.GlUtility.PICK_POSITION.NONE;
                this.RefreshDisplay();
                // Forces a full collection and blocks until pending finalizers have run before
                // returning.
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
            }
        }

        /// <summary>
        /// Hides the feature UI and undocks the sub-toolbar manager if one was supplied.
        /// </summary>
        private void ResetFeatureRelatedThing()
        {
            this.HideFeatureUI();

            if (ApplicationSubToolbarsManager != null)
                ApplicationSubToolbarsManager.DockWithinContainer = null;
        }

        /// <summary>
        /// Re-adds and re-shows the dummy panel. A floating window has its title drag handler
        /// removed before it is closed and its reference cleared.
        /// </summary>
        private void HideFeatureUI()
        {
            dummyfeaturepanel.Visible = false;

            this.Controls.Add(dummyfeaturepanel);
            dummyfeaturepanel.Visible = true;// This is just a HACK to bring back the Tree display with the Feature Panel normal state

            if (FloatingFeatureWindow != null)
            {
                featureBaseTitle.MouseDown -= new MouseEventHandler(FloatingFeatureWindow.featform_MouseDown);
                FloatingFeatureWindow.Close();
                FloatingFeatureWindow = null;

            }
        }

        /// <summary>
        /// Null is ignored, so callers may pass the result of an as-cast directly.
        /// </summary>
        private void AddFeatureToPanel(FeatureBase feature)
        {
            if (feature != null)
                featureBasePanel.ClientArea.Controls.Add(feature);
        }
        #endregion
        /// <summary>
        /// Null whenever no floating feature window is open; HideFeatureUI closes it and resets it
        /// to null.
        /// </summary>
        FloatingFeatureForm FloatingFeatureWindow = null;


        bool isUnitsDropDownBtnVisible;
        #region variant master list

        /// <summary>
        /// Set to null together with the variant thread when the document closes.
        /// </summary>
        private Object lock_GetConfigurations;



        #endregion
        #region Default Selection Tool
        private int m_DocumentPrecession;
        private bool bIsQuickView = false;
        protected DRARINIX.EnSuiteUIUtility.CCEUNITS m_eDisplayUnits;

        #endregion


        private DRARINIX.EnSuiteUIUtility.CCEANGULARUNITS m_eAngularDisplayUnits;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer splitContainer1;
        protected System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Panel m_displayPanel_Fill_Panel;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
        private System.Windows.Forms.Panel propertyPanel;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixAngularUnitLabel;
        private DRARINIX.LorlaLio.DRARINIXComboBox drarinixAngularUnitComboBox;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLinearUnitLabel;
        private DRARINIX.LorlaLio.DRARINIXComboBox drarinixLinearUnitComboBox;
        private System.Windows.Forms.Panel modelTreePanelContainer;
        private DRARINIX.LorlaLio.DRARINIXPaneContainer m_LeftPaneContainer;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTreeHeaderLabel;
        private DRARINIX.LorlaLio.DRARINIXComboBox drarinixDecimalPlacesComboBox;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixDecimalPlacesLabel;
        private DRARINIX.LorlaLio.DRARINIXListView drarinixAttachmentstabListView;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left;
        protected Infragistics.Win.UltraWinToolbars.UltraToolbarsManager EntityToolbarsManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom;
        private DRARINIX.LorlaLio.DRARINIXButton drarinixCloseTreeButton;
        private DRARINIX.LorlaLio.DRARINIXPanel dummyfeaturepanel;
        private DRARINIX.LorlaLio.DRARINIXPanel featureBasePanel;
        private DRARINIX.LorlaLio.DRARINIXLabel featureBaseHeader;
        private DRARINIX.LorlaLio.DRARINIXButton closeFeatureButton;
        private DRARINIX.LorlaLio.DRARINIXLabel subFeatureLabel;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel m_displayPanel;
        protected Infragistics.Win.UltraWinToolbars.UltraToolbarsManager documentToolbarsManager;
        public Infragistics.Win.Misc.UltraButton helpFeatureButton;
        private DRARINIX.LorlaLio.DRARINIXListView ReferencesListView;
        private System.Windows.Forms.Panel searchPanel;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixSearchLabel;
        private DRARINIX.LorlaLio.DRARINIXEditBox drarinixSearchEditBox;
        private DRARINIX.LorlaLio.DRARINIXListView drarinixEntityListView;
        private DRARINIX.LorlaLio.DRARINIXLabel featureBaseTitle;
        private DRARINIX.LorlaLio.DRARINIXGroupBox Help_CloseGrpBox;
        private DRARINIX.LorlaLio.DRARINIXLabel HelpLabel_button;
        private DRARINIX.LorlaLio.DRARINIXLabel CloseLabel_Button;
        private System.Windows.Forms.PictureBox FeatureImgPicBox;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
        private Infragistics.Win.Misc.UltraPopupControlContainer UnitsPopUp;
        private Infragistics.Win.Misc.UltraDropDownButton UnitsDropDownBtn;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DocumentBase_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DocumentBase_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DocumentBase_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DocumentBase_Toolbars_Dock_Area_Top;
        private DRARINIX.LorlaLio.DRARINIXListView LayersListView;
        private Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuForFeature;
        private Infragistics.Win.UltraWinToolbars.ButtonTool ButtonForFeature;
        private DRARINIX.LorlaLio.DRARINIXLabel displayUnitsTextLabel;
        private DRARINIX.LorlaLio.DRARINIXLabel displayUnitsImageLabel;
        protected System.Windows.Forms.Panel displayUnitsPanel;

        /// <summary>
        /// Keys are kept sorted by the default string comparer.
        /// </summary>
        private SortedDictionary<string, List<DRARINIXTreeNode>> m_Layer_EntityListMap;
        private System.Windows.Forms.SplitContainer ModelTree_PreViewPane_Splitcontainer;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ImagerPreviewPictureBox;
        protected DRARINIX.LorlaLio.DRARINIXTabControl tabctrl;

        /// <summary>
        /// Each of these display nodes is removed together with its dimension arrows by
        /// RemoveFeatureItemFromDisplay.
        /// </summary>
        FeatureDisplayNode m_featdisplaynode = null;
        SlotFeatureDisplayNode m_slotfeaturedisplaynode = null;

        PocketFeatureDisplayNode m_pocketfeaturedisplaynode = null;


        ArrayList m_dSearchEntityCollection;
        
    }
}
