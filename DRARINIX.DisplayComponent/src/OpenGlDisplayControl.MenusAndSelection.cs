/*
 * Drives the view and camera menus, builds the right-click context menu, captures snapshots, draws
 * section-plane labels, manages the magnifier and keeps the highlight and selection lists for this
 * display control. Almost every toolbar change goes through cameraToolbarsManager by tool key, so
 * the keys used here must match the tools the manager defines. A standard-view click checks one
 * view tool, turns the camera, fits the window, arms a one-shot reset handler and then copies the
 * tool's image and caption onto the views popup. Selection and highlight changes update the same
 * list fields and then recompute the enabled state of the "Zoom To Selection", "Isolate" and
 * "Normal To" tools. The section code shares m_ClipInfoFromTool, which holds at most one
 * ClipPlane, and only its first entry is ever read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web.UI;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text.RegularExpressions;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using UnifiedInterop;

using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MelveTor;
using DRARINIX.LorlaLio;
using DRARINIX.DisplayUtility;
using DRARINIX.MathUtil;

namespace DRARINIX.DisplayComponent
{
    public partial class OpenGlDisplayControl : DisplayControlBase
    {
        /**
         * Handles a click on one of the standard view tools.
         */
        private void ProcessViewsToolbarItems(ToolBase tool)
        {
            // Only state buttons are handled, so any other tool type makes the method return
            // without changing anything.
            StateButtonTool stateButtonTool = tool as StateButtonTool;

            if (stateButtonTool == null)
            {
                return;
            }

            // A click that would uncheck the active view tool is undone and nothing else runs, so
            // clicking the current view a second time does not turn it off.
            if (stateButtonTool.Checked == false)
            {
                //
                // Reset the checked state.
                //
                ToolbarUtility.SetToolCheckState(cameraToolbarsManager, tool, true);
                return;
            }

            // The open section view is closed on a view change unless the section feature is
            // active or m_bRetainSection asks to keep it.
            if (IsSecViewFeatureisActive() == false)
            {
                if (m_bRetainSection == false)
                {
                    CloseSectionView();
                }
            }

            PopupMenuTool viewPopupMenu = cameraToolbarsManager.Tools["ViewsPopUpMenu"] as PopupMenuTool;

            if (viewPopupMenu != null)
            {
                //
                // Update the checked state of the StateButtonTools from the popup menu.
                //
                for (int index = 0; index < viewPopupMenu.Tools.Count; index++)
                {
                    stateButtonTool = viewPopupMenu.Tools[index] as StateButtonTool;

                    if (stateButtonTool != null)
                    {
                        if (stateButtonTool.Key == tool.Key)
                        {
                            if (stateButtonTool.Checked == false)
                            {
                                ToolbarUtility.SetToolCheckState(cameraToolbarsManager, stateButtonTool.Key, true);
                            }
                        }
                        else if (stateButtonTool.Checked)
                        {
                            ToolbarUtility.SetToolCheckState(cameraToolbarsManager, stateButtonTool.Key, false);
                        }
                    }
                }
            }

            // Starts from the south-east isometric view, so a key not listed below also gets that
            // direction. The mapping is Front to NORTH, Back to SOUTH, Left to EAST and Right to
            // WEST.
            StandardViewDirection dir = StandardViewDirection.SOUTH_EAST_ISO;

            switch (tool.Key)
            {
                case "Front":
                    dir = StandardViewDirection.NORTH;

                    break;

                case "Back":
                    dir = StandardViewDirection.SOUTH;

                    break;

                case "Left":
                    dir = StandardViewDirection.EAST;

                    break;

                case "Right":
                    dir = StandardViewDirection.WEST;

                    break;

                case "Top":
                    dir = StandardViewDirection.TOP;

                    break;

                case "Bottom":
                    dir = StandardViewDirection.BOTTOM;

                    break;

                case "Isometric":
                    dir = StandardViewDirection.SOUTH_EAST_ISO;

                    break;
            }

            SetStandardView(dir);

            // Fitting after the direction change frames the whole model as seen from the new
            // direction.
            FitWindow();

            // Assign the ResetToolbarEvent after FitWindow so that ResetViewPopupMenuCheckedTool action doesn't conflict
            // with the assigned event.
            AssignResetToolbarEvent();
            // Shows the chosen view's image and caption on the views popup button.
            UpdatePopupMenu("ViewsPopUpMenu", tool);
            RefreshDisplay();
        }

        /// <summary>
        /// Asks ToolbarUtility for the checked tool of the views popup and unchecks it. If none is
        /// checked, nothing changes.
        /// </summary>
        protected void ResetViewPopupMenuCheckedTool()
        {
            if (ToolbarUtility.GetPopupMenuCheckedTool(
            cameraToolbarsManager.Tools["ViewsPopUpMenu"] as PopupMenuTool, out StateButtonTool tool))
            {
                ToolbarUtility.SetToolCheckState(cameraToolbarsManager, tool.Key, false);
            }
        }

        /// <summary>
        /// Only arms the reset handler when none is armed, so repeated view clicks do not replace
        /// it. ResetToolbarEvent sets the field back to null, which makes it fire at most once per
        /// arming.
        /// </summary>
        private void AssignResetToolbarEvent()
        {
            if (resetToolbar == null)
            {
                resetToolbar = ResetToolbarEvent;
            }
        }

        /// <summary>
        /// Unchecks every checked state button in the views popup and then disarms itself. If the
        /// popup or its tool list is missing, it returns early and the handler stays armed.
        /// </summary>
        protected void ResetToolbarEvent()
        {
            PopupMenuTool viewPopupMenu = cameraToolbarsManager.Tools["ViewsPopUpMenu"] as PopupMenuTool;

            if ((viewPopupMenu == null) || (viewPopupMenu.Tools == null))
            {
                return;
            }

            for (int index = 0; index < viewPopupMenu.Tools.Count; index++)
            {
                if (viewPopupMenu.Tools[index] is StateButtonTool stateButtonTool && stateButtonTool.Checked)
                {
                    ToolbarUtility.SetToolCheckState(cameraToolbarsManager, stateButtonTool.Key, false);
                }
            }

            resetToolbar = null;
        }

        /// <summary>
        /// Applies a tool's image and caption to a popup during setup. An unknown tool key is
        /// ignored.
        /// </summary>
        protected void InitializePopupMenu(string popupMenuKey, string toolKey)
        {
            ToolBase tool = cameraToolbarsManager.Tools[toolKey];

            if (tool == null)
            {
                return;
            }

            UpdatePopupMenu(popupMenuKey, tool);
        }

        /// <summary>
        /// Nothing happens, not even the check, when popupMenuKey is not a popup menu. The popup
        /// keeps its old image when the tool has none.
        /// </summary>
        public void UpdatePopupMenu(string popupMenuKey, ToolBase toolBase)
        {
            PopupMenuTool toolTemp = cameraToolbarsManager.Tools[popupMenuKey] as PopupMenuTool;

            if (toolTemp != null)
            {
                //
                // if the toolBase has an image use it for the popup menu.
                //
                Image image = toolBase.SharedProps.AppearancesSmall.Appearance.Image as Image;

                if (image != null)
                {
                    toolTemp.SharedProps.AppearancesSmall.Appearance.Image = image;
                }

                ToolbarUtility.SetToolCheckState(cameraToolbarsManager, toolBase.Key, true);
                // The regex keeps word characters, dots, spaces and the range from '@' to the
                // backslash, and strips everything else. For example, "&Front" becomes "Front" and
                // "Zoom In/Out" becomes "Zoom InOut".
                toolTemp.SharedProps.ToolTipText = Regex.Replace(toolBase.SharedProps.Caption, @"[^\w\.@-\\ ]", "");
            }
        }

        /**
         * Creates the context menu with the tools to be shown for the OpenGlDisplayControl.
         */
        private ToolBase[] GetCameraContextMenuTools(bool isFirstInGroup)
        {
            // Returns the camera half of the context menu. isFirstInGroup is true when entity
            // tools come before it, so a separator then sits above the display menu.
            Infragistics.Win.UltraWinToolbars.PopupMenuTool displayPopupMenu = cameraToolbarsManager.Tools["DisplayPopUpMenu"] as Infragistics.Win.UltraWinToolbars.PopupMenuTool;
            Infragistics.Win.UltraWinToolbars.PopupMenuTool viewPopupMenu = cameraToolbarsManager.Tools["ViewsPopUpMenu"] as Infragistics.Win.UltraWinToolbars.PopupMenuTool;
            Infragistics.Win.UltraWinToolbars.StateButtonTool panTool = new StateButtonTool("Pan");
            Infragistics.Win.UltraWinToolbars.StateButtonTool rotateTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Rotate");
            Infragistics.Win.UltraWinToolbars.StateButtonTool zoomWndTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Zoom Window");
            Infragistics.Win.UltraWinToolbars.StateButtonTool zoomInOutTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Zoom In/Out");
            Infragistics.Win.UltraWinToolbars.StateButtonTool zoomFitTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Zoom Fit");

            displayPopupMenu.InstanceProps.IsFirstInGroup = isFirstInGroup;

            // "Select" is offered only when some tool is checked or rotate mode is active, and
            // only when a select operation is registered. Otherwise Pan starts the navigation
            // group.
            if (IsAnyCheckedTool() || (base.MouseEventInterface is Rotate))
            {
                if (m_OperationObjList[DRARINIXOperations.SELECT] != null)
                {
                    Infragistics.Win.UltraWinToolbars.StateButtonTool selectTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Select");
                    selectTool.InstanceProps.IsFirstInGroup = true;
                    return new ToolBase[] { displayPopupMenu, viewPopupMenu, selectTool, panTool, rotateTool, zoomWndTool, zoomInOutTool, zoomFitTool };
                }
                else
                {
                    panTool.InstanceProps.IsFirstInGroup = true;
                    return new ToolBase[] { displayPopupMenu, viewPopupMenu, panTool, rotateTool, zoomWndTool, zoomInOutTool, zoomFitTool };
                }
            }
            else
            {
                panTool.InstanceProps.IsFirstInGroup = true;
                return new ToolBase[] { displayPopupMenu, viewPopupMenu, panTool, rotateTool, zoomWndTool, zoomInOutTool, zoomFitTool };
            }
        }

        private void CopyToClipboard()
        {
            // Does nothing when the control gives no bitmap.
            Bitmap bitmap = GetDocumentBitMap();

            if (bitmap != null)
            {
                // The clipboard gets an image of its own (Mono keeps what it is given, and finds no
                // image format in a bare bitmap), so the local bitmap can be disposed straight after.
                Clipboard.SetImage(new Bitmap(bitmap));

                bitmap.Dispose();

                if (GeneralSettings.CommonSettings.ShowCopytoClipboardNotify == true)
                {
                    bool bDontShowAgain;

                    GeneralUI.ActivateInfoMsgWnd(base.ParentForm, "Copy to Clipboard", "Copy to Clipboard", "The SnapShot of the current view is copied to clipboard, it can be pasted into the other applications like Microsoft paint, Microsoft Word etc.", true, out bDontShowAgain);
                    // Ticking the box in the notice sets the setting to false, which stops the
                    // notice for later copies.
                    GeneralSettings.CommonSettings.ShowCopytoClipboardNotify = !bDontShowAgain;
                }
            }
        }

        /// <summary>
        /// Saves the current view as a BMP in the temp folder and opens it as a new image document
        /// next to the current one. This requires the parent form to be a DocumentBase.
        /// </summary>
        private void CaptureFullScreen()
        {
            Bitmap bitmap = GetDocumentBitMap();

            if (bitmap != null)
            {
                DocumentBase docBase = this.ParentForm as DocumentBase;

                string strTempDirPath = Microsoft.VisualBasic.FileIO.SpecialDirectories.Temp + @"\";
                strTempDirPath = Path.GetFullPath(strTempDirPath);

                string strTempFilePath = null;
                string strFileName = null;

                //
                // Get the filename without the extension.
                //
                int dotIndex = docBase.DocumentName.LastIndexOf(".");

                // dotIndex must be greater than zero, so a name that starts with its only dot,
                // such as ".model", is kept whole. For example, "Part.stp" becomes "Part".
                if (dotIndex > 0)
                {
                    strFileName = docBase.DocumentName.Remove(dotIndex);
                }
                else
                {
                    strFileName = docBase.DocumentName;
                }

                //
                // We have to remove any invalid file characters otherwise this will fail
                //
                strFileName = FileDialogs.RemoveInvalidCharacters(strFileName);

                //
                // Create a unique bitmap file name in the temp folder.
                //
                strTempFilePath = strTempDirPath + strFileName + "_Snap.bmp";

                int i = 0;

                // Probes for a free name. Part_Snap.bmp is tried first, then Part_Snap1.bmp,
                // Part_Snap2.bmp and so on, until no file with that name exists.
                while (File.Exists(strTempFilePath))
                {
                    i++;
                    strTempFilePath = strTempDirPath + strFileName + "_Snap";
                    strTempFilePath += i.ToString();
                    strTempFilePath += ".bmp";
                }

                try
                {
                    // A failed save is ignored, and the document below is still requested for this
                    // path.
                    bitmap.Save(strTempFilePath, ImageFormat.Bmp);
                }
                catch // just eat the exception.
                {
                }

                bitmap.Dispose();

                //Create a image document with the bitmap file saved in temp folder.
                object[] args = new object[2];
                // The document factory receives the file path and the SAVED state as positional
                // arguments. The new document is attached only when one is returned.
                args[0] = strTempFilePath;
                args[1] = DOCUMENTSTATE.SAVED;
                IDocument doc = docBase.MainApplication.CreateDocument(DOCUMENTTYPE.IMAGE, args);

                if (doc != null)
                {
                    docBase.AddDocument(doc);
                }

                args = null;
            }
        }

        private void OtherSelectionsClick()
        {
            // Expects the SELECT operation to be a Picking instance. It becomes the active mouse
            // handler before the other-entity dialog opens.
            Picking picking = m_OperationObjList[DRARINIXOperations.SELECT] as Picking;
            base.MouseEventInterface = picking;
            picking.ShowOtherEntityDialog();
        }

        public bool ShowCameraToolbar
        {
            get
            {
                return m_showCameraToolbar;
            }
            set
            {
                // Stores the flag and shows or hides the toolbar panel in one assignment, so the
                // two cannot drift apart.
                panelContainer.Visible = m_showCameraToolbar = value;
            }
        }

        /// <summary>
        /// Runs only for UserControl senders. It resizes a visible magnifier to the control and
        /// pins it again to the bottom-right, then repositions the isolate transparency panel if it
        /// exists.
        /// </summary>
        protected void OpenGlDisplayControl_SizeChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.UserControl userControl = sender as System.Windows.Forms.UserControl;

            if (userControl == null)
            {
                return;
            }

            if (m_magnifierPanel != null && m_magnifier != null && m_magnifier.Visible == true)
            {
                // The anchor is cleared before resizing so that the resize is not also applied
                // through anchoring. PositionMagnifier then sets the anchors again.
                m_magnifier.Anchor = AnchorStyles.None;

                m_magnifier.SetMagnifierSize(userControl.Width, userControl.Height);

                PositionMagnifier();
            }

            if (m_IsolateTransparencyUI != null)
            {
                this.PointToScreen(this.Location);
                RePositionIsolateTransparencyUI();
            }
        }

        /// <summary>
        /// Gets the context menu tools depending on the highlighted geometry.
        /// </summary>
        /// <returns>The array of ToolBase objects to be added to the context menu.</returns>
        public ToolBase[] GetContextMenuTools()
        {
            // Returns null when nothing is highlighted, and the caller then builds only the camera
            // tools.
            if (HighlightedList == null)
            {
                return null;
            }

            if (HighlightedList.Count < 1)
            {
                return null;
            }
            
            List<ToolBase> tool = new List<ToolBase>();

            ButtonTool otherSelections = new ButtonTool("OtherSelections");
            // "OtherSelections" is always the first entity tool.
            tool.Add(otherSelections);

            for (int index = 0; index < HighlightedList.Count; index++)
            {
                // If any highlighted item is a tessellated PMI annotation, the menu offers only
                // "OtherSelections".
                if (HighlightedList[index].Second is PMIItemNode pmiNode && ESDATASUBTYPE.PMITESSELLATEDANNOTATION == pmiNode.GetEsDataSubType())
                {
                    return tool.ToArray();
                }
            }

            short type = ((IDocument)CADDOCUMENT).GetDocumentType();

            // "Locate in Tree" is offered only for 3D CAD and tessellation documents, and it
            // starts a new group.
            if (type == DOCUMENTTYPE.CAD3D || type == DOCUMENTTYPE.TESSELATION)
            {
                ButtonTool locateInTree = new ButtonTool("Locate in Tree");
                locateInTree.InstanceProps.IsFirstInGroup = true;
                tool.Add(locateInTree);
            }

            ButtonTool zoomToEntity = new ButtonTool("Zoom To Selection");
            zoomToEntity.CustomizedCaption = "&Zoom To";
            // For a point cloud, "Locate in Tree" is absent, so tool.Count is 1 and "Zoom To"
            // starts the group instead.
            if (type == DOCUMENTTYPE.POINTCLOUD && tool.Count == 1)
            {
                zoomToEntity.InstanceProps.IsFirstInGroup = true;
            }
            tool.Add(zoomToEntity);

            // "Isolate" is offered only while the toolbar's Isolate tool is enabled.
            if (cameraToolbarsManager.Tools["Isolate"].SharedProps.Enabled)
            {
                Infragistics.Win.UltraWinToolbars.StateButtonTool isolateEntities = new StateButtonTool("Isolate");
                tool.Add(isolateEntities);
            }

            // Having a highlighted entity is enough to enable zoom-to-selection on the toolbar.
            ToolbarUtility.SetToolEnableState(cameraToolbarsManager, "Zoom To Selection", true);
            return tool.ToArray();
        }

        private void OpenGlDisplayControl_MouseDown(object sender, MouseEventArgs e)
        {
            // The menu opens only on a right click, only while the camera toolbar is shown and
            // only when NeedPopupMenu allows it.
            if (e.Button == MouseButtons.Right && m_showCameraToolbar && NeedPopupMenu)
            {
                // To show camera context menu.
                PopupMenuTool cameraPopUpMenu = cameraToolbarsManager.Tools["Camera Context Menu"] as PopupMenuTool;

                if (cameraPopUpMenu != null)
                {
                    cameraPopUpMenu.AfterToolCloseup += popupMenuTool_AfterToolCloseup;
                    // The menu is cleared and rebuilt on each right click, so it always reflects
                    // the current highlight: entity tools first, then camera tools.
                    cameraPopUpMenu.Tools.Clear();
                    bool isFirstInGroup = false;

                    ToolBase[] entityTools = GetContextMenuTools();

                    if (entityTools != null)
                    {
                        cameraPopUpMenu.Tools.AddRange(entityTools);
                        isFirstInGroup = true;
                    }

                    cameraPopUpMenu.Tools.AddRange(GetCameraContextMenuTools(isFirstInGroup));
                    cameraPopUpMenu.ShowPopup();
                }
            }
        }

        private void popupMenuTool_AfterToolCloseup(object sender, ToolDropdownEventArgs e)
        {
            // Restores the mouse handler saved in temp once the menu closes, then clears temp so
            // the same handler is not restored again.
            if (temp != null)
            {
                MouseEventInterface = temp;
                temp = null;
            }
        }

        /// <summary>
        /// Draws two labelled arrows, one from each section point along its direction, and puts the
        /// same text on both. The current view vectors orient each label toward the viewer.
        /// </summary>
        protected void DrawSectionPlaneTextArrows(EsPoint secPt1, EsPoint secPt2, EsVector dDir1, EsVector dDir2, string sArrowTxt, float[] color)
        {
            double[] arrowEnd = new double[3];

            double[] wupVector = new double[3];
            double[] wrightVector = new double[3];
            double[] wvVector = new double[3];

            double[] transf = new double[16];

            // The up, right and view vectors are read once and used for both labels. transf is
            // recomputed for each label.
            GlUtility.GetCurrentTransformation(ref wupVector, ref wrightVector, ref wvVector);
            GlUtility.DrawArrow(secPt1.coord, dDir1.coord, true, 25, color);
            // The label position comes from ComputeLineEnd with 55, while DrawArrow is given 25.
            GlUtility.ComputeLineEnd(secPt1.coord, dDir1.coord, 55, arrowEnd);
            GlUtility.Set3DTextTransfMatrix(arrowEnd, wupVector, wrightVector, wvVector, ref transf);
            GlUtility.Draw3DAnnotationNotes(arrowEnd, color, sArrowTxt, transf, wupVector);
            arrowEnd = null;
            arrowEnd = new double[3];
            GlUtility.DrawArrow(secPt2.coord, dDir2.coord, true, 25, color);
            GlUtility.ComputeLineEnd(secPt2.coord, dDir2.coord, 55, arrowEnd);
            GlUtility.Set3DTextTransfMatrix(arrowEnd, wupVector, wrightVector, wvVector, ref transf);
            GlUtility.Draw3DAnnotationNotes(arrowEnd, color, sArrowTxt, transf, wupVector);
            arrowEnd = null;
            wupVector = null;
            wrightVector = null;
            wvVector = null;
            transf = null;
        }

        protected void GetDirectionText(ref string Dir1Text, ref string Dir2Text, ref float[] color1, ref float[] color2)
        {
            // Missing colours default to opaque red for the first axis and opaque green for the
            // second (RGBA).
            if (color1 == null)
            {
                color1 = new float[4] { 1, 0, 0, 1 };
            }
            if (color2 == null)
            {
                color2 = new float[4] { 0, 1, 0, 1 };
            }

            // With no clip plane, the texts are left as the caller passed them. XY and FACE keep
            // the incoming colours, so XY with the defaults gives X red and Y green.
            if (m_ClipInfoFromTool.Count > 0)
            {
                ClipPlane newPlane = (ClipPlane)m_ClipInfoFromTool[0];

                switch (newPlane.m_PlaneType)
                {
                    case ClipPlane.PlaneType.XY:
                        Dir1Text = "X";
                        Dir2Text = "Y";
                        break;

                    // ZX labels Z in blue and X in red. The arrays are written in place, so a
                    // caller-supplied array is changed as well.
                    case ClipPlane.PlaneType.ZX:
                        Dir1Text = "Z";
                        color1[0] = 0;
                        color1[1] = 0;
                        color1[2] = 1;
                        color1[3] = 1;

                        Dir2Text = "X";
                        color2[0] = 1;
                        color2[1] = 0;
                        color2[2] = 0;
                        color2[3] = 1;

                        break;

                    // YZ labels Y in green and Z in blue.
                    case ClipPlane.PlaneType.YZ:
                        Dir1Text = "Y";
                        Dir2Text = "Z";
                        color1[0] = 0;
                        color1[1] = 1;
                        color1[2] = 0;
                        color1[3] = 1;

                        color2[0] = 0;
                        color2[1] = 0;
                        color2[2] = 1;
                        color2[3] = 1;
                        break;

                    case ClipPlane.PlaneType.FACE:
                        Dir1Text = "I";
                        Dir2Text = "J";
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Updates the section view plane settings and refreshes the display.
        /// </summary>
        /// <param name="ClipInfo">struct of type ClipPlane defines the section view plane settings</param>
        public virtual void UpdateSectionviewData(ClipPlane ClipInfo)
        {
            // The list is replaced rather than added to, so it holds at most one plane. Passing
            // null clears the section data.
            m_ClipInfoFromTool.Clear();

            if (ClipInfo != null)
            {
                m_ClipInfoFromTool.Add(ClipInfo);
            }

            RefreshDisplay();
        }

        //this method removes the outline allocated to selected entities
        protected void RemoveSectionEdgesFromSelectedList()
        {
            // Removes only the pairs that point at the outline wire node. The matches are
            // collected first so that the list is not changed while it is being indexed.
            if (SelectedList.Count > 0)
            {
                List<Pair> validateList = new System.Collections.Generic.List<Pair>(SelectedList.Count);

                for (int index = 0; index < SelectedList.Count; index++)
                {
                    Pair pair1 = SelectedList[index];

                    if (pair1.Second as DRARINIXTreeNode == m_OutLineWireNode)
                    {
                        //this is not valid, remove from the list
                        validateList.Add(pair1);
                    }
                }

                // When every selected pair is an outline edge, ClearSelectedEntities is used
                // instead of removing the pairs one by one.
                if (validateList.Count == SelectedList.Count)
                {
                    ClearSelectedEntities();
                } 
                else if (validateList.Count > 0)
                {
                    foreach (Pair pair in validateList)
                    {
                        SelectedList.Remove(pair);
                    }
                }

                validateList.Clear();
            }
        }

        protected void SetDraggerArrowTransMatrix(double[] draggerLocation, double[] draggerDirection, double[] refDirection1, double[] refDirection2)
        {
            //We have to take traspose as matrix is in columnwise in glLoadMatrix

            if (m_pmiSectionArrow == null)
            {
                return;
            }

            // Row-major 4x4 layout: refDirection1, refDirection2 and the negated draggerDirection
            // form the rows of the rotation part, and the location fills the last column. For a
            // location of (1,2,3), indices 3, 7 and 11 hold 1, 2 and 3, and the bottom row is 0 0
            // 0 1.
            double[] arrowTransf = new double[16];
            arrowTransf[0] = refDirection1[0];
            arrowTransf[1] = refDirection1[1];
            arrowTransf[2] = refDirection1[2];
            arrowTransf[3] = draggerLocation[0];
            arrowTransf[4] = refDirection2[0];
            arrowTransf[5] = refDirection2[1];
            arrowTransf[6] = refDirection2[2];
            arrowTransf[7] = draggerLocation[1];
            arrowTransf[8] = draggerDirection[0] * -1;
            arrowTransf[9] = draggerDirection[1] * -1;
            arrowTransf[10] = draggerDirection[2] * -1;
            arrowTransf[11] = draggerLocation[2];
            arrowTransf[12] = 0;
            arrowTransf[13] = 0;
            arrowTransf[14] = 0;
            arrowTransf[15] = 1;
            m_pmiSectionArrow.SetArrowTransFormation(arrowTransf);
            arrowTransf = null;
        }

        /// <remarks>If section view is active fo the document then it will recreate the section edges in
        /// every paint.</remarks>
        public void RecreateSectionOutlineIfReqd()
        {
            // Rebuilds the outline only while the section feature is active and a plane is stored.
            // The old GL list is cleared before the outline is recreated from the same plane.
            if (IsSecViewFeatureisActive() &&
                m_ClipInfoFromTool != null && m_ClipInfoFromTool.Count > 0)
            {
                ClipPlane clipPlane = m_ClipInfoFromTool[0] as ClipPlane;
                ClearOutlineGlList(clipPlane);
                CreateOutLine(clipPlane);
            }
        }

        /// <summary>
        /// This method creates the magnifier
        /// </summary>
        protected void ShowGeometricMagnifier()
        {
            // The panel is created once, hidden at first, and added to the parent's controls above
            // its siblings, so the control needs a parent at this point. The size handler is
            // hooked in the same block, which means it is hooked only once.
            if (m_magnifierPanel == null)
            {
                m_magnifierPanel = new Panel();
                m_magnifierPanel.BorderStyle = BorderStyle.FixedSingle;
                m_magnifierPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                m_magnifierPanel.Paint += new PaintEventHandler(m_magnifierPanel_Paint);
                m_magnifierPanel.Visible = false;
                this.SizeChanged += OpenGlDisplayControl_SizeChanged;

                this.Parent.Controls.Add(m_magnifierPanel);
                m_magnifierPanel.BringToFront();
            }

            if (m_magnifier == null)
            {
                // The magnifier is created once, placed inside the panel, registered as a shared
                // control and given the entities through ProcessEntities.
                m_magnifier = new Magnifier(this);
                m_magnifier.Parent = m_magnifierPanel;
                PositionMagnifier();
                this.SharedControls.Add(m_magnifier);
                ProcessEntities();
            }

            if (m_magnifierPanel != null)
            {
                // Each call shows the panel, including calls after the first.
                m_magnifierPanel.Show();
            }
        }

        /// <summary>
        /// This method sets the position and size of the magnifier
        /// </summary>
        private void PositionMagnifier()
        {
            if (m_magnifierPanel == null || m_magnifier == null)
            {
                return;
            }

            // The panel is 10 pixels larger than the magnifier in each direction, which leaves a
            // border around the magnifier at (4,4). For an 800x600 control and a 200x150
            // magnifier, the panel is 210x160 at (590,440).
            m_magnifierPanel.Width = m_magnifier.Width + 10;
            m_magnifierPanel.Height = m_magnifier.Height + 10;

            int x = this.Width - m_magnifierPanel.Width;

            int y = this.Height - m_magnifierPanel.Height;

            m_magnifierPanel.Location = new Point(x,y);
            m_magnifier.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            m_magnifier.Location = new Point(4, 4);
        }

        private void m_magnifierPanel_Paint(object sender, PaintEventArgs e)
        {
            if (m_magnifier != null)
            {
                // Repainting the border panel also refreshes the magnifier inside it.
                m_magnifier.Refresh();
            }
        }

        /// <summary>
        /// Adds all the known parent nodes of the current node to the dictionary
        /// </summary>
        /// <param name="pickEnts">The dictionary to be updated</param>
        /// <param name="m_MouseOnNode">The current node being highlighted on the display</param>
        /// <param name="Intersect">Point value in representing the model space coordiantes of the point where mouse click has occurred</param>
        protected void AddFileItemNodes(ref System.Collections.Specialized.HybridDictionary pickEnts,
                                          DRARINIXTreeNode m_MouseOnNode,
                                          object Intersect)
        {
            // Walks up from the node and adds each ancestor under a Pair of -1 and the ancestor,
            // all with the same intersection point. The recursion stops at the root, so the depth
            // equals the node's tree depth.
            if (m_MouseOnNode.Parent != null)
            {
                pickEnts.Add(new Pair(-1, m_MouseOnNode.Parent), Intersect);
                AddFileItemNodes(ref pickEnts, (DRARINIXTreeNode)m_MouseOnNode.Parent, Intersect);
            }
        }

        /// <summary>
        /// The base version adds nothing.
        /// </summary>
        protected virtual void AddOtherPickedData(int First,
                                                  int pickFilter,
                                                  ref System.Collections.Specialized.HybridDictionary Entiy_PointTable, 
                                                  EsPoint EntityInterSecPoint,
                                                  bool IsSelectOther)
        {
        }

        protected int GetOriginalPickedId(PickEntInfo pEnty, ref DRARINIXTreeNode pickedNode)
        {
            // Returns -1 when the document has no tree. pickedNode is set to the node whose key is
            // the pick's ParentID, or to null if there is none.
            DRARINIXTree documentTree = CADDOCUMENT.GetDocumentTree() as DRARINIXTree;

            if (documentTree != null)
            {
                pickedNode = documentTree.GetNodeByKey(pEnty.ParentID.ToString()) as DRARINIXTreeNode;

                if (pickedNode != null)
                {
                    // With a parent node, the picked tag is mapped to that node's equivalent
                    // geometry id. Without one, the raw DataTagID is returned.
                    return (pickedNode as ITreeNodeInterface).GetEquivalentGeomID((uint)pEnty.DataTagID);
                }
                else
                {
                    return pEnty.DataTagID;
                }
            }
            return -1;
        }

        public virtual int SelectEntityAlongRay(PickEntInfo MinDepthObject, PickEntInfo MaxDepthObject, int pickFilter)
        {
            // The base version takes the nearest hit and ignores the far hit and the filter.
            return MinDepthObject.DataTagID;
        }

        public List<Pair> HighlightedList
        {
            // Returns the live list, so changes made by callers go straight into the control's
            // highlight state.
            get { return m_HighlightList; }
        }

        public List<Pair> SelectedList
        {
            get { return m_SelectedList; }
        }

        /// <summary>
        /// This method clears the highlighted state of the world axes.
        /// </summary>
        /// <returns>Returns true if highlight was cleared; false otherwise.</returns>
        public bool ClearWorldAxesHighlight()
        {
            // Returns false when there is no world axes cube.
            return mGlobalCSysCube == null ? false : mGlobalCSysCube.ClearHighlight();
        }

        public void ClearHighLightedEntities()
        {
            m_HighlightList.Clear();

            // "Zoom To Selection" is disabled only when the selection is empty as well, because
            // either list can keep it enabled.
            if (m_SelectedList.Count == 0)
            {
                ToolbarUtility.SetToolEnableState(cameraToolbarsManager, "Zoom To Selection", false);
            }

            // Clear the highlight of the world axes as well.
            if (mGlobalCSysCube != null)
            {
                mGlobalCSysCube.ClearHighlight();
            }
        }

        /// <summary>
        /// Keeps at most one highlighted entity. A new pair replaces the current one, while a pair
        /// already in the list or a null argument leaves it unchanged and returns false. For
        /// example, with [A], adding A returns false, and adding B gives [B] and returns true.
        /// </summary>
        public bool AddHighlightedEntity(Pair newlist)
        {
            bool entityAdded = false;

            if (m_HighlightList == null || newlist == null)
            {
                return entityAdded;
            }

            if (m_HighlightList.Count > 0)
            {
                if (!DRARINIXPair.Contains(m_HighlightList, newlist))
                {
                    entityAdded = true;
                }
            }
            else
            {
                entityAdded = true;
            }

            if (entityAdded)
            {
                if (m_HighlightList != null)
                {
                    // Clearing this way also resets the Zoom To state and the axes highlight
                    // before the new pair goes in.
                    ClearHighLightedEntities();
                }

                m_HighlightList.Add(newlist);
            }

            return entityAdded;
        }

        public virtual void DisplaySelectedEntity(List<Pair> selectedList)
        {
        }

        public void AddSelectedEntity(List<Pair> selObjs)
        {
            // Adds each pair in turn, so selection-change processing runs once per newly added
            // pair.
            foreach (Pair pair in selObjs)
            {
                AddSelectedEntity(pair);
            }
        }

        public void AddSelectedEntity(Pair selectObj)
        {
            if (selectObj != null)
            {
                // Duplicates are skipped. Second must implement ITreeNodeInterface, and file nodes
                // are never stored, yet a new file-node pair still triggers selection-change
                // processing.
                if (DRARINIXPair.Contains(m_SelectedList, selectObj) == false)
                {
                    //the head node should not be added to the Selected object list.
                    if ((selectObj.Second as ITreeNodeInterface).GetNodeType() != NODETYPE.FILENODE)
                    {
                        m_SelectedList.Add(selectObj);
                    }

                    (this as ICADDisplayControlBase).ProcessSelectionChange();
                }
            }
        }

        public void ProcessSelectionChange()
        {
            // Zoom and isolate states are refreshed first. "Normal To" is then unchecked and
            // disabled, and enabled again only when IsFaceNormalAvailable reports a face normal.
            SetToolStatesInSelChange();

            string showNormal = "Normal To";

            ToolbarUtility.SetToolCheckState(cameraToolbarsManager, showNormal, false);
            ToolbarUtility.SetToolEnableState(cameraToolbarsManager, showNormal, false);

            bool IsFaceNormalAvailable = this.IsFaceNormalAvailable();
            ToolbarUtility.SetToolEnableState(cameraToolbarsManager, showNormal, IsFaceNormalAvailable);
        }

        protected void SetToolStatesInSelChange()
        {
            string zoomToEntityKey = "Zoom To Selection";
            string isolateEntityKey = "Isolate";

            // Any selection change unchecks Zoom To.
            ToolbarUtility.SetToolCheckState(cameraToolbarsManager, zoomToEntityKey, false);

            if (cameraToolbarsManager.Tools[isolateEntityKey] is StateButtonTool isolateEntityTool)
            {
                // While Isolate is checked, the new selection becomes the transparent entity set,
                // the panel's transparency is copied to the control, and isolation is reapplied.
                if (isolateEntityTool.Checked && m_IsolateTransparencyUI != null)
                {
                    m_IsolateTransparencyUI.TRANSPARENT_ENTITY = SelectedList;
                    this.TRANSPERENCY = m_IsolateTransparencyUI.TRANSPERENCY;
                    UpdateIsolateEntities(m_IsolateTransparencyUI.TRANSPARENT_ENTITY);
                }
            }

            // Zoom To is enabled exactly when the selection is non-empty.
            if (SelectedList == null || SelectedList.Count == 0)
            {
                ToolbarUtility.SetToolEnableState(cameraToolbarsManager, zoomToEntityKey, false);
            }
            else
            {
                ToolbarUtility.SetToolEnableState(cameraToolbarsManager, zoomToEntityKey, true);
            }
        }
    }
}
