/*
 * Drives the tree view's context-menu tools for a CAD document and turns tree selections into
 * highlighted entities in the display. Each Populate method reads the given node and
 * m_pTree.SelectedNodes. It weighs node type, excluded state, the ISBLANK and ISVISIBILE flags,
 * ParentDocument and settings, then sets the enabled or visible state of named tools on
 * documentToolbarsManager. m_Tree_AfterSelect sends a selection either to the active feature's
 * ITreeEvents handler or to HighlightSelectedNode, which builds Pair entries for DisplayControl.
 * The remaining methods gather excluded file nodes, test expansion, and build new documents by
 * copying an existing file node into another MelveTor exchange object, where ReadAllObjects must
 * run before the start-up object is processed.
 */
#region Using Directives

using System;
using System.Reflection;
using System.Collections.Generic;
using System.Drawing;
using System.Web.UI;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Shared;
using UnifiedInterop;


using DRARINIX.CybeLor;
using DRARINIX.LorlaLio;
using DRARINIX.MelveTor;
using DRARINIX.Drivers;
using DRARINIX.EnSuiteUIUtility;
using DraveTia;

#endregion

namespace DRARINIX.CADDocuments
{
    public partial class CADDocumentBase : FormatDocumentBase, IPrintableDocument
    {
        #region EVENT_HANDLERS
        /// <summary>
        /// Enable/Disable Open Menu 
        /// </summary>
        /// <param name="node"></param>
        protected virtual void PopulateTreeOpenMenu(DRARINIXTreeNode node)
        {
            // fiNode is null for any node that is not a file item; it drives both the caption
            // choice and the missing-file test further down.
            FileItemNode fiNode = node as FileItemNode;
            if (fiNode != null)
            {
                // In quick view mode a non-assembly file gets the plain caption; assemblies, and
                // every file outside quick view, get "Open for view".
                if (QuickViewMode && !fiNode.IsAssembly)
                {
                    SetToolCaptionText("TreeOpen", "&Open");
                }
                else
                {
                    //open for view
                    SetToolCaptionText("TreeOpen", "&Open for view");
                }
            }
            else
            {
                // Non-file nodes reset the caption, so a caption set for an earlier file node does
                // not carry over.
                SetToolCaptionText("TreeOpen", "&Open");
            }

            // state is raised only inside the count check, so selecting more than one node always
            // leaves TreeOpen disabled.
            bool state = false;
            if (m_pTree.SelectedNodes.Count <= 1)
            {
                // For a leaf other than the root, entity nodes are enabled; file nodes are enabled
                // only when the structure-only setting is on, the node's ISBLANK is not -1 and
                // IsFileMissing does not return -1.
                if (node.HasVisibleNodes == false && node != m_pTree.Nodes[0])
                {
                    bool tvShowStructure = CADSettings.m_CADSettings.TreeViewOnOff.ShowOnlyAsmStructure;
                    NODETYPE asmNodeType = node.GetNodeType();
                    if (asmNodeType == NODETYPE.ENTITYNODE)
                        state = true;
                    // The fiNode null test keeps IsFileMissing from being called on a non-file
                    // node of FILENODE type.
                    if (tvShowStructure && asmNodeType == NODETYPE.FILENODE && node.ISBLANK != -1 && fiNode != null && fiNode.IsFileMissing() != -1)
                        state = true;
                }
                else if (node != m_pTree.Nodes[0])
                {
                    // Any non-root node that has visible children can be opened.
                    state = true;
                }
                // These two checks run last, so folder nodes and excluded file nodes are disabled
                // whatever the earlier branches decided.
                if ((node as FolderItemNode) != null)
                    state = false;
                if ((node as FileItemNode) != null && (node as FileItemNode).ExcludedState == true)
                    state = false;


            }
            // The result is applied once, after all overrides, so the tool reflects only the final
            // value of state.
            ToolbarUtility.SetToolEnableState(documentToolbarsManager, "TreeOpen", state);
        }

