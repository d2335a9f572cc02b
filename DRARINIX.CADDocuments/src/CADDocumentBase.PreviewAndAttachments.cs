using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.LorlaLio;
using Infragistics.Win.UltraWinTree;
using DRARINIX.MelveTor;
using Infragistics.Win.UltraWinListView;
using System.Drawing.Imaging;
using System.Drawing;
using System.IO;
using Infragistics.Win.UltraWinEditors;
using DRARINIX.CADDocuments.Properties;

namespace DRARINIX.CADDocuments
{
    /// <summary>
    /// Base CAD document class.
    /// </summary>
    public partial class CADDocumentBase : FormatDocumentBase, IPrintableDocument
    {
        /// <summary>
        /// Initialize the Tab Control for the image preview panel.
        /// </summary>
        /// <seealso cref="DRARINIXTabControl"/>
        private void InitializeTabControl()
        {
            //Intialize the tab control
            tabctrl = new DRARINIXTabControl();
            tabctrl.Dock = System.Windows.Forms.DockStyle.Fill;
            tabctrl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Dock;  
            //Add Empty Tabs in the tab
            tabctrl.Tabs.Add("Properties", "Properties");                     
            tabctrl.Tabs.Add("Image", "Image");
            tabctrl.Tabs.Add("NoImageLabel", "NoImageLabel");           
        }

        /// <summary>
        /// Initializes the No Image preview Label for the tab.
        /// </summary>
        /// <seealso cref="DRARINIXLabel"/>
        private void InitializeNoImageLabel()
        {
            DRARINIXLabel noImage = new DRARINIXLabel();
            noImage.Appearance.BackColor = Color.Transparent;
            noImage.Appearance.BackColor2 = Color.Transparent;
            noImage.Appearance.TextHAlignAsString = "Center";
            noImage.Appearance.TextVAlignAsString = "Middle";
            noImage.Dock = System.Windows.Forms.DockStyle.Fill;
            noImage.Text = "Preview image is not available"; //Preview image is not available
            this.tabctrl.Tabs["NoImageLabel"].TabPage.Controls.Add(noImage);                       
        }
        /// <summary>
        /// Initializes the Preview Image Box.
        /// </summary>
        private void InitializePreviewImageBox()
        {
            ImagerPreviewPictureBox = new UltraPictureBox();
            ImagerPreviewPictureBox.Appearance.BorderColor = Color.WhiteSmoke;
            ImagerPreviewPictureBox.Appearance.BorderColor2 = Color.WhiteSmoke;
            ImagerPreviewPictureBox.BorderShadowColor = Color.Empty;
            ImagerPreviewPictureBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;            
            ImagerPreviewPictureBox.Dock = DockStyle.Left;
            ImagerPreviewPictureBox.ScaleImage = Infragistics.Win.ScaleImage.Always;
            ImagerPreviewPictureBox.Size = new Size(200, 160);
            this.tabctrl.Tabs["Image"].TabPage.Controls.Add(ImagerPreviewPictureBox);
        }
        
        /// <summary>
        /// Handles the Show Image Preview option
        /// </summary>
        public  void ShowPreviewPane()
        {
            //set the paneel 2 visible            
            this.ModelTree_PreViewPane_Splitcontainer.Panel2Collapsed = false;
        }

        /// <summary>
        /// Handles the image preview for selected node if the preview is not null.
        /// </summary>
        public void ShowImagePreviewforSelectedNode(string imagePath)
        {
            // The previous preview bitmap is disposed before a new one is loaded, so repeated node
            // selections do not keep earlier images alive.
            Bitmap img = this.ImagerPreviewPictureBox.Image as Bitmap;
            if(img != null)
            {
                this.ImagerPreviewPictureBox.Image = null;
                img.Dispose();
            }

            if(File.Exists(imagePath))
            {
                // Tabs[1] is the "Image" tab because InitializeTabControl adds "Properties",
                // "Image" and "NoImageLabel" in that order; reordering those Add calls changes
                // which tab this selects.
                tabctrl.SelectedTab = tabctrl.Tabs[1];
                // Image.FromFile keeps the source file open for as long as the image exists, which
                // is one reason the old image is disposed above before the next load.
                this.ImagerPreviewPictureBox.Image = Image.FromFile(imagePath);
            }                        
        }

