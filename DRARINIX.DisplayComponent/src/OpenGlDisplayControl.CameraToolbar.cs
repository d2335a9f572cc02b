/*
 * Runs the camera toolbar of the OpenGL display control. The click handler sends each tool key to
 * a group processor and then raises CameraToolBarClickEvent. Operation tools choose the mouse
 * handler from m_OperationObjList and keep one operation button checked. Display-style tools set
 * m_displayType and rebuild edges. Camera tools run the magnifier, isolate, section view and zoom
 * to selection, which joins the selected boxes and fits the viewport to them. Other methods show,
 * hide, enable or check tools by key, tailor the toolbar per document, dock the panel that holds
 * it, and capture the view as a bitmap.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Web.UI;
using System.Windows.Forms;
using DRARINIX.LorlaLio;
using DRARINIX.MelveTor;
using DRARINIX.DisplayUtility;
using DRARINIX.EnSuiteUIUtility;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using UnifiedInterop;

namespace DRARINIX.DisplayComponent
{
    public partial class OpenGlDisplayControl : DisplayControlBase
    {
        /// <summary>
        /// Zoom to the current selection.
        /// </summary>
        private void ZoomToSelection(List<Pair> selObject)
        {
            // A null or empty selection list does nothing: the viewport and display stay as they
            // were.
            if (selObject != null && selObject.Count > 0)
            {
                var objLoc = new Box3D();
                // The first pair's box becomes objLoc, and each later box is joined to it with
                // Box3D.Add. The result is the union of all selected boxes.
                for (var i = 0; i < selObject.Count; i++)
                {
                    var pair = selObject[i];
                    int[] path = { Convert.ToInt32(pair.First) };
                    var tempBox = new Box3D();
                    GetEnityBoxforZoom(pair, ref tempBox);
                    if (i == 0)
                        objLoc = tempBox;
                    else
                        objLoc = Box3D.Add(objLoc, tempBox);
                }

                //Zooms to the extent of current selection
                var distBetCenter =
                    Math.Sqrt(Math.Pow(objLoc.xmax - objLoc.xmin, 2) + Math.Pow(objLoc.ymax - objLoc.ymin, 2) +
                              Math.Pow(objLoc.zmax - objLoc.zmin, 2));

                // distBetCenter is the diagonal of the union box. For example, a box from (0,0,0)
                // to (3,4,0) gives 5. An empty box with a nonzero diagonal stops here. A zero-size
                // box goes on and may be widened below.
                if (objLoc.IsEmpty && (distBetCenter != 0))
                    return;

                //When clicked on a vertex or an edge of a wire frame body we should get a small bounding box, in such cases do not
                //zoom  to a very small extent, instead we zoom to a reasonable region.
                if (distBetCenter - 0 <= 0.000001 && selObject.Count == 1)
                    objLoc = GetApproxBoundingBox(objLoc);

                // The viewport is fitted to the final box. NEED_DRAW_DISPLAY_NODES is set before
                // RefreshDisplay so that the repaint rebuilds the node drawing for the new extent.
                UpdateViewPortData(objLoc);
                NEED_DRAW_DISPLAY_NODES = true;

                RefreshDisplay();
            }
        }

        /// <summary>
        /// The box to zoom to for a selected pair. The base control answers for a whole node (First
        /// -1) and for the entities of nodes that are not kernel entity nodes, with the node's box;
        /// it leaves kernel entities (false) to the kernel views, which override this.
        /// </summary>
        protected virtual bool GetEnityBoxforZoom(Pair SelEntPair, ref Box3D TempBox)
        {
            // A Second that is not an ITreeNodeInterface gives false, and TempBox keeps the value
            // the caller passed in.
            ITreeNodeInterface node = SelEntPair.Second as ITreeNodeInterface;
            if (node == null || (Convert.ToInt32(SelEntPair.First) >= 0 && node.GetNodeType() == NODETYPE.ENTITYNODE))
                return false;
            // For an accepted pair the whole node's box is used, whatever index First holds.
            TempBox = node.GetNodeBoundingBox();
            return true;
        }

        /// <summary>
        /// Get Approximate bounding box
        /// </summary>
        protected Box3D GetApproxBoundingBox(Box3D l_bTopolBox)
        {
            //when clicked on a vertex or an edge of a wire frame body we should get a small bounding box, in such cases do not
            //zoom to a very small extent, instead we zoom to a reasonable region.
            l_bTopolBox.xmin =
                l_bTopolBox.xmin - (BoundingBox.xmax - BoundingBox.xmin) / 20;
            // Each axis is padded on both sides by one twentieth of the model BoundingBox extent
            // on that axis. For example, a model spanning x 0..200 adds 10 on each side, so a
            // vertex at x=50 becomes 40..60. An axis along which the model is flat stays flat.
            l_bTopolBox.ymin =
                l_bTopolBox.ymin - (BoundingBox.ymax - BoundingBox.ymin) / 20;
            l_bTopolBox.zmin =
                l_bTopolBox.zmin - (BoundingBox.zmax - BoundingBox.zmin) / 20;
            l_bTopolBox.xmax =
                l_bTopolBox.xmax + (BoundingBox.xmax - BoundingBox.xmin) / 20;
            l_bTopolBox.ymax =
                l_bTopolBox.ymax + (BoundingBox.ymax - BoundingBox.ymin) / 20;
            l_bTopolBox.zmax =
                l_bTopolBox.zmax + (BoundingBox.zmax - BoundingBox.zmin) / 20;
            // The padded box is returned for ZoomToSelection to pass to UpdateViewPortData.
            return l_bTopolBox;
        }

        #region Toolbar Processing

        /// <summary>
        /// Sets the section view checkstate.
        /// </summary>
        public virtual void SetSectionViewCheckState(bool CheckState)
        {
            // The tool is looked up by key in the root tools so that its caption can be changed
            // below.
            var tool = cameraToolbarsManager.Tools["Section View"];
            ToolbarUtility.SetToolVisibleState(cameraToolbarsManager, "Section View", CheckState);
            // Only a true state checks the tool and sets the clear caption. False just hides the
            // tool and leaves its check state and caption as they are.
            if (CheckState)
            {
                ToolbarUtility.SetToolCheckState(cameraToolbarsManager, tool, CheckState);
                tool.SharedProps.Caption = "Clear Section View";
            }

            // Showing or hiding a tool changes the toolbar's size, so the panel is placed again.
            PositionCameraToolbar();
        }

        private void ProcessCameraTools(ToolBase tool)
        {
            // An unchecked state button undoes its tool. A checked state button, or any other tool
            // type, takes the else branch and runs the tool.
            if (tool is StateButtonTool button && (!button.Checked))
            {
                switch (tool.Key)
                {
                    case "Magnifier":
                        //Magnification panel
                        if (m_magnifierPanel != null)
                        {
                            // The magnifier is removed from SharedControls and the panel from
                            // Controls before both are disposed. Both fields are then nulled so
                            // that the null check reads as nothing open.
                            SharedControls.Remove(m_magnifier);
                            Controls.Remove(m_magnifierPanel);
                            m_magnifier.Dispose();
                            m_magnifier = null;
                            m_magnifierPanel.Dispose();
                            m_magnifierPanel = null;
                        }

                        break;

                    case "Isolate":

                        // The transparency panel is closed first, then the isolated entities are
                        // cleared, then the view is repainted without isolation.
                        if (m_IsolateTransparencyUI != null)
                            CloseIsolateTransparencyUI();

                        ClearIsolateEntities();
                        RefreshDisplay();
                        break;

                    case "Section View":
                        // The section is cleared only while m_bRetainSection is set. The tool is
                        // hidden and the toolbar placed again before the flag is reset.
                        if (m_bRetainSection)
                        {
                            CloseSectionView();
                            ToolbarUtility.SetToolVisibleState(cameraToolbarsManager,
                                "Section View", false);
                            PositionCameraToolbar();
                            m_bRetainSection = false;
                        }

                        break;
                }
            }
            else
            {
                //For floating toolbar, subtoolbar or context menu, PopupMenuTool instance should be used.
                var popupMenuTool = false;
                var ultraToolbarBaseTool = false;

                // The owner type tells where the click came from. A popup menu (the context menu)
                // works on m_HighlightList, and the docked toolbar on m_SelectedList.
                popupMenuTool = tool.Owner is PopupMenuTool;
                ultraToolbarBaseTool = tool.Owner is UltraToolbarBase;

                switch (tool.Key)
                {
                    case "Magnifier":
                        ShowGeometricMagnifier();
                        break;

                    case "Zoom To Selection":
                        // With any other owner, neither branch runs and Zoom To Selection does
                        // nothing.
                        if (popupMenuTool)
                            ZoomToSelection(m_HighlightList);
                        else if (ultraToolbarBaseTool)
                            ZoomToSelection(m_SelectedList);
                        break;

                    case "Isolate":
                        //   check if Isolate button is pressed .
                        //check if shown in Highlights view or Selected view.

                        //Show the UI for setting the transparency.
                        ShowIsolateTransparencyUI(cameraToolbarsManager.Toolbars["Camera"].Tools[tool.Key]);

                        // The root tool is read for its Checked state. The panel above is shown
                        // whatever that state is.
                        if (cameraToolbarsManager.Tools[tool.Key] is StateButtonTool tl && tl.Checked)
                        {
                            // When neither owner test holds, TRANSPARENT_ENTITY keeps whatever
                            // list it already had.
                            if (popupMenuTool)
                                m_IsolateTransparencyUI.TRANSPARENT_ENTITY = m_HighlightList;
                            if (ultraToolbarBaseTool)
                                m_IsolateTransparencyUI.TRANSPARENT_ENTITY = m_SelectedList;
                            if (m_IsolateTransparencyUI.TRANSPARENT_ENTITY.Count > 0)
                            {
                                // TRANSPERENCY is set to 0.25 before UpdateIsolateEntities is
                                // called, and only when there are entities to isolate.
                                TRANSPERENCY = 0.25f;
                                UpdateIsolateEntities(m_IsolateTransparencyUI.TRANSPARENT_ENTITY);
                            }
                        }

                        // The repaint runs even when nothing was isolated.
                        RefreshDisplay();
                        break;
                }
            }
        }

        /// <summary>
        /// Updates the Isolate entities on the Ui.
        /// </summary>
        /// <param name="l_aSelObject">List of entities.</param>
        public virtual void UpdateIsolateEntities(List<Pair> l_aSelObject)
        {
        }

        /// <summary>
        /// Updates the isolate properties
        /// </summary>
        /// <param name="l_aSelObject"></param>
        protected void UpdateIsolateProperty(object l_aSelObject)
        {
            // The argument must be a Pair. The as-cast to Pair is dereferenced at once, so any
            // other object throws, while a Pair whose Second is not a tree node simply returns.
            var treeNode = (l_aSelObject as Pair).Second as ITreeNodeInterface;

            if (treeNode == null)
                return;
            var nodeType = treeNode.GetNodeType();
            // Instances, joints, welds and fasteners render their faces. Every other node type is
            // ignored except FILENODE, which is expanded.
            switch (nodeType)
            {
                case NODETYPE.INSTANCE:
                case NODETYPE.NT_Joint:
                case NODETYPE.NT_Weld:
                case NODETYPE.NT_Fastener:
                    treeNode.RenderNode(ENTITYTYPE.FACE, null, false, true);
                    // In any mode other than Shaded, edges are also drawn, between the edge-colour
                    // and edge-end calls on GlUtility.
                    if ((DisplayType == ShadeMode.Shaded) == false)
                    {
                        GlUtility.ApplyEdgeNormalColor();
                        treeNode.RenderNode(ENTITYTYPE.EDGE, null, false, false);
                        GlUtility.ApplyEdgeEndProperty();
                    }

                    break;

                // A file node recurses into each child as a Pair with First -1, so nested file
                // nodes reach their leaf instances.
                case NODETYPE.FILENODE:
                    var fltItem = treeNode as FileItemNode;
                    for (var i = 0; i < fltItem.Nodes.Count; i++)
                    {
                        UpdateIsolateProperty(new Pair(-1, fltItem.Nodes[i]));
                    }

                    break;
            }
        }

        /// <summary>
        /// The transparency panel is created only once, parented to this control, placed, and tied
        /// to SizeChanged. A later call only brings the existing panel to the front.
        /// </summary>
        private void ShowIsolateTransparencyUI(ToolBase tool)
        {
            if (m_IsolateTransparencyUI == null)
            {
                m_IsolateTransparencyUI = new DRARINIXTransparentView(this)
                {
                    Parent = this
                };

                RePositionIsolateTransparencyUI();
                SizeChanged += OpenGlDisplayControl_SizeChanged;

                m_IsolateTransparencyUI.BringToFront();
                m_IsolateTransparencyUI.Show();
            }
            else
            {
                m_IsolateTransparencyUI.BringToFront();
            }
        }

        /// <summary>
        /// The base control shows no isolated entities. Derived views may override this.
        /// </summary>
        protected virtual void DisplayIsolatedEntities()
        {
        }

        /// <summary>
        /// The base control has nothing to clear. ProcessCameraTools still calls this before
        /// repainting.
        /// </summary>
        public virtual void ClearIsolateEntities()
        {
        }

        /// <summary>
        /// The entity list is dropped and the panel is removed and disposed. The field is nulled so
        /// that the next Isolate click builds a new panel.
        /// </summary>
        private void CloseIsolateTransparencyUI()
        {
            if (m_IsolateTransparencyUI != null)
            {
                m_IsolateTransparencyUI.TRANSPARENT_ENTITY = null;
                Controls.Remove(m_IsolateTransparencyUI);
                m_IsolateTransparencyUI.Dispose();
                m_IsolateTransparencyUI = null;
            }
        }

        /// <summary>
        /// Process the display style tool items.
        /// </summary>
        /// <param name="tool">The toolitem to process.</param>
        private void ProcessDisplayToolbarItems(ToolBase tool)
        {
            // Only state buttons carry a display style, so any other tool is ignored.
            if (tool is not StateButtonTool button)
            {
                return;
            }

            if (!button.Checked)
            {
                //There will be a popup when trying to uncheck things, so this is the only way
                //to ensure they stay checked.
                ToolbarUtility.SetToolCheckState(cameraToolbarsManager, tool, true);
            }
            else
            {
                //For floating toolbar, subtoolbar or context menu, PopupMenuTool instance should be used.
                if (cameraToolbarsManager.Tools["DisplayPopUpMenu"] is PopupMenuTool popupMenuTool)
                {
                    // The display menu acts like a radio group. The clicked key is checked and
                    // every other checked style in DisplayPopUpMenu is unchecked.
                    for (var i = 0; i < popupMenuTool.Tools.Count; i++)
                    {
                        if (popupMenuTool.Tools[i] is StateButtonTool displaytool)
                        {
                            if (displaytool.Key == tool.Key)
                            {
                                if (displaytool.Checked == false)
                                {
                                    ToolbarUtility.SetToolCheckState(cameraToolbarsManager, displaytool.Key,
                                        true);
                                }
                            }
                            else if (displaytool.Checked)
                            {
                                ToolbarUtility.SetToolCheckState(cameraToolbarsManager, displaytool.Key,
                                    false);
                            }
                        }
                    }
                }

                // Each style key maps to one ShadeMode. A key not listed leaves m_displayType
                // unchanged.
                switch (tool.Key)
                {
                    case "ShadedWithoutWireFrame":
                        m_displayType = ShadeMode.Shaded;
                        break;
                    case "ShadedWithWireFrame":
                        m_displayType = ShadeMode.ShadedWithEdges;
                        break;
                    case "WireFrameOnly":
                        m_displayType = ShadeMode.WireFrame;
                        break;
                    case "WireFrameWithHiddenLineInGray":
                        m_displayType = ShadeMode.HiddenLineInGray;
                        break;
                    case "WireFrameWithoutHiddenLine":
                        m_displayType = ShadeMode.HiddenLine;
                        break;
                }

                // The edges are rebuilt for the new mode before the toolbar reset event, the popup
                // caption update and the repaint.
                RegenerateDisplayEdgesForthisView();

                AssignResetToolbarEvent();
                UpdatePopupMenu("DisplayPopUpMenu", tool);
                RefreshDisplay();
            }
        }

        /// <summary>
        /// Locates the tree node corresponding to the selected node and bring it to the view.
        /// </summary>
        private void LocateTreeNode()
        {
            // Only the first highlighted pair is located, even when more are highlighted.
            if (m_HighlightList != null && m_HighlightList.Count > 0)
            {
                var pair = m_HighlightList[0];
                if (pair.Second != null)
                {
                    // The node becomes the tree's active node and is also marked selected.
                    var node = pair.Second as DRARINIXTreeNode;
                    (CADDOCUMENT.GetDocumentTree() as DRARINIXTree).ActiveNode = node;
                    node.Selected = true;
                }
            }
        }

        #endregion Toolbar Processing

        #region OperationTools

        #region SpinCenter

        /// <summary>
        /// While the spin-centre tool is on, the node chosen in the tree becomes the spin centre.
        /// </summary>
        public void SelectSpinCenterFromTree(DRARINIXTreeNode node)
        {
            // The call does nothing unless a spin-centre operation was started from the toolbar.
            if (m_SpinCenterObj != null)
                m_SpinCenterObj.OnItemSelectedFromTree(node);
        }

        /// <summary>
        /// The SpinCenter button is unchecked, the operation is ended and dropped, and the
        /// document's pick filter is reset. With no active operation, nothing happens.
        /// </summary>
        public void EndSpinCenterOperation()
        {
            if (m_SpinCenterObj != null)
            {
                ToolbarUtility.SetToolCheckState(cameraToolbarsManager, "SpinCenter", false);
                m_SpinCenterObj.End();
                m_SpinCenterObj = null;

                if (CADDOCUMENT != null)
                {
                    CADDOCUMENT.ResetPickFilter();
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="bEnable"></param>
        public void EnableDisableSpinCenterTool(bool bEnable)
        {
            // The call only sets whether the SpinCenter button can be clicked. An operation
            // already running is not ended.
            ToolbarUtility.SetToolEnableState(cameraToolbarsManager, "SpinCenter", bEnable);
        }

        #endregion SpinCenter

        #region Common

        /// <summary>
        /// Each listed camera tool is hidden. Tools not listed, such as the operation buttons other
        /// than Select, keep their visibility.
        /// </summary>
        public void HideCADCameraToolbar()
        {
            ToolbarUtility.SetToolVisibleState(cameraToolbarsManager, "Section View", false);
            ToolbarUtility.SetToolVisibleState(cameraToolbarsManager, "Isolate", false);
            ToolbarUtility.SetToolVisibleState(cameraToolbarsManager, "Magnifier", false);
            ToolbarUtility.SetToolVisibleState(cameraToolbarsManager, "Normal To", false);
            ToolbarUtility.SetToolVisibleState(cameraToolbarsManager, "Zoom To Selection", false);
            ToolbarUtility.SetToolVisibleState(cameraToolbarsManager, "SpinCenter", false);
            ToolbarUtility.SetToolVisibleState(cameraToolbarsManager, "Save Current View", false);
            ToolbarUtility.SetToolVisibleState(cameraToolbarsManager, "Model Tree", false);
            ToolbarUtility.SetToolVisibleState(cameraToolbarsManager, "DisplayPopUpMenu", false);
            ToolbarUtility.SetToolVisibleState(cameraToolbarsManager, "Select", false);
            ToolbarUtility.SetToolVisibleState(cameraToolbarsManager, "FullScreen", false);

            SetSaveCurrentViewVisibility(false);
        }

        /// <summary>
        /// Sets Camerabutton visible state
        /// </summary>
        /// <param name="toolKey">Tool Key</param>
        /// <param name="bShow">bool</param>
        public void SetCameraToolBarToolVisibility(string toolKey, bool bShow)
        {
            ToolbarUtility.SetToolVisibleState(cameraToolbarsManager, toolKey, bShow);
        }

        /// <summary>
        /// Sets Camera button check state
        /// </summary>
        /// <param name="toolKey">Tool Key</param>
        /// <param name="bShow">bool</param>
        public void SetCameraToolBarToolCheckState(string toolKey, bool bShow)
        {
            // After the check state is set, the tool is processed as if it had been clicked. For
            // example, checking "Pan" switches the mouse handler to panning. Only state buttons
            // have any effect there.
            ToolbarUtility.SetToolCheckState(cameraToolbarsManager, toolKey, bShow);
            var tool = cameraToolbarsManager.Tools[toolKey];
            ProcessCameraToolbarItems(tool);
        }

        /// <summary>
        /// Sets Camera toolbar button enable state
        /// </summary>
        /// <param name="toolKey">Tool Key</param>
        /// <param name="bShow">bool</param>
        public void SetCameraToolBarEnableState(string toolKey, bool bShow)
        {
            ToolbarUtility.SetToolEnableState(cameraToolbarsManager, toolKey, bShow);
        }

        /// <summary>
        /// Sets the visibility of the Save Current View toolbar Tool
        /// </summary>
        public void SetSaveCurrentViewVisibility(bool bShow)
        {
            ToolbarUtility.SetToolVisibleState(cameraToolbarsManager, "Save Current View", bShow);
        }

        /// <summary>
        /// Customize Toolbar to allow only required tools.
        /// </summary>
        /// <param name="strToolsToAdd">Tools which needs to be Added to the Toolbar.</param>
        public void CustomizeCameraToolbar(string[] strToolsToAdd, Color? C = null, string chkdToolKey = "")
        {
            #region Step 1: Disable all tools

            // Step 1 hides every root tool, so after this call only the keys in strToolsToAdd are
            // visible.
            var rootTools = cameraToolbarsManager.Tools;

            foreach (var tool in rootTools)
            {
                ToolbarUtility.SetToolVisibleState(cameraToolbarsManager, tool.Key, false);
            }

            #endregion Step 1: Disable all tools

            #region Step 2: Enable Tools which needs to be displayed

            // Each root tool is compared with every requested key, case-sensitively. A requested
            // key that matches no tool is ignored.
            foreach (var tool in rootTools)
            {
                for (var i = 0; i < strToolsToAdd.Length; i++)
                {
                    if (string.Compare(tool.Key, strToolsToAdd[i]) != 0)
                        continue;
                    // A tool with the MenuItem role is treated as a popup menu, and all of its
                    // child tools are made visible too.
                    if (tool.AccessibleRoleResolved == System.Windows.Forms.AccessibleRole.MenuItem)
                    {
                        //For popup menu, enable child menu tools as well.
                        var popupMenuTool = cameraToolbarsManager.Tools[strToolsToAdd[i]] as PopupMenuTool;
                        for (var j = 0; j < popupMenuTool.Tools.Count; j++)
                        {
                            ToolbarUtility.SetToolVisibleState(cameraToolbarsManager, popupMenuTool.Tools[j].Key, true);
                        }
                    }

                    //Make the tool button visible. For popup menu, only parent tool should be made visible.
                    ToolbarUtility.SetToolVisibleState(cameraToolbarsManager, strToolsToAdd[i], true);

                    // The break stops at the first matching key, so a key listed twice does
                    // nothing extra.
                    break;
                }
            }

            #endregion Step 2: Enable Tools which needs to be displayed

            // The key is stored as the tool to check by default, and an empty string is the
            // default. A null colour keeps the panel's current background.
            defChkdToolInCameraToolbar = chkdToolKey;
            panelContainer.BackColor = C ?? panelContainer.BackColor;
        }

        /// <summary>
        /// A Generalised method so that each various document type can call and customize its CameraToolbar
        /// according to variou factors categories  and doc subtypes such as Project and Images.
        /// </summary>
        public void CustomizeCameraToolbar(CADDOCSUBTYPE documentSubType, ApplicationCategory category)
        {
            // A standalone application hides Copy to Clipboard and Image Markup.
            if (category == ApplicationCategory.UI_STANDALONE)
            {
                ToolbarUtility.SetToolVisibleState(cameraToolbarsManager, "Copy to Clipboard", false);
                ToolbarUtility.SetToolVisibleState(cameraToolbarsManager, "Image Markup", false);
            }

            // A project document turns both tools back on, so the project rule wins over the
            // standalone rule.
            if (documentSubType == CADDOCSUBTYPE.CADDOC_PROJECT)
            {
                ToolbarUtility.SetToolVisibleState(cameraToolbarsManager, "Normal To", false);

                var v = cameraToolbarsManager.Toolbars["Camera"].Tools[
                    "Zoom To Selection"];

                // Setting IsFirstInGroup on the toolbar instance starts a new group at Zoom To
                // Selection once Normal To is hidden.
                v.InstanceProps.IsFirstInGroup = true;
                ToolbarUtility.SetToolVisibleState(cameraToolbarsManager, "Section View", false);
                ToolbarUtility.SetToolVisibleState(cameraToolbarsManager, "Isolate", false);
                ToolbarUtility.SetToolVisibleState(cameraToolbarsManager, "Magnifier", false);

                ToolbarUtility.SetToolVisibleState(cameraToolbarsManager, "Copy to Clipboard", true);

                ToolbarUtility.SetToolVisibleState(cameraToolbarsManager, "Image Markup", true);
            }
        }

        /// <summary>
        /// To get the document window image.
        /// </summary>
        /// <returns></returns>
        public Bitmap GetDocumentBitMap()
        {
            // A bitmap is made only when the control sits in a DocumentBase form. Otherwise the
            // result is null.
            if (ParentForm == null)
                return null;

            if (ParentForm is not DocumentBase)
            {
                return null;
            }

            var w = Width;
            var h = Height;

            // A zero width or height gives null before any buffer is made.
            if (w == 0 || h == 0)
                return null;

            // The buffer holds 4 bytes per pixel. For example, an 800 by 600 control needs
            // 1,920,000 bytes.
            var bits = new byte[4 * w * h];
            // The buffer is pinned so that its address stays fixed while it is passed to
            // GLCaptureScreen.
            var bitsHandle = GCHandle.Alloc(bits, GCHandleType.Pinned);

            // The display is repainted first so that the capture holds the current frame.
            RefreshDisplay();

            var bmp = GlUtility.GLCaptureScreen(new Point(0, 0), w, h, ref bits, ref bitsHandle);

            // The pin is released once the capture is done, before the bitmap is returned.
            if (bitsHandle.IsAllocated)
                bitsHandle.Free();

            bits = null;
            return bmp;
        }

        #endregion Common

        #region Camera toolbar positioning

        /// <summary>
        /// Placement is skipped when the process is named devenv, and also when the toolbar is
        /// hidden or missing.
        /// </summary>
        private void PositionCameraToolbar()
        {
            //THis part is done only at runtime.
            if (Process.GetCurrentProcess().ProcessName != "devenv")
            {
                if (m_showCameraToolbar == false)
                    return;

                var camerToolBar = cameraToolbarsManager.Toolbars["Camera"];

                if (camerToolBar == null)
                    return;

                // The panel holding the toolbar is sized and placed against the chosen edge of the
                // control, and centred along that edge.
                switch (CameratoolbarDockStyle)
                {
                    case TOOLBAR_DOCK_STYLE.TOP:
                        {
                            camerToolBar.Reposition(DockedPosition.Top, 0);

                            var w = camerToolBar.Width;
                            var h = camerToolBar.Height;
                            // The toolbar is centred horizontally. For example, a control 800 wide
                            // and a toolbar 300 wide give x = 250.
                            var x = (Width / 2) - (w / 2);
                            var y = Location.Y + 2;

                            panelContainer.Location = new Point(x, y);
                            panelContainer.Width = camerToolBar.Width;
                            panelContainer.Height = camerToolBar.Height + 1;
                        }
                        break;

                    case TOOLBAR_DOCK_STYLE.LEFT:
                        {
                            camerToolBar.Reposition(DockedPosition.Left, 0);

                            var h = camerToolBar.Height;
                            var w = camerToolBar.Width;
                            var x = Location.X + 2;
                            var y = (Height / 2) - (w / 2);

                            panelContainer.Location = new Point(x, y);
                            // When docked left, the panel's height is taken from the toolbar's
                            // Width and its width from its Height, less small margins. The
                            // vertical centring also uses the Width.
                            panelContainer.Height = camerToolBar.Width - 1;
                            panelContainer.Width = camerToolBar.Height - 2;
                        }
                        break;

                    case TOOLBAR_DOCK_STYLE.BOTTOM:
                        {
                            camerToolBar.Reposition(DockedPosition.Bottom, 0);
                            var w = camerToolBar.Width;
                            var h = camerToolBar.Height;
                            // The panel is sized before the position is worked out, because yPos
                            // depends on its height. For example, with Height 600 and a toolbar 30
                            // high, the panel is 31 high and yPos is 567.
                            panelContainer.Width = camerToolBar.Width;
                            panelContainer.Height = camerToolBar.Height + 1;

                            var xPos = (Width / 2) - (w / 2);
                            var yPos = Height - panelContainer.Height - 2;

                            panelContainer.Location = new Point(xPos, yPos);
                        }

                        break;

                    case TOOLBAR_DOCK_STYLE.RIGHT:
                        {
                            camerToolBar.Reposition(DockedPosition.Right, 0);
                            var h = camerToolBar.Height;
                            var w = camerToolBar.Width;
                            // As with the left side, the sizes are swapped. The panel's width is
                            // used so that it sits 2 pixels from the right edge.
                            panelContainer.Height = camerToolBar.Width - 1;
                            panelContainer.Width = camerToolBar.Height - 3;

                            var xPos = Width - panelContainer.Width - 2;
                            var yPos = (Height / 2) - (w / 2);

                            panelContainer.Location = new Point(xPos, yPos);
                        }
                        break;
                }
                // The panel is brought to the front so that it stays above the OpenGL surface.
                panelContainer.BringToFront();
            }
        }

        #endregion Camera toolbar positioning

        #region Camera tool processing

        /// <summary>
        /// Process camera tool items.
        /// </summary>
        /// <param name="tool">Camera toolitem to process.</param>
        private void ProcessCameraToolbarItems(ToolBase tool)
        {
            // Only state buttons switch the mouse operation, so any other tool is ignored.
            if (tool is not StateButtonTool button)
            {
                return;
            }

            var eDRARINIXOperations = DRARINIXOperations.SELECT;

            if (!button.Checked)
            {
                // Unchecking re-enables Spin, except in the 2D view.
                if (m_StandardViewDir != StandardViewDirection.VIEW_2D)
                {
                    ToolbarUtility.SetToolEnableState(cameraToolbarsManager, "Spin", true);
                }

                //Fall back to selection, or to rotation when no selection operation is registered.
                MouseEventInterface = m_OperationObjList[eDRARINIXOperations] as IMouseEvents;
                if (MouseEventInterface != null)
                {
                    ToolbarUtility.SetToolCheckState(cameraToolbarsManager, "Select", true);
                }
                else
                {
                    MouseEventInterface = m_OperationObjList[DRARINIXOperations.ROTATE] as IMouseEvents;
                    ToolbarUtility.SetToolCheckState(cameraToolbarsManager, "Rotate", true);
                }

                // Unchecking SpinCenter ends its running operation.
                if (tool.Key == "SpinCenter" && m_SpinCenterObj != null)
                {
                    m_SpinCenterObj.End();
                }
            }
            else
            {
                // Zoom Fit is a one-shot action. It does not join the exclusive group, and it
                // keeps the current mouse handler.
                if (tool.Key != "Zoom Fit")
                {
                    // The clicked tool is checked and the other operation buttons are unchecked.
                    CheckorUnCheckCameraTools(tool.Key);
                }

                switch (tool.Key)
                {
                    case "Select":
                        eDRARINIXOperations = DRARINIXOperations.SELECT;
                        break;
                    case "Pan":
                        eDRARINIXOperations = DRARINIXOperations.PAN;
                        break;
                    case "Rotate":
                        eDRARINIXOperations = DRARINIXOperations.ROTATE;
                        break;
                    case "Spin":
                        eDRARINIXOperations = DRARINIXOperations.SPIN;
                        break;
                    case "Zoom Window":
                        eDRARINIXOperations = DRARINIXOperations.ZOOM_AREA;
                        break;
                    case "Zoom In/Out":
                        eDRARINIXOperations = DRARINIXOperations.ZOOMINOUTON;
                        break;
                    case "Zoom Fit":
                        Fit();
                        NedDrawDisplyNode = true;
                        RefreshDisplay();
                        // Zoom Fit unchecks itself after fitting and repainting, so it never stays
                        // pressed.
                        ToolbarUtility.SetToolCheckState(cameraToolbarsManager, tool.Key, false);
                        break;
                    case "SpinCenter":
                        // For SpinCenter the operation stays SELECT, so the mouse handler is the
                        // select operation while the SpinCenter object runs.
                        m_SpinCenterObj = new SpinCenter(this);
                        break;
                }

                if (tool.Key != "Zoom Fit")
                {
                    MouseEventInterface = m_OperationObjList[eDRARINIXOperations] as IMouseEvents;
                }

                // When no handler is registered for the chosen operation, rotation is used and its
                // button is checked.
                if (MouseEventInterface == null)
                {
                    MouseEventInterface = m_OperationObjList[DRARINIXOperations.ROTATE] as IMouseEvents;
                    ToolbarUtility.SetToolCheckState(cameraToolbarsManager, "Rotate", true);
                }
            }
        }

        /// <summary>
        /// Runs a tool of the camera toolbar, of its view and display menus and of the context menu,
        /// by the tool's key; then the document hears of the click (CameraToolBarClickEvent) and runs
        /// the keys that are its own (Model Tree, Section View).
        /// </summary>
        private void cameraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "Select":
                case "Pan":
                case "Rotate":
                case "Spin":
                case "Zoom Window":
                case "Zoom In/Out":
                case "Zoom Fit":
                case "SpinCenter":
                    // The operation buttons change which handler receives mouse events.
                    ProcessCameraToolbarItems(e.Tool);
                    break;

                case "Front":
                case "Back":
                case "Left":
                case "Right":
                case "Top":
                case "Bottom":
                case "Isometric":
                    // The standard view buttons set the camera direction.
                    ProcessViewsToolbarItems(e.Tool);
                    break;

                case "ShadedWithoutWireFrame":
                case "ShadedWithWireFrame":
                case "WireFrameOnly":
                case "WireFrameWithHiddenLineInGray":
                case "WireFrameWithoutHiddenLine":
                    // The display style buttons set the shading mode.
                    ProcessDisplayToolbarItems(e.Tool);
                    break;

                case "Magnifier":
                case "Isolate":
                case "Section View":
                case "Zoom To Selection":
                    // The magnifier, isolate, section and zoom-to-selection tools go through
                    // ProcessCameraTools.
                    ProcessCameraTools(e.Tool);
                    break;

                case "Normal To":
                    ProcessNormalToViews();
                    break;

                case "Save Current View":
                    ShowSaveCurrentViewUI();
                    break;

                case "Copy to Clipboard":
                    CopyToClipboard();
                    break;

                case "Image Markup":
                    CaptureFullScreen();
                    break;

                case "OtherSelections":
                    OtherSelectionsClick();
                    break;

                case "Locate in Tree":
                    LocateTreeNode();
                    break;

                case "FullScreen":
                    // The tool takes the new mode's tooltip and image, and F11 makes the main window
                    // switch, which sets the tool again through SetFullScreenModeToolOn.
                    bool fullScreen = ToolbarUtility.GetToolCheckedState(cameraToolbarsManager, e.Tool.Key);
                    // The check state is flipped, but SetFullScreenModeToolOn gets the state read
                    // before the flip. For example, a tool that was unchecked becomes checked and
                    // passes false.
                    ToolbarUtility.SetToolCheckState(cameraToolbarsManager, e.Tool.Key, !fullScreen);
                    SetFullScreenModeToolOn(fullScreen);
                    SendKeys.Send("{F11}");
                    break;
            }

            // The event is raised for every key, including those with no case above, and always
            // after the local handling.
            CameraToolBarClickEvent?.Invoke(e.Tool);
        }

        /// <summary>
        /// Check for whether any camera tool is checked
        /// </summary>
        /// <returns>true only amy camera tool is checked otherwise false.</returns>
        private bool IsAnyCheckedTool()
        {
            // The result is true at the first checked key among the five listed. Select and
            // SpinCenter are not counted.
            var anyToolIsChecked = false;
            var cameraTools = new[] {
                                    "Pan",
                                    "Rotate",
                                    "Spin",
                                    "Zoom Window",
                                    "Zoom In/Out"
                                };
            foreach (var toolKey in cameraTools)
            {
                anyToolIsChecked = ToolbarUtility.GetToolCheckedState(cameraToolbarsManager, toolKey);
                if (anyToolIsChecked)
                {
                    break;
                }
            }

            return anyToolIsChecked;
        }

        public void EnableSelectTool()
        {
            // Only the button is checked. The mouse handler is not changed, unlike
            // SetCameraToolBarToolCheckState.
            ToolbarUtility.SetToolCheckState(cameraToolbarsManager, "Select", true);
        }

        #endregion Camera tool processing

        /// <summary>
        /// Checks or unchecks the tools in the camera toolbar
        /// </summary>
        /// <param name="toolkey">Tool Key</param>
        private void CheckorUnCheckCameraTools(string toolkey)
        {
            // Of these seven keys, only the one equal to toolkey ends up checked. A key outside
            // the list leaves all seven unchecked.
            var toolKeys = new[] {
                                    "Select",
                                    "Pan",
                                    "Rotate",
                                    "Spin",
                                    "Zoom Window",
                                    "Zoom In/Out",
                                    "SpinCenter"
                              };
            foreach (var sToolKeys in toolKeys)
            {
                var tools = cameraToolbarsManager.Tools[sToolKeys];
                if (tools.Key.Equals(toolkey))
                {
                    ToolbarUtility.SetToolCheckState(cameraToolbarsManager, tools, true);
                }
                else
                {
                    ToolbarUtility.SetToolCheckState(cameraToolbarsManager, tools, false);
                }
            }
        }

        #endregion OperationTools
    }
}