        /// <summary>
        /// Enable/Disable Show/Hide Menu 
        /// </summary>
        /// <param name="node"></param>
        protected void PopulateShow_HideMenus(DRARINIXTreeNode node)
        {

            // All three flags start false, so any branch that is skipped, such as the whole block
            // when ParentDocument is set, hides every one of these tools.
            bool showState = false;
            bool hideState = false;
            bool showAllChildState = false;

            if (ParentDocument == null)
            {


                // The root node is cast to FileItemNode, so whether the tree shows an assembly is
                // read from the root, not from the selected node.
                bool isAssembly = (node.RootNode as FileItemNode).IsAssembly;
                int selectedNodeCount = m_pTree.SelectedNodes.Count;
                if (node != null)
                {
                    // Selecting the root counts as no selection. Show and Hide stay hidden, and
                    // ShowAllChildren is offered only when the root is an assembly.
                    if (node.Key == m_pTree.Nodes[0].Key)
                    {
                        //No selection
                        showState = hideState = false;
                        if (isAssembly)
                            showAllChildState = true;

                    }
                    else
                    {
                        if (isAssembly)
                        {
                            // The selection walk fills the three flags by reference; the values
                            // set above act as its starting point.
                            Show_or_Hide_Menu(selectedNodeCount, node, true, ref showState, ref hideState, ref showAllChildState);
                        }
                        else if (ParentDocument == null)
                        {
                            Show_or_Hide_Menu(selectedNodeCount, node, false, ref showState, ref hideState, ref showAllChildState);
                        }
                        else
                        {
                            showAllChildState = hideState = showState = false;
                        }
                    }
                }
            }

            // Feature nodes never get Show or Hide, even after the selection walk raised them;
            // ShowAllChildren is left as computed.
            if (node.GetNodeType() == NODETYPE.FEATURENODE)
                showState = hideState = false;

            // These tools are shown or hidden rather than enabled or disabled.
            ToolbarUtility.SetToolVisibleState(documentToolbarsManager, "Show", showState);
            ToolbarUtility.SetToolVisibleState(documentToolbarsManager, "Hide", hideState);
            ToolbarUtility.SetToolVisibleState(documentToolbarsManager, "ShowAllChildren", showAllChildState);
        }
        /// <summary>
        /// Walks the selected nodes, skipping blank and excluded ones, and raises the flags by
        /// reference. Example: a hidden part (ISVISIBILE 0) and then a visible part (-1) set show
        /// and then hide, and the loop returns with both true. An assembly file node sets
        /// ShowAllChildren and forces show back to false on that and every later pass, because
        /// isMultipleAssyNodesSelected is never reset.
        /// </summary>
        private void Show_or_Hide_Menu(int selectedNodeCount, DRARINIXTreeNode node, bool isAssembly, ref bool show, ref bool hide, ref bool ShowAllChildren)
        {
            // With no selection the caller's flags pass through unchanged.
            if (selectedNodeCount > 0)
            {
                bool isMultipleAssyNodesSelected = false;
                // there is selection
                NodeEnumerator enumer = m_pTree.SelectedNodes.GetEnumerator();
                while (enumer.MoveNext())
                {
                    DRARINIXTreeNode current = enumer.Current as DRARINIXTreeNode;
                    FileItemNode currentFileItemNode = current as FileItemNode;
                    // Blank nodes take no part in any of the three flags.
                    if (current.ISBLANK == -1) //ignore for blank node
                        continue;
                    if (currentFileItemNode != null)
                        if (currentFileItemNode.ExcludedState == true)
                            continue;
                    // Assembly file nodes count toward ShowAllChildren instead of Show; other
                    // nodes raise show only when hidden.
                    if (currentFileItemNode != null && currentFileItemNode.IsAssembly)
                    {
                        isMultipleAssyNodesSelected = true;
                        ShowAllChildren = true;
                    }
                    else if (current.ISVISIBILE == 0 && show == false) // curNode is not visible
                        show = true; // show
                    // This test also runs for assembly nodes, so a visible assembly still makes
                    // Hide available.
                    if (current.ISVISIBILE == -1)//curNode is visible
                        hide = true;
                    // Once any assembly has been seen, show is cleared on every following pass,
                    // even if a later hidden part set it.
                    if (isMultipleAssyNodesSelected)
                        show = false;
                    // When both flags are up nothing later can change them except the assembly
                    // reset, so the walk stops early.
                    if (show && hide) // if anyone contradicts dont set and return
                        return;
                }
            }

        }
        /// <summary>
        /// Enable/Disable Include/Exclude Menu 
        /// </summary>
        /// <param name="node"></param>
        private void PopulateIncludeExcludeMenus(DRARINIXTreeNode node)
        {
            // Include is shown when any selected file is excluded. Exclude is shown unless every
            // selected node is an excluded or non-zero-ISBLANK file node.
            bool bExcludeState = true;
            bool bIncludeState = false;

            //Include
            bIncludeState = IsAnyExludeditemInSelection();

            // exclude
            bExcludeState = !IsAllSelNodesExcluded();
            FileItemNode fiNode = node as FileItemNode;
            // The root file node means nothing is selected, so both tools are hidden.
            if (fiNode != null && fiNode.Key == m_pTree.Nodes[0].Key) // no selection
            {
                bExcludeState = false;
                bIncludeState = false;
            }
            // This and the feature check come after the selection tests, so they override whatever
            // those returned.
            if (ParentDocument != null) // In part document, exclude funnctionality should not be there
            {
                bExcludeState = false;
                bIncludeState = false;
            }
            if (node.GetNodeType() == NODETYPE.FEATURENODE)
            {
                bExcludeState = false;
                bIncludeState = false;
            }

            // Visible and enabled are set together, so a hidden tool is also disabled.
            ToolbarUtility.SetToolVisibleState(documentToolbarsManager, "Include", bIncludeState);
            ToolbarUtility.SetToolEnableState(documentToolbarsManager, "Include", bIncludeState);

            ToolbarUtility.SetToolVisibleState(documentToolbarsManager, "Exclude", bExcludeState);
            ToolbarUtility.SetToolEnableState(documentToolbarsManager, "Exclude", bExcludeState);
        }

