/*
 * Supplies the selection, named-view and cleanup behaviour of the OpenGL display control, along
 * with virtual rendering members that are empty here so a derived control can fill them in. Named
 * views are saved and read back through the EsDataObject of the document tree's first node.
 * AddNamedView takes the current view from GetCurrentViewDetails, and SetNamedView(string)
 * reapplies it through the array overload of SetNamedView, then restores shading and sectioning.
 * The Views menu, the Save Current View form and the saved-views grid all drive those two methods.
 * Normal To uses IsFaceNormalAvailable's rules for one selected entity, then calls SetView,
 * recomputes the screen axes and redraws.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
// EnSuite Specific
using DRARINIX.LorlaLio;
using DRARINIX.MelveTor;
using System.Web.UI;
using Infragistics;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win;
using DRARINIX.MathUtil;
using UnifiedInterop;
using DRARINIX.DisplayUtility;
using DRARINIX.EnSuiteUIUtility;
using DraveTia;
using System.Web;



namespace DRARINIX.DisplayComponent
{
    public partial class OpenGlDisplayControl : DisplayControlBase
    {
        /// <summary>
        /// True only for exactly one selected entity that is a tessellated curve with a defined
        /// curve type, a tessellated face with a known face type and an axis, or a PMI or PMI note.
        /// A null list, an empty list or two or more entities give false.
        /// </summary>
        protected bool IsFaceNormalAvailable()
        {
            bool bresult = false;
            if (m_SelectedList != null)
            {
                if (m_SelectedList.Count == 1)
                {
                    // In each selection Pair, Second is the tree node and First is the shape index
                    // within it.
                    Pair ClickedInfo = m_SelectedList[0];
                    switch ((ClickedInfo.Second as DRARINIXTreeNode).GetNodeType())
                    {
                        case NODETYPE.TESSELATION_FACESET:
                            TesselationItemNode tessNode = ClickedInfo.Second as TesselationItemNode;
                            // First is boxed, so Convert.ToInt32 turns it into the shape index; a
                            // stored 3 picks shape 3 of the node.
                            int tessIndex = Convert.ToInt32(ClickedInfo.First);
                            ITessGeometry tessGeometry = tessNode.GetShapeData(tessIndex);
                            if (tessGeometry != null)
                            {
                                // Curves need only a defined curve type, while faces at 54 must
                                // also have a non-null axis.
                                if (tessGeometry.GetTessGeometryType() == TESSGEOMETRYTYPE.TESS_CURVE)
                                {
                                    LineStrip pLine = (LineStrip)tessGeometry;
                                    if (pLine.GetCurveType(tessNode) != TESSCURVETYPE.TESSCURVE_NOTDEFINED)
                                    {
                                        bresult = true;
                                    }
                                }
                                else if (tessGeometry.GetTessGeometryType() == TESSGEOMETRYTYPE.TESS_FACE)
                                {
                                    ESTesselationFace tessFace = (ESTesselationFace)tessGeometry;
                                    if (tessFace.GetFaceType(tessNode) != TESSFACETYPE.TESSFACE_UNKNOWN && tessFace.GetFaceData(tessNode).axis != null)
                                    {
                                        bresult = true;
                                    }
                                }

                            }
                            break;
                        // PMI entities count as available without any geometry check;
                        // ProcessNormalToViews takes their direction from GetNormal.
                        case NODETYPE.PMI:
                        case NODETYPE.PMI_NOTE:
                            bresult = true;
                            break;
                    }
                }
            }
            return bresult;
        }

        /// <summary>
        /// Turns the view so that it looks against the given direction.
        /// </summary>
        public virtual void SetView(double[] l_dFaceNormal)
        {
        }

        /// <summary>
        /// Normal To: for one selected entity with a normal (see IsFaceNormalAvailable), the view
        /// looks along it: the axis of a tessellated face or curve, the normal of a PMI. The view
        /// popup then shows no standard view.
        /// </summary>
        protected virtual void ProcessNormalToViews()
        {
            // A null list returns before ResetToolbarEvent, but any other selection count still
            // reaches the reset at 116.
            if (SelectedList == null)
            {
                return;
            }
            if (SelectedList.Count == 1)
            {
                Pair selectedEntity = SelectedList[0];
                double[] direction = null;
                switch ((selectedEntity.Second as DRARINIXTreeNode).GetNodeType())
                {
                    case NODETYPE.TESSELATION_FACESET:
                        TesselationItemNode tessNode = selectedEntity.Second as TesselationItemNode;
                        ITessGeometry tessGeometry = tessNode.GetShapeData(Convert.ToInt32(selectedEntity.First));
                        // The geometry is chosen by its concrete type here rather than by
                        // GetTessGeometryType. A curve gives the axis from GetCurveDetails and a
                        // face gives the axis from GetFaceData.
                        if (tessGeometry is LineStrip pLine)
                            direction = pLine.GetCurveDetails(tessNode).axis;
                        else if (tessGeometry is ESTesselationFace tessFace)
                            direction = tessFace.GetFaceData(tessNode).axis;
                        break;
                    case NODETYPE.PMI:
                    case NODETYPE.PMI_NOTE:
                        direction = (selectedEntity.Second as PMIItemNode).GetNormal();
                        break;
                }
                // A null direction, such as a face with no axis or any other node type, leaves the
                // view unchanged.
                if (direction != null)
                {
                    // Order matters: the view turns first, the screen axes transform is recomputed
                    // from the new view, and only then is the display redrawn.
                    SetView(direction);
                    ComputeScreenXYZAxesTransform();
                    RefreshDisplay();
                }
            }
            // Runs whether or not a direction was found.
            ResetToolbarEvent();
        }

        /// <summary>
        /// List.Remove only removes an equal Pair and does nothing if there is none, but the
        /// selection change is raised in both cases.
        /// </summary>
        public void RemoveSelectedEntity(Pair selectedObj)
        {
            m_SelectedList.Remove(selectedObj);
            (this as ICADDisplayControlBase).ProcessSelectionChange();    // Raise a SelectionChanged event.  normally, you expect this when therese is a change to the selection, but it's a conveneient point to do it here, even when you 
                                        // deselect everything in the ClearSelectedEntities method below
        }

        /// <summary>
        /// The selection change is raised even when the list was already empty.
        /// </summary>
        public void ClearSelectedEntities()
        {
            m_SelectedList.Clear();
            (this as ICADDisplayControlBase).ProcessSelectionChange();    // Raise a SelectionChanged event.
        }

        #region NamedView

        /// <summary>
        /// Adds a new NamedView to the document
        /// </summary>
        /// <param name="viewName"></param>
        protected void AddNamedView(String viewName)
        {
            // Only the first clip plane from the section tool is stored with the view. With none,
            // null is stored and the view carries no section.
            ClipPlane ClipInfo = null;
            if (m_ClipInfoFromTool.Count > 0)
            {
                ClipInfo = (ClipPlane)m_ClipInfoFromTool[0];
            }

            double[] viewMatrix = null;
            double[] viewCenter = null;
            double viewScale = 1;

            // The initial values above are replaced by the out parameters. The base overload gives
            // the identity matrix, the origin as centre and scale 1.
            GetCurrentViewDetails(out viewMatrix, out viewCenter, out viewScale);
            // Views live on the document tree's first node, which is taken to be the FileItemNode.
            // Both that item and the document are marked modified so the change is saved.
            FileItemNode currentFileItemNode = (((CADDOCUMENT.GetDocumentTree() as DRARINIXTree).Nodes[0] as UltraTreeNode)) as FileItemNode;
            (currentFileItemNode.OriginalDataObject as DRARINIXItemObjects).ISMODIFIED = true;
            // The centre is passed as three scalars. The current shade mode is stored so that
            // SetNamedView can switch shading back.
            currentFileItemNode.GetEsDataObject().SetNamedViewDetails(viewName, viewMatrix, viewCenter[0],
                                                viewCenter[1], viewCenter[2], viewScale, m_displayType, ClipInfo);

            viewMatrix = null;
            viewCenter = null;

            // The state is written only when it is not already MODIFIED.
            if ((CADDOCUMENT as IFormatDocument).DocumentState != DOCUMENTSTATE.MODIFIED)
            {
                (CADDOCUMENT as IFormatDocument).DocumentState = DOCUMENTSTATE.MODIFIED;
            }
        }

        /// <summary>
        /// The base version returns defaults: a 16-element identity matrix with ones at 0, 5, 10
        /// and 15, a centre at the origin and scale 1.
        /// </summary>
        public virtual void GetCurrentViewDetails(out double[] viewMatrix, out double[] viewCenter, out double viewScale)
        {
            viewMatrix = new double[16] { 1.0, 0.0, 0.0, 0.0, 0.0, 1.0, 0.0, 0.0, 0.0, 0.0, 1.0, 0.0, 0.0, 0.0, 0.0, 1.0 };
            viewCenter = new double[3] { 0.0, 0.0, 0.0 };
            viewScale = 1.0;
        }

        /// <summary>
        /// Same defaults as the three-value overload, plus a sphere radius of 1. These are the four
        /// values SetCurrentViewDetails takes.
        /// </summary>
        public virtual void GetCurrentViewDetails(out double[] viewMatrix, out double[] viewCenter, out double viewScale, out double sphereRadius)
        {
            viewMatrix = new double[16] { 1.0, 0.0, 0.0, 0.0, 0.0, 1.0, 0.0, 0.0, 0.0, 0.0, 1.0, 0.0, 0.0, 0.0, 0.0, 1.0 };
            viewCenter = new double[3] { 0.0, 0.0, 0.0 };
            viewScale = 1.0;
            sphereRadius = 1.0;
        }

        /// <summary>
        /// Remembers the name as the current named view, reads the stored details, then applies
        /// shading, the view itself and the section state in that order.
        /// </summary>
        protected void SetNamedView(string viewName)
        {
            m_sCurrentNamedView = viewName;
            EsDataObject currentESDataObject = ((CADDOCUMENT.GetDocumentTree() as DRARINIXTree).Nodes[0] as UltraTreeNode as FileItemNode).GetEsDataObject();
            // Starts as the current mode, so the check at 192 calls SetDisplayType only when the
            // stored mode differs.
            ShadeMode viewDisplayType = m_displayType;
            double[] viewMatrix = new double[16];
            double[] viewCenter = new double[3];
            double viewScale = 0.0;
            ClipPlane ClipInfo = null;
            // The stored values are read into the arrays by ref, with each centre coordinate
            // passed as its own element.
            currentESDataObject.GetNamedViewDetails(viewName, ref viewMatrix, ref viewCenter[0],
                                                 ref viewCenter[1], ref viewCenter[2], ref viewScale, ref viewDisplayType, ref ClipInfo);

            if (viewDisplayType != m_displayType)
            {
                m_displayType = viewDisplayType;
                SetDisplayType(m_displayType);
            }

            // Calls the virtual array overload, which is empty in this class.
            SetNamedView(viewMatrix, viewCenter, viewScale);

            // A stored clip plane replaces any tool clip planes. Its section arrow is hidden, and
            // it is applied as the saved section view, capped if it asks for a cap. The section UI
            // is refreshed only when the feature is active and a handler is attached.
            if (ClipInfo != null)
            {
                if (m_ClipInfoFromTool.Count > 0)
                {
                    m_ClipInfoFromTool.Clear();
                }
                ClipInfo.m_ShowSecArrow = false;
                SetSavedSectionView(ClipInfo);
                if (ClipInfo.m_bNeedSecCap)
                {
                    SetUpSectionCap();
                }
                if (IsSecViewFeatureisActive() && SetSectionViewUIDataEvent != null)
                {
                    SetSectionViewUIDataEvent();
                }
            }
            else
            {
                // With no stored section, an active section view feature keeps its current
                // section; otherwise the section view is closed.
                if (!IsSecViewFeatureisActive())
                {
                    CloseSectionView();
                }
            }

            viewMatrix = null;
            viewCenter = null;
        }

        /// <summary>
        /// The names of the views saved in the document (its first file node), or none without a
        /// document tree.
        /// </summary>
        private List<string> GetNamedViewNames()
        {
            DRARINIXTree documentTree = CADDOCUMENT == null ? null : CADDOCUMENT.GetDocumentTree() as DRARINIXTree;
            FileItemNode fileItemNode = documentTree == null || documentTree.Nodes.Count == 0 ? null : documentTree.Nodes[0] as FileItemNode;
            List<string> viewNames = fileItemNode == null ? null : fileItemNode.GetEsDataObject().GetAllNamesFromNamedViews();
            // A null name list from the data object also becomes an empty list, so callers use
            // Count and Contains without null checks.
            return viewNames ?? new List<string>();
        }

        /// <summary>
        /// Save Current View: asks for the view's name in the borderless name form, beside the
        /// control; OK saves the view under that name, Cancel and Escape close the form.
        /// </summary>
        private void ShowSaveCurrentViewUI()
        {
            // The form is reused while it lives. Its handlers are attached only when it is
            // created, so each button keeps a single handler across repeated opens.
            if (currentViewUI == null || currentViewUI.IsDisposed)
            {
                currentViewUI = new DRARINIXSaveCustomViewUI();
                currentViewUI.OkButton.Click += SaveCurrentViewUI_OkClick;
                currentViewUI.Cancelbutton.Click += delegate { currentViewUI.Close(); };
            }
            // Each open starts with an empty name.
            currentViewUI.CurrentViewTextBox.Text = string.Empty;
            currentViewUI.StartPosition = FormStartPosition.Manual;
            // The form opens at the screen point of panelContainer's bottom-left corner and is
            // shown modeless, owned by the parent form.
            currentViewUI.Location = PointToScreen(new Point(panelContainer.Left, panelContainer.Bottom));
            currentViewUI.Show(ParentForm);
            currentViewUI.CurrentViewTextBox.Focus();
        }

        /// <summary>
        /// OK of the name form: a name that is not empty and not taken is saved with the current view
        /// and listed under Saved Views; otherwise the form stays open for another name.
        /// </summary>
        private void SaveCurrentViewUI_OkClick(object sender, EventArgs e)
        {
            // The name is trimmed, so "  Top " is saved as "Top". List.Contains compares
            // case-sensitively, so "top" is accepted when "Top" already exists.
            string viewName = currentViewUI.CurrentViewTextBox.Text.Trim();
            if (viewName.Length == 0 || GetNamedViewNames().Contains(viewName))
            {
                currentViewUI.CurrentViewTextBox.Focus();
                return;
            }
            AddNamedView(viewName);
            // The new view becomes the current one and is added to the grid directly, without
            // reloading the list.
            m_sCurrentNamedView = viewName;
            CurrentViewsGrid.Rows.Add(new object[] { viewName });
            currentViewUI.Close();
        }

        /// <summary>
        /// A click on the Views button itself, not on its menu, shows again the view that it stands
        /// for: the last standard view chosen, whose name UpdatePopupMenu put in its tooltip.
        /// </summary>
        private void ViewsPopUpMenutool_ToolClick(object sender, ToolClickEventArgs e)
        {
            // The tooltip text serves as the key of the last standard view. An empty key, or a key
            // that is not in the popup, does nothing.
            PopupMenuTool viewsPopUp = cameraToolbarsManager.Tools["ViewsPopUpMenu"] as PopupMenuTool;
            string viewKey = viewsPopUp.SharedProps.ToolTipText;
            if (string.IsNullOrEmpty(viewKey) || !viewsPopUp.Tools.Exists(viewKey))
                return;
            ToolBase viewTool = cameraToolbarsManager.Tools[viewKey];
            // The tool is checked before it is processed, as if it had been picked from the menu.
            ToolbarUtility.SetToolCheckState(cameraToolbarsManager, viewTool, true);
            ProcessViewsToolbarItems(viewTool);
        }

        /// <summary>
        /// Before the Views menu opens: Saved Views is enabled only when the document has saved
        /// views.
        /// </summary>
        private void ViewsPopUpMenutool_BeforeToolDropdown(object sender, BeforeToolDropdownEventArgs e)
        {
            // GetNamedViewNames never returns null, so Count is always safe here.
            ToolbarUtility.SetToolEnableState(cameraToolbarsManager, "Saved Views", GetNamedViewNames().Count > 0);
        }

        /// <summary>
        /// Before Saved Views drops down its grid, the grid lists the views saved in the document
        /// now; with none it does not open.
        /// </summary>
        private void SavedViewsContainer_BeforeToolDropdown(object sender, BeforeToolDropdownEventArgs e)
        {
            // LoadNamedViews only appends rows, so clearing first keeps the grid from listing a
            // view twice.
            CurrentViewsGrid.Rows.Clear();
            LoadNamedViews(GetNamedViewNames());
            e.Cancel = CurrentViewsGrid.Rows.Count == 0;
        }

        /// <summary>
        /// A click on a view's name shows that view; a click on its Delete image deletes it.
        /// </summary>
        private void CurrentViewsGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells have negative indexes and are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            // The name is always read from the CurrentView column, whichever cell was clicked.
            string viewName = CurrentViewsGrid.Rows[e.RowIndex].Cells[CurrentView.Index].Value as string;
            if (viewName == null)
                return;
            // Delete removes the view from the document, then removes its grid row. The current
            // named view is forgotten if it was this one.
            if (e.ColumnIndex == Delete.Index)
            {
                DeleteNamedView(viewName);
                CurrentViewsGrid.Rows.RemoveAt(e.RowIndex);
                if (m_sCurrentNamedView == viewName)
                    m_sCurrentNamedView = null;
            }
            else
            {
                // Any cell other than Delete shows the view, resets the toolbar and redraws.
                SetNamedView(viewName);
                ResetToolbarEvent();
                RefreshDisplay();
            }
        }

        /// <summary>
        /// The Delete image of the row under the mouse takes its border.
        /// </summary>
        private void CurrentViewsGrid_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == Delete.Index)
                CurrentViewsGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = DRARINIX.DisplayComponent.Properties.Resources.Delete_border;
        }

        private void CurrentViewsGrid_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == Delete.Index)
                CurrentViewsGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = DRARINIX.DisplayComponent.Properties.Resources.Delete;
        }

        /// <summary>
        /// Marks the file item and the document modified in the same way AddNamedView does, so the
        /// deletion is saved.
        /// </summary>
        private void DeleteNamedView(string viewName)
        {
            FileItemNode currentFileItemNode = (((CADDOCUMENT.GetDocumentTree() as DRARINIXTree).Nodes[0] as UltraTreeNode)) as FileItemNode;
            (currentFileItemNode.OriginalDataObject as DRARINIXItemObjects).ISMODIFIED = true;
            currentFileItemNode.GetEsDataObject().RemoveNamedViewDetails(viewName);
            if ((CADDOCUMENT as IFormatDocument).DocumentState != DOCUMENTSTATE.MODIFIED)
            {
                (CADDOCUMENT as IFormatDocument).DocumentState = DOCUMENTSTATE.MODIFIED;
            }
        }
        #region IsolateTransparecency Slider

        /// <summary>
        /// Places the isolate transparency slider beside the Isolate tool on the side that fits the
        /// camera toolbar's dock, then shows it. If the tool lookup gives null, the slider is
        /// neither moved nor shown.
        /// </summary>
        private void RePositionIsolateTransparencyUI()
        {
            UltraToolbar pToolbar = cameraToolbarsManager.Toolbars["Camera"];
            ToolBase pToolBase = pToolbar.Tools["Isolate"];
            if (pToolBase != null)
            {
                Point ctrlLocation = this.PointToScreen(this.Location);   //control loctation on screen
                Point sliderPosition = new Point();
                Point itoolBase = pToolBase.Bounds.Location;
                switch (CameratoolbarDockStyle)
                {
                    case TOOLBAR_DOCK_STYLE.TOP:
                        // The slider's right edge lines up with the tool's right edge. Tool X 500,
                        // control X 100, slider width 150 and tool width 24 give 500 - 100 - 150 +
                        // 24 = 274, so the slider spans 274 to 424, like the tool at 400 to 424.
                        sliderPosition.X = itoolBase.X - ctrlLocation.X - m_IsolateTransparencyUI.Size.Width + pToolBase.WidthResolved;   //slider x Position
                        sliderPosition.Y = pToolBase.Height + 8;                                                       // y Position(0)
                        break;

                    case TOOLBAR_DOCK_STYLE.RIGHT:
                        // With a right dock, the slider sits 5 pixels to the right of the tool,
                        // top-aligned with it.
                        sliderPosition.X = itoolBase.X - ctrlLocation.X + pToolBase.WidthResolved + 5; // slider x Position(2)
                        sliderPosition.Y = itoolBase.Y - ctrlLocation.Y;                                                  // y Position
                        break;

                    case TOOLBAR_DOCK_STYLE.BOTTOM:
                        sliderPosition.X = itoolBase.X - ctrlLocation.X - m_IsolateTransparencyUI.Size.Width + pToolBase.WidthResolved; // slider x Position
                        // With a bottom dock, the slider sits above the tool: its height plus 5
                        // pixels above the tool's top.
                        sliderPosition.Y = pToolBase.Bounds.Location.Y - ctrlLocation.Y - m_IsolateTransparencyUI.Size.Height - 5;   // y position(1)
                        break;

                    case TOOLBAR_DOCK_STYLE.LEFT:
                        // With a left dock, the slider sits to the left of the tool with a 5-pixel
                        // gap.
                        sliderPosition.X = itoolBase.X - ctrlLocation.X - m_IsolateTransparencyUI.Size.Width - 5;     // slider x Position(3)
                        sliderPosition.Y = itoolBase.Y - ctrlLocation.Y;                                            // y Position
                        break;
                }
                m_IsolateTransparencyUI.Location = sliderPosition;
                m_IsolateTransparencyUI.Visible = true;
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Fit, MakeRenderingContextCurrent and RefreshDisplay do nothing in this class.
        /// ProcessNormalToViews and the saved-views grid call RefreshDisplay, so they redraw only
        /// where it is overridden.
        /// </summary>
        public virtual void Fit()
        {
        }
        public virtual void MakeRenderingContextCurrent()
        {
        }

        public virtual void RefreshDisplay()
        {
        }

#region CCECAD Document interface members

        /// <summary>
        /// The base control reports 0.
        /// </summary>
        public virtual int DOCUMENTCURRENTDC
        {
            get
            {
                return 0;
            }
     
      }
#endregion


#region OpenGL methods

        /// <summary>
        /// The base setup only sets the background gradient colours: grey-blue at the top and white
        /// at the bottom.
        /// </summary>
        protected virtual void OpenGLSetup()
        {
            BACKGROUND_COLOR_TOP = Color.FromArgb(160, 160, 180);
            BACKGROUND_COLOR_BOTTOM = Color.FromArgb(255, 255, 255);
        }

        protected virtual void DrawScene()
        {            
        }

        public virtual void RegenerateDisplayEdgesForthisView()
        {
        }

        public virtual void RegenerateSectionCapList(FileItemNode rootNode)
        {
        }

        protected virtual void FitWindow()
        {
        }

        protected virtual void UpdateSharedControlsMatrix()
        {
        }

        protected virtual void UpdateViewPortData(Box3D l_bBoundingBox)
        {

        }


        protected virtual void SetTransperency()
        {
        }

        protected virtual void DisplayTransparentFaces()
        {
        }

        #region Public/Orthagonal Views

        public virtual void SetViewVolume()
        {
        }

        #endregion

        /// <summary>
        /// Processes the Geometry to find Max/Min values
        /// </summary>
        public virtual void ProcessGeometry()
        {
        }

#endregion

#region Sectioning

        protected virtual void SetUpSectionCap()
        {
        }

#endregion

#region NamedViews

        /// <summary>
        /// Appends rows without clearing the grid and expects a non-null list;
        /// SavedViewsContainer_BeforeToolDropdown clears the grid first.
        /// </summary>
        public void LoadNamedViews(List<string> viewNames)
        {
            foreach (string sViewName in viewNames)
            {
                this.CurrentViewsGrid.Rows.Add(new object[] { sViewName });
            }
        }


        /// <summary>
        /// Empty here. SetNamedView(string) depends on an override to actually apply the stored
        /// matrix, centre and scale.
        /// </summary>
        public virtual void SetNamedView(double[] viewMatrix, double[] viewCenter, double scale)
        {
        }

        #endregion

        /// <summary>
        /// Takes the same four values that the four-value GetCurrentViewDetails returns; empty in
        /// this class.
        /// </summary>
        public virtual void SetCurrentViewDetails(double[] viewMatrix, double[] viewCenter, double scale, double sphereRadius) { }

        protected virtual void CreatePointLists(EsPoint Pnt)
        {
        }

        public virtual void DisplayHighlightEntity(List<Pair> highLightList)
        {
        }

        protected virtual void DrawClipPlane()
        {
        }

        protected virtual void DisplaySecInfor(ClipPlane ClipInfo, string m_SecInfo)
        {
        }

        protected virtual void DisplaySectionOutLineList()
        {
        }

        protected virtual void DrawSectionEntities(bool bNeedRedrawSecArrow)
        {
        }

        protected virtual void SetSharedWireFrameList(bool needFaceToShare, bool needEdgeToshare)
        {
        }

        public virtual void SetUpPickingObject()
        {
        }

        #region Display Properties

        public virtual void SetUIProperties()
        {
            // Default layout: shaded, filling the parent, with the camera toolbar shown.
            DisplayType = ShadeMode.Shaded;
            this.Dock = DockStyle.Fill;
            this.Location = new System.Drawing.Point(2, 2);
            this.Name = "m_displayCtrl";
            ShowCameraToolbar = true;
            this.Size = new System.Drawing.Size(920, 613);
            this.TabIndex = 0;
        }

        #endregion

        public virtual void DeleteGLObjects()
        {
        }

        public virtual void CreateContext()
        {
        }

        #region Dispose
        /// <summary>
        /// The cleanup after the components block runs whether or not disposing is true, and
        /// base.Dispose comes last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {

            if (disposing && (components != null))
            {
                components.Dispose();
                components = null;
            }

            // OpenGL list handling depends on the direct base type. A control derived from
            // SharedDisplayControl only empties the list, while one derived directly from this
            // class deletes each id and drops the list. Any other type, this class included,
            // leaves the list as it is.
            Type thsiType = this.GetType();
            if (OpenGlList != null && OpenGlList.Count > 0)
            {
                switch (thsiType.BaseType.FullName)
                {
                    case "DRARINIX.DisplayComponent.SharedDisplayControl":
                        {
                            OpenGlList.Clear();
                            break;
                        }
                    case "DRARINIX.DisplayComponent.OpenGlDisplayControl":
                        {
                            foreach (uint id in OpenGlList)
                            {
                                // Zero ids are skipped; only non-zero ids are passed to
                                // DelGLListAndId, one at a time.
                                if (id != 0)
                                {
                                    GlUtility.DelGLListAndId(id, 1);
                                }
                            }
                            OpenGlList.Clear();
                            OpenGlList = null;
                            break;
                        }

                }
            }

            // Unhooks Resize and the rotate timer's Tick so no handler runs on a disposed control;
            // the timer is stopped first.
            this.Resize -= new System.EventHandler(this.OpenGlDisplayControl_Resize);
            if (m_DisplayNodes != null)
            {
                m_DisplayNodes.Clear();
                m_DisplayNodes = null;
            }
            if (rotateTimer != null)
            {
                rotateTimer.Stop();
                rotateTimer.Tick -= new EventHandler(rotateTimer_Tick);
            }
            base.Dispose(disposing);
        }
        #endregion
    }

}
