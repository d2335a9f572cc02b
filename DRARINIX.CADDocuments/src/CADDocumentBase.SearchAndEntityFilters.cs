/*
 * Closes down the CAD document and handles its smaller UI controls: the property panel, the
 * display-units colours, resize layout and the feature and tree buttons. It searches the model
 * tree by text and fills the entity list view with the matches. It also applies the toolbar and
 * reference-list filters and builds a map from layer names to tree nodes. SearchEntityAddToList
 * clears the list and replaces m_dSearchEntityCollection before SearchEntity recurses, so each
 * list item's key is the index of its tree key in that collection. The reference checkboxes keep
 * m_nEntitySelection and the render state in step. Both filter handlers end by regenerating node
 * entities and refreshing the display.
 */
using System;
using System.Web;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Drawing;
using DRARINIX.DisplayComponent;
using DRARINIX.EnSuiteUIUtility;
using DraveTia;
using DRARINIX.LorlaLio;
using DRARINIX.MelveTor;
using Infragistics.Win.UltraWinTree;
using Infragistics.Shared;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;

namespace DRARINIX.CADDocuments
{
    public partial class CADDocumentBase : FormatDocumentBase, IPrintableDocument
    {
        /// <summary>
        /// When at least one handler is attached, closeFeatureButton_Click raises this event and
        /// leaves closing the feature to the handlers; otherwise it calls ResetFeature itself.
        /// </summary>
        public event FeatureClose FeatureCloseEvent;
        protected event OnPickSelected m_eventpicktarget;
        protected event OnPickMouseMove m_eventmousemovetarget;
        protected event OnPickValidate m_eventvalidatetarget;
        protected event OnPickMouseUp m_eventmouseuptarget;
        // Document event handlers.
        private void Document_Closed(object sender, EventArgs e)
        {
            // Paint and Resize handlers are detached first, so the display control stops drawing
            // through them while the renderer and GL objects are released below.
            if (DisplayControl != null)
            {
                ((Control)DisplayControl).Paint -= new PaintEventHandler(DisplayControl.OpenGlDisplayControl_Paint);
                ((Control)DisplayControl).Resize -= new EventHandler(DisplayControl.OpenGlDisplayControl_Resize);
            }
            // The active feature is reset before the renderer is disposed, while rendering objects
            // still exist.
            ResetFeature();
            // Only a Bitmap image is disposed; the picture box's Image property keeps its
            // reference afterwards.
            if (ImagerPreviewPictureBox != null)
            {
                Bitmap previousImage = ImagerPreviewPictureBox.Image as Bitmap;
                if (previousImage != null)
                {
                    previousImage.Dispose();
                }
            }
            // The renderer is disposed with no null check, so it must exist whenever the document
            // closes.
            CADRenderer.Dispose();
            // Tree data is deleted from the first root node only, and only when the tree has
            // nodes; the mouse and selection handlers are removed either way.
            if (m_pTree != null)
            {
                if (m_pTree.Nodes.Count > 0)
                    DeleteTreeData(m_pTree.Nodes[0] as MelveTor.DRARINIXTreeNode);
                m_pTree.MouseDown -= new MouseEventHandler(m_Tree_MouseDown);
                m_pTree.AfterSelect -= new AfterNodeSelectEventHandler(m_Tree_AfterSelect);
            }
            // formatProcessor, m_MelveTorObj and objInteropMgr each follow the same pattern: clear
            // the data if the object is present, then drop the reference to null.
            if (formatProcessor != null)
                formatProcessor.Clear();
            formatProcessor = null;
            if (DisplayControl != null)
            {
                // GL objects are deleted after the renderer has been disposed and the tree data
                // removed.
                DisplayControl.DeleteGLObjects();
            }
            if (m_MelveTorObj != null)
                m_MelveTorObj.ClearData();
            m_MelveTorObj = null;
            if (objInteropMgr != null)
                objInteropMgr.ClearData();
            objInteropMgr = null;
            if (MainApplication != null)
            {
                // The shared GL list base is cleared against the application's list of open
                // documents, with this document passed as the one being closed.
                CCECADDocumentUtilities.ClearGLListBase(MainApplication.GetDocumentsList(), this as IDocument);
            }
        }
        /// <summary>
        /// Used for show\hide plugins dialog.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Empty event arguments.</param>
        private void SetPropertyPanelVisibleState(object sender, EventArgs e)
        {
            // Toggles the panel and brings it to the front when it is shown. Each call, whether it
            // shows or hides the panel, also subscribes DisplayControl_MouseDown to the display
            // control's MouseDown, so a click in the 3D view hides the panel.
            if (propertyPanel.Visible)
            {
                propertyPanel.Visible = false;
            }
            else
            {
                propertyPanel.Visible = true;
                propertyPanel.BringToFront();
            }

            ((Control)this.DisplayControl).MouseDown += new MouseEventHandler(DisplayControl_MouseDown);
        }

