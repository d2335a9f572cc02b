/*
 * Shows a bill of materials for the root component of a CAD document's tree in four
 * interchangeable grids: flat or indented, each with or without one entry per configuration. A
 * toolbar click runs BOMClick or IndentedBOMClick, which fills a BOMStruct list through
 * CCECADDocumentUtilities; SetBOMS then turns each entry into a row through CreateBOMTable, in the
 * table that OnLoad bound to that grid. The visible grid is the active view, and
 * FindSuitableGridAndList and GetActiveGrid pick grid, list and table from that alone, so a grid
 * must be shown before SetBOMS runs. Built/Purchased edits, search, column toggles and HTML, CSV,
 * Excel or print output all work on the active grid.
 */
#region Using Directives

using System;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinDataSource; 
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolTip;
using DRARINIX.MelveTor;
using DRARINIX.LorlaLio;
using DRARINIX.EnSuiteUIUtility;
using Infragistics.Win.UltraWinGrid;
using System.Data;
using DraveTia;
using System.Collections.Generic;
using Infragistics.Win;
using Infragistics.Documents.Excel;

#endregion

namespace DRARINIX.CADDocuments
{
    /// <summary>
    /// A tabbed document tied to one parent CAD document. It keeps one BOMStruct list, one
    /// DataTable and one grid per view, and relies on list position, table row and grid row staying
    /// aligned, so a grid row can be mapped back to the tree nodes it stands for.
    /// </summary>
    public class BOMDocument : DocumentBase, IDocument, IPrintableDocument
    {
        #region MemberVariables

        /// <summary>
        /// The source document. It is set to null when that document is disposed. From then on Open
        /// uses the stored file path instead of the tree, and Built/Purchased editing is disabled;
        /// the build paths and the Open handler check it for null before use.
        /// </summary>
        private CADDocumentBase m_parentDoc;
        /// <summary>
        /// The first root node of the parent's tree, fixed at construction. Every view, the name
        /// and totals labels, the suggested export file names and the variants check are based on
        /// it.
        /// </summary>
        private DRARINIXTreeNode m_currentNode;
        /// <summary>
        /// True while an indented view is shown. It is set at the start of BOMClick and
        /// IndentedBOMClick and read by SetBOMS, the exports, the Edit tool state and the variants
        /// checkbox handler to know which view type to rebuild.
        /// </summary>
        private bool m_isIndented;
        /// <summary>
        /// One list per view, filled by CCECADDocumentUtilities. Entry i becomes data-table row i
        /// and grid row i, and later code finds an entry again through a grid row's ListIndex.
        /// </summary>
        private List<BOMStruct> m_BOMList = new List<BOMStruct>();
        private List<BOMStruct> m_IndentedBOMList = new List<BOMStruct>();
        private List<BOMStruct> m_BOMVariantsList = new List<BOMStruct>();
        private List<BOMStruct> m_IndentedBOMVariantsList = new List<BOMStruct>();
        /// <summary>
        /// Backing fields for the four lazily created tables below. Each starts with the fixed
        /// columns and grows as CreateBOMTable meets metadata names it has not seen before.
        /// </summary>
        private DataTable m_bomDataTable;
        private DataTable m_bomVariantsDataTable;
        private string m_bomTableName = "BOM_TABLE";
        private string m_bBOMVarTblName = "BOM_VARIANTS_TABLE";
        private DataTable m_IndentedBomDataTable;
        private DataTable m_IndentedBomVariantsDataTable;
        private string m_IndentedBomTableName = "INDENTED_BOM_TABLE";
        private string m_IndentedBOMVarTblName = "INDENTED_BOM_VARIANTS_TABLE";
        /// <summary>
        /// Backing fields of TotalNoParts and TotalNoUniqueParts. The exports read these directly,
        /// so they show whatever the last recount produced, including changes made by
        /// Built/Purchased edits.
        /// </summary>
        private int m_totalParts;
        private int m_uniqueParts;
        /// <summary>
        /// Key of the hidden column that holds each component's file path. CreateBOMTable adds it
        /// while building the first row, Open reads it once the parent is gone, and the exports and
        /// the property list skip it.
        /// </summary>
        private string m_esLocation = "esLocation";
        private int m_iLocationIndex = 7;

        /// <summary>
        /// Raw property names seen while a view is being built. BOMClick and IndentedBOMClick reset
        /// it before a build, CreateBOMTable adds to it, and SetBOMS uses it to choose each
        /// metadata column's initial visibility.
        /// </summary>
        List<string> metadataList = new List<string>();

        /// <summary>
        /// The tooltip that shows an image cell's preview. It is non-null while such a tooltip is
        /// set, which tells the mouse handlers there is one to clear.
        /// </summary>
        private UltraToolTipInfo ultraToolTipInfo1 = null;

        private bool IsBOMEvaluated; // To understand whether the current BOM is evaluated or not
        private bool IsIndentedBOMEval; //To understand whether the Indented BOM is evaluated or not.
        /// <summary>
        /// Same role as the two flags above, for the views built with variants. All four flags are
        /// set once their view has been built and are never reset, so later visits reuse the cached
        /// list and grid.
        /// </summary>
        private bool IsBOMWithVariantsEvaluated;
        private bool IsIndentedBOMWithVarinatsEvaluated;

        /// <summary>
        /// Set once in the constructor. When false, the variants checkbox stays hidden and every
        /// view is built without variants whatever its Checked state is.
        /// </summary>
        private bool m_bVAriantsOptionAvailable = false;
        /// <summary>
        /// Decides whether the tables get an Image column. The table properties read it only when
        /// they first create a table, so it has to be set before OnLoad runs.
        /// </summary>
        private bool m_bPreviewSupported = false;

        #endregion


        #region Variable Declaration

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager bomToolbarsManager;
        /// <summary>
        /// Holds the toolbar's dock areas. PositionToolbar centres it and sizes it to the toolbar,
        /// and a mouse-down on it closes the search dropdown.
        /// </summary>
        public System.Windows.Forms.Panel panelContainer;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panelContainer_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panelContainer_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panelContainer_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panelContainer_Toolbars_Dock_Area_Bottom;
        /// <summary>
        /// Checkbox list shown by the Show/Hide Property toolbar popup. Each item's key is a column
        /// key of the active grid.
        /// </summary>
        private Infragistics.Win.UltraWinListView.UltraListView gridListView;
        private Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter gridExcelExporter;
        private DRARINIXLinkLabel bomLabel;
        private DRARINIXLinkLabel drarinixLinkLabel1;
        private DRARINIXLinkLabel drarinixLinkLabel2;
        private DRARINIXLabel waitLbl;
        private DRARINIXLabel modelNameLabl;
        private DRARINIXLabel Label1;
        private DRARINIXLabel totalPartsLabl;
        private DRARINIXLabel uniquePartsLabl;
        /// <summary>
        /// bomGrid and the three grids below share one location and size. At most one of them is
        /// visible at a time, and that choice alone marks the active view for every other method.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid bomGrid;
        /// <summary>
        /// Visible only when the variants option applies. Its Checked state picks the variants list
        /// or the plain list for the current view type.
        /// </summary>
        private DRARINIXCheckBox ConsiderVariantsChckBox;
        private DRARINIXToolTip drarinixBomToolTip;
        private UltraGrid bomVariantsGrid;
        private UltraGrid bomIndentedVariantsGrid;
        private UltraGrid bomIndentedGrid;
        /// <summary>
        /// Search box and its dropdown list. Each dropdown item's key is the row index, in the
        /// active grid, of a matching component.
        /// </summary>
        private DRARINIXEditBox drarinixCompSearchEditBox;
        private DRARINIXListView drarinixCompListView;
        #endregion Variable Declaration

        /// <summary>
        /// The order here matters: m_currentNode must be set before IsVariantsOptionApplicable,
        /// which reads it, and both option flags must be set before OnLoad creates the tables. No
        /// BOM rows are built here.
        /// </summary>
        public BOMDocument(CADDocumentBase parentDoc) : base()
        {
            InitializeComponent();
            this.m_parentDoc = parentDoc;
            // The handler detaches this document from the parent when the parent is disposed;
            // Dispose removes the subscription again.
            this.m_parentDoc.Disposed += new EventHandler(m_parentDoc_Disposed);

            DRARINIXTree tree = parentDoc.GetTree();
            // Only the first root node is used; the cast gives null if that node is not a
            // DRARINIXTreeNode.
            this.m_currentNode = tree.Nodes[0] as DRARINIXTreeNode;

            string docName = m_parentDoc.DocumentName;
            string fileName = m_parentDoc.SourceFileName;
            // docName and fileName are passed by reference, so the fileName used below is whatever
            // this call leaves in it. The returned name gets the BOM- prefix to form the tab name.
            base.DocumentName = "BOM-" + CCECADDocumentUtilities.GetModifiedDocumentName(ref docName, ref fileName);

            // The argument is not read by the check; it uses the location property of
            // m_currentNode, set just above.
            m_bVAriantsOptionAvailable = IsVariantsOptionApplicable(fileName);

            if (m_bVAriantsOptionAvailable)
            {
                // The box starts checked, so the first build uses variants whenever the option
                // applies.
                ConsiderVariantsChckBox.Visible = true;
                ConsiderVariantsChckBox.Checked = true;
                // The handler is attached only after Checked is set, so setting the initial state
                // does not start a rebuild.
                ConsiderVariantsChckBox.CheckedChanged += ConsiderVariantsChckBtn_CheckedChanged;
            }

            // Must be known before OnLoad, where the tables are first created and decide whether
            // to add the Image column.
            m_bPreviewSupported = IsPrevImageAvailable(fileName);
        }

        #region Properties

        /// <summary>
        /// Computes the total number of parts used in the BOM.
        /// </summary>
        private int TotalNoParts
        {
            get
            {
                return m_totalParts;
            }
            set
            {
                // Writing the property also updates totalPartsLabl, so the build paths and
                // CalculateTotalParts set this property rather than the label.
                m_totalParts = value;
                // Negative counts are shown as 0.
                if (m_totalParts < 0)
                    m_totalParts = 0;

                totalPartsLabl.Text = m_totalParts.ToString();

            }
        }
        /// <summary>
        /// Computes the total number of unique parts used in the BOM.
        /// </summary>
        private int TotalNoUniqueParts
        {
            get
            {
                return m_uniqueParts;
            }
            set
            {
                m_uniqueParts = value;
                if (m_uniqueParts < 0)
                    m_uniqueParts = 0;

                // Every set refreshes the unique-parts label, so CalculateUniqueParts and the
                // build paths never write the label themselves.
                uniquePartsLabl.Text = m_uniqueParts.ToString();
            }
        }

        /// <summary>
        /// Created on first access, which happens in OnLoad. The six fixed columns come first so
        /// code can read Type and Built/Purchased by positions 3 and 4; CreateBOMTable later
        /// appends the location column and one column per metadata name.
        /// </summary>
        private DataTable BOMTable
        {
            get
            {
                if (m_bomDataTable == null)
                {
                    m_bomDataTable = new DataTable(m_bomTableName);
                    // Column 0 holds no data; bomGrid_InitializeLayout turns it into the Open
                    // button column.
                    m_bomDataTable.Columns.Add("Open", typeof(String));
                    m_bomDataTable.Columns.Add("Component", typeof(String));
                    // BOM Level is hidden in the flat views and shown in the indented ones.
                    m_bomDataTable.Columns.Add("BOM Level", typeof(Int32));
                    m_bomDataTable.Columns.Add("Type", typeof(String));
                    m_bomDataTable.Columns.Add("Built/Purchased", typeof(String));
                    // Quantity starts as the instance count from the BOM list and is rewritten by
                    // Built/Purchased edits.
                    m_bomDataTable.Columns.Add("Quantity", typeof(Int32));
                    // The Image column exists only when previews are supported. Columns 0 to 5 are
                    // always present and are read by index elsewhere.
                    if (m_bPreviewSupported)
                        m_bomDataTable.Columns.Add("Image", typeof(System.Drawing.Image));
                }
                return m_bomDataTable;
            }
        }

        /// <summary>
        /// Same layout and lazy creation as BOMTable, for the flat view with variants. Keeping the
        /// layouts identical lets every index-based access work on whichever table is active.
        /// </summary>
        private DataTable BOMVariantsTable
        {
            get
            {
                if (m_bomVariantsDataTable == null)
                {
                    m_bomVariantsDataTable = new DataTable(m_bBOMVarTblName);
                    m_bomVariantsDataTable.Columns.Add("Open", typeof(String));
                    m_bomVariantsDataTable.Columns.Add("Component", typeof(String));
                    m_bomVariantsDataTable.Columns.Add("BOM Level", typeof(Int32));
                    m_bomVariantsDataTable.Columns.Add("Type", typeof(String));
                    m_bomVariantsDataTable.Columns.Add("Built/Purchased", typeof(String));
                    m_bomVariantsDataTable.Columns.Add("Quantity", typeof(Int32));
                    if (m_bPreviewSupported)
                        m_bomVariantsDataTable.Columns.Add("Image", typeof(System.Drawing.Image));
                }
                return m_bomVariantsDataTable;
            }
        }

        /// <summary>
        /// Same layout as BOMTable, for the indented view, where BOM Level carries the depth that
        /// SetBOMS also turns into leading spaces.
        /// </summary>
        private DataTable IndentedBOMTable
        {
            get
            {
                if (m_IndentedBomDataTable == null)
                {
                    m_IndentedBomDataTable = new DataTable(m_IndentedBomTableName);
                    m_IndentedBomDataTable.Columns.Add("Open", typeof(String));
                    m_IndentedBomDataTable.Columns.Add("Component", typeof(String));
                    m_IndentedBomDataTable.Columns.Add("BOM Level", typeof(Int32));
                    m_IndentedBomDataTable.Columns.Add("Type", typeof(String));
                    m_IndentedBomDataTable.Columns.Add("Built/Purchased", typeof(String));
                    m_IndentedBomDataTable.Columns.Add("Quantity", typeof(Int32));
                    if (m_bPreviewSupported)
                        m_IndentedBomDataTable.Columns.Add("Image", typeof(System.Drawing.Image));
                }
                return m_IndentedBomDataTable;
            }
        }

        /// <summary>
        /// Same layout as BOMTable, for the indented view with variants.
        /// </summary>
        private DataTable IndentedBOMVariantsTable
        {
            get
            {
                if (m_IndentedBomVariantsDataTable == null)
                {
                    m_IndentedBomVariantsDataTable = new DataTable(m_IndentedBOMVarTblName);
                    m_IndentedBomVariantsDataTable.Columns.Add("Open", typeof(String));
                    m_IndentedBomVariantsDataTable.Columns.Add("Component", typeof(String));
                    m_IndentedBomVariantsDataTable.Columns.Add("BOM Level", typeof(Int32));
                    m_IndentedBomVariantsDataTable.Columns.Add("Type", typeof(String));
                    m_IndentedBomVariantsDataTable.Columns.Add("Built/Purchased", typeof(String));
                    m_IndentedBomVariantsDataTable.Columns.Add("Quantity", typeof(Int32));
                    if (m_bPreviewSupported)
                        m_IndentedBomVariantsDataTable.Columns.Add("Image", typeof(System.Drawing.Image));
                }
                return m_IndentedBomVariantsDataTable;
            }
        }

        #endregion

