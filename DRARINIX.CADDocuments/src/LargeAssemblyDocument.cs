/*
 * Hosts a large CAD assembly as an OpenGL-backed form document. The host calls PreProcessDocument
 * (which runs InitializeDocument) to build the display control and toolbars, and then calls
 * ShowDocument to load the input file and fit the view. The Load event fills a File Properties
 * preview tab with assembly totals, but only when the preview pane setting is "Yes". Tree
 * selection drives thumbnail previews and highlighting. Two toolbars feed tool clicks into display
 * regeneration. Three private flags (thumbnail, box size, bounding box) are shared between the
 * entity toolbar handler, the preview code and ReGenerateAllEntities.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using UnifiedInterop;
using Infragistics.Win.UltraWinTree;
using DRARINIX.MelveTor;
using System.Collections.Specialized;
using System.Collections.Generic;
using DRARINIX.EnSuiteUIUtility;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.Misc;
using System.Text;
using Infragistics.Win.UltraWinToolbars;
using DRARINIX.LorlaLio;

namespace DRARINIX.CADDocuments
{
    
    /// <summary>
    /// Several members of IDocument and IFormatDocument are implemented explicitly further down and
    /// only forward to the inherited OpenGLDocument members.
    /// </summary>
    public class LargeAssemblyDocument : OpenGLDocument, IDocument, IFormatDocument, ICADDocument
    {
        private DRARINIXListView BomDataList;
        private Timer StartTimer;
        /// <summary>
        /// Created in InitializeComponent and disposed in Dispose only when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        
        // Below flags are suppose to be default
        private bool showThumbnail = true;
        /// <summary>
        /// All three display flags start true to match the Checked = true state buttons created in
        /// AddLavaEntityTools. They are changed only by EntityToolbarsManager_ToolClick.
        /// </summary>
        private bool showBoxSize = true;
        /// <summary>
        /// Read by ReGenerateAllEntities, which adds the orthogonal bounding box entity type only
        /// while this is true.
        /// </summary>
        private bool showBoundingBox = true;
        /// <summary>
        /// Every constructor calls InitializeComponent, because that is where the Load handler is
        /// wired; without it the File Properties tab would never be filled.
        /// </summary>
        public LargeAssemblyDocument()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The processor passed to the base is later cast to CAD3dFormat in ProcessInputFile, so a
        /// processor of another type makes that cast yield null.
        /// </summary>
        public LargeAssemblyDocument(IFileFormatProcessor fileFormat)
            : base(fileFormat)
        {
            InitializeComponent();
        }

        public LargeAssemblyDocument(string sFileName, DOCUMENTSTATE dState):base(sFileName, dState)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reports the fixed LARGEASSEMBLY type code regardless of which file was opened.
        /// </summary>
        public short GetDocumentType()
        {
            return DOCUMENTTYPE.LARGEASSEMBLY;
        }

        public string GetIcon()
        {
            // The path is built from the executable's startup folder; it is not checked for
            // existence.
            string icon_path = Application.StartupPath + "\\images\\3DCADDoc.ico";
            return icon_path;
        }

        /// <summary>
        /// Always returns true; InitializeDocument has no failure path that is reported back.
        /// </summary>
        public bool PreProcessDocument()
        {
            InitializeDocument();
            return true;
        }
        /// <summary>
        /// The display control is added first because CustomizeCameraToolbar below uses
        /// DisplayControl. The existing entity tools are hidden before the new ones are added, so
        /// the hiding loop does not touch the new tools.
        /// </summary>
        public void InitializeDocument()
        {
            AddDisplayControl();
            FILEINFO finfo = new FILEINFO();
            // Fills finfo with the detected file type and extension list for the document's source
            // file.
            FileDialogs.GetDoctypeFiletypeAndExtensions(SourceFileName, finfo);

            // Only the CATIAV5 and UNIGRAPHICS types change the view style; any other type leaves
            // the previous ViewAsCAD value in the shared static settings unchanged.
            if (finfo.eFileType == "CATIAV5")
            {
                CADSettings.m_CADSettings.standardView.ViewAsCAD = VIEW_AS_CAD_TYPE.CATIAV5;
            }
            else if (finfo.eFileType == "UNIGRAPHICS")
            {
                CADSettings.m_CADSettings.standardView.ViewAsCAD = VIEW_AS_CAD_TYPE.UNIGRAPHICS;
            }
            finfo.fileExtList.Clear();
            finfo = null;
            // Forces the tree view on in the shared settings; UpdateDocumentTools sets the same
            // flag again later.
            CADSettings.m_CADSettings.TreeViewOnOff.TreeView = true;

            SetupDocumentUI();
            // The subtype must be assigned before the next line because it is passed to
            // CustomizeCameraToolbar.
            CADDOCUMENTSUBTYPE = CADDOCSUBTYPE.LARGEASSEMBLY;
            DisplayControl.CustomizeCameraToolbar(CADDOCUMENTSUBTYPE, MainApplication.GetApplicationCategory());
            // The registered handler has an empty body, so closing proceeds without any extra
            // handling from this class.
            FormClosing += LargeAssemblyDocument_FormClosing;
            // Initial pick filter value; ResetPickFilter later switches it to 236.
            SetPickFilter(7);
            HideCADDocumentEntityTools();
            AddLavaEntityTools();
        }
        
        /// <summary>
        /// Adds two groups of tools. Three plain buttons go to the document toolbars manager and
        /// the tree context menu; their keys match the cases in documentToolbarsManager_ToolClick.
        /// Three state buttons go to the entity toolbar, and their keys match the cases in
        /// EntityToolbarsManager_ToolClick.
        /// </summary>
        private void AddLavaEntityTools()
        {
            ButtonTool showBoxSizeButton = new ButtonTool("Show Box");
            showBoxSizeButton.SharedProps.Caption = "Show Box";
            

            ButtonTool viewComponentButton = new ButtonTool("View Component");
            viewComponentButton.SharedProps.Caption = "View Component";

            ButtonTool viewHierarchyButton = new ButtonTool("View Hierarchy");
            viewHierarchyButton.SharedProps.Caption = "View Hierarchy";

            // In Infragistics a tool must be registered in the manager's root Tools collection
            // before a menu or toolbar can add it by key, so these Add calls must come before the
            // AddTool calls.
            documentToolbarsManager.Tools.Add(showBoxSizeButton);
            documentToolbarsManager.Tools.Add(viewComponentButton);
            documentToolbarsManager.Tools.Add(viewHierarchyButton);
            // Assumes the manager already defines a popup tool keyed "TreeContextMenu"; if it does
            // not, popupMenu is null and the next line throws.
            PopupMenuTool popupMenu = documentToolbarsManager.Tools["TreeContextMenu"] as PopupMenuTool;
            popupMenu.Tools.AddTool(showBoxSizeButton.Key);
            popupMenu.Tools.AddTool(viewComponentButton.Key);
            popupMenu.Tools.AddTool(viewHierarchyButton.Key);

            // Starts checked so that the button state agrees with the showBoundingBox default of
            // true.
            StateButtonTool showBoundingBoxAddInButton = new StateButtonTool("BoundingBox", "");
            showBoundingBoxAddInButton.Checked = true;
            Infragistics.Win.Appearance showBoundingBoxAppearance = new Infragistics.Win.Appearance();
            showBoundingBoxAppearance.Image = DRARINIX.CADDocuments.Properties.Resources.BoundingBox;
            showBoundingBoxAddInButton.SharedProps.AppearancesSmall.Appearance = showBoundingBoxAppearance;
           
            
            StateButtonTool showBoxSizeAddInButton = new StateButtonTool("Box Size", "");
            showBoxSizeAddInButton.Checked = true;
            Infragistics.Win.Appearance showBoxSizeAppearance = new Infragistics.Win.Appearance();
            showBoxSizeAppearance.Image = DRARINIX.CADDocuments.Properties.Resources.BoxSize;
            showBoxSizeAddInButton.SharedProps.AppearancesSmall.Appearance = showBoxSizeAppearance;
            

            StateButtonTool showThumbnailAddInButton = new StateButtonTool("Thumbnail", "");
            showThumbnailAddInButton.Checked = true;
            Infragistics.Win.Appearance showThumbnailAppearance = new Infragistics.Win.Appearance();
            showThumbnailAppearance.Image = DRARINIX.CADDocuments.Properties.Resources.Thumbnail;
            showThumbnailAddInButton.SharedProps.AppearancesSmall.Appearance = showThumbnailAppearance;
            

            
            // Assumes the entity manager already has a toolbar keyed "Display Entity Toolbar"; the
            // indexer is used without a check.
            UltraToolbar documentToolbar = EntityToolbarsManager.Toolbars["Display Entity Toolbar"];
            EntityToolbarsManager.Tools.Add(showBoundingBoxAddInButton);
            EntityToolbarsManager.Tools.Add(showBoxSizeAddInButton);
            EntityToolbarsManager.Tools.Add(showThumbnailAddInButton);
            
            documentToolbar.Tools.AddTool(showBoundingBoxAddInButton.Key);
            documentToolbar.Tools.AddTool(showBoxSizeAddInButton.Key);
            documentToolbar.Tools.AddTool(showThumbnailAddInButton.Key);
           
        }

        /// <summary>
        /// Hides every tool present in the entity manager at call time; tools added afterwards keep
        /// their default visibility.
        /// </summary>
        private void HideCADDocumentEntityTools()
        {
            foreach (ToolBase tool in EntityToolbarsManager.Tools)
            {
                ToolbarUtility.SetToolVisibleState(EntityToolbarsManager, tool.Key, false);
            }
        }

        protected override void ShowAttachmentsOption()
        {
           // Do nothing
        }

        void LargeAssemblyDocument_FormClosing(object sender, FormClosingEventArgs e)
        {
           
        }

        /// <summary>
        /// Wired in InitializeComponent. The setting must equal the exact string "Yes"; any other
        /// value skips the whole properties tab. The list is added before the header, and the
        /// header docks to the top.
        /// </summary>
        void LargeAssemblyDocument_Load(object sender, EventArgs e)
        {
            if (MainApplication.ShowPreviewPane() == "Yes")
            {
                InitializePreviewPane();
                PopulateBomDataListView();
                InitializeFilePropertiesHeader();
                
            }

           
        }

        /// <summary>
        /// Builds a 20-pixel header docked to the top of the Properties tab, with an "X" button
        /// docked to its right edge. Clicking the button hides the preview pane.
        /// </summary>
        private void InitializeFilePropertiesHeader()
        {
            DRARINIXButton CloseSplashBtn = new DRARINIXButton();
            CloseSplashBtn.Appearance.BackColor = Color.DimGray;
            CloseSplashBtn.Appearance.ForeColor = Color.White;
            CloseSplashBtn.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            CloseSplashBtn.Dock = DockStyle.Right;
            // With Dock set to Right, docking controls the final position, so this Location has no
            // lasting effect.
            CloseSplashBtn.Location = new Point(182, 1);
            CloseSplashBtn.Name = "CloseSplashBtn";
            CloseSplashBtn.ShowFocusRect = false;
            CloseSplashBtn.ShowOutline = false;
            CloseSplashBtn.Size = new Size(18, 18);
            CloseSplashBtn.TabIndex = 2;
            CloseSplashBtn.Text = "X";
            CloseSplashBtn.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            CloseSplashBtn.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            CloseSplashBtn.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            
            CloseSplashBtn.Click += CloseSplashBtn_Click;

            DRARINIXLabel fpHeader = new DRARINIXLabel();
            fpHeader.Appearance.BackColor = Color.DimGray;
            fpHeader.Appearance.ForeColor = Color.White;
            fpHeader.Appearance.TextHAlignAsString = "Center";
            fpHeader.Appearance.TextVAlignAsString = "Middle";
            fpHeader.Dock = DockStyle.Top;
            fpHeader.Location = new Point(0, 0);
            // The control name does not match the variable name; the control is found only through
            // the reference kept here.
            fpHeader.Name = "drarinixLabel1";
            fpHeader.Size = new Size(200, 20);
            fpHeader.TabIndex = 1;
            fpHeader.Text = "File Properties";
            fpHeader.Controls.Add(CloseSplashBtn);
            tabctrl.Tabs["Properties"].TabPage.Controls.Add(fpHeader);
        }

        private void CloseSplashBtn_Click(object sender, EventArgs e)
        {
            HidePreviewPane();
        }
        
        /// <summary>
        /// Returns without adding anything when the tree is empty or the root is not an assembly.
        /// The root is cast with as, so a root that is not a FileItemNode makes fNode null and
        /// throws at IsAssembly. The BOM list is filled first and then passed to the totals call.
        /// </summary>
        void PopulateBomDataListView()
        {
            if (GetTree().Nodes.Count == 0)
            {
                return;
            }
            FileItemNode fNode = GetTree().Nodes[0] as FileItemNode;
            if (!fNode.IsAssembly)
            {
                return;
            }

            List<BOMStruct> bomList = new List<BOMStruct>();
            CCECADDocumentUtilities.GetBOMStructure(fNode, bomList, false);

            int totalParts = 0;
            int totalUniqueParts = 0;

            // Both counters start at 0 and are filled through ref by the utility, from the root
            // node and the BOM list built just above.
            CCECADDocumentUtilities.GetTotalUniquePartsBOM(fNode, bomList, ref totalParts, ref totalUniqueParts);

            int nLevels = GetLevelOfAssembly();
            string fileSize = FileSizeOfAssembly();

            // A new list view is created on every call and added to the tab; the BomDataList field
            // is not used for it.
            DRARINIXListView clv = new DRARINIXListView();
            clv.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            clv.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            clv.Appearance.BackColor = Color.Transparent;
            clv.Appearance.BackColor2 = Color.Transparent;
            // Selected items get transparent backgrounds and borders with black text, so clicking
            // an item does not visibly change it.
            clv.ItemSettings.SelectedAppearance.BackColor = Color.Transparent;
            clv.ItemSettings.SelectedAppearance.BackColor2 = Color.Transparent;
            clv.ItemSettings.SelectedAppearance.BorderColor = Color.Transparent;
            clv.ItemSettings.SelectedAppearance.BorderColor2 = Color.Transparent;
            clv.ItemSettings.SelectedAppearance.ForeColor = Color.Black;
            // The first argument of Items.Add is the item key and the second is the displayed
            // text.
            clv.Items.Add("Name", "File Name : " + GetTree().Nodes[0].Text);
            clv.Items.Add("filesize", "File Size on Disk : " + fileSize);
            clv.Items.Add("Level", "No. of Assembly Levels : " + nLevels.ToString());
            clv.Items.Add("NoOfUniqueParts", "No. of Unique Parts : " + totalUniqueParts.ToString());
            clv.Items.Add("NoOfParts", "Total Parts Count : " + totalParts.ToString());
            // Y = 25 places the list just below the 20-pixel header; the width of 180 fits inside
            // the 200-pixel header width.
            clv.Location = new Point(10, 25);
            clv.Size = new Size(180, 130);
            tabctrl.Tabs["Properties"].TabPage.Controls.Add(clv);
        }

        /// <summary>
        /// Collects nodes of type FILENODE starting from the first root node and returns the
        /// largest Level among them. For example, if the deepest file node sits three steps below
        /// the root, the result is that node's Level. If nothing is collected the result is 0. This
        /// method indexes Nodes[0] directly, so it throws on an empty tree; PopulateBomDataListView
        /// checks for that before calling it.
        /// </summary>
        public int GetLevelOfAssembly()
        {
            List<NODETYPE> types = new List<NODETYPE>();
            types.Add(NODETYPE.FILENODE);
            Dictionary<DRARINIXTreeNode, NODETYPE> nodeComponents = new Dictionary<DRARINIXTreeNode, NODETYPE>();
            (GetTree().Nodes[0] as DRARINIXTreeNode).GetAllNodesOfTypes(types, true, ref nodeComponents);
            int level = 0;
            foreach (KeyValuePair<DRARINIXTreeNode, NODETYPE> nodeComponent in nodeComponents)
            {
                DRARINIXTreeNode node = nodeComponent.Key;
                if (level < node.Level)
                {
                    level = node.Level;
                }
            }

            nodeComponents.Clear();
            types.Clear();

            return level;
        }

        /// <summary>
        /// Sums the on-disk sizes of the files behind the entries of the data object map. An entry
        /// is skipped when it has no tree nodes, when its first node is not a FileItemNode, when
        /// its location is empty or "Not Set", or when the file does not exist. Each map entry is
        /// counted on its own.
        /// </summary>
        public string FileSizeOfAssembly()
        {
            double inKB = 0.0;
            Hashtable map = GetMelveTorObject().GetDataObjectMap();
            foreach (object val in map.Values)
            {
                DRARINIXItemObjects item = val as DRARINIXItemObjects;
                if (item == null || item.TreeNodes == null)
                {
                    continue;
                }
                
                FileItemNode fileNode = item.TreeNodes[0] as FileItemNode;

                if (fileNode == null)
                {
                    continue;
                }
                
                string CADInfo = fileNode.GetLocation();
                if (string.IsNullOrEmpty(CADInfo) || CADInfo == "Not Set")
                {
                    // If top level Assembly or file path is not found
                    continue;
                }
                else
                {
                    System.IO.FileInfo fInfo = new System.IO.FileInfo(CADInfo);

                    if (fInfo != null && fInfo.Exists == true)
                    {
                        // The integer division truncates each file to whole kilobytes before
                        // adding. For example, 1536 bytes adds 1 and 500 bytes adds 0.
                        inKB = (double)(fInfo.Length / 1024) + inKB;
                        continue;
                    }
                }
            }

            // Any positive total is converted to megabytes and rounded to two decimals, with
            // midpoint ties going to the even digit. For example, 3072 KB becomes 3 and the result
            // is "3MB", while 1 KB becomes 0.0009765625, which rounds to 0 and gives "0MB". Only a
            // zero total yields "0KB". ToString uses the current culture, so the decimal separator
            // varies.
            if (inKB > 0)
            {
                inKB = inKB / 1024;  // To Mb Units
                inKB = Math.Round(inKB, 2, MidpointRounding.ToEven); ;
                return inKB.ToString() + "MB";
            }

            return inKB.ToString() + "KB";
        }
        #region IDocument Members
        /// <summary>
        /// Returns null when the display control does not implement IDisplayControlBase.
        /// </summary>
        public IDisplayControlBase GetDisplayControl()
        {
            return DisplayControl as IDisplayControlBase;
        }

        #endregion

        /// <summary>
        /// Shows the application's BOM and AssemblyOverView menu tools only when the document is an
        /// assembly, and hides them otherwise. It also re-pins the tree view and refreshes the
        /// screen direction display.
        /// </summary>
        public void UpdateDocumentTools()
        {
            bool ret = IsAssembly();
            if (!ret)
            {
                ToolbarUtility.SetToolVisibleState(MainApplication.ApplicationMenu, "BOM", false);
                ToolbarUtility.SetToolVisibleState(MainApplication.ApplicationMenu, "AssemblyOverView", false);
             }
            else
            {
                ToolbarUtility.SetToolVisibleState(MainApplication.ApplicationMenu, "BOM", true);
                ToolbarUtility.SetToolVisibleState(MainApplication.ApplicationMenu, "AssemblyOverView", true);
                
            }

            // make it pinned by default
            CADSettings.m_CADSettings.TreeViewOnOff.TreeView = true;

            string[] hideToolKeys = { "BoundingBox",
                                        "Box Size",
                                      "Thumbnail" };

            UpdateScreenDirections();
        }

        /// <summary>
        /// Replaces the initial filter value 7 that InitializeDocument sets.
        /// </summary>
        public void ResetPickFilter()
        {
            SetPickFilter(236);
        }

        /// <summary>
        /// The view is fitted and the form shown only when processing succeeded; the result is
        /// returned so the caller can handle a failed load.
        /// </summary>
        public bool ShowDocument()
        {
            bool ret = ProcessInputFile();
            if (ret)
            {
                DisplayControl.Fit();
                this.Show();
            }
            return ret;
        }

        /// <summary>
        /// The cast assumes the base was given a CAD3dFormat. The value returned by GetRootNode is
        /// not kept; only ProcessFile decides the result.
        /// </summary>
        private bool ProcessInputFile()
        {
            CAD3dFormat cadFormatProcessor = formatProcessor as CAD3dFormat;
            cadFormatProcessor.GetRootNode();
            return ProcessFile();
        }

        /// <summary>
        /// Does not call the base implementation. A null node returns at once; any other node only
        /// triggers a display refresh.
        /// </summary>
        protected override void PopulateContextMenu(DRARINIXTreeNode node, Control owner)
        {
            if (node == null)
            {
                return;
            }
          
            DisplayControl.RefreshDisplay();
        }

        /// <summary>
        /// Dispatches document tool clicks by key. The selected-node count is read once up front,
        /// before any branch changes the selection. Keys without a case go to
        /// ProcessTreeContextMenuItems. ClearSelectedEntities runs after every click.
        /// </summary>
        protected override void documentToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            int tSelcNodes = GetTree().SelectedNodes.Count;
            String strKeyID = e.Tool.Key;

            switch (strKeyID)
            {
                case "View Hierarchy":
                    {
                        FileItemNode activeNode = GetTree().ActiveNode as FileItemNode;
                        // With exactly one selected node that node is used; with none, or with
                        // several, the active node is used instead.
                        if (tSelcNodes == 1)
                        {
                            // The as-cast may give null for non-file nodes; OpenHierarchyDocument
                            // returns early on null.
                            OpenHierarchyDocument(GetTree().SelectedNodes[0] as FileItemNode);
                        }
                        else
                        {
                            OpenHierarchyDocument(activeNode);
                        }
                    }
                    break;
                case "View Component":
                    {
                        FileItemNode viewedNode = null;
                        List<FailureDetails> viewFailureInfo = null;
                        
                        // Any tree selection takes precedence over the active node. Only the
                        // active-node path sets viewedNode.
                        if (tSelcNodes > 0)
                        {
                            viewFailureInfo = ProcessViewDataForNodeSelections();
                        } else
                        {
                            viewFailureInfo = ProcessViewDataForActiveNode(ref viewedNode);
                        }

                        // ShowLoadFailureMessage returns early on a null or empty list, so the
                        // null result from the active-node path is accepted here.
                        ShowLoadFailureMessage(ref viewFailureInfo);
                        if (viewFailureInfo != null)
                        {
                            viewFailureInfo.Clear();
                        }

                        // The selection is cleared before the viewed node is reactivated, so at
                        // most that one node ends up selected.
                        GetTree().SelectedNodes.Clear();

                        if (viewedNode != null)
                        {
                            GetTree().ActiveNode = viewedNode;
                            GetTree().ActiveNode.Selected = true;
                        }
                        
                    }
                    break;
                
                case "Show Box":
                    ProcessForDisplay();
                    break;
                default:
                    ProcessTreeContextMenuItems(e.Tool);
                    break;
            }
            // Selection is cleared after every tool click, including the default branch, except
            // View Component, which sets its own selection.
            if (strKeyID != "View Component")
            {
                GetTree().SelectedNodes.Clear();
                if (GetTree().ActiveNode != null)
                {
                    GetTree().ActiveNode.Selected = false;
                }
            }

            ClearSelectedEntities();
        }

        #region Custom Methods

        /// <summary>
        /// A single selected root node is treated as the first root node. Otherwise each selected
        /// FileItemNode is processed in order, and other node types are skipped. Display
        /// regeneration runs once after the whole loop. The returned list is never null.
        /// </summary>
        private List<FailureDetails> ProcessViewDataForNodeSelections()
        {
            int tSelcNodes = GetTree().SelectedNodes.Count;
            List<FailureDetails> viewFailureInfo = new List<FailureDetails>();
            if (tSelcNodes == 1 && GetTree().SelectedNodes[0].Parent == null)
            {
                FileItemNode fileItemNode = GetTree().Nodes[0] as FileItemNode;
                ProcessViewComponent(fileItemNode, ref viewFailureInfo);
            } else
            {
                for (int i = 0; i < GetTree().SelectedNodes.Count; i++)
                {
                    FileItemNode fileItemNode = GetTree().SelectedNodes[i] as FileItemNode;
                    if (fileItemNode != null)
                    {
                        ProcessViewComponent(fileItemNode, ref viewFailureInfo);
                    }


                }
            }
            ProcessForDisplay();

            return viewFailureInfo;
        }

        /// <summary>
        /// Returns null when there is no active FileItemNode. For a root active node the first root
        /// is processed without calling ProcessForDisplay. For a child node, ProcessForDisplay runs
        /// after that node is processed. The processed node is passed back through viewedNode.
        /// </summary>
        private List<FailureDetails> ProcessViewDataForActiveNode(ref FileItemNode viewedNode)
        {
            FileItemNode activeNode = GetTree().ActiveNode as FileItemNode;
            if (activeNode == null)
            {
                return null;
            }
            List<FailureDetails> viewFailureInfo = new List<FailureDetails>();
           
                if (activeNode.Parent == null)
                {
                    FileItemNode fileItemNode = GetTree().Nodes[0] as FileItemNode;
                    viewedNode = ProcessViewComponent(fileItemNode, ref viewFailureInfo);
                }
                else if(activeNode != null)
                {
                    viewedNode = ProcessViewComponent(activeNode, ref viewFailureInfo);
                    
                    ProcessForDisplay();
                }
            
            return viewFailureInfo;
        }

        public void ShowBox(FileItemNode fNode)
        {

        }
        /// <summary>
        /// Opens the file behind an assembly node as a separate document. Null or non-assembly
        /// nodes are ignored. For a pseudo component, the user is asked whether to switch to the
        /// referenced node: No cancels, and if there is no reference a warning is shown and nothing
        /// opens. An empty location also cancels.
        /// </summary>
        private void OpenHierarchyDocument(FileItemNode selNode)
        {
            if (selNode == null || !selNode.IsAssembly)
            {
                return;
            }
      
            FileItemNode refNode = null;
            if (CCECADDocumentUtilities.CheckIfPsuedoComponent(selNode, ref refNode))
            {
                StringBuilder messageText = new StringBuilder();
                if (refNode != null)
                {
                    messageText.Append("'" + selNode.Text);
                    messageText.Append("' is a Pseudo component.<br/><br/>");
                    messageText.Append("Do you want to show Hierarchy for '" + refNode.Text + "' instead.<br/><br/>");

                    DialogResult result = GeneralUI.ActivateWarningMsgWndWithYesNo(this,
                                                MainApplication.GetApplicationName(),
                                                "Hierarchy View", messageText.ToString());
                    if (result == DialogResult.Yes)
                    {
                        selNode = refNode;
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    messageText.Append("'" + selNode.Text);
                    messageText.Append("' is a Pseudo component. Hierarchy cannot be shown for this component<br/><br/>");

                    GeneralUI.ActivateWarningMsgWnd(this,
                                                MainApplication.GetApplicationName(),
                                                "Hierarchy View", messageText.ToString());
                    return;

                }
            }
            string selNodeLoc = selNode.GetLocation();
            if (string.IsNullOrEmpty(selNodeLoc))
            {
                return;
            }
            ArrayList errorList = new ArrayList();

            // Errors reported by ViewFile are collected into errorList; this method does not show
            // them.
            MainApplication.ViewFile(new string[] { selNodeLoc }, true, errorList);
        }
        /// <summary>
        /// Reacts to tree selection using the tree's ActiveNode rather than the event arguments. No
        /// active node, or an excluded file node, stops before any preview or highlight. An active
        /// feature implementing ITreeEvents takes the selection instead of the default
        /// highlighting. The display is redrawn only when the chosen handler reports a change.
        /// </summary>
        protected override void m_Tree_AfterSelect(Object sender, SelectEventArgs e)
        {
            DRARINIXTreeNode node = GetTree().ActiveNode as DRARINIXTreeNode;
            if (node == null)
            {
                return;
            }
            // Don't Select Excluded Node
            FileItemNode fNode = node as FileItemNode;
            if (fNode != null && fNode.ExcludedState == true)
            {
                return;
            }
            ShowPreviewImage(node);
            ShowPreviewPane();

            ITreeEvents ievents = ActiveFeature as ITreeEvents;
            bool changeInActiveNode = false;
            if (ievents != null)
            {
                changeInActiveNode = ievents.OnTreeNodeSelected(sender, node);
            }
            else
            {
                changeInActiveNode = HighlightSelectedNode(node);
            }

            // The active-node colours are set on each selection to the system caption colours.
            GetTree().Override.ActiveNodeAppearance.BackColor = SystemColors.ActiveCaption;
            GetTree().Override.ActiveNodeAppearance.ForeColor = SystemColors.ActiveCaptionText;

            if (changeInActiveNode)
            {
                // The redraw flag is set before the refresh so that this refresh redraws the
                // display nodes.
                DisplayControl.NEED_DRAW_DISPLAY_NODES = true;
                DisplayControl.RefreshDisplay();
            }

            return;
        }

        /// <summary>
        /// Does nothing while showThumbnail is false. Non-file nodes, or file nodes without a
        /// preview, produce a null path and show the no-image panel.
        /// </summary>
        private void ShowPreviewImage(DRARINIXTreeNode SelectedNode)   
        {
            if ((showThumbnail == true ) && (SelectedNode != null))
            {
                string preimage = GetPreviewImagePath(SelectedNode);
                if (preimage != null)
                {
                    ShowImagePreviewforSelectedNode(preimage);
                }
                else
                {
                    ShowNoImagePreviewPanel();
                }
            }
        }
        /// <summary>
        /// Returns null for nodes that are not FileItemNodes; otherwise it returns whatever
        /// GetPreviewImage gives, which may itself be null.
        /// </summary>
        internal string GetPreviewImagePath(DRARINIXTreeNode selNode)
        {
            FileItemNode fNode = selNode as FileItemNode;
            if (fNode == null)
            {
                return null;
            }

            return fNode.GetPreviewImage();
            
        }
        /// <summary>
        /// The "TreeOpen" tool is visible only for nodes that are not the tree's TopNode, not
        /// folders and not excluded. The caption's ampersand makes O the menu mnemonic. The enabled
        /// state is set only when the tool is shown and is left as it was when hidden.
        /// </summary>
        protected override void PopulateTreeOpenMenu(DRARINIXTreeNode node)
        {
            var item = node as FileItemNode;
            SetToolCaptionText("TreeOpen", "&Open");
            bool bTresOpen = false;

            if (node != GetTree().TopNode)
            {
                bTresOpen = true;
            }

            if (node is FolderItemNode)
            {
                bTresOpen = false;
            }

            if (item != null && item.ExcludedState == true)
            {
                bTresOpen = false;
            }


            ToolbarUtility.SetToolVisibleState(documentToolbarsManager, "TreeOpen", bTresOpen);
            if (bTresOpen == true)
            {
                ToolbarUtility.SetToolEnableState(documentToolbarsManager, "TreeOpen", bTresOpen);
            }


        }
        #endregion

        /// <summary>
        /// Returns early on a null or empty list. A warning window appears only when the built text
        /// is non-empty. The caller clears the list after this call.
        /// </summary>
        public void ShowLoadFailureMessage(ref List<FailureDetails> viewFailureInfo)
        {
            if (viewFailureInfo == null || viewFailureInfo.Count < 1)
            {
                return;
            }
            StringBuilder errorText = new StringBuilder();
            
            if (!string.IsNullOrEmpty(errorText.ToString()))
            {
                GeneralUI.ActivateWarningMsgWnd(this,
                                                MainApplication.GetApplicationName(),
                                                "View Failure", errorText.ToString());
            }
        }
      
        /// <summary>
        /// Returns the node it was given, or null for null. ProcessViewDataForActiveNode stores
        /// this result as the node to reactivate after viewing.
        /// </summary>
        private FileItemNode ProcessViewComponent(FileItemNode treeNode, ref List<FailureDetails> viewFailureInfo)
        {
            if (treeNode == null)
            {
                return null;
            }
            return treeNode;
        }

        /// <summary>
        /// Reads the PSEUDO property from the node's data object. When its first value compares
        /// equal to "true" (a case-sensitive culture comparison), a PSEUDO failure is recorded and
        /// true is returned. The data object must be non-null, and the collection must have at
        /// least one entry when the property is found.
        /// </summary>
        private bool CheckForPseudo(FileItemNode l_BoxFileNode, ref List<FailureDetails> viewFailureInfo)
        {
            StringCollection pseudoStrCol = null;
            VALUE_TYPE type = VALUE_TYPE.VALUE_TYPE_STRING;
            if (l_BoxFileNode.OriginalDataObject.GetPropertyData(PROPERTY.PSEUDO, ref pseudoStrCol, ref type))
            {
                if (string.Compare(pseudoStrCol[0], "true") == 0)
                {
                    FileItemNode refFileItemNode = null;
                    string nonPseudoNodeName = CCECADDocumentUtilities.GetNonPseudoNodeName(l_BoxFileNode, ref refFileItemNode);
                    if (!string.IsNullOrEmpty(nonPseudoNodeName))
                    {
                        viewFailureInfo.Add(new FailureDetails(FAILURETYPE.PSEUDO, l_BoxFileNode, nonPseudoNodeName));
                    }
                    else
                    {
                        viewFailureInfo.Add(new FailureDetails(FAILURETYPE.PSEUDO, l_BoxFileNode, "Parent component"));
                    }
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Returns null for nodes that are not file nodes. An unknown file type is recorded as
        /// PSEUDO when the pseudo check applies, and as MISSING otherwise. On success, display
        /// items are created for the whole subtree and tags are mapped to nodes. Any exception
        /// records GENERIC_ERROR and returns null.
        /// </summary>
        private DRARINIXTreeNode ProcessViewPart(DRARINIXTreeNode treeNode, ref DRARINIXProgress progress, ref List<FailureDetails> viewFailureInfo)
        {
            FileItemNode fileItemNode = treeNode as FileItemNode;
            if (fileItemNode == null)
            {
                  return null;
            }
            
            string location = fileItemNode.GetLocation();

            FILEINFO finfo = new FILEINFO();
            FileDialogs.GetDoctypeFiletypeAndExtensions(location, finfo);
            
            if (finfo.eFileType == null)
            {
                if(CheckForPseudo(fileItemNode, ref viewFailureInfo))
                {
                    return null;
                }
                viewFailureInfo.Add(new FailureDetails(FAILURETYPE.MISSING, fileItemNode, null));
                return null;
            }
            // The interop manager is created and configured before the translator for the detected
            // file type is loaded.
            CreateInteropMgrObject();
            objInteropMgr.SetQuickViewAndModelNumberInfo(true, -1);
            this.Invalidate(true);

            GetTranslateToPSDll(finfo.eFileType);
            try
            {
                int ret = 0;
                if (ret == -100 && HasProcessedNodes(fileItemNode))
                {
                    //for those files whose tessdata was not generated, 
                    //display items come from processed instances if any
                    //so ret is set to 0.
                    ret = 0;
                }
                // Non-zero codes map to failures as follows: -100 becomes NO_TESS_DATA, -3001
                // becomes MISSING, and anything else becomes GENERIC_ERROR; in every such case no
                // node is returned.
                if (ret != 0)
                {
                    if (ret == -100)
                    {
                        viewFailureInfo.Add(new FailureDetails(FAILURETYPE.NO_TESS_DATA, fileItemNode, null));
                    } else if (ret == -3001)
                    {
                        viewFailureInfo.Add(new FailureDetails(FAILURETYPE.MISSING, fileItemNode, null));
                    } else
                    {
                        viewFailureInfo.Add(new FailureDetails(FAILURETYPE.GENERIC_ERROR, fileItemNode, null));
                    }
                    return null;
                }
                else
                {
                    CallCreateDisplayItemsForChildren(fileItemNode);
                }
                MapTagWithNodes((treeNode as FileItemNode));

            }
            catch
            {
                viewFailureInfo.Add(new FailureDetails(FAILURETYPE.GENERIC_ERROR, fileItemNode, null));
                fileItemNode = null;
            }
            return fileItemNode;
        }

        /// <summary>
        /// Depth-first walk over the node's children. A file child is descended into before the
        /// same child is tested as a tessellation node. Recursion depth equals the depth of the
        /// assembly below fNode.
        /// </summary>
        private void CallCreateDisplayItemsForChildren(FileItemNode fNode)
        {
            foreach (DRARINIXTreeNode childNode in fNode.Nodes)
            {
                FileItemNode childFileNode = childNode as FileItemNode;
                if (childFileNode != null)
                {
                    CallCreateDisplayItemsForChildren(childFileNode);
                }

                TesselationItemNode tessItmNode = childNode as TesselationItemNode;
                if (tessItmNode != null)
                {
                    tessItmNode.CreateDisplayItem();
                }
                
            }
        }
        
        /// <summary>
        /// Returns the root's own FileItemObject plus the FileItemObject of each FILENODE node
        /// found below it, keyed by OBJECTNAME. The first object seen under a name wins. For
        /// example, root A with children B, B and C gives {A, B, C}. The root's data object must be
        /// a FileItemObject, or OBJECTNAME throws on null.
        /// </summary>
        private Dictionary<string, FileItemObject> CollectFileItemObjects (FileItemNode fileItemNode)
        {
            List<NODETYPE> nodeTypes = new List<NODETYPE>(1);
            nodeTypes.Add(NODETYPE.FILENODE);
            Dictionary<DRARINIXTreeNode, NODETYPE> nodeComponents = new Dictionary<DRARINIXTreeNode, NODETYPE>();
            fileItemNode.GetAllNodesOfTypes(nodeTypes, true, ref nodeComponents);
            
            nodeTypes.Clear();

            // get unique itemobjects
            Dictionary<string, FileItemObject> uniqueFileItemObjs = new Dictionary<string, FileItemObject>();
            FileItemObject fileItemObj = fileItemNode.OriginalDataObject as FileItemObject;
            
            uniqueFileItemObjs.Add(fileItemObj.OBJECTNAME, fileItemObj);
            
            foreach (DRARINIXTreeNode node in nodeComponents.Keys)
            {
                FileItemObject fObj = node.OriginalDataObject as FileItemObject;
                if (fObj == null)
                {
                    continue;
                }
                
                if (!uniqueFileItemObjs.ContainsKey(fObj.OBJECTNAME))
                {
                    uniqueFileItemObjs.Add(fObj.OBJECTNAME, fObj);
                }
            }
            nodeComponents.Clear();

            return uniqueFileItemObjs;
        }

        /// <summary>
        /// Processes the first root node and regenerates the display. It then clears both the tree
        /// selection and the display's selected list so that nothing stays highlighted.
        /// </summary>
        public void ProcessRootComponent(ref List<FailureDetails> viewFailureInfo)
        {
            FileItemNode rootFileItemNode = GetTree().Nodes[0] as FileItemNode;
            ProcessViewComponent(rootFileItemNode,ref viewFailureInfo);

            ProcessForDisplay();

            GetTree().SelectedNodes.Clear();
            DisplayControl.SelectedList.Clear();
        }

        /// <summary>
        /// Shows a progress window owned by the MDI parent around the regeneration, moving from
        /// step 0 of 0 to 1 of 1. The redraw flag and Fit come after, so every call also refits the
        /// camera to the model.
        /// </summary>
        public void ProcessForDisplay()
        {
            DRARINIXProgress progress = new DRARINIXProgress();
            progress.Owner = MdiParent;
            progress.Show();
            progress.CustomizeStatusMessage("Preparing for display", 0, 0);

            ReGenerateAllEntities();

            progress.CustomizeStatusMessage("Processing completed", 1, 1);
            progress.ProcessCompleted();

            DisplayControl.NEED_DRAW_DISPLAY_NODES = true;
            DisplayControl.Fit();

        }

        /// <summary>
        /// Calls the base highlight and then the box-size step, and returns the base result;
        /// m_Tree_AfterSelect uses that result to decide whether to redraw.
        /// </summary>
        public bool HighlightSelectedNode(DRARINIXTreeNode SelectedNode)
        {
            bool ret = base.HighlightSelectedNode(SelectedNode);
            ShowBoxSize(SelectedNode);
            return ret;

        }

        private void ShowBoxSize(DRARINIXTreeNode SelectedNode)
        {
            return;
        }

      
        /// <summary>
        /// Merges the boxes of direct tessellation children only; nested file nodes are not
        /// entered. With no tessellation children the freshly initialized box is returned.
        /// </summary>
        private Box3D GetSkeletonBoundingBox(FileItemNode selFileNode)
        {
            Box3D SkeletonBoundingBox = new Box3D();
            SkeletonBoundingBox.Initialize();

            foreach (DRARINIXTreeNode tNode in selFileNode.Nodes)
            {
                TesselationItemNode tessNode = tNode as TesselationItemNode;
                if (tessNode == null)
                {
                    continue;
                }

                // Subbranch of skeleton for box calculation
                Box3D float_TesBox = SkeletonBoxUtil.GetBoxFrom(tessNode.GetBoundingBox());
                SkeletonBoxUtil.BoxTessNodes(ref SkeletonBoundingBox, float_TesBox);
            }
            return SkeletonBoundingBox;
        }

        protected override void Dispose(bool disposing)
        {
            // Returning early on an already disposed form keeps a second Dispose call from
            // disposing the components again.
            if (IsDisposed == true)
                return;

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// For state buttons, Checked already holds the state after the click; other tools default
        /// to true. The flags and tooltips are updated by key, and the base handler always runs
        /// afterwards, including after the early break in the Thumbnail case. A BoundingBox change
        /// takes effect only at the next ReGenerateAllEntities.
        /// </summary>
        protected override void EntityToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            StateButtonTool stbtn = e.Tool as StateButtonTool;
            bool state = true;
            if (stbtn != null)
            {
                state = stbtn.Checked;
            }

            FileItemNode curFileNode = GetTree().Nodes[0] as FileItemNode;
            String strKeyID = e.Tool.Key;

            switch (strKeyID)
            {
               case "BoundingBox":
                    showBoundingBox = state;
                    break;

                case "Thumbnail":
                    showThumbnail = state;
                    if (state == true)
                    {
                        EntityToolbarsManager.Tools["Thumbnail"].SharedProps.ToolTipText = "Hide Thumbnail";
                        
                        //Show Thumbnail for Selected Active Node
                        FileItemNode activeFileNode = GetTree().ActiveNode as FileItemNode;
                        // With no active file node, or an excluded one, the flag and tooltip still
                        // change but no preview is shown.
                        if (activeFileNode == null || activeFileNode.ExcludedState == true)
                        {
                            break;
                        }
                        ShowPreviewImage(activeFileNode);
                        ShowPreviewPane();
                    }
                    else
                    {
                        EntityToolbarsManager.Tools["Thumbnail"].SharedProps.ToolTipText = "Show Thumbnail";
                        
                        HidePreviewPane();
                    }
                    break;

                case "Box Size":
                    showBoxSize = state;
                    if (state)
                    {
                        EntityToolbarsManager.Tools["Box Size"].SharedProps.ToolTipText = "Hide Box Size";
                        
                    }
                    else
                    {
                        EntityToolbarsManager.Tools["Box Size"].SharedProps.ToolTipText = "Show Box Size";
                    }
                    DRARINIXTreeNode activeNode = GetTree().ActiveNode as DRARINIXTreeNode;
                    ShowBoxSize(activeNode);
                    break;

            }
            base.EntityToolbarsManager_ToolClick(sender, e);
        }


        /// <summary>
        /// FACE, VERTEX, EDGE and DRAWING_SHEET are always regenerated. ORTHOGONAL_BOUNDING_BOX is
        /// added only while showBoundingBox is true, so toggling that button changes the output of
        /// the next call.
        /// </summary>
        public override void ReGenerateAllEntities()
        {
            ArrayList entityTypes = new ArrayList() {
                ENTITYTYPE.FACE, ENTITYTYPE.VERTEX, ENTITYTYPE.EDGE, ENTITYTYPE.DRAWING_SHEET
            };
                                                                          

            if (showBoundingBox)
            {
                entityTypes.Add(ENTITYTYPE.ORTHOGONAL_BOUNDING_BOX);
            }

            CADRenderer.RegenerateDocument(entityTypes);

            entityTypes = null;
        }

        public void MapNodeStateFromSourceDocToTargetDoc(DRARINIXTreeNode sourcedNode, DRARINIXTreeNode targetNode)
        {
                return;
        }

        /// <summary>
        /// Walks the tree in the same order as CallCreateDisplayItemsForChildren: it recurses into
        /// file children and creates display items for tessellation children.
        /// </summary>
        void CloneInstancesFromProcessedNodes(FileItemNode fNode)
        {

            foreach (DRARINIXTreeNode childNode in fNode.Nodes)
            {
                FileItemNode childFileNode = childNode as FileItemNode;
                if (childFileNode != null)
                {
                    CloneInstancesFromProcessedNodes(childFileNode);
                }

                TesselationItemNode tessItmNode = childNode as TesselationItemNode;
                if (tessItmNode != null)
                {
                    tessItmNode.CreateDisplayItem();
                }

            }
        }

        bool HasProcessedNodes(FileItemNode fileNode)
        {
            bool haveProcessedNodes = false;
            Dictionary<string, FileItemObject> uniqueFileObjs = CollectFileItemObjects(fileNode);
            foreach (KeyValuePair<string, FileItemObject> keyValue in uniqueFileObjs)
            {
                foreach (KeyValuePair<string, DesignVariant> variant in keyValue.Value.m_DesignVariants)
                {
                }
            }
            return haveProcessedNodes;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the components container that Dispose releases and wires the Load handler that
        /// fills the Properties tab.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Load += new System.EventHandler(this.LargeAssemblyDocument_Load);
        }
        #endregion Windows Form Designer generated code


        #region IDocument Member Functions
        /// <summary>
        /// The IDocument members in this region forward to the inherited base members.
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
        SetDocumentProperties IDocument.SetProperty
        {
            get
            {
                return base.SetProperty;
            }
        }
        StoreDocumentProperties IDocument.StoreProperty
        {
            get
            {
                return base.StoreProperty;
            }
        }
        #endregion IDocument Member Functions

        #region IFormatDocument Member Functions
        /// <summary>
        /// These explicit implementations cannot be called by simple name, so the unqualified
        /// SourceFileName, ActiveFeature and SaveFiles inside them bind to the inherited members
        /// and do not recurse.
        /// </summary>
        string IFormatDocument.SourceFileName
        {
            get
            {
                return SourceFileName;
            }
            set
            {
                SourceFileName = value;
            }
        }
        IFeatureUI IFormatDocument.ActiveFeature
        {
            get
            {
                return ActiveFeature;
            }
            set
            {
                ActiveFeature = value;
            }
        }
        void IFormatDocument.SaveFiles(ArrayList inputList, ArrayList outputList)
        {
            SaveFiles(inputList, outputList);
        }
        void IFormatDocument.ProcessFeature(string assemblyDll, string assemblyName, ToolBase tool, object[] argList)
        {
            base.ProcessFeature(assemblyDll, assemblyName, tool, argList);
        }

        #endregion IFormatDocument Member Functions

        #region internal class
        /// <summary>
        /// Describes one failure to view a node: its failure type, the failed node, and names for
        /// the node and its parent. The node-based constructors call GetName, so they throw on a
        /// null node. The single-argument constructors default the type to NO_TESS_DATA.
        /// </summary>
        public class FailureDetails
        {
            public FAILURETYPE failType;
            public string nodeName;
            public string parentName;
            public FileItemNode failedNode;

            public FailureDetails(FAILURETYPE inType, string ndName, string prtName)
            {
                this.failType = inType;
                this.nodeName = ndName;
                this.parentName = prtName;
            }
            
            /// <summary>
            /// nodeName always comes from the node. When parentStr is null or empty and the parent
            /// is a FileItemNode, parentName is taken from that parent; otherwise parentName stays
            /// null.
            /// </summary>
            public FailureDetails(FAILURETYPE inType, FileItemNode node, string parentStr)
            {
                this.failType = inType;
                this.failedNode = node;
                this.nodeName = node.GetName();
                if (string.IsNullOrEmpty(parentStr))
                {
                    if (node.Parent is FileItemNode)
                    {
                        this.parentName = (node.Parent as FileItemNode).GetName();
                    }
                }
            }

            public FailureDetails(string ndName)
            {
                this.failType = FAILURETYPE.NO_TESS_DATA;
                this.nodeName = ndName;
            }

            public FailureDetails( FileItemNode node)
            {
                this.failedNode = node;
                failType = FAILURETYPE.NO_TESS_DATA;
                nodeName = node.GetName();
            }
        }


        /// <summary>
        /// Failure kinds assigned in ProcessViewPart and CheckForPseudo: PSEUDO from the pseudo
        /// property check, MISSING for an unknown file type or code -3001, NO_TESS_DATA for code
        /// -100, and GENERIC_ERROR for other codes or exceptions.
        /// </summary>
        public enum FAILURETYPE
        {
            NO_TESS_DATA,
            PSEUDO,
            MISSING,
            GENERIC_ERROR
        }
        #endregion
    }
}