        /// <summary>
        /// Hide panel on MouseDown.
        /// </summary>
        private void DisplayControl_MouseDown(object sender, MouseEventArgs e)
        {
            // Only hides the panel; the MouseDown subscription stays in place.
            this.propertyPanel.Visible = false;
        }

        /// <summary>
        /// Change color scheme of display unit control.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void SetHoverBGColorForDisplayUnitsPanel(object sender, EventArgs e)
        {
            // The same ARGB colour goes on both labels and the panel, so the three look like one
            // highlighted control; SetDefaultBGColorForDisplayUnitsPanel undoes this.
            displayUnitsTextLabel.Appearance.BackColor = Color.FromArgb(253, 236, 171);
            displayUnitsImageLabel.Appearance.BackColor = Color.FromArgb(253, 236, 171);
            displayUnitsPanel.BackColor = Color.FromArgb(253, 236, 171);
        }

        /// <summary>
        /// Change color scheme of display unit control.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void SetDefaultBGColorForDisplayUnitsPanel(object sender, EventArgs e)
        {
            // Restores white on the same three controls that the hover handler colours.
            displayUnitsTextLabel.Appearance.BackColor = Color.White;
            displayUnitsImageLabel.Appearance.BackColor = Color.White;
            displayUnitsPanel.BackColor = Color.White;
        }

        protected override void OnResize(EventArgs e)
        {
            // The base class handles the resize first; the layout below works from the new size.
            base.OnResize(e);
            if (splitContainer1 != null)
            {
                // Keeps the right-hand pane 160 pixels wide. For example, a width of 1000 gives a
                // splitter distance of 840. A width of 160 or less leaves the distance unchanged.
                int result = splitContainer1.Width - 160;
                if (result > 0)
                    splitContainer1.SplitterDistance = result;
            }
            if (FloatingFeatureWindow != null)
            {
                // The floating feature window is limited to this form's client area in screen
                // coordinates. Its Tag is set to "1" before SetFeatureFormPosition repositions it.
                FloatingFeatureWindow.RectangleLimit = RectangleToScreen(ClientRectangle);
                FloatingFeatureWindow.Tag = "1";
                SetFeatureFormPosition();
            }

            if (DisplayControl != null && MainApplication != null)
            {
                // Keeps the full-screen tool state in step with the application. An open units
                // drop-down is closed only when a floating feature window exists.
                DisplayControl.SetFullScreenModeToolOn(MainApplication.IsFullScreenMode);
                if (FloatingFeatureWindow != null && UnitsDropDownBtn.IsDroppedDown)
                    UnitsDropDownBtn.CloseUp();
            }
        }
        private void closeFeatureButton_Click(object sender, EventArgs e)
        {

            // With no subscribers, the feature is reset locally.
            if (FeatureCloseEvent != null)
            {
                FeatureCloseEvent.Invoke();

            }
            else
            {
                ResetFeature();
            }
        }

        private void helpFeatureButton_Click(object sender, EventArgs e)
        {
            // Forwards the click to the active feature; nothing happens when no feature is active.
            if (ActiveFeature != null)
                ActiveFeature.HelpButtonClicked();
        }