        /// <summary>
        /// Returns true when the file type that FileDialogs reports for the name equals one of the
        /// listed type names, which gives the grids an Image column. Any other type, including one
        /// that differs only in letter case, gives false.
        /// </summary>
        public bool IsPrevImageAvailable(string Filename)
        {
            FILEINFO fInfo = new FILEINFO();
            // Fills fInfo in place; only its eFileType is read below.
            FileDialogs.GetDoctypeFiletypeAndExtensions(Filename, fInfo);

            string[] PreviewFileTypes = {
                "CATIAV5",
                "CATIAV6",
                "INVENTOR",
                "ProENGINEER",
                "SOLIDWORKS",
                "SOLIDEDGE",
                "UNIGRAPHICS",
                "ES3D"
            };
            foreach (var prevFileType in PreviewFileTypes)
            {
                // Case-sensitive ordinal match against the file-type name.
                if (string.Compare(fInfo.eFileType, prevFileType) == 0)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Binds each table to its grid before any rows exist, so the grids know the fixed columns,
        /// including Image when previews are supported, from the start.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Each table gets a DataSet of its own because a DataTable can belong to only one
            // DataSet.
            DataSet ds = new DataSet();
            ds.Tables.Add(BOMTable);
            // Setting DataSource makes the grid lay out the bound table, so
            // bomGrid_InitializeLayout can style the fixed columns already present.
            bomGrid.DataSource = ds;

            DataSet varDs = new DataSet();
            varDs.Tables.Add(BOMVariantsTable);
            bomVariantsGrid.DataSource = varDs;

            DataSet idSet = new DataSet();
            idSet.Tables.Add(IndentedBOMTable);
            bomIndentedGrid.DataSource = idSet;

            DataSet ivSet = new DataSet();
            ivSet.Tables.Add(IndentedBOMVariantsTable);
            bomIndentedVariantsGrid.DataSource = ivSet;

            // Marks the flat BOM as the selected view button.
            Infragistics.Win.UltraWinToolbars.StateButtonTool bomButtonTool = bomToolbarsManager.Tools["BOM"] as Infragistics.Win.UltraWinToolbars.StateButtonTool;
            if (bomButtonTool != null)
                bomButtonTool.Checked = true;
            // The Load event is raised by the base class after the bindings are in place.
            base.OnLoad(e);
        }

        /// <summary>
        /// Routes toolbar clicks. View buttons build or show their view, the save buttons export
        /// the active grid, and Edit shows or hides the built assemblies.
        /// </summary>
        private void bomToolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {

            // Any tool click first closes an open search dropdown, whose item keys point at rows
            // of a grid that may be about to be replaced.
            CloseCompListViewPopUp();

            if (e.Tool is Infragistics.Win.UltraWinToolbars.StateButtonTool)
            {
                Infragistics.Win.UltraWinToolbars.StateButtonTool button = e.Tool as Infragistics.Win.UltraWinToolbars.StateButtonTool;
                // Clicking a view button that is already checked would uncheck it. It is checked
                // again and the click is ignored, so one view always stays selected. Edit is a
                // real on/off toggle, so it is exempt.
                if (!button.Checked && e.Tool.Key != "Edit")
                {
                    ToolbarUtility.SetToolCheckState(bomToolbarsManager, e.Tool.Key, true);
                    return;
                }
            }

            switch (e.Tool.Key)
            {
                case "BOM":
                    BOMClick(e.Tool.Key);
                    break;
                case "Indented BOM":
                    IndentedBOMClick(e.Tool.Key);
                    break;
                case "Save as HTML":
                    SaveAsHTML();
                    break;
                case "Save as Excel":
                    SaveAsExcel();
                    break;
                case "Edit":
                    // By now the click has already flipped Edit's state. A checked Edit passes
                    // false, which shows the built assembly rows and the Built/Purchased column,
                    // and an unchecked Edit hides them again.
                    bool visible = !ToolbarUtility.GetToolCheckedState(bomToolbarsManager, e.Tool.Key);
                    ShowExcludedItem(visible);
                    break;
            }
        }

        /// <summary>
        /// Shows the BOM ("BOM") or the indented BOM ("Indented BOM"), as its tool in the document's toolbar does.
        /// </summary>
        public void ShowBOM(string key)
        {
            // The tool is checked first so the toolbar matches the view; any key other than
            // Indented BOM builds the flat view.
            ToolbarUtility.SetToolCheckState(bomToolbarsManager, key, true);
            if (key == "Indented BOM")
                IndentedBOMClick(key);
            else
                BOMClick(key);
        }

        #region Private Methods

        /// <summary>
        /// Decides whether the variants checkbox is offered. The Filename argument is not used: the
        /// type comes from the first value of the root node's LOCATION property, and only one
        /// file-type name returns true.
        /// </summary>
        public bool IsVariantsOptionApplicable(string Filename)
        {
            FILEINFO fInfo = new FILEINFO();

            System.Collections.Specialized.StringCollection propArray = null;
            UnifiedInterop.VALUE_TYPE ePropVal = UnifiedInterop.VALUE_TYPE.VALUE_TYPE_STRING;
            // propArray is filled by reference and stays null when the data object gives no
            // location.
            m_currentNode.OriginalDataObject.GetPropertyData(UnifiedInterop.PROPERTY.LOCATION, ref propArray, ref ePropVal);
            if (propArray != null)
                FileDialogs.GetDoctypeFiletypeAndExtensions(propArray[0], fInfo);

            if (fInfo.eFileType == "SOLIDWORKS")
                return true;
            
            return false;
        }

        ///<summary>Handles the BOM view.</summary>
        private void BOMClick(string key)
        {
            // Clears the Indented BOM button. An empty key, as the variants checkbox handler
            // passes, leaves both buttons as they are.
            UncheckTool(key);
            m_isIndented = false;

            // Shown now and hidden again at the end of either the cached or the build path.
            waitLbl.Visible = true;
           
            // All four grids are hidden first, so that only the grid made visible below is what
            // FindSuitableGridAndList and GetActiveGrid return.
            bomGrid.Visible = false;
            bomVariantsGrid.Visible = false;
            bomIndentedGrid.Visible = false;
            bomIndentedVariantsGrid.Visible = false;

            // The search is reset because its items hold row indexes of the grid being replaced.
            ClosecceCompListView();

            int unitParts = 0;
            int noOfUniqueParts = 0;

            bool bWithVariants = false;
            // Without the option the checkbox is ignored even if it is checked.
            if (this.m_bVAriantsOptionAvailable)
            {
                bWithVariants = this.ConsiderVariantsChckBox.Checked;
            }

            if (bWithVariants)
            {
                // Each of the four views is built only once. Later visits recount the totals from
                // the cached list and show the existing grid.
                if (IsBOMWithVariantsEvaluated)
                {
                    // A cached view is not rebuilt: its rows, row Tags and any Built/Purchased
                    // edits stay, and only the totals are recomputed from its list.
                    CCECADDocumentUtilities.GetTotalUniquePartsBOM(m_currentNode, m_BOMVariantsList, ref unitParts, ref noOfUniqueParts);
                    this.modelNameLabl.Text = m_currentNode.Text;
                    TotalNoParts = unitParts;
                    TotalNoUniqueParts = noOfUniqueParts;
                    bomVariantsGrid.Visible = true;
                    bomVariantsGrid.Focus();

                    // The property list is rebuilt for this grid, then BOM Level is forced on when
                    // the view is indented.
                    ValidatePropertyToolList();
                    PopulatePropertyListTool();

                    waitLbl.Visible = false;
                    // Re-applies the Built/Purchased cell states and hides built assemblies again,
                    // which also turns Edit off. After the parent is disposed this is skipped and
                    // the grid stays as it was.
                    if (this.m_parentDoc != null)
                        DisplayingColumnOfBuiltOrPurchased(bomVariantsGrid, BOMVariantsTable);

                    return;
                }
            }
            else
            {
                if (IsBOMEvaluated)
                {
                    CCECADDocumentUtilities.GetTotalUniquePartsBOM(m_currentNode, m_BOMList, ref unitParts, ref noOfUniqueParts);
                    this.modelNameLabl.Text = m_currentNode.Text;
                    TotalNoParts = unitParts;
                    TotalNoUniqueParts = noOfUniqueParts;
                    bomGrid.Visible = true;
                    bomGrid.Focus();

                    ValidatePropertyToolList();
                    PopulatePropertyListTool();

                    waitLbl.Visible = false;
                    if (this.m_parentDoc != null)
                        DisplayingColumnOfBuiltOrPurchased(bomGrid, BOMTable);

                    return;
                }
            }

            // Without a data object there is nothing to build, so the method stops here.
            if (m_currentNode.OriginalDataObject == null)
                return;

            // A fresh list, so the column visibility pass in SetBOMS only considers properties met
            // in this build.
            metadataList = new List<string>();
            if (bWithVariants)
            {
                // The list is cleared and refilled from the tree; bWithVariants decides whether
                // configurations become separate entries.
                CCECADDocumentUtilities.ClearBOMListArray(m_BOMVariantsList);
                CCECADDocumentUtilities.GetBOMStructure(m_currentNode, m_BOMVariantsList, bWithVariants);

                // Old rows are removed, but columns added by earlier builds stay in the table.
                BOMVariantsTable.Rows.Clear();
                bomVariantsGrid.DisplayLayout.Bands[0].Columns["BOM Level"].Hidden = true;
                // Refresh paints the wait label before the long table fill begins.
                this.Refresh();

                // The grid has to be visible before SetBOMS, which finds its grid, list and table
                // by visibility.
                bomVariantsGrid.Visible = true;
                bomVariantsGrid.Focus();

                SetBOMS(m_currentNode);
                // From now on this view is served by the cached branch above.
                IsBOMWithVariantsEvaluated = true;
            }
            else
            {
                CCECADDocumentUtilities.ClearBOMListArray(m_BOMList);
                CCECADDocumentUtilities.GetBOMStructure(m_currentNode, m_BOMList, bWithVariants);
                
                BOMTable.Rows.Clear();
                bomGrid.DisplayLayout.Bands[0].Columns["BOM Level"].Hidden = true;
                this.Refresh();
                
                bomGrid.Visible = true;
                bomGrid.Focus();

                SetBOMS(m_currentNode);
                IsBOMEvaluated = true;
            }

            // Runs after SetBOMS so the metadata columns added during the build appear in the
            // Show/Hide list.
            PopulatePropertyListTool();
            waitLbl.Visible = false;
        }

        ///<summary>Handles the Indented BOM view.</summary>
        private void IndentedBOMClick(string key)
        {
            // Clears the BOM button; an empty key leaves the toolbar as it is.
            UncheckTool(key);
            // Set before anything else, because the Edit state below and SetBOMS both read it.
            m_isIndented = true;

            waitLbl.Visible = true;

            // Same rule as in BOMClick: only the grid shown below may be visible when SetBOMS
            // runs.
            bomGrid.Visible = false;
            bomVariantsGrid.Visible = false;
            bomIndentedGrid.Visible = false;
            bomIndentedVariantsGrid.Visible = false;

            // Resets the search, whose items point at rows of the previous grid.
            ClosecceCompListView();

            bool bWithVariants = false;
            if (this.m_bVAriantsOptionAvailable)
            {
                bWithVariants = this.ConsiderVariantsChckBox.Checked;
            }

            // Edit is turned off, and it stays disabled in the indented view because
            // Built/Purchased cannot be edited there.
            ToolbarUtility.SetToolCheckState(bomToolbarsManager, "Edit", false);
            ToolbarUtility.SetToolEnableState(bomToolbarsManager, "Edit", !m_isIndented);

            if (bWithVariants)
            {
                if (IsIndentedBOMWithVarinatsEvaluated)
                {
                    int unitParts = 0;
                    int noOfUniqueParts = 0;

                    // The cached indented view keeps its rows and only gets fresh totals from its
                    // list.
                    CCECADDocumentUtilities.GetTotalUniquePartsIndented(m_currentNode, this.m_IndentedBOMVariantsList,
                        ref unitParts, ref noOfUniqueParts);

                    this.modelNameLabl.Text = m_currentNode.Text;
                    TotalNoParts = unitParts;
                    TotalNoUniqueParts = noOfUniqueParts;

                    bomIndentedVariantsGrid.Visible = true;
                    bomIndentedVariantsGrid.Focus();

                    waitLbl.Visible = false;

                    return;
                }
            }
            else
            {
                if (IsIndentedBOMEval)
                {
                    int unitParts = 0;
                    int noOfUniqueParts = 0;

                    CCECADDocumentUtilities.GetTotalUniquePartsIndented(m_currentNode, this.m_IndentedBOMList,
                        ref unitParts, ref noOfUniqueParts);

                    this.modelNameLabl.Text = m_currentNode.Text;
                    TotalNoParts = unitParts;
                    TotalNoUniqueParts = noOfUniqueParts;

                    bomIndentedGrid.Visible = true;
                    bomIndentedGrid.Focus();

                    waitLbl.Visible = false;
                    return;
                }
            }

            if (m_currentNode.OriginalDataObject == null)
                return;

            // Reset before the build, for the same reason as in BOMClick.
            metadataList = new List<string>();
            if (bWithVariants)
            {
                CCECADDocumentUtilities.ClearBOMListArray(m_IndentedBOMVariantsList);
                // Numbering starts at 1, the level that SetBOMS writes with no leading spaces.
                int iLevel = 1;
                CCECADDocumentUtilities.GetIndentedBOMStructure(m_currentNode, iLevel, m_IndentedBOMVariantsList, bWithVariants);

                IndentedBOMVariantsTable.Rows.Clear();
                // BOM Level is shown in the indented views.
                bomIndentedVariantsGrid.DisplayLayout.Bands[0].Columns["BOM Level"].Hidden = false;
                this.Refresh();
                bomIndentedVariantsGrid.Visible = true;
                bomIndentedVariantsGrid.Focus();

                // Runs after the grid was made visible, since SetBOMS picks the grid by
                // visibility.
                SetBOMS(m_currentNode);
                IsIndentedBOMWithVarinatsEvaluated = true;
            }
            else
            {
                CCECADDocumentUtilities.ClearBOMListArray(m_IndentedBOMList);
                int iLevel = 1;
                CCECADDocumentUtilities.GetIndentedBOMStructure(m_currentNode, iLevel, m_IndentedBOMList, bWithVariants);

                IndentedBOMTable.Rows.Clear();
                bomIndentedGrid.DisplayLayout.Bands[0].Columns["BOM Level"].Hidden = false;
                this.Refresh();
                bomIndentedGrid.Visible = true;
                bomIndentedGrid.Focus();

                SetBOMS(m_currentNode);
                IsIndentedBOMEval = true;
            }

            // Runs last so the columns added by the build appear in the Show/Hide list.
            PopulatePropertyListTool();
            waitLbl.Visible = false;
        }

        /// <summary>
        /// Asks for an HTML file; SaveAsFileFormat picks the writer by the extension of the path
        /// the user chooses.
        /// </summary>
        private void SaveAsHTML()
        {
            ArrayList filterList = new ArrayList();
            filterList.Add("Html Files(*.html)|*.html");
            SaveAsFileFormat(filterList);
        }

        /// <summary>
        /// Asks for an .xls file; the workbook is built from the active grid and written by
        /// BIFF8Writer.
        /// </summary>
        private void SaveAsExcel()
        {
            ArrayList filterList = new ArrayList();
            filterList.Add("Microsoft Excel (*.xls)|*.xls");
            SaveAsFileFormat(filterList);
        }

        /// <summary>
        /// Docks the toolbar at the top center of the host container.
        /// </summary>
        private void PositionToolbar()
        {
            // When hosted in the Visual Studio designer, the toolbar is not moved.
            if (System.Diagnostics.Process.GetCurrentProcess().ProcessName != "devenv")
            {
                // Moves panelContainer to the horizontal centre of the document and sizes it to
                // fit the toolbar. Nothing moves when the toolbar cannot be found.
                Infragistics.Win.UltraWinToolbars.UltraToolbar tBar = GetBOMToolbar();

                if (tBar == null)
                    return;

                int tBarWidth = tBar.Width;
                int tBarHeight = tBar.Height;
                // The toolbar panel is centred horizontally. Example: a 924 px document and a 309
                // px toolbar give x = 462 - 154 = 308.
                int xPos = base.Width / 2 - tBarWidth / 2;
                // The panel always stays at the top edge.
                int yPos = 0;

                panelContainer.Location = new System.Drawing.Point(xPos, yPos);
                panelContainer.Width = tBarWidth;
                // The extra pixel keeps the toolbar's bottom border from being clipped.
                panelContainer.Height = tBarHeight + 1;
                // Brought to the front so the grids and labels added to the document do not cover
                // it.
                panelContainer.BringToFront();
            }
        }

        /// <summary>
        /// Looks up the designer's toolbar by name and returns null when it does not exist.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbar GetBOMToolbar()
        {
            Infragistics.Win.UltraWinToolbars.UltraToolbar tb = null;
            string tName = "bomToolbar";

            if (bomToolbarsManager.Toolbars.Exists(tName))
            {
                tb = bomToolbarsManager.Toolbars[tName];
            }
            return tb;
        }

        /// <summary>
        /// Populates the custom structure to contain the relevent BOM information.
        /// </summary>
        /// <param name="node">DRARINIXTreeNode</param>
        private void SetBOMS(DRARINIXTreeNode node)
        {
            // SetBOMS writes the active view's list into its table, pairs each grid row with its
            // nodes through the row Tag, and sets initial column visibility. It needs the target
            // grid already visible and its list already filled.
            int unitParts = 0;
            int noOfUniqueParts = 0;
            UltraGrid activeDataGrid = null;
            List<BOMStruct> activeGridBOMList = new List<BOMStruct>();
            DataTable activeDataTable = null;

            // The three references are chosen only by which grid is visible.
            FindSuitableGridAndList(ref activeDataGrid, ref activeGridBOMList, ref activeDataTable);

            // Totals come from CCECADDocumentUtilities with the indented or flat counting rule and
            // are shown before any row is written.
            if (m_isIndented)
            {
                CCECADDocumentUtilities.GetTotalUniquePartsIndented(node, activeGridBOMList, ref unitParts, ref noOfUniqueParts);
            }
            else
            {
                CCECADDocumentUtilities.GetTotalUniquePartsBOM(node, activeGridBOMList, ref unitParts, ref noOfUniqueParts);
            }

            this.modelNameLabl.Text = node.Text;
            TotalNoParts = unitParts;
            TotalNoUniqueParts = noOfUniqueParts;

            // An empty list, for example when the root is a single part, leaves the grid without
            // rows; the labels already show the totals.
            if (activeGridBOMList.Count == 0)
            {
                return;
            }

            int count = activeGridBOMList.Count;
            for (int i = 0; i < count; i++)
            {
                BOMStruct strm = activeGridBOMList[i];

                // The first instance supplies the metadata, the preview image and the file
                // location for the whole line.
                FileItemNode fiNode = strm.nodes[0];

                XmlNode metaDataNode = fiNode.GetMetaDataNode();

                // The level stays 0 in flat views, where BOM Level is hidden.
                int level = 0;
                string name = strm.name;

                if (m_isIndented)
                {
                    level = strm.level;
                    name = string.Empty;
                    // Each level below 1 adds five spaces. Example: a level 3 item gets 10 leading
                    // spaces, and a level 1 item gets none.
                    for (int j = 1; j < strm.level; j++)
                    {
                        name += "     ";
                    }
                    name += strm.name;
                }

                string type = "Part";
                if (strm.isAssembly)
                    type = "Assembly";

                // The quantity starts as the count held by the list entry.
                int count1 = strm.count;

                // An empty path means no preview here; Img stays null and CreateBOMTable may still
                // find one from the location.
                string previewImg = fiNode.GetPreviewImage();

                System.Drawing.Image Img = null;
                if (!string.IsNullOrEmpty(previewImg))
                {
                    Img = GeneralUtility.GetImgfromFilePath(previewImg, false);
                }

                // Appends data row i to the bound table, from which the grid shows row i.
                CreateBOMTable(level, name, type, count1, metaDataNode, activeDataTable, Img);
               
                // Row Tag layout: index 0 holds the active instances and index 1 the deactivated
                // ones, which starts empty. bomGrid_CellListSelect, AddNode and RemoveNode all
                // read this layout.
                ArrayList arrNode = new ArrayList();
                // The list is stored by reference, not copied, so later Built/Purchased edits
                // change the same node list that the BOMStruct holds.
                arrNode.Add(strm.nodes);//for active nodes.
                arrNode.Add(new List<FileItemNode>());//for deActive nodes.
                // Row i of the grid is paired with list item i. The paired data row is appended to
                // the bound table by CreateBOMTable in the same loop pass, so this relies on the
                // grid showing rows in table order.
                activeDataGrid.Rows[i].Tag = arrNode;

                
            }

            // The location column only serves file opening and is never shown.
            activeDataGrid.DisplayLayout.Bands[0].Columns[m_esLocation].Hidden = true;
            // Runs after all rows exist, since it sets per-cell states on each row.
            DisplayingColumnOfBuiltOrPurchased(activeDataGrid, activeDataTable);

            // The list is emptied before the visibility pass; PopulatePropertyListTool refills it
            // later.
            gridListView.Items.Clear();
            // The list was just cleared, so this is always true. The property list itself is
            // rebuilt by PopulatePropertyListTool.
            if (gridListView.Items.Count == 0)
            {
                // Material metadata is stored under the column name Material, so its raw property
                // name is needed here to recognise that column.
                string strMaterial = DRARINIXTreeNode.PROPERTY_STR.GetPropertyStr(UnifiedInterop.PROPERTY.MATERIALTYPE);
                foreach (string strMetadata in metadataList)
                {
                    // A metadata column starts hidden when IsDefinedProperty accepts its raw name,
                    // and shown otherwise.
                    bool bHidden = DRARINIXTreeNode.PROPERTY_STR.IsDefinedProperty(strMetadata);

                    // The column was created as "Created By", so the raw metadata key cannot be
                    // used to find it.
                    if (strMetadata.ToLower().Equals("createdby"))
                    {
                        activeDataGrid.DisplayLayout.Bands[0].Columns["Created By"].Hidden = bHidden;
                        continue;
                    }
				
                    if (strMetadata.Equals(strMaterial))
                    {
                        activeDataGrid.DisplayLayout.Bands[0].Columns["Material"].Hidden = bHidden;
                        continue;
                    }

                    // Every other name, including external metadata, is a column key as it stands.
                    activeDataGrid.DisplayLayout.Bands[0].Columns[strMetadata].Hidden = bHidden;
                }
            }

			// Keeps BOM Level ticked in the indented views.
			ValidatePropertyToolList();
        }

        /// <summary>
        /// Resets Edit to off and enables it only in flat views. In a flat view it disables the
        /// Built/Purchased cell on every row that is not an assembly and hides built assemblies
        /// together with that column; table row i is applied to grid row i, which relies on the
        /// grid showing rows in table order.
        /// </summary>
        private void DisplayingColumnOfBuiltOrPurchased(UltraGrid bomGrid, DataTable BOMTable)
        {
            ToolbarUtility.SetToolCheckState(bomToolbarsManager, "Edit", false);
            ToolbarUtility.SetToolEnableState(bomToolbarsManager, "Edit", !m_isIndented);

            if (!m_isIndented)
            {
                int length = BOMTable.Rows.Count;
                for (int i = 0; i < length; i++)
                {
                    // Column 3 is Type and cell 4 is Built/Purchased. Only assemblies can switch
                    // state, so the cell is disabled on every other row.
                    if (!BOMTable.Rows[i][BOMTable.Columns[3]].ToString().ToLower().Equals("assembly"))
                    {
                        // A disabled cell cannot open its dropdown, so a part can never be
                        // switched to Built.
                        bomGrid.DisplayLayout.Bands[0].Layout.Rows[i].Cells[4].Activation = Activation.Disabled;
                        bomGrid.DisplayLayout.Bands[0].Layout.Rows[i].Cells[4].SelectedAppearance.BackColorDisabled = System.Drawing.SystemColors.Highlight;
                        bomGrid.DisplayLayout.Bands[0].Layout.Rows[i].Cells[4].Appearance.AlphaLevel = 192;
                        bomGrid.DisplayLayout.Bands[0].Layout.Rows[i].Cells[4].Appearance.BackColorAlpha = Alpha.Opaque;
                    }
                }
                // The flat view opens with built assemblies and the Built/Purchased column hidden.
                ShowExcludedItem(true, bomGrid);
            }
            else
            {
                // Built/Purchased cannot be edited in the indented view, so that column is hidden
                // there.
                bomGrid.DisplayLayout.Bands[0].Columns["Built/Purchased"].Hidden = true;
            }
        }

        /// <summary>
        /// Builds one row from a component's metadata XML and appends it to dTable, adding a column
        /// for each name not seen before. Nothing is added when metaDataNode is null or SelectNodes
        /// returns null.
        /// </summary>
        private void CreateBOMTable(int m_bomlevel, string m_component, string m_type, int m_quantity, XmlNode metaDataNode, DataTable dTable, System.Drawing.Image Img=null)
        {
            if (metaDataNode == null)
                return;

            // Metadata entries are child elements named Property, each carrying a name attribute
            // and a value attribute.
            const string key = "Property";

            string strMaterial = DRARINIXTreeNode.PROPERTY_STR.GetPropertyStr(UnifiedInterop.PROPERTY.MATERIALTYPE);

            // This relative XPath matches only direct children of the metadata node.
            XmlNodeList nodeList = metaDataNode.SelectNodes(key);

            if (nodeList == null)
                return;

            DataRow drow = dTable.NewRow();
            // Open cells stay empty; the grid draws a button in them.
            drow[dTable.Columns[0]] = string.Empty;
            drow[dTable.Columns[1]] = m_component;
            // m_bomlevel is 0 for flat views and the indented depth otherwise.
            drow[dTable.Columns[2]] = m_bomlevel;
            drow[dTable.Columns[3]] = m_type;

            // By default assemblies are Built and parts are Purchased. CalculateTotalParts and
            // ShowExcludedItem depend on these exact strings.
            if (m_type == "Assembly")
                drow[dTable.Columns[4]] = "Built";
            else
                drow[dTable.Columns[4]] = "Purchased";

            drow[dTable.Columns[5]] = m_quantity;

            // The location column is added when the first row is built, so its position depends on
            // the columns that come before it.
            if (!dTable.Columns.Contains(m_esLocation))
                dTable.Columns.Add(m_esLocation, typeof(string));

            // The path comes from the esObjectData/esLocation element beside the metadata node,
            // reached through its parent, not from the Property list.
            XmlNode node = metaDataNode.ParentNode.SelectSingleNode("esObjectData/esLocation");
            drow[m_esLocation] = node == null ? string.Empty : node.InnerText;

            // Every Property element of this component becomes a cell, except the names skipped in
            // the switch.
            for (int i = 0; i < nodeList.Count; i++)
            {
                XmlAttributeCollection xAttrColl = nodeList[i].Attributes;

                // Attribute 0 holds the property name and attribute 1 holds its value.
                string xAttrCollVal = xAttrColl[0].Value;
                switch (xAttrCollVal)
                {
                    // DocType and Color are not turned into columns.
                    case "DocType":
                        break;
                    case "Color":
                        break;
                    case "Location":
                    {
                        System.Drawing.Image imgPrev = null;
                        // Each location's preview is looked up only when the variants option
                        // exists but is turned off. Otherwise the image passed in is used.
                        if (!this.ConsiderVariantsChckBox.Checked && m_bVAriantsOptionAvailable)
                        {
                            // Here the Location property's value is treated as a file path; a path
                            // that does not exist gets no preview.
                            bool fExist = File.Exists(xAttrColl[1].Value);
                            string prevImgPath = string.Empty;
                            if (fExist)
                                prevImgPath = UIOpAccess.AccessUIOpIntegrationTranslation.GetFilePreviewImgPath(xAttrColl[1].Value);

                            if (!string.IsNullOrEmpty(prevImgPath))
                                Img = GeneralUtility.GetImgfromFilePath(prevImgPath, true);
                        }

                        // This continue leaves the switch and moves to the next property, so a
                        // missing image leaves the cell empty.
                        if (Img == null)
                            continue;

                        // The cell holds a scaled copy of Img, not Img itself.
                        imgPrev = GeneralUtility.GetScaledImage(Img);
                        // Column 6 is the Image column.
                        drow[dTable.Columns[6]] = imgPrev;
                        
                        break;
                    }
                    // The save timestamp is not turned into a column either.
                    case "Doc_Saved_TimeStamp":
                        break;
                    default:
                    {
                        // Properties are collected by their raw names. SetBOMS maps the renamed
                        // ones back when it hides columns.
                        if (!metadataList.Contains(xAttrCollVal))
                            metadataList.Add(xAttrCollVal);

                        // The value is read before the name is renamed, so it always comes from
                        // the original attribute.
                        string val = xAttrColl[1].Value;
                        if (xAttrCollVal.Equals(strMaterial))
                        {
                            // The material property and createdby are renamed to friendlier column
                            // names. SetBOMS hides those columns under the new names.
                            xAttrCollVal = "Material";
                        }
                        else if (xAttrCollVal.ToLower().Equals("createdby"))
                            xAttrCollVal = "Created By";

                        // A column is created the first time a name is seen and reused by later
                        // rows; rows that lack the property keep DBNull in it.
                        if (!dTable.Columns.Contains(xAttrCollVal))
                            dTable.Columns.Add(xAttrCollVal, typeof(string));

                        drow[xAttrCollVal] = val;
                        break;
                    }
                }
            }
			
            // External metadata sits in an esExternalMetaNode child and is added the same way,
            // without renaming.
            XmlNode mDataNode = metaDataNode.SelectSingleNode("esExternalMetaNode");
            if (mDataNode != null)
            {
                XmlNodeList nodeList1 = mDataNode.SelectNodes(key);
                if (nodeList1 != null)
                {
                    for (int i = 0; i < nodeList1.Count; i++)
                    {
                        XmlAttributeCollection xAttrColl = nodeList1[i].Attributes;
                        // Nodes with no attribute collection are skipped.
                        if (xAttrColl == null) continue;

                        string xAttrCollVal = xAttrColl[0].Value;
                        // An external Quantity property is skipped because the Quantity column is
                        // computed from the BOM.
                        if (string.Compare(xAttrCollVal.ToLower(), "quantity") == 0)
                            continue;

                        // Recorded so SetBOMS can set this column's initial visibility.
                        if (!metadataList.Contains(xAttrCollVal))
                            metadataList.Add(xAttrCollVal);

                        if (!dTable.Columns.Contains(xAttrCollVal))
                            dTable.Columns.Add(xAttrCollVal, typeof(string));

                        // An external value with the same name as a main property overwrites the
                        // value set from the main list.
                        drow[xAttrCollVal] = xAttrColl[1].Value;
                    }
                }
            }
            // The row is added only after every column it uses exists.
            dTable.Rows.Add(drow);
        }

        #endregion

        #region Save as functionality.
        /// <summary>
        /// Public function to save the assembly tree in specified html format.
        /// </summary>
        /// <param name="filterList">Passes the file type to be saved</param>
        private void SaveAsFileFormat(ArrayList filterList)
        {
            // Edit's state is read once, so the same value decides both hiding and restoring.
            bool checkToolBarState = ToolbarUtility.GetToolCheckedState(bomToolbarsManager, "Edit");
           
            // While Edit is on, the built assemblies and the Built/Purchased column are hidden
            // during export. They are restored on cancel and in the finally block.
            if (checkToolBarState == true)
            {
                ShowExcludedItem(true);
            }

            // Get the default save options.
            FileDialogs.FilterList = filterList;
            // The suggested file name is derived from the root component's text.
            string defaultFileName = FileDialogs.GetDefaultSaveFileName(m_currentNode.Text);
            string selectedFile = FileDialogs.GetFileName(FILEDIALOGOPTION.SAVE, defaultFileName);

            // Null means the dialog was cancelled; the built rows are shown again before leaving.
            if (selectedFile == null)
            {
                if (checkToolBarState == true)
                {
                    ShowExcludedItem(false);
                }
                return;
            }

            UltraGrid activeDataGrid = null;
            List<BOMStruct> activeGridBOMList = new List<BOMStruct>();
            DataTable activeDataTable = null;
            // The active grid, its list and its table are taken after the dialog closes, still by
            // grid visibility.
            FindSuitableGridAndList(ref activeDataGrid, ref activeGridBOMList, ref activeDataTable);

            try
            {
                // Only .html, .csv and .xls are handled; any other extension writes nothing.
                string extension = Path.GetExtension(selectedFile).ToLower();
                switch (extension)
                {
                    case ".html":
                        // The whole page is built in memory and written in one call, replacing any
                        // existing file.
                        string strBOMHTML = this.GetHTML(activeDataGrid, activeGridBOMList);
                        File.WriteAllText(selectedFile, strBOMHTML);
                        break;
                    case ".csv":
                        string strCSV = GetCSV(activeDataGrid, activeGridBOMList);
                        File.WriteAllText(selectedFile, strCSV);
                        break;
                    case ".xls":
                        var xlBOM = GetXLS(activeDataGrid);
                        // BIFF8 is the binary .xls format, matching the .xls filter offered by
                        // SaveAsExcel.
                        BIFF8Writer.WriteWorkbookToFile(xlBOM, selectedFile);
                        break;
                }
            }
            catch (Exception ex)
            {
                // File and access errors reach the user. Any other exception ends the save without
                // a message.
                if (ex is IOException || ex is UnauthorizedAccessException)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message, "File Save");
                }
            }
            finally
            {
                if (checkToolBarState == true)
                {
                    ShowExcludedItem(false);
                }
            }
        }