        /// <summary>
        /// Scans the selection and stops at the first excluded file node; an empty selection or one
        /// with no file nodes returns false.
        /// </summary>
        private bool IsAnyExludeditemInSelection()
        {
            bool res = false;

            for (int i = 0; i < m_pTree.SelectedNodes.Count; i++)
            {
                FileItemNode fi = m_pTree.SelectedNodes[i] as FileItemNode;
                if (fi != null)
                {
                    if (fi.ExcludedState == true)
                    {
                        res = true;
                        break;
                    }
                }
            }
            return res;
        }
        /// <summary>
        /// Counts selected file nodes that are excluded or whose ISBLANK is non-zero and compares
        /// the count with the selection size. Example: two excluded files plus one entity node give
        /// 2 against 3, so false and Exclude is shown. An empty selection gives 0 == 0, true, so
        /// Exclude is hidden.
        /// </summary>
        private bool IsAllSelNodesExcluded()
        {

            int cnt = 0;
            for (int i = 0; i < m_pTree.SelectedNodes.Count; i++)
            {
                FileItemNode fi = m_pTree.SelectedNodes[i] as FileItemNode;
                if (fi != null)
                {
                    if (fi.ExcludedState == true || fi.ISBLANK != 0)
                        cnt++;
                }
            }
            return cnt == m_pTree.SelectedNodes.Count;
        }

        /// <summary>
        /// To Enable/Disable Unblank/Browse tools
        /// </summary>
        /// <param name="node"></param>
        private void PopulateUnBlank_or_MissingMenus(DRARINIXTreeNode node)
        {
            if (ParentDocument != null)//if this data structure is a part of assy document treeview, this shoud not be enabled
            {
                // Both tools are hidden before the selection is looked at, and the method ends
                // here.
                ToolbarUtility.SetToolVisibleState(documentToolbarsManager, "Browse", false);
                ToolbarUtility.SetToolVisibleState(documentToolbarsManager, "UnBlank", false);
                return;
            }

            int count = m_pTree.SelectedNodes.Count;
            bool state = false;

            // With a selection, only the first node whose ISBLANK is -1 decides the result. If it
            // is an excluded file, state stays false; otherwise UnBlank is shown. Later nodes are
            // not examined.
            if (count > 0)
            {
                NodeEnumerator enumer = m_pTree.SelectedNodes.GetEnumerator();
                while (enumer.MoveNext())
                {
                    DRARINIXTreeNode current = enumer.Current as DRARINIXTreeNode;
                    if (current.ISBLANK == -1)
                    {
                        if (current as FileItemNode != null &&
                            (current as FileItemNode).ExcludedState == true)
                        {
                            break;
                        }
                        state = true; //atleast one demotable part
                        break;
                    }
                }
            }
            else
            {
                // With nothing selected the given node is used instead; a blank node that is not a
                // file item leaves state false.
                if (node.ISBLANK == -1) //Demotable
                {
                    if (node as FileItemNode != null &&
                           (node as FileItemNode).ExcludedState == false)
                        state = true;
                }
            }

            //  Set Unblank
            ToolbarUtility.SetToolVisibleState(documentToolbarsManager, "UnBlank", state);


            //Enable/Disable Browse tools// select single selection only
            if (count <= 1)
            {
                // Browse is only reconsidered for a file node when at most one node is selected.
                // When its file or variant is missing, Browse is shown only if UnBlank is not;
                // otherwise its visibility is left as it was.
                FileItemNode aNode = node as FileItemNode;
                if (aNode != null)
                {
                    // OriginalDataObject is taken as a FileItemObject to read the missing-file
                    // status; the -1 result is the one that counts as missing here.
                    short fileMissingStat = (aNode.OriginalDataObject as FileItemObject).IsFileMissing();
                    bool varMissingStat = aNode.Variant.Missing;
                    // set Browse
                    if (fileMissingStat == -1 || varMissingStat == true)
                        ToolbarUtility.SetToolVisibleState(documentToolbarsManager, "Browse", !state);
                }
            }
        }