        private void drarinixCloseTreeButton_Click(object sender, EventArgs e)
        {
            // After hiding the tree, the tooltip and check state are reset so the toolbar toggle
            // offers to show the tree again.
            TreeOff();
            DisplayControl.ModelTreeToolTip = "Show Model Tree";
            DisplayControl.ModelTreeCheckState = false;
        }
        /// <summary>
        /// Returns true only when at least one tree node matched. The collection is replaced with a
        /// new ArrayList, so keys restart at "0" on every search.
        /// </summary>
        private bool SearchEntityAddToList(string l_sEntityToSearch)
        {
            drarinixEntityListView.Items.Clear();
            m_dSearchEntityCollection = new ArrayList();
            m_dSearchEntityCollection.Clear();
            // The image size is reset to (-1, -1) before each search, because the no-match branch
            // sets it to (0, 0) for the placeholder.
            drarinixEntityListView.ViewSettingsList.ImageSize = new Size(-1, -1);
            // An empty search string returns false with the list and collection emptied; the
            // list's Enabled state is left as it was.
            if (l_sEntityToSearch == "")
            {
                return false;
            }

            // The search always starts at the tree's first root node, so the tree must have at
            // least one node.
            DRARINIXTreeNode pRootTreeNode = GetTree().Nodes[0] as DRARINIXTreeNode;
            SearchEntity(l_sEntityToSearch, pRootTreeNode);
            if (drarinixEntityListView.Items.Count > 0)
            {
                drarinixEntityListView.Enabled = true;
                // The first match is selected and the list is focused, so the keyboard can move
                // through the results at once.
                drarinixEntityListView.SelectedItems.Add(drarinixEntityListView.Items[0]);
                drarinixEntityListView.Focus();
                return true;
            }
            else
            {
                // With no matches, a placeholder item keyed "0" is shown without an icon, and the
                // list is disabled so the placeholder can't be picked.
                drarinixEntityListView.ViewSettingsList.ImageSize = new Size(0, 0);
                drarinixEntityListView.Items.Add("0", "No entities found");
                drarinixEntityListView.Enabled = false;
                return false;
            }
        }