        /// <summary>
        /// Builds a complete HTML page as one string: inline styles, a heading, a summary table
        /// with the date, model name and totals, one table row per visible grid row, and the
        /// profile footer. bNeedBorder is false only for the print file.
        /// </summary>
        private string GetHTML(UltraGrid bomGrid, List<BOMStruct> BOMList, bool bNeedBorder = true)
        {
            string strHTML = string.Empty;
            // All styles are inline so the page needs no other files.
            strHTML += "<!DOCTYPE html> <html><head> <title></title> <meta charset = 'utf-8'/><meta name = 'viewport' content = 'width=device-width, initial-scale=1'/>";
            strHTML += " <style> * { box-sizing: border-box; }";
            strHTML += "header, footer {  background-color: #2278D0;width: 100%;color: white;}";
            strHTML += " footer { bottom: 0px; }";
            strHTML += " header {  text-align: center; font-size: 20px; font-weight: 400;  top: 0px;  height: 50px; background-repeat: no-repeat; z-index: 1;margin: 0px;}";
            strHTML += "header h3 {font-size: 22px; margin: 0px;padding-top: 10px;}";
            strHTML += "#summary {width: 636px;border-collapse:collapse;}";
            strHTML += "#summary  tr>td:first-child { width: 30%; color:white; background-color: #378BDF; }";
            strHTML += "#summary td { border: 1px solid#ddd;padding: 10px;color: #888; background:#DEECFA;}";
            strHTML += "#bomTable { border-collapse: collapse;  width: 100%; }";
            strHTML += "#bomTable th { background: #378BDF; color: white;text-align: start;font-weight: normal;border: 1px solid #ddd;padding-left: 10px; }";
            strHTML += "#bomTable td { border: 1px solid #ddd; padding-left: 5px; color: #666; white-space:nowrap; }";
            strHTML += " tr { height: 30px; }";
            strHTML += "#bomTable  tr>td:last-child { width: 47.27px; padding: 5px;}";
            strHTML += "#bomTable tr:nth-child(odd) { background-color: #DEECFA;}";

            strHTML += "#bomTable tr>td:first-child {/* width: 35%;*/ overflow: visible;}";
            strHTML += "#bomTable tr>td:nth-child(2) { /*width: 10%;*/ overflow: visible;}";
            strHTML += "#bomTable tr>td:nth-child(3) {padding-left: 25px;/*width: 10%;*/overflow: visible;}";
            strHTML += "#bomTable tr>td:nth-child(4) {/*width: 25%;*/overflow: visible;}";
            strHTML += "#bomTable tr>td:nth-child(5) {/*width: 15%;*/overflow: visible;}";

            if (bNeedBorder)
            {
                strHTML += "#content {margin: 00px auto 80px auto;border: 1px solid #888;width: 80%;display: table;}";
            }
            else
            {
                strHTML += "#content {margin: 00px auto 80px auto;width: 80%;display: table;}";
            }
            strHTML += "td img { width: 26.635px; height: 26px;/*padding-top: 3px;*/vertical-align:middle;}";
            strHTML += ".dropdown { position: relative; display: inline-block;}";
            strHTML += ".dropdown-content { display: none;position: absolute; background-color: #f9f9f9;min-width: 20px;box-shadow: 0px 8px 16px 0px rgba(0, 0, 0, 0.2);z-index: 1;right: 49.27px;top: -0px;}";
            strHTML += ".dropdown-content img{width: auto;height: auto;}";
            strHTML += ".dropdown:hover .dropdown-content {display: block;}";
            strHTML += "#btnShow {float: right;background-color: rgba(78, 162, 187, 1);border: none;color: white;text-align: center;text-decoration: none;display: block;font-size: 16px;cursor: pointer;height: 30px;width: 40px;}";
            strHTML += ".bomTableClass:hover btnShow{display: none;}</style></head>";

            // The heading follows the view type shown.
            if (m_isIndented)
            {
                strHTML += "<body> <div id = 'content'><header><h3> Indented Bill Of Materials</ h3></header>";
            }
            else
            {
                strHTML += "<body> <div id = 'content'> <header><h3> Bill Of Materials</ h3></header>";
            }
            strHTML += "<table id = 'summary' >";
            strHTML += "<p align = 'right'><font face='Verdana' size='2'>";
            // The date is written as month/day/year with no zero padding, for example 3/7/2024.
            strHTML = strHTML + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Day.ToString() + "/" + DateTime.Now.Year.ToString();
            strHTML += "</font></p>";
            strHTML += "<tr><td> Model / Assembly Name </td>";
            // Text taken from the model and the grid is HTML-encoded before it is written; the
            // profile footer is not encoded.
            strHTML = strHTML + "<td>" + System.Net.WebUtility.HtmlEncode(m_currentNode.Text) + "</td></tr >";
            strHTML += "<tr><td> Total Parts in this BOM </td>";
            // Totals come from the backing fields, so they reflect the last recount.
            strHTML = strHTML + "<td>" + m_totalParts.ToString() + "</td></tr>";
            strHTML += "<tr><td> Unique Parts in this BOM </td>";
            strHTML = strHTML + "<td>" + m_uniqueParts.ToString() + "</td></tr></table><br/>";
            strHTML += "<div class='bomTableClass'><table id='bomTable'>";
            strHTML += "<tr>";

            // The header lists visible columns in the band's column order, skipping the same
            // columns that the body skips.
            var columnCount = bomGrid.DisplayLayout.Bands[0].Columns.Count;
            for (int i = 0; i < columnCount; i++)
            {
                UltraGridColumn column = bomGrid.DisplayLayout.Bands[0].Columns[i];
                if (column == null || column.Hidden)
                    continue;
                var str = column.Key;
                if (str == "Open" || str == "Built/Purchased")
                    continue;
                else if (str == "BOM Level" && !m_isIndented)
                    continue;

                if (str == m_esLocation)
                    continue;

                strHTML += "<th>" + System.Net.WebUtility.HtmlEncode(str) + "</th>";
            }
            strHTML += "</tr>";

            // Hidden rows are left out of the page.
            var rowCount = bomGrid.Rows.Count;
            // The loop follows the grid's row order, and each row finds its list item through its
            // ListIndex, so a sorted grid still pairs names with the right cells.
            for (int rowIndx = 0; rowIndx < rowCount; rowIndx++)
            {
                UltraGridRow bomRow = bomGrid.Rows[rowIndx];
                if (bomRow == null || bomRow.Hidden)
                    continue;
                
                // The flat export leaves out built assemblies because their parts are listed on
                // their own rows. The indented export keeps them so the tree stays complete.
                if (bomRow.Cells["Type"].Text == "Assembly" && bomRow.Cells["Built/Purchased"].Text == "Built")
                {
                        if (!m_isIndented)
                            continue;
                }

                strHTML += "<tr>";
                // ListIndex is the row's position in the bound table, which equals its position in
                // BOMList.
                BOMStruct strm = BOMList[bomRow.ListIndex];
                FileItemNode fiNode = strm.nodes[0];
                // The name is taken from the list, not the grid, and the Component column is
                // skipped below so the name is not written twice.
                string name = System.Net.WebUtility.HtmlEncode(strm.name);
                if (m_isIndented)
                {
                    name = string.Empty;
                    // This uses the same indent rule as the grid, but with non-breaking spaces so
                    // the browser keeps the indent.
                    for (int i = 1; i < strm.level; i++)
                    {
                        name += "&nbsp; &nbsp; &nbsp; &nbsp; &nbsp;";
                    }
                    name += System.Net.WebUtility.HtmlEncode(strm.name);
                }

                // The name cell is always the first cell of the row.
                strHTML += "<td>" + name + "</td>";

                for (int colIndx = 0; colIndx < columnCount; colIndx++)
                {
                    UltraGridColumn column = bomGrid.DisplayLayout.Bands[0].Columns[colIndx];
                    if (column == null || column.Hidden)
                        continue;
                    var str = column.Key;
                    if (str == "Open" || str == "Built/Purchased")
                        continue;
                    else if (str == "BOM Level" && !m_isIndented)
                        continue;

                    if (str == m_esLocation)
                        continue;
                    else if (str == "Component")
                        continue;

					if (str == "Image")
                    {
                        System.Drawing.Image img1 = GeneralUtility.GetScaledImage(bomRow.Cells[str].Value as System.Drawing.Image);
                        System.Drawing.Bitmap bmp = null;
                        if (img1 != null)
                        {
                            // A Bitmap copy of the scaled image is encoded, not the cell's own
                            // image.
                            bmp = new System.Drawing.Bitmap(img1);
                        }
                        else
                        {
                            // A row without a preview still gets an empty cell so the columns stay
                            // aligned.
                            strHTML += "<td> </td>";;
                            continue;
                        }
                        System.IO.MemoryStream ms = new System.IO.MemoryStream();

                        try
                        {
                            // JPEG is used, matching the image type named in the data URI below.
                            bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                        }
                        catch (Exception ex)
                        {
                            var msg = ex.Message;
                        }

                        // The encoded bytes go straight into data URIs, so the HTML file carries
                        // the images itself.
                        var imageBase64Data = Convert.ToBase64String(ms.ToArray());
                        // The image is embedded twice: once as a small cell thumbnail, and once
                        // inside the dropdown that the CSS shows at full size on hover.
                        strHTML += "<td style = 'width: 75px'> <div class='dropdown'> <img src='data:image/Jpeg;base64," + imageBase64Data + "'/>"
                                    + "<div class='dropdown-content'> <img src='data:image/Jpeg;base64," + imageBase64Data
                                    + "'/> </div></div></td>";
                    }
                    else if (str == "Quantity")
                    {
                        // Quantity cells get a fixed width.
                        strHTML += "<td style = 'width: 75px'  >" + System.Net.WebUtility.HtmlEncode(bomRow.Cells[str].Text) + "</td>";
                    }
                    else
                    {
                        strHTML += "<td>" + System.Net.WebUtility.HtmlEncode(bomRow.Cells[str].Text) + "</td>";;
                    }
                }
                strHTML += "</tr>";
            }

            // Line breaks separate the table from the profile footer.
            strHTML += "</table></div><br /><br /><br />";
            strHTML += "<p align = 'left'><font face='Verdana' size='2'>";
            // HTML form of the profile data, which is empty when no user email is set.
            strHTML += GetUserProfileData(false);
            strHTML += "</font></p>";
            strHTML +=
                    "<p style='text-align:center;background:#2278D0;height:28px;padding-top:4px;color:white;margin-bottom: 0;'><b></b><b></b></p>";
            strHTML += " </div>";
            strHTML += "</body></html>";
            return strHTML;

        }