        /// <summary>
        /// Handles the no image preview panel if the preview is not null.
        /// </summary>
        public void ShowNoImagePreviewPanel()
        {
            tabctrl.SelectedTab = tabctrl.Tabs["NoImageLabel"];
        }
        
        /// <summary>
        /// Handles the Hide Preview Pane
        /// </summary>
        public void HidePreviewPane()
        {            
                //set the panel 1 visible                       
            this.ModelTree_PreViewPane_Splitcontainer.Panel2Collapsed = true;
        }

        /// <summary>
        /// Handles the Show tree option if the document supports tree.
        /// </summary>
        private void TreeOn()
        {
            // The floating form is repositioned before the tree panel is shown, so a form that
            // overlaps the tree gets moved beside it.
            SetFeatureFormPosition();
            splitContainer2.Panel1Collapsed = false;
            // resize the Model tree to 200px above the panel size when the tree is On
            if (ModelTree_PreViewPane_Splitcontainer != null)
            {
                // This keeps 200 px at the bottom for the preview pane. For example, a 700 px high
                // window puts the splitter at 500.
                ModelTree_PreViewPane_Splitcontainer.SplitterDistance = this.Height - 200;
            }
        }
        /// <summary>
        /// Hide the model tree from the document
        /// </summary>
        private void TreeOff()
        {
            splitContainer2.Panel1Collapsed = true;
            if (ActiveFeature != null)
            {
                string modelFeature = ActiveFeature.GetFeatureName();
                // These features are never moved to the floating window when the tree is hidden.
                // Features whose UI height is 0 are not moved either.
                if (!(modelFeature == "DRARINIXAssemblyInterference" ||
                    modelFeature == "DRARINIXApplyMaterial" ||
                    modelFeature == "DRARINIXAssemblyRelations" ||
                    modelFeature == "CCEBOM") && ActiveFeature.GetFeatureUIHeight() > 0)
                {
                    // The height argument is not used by ShowFeatureOutsideTree; it only creates
                    // and shows the form the first time.
                    ShowFeatureOutsideTree(dummyfeaturepanel.Height);
                }
            }
        }
        /// <summary>
        /// Sets the position of the display units.
        /// </summary>
        private void SetDisplayUnitsPosition()
        {
            //Place the CAD units at the bottom right location
            if (DisplayControl != null && displayUnitsPanel != null && propertyPanel != null)
            {
                // The units panel is anchored to the bottom-right corner of the display. For
                // example, an 800x600 display and a 120x30 panel give (680, 570). The property
                // panel is then stacked directly above it, left-aligned with it.
                displayUnitsPanel.Location = new System.Drawing.Point(DisplayControl.Width - displayUnitsPanel.Width, DisplayControl.Height - displayUnitsPanel.Height);
                propertyPanel.Location = new System.Drawing.Point(displayUnitsPanel.Location.X, displayUnitsPanel.Location.Y - propertyPanel.Height);
            }
        }
        /// <summary>
        /// Clears the search entity collection on the clearing of highlighting.
        /// </summary>
        private void ClearSearchEntityCollection()
        {
            if (m_dSearchEntityCollection != null)
            {
                m_dSearchEntityCollection.Clear();
            }
        }
        /// <summary>
        /// Displays the <see cref="UltraTreeNode"/> corresponding to selected search entity.
        /// </summary>
        /// <param name="selectedIndex">The index for the selected item from the list view.</param>
        private void ShowSelectedSearchEntity(int selectedIndex)
        {
            // The index must refer to the same entry in both m_dSearchEntityCollection and the
            // list view, because both are addressed by the same position.
            DRARINIXTreeNode selectedNode = GetTree().GetNodeByKey((string)m_dSearchEntityCollection[selectedIndex]) as DRARINIXTreeNode;
            if (selectedNode == null)
            {
                // A search result whose node no longer exists in the tree is dropped from both
                // lists at the same index, keeping them aligned. The first remaining item is then
                // selected.
                m_dSearchEntityCollection.RemoveAt(selectedIndex);
                drarinixEntityListView.Items.RemoveAt(selectedIndex);
                if (drarinixEntityListView.Items.Count > 0)
                {
                    drarinixEntityListView.SelectedItems.Add(drarinixEntityListView.Items[0]);
                }
                drarinixEntityListView.Refresh();
                return;
            }
            else
            {
                GetTree().ActiveNode = selectedNode;
                selectedNode.Selected = true;
            }

            GetTree().Refresh();
        }