        /// <summary>
        /// Recursive, case-insensitive substring search. A node is skipped, with all its
        /// descendants, when ISVISIBILE is 0 or the node is not Visible. Each match adds one list
        /// item and one collection entry, in the same order.
        /// </summary>
        private void SearchEntity(string l_sEntityToSearch, DRARINIXTreeNode l_CRootNode)
        {
            // Search Entities does not search or list anything inside an excluded item.
            if (l_CRootNode.ISVISIBILE == 0 || !l_CRootNode.Visible)
            {
                return;
            }
            // Lowercasing both sides makes "BOSS" match a node named "Boss-Extrude". Lowercasing
            // the search text again on each recursive call leaves it unchanged.
            string RootNodeText = l_CRootNode.Text.ToString().ToLower();
            l_sEntityToSearch = l_sEntityToSearch.ToLower();
            // The node type, read through the interop interface, decides the icon, the switch
            // branch and which children are searched.
            UnifiedInterop.ITreeNode RootTreeNode = l_CRootNode as UnifiedInterop.ITreeNode;
            UnifiedInterop.NODETYPE Roottype = RootTreeNode.GetNodeType();
            // The current node is tested itself before its children, so a matching folder or file
            // is listed ahead of its contents.
            if (RootNodeText.Contains(l_sEntityToSearch))
            {
                UltraListViewItem item = new UltraListViewItem();
                // Search Entities shows every item with its own symbol.
                //the difference from the regular, is that you dont want the image to greytone, or change according to its level of ancestors.
                if (Roottype == UnifiedInterop.NODETYPE.FOLDERNODE)
                {
                    item.Appearance.Image = l_CRootNode.Override.NodeAppearance.Image;
                }
                else
                {
                    item.Appearance.Image = l_CRootNode.LeftImages[0];
                }
                // The item key is the collection count before any Add. It matches the collection
                // index because the switch below adds this node for every type.
                item.Key = m_dSearchEntityCollection.Count.ToString();
                item.Value = l_CRootNode.Text;
                drarinixEntityListView.Items.Add(item);
                // Every branch of this switch, the default included, adds the node's key, so every
                // node type is recorded the same way.
                switch (Roottype)
                {
                    case UnifiedInterop.NODETYPE.FILENODE:
                    case UnifiedInterop.NODETYPE.FOLDERNODE:
                    case UnifiedInterop.NODETYPE.NODETYPE_BASETYPE_FEATREF:
                    case UnifiedInterop.NODETYPE.NODETYPE_BASETYPE_SOLID:
                    case UnifiedInterop.NODETYPE.NODETYPE_BASETYPE_CURVE:
                    case UnifiedInterop.NODETYPE.NODETYPE_BASETYPE_BODY:
                    case UnifiedInterop.NODETYPE.NODETYPE_BASETYPE_DRAWING:
                    case UnifiedInterop.NODETYPE.NODETYPE_BASETYPE_CAMERA:
                    case UnifiedInterop.NODETYPE.NODETYPE_BASETYPE_TASSEMBLY:
                    case UnifiedInterop.NODETYPE.NODETYPE_BASETYPE_SAVEDVIEW:
                    case UnifiedInterop.NODETYPE.NODETYPE_BASETYPE_REFERENCE:
                    case UnifiedInterop.NODETYPE.NODETYPE_BASETYPE_ANNOTATIONSET:
                    case UnifiedInterop.NODETYPE.NODETYPE_HLREP:
                    case UnifiedInterop.NODETYPE.NODETYPE_HLREP_GROUP:
                    case UnifiedInterop.NODETYPE.NODETYPE_GEOMETRIC_VIEW:
                    case UnifiedInterop.NODETYPE.NODETYPE_SAVED_VIEW_3D:
                    case UnifiedInterop.NODETYPE.NODETYPE_SAVED_VIEW_2D:
                        {
                            m_dSearchEntityCollection.Add(l_CRootNode.Key);
                            break;
                        }
                    default:
                        m_dSearchEntityCollection.Add(l_CRootNode.Key);
                        break;

                }
            }


            // Folder children are searched whether or not the folder itself matched.
            if (Roottype == UnifiedInterop.NODETYPE.FOLDERNODE)
            {
                FolderItemNode pCFolderItemNode = RootTreeNode as FolderItemNode;
                for (int i = 0; i < pCFolderItemNode.Nodes.Count; i++)
                {
                    SearchEntity(l_sEntityToSearch, pCFolderItemNode.Nodes[i] as DRARINIXTreeNode);
                }
            }

            // Assembly files pass each child through the full recursive search and then return.
            // Non-assembly files fall through to the inline loop below.
            if (Roottype == UnifiedInterop.NODETYPE.FILENODE)
            {
                if ((l_CRootNode as FileItemNode).IsAssembly == true)
                {
                    for (int iAssyIndex = 0; iAssyIndex < l_CRootNode.Nodes.Count; iAssyIndex++)
                    {
                        SearchEntity(l_sEntityToSearch, l_CRootNode.Nodes[iAssyIndex] as DRARINIXTreeNode);
                    }
                    return;
                }
                // For a non-assembly file, each child is tested in place. Only folder children are
                // searched further, so the children of a non-folder child, such as a solid, are
                // never visited.
                for (int iAssyIndex = 0; iAssyIndex < l_CRootNode.Nodes.Count; iAssyIndex++)
                {
                    // Excluded children are skipped, as above.
                    if ((l_CRootNode.Nodes[iAssyIndex] as DRARINIXTreeNode).ISVISIBILE == 0 || !(l_CRootNode.Nodes[iAssyIndex] as DRARINIXTreeNode).Visible)
                    {
                        continue;
                    }
                    // Same lowercase substring test as above, applied to the child's text.
                    if (l_CRootNode.Nodes[iAssyIndex].Text.ToString().ToLower().Contains(l_sEntityToSearch))
                    {
                        UltraListViewItem item = new UltraListViewItem();
                        if ((UnifiedInterop.NODETYPE)(l_CRootNode.Nodes[iAssyIndex] as DRARINIXTreeNode).GetNodeType() == UnifiedInterop.NODETYPE.FOLDERNODE)
                        {
                            item.Appearance.Image = (l_CRootNode.Nodes[iAssyIndex] as DRARINIXTreeNode).Override.NodeAppearance.Image;
                        }
                        else
                        {
                            item.Appearance.Image = (l_CRootNode.Nodes[iAssyIndex] as DRARINIXTreeNode).LeftImages[0];
                        }
                        // The key is again the collection count before this Add, so it stays equal
                        // to the index of the key added in the switch below.
                        item.Key = m_dSearchEntityCollection.Count.ToString();
                        item.Value = l_CRootNode.Nodes[iAssyIndex].Text.ToString();
                        this.drarinixEntityListView.Items.Add(item);
                        // Every case adds the child's key once. The folder case also searches the
                        // folder's children after adding it, so its matches follow it in the list.
                        var type = (UnifiedInterop.NODETYPE)(l_CRootNode.Nodes[iAssyIndex] as DRARINIXTreeNode).GetNodeType();
                        switch (type)
                        {
                            case UnifiedInterop.NODETYPE.NODETYPE_BASETYPE_MODEL:
                                {
                                    m_dSearchEntityCollection.Add(l_CRootNode.Nodes[iAssyIndex].Key);
                                    break;
                                }
                            case UnifiedInterop.NODETYPE.NODETYPE_BASETYPE_SOLID:
                            case UnifiedInterop.NODETYPE.NODETYPE_BASETYPE_CURVE:
                            case UnifiedInterop.NODETYPE.NODETYPE_BASETYPE_BODY:
                            case UnifiedInterop.NODETYPE.NODETYPE_BASETYPE_CAMERA:
                            case UnifiedInterop.NODETYPE.NODETYPE_BASETYPE_SAVEDVIEW:
                            case UnifiedInterop.NODETYPE.NODETYPE_BASETYPE_DRAWING:
                            case UnifiedInterop.NODETYPE.NODETYPE_BASETYPE_FEATREF:
                            case UnifiedInterop.NODETYPE.NODETYPE_BASETYPE_TASSEMBLY:
                            case UnifiedInterop.NODETYPE.NODETYPE_BASETYPE_ANNOTATIONSET:
                            case UnifiedInterop.NODETYPE.NODETYPE_BASETYPE_REFERENCE:
                            case UnifiedInterop.NODETYPE.NODETYPE_GEOMETRIC_VIEW:
                            case UnifiedInterop.NODETYPE.NODETYPE_SAVED_VIEW_3D:
                            case UnifiedInterop.NODETYPE.NODETYPE_SAVED_VIEW_2D:
                            case UnifiedInterop.NODETYPE.NODETYPE_HLREP:
                            case UnifiedInterop.NODETYPE.NODETYPE_HLREP_GROUP:
                                {
                                    m_dSearchEntityCollection.Add(l_CRootNode.Nodes[iAssyIndex].Key);
                                    break;
                                }
                            case UnifiedInterop.NODETYPE.FOLDERNODE:
                                {
                                    m_dSearchEntityCollection.Add(l_CRootNode.Nodes[iAssyIndex].Key);
                                    FolderItemNode pCFolderItemNode = l_CRootNode.Nodes[iAssyIndex] as FolderItemNode;
                                    for (int m = 0; m < pCFolderItemNode.Nodes.Count; m++)
                                    {
                                        SearchEntity(l_sEntityToSearch, pCFolderItemNode.Nodes[m] as DRARINIXTreeNode);
                                    }
                                    break;
                                }
                            default:
                                m_dSearchEntityCollection.Add(l_CRootNode.Nodes[iAssyIndex].Key);
                                break;
                        }


                    }
                    else
                    {
                        // A non-matching folder child is still searched, so a match nested inside
                        // it is found.
                        if ((UnifiedInterop.NODETYPE)(l_CRootNode.Nodes[iAssyIndex] as DRARINIXTreeNode).GetNodeType() == UnifiedInterop.NODETYPE.FOLDERNODE)
                        {
                            FolderItemNode pCFolderItemNode = l_CRootNode.Nodes[iAssyIndex] as FolderItemNode;
                            for (int iResults = 0; iResults < pCFolderItemNode.Nodes.Count; iResults++)
                            {
                                SearchEntity(l_sEntityToSearch, pCFolderItemNode.Nodes[iResults] as DRARINIXTreeNode);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Tools that are not state buttons count as checked. Every click, whatever the tool key,
        /// ends with node entities regenerated and the display refreshed.
        /// </summary>
        protected virtual void EntityToolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            StateButtonTool stateTool = e.Tool as StateButtonTool;
            bool bChecked = true;
            if (stateTool != null)
            {
                bChecked = stateTool.Checked;
            }

            // The root is taken from the tree's first node, so the tree must not be empty.
            DRARINIXTreeNode pRootTreeNode = GetTree().Nodes[0] as DRARINIXTreeNode;
            switch (e.Tool.Key)
            {
                case "Attachments":
                    {
                        // The attachment list view is filled before the attach-file action runs.
                        AddAttachedFilesToListView();
                        AttachFileClick();
                        break;
                    }
                case "ExcludedItem":
                    {
                        // The flag is stored before ExcludeNodeStatus walks the tree from the root
                        // with the new state.
                        ShowExcludedNodesInTree = bChecked;
                        ExcludeNodeStatus(pRootTreeNode, bChecked);
                        if (bChecked == true)
                        {
                            // The tooltip and image describe what the next click will do: while
                            // excluded items are shown, the button offers to hide them.
                            EntityToolbarsManager.Tools["ExcludedItem"].SharedProps.ToolTipText = "Hide Excluded";
                            EntityToolbarsManager.Tools["ExcludedItem"].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.HideExcluded;
                        }
                        else
                        {
                            EntityToolbarsManager.Tools["ExcludedItem"].SharedProps.ToolTipText = "Show Excluded";
                            EntityToolbarsManager.Tools["ExcludedItem"].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.ShowExcluded;
                        }

                        break;
                    }
            }
            // Runs for unmatched tool keys as well.
            CADRenderer.RegenerateGL(ENTITYTYPE.ENTITYTYPENODE);
            (displayControl as IDisplayControlBase).RefreshDisplay();
        }

        #region reference objects

        /// <summary>
        /// The key must be a name in EntityBit. Checking ORs the bit in; unchecking ANDs with the
        /// bit XOR 0xFF. For example, bit 0x04 gives mask 0xFB, so a selection of 0x0F becomes
        /// 0x0B.
        /// </summary>
        private void SetEntityState(string key, bool bIsChecked)
        {
            EntityBit nBit = (EntityBit)EnumUtility.EnumValueOf(key, typeof(EntityBit));
            m_nEntitySelection = bIsChecked ? m_nEntitySelection | nBit : m_nEntitySelection & (nBit ^ (EntityBit)0xFF);
        }

        public bool GetEntitySelState(EntityBit entity)
        {
            // True only when every bit of the argument is set, so a value combining several bits
            // needs all of them selected.
            return (m_nEntitySelection & entity) == entity;
        }

        /// <summary>
        /// Maps reference-list keys to interop data subtypes. Any other key, including "Select All"
        /// or an unknown label, gives Not_Defined.
        /// </summary>
        private UnifiedInterop.ESDATASUBTYPE GetDataSubType(string key)
        {
            UnifiedInterop.ESDATASUBTYPE dataSubType = UnifiedInterop.ESDATASUBTYPE.Not_Defined;
            switch (key)
            {
                case "Point":
                    dataSubType = UnifiedInterop.ESDATASUBTYPE.Points;
                    break;
                case "Axis":
                    dataSubType = UnifiedInterop.ESDATASUBTYPE.Axis;
                    break;
                case "Plane":
                    dataSubType = UnifiedInterop.ESDATASUBTYPE.Planes;
                    break;
                case "C-Sys":
                    dataSubType = UnifiedInterop.ESDATASUBTYPE.CSys;
                    break;
                case "Annotation":
                    dataSubType = UnifiedInterop.ESDATASUBTYPE.AnnotationNote;
                    break;
                case "Curves":
                    dataSubType = UnifiedInterop.ESDATASUBTYPE.Curves;
                    break;
                case "Sheets":
                    dataSubType = UnifiedInterop.ESDATASUBTYPE.Sheets;
                    break;
                default:
                    break;
            }
            return dataSubType;
        }
        private void ReferencesListView_ItemCheckStateChanged(object sender, ItemCheckStateChangedEventArgs e)
        {
            // The item at index 0 is treated as "Select All", which is why both loops start at 1.
            // Only items whose state differs are changed. When "Select All" itself turns
            // Indeterminate, neither branch changes anything.
            if (e.Item.Key == "Select All")
            {
                if (e.Item.CheckState == CheckState.Checked)
                {
                    for (int idx = 1; idx < ReferencesListView.Items.Count; idx++)
                    {
                        if (ReferencesListView.Items[idx].CheckState == CheckState.Unchecked)
                        {
                            ReferencesListView.Items[idx].CheckState = CheckState.Checked;
                        }
                    }
                }
                else
                {
                    if (e.Item.CheckState == CheckState.Unchecked)
                    {
                        for (int idx = 1; idx < ReferencesListView.Items.Count; idx++)
                        {
                            if (ReferencesListView.Items[idx].CheckState == CheckState.Checked)
                            {
                                ReferencesListView.Items[idx].CheckState = CheckState.Unchecked;
                            }
                        }
                    }
                }
                // The "Select All" branch returns here without touching m_nEntitySelection, the
                // render state or the display.
                return;
            }

            // An individual item first updates the selection bit mask through its key.
            bool bChecked = e.Item.CheckState == CheckState.Checked;
            SetEntityState(e.Item.Key, bChecked);
            // "Empty groups" only changes folder-node visibility below, so it gets no render-state
            // pass.
            if ((string)e.Item.Key != "Empty groups")
            {
                UnifiedInterop.ESDATASUBTYPE dataSubType = GetDataSubType(e.Item.Key);
                DRARINIXTreeNode pRootTreeNode = GetTree().Nodes[0] as DRARINIXTreeNode;
                // Applies the subtype's visibility to the whole tree from the root.
                SetRenderState(dataSubType, pRootTreeNode, bChecked);

                if (IsDocumentInCoreProfileMode()) // Need to Regenerate again by UniqueID, as need to refresh display end to end.
                {
                    ReGenerateAllEntities();
                }

            }

            switch ((string)e.Item.Key)
            {
                case "Sheets":
                    {
                        // In core profile, unchecking "Sheets" sets the combined grey-or-hidden
                        // option id to 0. Checking it assigns a fresh unique tag. Topology and
                        // annotation are then regenerated in every profile.
                        if ((displayControl as IDisplayControlBase).DisplayControlProfileType == DISPLAYCONTROLPROFILE.COREPROFILE)
                        {
                            if (bChecked != true)
                                (displayControl as ImmediateModeGLControl).COMBINEDGRAYORHIDDENOPTID = 0;
                            else
                                (DisplayControl as ImmediateModeGLControl).COMBINEDGRAYORHIDDENOPTID = (uint)UniqueIDGenerator.GetUniqueTag();
                        }
                        CADRenderer.RegenerateGL(ENTITYTYPE.ENTITYTYPETOPOLOGY);
                        CADRenderer.RegenerateGL(ENTITYTYPE.ENTITYTYPEANNOTATION);
                        break;
                    }
                case "Empty groups":
                    {
                        // Shows or hides folder nodes that have no children, following the
                        // checkbox.
                        ShowHideEmptyFolderNodes(bChecked);
                        break;
                    }
            }

            //Once GL is re-generated, update Select All Checkbox status
            ReferencesListView.Items["Select All"].CheckState = GetSelectAllChkState(ReferencesListView);

            // Node entities are regenerated and the display refreshed for every individual item.
            CADRenderer.RegenerateGL(ENTITYTYPE.ENTITYTYPENODE);
            (displayControl as IDisplayControlBase).RefreshDisplay();
        }

        /// <summary>
        /// Works out the tri-state for "Select All" from items 1 onward. With checked, unchecked
        /// and checked items, the loop returns Indeterminate as soon as both counts are nonzero, at
        /// the third item.
        /// </summary>
        private CheckState GetSelectAllChkState(UltraListView _listView)
        {
            int checkedCount = 0;
            int unCheckedCount = 0;
            for (int idx = 1; idx < _listView.Items.Count; ++idx)
            {
                if (checkedCount > 0 && unCheckedCount > 0)
                {
                    return CheckState.Indeterminate;
                }

                if (_listView.Items[idx].CheckState == CheckState.Unchecked)
                {
                    ++unCheckedCount;
                }
                else if (_listView.Items[idx].CheckState == CheckState.Checked)
                {
                    ++checkedCount;
                }
            }

            // Items that are themselves Indeterminate are counted as neither, so any of them leads
            // to Indeterminate. A list holding only "Select All" counts 0 against 0 and returns
            // Checked.
            if (checkedCount == _listView.Items.Count - 1)
            {
                return CheckState.Checked;
            }

            if (unCheckedCount == _listView.Items.Count - 1)
            {
                return CheckState.Unchecked;
            }

            return CheckState.Indeterminate;
        }
        /// <summary>
        /// Recursively groups tree nodes by layer under keys "Layer &lt;name&gt;". The map is
        /// created on first use and is never cleared here, so walking the same tree twice adds each
        /// node a second time.
        /// </summary>
        public void Populate_LayerEntityListMap(DRARINIXTreeNode rootNode)
        {
            if (rootNode == null)
                return;

            if (m_Layer_EntityListMap == null)
                m_Layer_EntityListMap = new SortedDictionary<string, List<DRARINIXTreeNode>>();

            // File and folder nodes are recursed into. The listed entity types are recorded but
            // not descended into. Every other type is skipped with its subtree.
            foreach (DRARINIXTreeNode pTreeNode in rootNode.Nodes)
            {
                UnifiedInterop.NODETYPE nodeType;
                {
                    nodeType = pTreeNode.GetNodeType();
                    switch (nodeType)
                    {
                        case UnifiedInterop.NODETYPE.FILENODE:
                        case UnifiedInterop.NODETYPE.FOLDERNODE:
                            {
                                Populate_LayerEntityListMap(pTreeNode);
                                break;
                            }
                        case UnifiedInterop.NODETYPE.NODETYPE_SAVED_VIEW_2D:
                        case UnifiedInterop.NODETYPE.NODETYPE_SAVED_VIEW_3D:
                        case UnifiedInterop.NODETYPE.NODETYPE_BASETYPE_SOLID:
                        case UnifiedInterop.NODETYPE.NODETYPE_BASETYPE_CURVE:
                        case UnifiedInterop.NODETYPE.NODETYPE_BASETYPE_DRAWING:
                        case UnifiedInterop.NODETYPE.NODETYPE_GEOMETRIC_VIEW:
                        case UnifiedInterop.NODETYPE.NODETYPE_BASETYPE_BODY:
                        case UnifiedInterop.NODETYPE.NODETYPE_BASETYPE_TASSEMBLY:
                        case UnifiedInterop.NODETYPE.NODETYPE_HLREP:
                        case UnifiedInterop.NODETYPE.NODETYPE_HLREP_GROUP:
                        case UnifiedInterop.NODETYPE.NODETYPE_BASETYPE_REFERENCE:
                        case UnifiedInterop.NODETYPE.NODETYPE_BASETYPE_ANNOTATIONSET:
                        case UnifiedInterop.NODETYPE.NODETYPE_BASETYPE_LAYERSTATE:
                        case UnifiedInterop.NODETYPE.NODETYPE_BASETYPE_SAVEDVIEW:
                            StringCollection layerName = null;
                            UnifiedInterop.VALUE_TYPE valueType = UnifiedInterop.VALUE_TYPE.VALUE_TYPE_STRING;
                            // The layer comes back through the ref argument. A null result leaves
                            // the node out of the map. Only the first name of a multi-name result
                            // is used.
                            pTreeNode.OriginalDataObject.GetPropertyData(UnifiedInterop.PROPERTY.LAYER, ref layerName, ref valueType);
                            if (layerName != null)
                            {
                                // SortedDictionary orders keys with the default string comparer,
                                // so "Layer 10" comes before "Layer 7".
                                string layerKey = "Layer " + layerName[0];
                                if (!m_Layer_EntityListMap.ContainsKey(layerKey))
                                {
                                    List<DRARINIXTreeNode> l = new List<DRARINIXTreeNode>();

                                    l.Add(pTreeNode);
                                    m_Layer_EntityListMap.Add(layerKey, l);
                                }
                                else
                                {
                                    m_Layer_EntityListMap[layerKey].Add(pTreeNode);
                                }
                            }
                            break;
                    }

                }

            }
        }
        #endregion

        private void ReferencesListView_MouseDown(object sender, MouseEventArgs e)
        {
            // A left click on an enabled item past x = 14 toggles it. Checked and Indeterminate
            // both become Unchecked, and Unchecked becomes Checked. Clicks at x of 14 or less
            // leave the state unchanged.
            if (e.Button == MouseButtons.Left)
            {
                Infragistics.Win.UltraWinListView.UltraListViewItem item = ReferencesListView.ItemFromPoint(e.Location);
                if (item != null)
                {
                    if (item.Enabled)
                    {
                        if (e.X > 14)
                        {
                            if (item.CheckState == CheckState.Checked || item.CheckState == CheckState.Indeterminate)
                            {
                                item.CheckState = CheckState.Unchecked;
                            }
                            else
                            {
                                item.CheckState = CheckState.Checked;
                            }
                        }
                        // An enabled item returns here whether or not it was toggled; disabled
                        // items and empty space are ignored.
                        return;
                    }
                }
            }
        }

    }
}