        /// <summary>
        /// Enable/Disable Expand/Collapse Menu 
        /// </summary>
        /// <param name="node"></param>
        private void PopulateExpand_CollapseMenus(DRARINIXTreeNode node)
        {
            // Expand is enabled when some expandable level below the node is still collapsed.
            // Collapse is enabled whenever the node itself is expanded. A node without visible
            // children gets neither.
            bool bExpandState = false, bCollapseState = false;
            if ((node as DRARINIXTreeNode).HasVisibleNodes)
            {
                bool bIsFullyExpanded = false;
                // The flag starts false and IsNodeFullyExpanded leaves it untouched for a
                // collapsed node, so a collapsed node with children enables Expand.
                IsNodeFullyExpanded(node as DRARINIXTreeNode, ref bIsFullyExpanded);
                if (bIsFullyExpanded == false)
                {
                    bExpandState = true;
                }

                if (IsNodeFullyCollapsed(node as DRARINIXTreeNode) == false)
                    bCollapseState = true;
            }

            ToolbarUtility.SetToolEnableState(documentToolbarsManager, "Expand", bExpandState);
            ToolbarUtility.SetToolEnableState(documentToolbarsManager, "Collapse", bCollapseState);
        }

        /// <summary>
        /// Enable/Disable ExpandAll/CollapseAll Menu 
        /// </summary>
        private void PopulateExpandAll_CollapseAllMenus()
        {
            // The handler is detached while the selection is cleared so that Clear does not run
            // the highlight logic in m_Tree_AfterSelect, and it is reattached right after; the
            // order of these three lines matters.
            m_pTree.AfterSelect -= m_Tree_AfterSelect;
            m_pTree.SelectedNodes.Clear();
            m_pTree.AfterSelect += m_Tree_AfterSelect;

            DRARINIXTreeNode rootNode = m_pTree.Nodes[0] as DRARINIXTreeNode;
            // The display's entity selection is cleared as well, keeping it in step with the now
            // empty tree selection.
            DisplayControl.ClearSelectedEntities();
            //Shows dotted highlight for selected node, need to clear it
            (m_pTree.Override as Infragistics.Win.UltraWinTree.UltraTreeOverride).ResetActiveNodeAppearance();

            bool bExpandState = false, bCollapseState = false;
            // The root is tested with HasExpansionIndicator, unlike PopulateExpand_CollapseMenus,
            // which tests HasVisibleNodes.
            if (rootNode != null && rootNode.HasExpansionIndicator)
            {
                bool bIsFullyExpanded = false;
                IsNodeFullyExpanded(rootNode, ref bIsFullyExpanded);
                if (bIsFullyExpanded == false)
                {
                    bExpandState = true;
                }

                if (IsNodeFullyCollapsed(rootNode) == false)
                    bCollapseState = true;
            }

            // These apply to the whole tree from the root, unlike Expand and Collapse, which
            // follow the clicked node.
            ToolbarUtility.SetToolEnableState(documentToolbarsManager, "ExpandAll", bExpandState);
            ToolbarUtility.SetToolEnableState(documentToolbarsManager, "CollapseAll", bCollapseState);
        }

        /// <summary>
        /// Method to update the properties menu in the context menu
        /// </summary>
        /// <param name="node"></param>
        private void PopulatePropertyMenu(DRARINIXTreeNode node)
        {
            // Properties is offered only for a single or empty selection. It covers a non-excluded
            // file node, a node whose parent file is not excluded, and a feature node whose parent
            // is not a file item. A feature under a file node is caught by the second branch
            // first.
            bool state = false;

            if (m_pTree.SelectedNodes.Count <= 1)
            {
                if (node is FileItemNode)
                {
                    if (!(node as FileItemNode).ExcludedState)
                        state = true;
                }
                else if (node.Parent is FileItemNode)
                {
                    // For a non-file node whose parent is a FileItemNode, properties are
                    // offered only when that owning file is not excluded.
                    if (!(node.Parent as FileItemNode).ExcludedState)
                        state = true;
                }
                else if (node.GetNodeType() == NODETYPE.FEATURENODE)
                    state = true;

            }

            // Only enablement is changed here; visibility is handled by
            // SetTreeContextMenuVisibleState.
            ToolbarUtility.SetToolEnableState(documentToolbarsManager, "Properties", state);
        }

        /// <summary>
        /// Uses the tree's ActiveNode rather than the event arguments. Excluded file nodes return
        /// before the spin center or any highlight is touched.
        /// </summary>
        protected virtual void m_Tree_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
        {
            DRARINIXTreeNode selectedNode = m_pTree.ActiveNode as DRARINIXTreeNode;
            if (selectedNode == null)
                return;

            if (selectedNode is FileItemNode && (selectedNode as FileItemNode).ExcludedState == true)
                return; //No actions for excluded Nodes,v9 spin highlihjcts for excldued items if selected

            bool HighlightRequired = false;

            // The spin center follows the active node before any highlighting takes place.
            DisplayControl.SelectSpinCenterFromTree(selectedNode);

            // When the active feature implements ITreeEvents it takes over selection handling
            // entirely, and its return value alone decides whether to redraw.
            ITreeEvents treeEvents = base.ActiveFeature as ITreeEvents;

            if (treeEvents != null)
            {
                HighlightRequired = treeEvents.OnTreeNodeSelected(sender, selectedNode);
            }
            else
            {
                HighlightRequired = HighlightSelectedNode(selectedNode);
            }

            // Override any settings made in OnTreeNodeSelect handlers
            (m_pTree.Override as Infragistics.Win.UltraWinTree.UltraTreeOverride).ActiveNodeAppearance.BackColor = SystemColors.ActiveCaption;
            (m_pTree.Override as Infragistics.Win.UltraWinTree.UltraTreeOverride).ActiveNodeAppearance.ForeColor = SystemColors.ActiveCaptionText;

            // NEED_DRAW_DISPLAY_NODES is set before RefreshDisplay so the refresh redraws display
            // nodes, such as feature annotations added in HighlightSelectedNode.
            if (HighlightRequired)
            {
                DisplayControl.NEED_DRAW_DISPLAY_NODES = true;
                DisplayControl.RefreshDisplay();
            }
        }