        /// <summary>
        /// Shows the <see cref="FloatingFeatureForm"/> 
        /// </summary>
        /// <param name="height">The height of the control to be displayed.</param>
        private void ShowFeatureOutsideTree(int height)
        {
            // The floating window is created and shown only once; later calls do nothing while it
            // exists.
            if (FloatingFeatureWindow == null)
            {
                AddFeatureToForm();
                FloatingFeatureWindow.Show((IWin32Window)this);
                // Tag "1" tells SetFeatureFormPosition that this is the first placement, so it
                // offsets the form past the tree and then switches the tag to "2".
                FloatingFeatureWindow.Tag = "1";
                SetFeatureFormPosition();
            }
        }
        /// <summary>
        /// Adds the model tree to the <see cref="FloatingFeatureForm"/>.
        /// </summary>
        private void AddFeatureToForm()
        {
            FloatingFeatureWindow = new FloatingFeatureForm(this.ActiveFeature);
            // The shared dummyfeaturepanel is reparented into the floating form. The feature
            // title's MouseDown is routed to the form so dragging the title moves the whole
            // window.
            FloatingFeatureWindow.Controls.Add(dummyfeaturepanel);
            featureBaseTitle.MouseDown += new MouseEventHandler(FloatingFeatureWindow.featform_MouseDown);
        }
        /// <summary>
        /// Updates the feature window title bar as well as its colour depending on the document window colours active/inactive.
        /// </summary>
        /// <param name="IsactiveDoc"></param>
        public void UpdateActiveFeatureWindow(bool IsactiveDoc)
        {
            if (FloatingFeatureWindow == null)
            {
                return;
            }
            FloatingFeatureWindow.ChangeWindowProperties(IsactiveDoc);
        }
        /// <summary>
        /// Sets the position of the <see cref="FloatingFeatureForm"/>.
        /// </summary>
        public void SetFeatureFormPosition()
        {
            if (FloatingFeatureWindow == null)
            {
                return;
            }
            Point l_Pt = new Point();
            l_Pt.X = FloatingFeatureWindow.Location.X;
            l_Pt.Y = FloatingFeatureWindow.Location.Y;
            int distFromBound = 0;
            // When the camera toolbar is docked outside on the left, the form is shifted right by
            // the toolbar width plus 2 px so it does not cover the toolbar.
            if (DisplayControl.CameratoolbarDockStyle == TOOLBAR_DOCK_STYLE.OUTSIDE_LEFT)
            {
                distFromBound = DisplayControl.CameraToolBarWidth + 2;
            }
            // With the tree hidden, the form goes to the top-left of RectangleLimit, plus the
            // toolbar offset only.
            if (!IsTreeOn)
            {
                // document outside -- tag = 2
                l_Pt.X = FloatingFeatureWindow.RectangleLimit.X + distFromBound;
                l_Pt.Y = FloatingFeatureWindow.RectangleLimit.Y;
                FloatingFeatureWindow.Tag = "2";
            }
            else if (FloatingFeatureWindow.Tag.ToString() == "1") // first time feature opened outside the tree
            {
                // The 206 px offset moves the form clear of the tree panel. For example, with
                // RectangleLimit.X = 100 and a 30 px left toolbar, X = 100 + 206 + 32 = 338.
                l_Pt.X = FloatingFeatureWindow.RectangleLimit.X + 206 + distFromBound;
                l_Pt.Y = FloatingFeatureWindow.RectangleLimit.Y;
                FloatingFeatureWindow.Tag = "2"; // set the flag "2" to show that user has moved the feature form
            }
            else if (IsFeatureFormOnTree()) // after moving the feature form set to the tree
            {
                // The form is pushed right of the tree only if it currently overlaps it. Its Y
                // stays where the user left it, so only the horizontal position is corrected.
                l_Pt.X = FloatingFeatureWindow.RectangleLimit.X + 206 + distFromBound;
                l_Pt.Y = FloatingFeatureWindow.Location.Y;
            }
            FloatingFeatureWindow.Location = new Point(l_Pt.X, l_Pt.Y);
        }
        /// <summary>
        /// Determines whether the <see cref="FloatingFeatureForm"/> is placed on the Model tree.
        /// </summary>
        /// <returns>True if it is placed on the tree, false otherwise.</returns>
        private bool IsFeatureFormOnTree()
        {
            // The tree panel bounds are relative to its container, while the floating form's
            // Bounds are in screen coordinates. The tree rectangle therefore takes this window's X
            // and Y whenever they differ, so both rectangles are compared in the same space.
            Rectangle l_TreeViewLocation = splitContainer2.Panel1.Bounds;
            Rectangle l_FeatureView = FloatingFeatureWindow.Bounds;

            if (Bounds.X != splitContainer2.Panel1.Bounds.X)
            {
                l_TreeViewLocation.X = Bounds.X;
            }
            if (Bounds.Y != splitContainer2.Panel1.Bounds.Y)
            {
                l_TreeViewLocation.Y = Bounds.Y;
            }

            // Any overlap at all counts as being on the tree, even a single pixel.
            if (l_TreeViewLocation.IntersectsWith(l_FeatureView))
            {
                return true;
            }
            return false;
        }
        #region Attachments
        /// <summary>
        /// Determines whether a file is present for this document as an attachment.
        /// </summary>
        /// <param name="fileName">The name of the file to be searched for.</param>
        /// <returns>True if file is an attachment, false otherwise.</returns>
        public bool IsAnAttachment(string fileName)
        {
            // Attachment items are keyed by file path, and the match uses exact, case-sensitive
            // string equality.
            for (int i = 0; i < this.drarinixAttachmentstabListView.Items.Count; i++)
            {
                if (drarinixAttachmentstabListView.Items[i].Key.Equals(fileName))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Method hanlding the context menu item click for interacting with the attachment list control.
        /// </summary>
        /// <param name="sender">object from where the method is called.</param>
        /// <param name="e">Clicked item to be removed from <see cref="drarinixAttachmentstabListView"/>.</param>
        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            string strText = e.ClickedItem.Text;
            switch (strText)
            {
                case "Open":
                    if (drarinixAttachmentstabListView.SelectedItems.Count > 0)
                    {
                        string ac2Doc = drarinixAttachmentstabListView.SelectedItems[0].Key;

                        // If the attachment is already open, that document is activated instead of
                        // opening a second copy.
                        ArrayList openedDocuments = new ArrayList();
                        MainApplication.IsDocumentOpened(ac2Doc, openedDocuments);
                        if (openedDocuments.Count > 0)
                        {
                            MainApplication.SetActiveDocument(openedDocuments[0] as IDocument);
                            return;
                        }
                        else
                        {
                            FILEINFO fileInfo = new FILEINFO();
                            FileDialogs.GetDoctypeFiletypeAndExtensions(drarinixAttachmentstabListView.SelectedItems[0].Key, fileInfo, null);
                            // Files whose type cannot be resolved are silently ignored.
                            if (fileInfo == null || fileInfo.eDocType == DOCUMENTTYPE.UNKNOWN)
                            {
                                return;
                            }
                            IDocument attachmentDoc = GeneralUtility.ViewFile(this.MainApplication, ac2Doc, false);
                            if (attachmentDoc != null)
                            {
                                short docType = attachmentDoc.GetDocumentType();
                                // Attachments that are not 3D CAD, tessellation or point cloud
                                // documents are tracked as children of this document, with this
                                // document set as their parent.
                                if (docType != DOCUMENTTYPE.CAD3D && docType != DOCUMENTTYPE.TESSELATION && docType != DOCUMENTTYPE.POINTCLOUD)
                                {
                                    if (CurrentChildDocuments == null)
                                    {
                                        CurrentChildDocuments = new ArrayList();
                                    }
                                    CurrentChildDocuments.Add(attachmentDoc);
                                    ((attachmentDoc as FormatDocumentBase) as DocumentBase).ParentDocument = this as IDocument;
                                }
                                ICADDocument cadAttachment = attachmentDoc as ICADDocument;
                                if (cadAttachment != null)
                                {
                                    // Files with the VIEWER CAD subtype open in quick view mode;
                                    // all other CAD attachments open in full mode.
                                    if(fileInfo.eCadDocSubType == CADDOCSUBTYPE.WIREFRAME_SHEET_SOLID)
                                    {
                                        cadAttachment.QuickViewMode = true;
                                    }
                                    else
                                    {
                                        cadAttachment.QuickViewMode = false;
                                    }
                                }
                            }
                        }
                    }
                    break;
                case "Remove":
                    if (drarinixAttachmentstabListView.SelectedItems.Count > 0)
                    {
                        UltraListViewItem removeItem = new UltraListViewItem();
                        removeItem = drarinixAttachmentstabListView.SelectedItems[0];
                        if (GeneralUI.ActivateWarningMsgWndWithYesNo(null, "Attach", "File removal confirmation",
                                           " \"" + drarinixAttachmentstabListView.SelectedItems[0].Value + "\" would be removed from the list of attachments. Do you want to proceed?")
                            == DialogResult.Yes)
                        {
                            drarinixAttachmentstabListView.Items.Remove(removeItem);
                            // The item is removed from the list view and then from the exchange
                            // XML under the same key.
                            m_MelveTorObj.xmlmanager.RemoveAttachFile(removeItem.Key);
                            drarinixAttachmentstabListView.Refresh();
                            // DocumentState is set to CHANGED only when it is neither CHANGED nor
                            // CLEAN already.
                            if (DocumentState != DOCUMENTSTATE.MODIFIED && DocumentState != DOCUMENTSTATE.NEW)
                            {
                                DocumentState = DOCUMENTSTATE.MODIFIED;
                            }
                        }
                    }
                    break;
            }
        }
        /// <summary>
        ///  Method called on clicking the Attachments tool.
        /// </summary>
        private void AttachFileClick()
        {
            // When performing the attach operation make sure that the phscast or tessellation is not in the middle of Processing.
            ResetFeature();
            // The dialog receives the attachments list view itself, which is why the closing
            // handler puts the control back onto this form.
            DRARINIXAttachmentsDlg cceattachmentsdlg = new DRARINIXAttachmentsDlg(this as IDocument,drarinixAttachmentstabListView);
            cceattachmentsdlg.FormClosing +=new FormClosingEventHandler(cceattachmentsdlg_FormClosing);
            if (cceattachmentsdlg.ShowDialog() == DialogResult.OK)
            {
                cceattachmentsdlg.Close();
                if (DocumentState != DOCUMENTSTATE.MODIFIED && DocumentState != DOCUMENTSTATE.NEW)
                {
                    DocumentState = DOCUMENTSTATE.MODIFIED;
                }
            }
        }
        /// <summary>
        /// Handles the closing of the <see cref="DRARINIXAttachmentsDlg"/>.
        /// </summary>
        /// <param name="sender">The object from which this call is being made.</param>
        /// <param name="e"><see cref="FormClosingEventArgs"/></param>
        private void cceattachmentsdlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // SendToBack restores the list view's z-order behind the other docked controls after
            // it is re-added.
            this.Controls.Add(drarinixAttachmentstabListView);
            drarinixAttachmentstabListView.SendToBack();
        }
        /// <summary>
        /// Adds a file to the attach <see cref="UltraListView"/>.
        /// </summary>
        /// <param name="sourceFile">The file to be attached.</param>
        public void AddToAttachListView(String sourceFile)
        {
            // The list item uses the path returned by AddAttachFile as its key and that path's
            // file name as its text, so IsAnAttachment must be given that returned path.
            string convertAttachFile = m_MelveTorObj.xmlmanager.AddAttachFile(sourceFile);
            
            drarinixAttachmentstabListView.Items.Add(convertAttachFile, Path.GetFileName(convertAttachFile));

            Bitmap bmpicon = DRARINIXUtilities.IconFromFileExtension(convertAttachFile);
            drarinixAttachmentstabListView.Items[convertAttachFile].Appearance.Image = bmpicon != null ? bmpicon : null;
        }
        /// <summary>
        /// Shows the attachment tab.
        /// </summary>
        protected virtual void ShowAttachmentsOption()
        {
            ToolbarUtility.SetToolVisibleState(EntityToolbarsManager, "Attachments", true);
        }
        #endregion
        /// <summary>
        /// Loads the unit comboboxes.
        /// </summary>
        private void LoadUnitCombobox()
        {
            this.drarinixLinearUnitLabel.Text = "Display Units";
            // The selected index relies on the combo items being in the same order as the
            // display-units enum values.
            this.drarinixLinearUnitComboBox.SelectedIndex = (int)m_eDisplayUnits;
            // The decimal-places combo index equals the number of decimal places, assuming the
            // list starts at 0.
            this.drarinixDecimalPlacesComboBox.SelectedIndex = CADSettings.m_CADSettings.units.decimalPoint;
        }
                