        /// <summary>
        /// Builds a one-sheet workbook: a summary block at the top, the exported grid below it and
        /// the profile lines under the grid.
        /// </summary>
        private Infragistics.Documents.Excel.Workbook GetXLS(UltraGrid bomGrid)
        {
            // Rows 1 to 3 hold the summary lines, so the exported grid starts at row 6 and leaves
            // rows 4 and 5 blank.
            int startRowIndex = 6;
            // A new exporter is created on every export and added to the same components
            // container.
            this.gridExcelExporter = new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter(components);
            // The sheet gets a fixed name.
            Workbook wb = new Workbook();

            Worksheet worksheet = wb.Worksheets.Add("Bill of Materials");

            // Labels go in column 1 in bold Tahoma, and their values in column 2 on the same row.
            worksheet.Rows[1].Cells[1].CellFormat.Font.Name = "Tahoma";
            worksheet.Rows[1].Cells[1].CellFormat.Font.Bold = Infragistics.Documents.Excel.ExcelDefaultableBoolean.True;
            worksheet.Rows[1].Cells[1].Value = "Model/Assembly Name:";
            worksheet.Rows[1].Cells[2].Value = m_currentNode.Text;

            worksheet.Rows[2].Cells[1].CellFormat.Font.Name = "Tahoma";
            worksheet.Rows[2].Cells[1].CellFormat.Font.Bold = Infragistics.Documents.Excel.ExcelDefaultableBoolean.True;
            worksheet.Rows[2].Cells[1].Value = "Total Parts in this BOM:";
            worksheet.Rows[2].Cells[2].Value = m_totalParts;

            worksheet.Rows[3].Cells[1].CellFormat.Font.Name = "Tahoma";
            worksheet.Rows[3].Cells[1].CellFormat.Font.Bold = Infragistics.Documents.Excel.ExcelDefaultableBoolean.True;
            worksheet.Rows[3].Cells[1].Value = "Unique Parts in this BOM:";
            worksheet.Rows[3].Cells[2].Value = m_uniqueParts;

            // The exporter writes the grid's header and rows starting at row 6, column 0.
            gridExcelExporter.Export(bomGrid, worksheet, startRowIndex, 0);
            // Column 0 holds the Open buttons, which mean nothing in a spreadsheet.
            worksheet.Columns[0].Hidden = true;

            // The +1 counts the header row that the exporter writes above the data rows.
            int bomRowCount = bomGrid.Rows.VisibleRowCount + 1;

            // Two blank rows are left below the grid. Example: 10 visible rows give 6 + 11 + 2 =
            // row 19 for the first footer line.
            int lastRowWritten = startRowIndex + bomRowCount + 2;
            worksheet.Rows[lastRowWritten].Cells[1].CellFormat.Font.Name = "Tahoma";
            worksheet.Rows[lastRowWritten].Cells[1].CellFormat.Font.Bold = Infragistics.Documents.Excel.ExcelDefaultableBoolean.True;
            // Each profile field takes its own row, written whether or not it is empty.
            worksheet.Rows[lastRowWritten].Cells[1].Value = DRARINIXSettings.ProfileSettings.userCompanyName;

            lastRowWritten++;
            worksheet.Rows[lastRowWritten].Cells[1].CellFormat.Font.Name = "Tahoma";
            worksheet.Rows[lastRowWritten].Cells[1].CellFormat.Font.Bold = Infragistics.Documents.Excel.ExcelDefaultableBoolean.True;
            worksheet.Rows[lastRowWritten].Cells[1].Value = DRARINIXSettings.ProfileSettings.userAddress1;

            lastRowWritten++;
            worksheet.Rows[lastRowWritten].Cells[1].CellFormat.Font.Name = "Tahoma";
            worksheet.Rows[lastRowWritten].Cells[1].CellFormat.Font.Bold = Infragistics.Documents.Excel.ExcelDefaultableBoolean.True;
            worksheet.Rows[lastRowWritten].Cells[1].Value = DRARINIXSettings.ProfileSettings.userAddress2;


            lastRowWritten++;
            worksheet.Rows[lastRowWritten].Cells[1].CellFormat.Font.Name = "Tahoma";
            worksheet.Rows[lastRowWritten].Cells[1].CellFormat.Font.Bold = Infragistics.Documents.Excel.ExcelDefaultableBoolean.True;
            worksheet.Rows[lastRowWritten].Cells[1].Value = DRARINIXSettings.ProfileSettings.userAddress3;

            lastRowWritten++;
            worksheet.Rows[lastRowWritten].Cells[1].CellFormat.Font.Name = "Tahoma";
            worksheet.Rows[lastRowWritten].Cells[1].CellFormat.Font.Bold = Infragistics.Documents.Excel.ExcelDefaultableBoolean.True;
            worksheet.Rows[lastRowWritten].Cells[1].Value = DRARINIXSettings.ProfileSettings.userPhoneNumber;

            return wb;
        }

        /// <summary>
        /// Wraps columnName in a grey, bold, centred table cell; the {0} slot receives an empty
        /// string, so no extra attribute is written.
        /// </summary>
        private string GetTableColumnTag(string columnName)
        {
            string val = string.Empty;
            return string.Format("<td  bgcolor='#F0F0F0' {0} height='24'><p align = 'center'><b><font face='Verdana' size='2'>&nbsp{1}&nbsp</font></b></p></td>", val, columnName);
        }
        /// <summary>
        /// Wraps cellText in a bold, left-aligned cell; columnName does not appear in the output.
        /// </summary>
        private string GetTableRowTag(string cellText, string columnName)
        {
            string val = string.Empty;
            return string.Format("<td  bgcolor='#FFFF99' {0} height='10'><p align = 'left'><b><font face='Verdana' size='2'>&nbsp{1}&nbsp</font></b></p></td>", val, cellText);
        }

        #endregion

        #region Public_Functions

        /// <summary>
        /// Creates the html file to pass to the Microsoft html printing engine.
        /// </summary>
        private void CreateHtmlFile()
        {
            // Print path: the active grid is rendered by GetHTML without the outer border, saved
            // in the temp folder and loaded into a WPF Frame on a FixedDocument page, which is
            // then shown in a modal PrintPreview.
            UltraGrid activeDataGrid = null;
            List<BOMStruct> activeGridBOMList = new List<BOMStruct>();
            DataTable activeDataTable = null;
            FindSuitableGridAndList(ref activeDataGrid, ref activeGridBOMList, ref activeDataTable);

            string strHTML = GetHTML(activeDataGrid, activeGridBOMList, false);

            string tempPath = System.IO.Path.GetTempPath();
            // The component text passes through FileDialogs.RemoveInvalidCharacters before it
            // becomes part of the file name.
            string docName = FileDialogs.RemoveInvalidCharacters(this.m_currentNode.Text);
            string fileName = "BOM_" + docName;
            // The print file goes to the temp folder, named after the component, and overwrites
            // any earlier print of the same component.
            string htmlFileName = tempPath + fileName + ".html";
            try
            {
                // A failed write is ignored, and the preview still points at this path.
                File.WriteAllText(htmlFileName, strHTML);
            }
            catch
            {
            }
            // Create FixedDocument  
            System.Windows.Documents.FixedDocument document = new System.Windows.Documents.FixedDocument();

            // Create PageContent  
            System.Windows.Documents.PageContent pageContent;
            pageContent = new System.Windows.Documents.PageContent();
            // The page and frame sizes are fixed, so the print preview shows only the first page
            // area of the HTML.
            pageContent.Width = 800;
            pageContent.Height = 700;
            document.Pages.Add(pageContent);

            // Create FixedPage  
            System.Windows.Documents.FixedPage firstPage = new System.Windows.Documents.FixedPage();
            ((System.Windows.Markup.IAddChild)pageContent).AddChild(firstPage);

            // Create Frame  
            System.Windows.Controls.Frame frame = new System.Windows.Controls.Frame();
            // The Frame loads the page from the file path given as an absolute URI.
            frame.Source = new Uri(htmlFileName, System.UriKind.Absolute);
            frame.Width = 800;
            frame.Height = 750;
            firstPage.Children.Add(frame);

            PrintPreview printPrw = new PrintPreview();
            printPrw.Document = document;
            printPrw.Width = 900;
            printPrw.Height = 750;
            // ShowDialog blocks until the preview window is closed.
            printPrw.ShowDialog();
        }


        /// <summary>
        /// Builds CSV text for the active grid: a title line with the date, the model name, the
        /// totals, a header line, one line per visible row and the profile lines. Lines end with
        /// CRLF and every value is followed by a comma, so each header and data line ends with a
        /// trailing comma.
        /// </summary>
        private string GetCSV(UltraGrid bomGrid, List<BOMStruct> BOMList)
        {
            string strCSV = "";
            if (m_isIndented)
            {
                // The leading commas push the date into a later column: the fourth column for the
                // indented list and the third for the flat list.
                strCSV += "Indented Bill of Materials,,,";
            }
            else
            {
                strCSV += "Bill of Materials,,";
            }
            // Same month/day/year form as the HTML export.
            strCSV = strCSV + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Day.ToString() + "/" + DateTime.Now.Year.ToString();
            // Three line breaks end the title line and leave two blank lines.
            strCSV += "\r\n\r\n\r\n";//Added two lines for better readability.
            strCSV += "Model/Assembly Name,";
            // The model name is written as it stands, without replacing commas.
            strCSV += m_currentNode.Text;
            strCSV += "\r\n";

            // An empty list is reported as a part with no bill of materials. The totals and the
            // table are left out.
            if (BOMList.Count == 0)
            {
                strCSV += "The selected component is a part, no Bill of Material is available.\r\n";
                strCSV += GetUserProfileData(true);
                return strCSV;
            }
            
            strCSV += "Total Parts in this BOM,";
            strCSV += m_totalParts.ToString();
            strCSV += "\r\n";

            strCSV += "Unique Parts in this BOM,";
            strCSV += m_uniqueParts.ToString();
            strCSV += "\r\n\r\n\r\n";//Added two lines for better readability.


            // Same column rules as the HTML export, but here the component name is taken from the
            // grid cell at its own column position.
            int columnCount = bomGrid.DisplayLayout.Bands[0].Columns.Count;
            for (int i = 0; i < columnCount; i++)
            {
                UltraGridColumn column = bomGrid.DisplayLayout.Bands[0].Columns[i];
                if (column == null || column.Hidden)
                    continue;
                var str = column.Key;
                if (str == "Open" || str == "Built/Purchased")
                    continue;
                else if (str == "BOM Level" && !m_isIndented)
                    continue;

                if (str == m_esLocation)
                    continue;

                strCSV += str;
                strCSV += ",";
            }
            strCSV += "\r\n";

            var rowCount = bomGrid.Rows.Count;
            for (int rowIndx = 0; rowIndx < rowCount; rowIndx++)
            {
                UltraGridRow bomRow = bomGrid.Rows[rowIndx];
                if (bomRow == null || bomRow.Hidden)
                    continue;

                // Built assemblies are left out of the flat export and kept in the indented one,
                // as in the HTML export.
                if (bomRow.Cells["Type"].Text == "Assembly" && bomRow.Cells["Built/Purchased"].Text == "Built")
                {
                    if (!m_isIndented)
                        continue;
                }
                
                for (int colIndx = 0; colIndx < columnCount; colIndx++)
                {
                    UltraGridColumn column = bomGrid.DisplayLayout.Bands[0].Columns[colIndx];
                    if (column == null || column.Hidden)
                        continue;
                    var str = column.Key;
                    if (str == "Open" || str == "Built/Purchased")
                        continue;
                    else if (str == "BOM Level" && !m_isIndented)
                        continue;

                    if (str == m_esLocation)
                        continue;

                    // The displayed text is used, so indented names keep their leading spaces.
                    var cellValue = bomRow.Cells[str].Text;
                    // The CSV text is written without quoting, so commas inside values become
                    // underscores to keep each value in its own column.
                    if(!string.IsNullOrEmpty(cellValue))
                        cellValue = cellValue.Replace(",", "_");

                    strCSV += cellValue;
                    strCSV += ",";
                }
                strCSV += "\r\n";
            }
            strCSV += "\r\n\r\n";//Added two lines for better readability
            // Commas in the profile data are turned into underscores by GetUserProfileData.
            strCSV += GetUserProfileData(true);
            return strCSV;
        }

        /// <summary>
        /// Builds the company, address and phone footer in CSV or HTML form. Example in HTML form:
        /// a company and a phone number set with three empty address lines give the company, a line
        /// break, the phone and a line break.
        /// </summary>
        private string GetUserProfileData(bool IsCSVFormat)
        {
            string strCSV = "";
            // Profile data is written only when a user email is set. Otherwise the result is
            // empty.
            if (DRARINIXSettings.ProfileSettings.userEmail.Length > 0)
            {
                strCSV += DRARINIXSettings.ProfileSettings.userCompanyName;
                // A line break is added only after a non-empty field, so empty address lines leave
                // no blank lines behind.
                if (DRARINIXSettings.ProfileSettings.userCompanyName != "")
                    if (IsCSVFormat)
                        strCSV += "\r\n";
                    else
                        strCSV += "<br/>";
                strCSV += DRARINIXSettings.ProfileSettings.userAddress1;
                if (DRARINIXSettings.ProfileSettings.userAddress1 != "")
                    if (IsCSVFormat)
                        strCSV += "\r\n";
                    else
                        strCSV += "<br/>";
                strCSV += DRARINIXSettings.ProfileSettings.userAddress2;
                if (DRARINIXSettings.ProfileSettings.userAddress2 != "")
                    if (IsCSVFormat)
                        strCSV += "\r\n";
                    else
                        strCSV += "<br/>";
                strCSV += DRARINIXSettings.ProfileSettings.userAddress3;
                if (DRARINIXSettings.ProfileSettings.userAddress3 != "")
                    if (IsCSVFormat)
                        strCSV += "\r\n";
                    else
                        strCSV += "<br/>";
                strCSV += DRARINIXSettings.ProfileSettings.userPhoneNumber;
                if (DRARINIXSettings.ProfileSettings.userPhoneNumber != "")
                    if (IsCSVFormat)
                        strCSV += "\r\n";
                    else
                        strCSV += "<br/>";
            }
            // In CSV form commas become underscores so the footer stays in one column. In HTML
            // form every space becomes &nbsp so the browser keeps the spacing; the text is not
            // otherwise encoded.
            if (IsCSVFormat)
            {
                if (!string.IsNullOrEmpty(strCSV))
                    strCSV = strCSV.Replace(",", "_");

                return strCSV;
            }
            else
                return strCSV.Replace(" ", "&nbsp");
        }

        #endregion


        #region Utlitities_Functions

        /// <summary>
        /// Unchecks the view button that was not clicked, so the two view buttons never stay
        /// checked together; any other key changes nothing.
        /// </summary>
        private void UncheckTool(string key)
        {
            switch (key)
            {
                case "BOM":
                    ToolbarUtility.SetToolCheckState(bomToolbarsManager, "Indented BOM", false);
                    break;
                case "Indented BOM":
                    ToolbarUtility.SetToolCheckState(bomToolbarsManager, "BOM", false); 
                    break;
            }
        }

        /// <summary>
        /// Sums the widths of the visible columns of bomGrid, whatever view is active, and adds a
        /// 100 px margin. Example: visible columns of 270, 50 and 120 px give 540.
        /// </summary>
        private int GetGridWidth()
        {
            const int width = 100;
            int totalWidth = 0;
            var columnCount = bomGrid.DisplayLayout.Bands[0].Columns.Count;
            for (int indx = 0; indx < columnCount; indx++)
            {
                UltraGridColumn column = bomGrid.DisplayLayout.Bands[0].Columns[indx];
                if (column == null || column.Hidden)
                    continue;
                totalWidth += column.Width;
            }
            return totalWidth + width;
        }

        /// <summary>
        /// Adds up the heights of all rows in bomGrid.Rows, hidden ones included. Example: 20 rows
        /// of 22 px give 440.
        /// </summary>
        private int GetGridHeight()
        {
            int height = 0;
            var rowCount = bomGrid.Rows.Count;
            for (int indx = 0; indx < rowCount; indx++)
            {
                height += bomGrid.Rows[indx].Height;
            }
            return height;
        }
        #endregion
        #region ListView_functions

        /// <summary>
        /// RowIdx is a position in ActiveGrid.Rows, taken from a search item key.
        /// </summary>
        private void ActivateRowInGrid(UltraGrid ActiveGrid, int RowIdx)
        {
            // The row is indexed directly, so RowIdx must be below the grid's row count.
            UltraGridRow tmpRow = ActiveGrid.Rows[RowIdx];

            if (tmpRow != null)
            {
                //If bomGrid row was active, Active row should be cleared 
                //before Activation occured, otherwise it goes into edit mode.
                if (tmpRow.IsActiveRow)
                    ActiveGrid.ActiveRow = null;

                //For the front listview selection remembrance, row should be activated.
                tmpRow.Activate();
            }
        }

        /// <summary>
        /// Full reset of the search: text cleared, dropdown hidden and emptied, editor out of its
        /// forced edit mode and the button back to the search icon.
        /// </summary>
        private void ClosecceCompListView()
        {
            this.drarinixCompSearchEditBox.Clear();
            this.drarinixCompListView.Visible = false;
            this.drarinixCompListView.Items.Clear();
            this.drarinixCompSearchEditBox.AlwaysInEditMode = false;
            this.drarinixCompSearchEditBox.ButtonsRight[0].Appearance.Image = Properties.Resources.Search;
        }

        /// <summary>
        /// Lighter than ClosecceCompListView: it hides the dropdown and leaves edit mode but keeps
        /// the typed text and the items.
        /// </summary>
        private void CloseCompListViewPopUp()
        {
            // Close the Drop Down List, if it is open.
            if (this.drarinixCompListView.Visible)
            {
                this.drarinixCompListView.Visible = false;
                this.drarinixCompSearchEditBox.Editor.ExitEditMode(true, true);
            }
        }

        /// <summary>
        /// Display the list of items based on search condition in ListView.
        /// Highlight the first item in the list.
        /// </summary>
        private void DrarinixCompSearchEditBoxTextChanged()
        {
            // Runs on every key other than the navigation keys and on entering the box. It lists
            // each visible row of the active grid whose Component text contains the typed text, or
            // a disabled placeholder when none match.
            string searchText = this.drarinixCompSearchEditBox.Text;

            // Old results are dropped before any early return.
            this.drarinixCompListView.Items.Clear();

            UltraGrid ActiveGrid = GetActiveGrid();
            // Null while no grid is visible, for example between hiding the grids and showing the
            // next one.
            if (ActiveGrid == null)
                return;

            if (string.IsNullOrEmpty(searchText))
            {
                ClosecceCompListView();
                return;
            }

            foreach (UltraGridRow bomRow in ActiveGrid.Rows)
            {
                // Hidden rows, such as built assemblies, are not offered.
                if (bomRow == null || bomRow.Hidden)
                    continue;

                string Comp = bomRow.GetCellValue("Component").ToString();
                // The match is a case-insensitive substring test on the component name, which
                // still includes the indent spaces.
                if (Comp.ToLower().Contains(searchText.ToLower()))
                {
                    UltraListViewItem item = new UltraListViewItem();
                    // The item key is the grid row index. It is parsed back with Convert.ToInt32
                    // when the item is picked.
                    item.Key = bomRow.Index.ToString();
                    // The shown text is trimmed, so indented names lose their leading spaces in
                    // the dropdown.
                    item.Value = Comp.Trim();
                    this.drarinixCompListView.Items.Add(item);
                }
            }

            if (this.drarinixCompListView.Items.Count > 0)
            {
                this.drarinixCompListView.Visible = true;
                this.drarinixCompListView.Enabled = true;
                // The dropdown is placed directly below the search box.
                this.drarinixCompListView.Location = new System.Drawing.Point(
                    this.drarinixCompSearchEditBox.Location.X,
                    this.drarinixCompSearchEditBox.Location.Y + this.drarinixCompSearchEditBox.Height);
                // The button now shows a close icon; clicking it runs
                // drarinixCompSearchEditBox_EditorButtonClick, which resets the search.
                this.drarinixCompSearchEditBox.ButtonsRight[0].Appearance.Image = Properties.Resources.Close;
                this.drarinixCompSearchEditBox.ButtonsRight[0].Visible = true;
                // Nothing is active yet, so the arrow keys start from the first or last item.
                this.drarinixCompListView.ActiveItem = null;
            }
            else
            {
                // With no matches, a disabled placeholder item is shown instead of an empty list.
                this.drarinixCompListView.Items.Add("0", "No components found");
                // The list is disabled so the placeholder cannot be picked; its key 0 would
                // otherwise activate grid row 0.
                this.drarinixCompListView.Enabled = false;
            }
        }
        #endregion
        #region Event_handlers