        /// <summary>
        /// Maps the node type to a Pair of an id and the node and adds it to the display selection.
        /// Feature nodes are instead handled in place through face highlighting. Unlisted types,
        /// and PMI of other subtypes, add nothing and return false.
        /// </summary>
        protected virtual bool HighlightSelectedNode(DRARINIXTreeNode SelectedNode)
        {
            if (SelectedNode == null)
                return false;
            bool handled = false;
            Pair selectedEntityPair = null;

            switch (SelectedNode.GetNodeType())
            {
                case NODETYPE.FILENODE:
                case NODETYPE.EXCLUDED:
                    {
                        // File and excluded nodes are paired with -1 as their id.
                        selectedEntityPair = new Pair(-1, SelectedNode);
                        break;
                    }
                case NODETYPE.ENTITYNODE:
                    {
                        // Entity nodes are paired with the value returned by GetOriginalBody.
                        EntityItemNode entityNode = SelectedNode as EntityItemNode;
                        selectedEntityPair = new Pair(entityNode.GetOriginalBody(), entityNode);
                        break;
                    }
                case NODETYPE.TESSELATION_FACESET:
                case NODETYPE.TESSELATION_LINESET:
                case NODETYPE.TESSELATION_POINTSET:
                    {
                        TesselationItemNode tessItemNode = SelectedNode as TesselationItemNode;
                        selectedEntityPair = new Pair(tessItemNode.NodeID, tessItemNode);
                        break;
                    }
                // Only the dimension, datum, datum target and GD&T subtypes listed here are
                // highlighted; any other PMI leaves the pair null.
                case NODETYPE.PMI:
                    PMIItemNode pmiItemNode = SelectedNode as PMIItemNode;
                    bool pmiHighlight = false;
                    ESDATASUBTYPE pmiSubType = pmiItemNode.GetEsDataSubType();
                    switch (pmiSubType)
                    {
                        case ESDATASUBTYPE.ES_DATA_SUBTYPE_DIMENSION_CIRCUMFERENTIAL:
                        case ESDATASUBTYPE.Dimension:
                        case ESDATASUBTYPE.ES_DATA_SUBTYPE_DIMENSION_ORDINATE:
                        case ESDATASUBTYPE.ES_DATA_SUBTYPE_DIMENSION_RADIAL:
                        case ESDATASUBTYPE.Datum:
                        case ESDATASUBTYPE.DatumTarget:
                        case ESDATASUBTYPE.GdtPmi:
                            pmiHighlight = true;
                            break;
                        default:
                            break;
                    }

                    if (pmiHighlight)
                    {
                        // m_NodeID goes through Convert.ToInt32, so a non-numeric id throws a
                        // FormatException here.
                        selectedEntityPair = new Pair(
                               Convert.ToInt32(pmiItemNode.m_NodeID),
                               pmiItemNode);
                    }

                    break;
                // All these display and cut-list types are treated as DisplayItemNode and paired
                // with their converted m_NodeID.
                case NODETYPE.DISPLAYNODE:
                case NODETYPE.OCCURRENCE:
                case NODETYPE.FEATUREDTMS:
                case NODETYPE.CUTLISTFEATURES:
                case NODETYPE.CUTLISTGROUPS:
                case NODETYPE.CUTLISTITEMS:
                case NODETYPE.CUTLISTINSTANCES:
                case NODETYPE.CUTLISTPROPERTIES:
                case NODETYPE.CUTLISTSUBPROPERTIES:
                case NODETYPE.CUTLISTUPDATEFEATURES:

                    selectedEntityPair = new Pair(
                        Convert.ToInt32((SelectedNode as DisplayItemNode).m_NodeID),
                        SelectedNode);

                    break;
                case NODETYPE.FEATURENODE:
                    // fetch bodyid ,faceids from Featurenode
                    FeatureItemNode featNode = SelectedNode as FeatureItemNode;
                    List<int> faceIdsList = new List<int>();
                    List<int> bodyidsList = new List<int>();
                    featNode.GetFaceAndBodyIDs(ref faceIdsList, ref bodyidsList);
                    string featureType = featNode.GetFeatureType();
                    // A thread feature that reports no bodies has its face list emptied and both
                    // lists refilled by the thread-specific lookup.
                    if (featureType.ToLower() == "thread" && bodyidsList.Count == 0)
                    {
                        faceIdsList.Clear();
                        featNode.GetThreadFeatureBodyAndFaceIDs(ref faceIdsList, ref bodyidsList);
                    }
                    // A visible hole, slot or pocket feature gets a new display node added to
                    // DisplayControl.m_DisplayNodes. The field keeps only the latest one, and the
                    // lower-case comparison also matches names such as "Hole".
                    if (featNode.ISVISIBILE == -1) //TO highlight the Annotation
                    {
                        switch (featureType.ToLower())
                        {
                            case "hole":
                                {
                                    m_featdisplaynode = new FeatureDisplayNode(featNode, this);
                                    DisplayControl.m_DisplayNodes.Add(m_featdisplaynode);
                                    break;
                                }
                            case "slot":
                                {
                                    m_slotfeaturedisplaynode = new SlotFeatureDisplayNode(featNode, this);
                                    DisplayControl.m_DisplayNodes.Add(m_slotfeaturedisplaynode);
                                    break;
                                }
                            case "pocket":
                                {
                                    m_pocketfeaturedisplaynode = new PocketFeatureDisplayNode(featNode, this);
                                    DisplayControl.m_DisplayNodes.Add(m_pocketfeaturedisplaynode);
                                    break;
                                }
                        }
                    }
                    //highlight feature faces
                    if (faceIdsList.Count > 0)
                        AddFeaturefacesToSelection(featNode, faceIdsList, bodyidsList);
                    // handled is true even when no faces were found, so m_Tree_AfterSelect still
                    // redraws.
                    handled = true;
                    break;
            }

            // Only the first pair-producing selection clears earlier entities; with several nodes
            // selected, the entities accumulate.
            if (selectedEntityPair != null)
            {
                if (!handled)
                {
                    if (m_pTree.SelectedNodes.Count == 1)
                        DisplayControl.ClearSelectedEntities();
                    handled = true;
                }

                DisplayControl.AddSelectedEntity(selectedEntityPair);
                // The pair is reset once added.
                selectedEntityPair = null;
            }
            return handled;

        }

