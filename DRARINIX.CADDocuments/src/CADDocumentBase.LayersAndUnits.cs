/*
 * Keeps the CAD document form's layer list, exclude and include handling, search-result list, unit
 * and precision selectors, and its load, show and close steps in step with the model tree and
 * renderer. For UNIGRAPHICS files the load handler builds m_Layer_EntityListMap and adds one
 * checked list item per layer. Checking an item later sets the render state of that layer's tree
 * nodes and regenerates the display lists. ShowExcludeMessage asks for confirmation,
 * GetExcludeNodes and GetIncludeNodes gather the affected nodes, and RefreshAfterIncludeExclude
 * rebuilds bounds and display. The search list view and m_dSearchEntityCollection are kept aligned
 * by index.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Xml.Serialization;

using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Shared;

using DRARINIX.MelveTor;
using DRARINIX.EnSuiteUIUtility;

using DRARINIX.LorlaLio;
using DRARINIX.CybeLor;
using DRARINIX.DisplayComponent;

using UnifiedInterop;
#endregion

namespace DRARINIX.CADDocuments
{
    public partial class CADDocumentBase : FormatDocumentBase, IPrintableDocument
    {
        /// <summary>
        /// Reacts to a check change in the layer list. The "Select All" item pushes its new state
        /// onto every other item and returns. Any other item first updates "Select All" to reflect
        /// the whole list, then applies its own state to that layer's entity nodes and redraws.
        /// </summary>
        private void LayersListView_ItemCheckStateChanged(object sender, ItemCheckStateChangedEventArgs e)
        {
            if (e.Item.Key == "Select All")
            {
                if (e.Item.CheckState == CheckState.Checked)
                {
                    // The loop starts at index 1, so the first item is treated as the "Select All"
                    // entry and is skipped. Only items whose state actually differs are set.
                    for (int i = 1; i < LayersListView.Items.Count; i++)
                    {
                        if (LayersListView.Items[i].CheckState == CheckState.Unchecked)
                            LayersListView.Items[i].CheckState = CheckState.Checked;
                    }
                }
                else if (e.Item.CheckState == CheckState.Unchecked)
                { 
                    for (int i = 1; i < LayersListView.Items.Count; i++)
                    {
                        if (LayersListView.Items[i].CheckState == CheckState.Checked)
                            LayersListView.Items[i].CheckState = CheckState.Unchecked;
                    }
                }
                return;
            }
            else
                LayersListView.Items["Select All"].CheckState = GetSelectAllChkState(LayersListView);

            // Item keys are the layer names the load handler copied from m_Layer_EntityListMap
            // keys, so this key finds that layer's list of entity nodes.
            string tableName = e.Item.Key;
            // Checked means render. Unchecked and Indeterminate both count as not rendered.
            bool chkState = e.Item.CheckState == CheckState.Checked ? true : false;

            List<DRARINIXTreeNode> listOfnodes = new List<DRARINIXTreeNode>();
            m_Layer_EntityListMap.TryGetValue(tableName, out listOfnodes);

            for (int i = 0; i < listOfnodes.Count; i++)
                listOfnodes[i].SetRenderState(chkState);

            // Core profile mode rebuilds every entity. Otherwise only the face, edge and point
            // lists are regenerated, since these are the lists the render state change applies to
            // here.
            if (IsDocumentInCoreProfileMode())
                ReGenerateAllEntities();
            else
            {
                CADRenderer.RegenerateGL(ENTITYTYPE.FACE);
                CADRenderer.RegenerateGL(ENTITYTYPE.EDGE);
                CADRenderer.RegenerateGL(ENTITYTYPE.POINT);
            }
            (displayControl as IDisplayControlBase).RefreshDisplay();
        }

        /// <summary>
        /// A left click on an enabled item flips its check state wherever the row is hit, not only
        /// on the check box. Checked or Indeterminate becomes Unchecked, and Unchecked becomes
        /// Checked. A click at X of 14 or less, relative to the list view, is left alone.
        /// </summary>
        private void LayersListView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                UltraListViewItem item = LayersListView.ItemFromPoint(e.Location);
                if (item != null && item.Enabled)
                {
                    int clickX = e.X;
                    if (clickX > 14)
                    {
                        CheckState itemCheckState = item.CheckState;
                        if (itemCheckState == CheckState.Checked || itemCheckState == CheckState.Indeterminate)
                            item.CheckState = CheckState.Unchecked;
                        else
                            item.CheckState = CheckState.Checked;

                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the view after nodes are included or excluded. The model's bounding box is
        /// recomputed from the first tree node and stored on the root. After that, entities are
        /// regenerated and the excluded marks are updated in the tree. Highlight and selection are
        /// cleared, and the view is fitted and redrawn.
        /// </summary>
        private void RefreshAfterIncludeExclude()
        {
            Box3D box = (m_pTree.Nodes[0] as FileItemNode).ComputeBoundingBox();

            (m_pTree.Nodes[0].RootNode as DRARINIXTreeNode).SetNodeBoundingBox(box);

            ReGenerateAllEntities();

            // A NEW document stays NEW and a MODIFIED one stays MODIFIED. Only other states are
            // moved to MODIFIED.
            if ((DocumentState != DOCUMENTSTATE.MODIFIED) && (DocumentState != DOCUMENTSTATE.NEW))
            {
                DocumentState = DOCUMENTSTATE.MODIFIED;
            }

            UpdateExcludedNodesInTree();
            // The flag is raised before Fit and RefreshDisplay so the redraw below runs with the
            // display nodes marked for drawing.
            DisplayControl.NEED_DRAW_DISPLAY_NODES = true;
            ClearHighLightedEntities();
            ClearSelectedEntities();
            DisplayControl.Fit();
            RefreshDisplay();
        }

        /// <summary>
        /// Asks the user to confirm an exclude and returns true only on a Yes answer. With several
        /// nodes selected, the dialog lists the removable ones. With one node, it names the active
        /// node and, for most node types, its parent's data object.
        /// </summary>
        private bool ShowExcludeMessage()
        {
            if (m_pTree.SelectedNodes.Count > 1)
            {
                int nItemCount = 1;
                StringBuilder strMessage = new StringBuilder();
                strMessage.Append("The following items will be removed:<br/><br/>");

                // Example: with the root, A, an already excluded file node B and C selected, the
                // message lists "1. A" and "2. C". Root, vector groups, excluded file nodes and
                // nodes with a nonzero ISBLANK are left out, the same filter GetExcludeNodes
                // applies.
                foreach (DRARINIXTreeNode node in m_pTree.SelectedNodes)
                {
                    if (node == m_pTree.Nodes[0] || node.GetNodeType() == NODETYPE.NT_VECTOR_GROUP)
                        continue;

                    if (node is FileItemNode)
                    {
                        FileItemNode treeNode = node as FileItemNode;

                        if (treeNode.ExcludedState == true)
                            continue;
                    }

                    if (node.ISBLANK == 0)
                    {
                        strMessage.Append(nItemCount + ". " + node.Text + "<br/>");
                        nItemCount++;
                    }
                }

                // The question is asked even when every selected node was filtered out and the
                // numbered list is empty.
                strMessage.Append("<br/><br/>Do you want to proceed?");

                if (GeneralUI.ActivateErrorMsgWndWithYesNo(this, MainApplication.GetApplicationName(), "Exclude", strMessage.ToString()) != DialogResult.Yes)
                    return false;
            }
            else
            {
                // In the single-node path the active node is used, not the selection collection.
                DRARINIXTreeNode treenode = m_pTree.ActiveNode as DRARINIXTreeNode;

                // The first tree node cannot be excluded, so false is returned without any dialog.
                if (treenode == m_pTree.Nodes[0])
                    return false;

                StringBuilder strMessage = new StringBuilder("\" ");

                // NT_LIFNO names only the node. The grouped types also name the parent's data
                // object. Node types not listed leave the message as the opening quote alone.
                switch (treenode.GetNodeType()) {
                    case NODETYPE.NT_LIFNO:
                        strMessage.Append(treenode.Text.ToString());
                        strMessage.Append(" \" will be removed.<br><br>Do you want to proceed?</br></br>");
                        break;
                    case NODETYPE.FILENODE:
                    case NODETYPE.NT_HEADER:
                    case NODETYPE.NT_LAYERS:
                    case NODETYPE.NT_REFERENCES:
                    case NODETYPE.NT_REFERENCE:
                    case NODETYPE.NT_NOTES:
                    case NODETYPE.NT_GEOMETRY:
                    case NODETYPE.FOLDERNODE:
                    case NODETYPE.NT_TEXT:
                    case NODETYPE.NT_POINT:
                    case NODETYPE.NT_MESH_PATCHGROUP:
                    case NODETYPE.NT_FEATURES:
                    case NODETYPE.NT_CURVE_GROUP:
                    case NODETYPE.NT_GRID_DATAPOINT_GROUP:
                    case NODETYPE.NT_CUSTOM:
                    case NODETYPE.NT_TESSELATED_GROUP:
                    case NODETYPE.NT_UVLINES_GROUP:
                        DRARINIXTreeNode pParentNode = treenode.Parent as DRARINIXTreeNode;

                        DRARINIXTreeNode pNode = treenode;

                        // A non-folder node whose data object backs two or more tree nodes is
                        // shared, so the wording says it is removed from every instance of the
                        // parent. Folders and single-use nodes get the "of parent" wording
                        // instead.
                        if (treenode.GetNodeType() != NODETYPE.FOLDERNODE &&  pNode.OriginalDataObject.TreeNodes.Count >= 2)
                        {
                            strMessage.Append(treenode.Text.ToString() + " \" will be removed permanently (from all instances of ");
                            strMessage.Append("\" " + pParentNode.OriginalDataObject.NODENAME + " \" )");
                            strMessage.Append("<br><br>Do you want to proceed?</br></br>");
                        }
                        else
                        {
                            strMessage.Append(treenode.Text.ToString());
                            strMessage.Append("\" of \"" + pParentNode.OriginalDataObject.NODENAME + " \" will be removed permanently.<br><br>Do you want to proceed?</br></br>");
                        }
                        break;
                }

                if (GeneralUI.ActivateErrorMsgWndWithYesNo(this, MainApplication.GetApplicationName(), "Exclude", strMessage.ToString()) != DialogResult.Yes)
                    return false;

            }
            return true;
        }

        /// <summary>
        /// Collects the selected file nodes that are currently excluded, which are the ones an
        /// include can restore. Other node types and nodes that are not excluded are ignored. The
        /// list's capacity is the selection count, its upper bound.
        /// </summary>
        private List<DRARINIXTreeNode> GetIncludeNodes()
        {
            SelectedNodesCollection selectNodes = m_pTree.SelectedNodes;
            List<DRARINIXTreeNode> includeNodes = new List<DRARINIXTreeNode>(selectNodes.Count);
            for (int i = 0; i < selectNodes.Count; i++)
            {
                FileItemNode node = selectNodes.GetItem(i) as FileItemNode;
                if (node != null && node.ExcludedState)
                {
                    includeNodes.Add(node);
                }
            }

            return includeNodes;
        }

        /// <summary>
        /// Unlike GetIncludeNodes, this accepts any tree node type that passes the filter, not only
        /// file nodes.
        /// </summary>
        private List<DRARINIXTreeNode> GetExcludeNodes()
        {
            List<DRARINIXTreeNode> excludeNodes = new List<DRARINIXTreeNode>();
            for (int i = 0; i < m_pTree.SelectedNodes.Count; i++)
            {
                DRARINIXTreeNode treeNode = m_pTree.SelectedNodes[i] as DRARINIXTreeNode;
                // The root, vector groups, blanked nodes and already excluded file nodes are
                // skipped, matching the filter used for the confirmation list.
                if (treeNode != null && treeNode != m_pTree.Nodes[0] && treeNode.GetNodeType() != NODETYPE.NT_VECTOR_GROUP && treeNode.ISBLANK == 0)
                {
                    if (treeNode is FileItemNode)
                    {
                        FileItemNode node = treeNode as FileItemNode;
                        if (node.ExcludedState)
                            continue;
                    }
                    excludeNodes.Add(treeNode);
                }
            }

            return excludeNodes;
        }

        /// <summary>
        /// Applies a show or hide change: the silhouette list for visibleState is cleared first,
        /// then display lists are regenerated the same way as for a layer toggle. Selection is
        /// cleared afterwards, and the section outline is rebuilt where the display control needs
        /// it.
        /// </summary>
        private void AfterShow_or_Hide(int visibleState)
        {
            ClearSilhoutteList(visibleState);

            if (IsDocumentInCoreProfileMode())
                ReGenerateAllEntities();
            else
            {
                CADRenderer.RegenerateGL(ENTITYTYPE.FACE);
                CADRenderer.RegenerateGL(ENTITYTYPE.EDGE);
                CADRenderer.RegenerateGL(ENTITYTYPE.POINT);
            }

            displayControl.ClearSelectedEntities();
            DisplayControl.RecreateSectionOutlineIfReqd();
        }

        /// <summary>
        /// Sends the silhouette clear to whichever display control matches the profile type. If
        /// DisplayControl is not of the expected class, the cast yields null and nothing is
        /// cleared.
        /// </summary>
        private void ClearSilhoutteList(int visibleState)
        {
            if (DisplayControl.DisplayControlProfileType == DISPLAYCONTROLPROFILE.COMPATIBILITYPROFILE)
            {
                Cad3DDisplayControl fglv = DisplayControl as Cad3DDisplayControl;

                if (fglv != null)
                    fglv.ClearSilhoutteList(visibleState);
            }
            else
            {
                Cad3DCoreProfileGLControl fglv = DisplayControl as Cad3DCoreProfileGLControl;

                if (fglv != null)
                    fglv.ClearSilhoutteList(visibleState);
            }          
        }

        /// <summary>
        /// Removes the node's key from m_dSearchEntityCollection and removes the list view item at
        /// the same index. This keeps the two aligned, since the mouse handler below maps a list
        /// item to its key by index. Only the first match is removed before the method returns.
        /// </summary>
        private void RemoveEntityFromSearchColl(DRARINIXTreeNode node)
        {
            foreach (string srcItem in m_dSearchEntityCollection)
            {
                if (srcItem == node.Key)
                {
                    int nIndex = m_dSearchEntityCollection.IndexOf(srcItem);
                    m_dSearchEntityCollection.RemoveAt(nIndex);

                    if (nIndex >= 0 )
                    {
                        drarinixEntityListView.Items.RemoveAt(nIndex);
                        drarinixEntityListView.Refresh();
                        return;
                    }
                }
            }      
        }

        /// <summary>
        /// Removes an excluded node and all of its descendants from the search results by recursing
        /// into every child that has children of its own. A null collection means no search list
        /// exists, so there is nothing to do.
        /// </summary>
        private void UpDateSearchEnityList(DRARINIXTreeNode ExclNode)
        {
            if (m_dSearchEntityCollection == null)
                return;

            RemoveEntityFromSearchColl(ExclNode);

            foreach (DRARINIXTreeNode childNode in ExclNode.Nodes)
            {
                if (childNode.Nodes.Count > 0)
                {
                    UpDateSearchEnityList(childNode);
                    RemoveEntityFromSearchColl(childNode);
                }
                else
                    RemoveEntityFromSearchColl(childNode);
            }
        }

        private void drarinixSearchEditBox_AfterExitEditMode(object sender, System.EventArgs e)
        {
            // Clearing the search text hides the results list. Text that is not empty leaves it as
            // it is.
            if (String.IsNullOrEmpty(drarinixSearchEditBox.Text))
                drarinixEntityListView.Visible = false;
        }

        /// <summary>
        /// Activating a result clears any tree selection first, so only the chosen search entity is
        /// shown as selected.
        /// </summary>
        private void drarinixEntityListView_ItemActivated(object sender, ItemActivatedEventArgs e)
        {
            if (e.Item != null)
            {
                if (m_pTree.SelectedNodes.Count >= 1)
                    CCECADDocumentUtilities.ClearSelectedTreeNodes(GetTree());

                ShowSelectedSearchEntity(e.Item.Index);
            }
        }

        private void drarinixEntityListView_MouseDown(object sender, MouseEventArgs e)
        {
            UltraListViewItem item = drarinixEntityListView.ItemFromPoint(e.Location);
            if (item == null)
                return;

            // The clicked item's index is used to look up its node key in
            // m_dSearchEntityCollection, relying on the index alignment kept by
            // RemoveEntityFromSearchColl.
            DRARINIXTreeNode node = (DRARINIXTreeNode)m_pTree.GetNodeByKey((string)(m_dSearchEntityCollection[item.Index]));
            if (node == null)
                return;

            if (e.Button == MouseButtons.Left)
            {
                // Clicking the entity that is already active and selected does nothing, so its
                // selection is not cleared and redone.
                if (node == m_pTree.ActiveNode && node.Selected)
                    return;

                if (m_pTree.SelectedNodes.Count >= 1)
                    CCECADDocumentUtilities.ClearSelectedTreeNodes(m_pTree);

                ShowSelectedSearchEntity(item.Index);
            }
            else if (e.Button == MouseButtons.Right)
            {
                // A right click selects only the clicked result, in both the tree and the list,
                // before the context menu is built for its node.
                if (m_pTree.SelectedNodes.Count >= 1)
                    CCECADDocumentUtilities.ClearSelectedTreeNodes(m_pTree);

                drarinixEntityListView.SelectedItems.Clear();
                drarinixEntityListView.SelectedItems.Add(item);
                drarinixEntityListView.ActiveItem = item;
                PopulateContextMenu(node, drarinixEntityListView);
            }
        }

        /// <summary>
        /// The combo's SelectedIndex is cast straight to CCEANGULARUNITS, so item order in the
        /// combo must match the enum's order. Enum.Parse throws if the returned unit text is not an
        /// AngularUnits member name.
        /// </summary>
        private void drarinixAngularUnitComboBox_ValueChanged(object sender, System.EventArgs e)
        {
            m_eAngularDisplayUnits = (CCEANGULARUNITS)drarinixAngularUnitComboBox.SelectedIndex;
            AngularUnits labelUnit = (AngularUnits)Enum.Parse(typeof(AngularUnits), GetDocumentDisplayAngularUnitAsString());
            DRARINIXUnitLabel.SetUnit(labelUnit);
            if (ActiveFeature != null)
            {
                // WPF labels are updated only while a feature is active. The WinForms label above
                // is updated every time.
                SetWPFUnitLabels(labelUnit);
            }

            for (int i = 1; i <= 2; i++)
            {
                Refresh();
            }
            if (FloatingFeatureWindow != null)
                FloatingFeatureWindow.Refresh();
        }

        /// <summary>
        /// Sets up the form when it loads. For CAP and STEP documents, the Curves and Sheets
        /// reference items are disabled. The handler also loads units, hooks the Shown handler and
        /// enables attachments only for documents without a parent. For UNIGRAPHICS files it fills
        /// the layer list.
        /// </summary>
        private void CADDocumentBase_Load(object sender, System.EventArgs e)
        {
            if (CADDOCUMENTSUBTYPE == CADDOCSUBTYPE.CADDOC_CAP || CADDOCUMENTSUBTYPE == CADDOCSUBTYPE.STEP)
            {
                ReferencesListView.Items["Curves"].Enabled = false;
                ReferencesListView.Items["Sheets"].Enabled = false;
            }

            LoadUnitCombobox();
            // The Shown handler is hooked here, at load, so the splitter and preview-image work in
            // CADDocumentBase_Shown runs once the form is first shown.
            Shown += new EventHandler(CADDocumentBase_Shown);
            if (ParentDocument == null)
                ShowAttachmentsOption();
            SetNamedViews();

            DisplayControl.SetFullScreenModeToolOn(MainApplication.IsFullScreenMode);

            // The preview pane is built only when the setting returns exactly "Yes".
            // CADDocumentBase_Shown checks the split container for null for this reason.
            if (MainApplication.ShowPreviewPane() == "Yes")
                InitializePreviewPane();

            (documentToolbarsManager.Tools["TreeContextMenu"] as PopupMenuTool).Tools["Variants"].BeforeToolDropdown += new BeforeToolDropdownEventHandler(BeforeVariantsContextMenuDropdown);

            if (GetCADFileFormat() == "UNIGRAPHICS")
            {
                Populate_LayerEntityListMap(GetRootNode());

                // With no layers, the layers tool is hidden and the list stays empty.
                if (m_Layer_EntityListMap.Count == 0) // No of Layers
                {
                    EntityToolbarsManager.Toolbars[0].Tools["LayersPopupControlContainer"].SharedProps.Visible = false;
                    return;
                }
                else if (m_Layer_EntityListMap.Count > 0)
                {
                    EntityToolbarsManager.Toolbars[0].Tools["LayersPopupControlContainer"].SharedProps.Visible = true;
                    // Fill the List....
                    foreach (KeyValuePair<string, List<DRARINIXTreeNode>> entry in m_Layer_EntityListMap)
                    {
                        UltraListViewItem item = new UltraListViewItem(entry.Key);
                        item.Value = entry.Key;
                        // Every layer starts checked, matching the initial render state of its
                        // entities.
                        item.CheckState = CheckState.Checked;
                        LayersListView.Items.Add(item);
                    }

                    // The list height is the item count times 19, so five layers give 95. This
                    // sizes the list to its items.
                    LayersListView.Size = new Size(LayersListView.Size.Width, LayersListView.Items.Count * 19);
                }
            }
        }

        /// <summary>
        /// Follows the same steps as the angular handler, but for linear units. m_eDisplayUnits is
        /// set before the unit text is read back for the label, the drop-down button and
        /// SetDisplayUnits. Item order in the combo must match CCEUNITS.
        /// </summary>
        private void drarinixLinearUnitComboBox_ValueChanged(object sender, System.EventArgs e)
        {
            m_eDisplayUnits = (CCEUNITS)drarinixLinearUnitComboBox.SelectedIndex;
            LinearUnits labelUnit = (LinearUnits)Enum.Parse(typeof(LinearUnits), GetDocumentDisplayUnitAsString());
            DRARINIXUnitLabel.SetUnit(labelUnit);
            if (ActiveFeature != null)
            {
                SetWPFUnitLabels(labelUnit);
            }

            UnitsDropDownBtn.Text = GetDocumentDisplayUnitAsString();
            SetDisplayUnits();
            if (FloatingFeatureWindow != null)
                FloatingFeatureWindow.Refresh();

            for (int i = 1; i <= 2; i++)
            {
                Refresh();
            }
        }

        /// <summary>
        /// The unit of the WPF unit labels of a feature, in a method of its own: the WinForms path does not load
        /// the WPF assemblies (which Mono does not have) unless a feature uses them.
        /// </summary>
        private static void SetWPFUnitLabels(LinearUnits unit)
        {
            WPFUnitLabel.SetUnit(unit);
        }

        /// <summary>
        /// Angular overload of the method above, isolated from the callers for the same reason.
        /// </summary>
        private static void SetWPFUnitLabels(AngularUnits unit)
        {
            WPFUnitLabel.SetUnit(unit);
        }

        private void SetDisplayUnits()
        {
            // Matching is done on the unit's text. Any unit not listed falls back to the
            // millimetre label.
            switch (GetDocumentDisplayUnitAsString())
            {
                case "inch":
                    displayUnitsTextLabel.Text = "Display Units (inch, pound)";
                    break;
                case "m":
                    displayUnitsTextLabel.Text = "Display Units (m, kg)";
                    break;
                case "cm":
                    displayUnitsTextLabel.Text = "Display Units (cm, gm)";
                    break;
                case "mm":
                    displayUnitsTextLabel.Text = "Display Units (mm, gm)";
                    break;
                default:
                    displayUnitsTextLabel.Text = "Display Units (mm, gm)";
                    break;
            }
        }

        /// <summary>
        /// The selected index is stored as the document precision every time. The spin controls get
        /// the new precision, and the form is refreshed, only while a feature is active.
        /// </summary>
        private void drarinixDecimalPlacesComboBox_ValueChanged(object sender, System.EventArgs e)
        {
            m_DocumentPrecession = drarinixDecimalPlacesComboBox.SelectedIndex;
            if (ActiveFeature != null)
            {
                DRARINIXNumericSpinControl.SetPrecession(m_DocumentPrecession);
                for (int i = 1; i <= 2; i++)
                {
                    Refresh();
                }
            }
        }

        /// <summary>
        /// A right click on an attachment selects only that item and opens the context menu at the
        /// click point. Clicks on empty space do nothing.
        /// </summary>
        private void drarinixAttachmentstabListView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                UltraListViewItem item = drarinixAttachmentstabListView.ItemFromPoint(e.X, e.Y);
                if (item != null)
                {
                    drarinixAttachmentstabListView.SelectedItems.Clear();
                    drarinixAttachmentstabListView.SelectedItems.Add(item);
                    drarinixAttachmentstabListView.ActiveItem = item;
                    contextMenuStrip1.Show(drarinixAttachmentstabListView, e.X, e.Y);
                }
            }
        }

        /// <summary>
        /// The paint and resize handlers are detached before Close and Dispose. Any paint or resize
        /// raised while the form is torn down then no longer reaches them.
        /// </summary>
        public override void CloseDocument()
        {
            if (DisplayControl != null)
            {
                DisplayControl.Paint -= DisplayControl.OpenGlDisplayControl_Paint;
                DisplayControl.Resize -= DisplayControl.OpenGlDisplayControl_Resize;
            }

            Close();
            Dispose();
        }

        /// <summary>
        /// Sets Visible to bShow on every folder node that holds no data, directly or through its
        /// subfolders. Folders that hold data are not touched. If a search is active, the search
        /// results are rebuilt afterwards, since the visible tree has changed.
        /// </summary>
        private void ShowHideEmptyFolderNodes(bool bShow)
        {
            DRARINIXTreeNode pCurNode = GetTree().Nodes[0] as DRARINIXTreeNode;

            List<NODETYPE> nts = new List<NODETYPE>(1);
            nts.Add(NODETYPE.FOLDERNODE);
            Dictionary<DRARINIXTreeNode, NODETYPE> nodes = new Dictionary<DRARINIXTreeNode, NODETYPE>();
            // GetNodesOfTypes fills the dictionary with the folder nodes found from the first tree
            // node. Their values are not used below.
            pCurNode.GetNodesOfTypes(nts, true, ref nodes);
            nts.Clear();
            foreach (KeyValuePair<DRARINIXTreeNode, NODETYPE> kvp in nodes)
            {
                if (!HasDataNodes(kvp.Key as DRARINIX.MelveTor.FolderItemNode))
                    kvp.Key.Visible = bShow;
            }
            nodes.Clear();

            if (drarinixSearchEditBox.Text != String.Empty)
                SearchEntityAddToList(drarinixSearchEditBox.Text);
        }

        /// <summary>
        /// Example: a folder holding an empty subfolder and a file node returns true. A folder
        /// holding only empty subfolders returns false. A folder with no children at all returns
        /// false straight away.
        /// </summary>
        private bool HasDataNodes(FolderItemNode selFolderNode)
        {
            if (selFolderNode.Nodes.Count < 1)
                return false;

            for (int i = 0; i < selFolderNode.Nodes.Count; i++)
            {
                DRARINIXTreeNode pnode = selFolderNode.Nodes[i] as DRARINIXTreeNode;
                // A child that is not a folder, or a subfolder that has data, gives the folder
                // data. Empty subfolders are passed over, and the next child is examined.
                if (pnode.GetNodeType() != NODETYPE.FOLDERNODE)
                    return true;
                else
                {
                    if (HasDataNodes(pnode as FolderItemNode))
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Resets the entity toolbar to its default state: tooltips offer to hide the reference
        /// geometry, and the excluded-items tool is unchecked and offers to show them. The model
        /// tree is then turned on or off according to the saved CAD settings.
        /// </summary>
        private void DefaultTreeSettings()
        {
            EntityToolbarsManager.Tools["Point"].SharedProps.ToolTipText = "Hide Point";
            EntityToolbarsManager.Tools["Axis"].SharedProps.ToolTipText = "Hide Axis";
            EntityToolbarsManager.Tools["Plane"].SharedProps.ToolTipText = "Hide Plane";
            EntityToolbarsManager.Tools["C-Sys"].SharedProps.ToolTipText = "Hide C-Sys";
            EntityToolbarsManager.Tools["ExcludedItem"].SharedProps.ToolTipText = "Show Excluded";
            ToolbarUtility.SetToolCheckState(EntityToolbarsManager, "ExcludedItem", false);

            if (CADSettings.m_CADSettings.TreeViewOnOff.TreeView == true)
            {
                DisplayControl.ModelTreeCheckState = true;
                DisplayControl.ModelTreeToolTip = "Hide Model Tree";
                TreeOn();
            }
            else
            {
                DisplayControl.ModelTreeCheckState = false;
                DisplayControl.ModelTreeToolTip = "Show Model Tree";
                TreeOff();
            }
        }

        private void CADDocumentBase_Shown(object sender, EventArgs e)
        {
            // The split container exists only when the preview pane was built at load. The
            // splitter is placed 200 pixels above the form's bottom, giving the preview about that
            // much height.
            if (ModelTree_PreViewPane_Splitcontainer != null)
                ModelTree_PreViewPane_Splitcontainer.SplitterDistance = Height - 200;

            // Without the source file on disk, there is no recent-file preview to store, so the
            // rest is skipped.
            if (!File.Exists(SourceFileName))
                return;

            string imagpath = (GetTree().Nodes[0] as FileItemNode).GetPreviewImage();
            // With no stored preview image, the view is drawn and captured as the recent-file
            // image. Otherwise, the existing image is copied from the temporary folder.
            if (string.IsNullOrEmpty(imagpath))
            {
                RefreshDisplay();
                CaptureImageForRecentFilesList(SourceFileName);
            }
            else
                GeneralSettings.RecentFileList_new.CopyPreviewImageFromTempFolder(imagpath, SourceFileName);

            GeneralSettings.RecentFileList_new.RestoreRecentFiles();
        }

        /// <summary>
        /// Puts the model tree panel in the top half of a fixed horizontal splitter. A tab control
        /// holding the preview image goes in the bottom half, and the splitter is placed in
        /// splitContainer2's first panel. The splitter distance is set later, in
        /// CADDocumentBase_Shown, once the form has its height.
        /// </summary>
        public void InitializePreviewPane()
        {
            ModelTree_PreViewPane_Splitcontainer = new SplitContainer();
            ModelTree_PreViewPane_Splitcontainer.Dock = DockStyle.Fill;
            ModelTree_PreViewPane_Splitcontainer.Orientation = Orientation.Horizontal;
            ModelTree_PreViewPane_Splitcontainer.IsSplitterFixed = true;
            ModelTree_PreViewPane_Splitcontainer.Panel1.Controls.Add(modelTreePanelContainer);
            ModelTree_PreViewPane_Splitcontainer.SplitterWidth = 2;

            // The tab control, label and image box are created before tabctrl is added to the
            // panel below.
            InitializeTabControl();
            InitializeNoImageLabel();
            InitializePreviewImageBox();

            Panel pnl = new Panel();
            pnl.Dock = DockStyle.Fill;
            pnl.Controls.Add(tabctrl);

            ModelTree_PreViewPane_Splitcontainer.Panel2.Controls.Add(pnl);

            splitContainer2.Panel1.Controls.Add(ModelTree_PreViewPane_Splitcontainer);
        }
    }
}