        /// <summary>
        /// The document width changes the toolbar's centred position, and the dropdown is closed
        /// because it is not moved along with the box.
        /// </summary>
        private void BOMDocument_Resize(object sender, System.EventArgs e)
        {
            this.PositionToolbar();
            CloseCompListViewPopUp();
        }


        ///<summary>Initializes the BOM grid by locking certain columns and setting TextAlignment.</summary>
        private void bomGrid_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // Shared by all four grids. The read-only columns are locked, Open becomes a button
            // column, Built/Purchased a dropdown of the two states, and Image, when present, an
            // image column.
            e.Layout.Bands[0].Columns["BOM Level"].CellActivation =
               Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            e.Layout.Bands[0].Columns["BOM Level"].Header.Caption = "BOM Level";
            e.Layout.Bands[0].Columns["BOM Level"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            e.Layout.Bands[0].Columns["Component"].CellActivation =
               Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            e.Layout.Bands[0].Columns["Component"].Width = 270;


            // Open cells show a button; bomGrid_ClickCellButton acts only on clicks in cells of
            // this style.
            e.Layout.Bands[0].Columns["Open"].Style =
                Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            e.Layout.Bands[0].Columns["Open"].ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.AlwaysUnlessRowSelected;
            e.Layout.Bands[0].Columns["Open"].CellButtonAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            e.Layout.Bands[0].Columns["Open"].Header.Caption = "Open";
            e.Layout.Bands[0].Columns["Open"].Width = 50;
            // These Override settings apply to every cell button in the band and give each the
            // small open-file image.
            e.Layout.Bands[0].Override.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            e.Layout.Bands[0].Override.CellButtonAppearance.BackColor = System.Drawing.Color.White;
            e.Layout.Bands[0].Override.CellButtonAppearance.ImageBackground = Properties.Resources.File_Open_Small;
            e.Layout.Bands[0].Override.CellButtonAppearance.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;

			// The Image column exists only when previews are supported, so it is configured only
			// then.
			if (m_bPreviewSupported)
            {
                e.Layout.Bands[0].Columns["Image"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.ImageAndText;
                e.Layout.Bands[0].Columns["Image"].Header.Caption = "Image";
                e.Layout.Bands[0].Columns["Image"].Width = 50;
                e.Layout.Bands[0].Columns["Image"].CellAppearance.ImageBackgroundStyle = ImageBackgroundStyle.Centered;
                e.Layout.Bands[0].Columns["Image"].CellAppearance.ImageHAlign = Infragistics.Win.HAlign.Center;
            }

            e.Layout.Bands[0].Columns["Type"].CellActivation =
                Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            e.Layout.Bands[0].Columns["Built/Purchased"].Style = 
                Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;

            // The dropdown offers the two states; its texts match the values CreateBOMTable
            // writes.
            e.Layout.Bands[0].Columns["Built/Purchased"].ValueList = GetStatesValueList();
                
            e.Layout.Bands[0].Columns["Built/Purchased"].ButtonDisplayStyle = 
                Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.AlwaysUnlessRowSelected;
            e.Layout.Bands[0].Columns["Built/Purchased"].CellAppearance.BackColor = System.Drawing.Color.FromArgb(255,255,192);
            e.Layout.Bands[0].Columns["Built/Purchased"].CellAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;


            e.Layout.Bands[0].Columns["Quantity"].CellActivation =
                Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            // A click selects the whole row, and only one row can be selected at a time.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.False;
            e.Layout.Override.CellSpacing = 1;
            e.Layout.Override.CellPadding = 2;
            e.Layout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            e.Layout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }
        ///<summary>Handles the tooltip on the bomGrid when hovering over the image.</summary>
        private void BomGrid_MouseEnterElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            // We're only interested in Cells
            UltraGridCell cell = e.Element.GetContext(typeof(UltraGridCell)) as UltraGridCell;
            // Cell is null for headers and other elements outside cells, which get no tooltip.
            if (cell == null)
                return;

            // Check the particular column, ColumnIndex 6
            if (cell.Column.Index == 6)
            {
                // The previous tooltip is cleared before a new one is set, so the old image does
                // not stay.
                if (ultraToolTipInfo1 != null)
                    this.drarinixBomToolTip.SetUltraToolTip(bomGrid, null);

                // Use the cell image, or a placeholder when there is none
                System.Drawing.Image img = cell.Value as System.Drawing.Image;
                // Cells without an image show a placeholder picture.
                if(img == null)
                    img = Properties.Resources.NoPreviewAvailable;
                
                // The preview is carried as the tooltip's title image, with an empty title and
                // text.
                Infragistics.Win.Appearance appearanceTitle = new Infragistics.Win.Appearance();
                ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo(string.Empty,
                    Infragistics.Win.ToolTipImage.Custom, string.Empty, Infragistics.Win.DefaultableBoolean.True);
                appearanceTitle.Image = img;
                ultraToolTipInfo1.ToolTipTitleAppearance = appearanceTitle;

                // Top right corner of the cell element
                System.Drawing.Point p = new System.Drawing.Point(e.Element.Rect.Right, e.Element.Rect.Top);
                // Convert to a screen location
                System.Drawing.Point p2 = bomGrid.PointToScreen(p);

                // The tooltip is attached to bomGrid and shown at the cell's top-right corner in
                // screen coordinates.
                this.drarinixBomToolTip.SetUltraToolTip(bomGrid, ultraToolTipInfo1);
                this.drarinixBomToolTip.ShowToolTip(bomGrid, p2);
            }
        }

        /// <summary>
        /// Clears the image tooltip when the mouse leaves an image cell of the bomGrid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BomGrid_MouseLeaveElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            // We're only interested in Cells
            UltraGridCell cell = e.Element.GetContext(typeof(UltraGridCell)) as UltraGridCell;
            // Leaving an element outside a cell changes nothing.
            if (cell == null)
                return;