        #endregion //EVENT_HANDLERS

        /// <summary>
        /// Function Highlights the faces of the feature in the entity.
        /// </summary>
        /// <param name="entityNode">Entity</param>
        /// <param name="faceIdsList">Faces of the feature present in entity</param>
        /// <param name="highLightEntity">List</param>
        private void HighlightFeatureFaces(EntityItemNode entityNode, List<int> faceIdsList, List<Pair> highLightEntity)
        {
            // For a solid or sheet body, reads each face's feature attribute, converts it to an
            // int and adds Pair(faceId, entityNode) when that id is in faceIdsList. Example: faces
            // 101 and 102 with attributes "7" and "9" and faceIdsList {9} add only (102, entity).
            // A null node or another body type adds nothing.
            if (entityNode != null)
            {
                int entityPtr = entityNode.GetOriginalBody();
                if (PsUtility.IsSolidBody(entityPtr) || PsUtility.IsSheetBody(entityPtr))
                {
                    List<int> faceList = new List<int>();
                    PsUtility.GetFaceList(entityPtr, ref faceList);
                    foreach (int faceId in faceList)
                    {
                        string strVal = string.Empty;
                        if (PsUtility.GetFeatureFaceAttribute(faceId, ref strVal))
                        {
                            if (faceIdsList.Contains(Convert.ToInt32(strVal)))
                            {
                                highLightEntity.Add(new Pair(faceId, entityNode));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds the faces of the feature to the display selection.
        /// </summary>
        /// <param name="featureNode"> Feature Node.</param>
        /// <param name="faceIdsList"> Face id list.</param>
        public void AddFeaturefacesToSelection(FeatureItemNode featureNode, List<int> faceIdsList, List<int> bodyIdsList)
        {
            // With more than one body id, each body is looked up under the file node that owns the
            // feature's parent entity. Otherwise only the parent entity is searched and
            // bodyIdsList is not read. The gathered faces then replace the current selection and
            // the display is refreshed.
            List<Pair> entityList = new List<Pair>();
            if (bodyIdsList.Count > 1)
            {
                FileItemNode fileNode = ((featureNode.OriginalParent as EntityItemNode).Parent as FileItemNode);
                for (int i = 0; i < bodyIdsList.Count; i++)
                {
                    // Body ids are looked up as strings; a lookup that yields no entity node is
                    // passed on as null, which HighlightFeatureFaces skips.
                    EntityItemNode entityNode = fileNode.GetNodeFromDataId(bodyIdsList[i].ToString()) as EntityItemNode;
                    HighlightFeatureFaces(entityNode, faceIdsList, entityList);
                }
            }
            else
            {
                EntityItemNode entityNode = featureNode.OriginalParent as EntityItemNode;
                HighlightFeatureFaces(entityNode, faceIdsList, entityList);
            }
            // Clearing first makes the feature faces the whole selection rather than an addition
            // to it.
            ClearSelectedEntities();
            AddSelectedEntity(entityList);
            entityList.Clear();
            base.RefreshDisplay();
        }


        /// <summary>
        /// Hovering gives the tree focus.
        /// </summary>
        private void m_pTree_MouseHover(object sender, System.EventArgs e)
        {
            m_pTree.Focus();
        }



        /// <summary>
        /// Sets Visible on every excluded file node under rootNode to bCheckedState, so checking
        /// shows them and unchecking hides them.
        /// </summary>
        private void ExcludeNodeStatus(DRARINIXTreeNode rootNode, bool bCheckedState)
        {
            List<DRARINIXTreeNode> excludeNodesList = new List<DRARINIXTreeNode>();

            CollectExcludedFileNodes(rootNode, ref excludeNodesList);
            foreach (DRARINIXTreeNode fn in excludeNodesList)
            {
                if (bCheckedState)
                {
                    // ITEM IS CHECKED
                    fn.Visible = true;
                }
                else
                {
                    // ITEM IS UN-CHECKED
                    fn.Visible = false;
                }
            }
            excludeNodesList.Clear();
            excludeNodesList = null;
        }

        /// <summary>
        /// Gathers file, excluded and assembly nodes below rootNode, keeps those that are excluded
        /// file items and recurses into the rest. An excluded node's subtree is therefore never
        /// searched.
        /// </summary>
        private void CollectExcludedFileNodes(DRARINIXTreeNode rootNode, ref List<DRARINIXTreeNode> excludeNodesList)
        {
            List<NODETYPE> types = new List<NODETYPE>(3)
                {
                    NODETYPE.FILENODE,
                    NODETYPE.EXCLUDED,
                    NODETYPE.NODETYPE_ASSEMBLY
                };
            Dictionary<DRARINIXTreeNode, NODETYPE> ChildNodes = new Dictionary<DRARINIXTreeNode, NODETYPE>();
            rootNode.GetAllNodesOfTypes(types, false, ref ChildNodes);
            types.Clear();


            // This keeps exiting the application from throwing InvalidOperationException.
            Dictionary<DRARINIXTreeNode, NODETYPE>.Enumerator nodelistenum = ChildNodes.GetEnumerator();
            // Every non-excluded match is searched again from itself, so nested assemblies are
            // covered to any depth.
            while (nodelistenum.MoveNext())
            {
                KeyValuePair<DRARINIXTreeNode, NODETYPE> pair = nodelistenum.Current;
                if ((pair.Key is FileItemNode) && ((pair.Key as FileItemNode).ExcludedState == true))
                {
                    excludeNodesList.Add(pair.Key);
                }
                else
                {
                    CollectExcludedFileNodes(pair.Key, ref excludeNodesList);
                }
            }
        }


        /// <summary>
        /// Only the node's own Expanded flag is checked, so an expanded node with collapsed
        /// descendants still counts as not fully collapsed.
        /// </summary>
        protected static bool IsNodeFullyCollapsed(DRARINIXTreeNode ultraTreeNode)
        {
            if (ultraTreeNode.Expanded == false)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Sets the flag true for an expanded node, then clears it and stops at the first child
        /// that has visible nodes but is collapsed, recursing into expanded children. A collapsed
        /// node leaves the flag as given, so callers must start it at false. Example: root
        /// expanded, child A expanded, grandchild B collapsed with visible children gives false.
        /// </summary>
        protected static void IsNodeFullyExpanded(DRARINIXTreeNode ultraTreeNode, ref bool fullyExpanded)
        {
            if (ultraTreeNode.Expanded == true)
            {
                fullyExpanded = true;
                foreach (UltraTreeNode child in ultraTreeNode.Nodes)
                {
                    if (child.HasVisibleNodes && child.Expanded == false)
                    {
                        fullyExpanded = false;
                        return;
                    }
                    else if (child.Nodes.Count > 0)
                    {
                        IsNodeFullyExpanded(child as DRARINIXTreeNode, ref fullyExpanded);
                        if (!fullyExpanded)
                            return;
                    }
                }
            }
        }

        /// <summary>
        /// An unknown tool key is ignored without error.
        /// </summary>
        protected void SetToolCaptionText(string toolKey, string caption)
        {
            if (documentToolbarsManager.Tools.Exists(toolKey))
                (this.documentToolbarsManager.Tools[toolKey].SharedProps as ToolPropsBase).Caption = caption;
        }

        /// <summary>
        /// Switches all four expand and collapse tools together.
        /// </summary>
        protected void SetTreeContextMenuEnableState(bool state)
        {
            ToolbarUtility.SetToolEnableState(documentToolbarsManager, "Expand", state);
            ToolbarUtility.SetToolEnableState(documentToolbarsManager, "ExpandAll", state);
            ToolbarUtility.SetToolEnableState(documentToolbarsManager, "Collapse", state);
            ToolbarUtility.SetToolEnableState(documentToolbarsManager, "CollapseAll", state);
        }

        /// <summary>
        /// Shows or hides the whole tree context menu set, including Properties, Browse, UnBlank
        /// and TreeOpen.
        /// </summary>
        protected void SetTreeContextMenuVisibleState(bool state)
        {
            ToolbarUtility.SetToolVisibleState(documentToolbarsManager, "Expand", state);
            ToolbarUtility.SetToolVisibleState(documentToolbarsManager, "ExpandAll", state);
            ToolbarUtility.SetToolVisibleState(documentToolbarsManager, "Collapse", state);
            ToolbarUtility.SetToolVisibleState(documentToolbarsManager, "CollapseAll", state);
            ToolbarUtility.SetToolVisibleState(documentToolbarsManager, "Properties", state);
            ToolbarUtility.SetToolVisibleState(documentToolbarsManager, "Browse", state);
            ToolbarUtility.SetToolVisibleState(documentToolbarsManager, "UnBlank", state);
            ToolbarUtility.SetToolVisibleState(documentToolbarsManager, "TreeOpen", state);
        }

        /// <summary>
        /// Strips invalid characters from the name, lets OpenDocumentNewNode create the new
        /// document into newDocument, then copies existingNode into that document's MelveTor
        /// object. Progress is completed only after the copy. Returns the new root file node.
        /// </summary>
        public FileItemNode CreateNewDocumentFromExistingFileNode(FileItemNode existingNode, string newDocName, ref CADDocumentBase newDocument)
        {
            string newDocPath = FileDialogs.RemoveInvalidCharacters(newDocName);

            DRARINIXProgress progress = new DRARINIXProgress();
            // create new prt or asm document ...
            OpenDocumentNewNode(newDocPath, ref newDocument);
            MelveTor.MelveTor newDocExchangeObj = newDocument.GetMelveTorObject();
            FileItemNode copyNode = CreateCopyofExistingNodeInNewExchange(existingNode, newDocExchangeObj, progress);
            progress.ProcessCompleted();
            return copyNode; // new FileItemNode for "newDocPath"
        }
        /// <summary>
        /// Like CreateNewDocumentFromExistingFileNode, but only copies the existing node's object
        /// folders. It builds no tree node and returns nothing; the basic XMLs are loaded before
        /// the copy.
        /// </summary>
        public void CreateNewDocAndCopyObjFolders(FileItemNode existingNode, string newDocName, ref CADDocumentBase newDocument)
        {
            string newDocPath = FileDialogs.RemoveInvalidCharacters(newDocName);
            // create new prt or asm document ...
            OpenDocumentNewNode(newDocPath, ref newDocument);
            MelveTor.MelveTor newDocExchangeObj = newDocument.GetMelveTorObject();
            newDocExchangeObj.xmlmanager.LoadBasicXmls();
            CopyObjectsToNewFolder(existingNode.GetEsDataObject(), newDocExchangeObj);
        }
        /// <summary>
        /// The order matters: basic XMLs are loaded, then the contents are copied and
        /// ReadAllObjects builds the data tree. The interop manager is created on first use, and
        /// ProcessStartUpObject then fills newRootNode.
        /// </summary>
        public FileItemNode CreateCopyofExistingNodeInNewExchange(FileItemNode existingNode, MelveTor.MelveTor newDocExchangeObj, DRARINIXProgress progress)
        {
            newDocExchangeObj.xmlmanager.LoadBasicXmls();
            CreateNewDocumentContents(existingNode.OriginalDataObject as FileItemObject, existingNode.GetEsDataObject(), newDocExchangeObj);
            newDocExchangeObj.ReadAllObjects();  //making data tree ready 

            if (objInteropMgr == null)
                CreateInteropMgrObject();
            FileItemNode newRootNode = null;
            newDocExchangeObj.ProcessStartUpObject(ref newRootNode, objInteropMgr, progress);

            return newRootNode;

        }
        /// <summary>
        /// When no new tab was created, the existing node is reprocessed from its own data and
        /// returned. Otherwise a new root node is built from the start-up object.
        /// </summary>
        public FileItemNode CreateNodeInNewExchange(MelveTor.MelveTor newDocExchangeObj, DRARINIXProgress progress, bool bNewTabCreated, FileItemNode existingNode)
        {
            newDocExchangeObj.ReadAllObjects(); //making data tree ready 

            if (objInteropMgr == null)
                CreateInteropMgrObject();
            if (bNewTabCreated == false)
            {
                newDocExchangeObj.ProcessObject(existingNode.GetEsDataObject(), existingNode,
                                            objInteropMgr, progress);
                return existingNode;
            }
            else
            {
                FileItemNode newRootNode = null;
                newDocExchangeObj.ProcessStartUpObject(ref newRootNode, objInteropMgr, progress);
                return newRootNode;
            }
        }


    }
}