        protected virtual void documentToolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            ProcessTreeContextMenuItems(e.Tool);
        }

        /// <summary>
        /// Set a caption for tools (bottom toolbar contained in a band) specified by a key for specific manger 
        /// </summary>
        /// <param name="manager">UltraToolbarsManager from whom the tool needds to be fetched for setting the caption.</param>
        /// <param name="toolKey">The unique key to locate the tool.</param>
        /// <param name="caption">The caption to be set.</param>
        protected void SetToolCaption(Infragistics.Win.UltraWinToolbars.UltraToolbarsManager manager, string toolKey, string caption)
        {
            Infragistics.Win.UltraWinToolbars.ToolBase tool = null;

            // Missing tools and a null manager are ignored, so the caption is simply not set.
            if (manager != null && manager.Tools.Exists(toolKey))
                tool = manager.Tools[toolKey];

            if (tool != null)
                tool.SharedProps.Caption = caption;
        }
        /// <summary>
        /// Handles the tree mouse down for the opening the tree context menu.
        /// </summary>
        /// <param name="sender">The object from which the method is called.</param>
        /// <param name="e"><see cref="MouseEventArgs"/></param>
        private void m_Tree_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only right-clicks open the context menu. A click on empty space gives a null node
            // and the empty-area menu.
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            DRARINIXTreeNode node = m_pTree.GetNodeFromPoint(e.X, e.Y) as DRARINIXTreeNode;
            PopulateContextMenu(node, m_pTree);
        }
        /// <summary>
        /// Populates the tree context menu.
        /// </summary>
        /// <param name="node">The tree node for which the menu is to be populated.</param>
        /// <param name="owner">The tree control.</param>
        protected virtual void PopulateContextMenu(DRARINIXTreeNode node, Control owner)
        {
            if (!documentToolbarsManager.Tools.Exists("TreeContextMenu"))
            {
                return;
            }
            Infragistics.Win.UltraWinToolbars.PopupMenuTool drarinixContextMenu =
                documentToolbarsManager.Tools["TreeContextMenu"] as Infragistics.Win.UltraWinToolbars.PopupMenuTool; 
            
            if (drarinixContextMenu == null)
            {
                return;
            }
            bool isTree = (owner is DRARINIXTree);
            // In the empty-area menu, node-specific entries are hidden, and only the tree control
            // gets Expand All and Collapse All.
            if (node == null)
            {
                ToolbarUtility.SetToolVisibleState(documentToolbarsManager, "Browse", false);
                ToolbarUtility.SetToolVisibleState(documentToolbarsManager, "UnBlank", false);
                ToolbarUtility.SetToolVisibleState(documentToolbarsManager, "TreeOpen", false);
                ToolbarUtility.SetToolVisibleState(documentToolbarsManager, "Exclude", false);
                ToolbarUtility.SetToolVisibleState(documentToolbarsManager, "Include", false);
                ToolbarUtility.SetToolVisibleState(documentToolbarsManager, "Expand", false);
                ToolbarUtility.SetToolVisibleState(documentToolbarsManager, "Collapse", false);
                ToolbarUtility.SetToolVisibleState(documentToolbarsManager, "Properties", false);
                ToolbarUtility.SetToolVisibleState(documentToolbarsManager, "Show", false);
                ToolbarUtility.SetToolVisibleState(documentToolbarsManager, "Hide", false);
                ToolbarUtility.SetToolVisibleState(documentToolbarsManager, "ShowAllChildren", false);

                if (isTree)
                {
                    ToolbarUtility.SetToolVisibleState(documentToolbarsManager, "ExpandAll", true);
                    ToolbarUtility.SetToolVisibleState(documentToolbarsManager, "CollapseAll", true);
                    ToolbarUtility.SetToolVisibleState(documentToolbarsManager, "Variants", false);
                }

                PopulateExpandAll_CollapseAllMenus();
            }
            else
            {
                // Right-clicking a node outside the current selection replaces the selection with
                // that node. Right-clicking inside an existing multi-selection keeps it, so
                // commands apply to every selected node.
                if (!((UltraTree)m_pTree).SelectedNodes.Contains(node))
                {
                    ((UltraTree)m_pTree).SelectedNodes.Clear();
                    ((UltraTree)m_pTree).ActiveNode = node;
                    node.Selected = true;
                }

                // All tree menu items are hidden and enabled first; each Populate call below then
                // shows only what applies to this node.
                SetTreeContextMenuVisibleState(false);
                SetTreeContextMenuEnableState(true);

                ToolbarUtility.SetToolVisibleState(documentToolbarsManager, "TreeOpen", true);
                if (isTree)
                {
                    ToolbarUtility.SetToolVisibleState(documentToolbarsManager, "Expand", true);
                    ToolbarUtility.SetToolVisibleState(documentToolbarsManager, "Collapse", true);
                }

                ToolbarUtility.SetToolVisibleState(documentToolbarsManager, "Properties", true);
                ToolbarUtility.SetToolVisibleState(documentToolbarsManager, "Variants", false);

                PopulateTreeOpenMenu(node);
                PopulateIncludeExcludeMenus(node);
                PopulateUnBlank_or_MissingMenus(node);
                if (isTree)
                {
                    PopulateExpand_CollapseMenus(node);
                }
                PopulatePropertyMenu(node);
                // Variant switching is offered only when exactly one node is selected.
                if (((UltraTree)m_pTree).SelectedNodes.Count == 1)
                {
                    PopulateVariantsMenu(node as FileItemNode);
                }
                PopulateShow_HideMenus(node);
            }
            // The popup opens at the current cursor position in screen coordinates, not at the
            // mouse-down point.
            Point poUltraTree = new Point(Control.MousePosition.X, Control.MousePosition.Y);
            drarinixContextMenu.ShowPopup(poUltraTree, m_pTree);

            //Bring the changes to the screen.
            DisplayControl.RefreshDisplay();
        }

        private void PopulateVariantsMenu(FileItemNode node)
        {
            // Variants are never offered for a document opened as a child of another one, or in
            // quick view mode.
            if (ParentDocument != null)
            {
                ToolbarUtility.SetToolVisibleState(documentToolbarsManager, "Variants", false);
                return;
            }
            if(QuickViewMode)
            {
                return;
            }
            if (node == null)
            {
                return;
            }

            CAD3dFormat cad3dFormatProcessor = (formatProcessor as CAD3dFormat);
            // Only assemblies support switching a component's variant.
            if (!GetRootNode().IsAssembly)
            {
                return;
            }
            short Blank = node.IsBlank(), FileMissing = node.IsFileMissing();
            // A negative result from IsBlank or IsFileMissing is treated as unknown state, and the
            // menu stays hidden.
            if (Blank < 0 || FileMissing < 0)
            {
                return;
            }
            string fileformat = cad3dFormatProcessor.FileInformation.eFileType;
            // Only these four source formats have variants. The caption uses each format's own
            // term, for example "Change Family Table to" for ProENGINEER.
            if (fileformat != "SOLIDWORKS"
                && fileformat != "SOLIDEDGE"
                && fileformat != "ProENGINEER"
                && fileformat != "UNIGRAPHICS")
            {
                return;
            }
            string visibleToolCaption = string.Empty;
            if (fileformat == "SOLIDWORKS" ||
                fileformat == "SOLIDEDGE")
            {
                visibleToolCaption = "Configuration";
            }
            else if (fileformat == "ProENGINEER")
            {
                visibleToolCaption = "Family Table";
            }
            else if (fileformat == "UNIGRAPHICS")
            {
                visibleToolCaption = "Reference Set";
            }
            documentToolbarsManager.Tools["Variants"].SharedPropsInternal.Caption = "Change " + visibleToolCaption + " to";
            ToolbarUtility.SetToolVisibleState(documentToolbarsManager, "Variants", true);
        }

        private void BeforeVariantsContextMenuDropdown(object sender, Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventArgs e)
        {
            FileItemNode node = ((UltraTree)m_pTree).ActiveNode as FileItemNode;
            FileItemObject fileObj = node.OriginalDataObject as FileItemObject;
            // The variant list is collected lazily the first time the menu drops down for a file,
            // with a wait cursor shown meanwhile.
            if (!fileObj.IsVariantMasterListAvailable)
            {
                System.Windows.Forms.Cursor currCursor = Cursor;
                Cursor = System.Windows.Forms.Cursors.WaitCursor;
                CollectVariantList(fileObj);
                Cursor = currCursor;
            }
            List<string> variantList = fileObj.GetListOfVariantNames();
            {
                string currVariantName = node.GetVariant().GetVariantName();
                // An empty variant name is shown and keyed as "default", matching the key used for
                // empty names in the loop below.
                if (currVariantName == string.Empty)
                    currVariantName = "default";
                // Every existing variant tool is hidden first, so entries created for a previously
                // opened file do not show up for this one.
                for (int i = 0; i < (documentToolbarsManager.Tools["Variants"] as Infragistics.Win.UltraWinToolbars.PopupMenuTool).Tools.Count; i++)
                    (documentToolbarsManager.Tools["Variants"] as Infragistics.Win.UltraWinToolbars.PopupMenuTool).Tools[i].SharedProps.Visible = false;
                for (int i = 0; i < variantList.Count; i++)
                {
                    string key = string.Empty;
                    if (string.IsNullOrEmpty(variantList[i]))
                    {
                        key = "default";
                    }
                    else
                    {
                        key = variantList[i];
                    }
                    // Button tools are created once per key and reused. A new tool's
                    // AccessibleDescription keeps the raw variant name, which can be empty for the
                    // default variant.
                    if (!documentToolbarsManager.Tools.Exists(key))
                    {
                        Infragistics.Win.UltraWinToolbars.ButtonTool variantTool = new Infragistics.Win.UltraWinToolbars.ButtonTool(key);
                        variantTool.SharedProps.Tag = "Variant";
                        variantTool.SharedProps.Caption = key;
                        variantTool.SharedProps.AccessibleDescription = variantList[i];
                        documentToolbarsManager.Tools.Add(variantTool);
                        (documentToolbarsManager.Tools["Variants"] as Infragistics.Win.UltraWinToolbars.PopupMenuTool).Tools.AddTool(key);
                    }
                    // Previous checkmarks are cleared and every listed variant is re-enabled
                    // before the current one is marked.
                    documentToolbarsManager.Tools[key].SharedPropsInternal.AppearancesSmall.Appearance = null;
                    documentToolbarsManager.Tools[key].SharedProps.Enabled = true;
                    documentToolbarsManager.Tools[key].SharedProps.Visible = true;
                }
                // The current variant is shown disabled with the success image, so it cannot be
                // chosen again. This lookup expects the current name to be present among the
                // listed variants.
                documentToolbarsManager.Tools[currVariantName].SharedProps.Enabled = false;
                Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
                appearance.Image = Resources.Success;
                documentToolbarsManager.Tools[currVariantName].SharedPropsInternal.AppearancesSmall.Appearance = appearance;
            }
            variantList = null;
        }
    }
}