            // Check the particular column, ColumnIndex 6
            if (cell.Column.Index == 6 && ultraToolTipInfo1 != null)
            {
                // With the field cleared, the next MouseEnterElement skips its own clearing step.
                ultraToolTipInfo1 = null;
                this.drarinixBomToolTip.SetUltraToolTip(bomGrid, null);
            }
        }

        ///<summary>Opens the currently selected file when clicking on the cell button.</summary>
        private void bomGrid_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            // Only the Open column uses the Button style; Built/Purchased choices arrive through
            // bomGrid_CellListSelect instead.
            if (e.Cell.StyleResolved == Infragistics.Win.UltraWinGrid.ColumnStyle.Button)
            {
                // ListIndex matches the data-table row, which matches the position in the list
                // that goes with the active grid.
                int rowIndx = e.Cell.Row.ListIndex;

                BOMStruct strm;
                DataTable activeDataTable;

                bool bWithVariants = false;
                if (this.m_bVAriantsOptionAvailable)
                {
                    bWithVariants = this.ConsiderVariantsChckBox.Checked;
                }

                // The list is chosen by view type and variants mode, the same pairing that
                // FindSuitableGridAndList makes by visibility.
                if (bWithVariants && m_isIndented)
                {
                    strm = m_IndentedBOMVariantsList[rowIndx];
                    activeDataTable = IndentedBOMVariantsTable;
                }
                else if (m_isIndented)
                {
                    strm = m_IndentedBOMList[rowIndx];
                    activeDataTable = IndentedBOMTable;
                }
                else if (bWithVariants)
                {
                    strm = m_BOMVariantsList[rowIndx];
                    activeDataTable = BOMVariantsTable;
                }
                else
                {
                    strm = m_BOMList[rowIndx];
                    activeDataTable = BOMTable;
                }

                if (strm.count > 0) //if count <= 0, the file open button is not visible.
                {
                    if (this.m_parentDoc != null)
                    {
                        // The first instance stands for every instance of this BOM line.
                        DRARINIXTreeNode fiNode = strm.nodes[0];
                        DRARINIXTree tree = this.m_parentDoc.GetTree();
                        // The same node seen as a FileItemNode, for the missing-file and child
                        // checks.
                        FileItemNode fileItemNode = fiNode as FileItemNode;

                        // A component opens only when its node is still in the parent tree, its
                        // file is present (a missing-file value of 0 means present), and it has
                        // child nodes. Otherwise its Open button is disabled and greyed.
                        if (tree.GetNodeByKey(fiNode.Key) != null && fileItemNode.IsFileMissing() == 0 && fileItemNode.Nodes.Count > 0)
                        {
                            // The parent opens the component as a new document, which is added to
                            // the main application when OpenComponentFromTree returns one.
                            IDocument doc = this.m_parentDoc.OpenComponentFromTree(fiNode);
                            if (doc != null)
                                base.MainApplication.AddDocument(doc);
                        }
                        else
                        {
                            LorlaLio.GeneralUI.
                                ActivateWarningMsgWnd(this, "BOM Document", "File Open", "Selected file cannot be opened. <br> This file is missing from the source document</br>");
                            // Only this cell's button is disabled, so later clicks on it do
                            // nothing.
                            e.Cell.Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                            e.Cell.ButtonAppearance.ImageBackground = Properties.Resources.File_Open_Small_Gray;
                        }
                    }
                    else
                    {
                        // The location column is read by name, because its position depends on
                        // whether the Image column exists.
                        string filePath = activeDataTable.Rows[rowIndx][m_esLocation].ToString();
                        // The file is opened by path through the main application, with an empty
                        // type list.
                        ArrayList fileTypes = new ArrayList();
                        base.MainApplication.ViewFile(new string[] { filePath }, false, fileTypes);
                    }
                }
            }
        }


        /// <summary>
        /// Disable the buttons on the BOMDocument as the parent is disposed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_parentDoc_Disposed(object sender, EventArgs e)
        {
            // Runs once, since m_parentDoc is non-null only the first time.
            if (this.m_parentDoc != null)
            {
                // The parent is cleared first so that later code treats this document as detached.
                this.m_parentDoc = null;
                UltraGrid activeDataGrid = null;
                List<BOMStruct> activeGridBOMList = new List<BOMStruct>();
                DataTable activeDataTable = null;
                // The view active at the moment of disposal is the one adjusted.
                FindSuitableGridAndList(ref activeDataGrid, ref activeGridBOMList, ref activeDataTable);

                // Table row i is matched to grid row i of the active grid.
                for (int i = 0; i < activeDataTable.Rows.Count; i++)
                {
                    // Once the parent is gone, rows without a stored location cannot be opened, so
                    // their Open buttons are disabled.
                    if (string.IsNullOrEmpty(activeDataTable.Rows[i][m_esLocation].ToString()) && GetActiveGrid().Rows != null && GetActiveGrid().Rows[i].Cells != null)
                    {
                        GetActiveGrid().Rows[i].Cells[0].Activation = Activation.Disabled;
                        GetActiveGrid().Rows[i].Cells[0].ButtonAppearance.ImageBackground = Properties.Resources.File_Open_Small_Gray;
                    }
                }

                // Switching modes may need a fresh build, so the variants box is disabled.
                this.ConsiderVariantsChckBox.Enabled = false;
                // Built/Purchased cells of the active grid can no longer be changed.
                activeDataGrid.DisplayLayout.Bands[0].Columns["Built/Purchased"].CellActivation =
                               Infragistics.Win.UltraWinGrid.Activation.Disabled;
 
                // Edit is turned off and disabled for good.
                ToolbarUtility.SetToolCheckState(bomToolbarsManager, "Edit", false);
                ToolbarUtility.SetToolEnableState(bomToolbarsManager, "Edit", false);

                bool bWithVariants = false;
                if (this.m_bVAriantsOptionAvailable)
                {
                    bWithVariants = this.ConsiderVariantsChckBox.Checked;
                }

                if (bWithVariants)
                {
                    // A view that was never evaluated cannot be built without the parent, so its
                    // button is disabled. Only the first unevaluated view is handled before
                    // returning.
                    if (!IsIndentedBOMWithVarinatsEvaluated)
                    {
                        ToolbarUtility.SetToolCheckState(bomToolbarsManager, "Indented BOM", false);
                        ToolbarUtility.SetToolEnableState(bomToolbarsManager, "Indented BOM", false);
                        return;
                    }
                    if (!IsBOMWithVariantsEvaluated)
                    {
                        ToolbarUtility.SetToolCheckState(bomToolbarsManager, "BOM", false);
                        ToolbarUtility.SetToolEnableState(bomToolbarsManager, "BOM", false);
                        return;
                    }
                }
                else
                {
                    if (!IsIndentedBOMEval)
                    {
                        ToolbarUtility.SetToolCheckState(bomToolbarsManager, "Indented BOM", false);
                        ToolbarUtility.SetToolEnableState(bomToolbarsManager, "Indented BOM", false);
                        return;
                    }
                    if (!IsBOMEvaluated)
                    {
                        ToolbarUtility.SetToolCheckState(bomToolbarsManager, "BOM", false);
                        ToolbarUtility.SetToolEnableState(bomToolbarsManager, "BOM", false);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds or re-shows the current view type in the newly chosen mode. Each mode has its
        /// own list, table and grid, so the other mode's cached view is left untouched.
        /// </summary>
        private void ConsiderVariantsChckBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_isIndented)
            {
                if (ConsiderVariantsChckBox.Checked)
                {
                    // An empty key makes UncheckTool do nothing and keeps the current toolbar
                    // state. The cached flags for the other variant mode decide whether the view
                    // is rebuilt.
                    BOMClick("");
                }
                else
                {
                    // The unchecked branch passes the real key, which unchecks the other view
                    // button.
                    BOMClick("BOM");
                }
            }
            else
            {
                if (ConsiderVariantsChckBox.Checked)
                {
                    IndentedBOMClick("");
                }
                else
                {
                    // As in the flat case, the real key unchecks the BOM button.
                    IndentedBOMClick("Indented BOM");
                }
            }
        }

        /// <summary>
        /// Tells the host that this tab is a bill-of-materials document.
        /// </summary>
        public short GetDocumentType()
        {
            return DRARINIX.EnSuiteUIUtility.DOCUMENTTYPE.BILLOFMATERIALS;
        }

        /// <summary>
        /// The icon file is looked up in the Images folder under the application's startup path.
        /// </summary>
        public string GetIcon()
        {
            return Path.Combine(Application.StartupPath, "Images", "WebDoc.ico");
        }

        /// <summary>
        /// Entry point for printing; it opens the preview built by CreateHtmlFile rather than
        /// printing directly.
        /// </summary>
        public void PrintDocument()
        {
            this.CreateHtmlFile();
        }

        /// <summary>
        /// Applies a Built or Purchased choice to an assembly row. Built restores the assembly's
        /// children to their rows and makes every instance active; Purchased takes the children out
        /// of their rows and deactivates nested instances. The totals are then recounted from the
        /// grid.
        /// </summary>
        private void bomGrid_CellListSelect(object sender, CellEventArgs e)
        {
            // Columns without a value list are ignored.
            if (e.Cell.Column.ValueList == null)
                return;

            // The selected item of the column's value list gives the chosen text.
            int idx = e.Cell.Column.ValueList.SelectedItemIndex;
            string val = e.Cell.Column.ValueList.GetText(idx);
            // Every row's Tag holds the two lists set in SetBOMS: index 0 is the active nodes and
            // index 1 is the deactivated nodes. Both lists are changed in place here and in
            // AddNode and RemoveNode.
            var tempArr = (e.Cell.Row.Tag as ArrayList);
            List<FileItemNode> activeNodes = tempArr[0] as List<FileItemNode>;
            List<FileItemNode> deActiveNodes = tempArr[1] as List<FileItemNode>;
            switch (val)
            {
                case "Built":
                    {
                        int partsCount = 0;
                        // The children of each active instance are added back to their rows.
                        foreach (var node in activeNodes)
                        {
                            ExcludeFileItemNode(node, ref partsCount);
                        }
                        // Deactivated instances get their children back too and rejoin the active
                        // list. Example: one active and two deactivated instances end with
                        // Quantity 3.
                        foreach (var node in deActiveNodes)
                        {
                            ExcludeFileItemNode(node, ref partsCount);
                            activeNodes.Add(node);
                        }

                        // The totals are recounted from the grid after the rows have been shown or
                        // hidden, so this must come after the include and exclude passes.
                        CalculateTotalParts();
                        CalculateUniqueParts();

                        // Every deactivated node was moved back into the active list above, so the
                        // deactivated list is emptied to stop nodes appearing in both lists.
                        deActiveNodes.Clear();
                        e.Cell.Row.Cells["Quantity"].Value = activeNodes.Count;
                    }
                    break;
                case "Purchased":
                    {
                        int partsCount = 0;
                        // The children of each active instance are taken out of their rows.
                        foreach (var node in activeNodes)
                        {
                            IncludeFileItemNode(node, ref partsCount);
                        }

                        // Example: three instances, one directly under the root and two inside
                        // sub-assemblies, end with one active, two deactivated and Quantity 1.
                        for (int i = 0; i < activeNodes.Count; i++)
                        {
                            var node = activeNodes[i];
                            // Only nodes whose parent has a parent, meaning they sit below the
                            // first level of the tree, move to the deactivated list. Direct
                            // children of the root stay counted.
                            if (node.Parent.Parent != null)
                            {
                                activeNodes.Remove(node);
                                deActiveNodes.Add(node);
                                // Step the index back because Remove shifted the following items
                                // down by one place.
                                i--;
                            }
                        }

                        int qty = activeNodes.Count;
                        CalculateTotalParts();
                        CalculateUniqueParts();
                        // A purchased assembly always shows a quantity of at least 1, even when
                        // every instance was deactivated.
                        if (qty == 0)
                            qty++;
                        
                        // The row shows the adjusted quantity.
                        e.Cell.Row.Cells["Quantity"].Value = qty;
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns the first visible grid in a fixed order, the same order FindSuitableGridAndList
        /// uses, or null when none is visible.
        /// </summary>
        private UltraGrid GetActiveGrid()
        {
            if (bomGrid.Visible)
                return bomGrid;
            else if (bomVariantsGrid.Visible)
                return bomVariantsGrid;
            else if (bomIndentedGrid.Visible)
                return bomIndentedGrid;
            else if (bomIndentedVariantsGrid.Visible)
                return bomIndentedVariantsGrid;

            return null;
        }
        
        /// <summary>
        /// The item key is the column key, so ticking shows the column and unticking hides it in
        /// the active grid.
        /// </summary>
        private void gridListView_ItemCheckStateChanged(object sender, Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventArgs e)
        {
            string key = e.Item.Key;
            bool isChecked = e.Item.CheckState == CheckState.Checked;

            UltraGrid activeGrid = GetActiveGrid();
            if(activeGrid != null)
                activeGrid.DisplayLayout.Bands[0].Columns[key].Hidden = !isChecked;
        }

        private void gridListView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                var item = gridListView.ItemFromPoint(e.Location);
                // A click on the checkbox glyph, which takes about 14 px, is toggled by the
                // control itself. A click on the text is toggled here, so it is not toggled twice.
                if (item != null && item.Enabled && e.X > 14)
                {
                    if (item.CheckState == CheckState.Checked)
                    {
                        item.CheckState = CheckState.Unchecked;
                    }
                    else
                    {
                        item.CheckState = CheckState.Checked;
                    }
                }
            }
        }

        /// <summary>
        /// Wired to the document, the toolbar panel, the summary labels and the grids; a mouse-down
        /// on any of them closes the search dropdown.
        /// </summary>
        private void PanelContainer_MouseDown(object sender, MouseEventArgs e)
        {
            CloseCompListViewPopUp();
        }

        /// <summary>
        /// true hides every assembly row marked Built and the Built/Purchased column, and false
        /// shows them again, in the active grid. Example: a checked Edit tool passes false, which
        /// reveals the built assemblies so they can be switched.
        /// </summary>
        private void ShowExcludedItem(bool showExcludedItem, Infragistics.Win.UltraWinGrid.UltraGrid pbomGrid = null)
        {
            UltraGrid activeDataGrid = null;
            List<BOMStruct> activeGridBOMList = new List<BOMStruct>();
            DataTable activeDataTable = null;
            FindSuitableGridAndList(ref activeDataGrid, ref activeGridBOMList, ref activeDataTable);

            int rowCount = activeDataGrid.Rows.Count;
            for (int i = 0; i < rowCount; i++)
            {
                UltraGridRow row = activeDataGrid.Rows[i];
                // Only rows that are both assemblies and marked Built are toggled. Purchased
                // assemblies and parts stay visible.
                if (row.Cells["Type"].Text.ToLower().Equals("assembly") && row.Cells["Built/Purchased"].Text.ToLower().Equals("built"))
                {
                    row.Hidden = showExcludedItem;
                }
            }
            // The Built/Purchased column is hidden together with the built rows, so the rows and
            // the column always match.
            activeDataGrid.DisplayLayout.Bands[0].Columns["Built/Purchased"].Hidden = showExcludedItem;
        }

        /// <summary>
        /// A new list is made per call, so each grid's Built/Purchased column gets its own. The
        /// item texts match the values CreateBOMTable writes and the comparisons made elsewhere.
        /// </summary>
        private Infragistics.Win.ValueList GetStatesValueList()
        {
            ValueList valElement = new ValueList();
            valElement.ValueListItems.Add("Built", "Built");
            valElement.ValueListItems.Add("Purchased", "Purchased");
            valElement.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            valElement.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            return valElement;
        }

        #endregion

        #region User_Defined_Functions


        /// <summary>
        /// Returns the active grid with its list and table, chosen by which grid is visible in a
        /// fixed order. When none is visible the references keep what the caller passed in, which
        /// is why PopulatePropertyListTool checks for a null grid.
        /// </summary>
        private void FindSuitableGridAndList(ref UltraGrid _bomGrid, ref List<BOMStruct> BOMList, ref DataTable _BOMTable)
        {
            if (bomGrid.Visible)
            {
                _bomGrid = bomGrid;
                BOMList = m_BOMList;
                _BOMTable = BOMTable;
            }
            else if (bomVariantsGrid.Visible)
            {
                _bomGrid = bomVariantsGrid;
                BOMList = m_BOMVariantsList;
                _BOMTable = BOMVariantsTable;
            }
            else if (bomIndentedGrid.Visible)
            {
                _bomGrid = bomIndentedGrid;
                BOMList = m_IndentedBOMList;
                _BOMTable = IndentedBOMTable;
            }
            else if (bomIndentedVariantsGrid.Visible)
            {
                _bomGrid = bomIndentedVariantsGrid;
                BOMList = m_IndentedBOMVariantsList;
                _BOMTable = IndentedBOMVariantsTable;
            }
        }

        /// <summary>
        /// Used by the Purchased choice. Walks the direct children of fileItemNode and takes each
        /// out of its row in the active grid: a part child removes one instance from its part row,
        /// and an assembly child that is still active has its own children taken out first and is
        /// then deactivated. partsCount counts the part instances removed.
        /// </summary>
        private void IncludeFileItemNode(FileItemNode fileItemNode, ref int partsCount)
        {
            int childCount = fileItemNode.Nodes.Count;
            for (int i = 0; i < childCount; i++)
            {
                FileItemNode node = fileItemNode.Nodes[i] as FileItemNode;
                // Child nodes marked blank (-1) are skipped.
                if (node == null || node.ISBLANK == -1)
                {
                    continue;
                }
                // Rows are matched by this name against the Component text as it stands, which
                // carries no indent in the flat views where editing is enabled.
                string nodeName = node.OriginalDataObject.NODENAME;
                string variantName = string.Empty;

                if (this.ConsiderVariantsChckBox.Checked)
                {
                    // With variants on, the variant name is appended, for example "Bracket
                    // (Default)", so it matches the Component text in the variants grid.
                    string variant = node.Variant.GetName();
                    if (!string.IsNullOrEmpty(variant))
                        variantName = "(" + variant + ")";

                    if (!string.IsNullOrEmpty(variantName))
                        nodeName = nodeName + " " + variantName;
                }

                // Parts are handled in this branch and the loop then moves on.
                if (node.IsAssembly == false)
                {
                    if (!string.IsNullOrEmpty(nodeName))
                    {
                        // Rows are searched in grid order and only the first match is changed.
                        foreach (UltraGridRow row in GetActiveGrid().Rows)
                        {
                            string component = row.Cells["Component"].Text;
                            string type = row.Cells["Type"].Text;

                            // A part matches the first row with the same name that is not an
                            // assembly. Only that row's count changes.
                            if (component.Equals(nodeName) && !type.Equals("Assembly"))
                            {
                                // When RemoveNode cannot remove the instance, the part is not
                                // counted.
                                if (!RemoveNode(row, node, false))
                                    break;
                                partsCount++;
                                break;
                            }
                        }
                    }

                    continue;
                }

                if (!string.IsNullOrEmpty(nodeName))
                {
                    foreach (UltraGridRow row in GetActiveGrid().Rows)
                    {
                        string component = row.Cells["Component"].Text;
                        string type = row.Cells["Type"].Text;

                        if (component.Equals(nodeName) && type.Equals("Assembly"))
                        {
                            var tempArr = row.Tag as ArrayList;
                            var tempList = (tempArr[0] as List<FileItemNode>);
                            // An empty active list means every instance is already out, so the row
                            // is only hidden.
                            if (tempList.Count > 0)
                            {
                                if (tempList.Contains(node))
                                {
                                    // The children are released first, then this assembly instance
                                    // is moved to the deactivated list.
                                    IncludeFileItemNode(node, ref partsCount);

                                    RemoveNode(row, node, true);
                                    break;
                                }
                                // A matching row whose active list lacks this instance is left as
                                // it is.
                                break;
                            }
                            else
                            {
                                row.Hidden = true;
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Used by the Built choice; it mirrors IncludeFileItemNode. A part child is added to its
        /// part row once, and an assembly child that is not yet active has its children added back
        /// first and is then reactivated and shown.
        /// </summary>
        private void ExcludeFileItemNode(FileItemNode fileItemNode, ref int partsCount)
        {
            int childCount = fileItemNode.Nodes.Count;
            for (int i = 0; i < childCount; i++)
            {
                FileItemNode node = fileItemNode.Nodes[i] as FileItemNode;
                if (node == null || node.ISBLANK == -1)
                {
                    continue;
                }

                string nodeName = node.OriginalDataObject.NODENAME;
                string variantName = string.Empty;

                if (this.ConsiderVariantsChckBox.Checked)
                {
                    string variant = node.Variant.GetName();
                    if (!string.IsNullOrEmpty(variant))
                        variantName = "(" + variant + ")";

                    if (!string.IsNullOrEmpty(variantName))
                        nodeName = nodeName + " " + variantName;
                }

                if (node.IsAssembly == false)
                {
                    if (!string.IsNullOrEmpty(nodeName))
                    {
                        foreach (UltraGridRow row in GetActiveGrid().Rows)
                        {
                            string component = row.Cells["Component"].Text;
                            string type = row.Cells["Type"].Text;

                            if (component.Equals(nodeName) && !type.Equals("Assembly"))
                            {
                                // AddNode returns false when the part row already holds this
                                // instance, and the part is then not counted.
                                if (!AddNode(row, node, false))
                                    break;

                                partsCount++;
                                break;
                            }
                        }
                    }

                    continue;
                }

                if (!string.IsNullOrEmpty(nodeName))
                {
                    foreach (UltraGridRow row in GetActiveGrid().Rows)
                    {
                        string component = row.Cells["Component"].Text;
                        string type = row.Cells["Type"].Text;

                        if (component.Equals(nodeName) && type.Equals("Assembly"))
                        {
                            var tempArr = row.Tag as ArrayList;
                            var tempList = (tempArr[0] as List<FileItemNode>);
                            // Instances already active are skipped, so repeated Built choices do
                            // not add their children twice.
                            if (!tempList.Contains(node))
                            {
                                // The assembly's own children are re-added before the assembly
                                // itself is added, so the counts go up from the bottom.
                                ExcludeFileItemNode(node, ref partsCount);

                                AddNode(row, node, true);

                                row.Hidden = false;
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Recounts the total from the active grid's visible rows: the sum of their Quantity
        /// values, less those of built assemblies.
        /// </summary>
        private void CalculateTotalParts()
        {
            int totalParts = 0;
            foreach (UltraGridRow bomRow in GetActiveGrid().Rows)
            {
                // Hidden rows, including assemblies hidden after losing all their instances, add
                // nothing.
                if (bomRow == null || bomRow.Hidden)
                    continue;

                string component = bomRow.Cells["Component"].Text;
                string type = bomRow.Cells["Type"].Text;
                string built = bomRow.Cells["Built/Purchased"].Text;
                // Quantity cells hold text, because AddNode and RemoveNode write count.ToString().
                // int.Parse throws if a cell is empty.
                int count = int.Parse(bomRow.Cells["Quantity"].Text);

                totalParts += count;

                // A built assembly adds nothing to the total, because its parts are counted on
                // their own rows. Example: rows of 4 parts plus a built assembly of 2 give 4, not
                // 6.
                if (type.Equals("Assembly") && built.Equals("Built"))
                    totalParts -= count;
            }

            TotalNoParts = totalParts;
        }

        /// <summary>
        /// Counts visible rows, not quantities. Example: five visible rows with one built assembly
        /// among them give 4.
        /// </summary>
        private void CalculateUniqueParts()
        {
            int unitParts = 0;
            foreach (UltraGridRow bomRow in GetActiveGrid().Rows)
            {
                if (bomRow == null || bomRow.Hidden)
                    continue;

                string component = bomRow.Cells["Component"].Text;
                string type = bomRow.Cells["Type"].Text;
                string built = bomRow.Cells["Built/Purchased"].Text;

                unitParts += 1;

                // Unique parts count the visible rows, less the built assemblies.
                if (type.Equals("Assembly") && built.Equals("Built"))
                    unitParts -= 1;
            }

            TotalNoUniqueParts = unitParts;
        }


        /// <summary>
        /// Switches one node between a row's active and deactivated lists and refreshes the shown
        /// quantity. It returns false when the node cannot be moved.
        /// </summary>
        private bool RemoveNode(UltraGridRow row, FileItemNode node, bool isAssembly)
        {
            // Tag is the two-list ArrayList set in SetBOMS.
            var tempArr = row.Tag as ArrayList;
            var activeNodes = (tempArr[0] as List<FileItemNode>);
            var deActiveNodes = (tempArr[1] as List<FileItemNode>);

            if (isAssembly)
            {
                // A Built row loses an active instance. Example: active [a, b]; removing a gives
                // Quantity 1, then removing b gives 0, turns the row Purchased and hides it.
                if (row.Cells["Built/Purchased"].Text.Equals("Built"))
                {
                    if (activeNodes.Count > 0)
                    {
                        activeNodes.Remove(node);
                        deActiveNodes.Add(node);
                        int count = (activeNodes.Count);
                        row.Cells["Quantity"].Value = count.ToString();
                    
                        // A built assembly with no active instances left turns Purchased and is
                        // hidden.
                        if (count < 1)
                        {
                            row.Cells["Built/Purchased"].Value = "Purchased";
                            row.Hidden = true;
                        }
                        return true;
                    }
                    // A Built row with no active instances has nothing to remove.
                    return false;
                }
                else
                {
                    if (deActiveNodes.Count > 0)
                    {
                        // On a purchased row, the node swaps places with the first deactivated
                        // node, so the active count stays the same.
                        FileItemNode nodeTemp = deActiveNodes[0];
                        // Example: active [a] and deactivated [c]; removing a gives active [c] and
                        // deactivated [a], with Quantity still 1.
                        activeNodes.Remove(node);
                        activeNodes.Add(nodeTemp);

                        deActiveNodes.Remove(nodeTemp);
                        deActiveNodes.Add(node);

                        var count = (activeNodes.Count);
                        row.Cells["Quantity"].Value = count.ToString();
                        
                        if (count > 0)
                            row.Hidden = false;
                        
                        return true;
                    }
                    // A Purchased row with nothing deactivated cannot swap, so false is returned.
                    return false;
                }
            }
            else
            {
                // A part row loses the instance only if it holds it.
                var count = (activeNodes.Count);
                if (count > 0)
                {
                    if (activeNodes.Contains(node))
                    {
                        activeNodes.Remove(node);
                        count = (activeNodes.Count);
                        row.Cells["Quantity"].Value = count.ToString();

                        if (count < 1)
                        {
                            row.Hidden = true;
                        }
                        return true;
                    }
                    return false;
                }
                else
                {
                    // An already empty part row is hidden and reports false, so the caller does
                    // not count it.
                    row.Hidden = true;
                    return false;
                }
            }
        }

        /// <summary>
        /// Reverse of RemoveNode: moves an instance from a row's deactivated list to its active
        /// list and refreshes Quantity and visibility. It returns false only when nothing was
        /// added.
        /// </summary>
        private bool AddNode(UltraGridRow row, FileItemNode node, bool isAssembly)
        {
            var tempArr = row.Tag as ArrayList;
            var activeNodes = (tempArr[0] as List<FileItemNode>);
            var deActiveNodes = (tempArr[1] as List<FileItemNode>);

            if (isAssembly)
            {
                if (row.Cells["Built/Purchased"].Text.Equals("Purchased"))
                {
                    if (activeNodes.Count > 0)
                    {
                        // On a purchased row, the node swaps with the first active node, so the
                        // quantity stays the same.
                        var nodeTemp = activeNodes[0];
                        // Example: active [c] and deactivated [a]; adding a gives active [a] and
                        // deactivated [c], with Quantity 1.
                        deActiveNodes.Remove(node);
                        deActiveNodes.Add(nodeTemp);

                        activeNodes.Remove(nodeTemp);
                        activeNodes.Add(node);

                        var count = (activeNodes.Count);
                        row.Cells["Quantity"].Value = count.ToString();

                        if (count > 0)
                            row.Hidden = false;
                    }
                    else
                    {
                        // Example: active empty and deactivated [a]; adding a gives active [a],
                        // Quantity 1, and the row turns Built.
                        deActiveNodes.Remove(node);
                        activeNodes.Add(node);
                        var count = (activeNodes.Count);
                        row.Cells["Quantity"].Value = count.ToString();

                        if (count > 0)
                        {
                            // An assembly that was empty and gets its first instance back becomes
                            // Built again.
                            row.Cells["Built/Purchased"].Value = "Built";
                            row.Hidden = false;
                        }
                    }
                    return true;
                }
                else
                {
                    // A Built row takes an instance back only while it has deactivated instances.
                    var count = (deActiveNodes.Count);
                    if (count > 0)
                    {
                        deActiveNodes.Remove(node);
                        activeNodes.Add(node);
                        count = (activeNodes.Count);
                        
                        row.Cells["Quantity"].Value = count.ToString();

                        if (count > 0)
                        {
                            row.Hidden = false;
                        }
                        return true;
                    }
                    return false;
                }
            }

            // A part row never holds the same node twice. A duplicate returns false.
            if (!activeNodes.Contains(node))
            {
                activeNodes.Add(node);
                var count = (activeNodes.Count);
                row.Cells["Quantity"].Value =
                    count.ToString();

                if (count > 0)
                {
                    row.Hidden = false;
                }
                return true;
            }
            
            return false;
        }

        

        #region ListPropertyOptions

        /// <summary>
        /// Method to call whenever we want to show the property from grid on tool.
        /// </summary>
        private void PopulatePropertyListTool()
        {
            // Rebuilds the Show/Hide Property list from the active grid's columns, in column
            // order. Each offered column becomes a checkbox item that is ticked when the column is
            // visible; Component, Quantity and BOM Level are locked.
            UltraGrid activeDataGrid = null;
            List<BOMStruct> activeGridBOMList = new List<BOMStruct>();
            DataTable activeDataTable = null;
            FindSuitableGridAndList(ref activeDataGrid, ref activeGridBOMList, ref activeDataTable);
            // No visible grid means nothing to list.
            if (activeDataGrid == null)
                return;

            // Items for these columns are disabled so the user cannot hide those columns.
            ArrayList unCheckedItems = new ArrayList();
            unCheckedItems.Add("Component");
            unCheckedItems.Add("Quantity");
            unCheckedItems.Add("BOM Level");

            // Columns in this list are never offered, so they cannot be shown or hidden from the
            // popup.
            ArrayList hiddenList = new ArrayList();
            hiddenList.Add("DocType");
            hiddenList.Add("Color");
            // DocType is listed twice, which makes no difference to Contains.
            hiddenList.Add("DocType");
            hiddenList.Add(m_esLocation);
            hiddenList.Add("Built/Purchased");
            hiddenList.Add("Document_UUID");

            gridListView.Items.Clear();
            int columnCount = activeDataGrid.DisplayLayout.Bands[0].Columns.Count;
            for (int i = 0; i < columnCount; i++)
            {
                UltraGridColumn column = activeDataGrid.DisplayLayout.Bands[0].Columns[i];
                if (column == null)
                    continue;
                string key = column.Key;

                if (hiddenList != null && hiddenList.Contains(key)) //Hidden column list to display.
                    continue;

                // Key and value are the column key, which gridListView_ItemCheckStateChanged uses
                // to find the column.
                UltraListViewItem item = new UltraListViewItem(key);
                item.Value = key;
                item.CheckState = column.Hidden ? CheckState.Unchecked : CheckState.Checked;

                // Component, Quantity and BOM Level are always shown and cannot be unticked. BOM
                // Level is only offered in the indented view.
                if (unCheckedItems != null && unCheckedItems.Contains(key))
                {
                    item.Enabled = false;
                    if (!m_isIndented && key.Equals("BOM Level"))
                    {
                        item.Visible = false;
                    }
                }
                gridListView.Items.Add(item);
            }

            int Count = gridListView.Items.Count;
            // The list height allows 16 px for each item, including items that are hidden.
            this.gridListView.Height = Count * 16;
        }

        private void ValidatePropertyToolList()
        {
            // The indented view always shows BOM Level ticked.
            if (this.gridListView.Items.Exists("BOM Level") && m_isIndented)
            {
                gridListView.Items["BOM Level"].CheckState = CheckState.Checked;
                gridListView.Items["BOM Level"].Visible = m_isIndented;
            }
        }
        
        #endregion ListPropertyOptions

        #endregion

        #region ListView

        /// <summary>
        /// A click forces the editor into edit mode so typing goes straight into the box.
        /// </summary>
        private void drarinixCompSearchEditBox_MouseDown(object sender, MouseEventArgs e)
        {
            this.drarinixCompSearchEditBox.AlwaysInEditMode = true;
        }

        private void drarinixCompSearchEditBox_MouseLeaveElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            // Always In Edit Mode if it has some data. This is to keep the search keywords.
            if (!string.IsNullOrEmpty(this.drarinixCompSearchEditBox.Text))
            {
                this.drarinixCompSearchEditBox.AlwaysInEditMode = true;
            }
            else
            {
                this.drarinixCompSearchEditBox.AlwaysInEditMode = false;
            }
        }

        /// <summary>
        /// The editor button, whether showing the search or the close icon, clears the search and
        /// leaves edit mode.
        /// </summary>
        private void drarinixCompSearchEditBox_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            ClosecceCompListView();
            this.drarinixCompSearchEditBox.Editor.ExitEditMode(true, true);
        }

        /// <summary>
        /// Invokes when user clicks within the search edit box.
        /// If the search list is not shown, the filter(search) is executed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DrarinixCompSearchEditBox_AfterEnterEditMode(object sender, EventArgs e)
        {
            // Entering the box reruns the search on its kept text unless the dropdown is already
            // open.
            if (!this.drarinixCompListView.Visible)
            {
                DrarinixCompSearchEditBoxTextChanged();
            }
        }

        /// <summary>
        /// Arrow, Home and End keys move the selection in the dropdown, Escape closes and clears
        /// it, and any other key reruns the search. Activating an item raises ItemActivated, which
        /// moves the grid's active row to that component.
        /// </summary>
        private void DrarinixCompSearchEditBox_KeyUp(object sender, KeyEventArgs e)
        {
            // Up and Left move to the previous item and stop at the first one.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Left)
            {
                if (this.drarinixCompListView.Items.Count > 0)
                {
                    if (this.drarinixCompListView.SelectedItems.Count == 0)
                    {
                        // Pressing Up or Left with nothing selected goes to the last item. Down or
                        // Right goes to the first.
                        this.drarinixCompListView.SelectedItems.Add(this.drarinixCompListView.Items[(this.drarinixCompListView.Items.Count - 1)], true);
                        this.drarinixCompListView.SelectedItems[0].Activate();
                    }
                    else if (this.drarinixCompListView.SelectedItems[0].Index > 0)
                    {
                        this.drarinixCompListView.SelectedItems.Add(this.drarinixCompListView.Items[(this.drarinixCompListView.SelectedItems[0].Index - 1)], true);
                        this.drarinixCompListView.SelectedItems[0].Activate();
                    }
                }
            }
            else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Right)
            {
                // Down and Right move to the next item and stop at the last one.
                if (this.drarinixCompListView.Items.Count > 0)
                {
                    if (this.drarinixCompListView.SelectedItems.Count == 0)
                    {
                        this.drarinixCompListView.SelectedItems.Add(this.drarinixCompListView.Items[0], true);
                        this.drarinixCompListView.SelectedItems[0].Activate();
                    }
                    else if (this.drarinixCompListView.SelectedItems[0].Index < (this.drarinixCompListView.Items.Count - 1))
                    {
                        this.drarinixCompListView.SelectedItems.Add(this.drarinixCompListView.Items[(this.drarinixCompListView.SelectedItems[0].Index + 1)], true);
                        this.drarinixCompListView.SelectedItems[0].Activate();
                    }
                }
            }
            else if (e.KeyCode == Keys.Home)
            {
                if (this.drarinixCompListView.Items.Count > 0)
                {
                    this.drarinixCompListView.SelectedItems.Add(this.drarinixCompListView.Items[0], true);
                    this.drarinixCompListView.SelectedItems[0].Activate();
                }
            }
            else if (e.KeyCode == Keys.End)
            {
                if (this.drarinixCompListView.Items.Count > 0)
                {
                    this.drarinixCompListView.SelectedItems.Add(this.drarinixCompListView.Items[(this.drarinixCompListView.Items.Count - 1)], true);
                    this.drarinixCompListView.SelectedItems[0].Activate();
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape hides the dropdown and then clears the search entirely.
                CloseCompListViewPopUp();
                ClosecceCompListView();
            }
            else
            {
                // Any other key reruns the search with the current text.
                DrarinixCompSearchEditBoxTextChanged();
            }
        }

        /// <summary>
        /// Highlight the selected row in grid when item in the listView is selected
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DrarinixCompListView_MouseDown(object sender, MouseEventArgs e)
        {
            // Acts only when the clicked item is the selected one, and moves the grid's active row
            // to that component.
            if (this.drarinixCompListView.SelectedItems.Count == 0)
                return;

            UltraListViewItem item = this.drarinixCompListView.ItemFromPoint(e.Location);

            //Move Grid with selected Item
            if (item != null && item.IsSelected)
            {
                UltraGrid ActiveGrid = GetActiveGrid();
                // Earlier selected rows are cleared so only the component's row stands out.
                ActiveGrid.Selected.Rows.Clear();
                // The item key holds the grid row index written by the search.
                int SelectedRow = Convert.ToInt32(item.Key);
                ActivateRowInGrid(ActiveGrid, SelectedRow);
            }
        }

        /// <summary>
        /// Event handler for Item activated in Search Listview.
        /// This searches for the component in the grid and activates its row.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void drarinixCompListView_ItemActivated(object sender, Infragistics.Win.UltraWinListView.ItemActivatedEventArgs e)
        {
            // Reached from both mouse and keyboard activation; ActivateRowInGrid makes the
            // component's row the active row.
            if (e.Item != null)
            {
                UltraGrid ActiveGrid = GetActiveGrid();
                ActiveGrid.Selected.Rows.Clear();
                int SelectedRow = Convert.ToInt32(e.Item.Key);
                ActivateRowInGrid(ActiveGrid, SelectedRow);
            }
        }
        #endregion ListView

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the designer components, which include the toolbar manager and each Excel
        /// exporter created in GetXLS, then detaches from the parent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            // Unsubscribes from the parent's Disposed event so the parent no longer holds a
            // reference to this document.
            if (this.m_parentDoc != null)
                this.m_parentDoc.Disposed -= new EventHandler(m_parentDoc_Disposed);

            // The base class disposes the controls after this document's own cleanup.
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout. The four grids share one position, size and set of handlers, and
        /// waitLbl fills the document while a view is built. The tool keys BOM, Indented BOM, Edit,
        /// Save as HTML and Save as Excel must match the strings in bomToolbarsManager_ToolClick,
        /// and the Show/Hide Property tool pops up gridListView.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar UltraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("bomToolbar");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("BOM", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Indented BOM", "");
            Infragistics.Win.UltraWinToolbars.PopupControlContainerTool popupControlContainerTool1 = new Infragistics.Win.UltraWinToolbars.PopupControlContainerTool("Show/Hide Property");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool3 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Edit", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save as HTML");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save as Excel");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save as HTML");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BOMDocument));
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save as Excel");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool StateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("BOM", "");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool StateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Indented BOM", "");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool StateButtonTool3 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Edit", "");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupControlContainerTool PopupControlContainerTool1 = new Infragistics.Win.UltraWinToolbars.PopupControlContainerTool("Show/Hide Property");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            this.gridListView = new Infragistics.Win.UltraWinListView.UltraListView();
            this.bomToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.panelContainer = new System.Windows.Forms.Panel();
            this._panelContainer_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._panelContainer_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._panelContainer_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._panelContainer_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.drarinixBomToolTip = new DRARINIX.LorlaLio.DRARINIXToolTip();
            this.bomLabel = new DRARINIX.LorlaLio.DRARINIXLinkLabel();
            this.drarinixLinkLabel1 = new DRARINIX.LorlaLio.DRARINIXLinkLabel();
            this.drarinixLinkLabel2 = new DRARINIX.LorlaLio.DRARINIXLinkLabel();
            this.waitLbl = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.modelNameLabl = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.totalPartsLabl = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.Label1 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.uniquePartsLabl = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.bomGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bomVariantsGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bomIndentedGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bomIndentedVariantsGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ConsiderVariantsChckBox = new DRARINIX.LorlaLio.DRARINIXCheckBox();
            this.drarinixCompSearchEditBox = new DRARINIX.LorlaLio.DRARINIXEditBox();
            this.drarinixCompListView = new DRARINIX.LorlaLio.DRARINIXListView();
            ((System.ComponentModel.ISupportInitialize)(this.gridListView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bomToolbarsManager)).BeginInit();
            this.panelContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bomGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bomVariantsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bomIndentedGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bomIndentedVariantsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ConsiderVariantsChckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixCompSearchEditBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixCompListView)).BeginInit();
            this.SuspendLayout();
            // 
            // gridListView
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.GlassTop;
            this.gridListView.Appearance = appearance1;
            this.gridListView.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance2.BorderColor = System.Drawing.Color.White;
            appearance2.FontData.BoldAsString = "False";
            appearance2.FontData.Name = "Tahoma";
            appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            appearance2.ForeColorDisabled = System.Drawing.Color.Gray;
            appearance2.ThemedElementAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.gridListView.ItemSettings.Appearance = appearance2;
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.FontData.BoldAsString = "False";
            appearance3.FontData.Name = "Tahoma";
            appearance3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.gridListView.ItemSettings.SelectedAppearance = appearance3;
            this.gridListView.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.gridListView.Location = new System.Drawing.Point(407, 200);
            this.gridListView.Name = "gridListView";
            this.gridListView.ScrollBarLook.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2007;
            this.gridListView.Size = new System.Drawing.Size(170, 200);
            this.gridListView.TabIndex = 102;
            this.gridListView.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.gridListView.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.gridListView.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
            this.gridListView.ViewSettingsList.MultiColumn = false;
            this.gridListView.ItemCheckStateChanged += new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.gridListView_ItemCheckStateChanged);
            this.gridListView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridListView_MouseDown);
            // 
            // bomToolbarsManager
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            appearance5.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.GlassTop;
            this.bomToolbarsManager.Appearance = appearance5;
            this.bomToolbarsManager.DesignerFlags = 0;
            appearance6.BackColor = System.Drawing.Color.Transparent;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            this.bomToolbarsManager.DockAreaAppearance = appearance6;
            this.bomToolbarsManager.DockWithinContainer = this.panelContainer;
            this.bomToolbarsManager.ImageSizeLarge = new System.Drawing.Size(24, 24);
            this.bomToolbarsManager.ImageSizeSmall = new System.Drawing.Size(24, 24);
            this.bomToolbarsManager.LockToolbars = true;
            appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            this.bomToolbarsManager.MenuSettings.IconAreaAppearance = appearance7;
            appearance8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            this.bomToolbarsManager.MenuSettings.IconAreaExpandedAppearance = appearance8;
            this.bomToolbarsManager.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.bomToolbarsManager.ShowFullMenusDelay = 500;
            this.bomToolbarsManager.ShowQuickCustomizeButton = false;
            this.bomToolbarsManager.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2007;
            UltraToolbar1.DockedColumn = 0;
            UltraToolbar1.DockedRow = 0;
            stateButtonTool2.InstanceProps.IsFirstInGroup = true;
            popupControlContainerTool1.InstanceProps.IsFirstInGroup = true;
            buttonTool1.InstanceProps.IsFirstInGroup = true;
            buttonTool2.InstanceProps.IsFirstInGroup = true;
            UltraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool1,
            stateButtonTool2,
            popupControlContainerTool1,
            stateButtonTool3,
            buttonTool1,
            buttonTool2});
            UltraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            UltraToolbar1.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            UltraToolbar1.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            UltraToolbar1.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            UltraToolbar1.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.True;
            UltraToolbar1.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            UltraToolbar1.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            UltraToolbar1.Settings.GrabHandleStyle = Infragistics.Win.UltraWinToolbars.GrabHandleStyle.None;
            UltraToolbar1.Text = "BOM Toolbar";
            this.bomToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            UltraToolbar1});
            this.bomToolbarsManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.bomToolbarsManager.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.bomToolbarsManager.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.bomToolbarsManager.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.bomToolbarsManager.ToolbarSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.True;
            this.bomToolbarsManager.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.bomToolbarsManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            this.bomToolbarsManager.ToolbarSettings.Appearance = appearance9;
            this.bomToolbarsManager.ToolbarSettings.BorderStyleDocked = Infragistics.Win.UIElementBorderStyle.Rounded4;
            this.bomToolbarsManager.ToolbarSettings.GrabHandleStyle = Infragistics.Win.UltraWinToolbars.GrabHandleStyle.None;
            appearance10.BackColor = System.Drawing.Color.Silver;
            appearance10.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.GlassBottom;
            this.bomToolbarsManager.ToolbarSettings.HotTrackAppearance = appearance10;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            this.bomToolbarsManager.ToolbarSettings.ToolAppearance = appearance11;
            this.bomToolbarsManager.ToolbarSettings.UseLargeImages = Infragistics.Win.DefaultableBoolean.False;
            appearance12.Image = ((object)(resources.GetObject("appearance11.Image")));
            ButtonTool1.SharedPropsInternal.AppearancesSmall.Appearance = appearance12;
            ButtonTool1.SharedPropsInternal.Caption = "&Save as HTML";
            appearance13.Image = ((object)(resources.GetObject("appearance12.Image")));
            ButtonTool2.SharedPropsInternal.AppearancesSmall.Appearance = appearance13;
            ButtonTool2.SharedPropsInternal.Caption = "&Save as Excel";
            appearance14.Image = ((object)(resources.GetObject("appearance13.Image")));
            StateButtonTool1.SharedPropsInternal.AppearancesSmall.Appearance = appearance14;
            StateButtonTool1.SharedPropsInternal.Caption = "&BOM";
            appearance15.Image = ((object)(resources.GetObject("appearance14.Image")));
            StateButtonTool2.SharedPropsInternal.AppearancesSmall.Appearance = appearance15;
            StateButtonTool2.SharedPropsInternal.Caption = "&Indented BOM";
            appearance16.Image = ((object)(resources.GetObject("appearance15.Image")));
            StateButtonTool3.SharedPropsInternal.AppearancesSmall.Appearance = appearance16;
            StateButtonTool3.SharedPropsInternal.Caption = "Edit";
            PopupControlContainerTool1.ControlName = "gridListView";
            PopupControlContainerTool1.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Standard;
            appearance17.Image = ((object)(resources.GetObject("appearance16.Image")));
            PopupControlContainerTool1.SharedPropsInternal.AppearancesSmall.Appearance = appearance17;
            PopupControlContainerTool1.SharedPropsInternal.Caption = "Show/Hide Property";
            this.bomToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ButtonTool1,
            ButtonTool2,
            StateButtonTool1,
            StateButtonTool2,
            StateButtonTool3,
            PopupControlContainerTool1});
            this.bomToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.bomToolbarsManager_ToolClick);
            // 
            // panelContainer
            // 
            this.panelContainer.BackColor = System.Drawing.Color.Gainsboro;
            this.panelContainer.Controls.Add(this._panelContainer_Toolbars_Dock_Area_Left);
            this.panelContainer.Controls.Add(this._panelContainer_Toolbars_Dock_Area_Right);
            this.panelContainer.Controls.Add(this._panelContainer_Toolbars_Dock_Area_Top);
            this.panelContainer.Controls.Add(this._panelContainer_Toolbars_Dock_Area_Bottom);
            this.panelContainer.Location = new System.Drawing.Point(372, -1);
            this.panelContainer.Name = "panelContainer";
            this.panelContainer.Size = new System.Drawing.Size(309, 36);
            this.panelContainer.TabIndex = 2;
            this.panelContainer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PanelContainer_MouseDown);
            // 
            // _panelContainer_Toolbars_Dock_Area_Left
            // 
            this._panelContainer_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panelContainer_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.Gainsboro;
            this._panelContainer_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._panelContainer_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panelContainer_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 36);
            this._panelContainer_Toolbars_Dock_Area_Left.Name = "_panelContainer_Toolbars_Dock_Area_Left";
            this._panelContainer_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 0);
            this._panelContainer_Toolbars_Dock_Area_Left.ToolbarsManager = this.bomToolbarsManager;
            // 
            // _panelContainer_Toolbars_Dock_Area_Right
            // 
            this._panelContainer_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panelContainer_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.Gainsboro;
            this._panelContainer_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._panelContainer_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panelContainer_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(309, 36);
            this._panelContainer_Toolbars_Dock_Area_Right.Name = "_panelContainer_Toolbars_Dock_Area_Right";
            this._panelContainer_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 0);
            this._panelContainer_Toolbars_Dock_Area_Right.ToolbarsManager = this.bomToolbarsManager;
            // 
            // _panelContainer_Toolbars_Dock_Area_Top
            // 
            this._panelContainer_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panelContainer_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.Gainsboro;
            this._panelContainer_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._panelContainer_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panelContainer_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._panelContainer_Toolbars_Dock_Area_Top.Name = "_panelContainer_Toolbars_Dock_Area_Top";
            this._panelContainer_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(309, 36);
            this._panelContainer_Toolbars_Dock_Area_Top.ToolbarsManager = this.bomToolbarsManager;
            // 
            // _panelContainer_Toolbars_Dock_Area_Bottom
            // 
            this._panelContainer_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panelContainer_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.Gainsboro;
            this._panelContainer_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._panelContainer_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panelContainer_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 36);
            this._panelContainer_Toolbars_Dock_Area_Bottom.Name = "_panelContainer_Toolbars_Dock_Area_Bottom";
            this._panelContainer_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(309, 0);
            this._panelContainer_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.bomToolbarsManager;
            // 
            // drarinixBomToolTip
            // 
            this.drarinixBomToolTip.ContainingControl = this;
            this.drarinixBomToolTip.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.Standard;
            // 
            // bomLabel
            // 
            appearance18.TextVAlignAsString = "Middle";
            this.bomLabel.Appearance = appearance18;
            this.bomLabel.Location = new System.Drawing.Point(5, 47);
            this.bomLabel.Name = "bomLabel";
            this.bomLabel.Size = new System.Drawing.Size(164, 20);
            this.bomLabel.TabIndex = 85;
            this.bomLabel.TabStop = true;
            this.bomLabel.Value = "<p style=\"text-align:Justify;\"><span style=\"font-family:Tahoma; font-weight:bold;" +
    " font-size:+1pt;\">Model/Assembly Name&edsp;&edsp;&edsp;:</span><br/></p>";
            this.bomLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PanelContainer_MouseDown);
            // 
            // drarinixLinkLabel1
            // 
            appearance19.TextVAlignAsString = "Middle";
            this.drarinixLinkLabel1.Appearance = appearance19;
            this.drarinixLinkLabel1.Location = new System.Drawing.Point(4, 73);
            this.drarinixLinkLabel1.Name = "drarinixLinkLabel1";
            this.drarinixLinkLabel1.Size = new System.Drawing.Size(164, 20);
            this.drarinixLinkLabel1.TabIndex = 86;
            this.drarinixLinkLabel1.TabStop = true;
            this.drarinixLinkLabel1.Value = "<p style=\"text-align:Justify;\"><span style=\"font-family:Tahoma; font-weight:bold;" +
    "\">Total Parts in this BOM&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;:</span><br/></p>";
            this.drarinixLinkLabel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PanelContainer_MouseDown);
            // 
            // drarinixLinkLabel2
            // 
            appearance20.TextVAlignAsString = "Middle";
            this.drarinixLinkLabel2.Appearance = appearance20;
            this.drarinixLinkLabel2.Location = new System.Drawing.Point(4, 99);
            this.drarinixLinkLabel2.Name = "drarinixLinkLabel2";
            this.drarinixLinkLabel2.Size = new System.Drawing.Size(164, 20);
            this.drarinixLinkLabel2.TabIndex = 87;
            this.drarinixLinkLabel2.TabStop = true;
            this.drarinixLinkLabel2.Value = "<p style=\"text-align:Justify;\"><span style=\"font-family:Tahoma; font-weight:bold;" +
    "\">Unique Parts in this BOM&edsp;&edsp;&edsp;&edsp;:</span><br/></p>";
            this.drarinixLinkLabel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PanelContainer_MouseDown);
            // 
            // waitLbl
            // 
            appearance21.BackColor = System.Drawing.Color.Transparent;
            appearance21.BackColor2 = System.Drawing.Color.Transparent;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance21.TextHAlignAsString = "Center";
            appearance21.TextVAlignAsString = "Middle";
            this.waitLbl.Appearance = appearance21;
            this.waitLbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.waitLbl.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.waitLbl.Location = new System.Drawing.Point(2, 2);
            this.waitLbl.Name = "waitLbl";
            this.waitLbl.Size = new System.Drawing.Size(920, 687);
            this.waitLbl.TabIndex = 88;
            this.waitLbl.Text = "Processing, please wait...";
            // 
            // Label1
            // 
            this.Label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance51.BackColor = System.Drawing.Color.Black;
            appearance51.BackColor2 = System.Drawing.Color.Black;
            appearance51.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            this.Label1.Appearance = appearance51;
            this.Label1.Location = new System.Drawing.Point(-5, 39);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(934, 1);
            this.Label1.TabIndex = 88;
            this.Label1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PanelContainer_MouseDown);
            // 
            // modelNameLabl
            // 
            appearance24.TextVAlignAsString = "Middle";
            this.modelNameLabl.Appearance = appearance24;
            this.modelNameLabl.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.modelNameLabl.Location = new System.Drawing.Point(175, 47);
            this.modelNameLabl.Name = "modelNameLabl";
            this.modelNameLabl.Size = new System.Drawing.Size(744, 20);
            this.modelNameLabl.TabIndex = 90;
            this.modelNameLabl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PanelContainer_MouseDown);
            // 
            // totalPartsLabl
            // 
            appearance25.TextVAlignAsString = "Middle";
            this.totalPartsLabl.Appearance = appearance25;
            this.totalPartsLabl.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.totalPartsLabl.Location = new System.Drawing.Point(175, 73);
            this.totalPartsLabl.Name = "totalPartsLabl";
            this.totalPartsLabl.Size = new System.Drawing.Size(744, 20);
            this.totalPartsLabl.TabIndex = 91;
            this.totalPartsLabl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PanelContainer_MouseDown);
            // 
            // uniquePartsLabl
            // 
            appearance26.TextVAlignAsString = "Middle";
            this.uniquePartsLabl.Appearance = appearance26;
            this.uniquePartsLabl.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uniquePartsLabl.Location = new System.Drawing.Point(175, 99);
            this.uniquePartsLabl.Name = "uniquePartsLabl";
            this.uniquePartsLabl.Size = new System.Drawing.Size(744, 20);
            this.uniquePartsLabl.TabIndex = 92;
            this.uniquePartsLabl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PanelContainer_MouseDown);
            // 
            // bomGrid
            // 
            this.bomGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.bomGrid.DisplayLayout.Appearance = appearance27;
            this.bomGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance28.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.bomGrid.DisplayLayout.Override.ActiveCellAppearance = appearance28;
            appearance29.BackColor = System.Drawing.SystemColors.Highlight;
            appearance29.ForeColor = System.Drawing.Color.White;
            this.bomGrid.DisplayLayout.Override.ActiveRowAppearance = appearance29;
            this.bomGrid.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.WithinBand;
            this.bomGrid.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.WithinBand;
            this.bomGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.bomGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance30.BackColor = System.Drawing.Color.Snow;
            appearance30.BackColor2 = System.Drawing.Color.Snow;
            appearance30.FontData.BoldAsString = "False";
            this.bomGrid.DisplayLayout.Override.CellAppearance = appearance30;
            this.bomGrid.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            appearance31.BackColor = System.Drawing.Color.SteelBlue;
            appearance31.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance31.BorderColor = System.Drawing.Color.Snow;
            appearance31.FontData.BoldAsString = "True";
            appearance31.FontData.Name = "Tahoma";
            appearance31.ForeColor = System.Drawing.Color.Azure;
            appearance31.ForeColorDisabled = System.Drawing.Color.Azure;
            appearance31.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.bomGrid.DisplayLayout.Override.HeaderAppearance = appearance31;
            this.bomGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance32.BackColor = System.Drawing.Color.Transparent;
            appearance32.BackColor2 = System.Drawing.Color.Transparent;
            appearance32.FontData.BoldAsString = "True";
            appearance32.FontData.Name = "Tahoma";
            this.bomGrid.DisplayLayout.Override.RowAppearance = appearance32;
            this.bomGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.bomGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.bomGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.bomGrid.Location = new System.Drawing.Point(4, 125);
            this.bomGrid.Name = "bomGrid";
            this.bomGrid.Size = new System.Drawing.Size(916, 563);
            this.bomGrid.TabIndex = 107;
            this.bomGrid.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.bomGrid_InitializeLayout);
            this.bomGrid.CellListSelect += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.bomGrid_CellListSelect);
            this.bomGrid.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.bomGrid_ClickCellButton);
            this.bomGrid.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.BomGrid_MouseEnterElement);
            this.bomGrid.MouseLeaveElement += new Infragistics.Win.UIElementEventHandler(this.BomGrid_MouseLeaveElement);
            this.bomGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PanelContainer_MouseDown);
            // 
            // bomVariantsGrid
            // 
            this.bomVariantsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance33.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.bomVariantsGrid.DisplayLayout.Appearance = appearance33;
            this.bomVariantsGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance34.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.bomVariantsGrid.DisplayLayout.Override.ActiveCellAppearance = appearance34;
            appearance35.BackColor = System.Drawing.SystemColors.Highlight;
            appearance35.ForeColor = System.Drawing.Color.White;
            this.bomVariantsGrid.DisplayLayout.Override.ActiveRowAppearance = appearance35;
            this.bomVariantsGrid.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.WithinBand;
            this.bomVariantsGrid.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.WithinBand;
            this.bomVariantsGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.bomVariantsGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance36.BackColor = System.Drawing.Color.Snow;
            appearance36.BackColor2 = System.Drawing.Color.Snow;
            appearance36.FontData.BoldAsString = "False";
            this.bomVariantsGrid.DisplayLayout.Override.CellAppearance = appearance36;
            this.bomVariantsGrid.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            appearance37.BackColor = System.Drawing.Color.SteelBlue;
            appearance37.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance37.BorderColor = System.Drawing.Color.Snow;
            appearance37.FontData.BoldAsString = "True";
            appearance37.FontData.Name = "Tahoma";
            appearance37.ForeColor = System.Drawing.Color.Azure;
            appearance37.ForeColorDisabled = System.Drawing.Color.Azure;
            appearance37.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.bomVariantsGrid.DisplayLayout.Override.HeaderAppearance = appearance37;
            this.bomVariantsGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance38.BackColor = System.Drawing.Color.Transparent;
            appearance38.BackColor2 = System.Drawing.Color.Transparent;
            appearance38.FontData.BoldAsString = "True";
            appearance38.FontData.Name = "Tahoma";
            this.bomVariantsGrid.DisplayLayout.Override.RowAppearance = appearance38;
            this.bomVariantsGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.bomVariantsGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.bomVariantsGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.bomVariantsGrid.Location = new System.Drawing.Point(4, 125);
            this.bomVariantsGrid.Name = "bomVariantsGrid";
            this.bomVariantsGrid.Size = new System.Drawing.Size(916, 563);
            this.bomVariantsGrid.TabIndex = 104;
            this.bomVariantsGrid.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.bomGrid_InitializeLayout);
            this.bomVariantsGrid.CellListSelect += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.bomGrid_CellListSelect);
            this.bomVariantsGrid.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.bomGrid_ClickCellButton);
            this.bomVariantsGrid.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.BomGrid_MouseEnterElement);
            this.bomVariantsGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PanelContainer_MouseDown);
            // 
            // bomIndentedGrid
            // 
            this.bomIndentedGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance39.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.bomIndentedGrid.DisplayLayout.Appearance = appearance39;
            this.bomIndentedGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance40.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.bomIndentedGrid.DisplayLayout.Override.ActiveCellAppearance = appearance40;
            appearance41.BackColor = System.Drawing.SystemColors.Highlight;
            appearance41.ForeColor = System.Drawing.Color.White;
            this.bomIndentedGrid.DisplayLayout.Override.ActiveRowAppearance = appearance41;
            this.bomIndentedGrid.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.WithinBand;
            this.bomIndentedGrid.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.WithinBand;
            this.bomIndentedGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.bomIndentedGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance42.BackColor = System.Drawing.Color.Snow;
            appearance42.BackColor2 = System.Drawing.Color.Snow;
            appearance42.FontData.BoldAsString = "False";
            this.bomIndentedGrid.DisplayLayout.Override.CellAppearance = appearance42;
            this.bomIndentedGrid.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            appearance43.BackColor = System.Drawing.Color.SteelBlue;
            appearance43.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance43.BorderColor = System.Drawing.Color.Snow;
            appearance43.FontData.BoldAsString = "True";
            appearance43.FontData.Name = "Tahoma";
            appearance43.ForeColor = System.Drawing.Color.Azure;
            appearance43.ForeColorDisabled = System.Drawing.Color.Azure;
            appearance43.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.bomIndentedGrid.DisplayLayout.Override.HeaderAppearance = appearance43;
            this.bomIndentedGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance44.BackColor = System.Drawing.Color.Transparent;
            appearance44.BackColor2 = System.Drawing.Color.Transparent;
            appearance44.FontData.BoldAsString = "True";
            appearance44.FontData.Name = "Tahoma";
            this.bomIndentedGrid.DisplayLayout.Override.RowAppearance = appearance44;
            this.bomIndentedGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.bomIndentedGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.bomIndentedGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.bomIndentedGrid.Location = new System.Drawing.Point(4, 125);
            this.bomIndentedGrid.Name = "bomIndentedGrid";
            this.bomIndentedGrid.Size = new System.Drawing.Size(916, 563);
            this.bomIndentedGrid.TabIndex = 105;
            this.bomIndentedGrid.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.bomGrid_InitializeLayout);
            this.bomIndentedGrid.CellListSelect += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.bomGrid_CellListSelect);
            this.bomIndentedGrid.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.bomGrid_ClickCellButton);
            this.bomIndentedGrid.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.BomGrid_MouseEnterElement);
            this.bomIndentedGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PanelContainer_MouseDown);
            // 
            // bomIndentedVariantsGrid
            // 
            this.bomIndentedVariantsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance45.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.bomIndentedVariantsGrid.DisplayLayout.Appearance = appearance45;
            this.bomIndentedVariantsGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance46.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.bomIndentedVariantsGrid.DisplayLayout.Override.ActiveCellAppearance = appearance46;
            appearance47.BackColor = System.Drawing.SystemColors.Highlight;
            appearance47.ForeColor = System.Drawing.Color.White;
            this.bomIndentedVariantsGrid.DisplayLayout.Override.ActiveRowAppearance = appearance47;
            this.bomIndentedVariantsGrid.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.WithinBand;
            this.bomIndentedVariantsGrid.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.WithinBand;
            this.bomIndentedVariantsGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.bomIndentedVariantsGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance48.BackColor = System.Drawing.Color.Snow;
            appearance48.BackColor2 = System.Drawing.Color.Snow;
            appearance48.FontData.BoldAsString = "False";
            this.bomIndentedVariantsGrid.DisplayLayout.Override.CellAppearance = appearance48;
            this.bomIndentedVariantsGrid.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            appearance49.BackColor = System.Drawing.Color.SteelBlue;
            appearance49.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance49.BorderColor = System.Drawing.Color.Snow;
            appearance49.FontData.BoldAsString = "True";
            appearance49.FontData.Name = "Tahoma";
            appearance49.ForeColor = System.Drawing.Color.Azure;
            appearance49.ForeColorDisabled = System.Drawing.Color.Azure;
            appearance49.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.bomIndentedVariantsGrid.DisplayLayout.Override.HeaderAppearance = appearance49;
            this.bomIndentedVariantsGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance50.BackColor = System.Drawing.Color.Transparent;
            appearance50.BackColor2 = System.Drawing.Color.Transparent;
            appearance50.FontData.BoldAsString = "True";
            appearance50.FontData.Name = "Tahoma";
            this.bomIndentedVariantsGrid.DisplayLayout.Override.RowAppearance = appearance50;
            this.bomIndentedVariantsGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.bomIndentedVariantsGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.bomIndentedVariantsGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.bomIndentedVariantsGrid.Location = new System.Drawing.Point(4, 125);
            this.bomIndentedVariantsGrid.Name = "bomIndentedVariantsGrid";
            this.bomIndentedVariantsGrid.Size = new System.Drawing.Size(916, 563);
            this.bomIndentedVariantsGrid.TabIndex = 106;
            this.bomIndentedVariantsGrid.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.bomGrid_InitializeLayout);
            this.bomIndentedVariantsGrid.CellListSelect += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.bomGrid_CellListSelect);
            this.bomIndentedVariantsGrid.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.bomGrid_ClickCellButton);
            this.bomIndentedVariantsGrid.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.BomGrid_MouseEnterElement);
            this.bomIndentedVariantsGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PanelContainer_MouseDown);
            // 
            // ConsiderVariantsChckBox
            // 
            appearance52.BackColor = System.Drawing.Color.Transparent;
            appearance52.ForeColor = System.Drawing.Color.Black;
            appearance52.FontData.Name = "Tahoma";
            appearance52.FontData.SizeInPoints = 10F;
            this.ConsiderVariantsChckBox.Appearance = appearance52;
            this.ConsiderVariantsChckBox.BackColor = System.Drawing.Color.Transparent;
            this.ConsiderVariantsChckBox.BackColorInternal = System.Drawing.Color.Transparent;
            this.ConsiderVariantsChckBox.Location = new System.Drawing.Point(495, 96);
            this.ConsiderVariantsChckBox.Name = "ConsiderVariantsChckBtn";
            this.ConsiderVariantsChckBox.Size = new System.Drawing.Size(375, 21);
            this.ConsiderVariantsChckBox.TabIndex = 109;
            this.ConsiderVariantsChckBox.Visible = false;
            this.ConsiderVariantsChckBox.Checked = false;
            this.ConsiderVariantsChckBox.Text = "Treat each configuration of a component as separate item";
            // 
            // drarinixCompSearchEditBox
            // 
            appearance54.BackColor = System.Drawing.Color.Transparent;
            appearance54.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(121)))), ((int)(((byte)(121)))));
            appearance54.TextHAlignAsString = "Left";
            appearance54.TextVAlignAsString = "Middle";
            this.drarinixCompSearchEditBox.Appearance = appearance54;
            this.drarinixCompSearchEditBox.BackColor = System.Drawing.Color.Transparent;
            appearance58.BackColor = System.Drawing.Color.Transparent;
            appearance58.BackColor2 = System.Drawing.Color.Transparent;
            appearance58.BorderColor = System.Drawing.Color.Transparent;
            appearance58.Image = Properties.Resources.Search;
            editorButton1.Appearance = appearance58;
            editorButton1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsSoftButton;
            this.drarinixCompSearchEditBox.ButtonsRight.Add(editorButton1);
            this.drarinixCompSearchEditBox.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVista;
            this.drarinixCompSearchEditBox.IsNumeric = false;
            this.drarinixCompSearchEditBox.Location = new System.Drawing.Point(1050, 95);
            this.drarinixCompSearchEditBox.Name = "drarinixCompSearchEditBox";
            this.drarinixCompSearchEditBox.NullText = "Search for component...";
            appearance59.ForeColor = System.Drawing.SystemColors.ControlDark;
            appearance59.TextHAlignAsString = "Left";
            appearance59.TextVAlignAsString = "Middle";
            this.drarinixCompSearchEditBox.NullTextAppearance = appearance59;
            this.drarinixCompSearchEditBox.Size = new System.Drawing.Size(175, 21);
            this.drarinixCompSearchEditBox.TabIndex = 108;
            this.drarinixCompSearchEditBox.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.drarinixCompSearchEditBox_EditorButtonClick);
            this.drarinixCompSearchEditBox.MouseLeaveElement += new Infragistics.Win.UIElementEventHandler(this.drarinixCompSearchEditBox_MouseLeaveElement);
            this.drarinixCompSearchEditBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.drarinixCompSearchEditBox_MouseDown);
            this.drarinixCompSearchEditBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DrarinixCompSearchEditBox_KeyUp);
            this.drarinixCompSearchEditBox.AfterEnterEditMode += new System.EventHandler(this.DrarinixCompSearchEditBox_AfterEnterEditMode);
            // 
            // drarinixCompListView
            // 
            this.drarinixCompListView.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixCompListView.ItemSettings.HideSelection = false;
            this.drarinixCompListView.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.drarinixCompListView.Location = new System.Drawing.Point(559, 498);
            this.drarinixCompListView.Name = "drarinixCompListView";
            this.drarinixCompListView.Size = new System.Drawing.Size(175, 80);
            this.drarinixCompListView.TabIndex = 109;
            this.drarinixCompListView.Text = "drarinixCompListView";
            this.drarinixCompListView.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.drarinixCompListView.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
            this.drarinixCompListView.ViewSettingsList.MultiColumn = false;
            this.drarinixCompListView.Visible = false;
            this.drarinixCompListView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DrarinixCompListView_MouseDown);
            this.drarinixCompListView.ItemActivated += new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(this.drarinixCompListView_ItemActivated);
            // 
            // BOMDocument
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(924, 691);
            this.Controls.Add(this.drarinixCompListView);
            this.Controls.Add(this.drarinixCompSearchEditBox);
            this.Controls.Add(this.ConsiderVariantsChckBox);
            this.Controls.Add(this.gridListView);
            this.Controls.Add(this.waitLbl);         
            this.Controls.Add(this.bomGrid);
            this.Controls.Add(this.bomVariantsGrid);
            this.Controls.Add(this.bomIndentedGrid);
            this.Controls.Add(this.bomIndentedVariantsGrid);
            this.Controls.Add(this.uniquePartsLabl);
            this.Controls.Add(this.totalPartsLabl);
            this.Controls.Add(this.modelNameLabl);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.drarinixLinkLabel2);
            this.Controls.Add(this.drarinixLinkLabel1);
            this.Controls.Add(this.bomLabel);
            this.Controls.Add(this.panelContainer);
            this.Name = "BOMDocument";
            this.Resize += new System.EventHandler(this.BOMDocument_Resize);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PanelContainer_MouseDown);

            ((System.ComponentModel.ISupportInitialize)(this.gridListView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bomToolbarsManager)).EndInit();
            this.panelContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bomGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bomVariantsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bomIndentedGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bomIndentedVariantsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ConsiderVariantsChckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixCompSearchEditBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixCompListView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #region IDocument Members

        /// <summary>
        /// The IDocument members are explicit implementations that forward to the DocumentBase
        /// members of the same name.
        /// </summary>
        bool IDocument.ShowDocument()
        {
            return base.ShowDocument();
        }

        void IDocument.AttachCallBackFunction()
        {
            base.AttachCallBackFunction();
        }

        void IDocument.DetactCallBackFunction()
        {
            base.DetactCallBackFunction();
        }

        /// <summary>
        /// The tab flags are stored in DocumentBase; this document adds no logic of its own to
        /// them.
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

        /// <summary>
        /// Returns the base value, which the constructor set to the BOM- prefix plus the modified
        /// document name.
        /// </summary>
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

        /// <summary>
        /// The delegate properties come straight from DocumentBase.
        /// </summary>
        SetDocumentProperties IDocument.SetProperty
        {
            get { return base.SetProperty; }
        }
        StoreDocumentProperties IDocument.StoreProperty
        {
            get { return base.StoreProperty; }
        }

        bool IDocument.PreProcessDocument()
        {
            return base.PreProcessDocument();
        }
        #endregion

    }
}
