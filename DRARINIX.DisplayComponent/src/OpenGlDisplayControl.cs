using System;
using System.Windows.Forms;
using System.Drawing;
using DRARINIX.DisplayUtility;
using Infragistics.Win.UltraWinToolbars;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MelveTor;
using DRARINIX.CoreProfileDisplayUtility;
using DRARINIX.MathUtil;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Data;
using System.Web;
using System.Diagnostics;
using System.ComponentModel;
using OpenTK.Graphics;
using DRARINIX.OpenGL;

namespace DRARINIX.DisplayComponent
{
    /// <summary>
    /// OpenGlDisplayControl is the real time OpenGl display control.
    /// </summary>
    public partial class OpenGlDisplayControl : DRARINIX.EnSuiteUIUtility.DisplayControlBase
    {
        protected System.Drawing.Color m_backgroundTopColor;
        protected System.Drawing.Color m_backgroundBottomColor;
        public ViewPortData m_ViewportData;
        protected bool m_needCap;
        protected bool NedDrawDisplyNode;

        protected ShadeMode m_displayType;
        protected float m_fTransperency = 1.0f;

        protected ArrayList m_openGlList = new ArrayList();

        protected IGraphicsContext m_renderingContext = null;
        private StandardViewDirection m_StandardViewDir;
        protected FRONT_VIEW_DIRECTIONS m_ViewVertDir = FRONT_VIEW_DIRECTIONS.YP;
        private string defChkdToolInCameraToolbar = "Select";
        protected List<System.Web.UI.Pair> m_SelectedList = new List<System.Web.UI.Pair>();
        protected List<System.Web.UI.Pair> m_HighlightList = new List<System.Web.UI.Pair>();

        /// <summary>
        /// 2^32 - 1 scaled by 0.1: 4294967295 * 0.1 = 429496729.5.
        /// </summary>
        protected double m_DepthConversion = (Math.Pow(2, 32) - 1) * .1;
        protected double mfactor = 1;

        private bool allowMultiSelect;
        protected ResetToolbarEventHandler resetToolbar;
        private EsPoint m_SpinCenterPt;
        protected SpinCenter m_SpinCenterObj;
        private GlUtility.PICK_POSITION m_nPickPosType;
        protected PMIItemNode m_pmiSectionArrow;
        protected GlobalCSysItem mGlobalCSysCube;
        protected FRONT_VIEW_DIRECTIONS m_ViewHorzDir;
        private DRARINIXSaveCustomViewUI currentViewUI;
        private DataTable CurrentViewDataTable;
        protected IMouseEvents temp;
        private System.Windows.Forms.Timer rotateTimer;
        protected DRARINIXTransparentView m_IsolateTransparencyUI;
        protected Panel m_magnifierPanel;
        protected Magnifier m_magnifier;
        public double m_dCurrProjRatio;
        public Hashtable m_OperationObjList;
        public bool m_bSecHideGeom;
        public bool m_bRetainSection;
        private ICADDocument cadDoc;
        public ICADGLOperations m_CADRenderer;
        public double[,] frontRotationMat;
        private System.ComponentModel.IContainer components;
        private UltraToolbarsDockArea _panelContainer_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _panelContainer_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _panelContainer_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _panelContainer_Toolbars_Dock_Area_Bottom;
        protected UltraToolbarsManager cameraToolbarsManager;
        public Panel panelContainer;
        private DataGridView CurrentViewsGrid;
        private DataGridViewTextBoxColumn CurrentView;
        private DataGridViewImageColumn Delete;
        protected double[] m_ClipPlaneDef;
        private string m_sCurrentNamedView;
        protected double[] m_SecPlanDownleft;
        protected double[] m_SecplanDownRight;
        protected double[] m_SecPlanTopRight;
        protected double[] m_SecPlanTopleft;
        public double m_BoxXLen;
        public double m_BoxyLen;
        public double m_BoxzLen;
        public double m_BoxDiagnol;
        public DRARINIXTreeNode m_OutLineWireNode;

        public ArrayList m_ClipInfoFromTool = new ArrayList();
        public ArrayList m_DisplayNodes = new ArrayList();
        public int PickRadius = 3;
        public bool m_bNeedPopupMenu = true;
        private bool bDrawCsys = true;
        private bool m_showCameraToolbar = true;

        public float TRANSPERENCY
        {
            get { return m_fTransperency; }
            set
            {
                m_fTransperency = value;
            }
        }
        protected const float MIN_SCALE_FACTOR = 0.000f;
        protected ScreenTransforms scrTransforms = new ScreenTransforms(new double[3] { 1, 0, 0 }, new double[3] { 0, 1, 0 }, new double[3] { 0, 0, 1 });
        /// <summary>
        /// Default constructor of OpenGlDisplayControl
        /// </summary>
        public OpenGlDisplayControl()
        {
            InitializeStyles();
            // InitializeComponent creates cameraToolbarsManager, so it must run before the toolbar
            // appearance is set.
            InitializeComponent();
            SetFlatModeToCameraToolBar();
            m_backgroundTopColor = Color.FromArgb(160, 160, 180);
            m_backgroundBottomColor = Color.FromArgb(255, 255, 255);
            // The dock style is read from CADSettings once, at construction.
            CameratoolbarDockStyle = CADSettings.m_CADSettings.CameraToolBarDockStyle;
        }
        /// <summary>
        /// This method sets the flat appearances of the camera toolbar and its popup menus.
        /// </summary>
        private void SetFlatModeToCameraToolBar()
        {
            Color pressedColor = Color.FromArgb(253, 236, 171);
            Color hotTrackColor = Color.FromArgb(255, 227, 125);

            Infragistics.Win.Appearance Appearance = new Infragistics.Win.Appearance();
            Appearance.BackColor = Color.White;
            Appearance.BackColor2 = Color.White;
            Appearance.BorderColor = Color.White;
            Appearance.BorderColor2 = Color.White;
            Appearance.BorderColor3DBase = Color.White;

            Infragistics.Win.Appearance hotTrackAppearance = new Infragistics.Win.Appearance();
            hotTrackAppearance.BackColor = hotTrackColor;
            hotTrackAppearance.BackColor2 = hotTrackColor;
            hotTrackAppearance.BorderColor = hotTrackColor;
            hotTrackAppearance.BorderColor2 = hotTrackColor;
            hotTrackAppearance.BorderColor3DBase = hotTrackColor;

            Infragistics.Win.Appearance pressedAppearance = new Infragistics.Win.Appearance();
            pressedAppearance.BackColor = pressedColor;
            pressedAppearance.BackColor2 = pressedColor;
            pressedAppearance.BorderColor = pressedColor;
            pressedAppearance.BorderColor2 = pressedColor;
            pressedAppearance.BorderColor3DBase = pressedColor;

            cameraToolbarsManager.Appearance = Appearance;
            cameraToolbarsManager.ToolbarSettings.HotTrackAppearance = hotTrackAppearance;
            cameraToolbarsManager.ToolbarSettings.PressedAppearance = pressedAppearance;

            //Views Popup menutool appearance
            PopupMenuTool popup = cameraToolbarsManager.Tools["ViewsPopUpMenu"] as PopupMenuTool;
            popup.Settings.HotTrackAppearance = hotTrackAppearance;
            popup.Settings.PressedAppearance = pressedAppearance;
            //Camera Context Menu
            PopupMenuTool popup1 = cameraToolbarsManager.Tools["Camera Context Menu"] as PopupMenuTool;
            popup1.Settings.HotTrackAppearance = hotTrackAppearance;
            popup1.Settings.PressedAppearance = pressedAppearance;
            //Display PopupMenutool appearance
            PopupMenuTool popup2 = cameraToolbarsManager.Tools["DisplayPopUpMenu"] as PopupMenuTool;
            popup2.Settings.HotTrackAppearance = hotTrackAppearance;
            popup2.Settings.PressedAppearance = pressedAppearance;
        }  

        /// <summary>
        /// This method is used to set the appropriate styles of this control
        /// </summary>
        private void InitializeStyles()
        {
            // AllPaintingInWmPaint with Opaque skips the background erase, since OpenGL paints the
            // whole client area and an erase would flicker.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            // Stays off because OpenGL presents through its own buffers; a GDI back buffer would
            // paint over the GL output.
            SetStyle(ControlStyles.OptimizedDoubleBuffer, false);
            SetStyle(ControlStyles.Opaque, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.UserPaint, true);
        }
        /// <summary>
        /// This method subscribe or unsubscibe for paint and resize events.
        /// </summary>
        /// <param name="bUnsubscribe">true to unsubscribe, false to subscribe</param>
        public void UnSubscribePaint_resize_Events(bool bUnsubscribe)
        {
            // Hiding the toolbar and coordinate system, then calling Refresh while the Paint
            // handler is still attached, leaves the last frame drawn without them.
            if (bUnsubscribe)
            {
                ShowCameraToolbar = false;
                ShowCoordinateSystem = false;

                if (m_IsolateTransparencyUI != null)
                {
                    m_IsolateTransparencyUI.Hide();
                }
                this.Refresh();
                this.Paint -= new PaintEventHandler(this.OpenGlDisplayControl_Paint);
                this.Resize -= new System.EventHandler(this.OpenGlDisplayControl_Resize);
            }
            else
            {
                ShowCoordinateSystem = true;
                // Handlers are attached before the toolbar is shown and positioned, so the next
                // resize or paint reaches this control.
                this.Paint += new PaintEventHandler(this.OpenGlDisplayControl_Paint);
                this.Resize += new System.EventHandler(this.OpenGlDisplayControl_Resize);
                ShowCameraToolbar = true;
                PositionCameraToolbar();

                if (m_IsolateTransparencyUI != null)
                {
                    RePositionIsolateTransparencyUI();
                    m_IsolateTransparencyUI.Show();
                }
            }
        }

        /// <summary>
        /// This method initialize the gl view and set the paint event handler.
        /// It also sets the default view.
        /// </summary>

        protected virtual void InitializeUI()
        {
            // The OpenGL setup must precede the Paint subscription so no paint runs before it.
            OpenGLSetup();

            this.Paint += new PaintEventHandler(OpenGlDisplayControl_Paint);

            this.Resize += new System.EventHandler(this.OpenGlDisplayControl_Resize);

            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OpenGlDisplayControl_KeyDown);
            DisplayType = ShadeMode.Shaded;

            // The operation table exists only after this method; RemoveSpinandRotateTools needs it
            // to have run.
            m_OperationObjList = new System.Collections.Hashtable();
            m_OperationObjList.Add(DRARINIXOperations.ROTATE, new Rotate(this));
            m_OperationObjList.Add(DRARINIXOperations.PAN, new Pan(this));
            m_OperationObjList.Add(DRARINIXOperations.ZOOM_AREA, new ZoomArea(this));
            m_OperationObjList.Add(DRARINIXOperations.ZOOMINOUTON, new ZoomInOut(this));
            m_OperationObjList.Add(DRARINIXOperations.SPIN, new Spin(this));

            // In AUTOMATIC mode the directions follow the chosen CAD type; otherwise the
            // horizontal direction comes from settings and the vertical one is picked from those
            // left for it.
            if (CADSettings.m_CADSettings.standardView.Mode == 0)
            {
                GetCADDirs();
            }
            else
            {
                m_ViewHorzDir = CADSettings.m_CADSettings.standardView.FrontViewHorDir;
                m_ViewVertDir = GetVerticalDirection();
            }

            // Must come after the directions are set, because the ViewDirection setter calls
            // SetStandardView, which aligns to them.
            ViewDirection = StandardViewDirection.CAMERAVIEW;
        }

        /// <summary>
        ///Remove Spine and Rotate tools due to performance issue while rotating and spinning.
        /// </summary>
        public void RemoveSpinandRotateTools()
        {
            // Both tools are removed from the operation table, so later rotate or spin lookups
            // find no entry.
            m_OperationObjList.Remove(DRARINIXOperations.ROTATE);
            m_OperationObjList.Remove(DRARINIXOperations.SPIN);
        }
        /// <summary>
        /// Method to set zoom factor.
        /// </summary>
        /// <param name="factor">zoom factor</param>
        public void SetZoomFactor(float factor)
        {
            mfactor = factor;
        }
        /// <summary>
        /// This method is used for the keyDown event over the control. It is useful, when we 
        /// need to completely Fit to the screen.
        /// </summary>

        private void OpenGlDisplayControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Home fits the model and marks display nodes for redraw before refreshing.
            if (e.KeyCode == Keys.Home)
            {
                this.Fit();
                this.NEED_DRAW_DISPLAY_NODES = true;
                this.RefreshDisplay();
            }
        }

        /// <summary>
        /// This method sets the checked state of the full screen tool. It is used while loading or on F11.
        /// </summary>
        /// <param name="IsFullScreenMode"></param>
        public void SetFullScreenModeToolOn(bool IsFullScreenMode)
        {
            // Without a FullScreen tool the call does nothing.
            ToolBase fullScreenTool = cameraToolbarsManager.Tools["FullScreen"];
            if (fullScreenTool == null)
                return;

            // Returns early when the tool already has the requested state, so the tooltip and
            // image are set only on a real change.
            if (ToolbarUtility.GetToolCheckedState(this.cameraToolbarsManager, "FullScreen") == IsFullScreenMode)
                return;
            if (IsFullScreenMode)
            {
                ToolbarUtility.SetToolCheckState(cameraToolbarsManager, "FullScreen", true);
                fullScreenTool.SharedProps.ToolTipText = "Exit full screen mode (F11)";
                fullScreenTool.SharedProps.AppearancesSmall.Appearance.Image = DRARINIX.DisplayComponent.Properties.Resources.Exit;
            }
            else
            {
                ToolbarUtility.SetToolCheckState(cameraToolbarsManager, "FullScreen", false);
                fullScreenTool.SharedProps.ToolTipText = "Full screen mode (F11)";
                fullScreenTool.SharedProps.AppearancesSmall.Appearance.Image = DRARINIX.DisplayComponent.Properties.Resources.Enter;
            }
        }

        /// <summary>
        /// This method is used set standard view orientations to reflect CAD.
        /// </summary>

        private void GetCADDirs()
        {
            switch (CADSettings.m_CADSettings.standardView.ViewAsCAD)
            {
                case VIEW_AS_CAD_TYPE.AutoCAD:
                    m_ViewHorzDir = FRONT_VIEW_DIRECTIONS.YP;
                    m_ViewVertDir = FRONT_VIEW_DIRECTIONS.ZP;
                    break;
                case VIEW_AS_CAD_TYPE.GENERIC_CAD:
                case VIEW_AS_CAD_TYPE.MicroStation:
                case VIEW_AS_CAD_TYPE.DesignBase:
                case VIEW_AS_CAD_TYPE.Rhino:
                    m_ViewHorzDir = FRONT_VIEW_DIRECTIONS.XN;
                    m_ViewVertDir = FRONT_VIEW_DIRECTIONS.YP;
                    break;
                case VIEW_AS_CAD_TYPE.AutoCADArchitecture:
                case VIEW_AS_CAD_TYPE.SolidDesigner:
                    m_ViewHorzDir = FRONT_VIEW_DIRECTIONS.XN;
                    m_ViewVertDir = FRONT_VIEW_DIRECTIONS.ZP;
                    break;
                // Unlisted CAD types keep the directions already held.
                default:
                    break;
            }
        }
        public void SetDefaultViewOrientation()
        {
            // Resets to the same front as the generic CAD types: XN horizontal, YP vertical.
            m_ViewHorzDir = FRONT_VIEW_DIRECTIONS.XN;
            m_ViewVertDir = FRONT_VIEW_DIRECTIONS.YP;
        }

        /// <summary>
        /// Builds the candidate vertical directions for the configured horizontal one. The first
        /// character of the horizontal direction's string value is dropped, and every enum name
        /// whose string value contains the rest is excluded.
        /// </summary>
        private FRONT_VIEW_DIRECTIONS GetVerticalDirection()
        {
            string temp = m_ViewHorzDir.StringValueOf().Remove(0, 1);
            string[] vtcalDirs = System.Enum.GetNames(typeof(FRONT_VIEW_DIRECTIONS));
            List<string> vldOnes = new List<string>();
            foreach (string dir in vtcalDirs)
            {
                if (!((FRONT_VIEW_DIRECTIONS)System.Enum.Parse(typeof(FRONT_VIEW_DIRECTIONS), dir)).StringValueOf().Contains(temp))
                    vldOnes.Add(dir);
            }
            // FrontViewverDir is an index into the filtered list, which keeps Enum.GetNames order
            // (by underlying value); an index past its end throws ArgumentOutOfRangeException.
            int index = CADSettings.m_CADSettings.standardView.FrontViewverDir;
            return (FRONT_VIEW_DIRECTIONS)System.Enum.Parse(typeof(FRONT_VIEW_DIRECTIONS), vldOnes[index]);
        }
        #region Properties
        /// <summary>
        /// Property to access the CAD renderer.
        /// Sets \ Gets the CADRenderer.
        /// </summary>
        public ICADGLOperations CADRenderer
        {
            get
            {
                return m_CADRenderer;
            }

            protected set
            {
                m_CADRenderer = value;
            }
        }

        /// <summary>
        /// Property to access the Model Tree tool's checked status of CameraToolBar.
        /// Sets \ Gets the ModelTreeCheckState.
        /// </summary>
        public bool ModelTreeCheckState
        {
            get { return ToolbarUtility.GetToolCheckedState(cameraToolbarsManager, "Model Tree"); }
            set { ToolbarUtility.SetToolCheckState(cameraToolbarsManager, "Model Tree", value); }
        }

        /// <summary>
        /// Property to access the Model Tree tool's tooltiptext.
        /// Sets the ModelTreeToolTip.
        /// </summary>
        public string ModelTreeToolTip
        {
            set { cameraToolbarsManager.Tools["Model Tree"].SharedProps.ToolTipText = value; }
        }

        /// <summary>
        /// Property to access value that will indicate whether multiple items can be selected using rubberband selection.
        /// Sets \ Gets the AllowMultiSelect.
        /// </summary>
        public bool AllowMultiSelect
        {
            get
            {
                return allowMultiSelect;
            }
            set
            {
                allowMultiSelect = value;
            }
        }

        public virtual System.Drawing.Color BACKGROUND_COLOR_BOTTOM
        {
            get { return m_backgroundBottomColor; }
            set 
            {
                m_backgroundBottomColor = value;
            }
        }
        public virtual System.Drawing.Color BACKGROUND_COLOR_TOP
        {
            get { return m_backgroundTopColor; }
            set
            {
                m_backgroundTopColor = value;
            }
        }
        public bool NEED_DRAW_DISPLAY_NODES
        {
            set
            {
                NedDrawDisplyNode = value;
            }
        }
        public virtual DISPLAYCONTROLPROFILE DisplayControlProfileType
        {
            get
            {
                return DISPLAYCONTROLPROFILE.OpenGl;
            }

        }
        /// <summary>
        /// This methods provides the reference for the CADDOCUMENT. 
        /// </summary>
        public ICADDocument CADDOCUMENT
        {
            get
            {
                // Resolved once from the parent form and cached. If the parent form is not an
                // ICADDocument the value stays null and the lookup repeats on each access.
                if (this.cadDoc == null && ParentForm != null)
                {
                    cadDoc = ParentForm as DRARINIX.EnSuiteUIUtility.ICADDocument;
                }
                return cadDoc;
            }
        }
        /// <summary>
        /// Get and set the current viewport data.
        /// </summary>
        public virtual ViewPortData CurrentViewPortData
        {
            get { return this.m_ViewportData; }
            set { this.m_ViewportData = value; }
        }
        public virtual Box3D BoundingBox
        {
            // Needs a CADDOCUMENT; with none it throws NullReferenceException.
            get { return CADDOCUMENT.GetDocumentBoundingBox(); }
        }
        /// <summary>
        /// This property is used to access the current active rendering context.
        /// </summary>
        public IGraphicsContext CurrentRenderingContext
        {
            get { return this.m_renderingContext; }
        }

        /// <summary>
        /// Property to access Spin Center Point.
        /// Sets \ Gets the SpinCenterPoint.
        /// </summary>
        public EsPoint SpinCenterPoint
        {
            get
            {
                return m_SpinCenterPt;
            }
            // A clone is stored, so later changes to the caller's point do not move the spin
            // center. Null clears it; both paths end the spin-center operation.
            set
            {
                if (value == null)
                {
                    m_SpinCenterPt = null;
                }
                else
                {
                    if (m_SpinCenterPt != null)
                    {
                        m_SpinCenterPt = null;
                    }
                    this.m_SpinCenterPt = value.Clone();
                }
                this.EndSpinCenterOperation();
            }
        }
        /// <summary>
        /// Property to access OpenGlList saved for reusing 
        /// Sets \ Gets the OpenGlList.
        /// </summary>
        public ArrayList OpenGlList
        {
            get { return m_openGlList; }
            set { m_openGlList = value; }
        }

        public bool HIDEGEOMENTITY
        {
            get { return m_bSecHideGeom; }
            set { m_bSecHideGeom = value; }
        }

        /// <summary>
        /// Property to access DisplayType mode.
        /// Sets \ Gets the DisplayType.
        /// </summary>
        public ShadeMode DisplayType
        {
            get { return m_displayType; }
            set { m_displayType = value; }
        }

        /// <summary>
        /// Property to access pick type mode.
        /// Sets \ Gets the PICK_TYPE.
        /// </summary>
        public GlUtility.PICK_POSITION PICK_TYPE
        {
            get
            {
                return m_nPickPosType;
            }
            set
            {
                m_nPickPosType = value;
            }
        }

        /// <summary>
        /// Property to access whether the coordinate system is drawn.
        /// Sets \ Gets the ShowCoordinateSystem.
        /// </summary>
        public bool ShowCoordinateSystem
        {
            get { return bDrawCsys; }
            set { bDrawCsys = value; }
        }

        /// <summary>
        /// Property to access whether the popup menu is needed.
        /// Sets \ Gets the NeedPopupMenu.
        /// </summary>
        public bool NeedPopupMenu
        {
            get { return m_bNeedPopupMenu; }
            set { m_bNeedPopupMenu = value; }
        }

        /// <summary>
        /// Property to access the dock style of the camera toolbar.
        /// Sets \ Gets the CameratoolbarDockStyle.
        /// </summary>
        public TOOLBAR_DOCK_STYLE CameratoolbarDockStyle { get; set; }

        /// <summary>
        /// Gets the width of the camera toolbar.
        /// </summary>
        public int CameraToolBarWidth
        {
            get { return panelContainer.Width; }
        }

        /// <summary>
        /// Property to access standard view direction
        /// Sets \ Gets the ViewDirection.
        /// </summary>
        public StandardViewDirection ViewDirection
        {
            get { return m_StandardViewDir; }
            set
            {
                this.SetStandardView(value);

            }
        }


        /// <summary>
        /// This method is used to set the standard views. 
        /// </summary>
        public void SetStandardView(StandardViewDirection viewDir)
        {
            m_StandardViewDir = viewDir;

            double[,] WorldRotateMat = null;
            double[,] NormalDirMat = null;
            double[,] HorzVertMatrix = null;
            bool normalZero = false;
            // Normal alignment runs first because the normalZero flag it produces steers the
            // horizontal/vertical alignment on the next line.
            DoNormalDirAlignment(ref normalZero, ref HorzVertMatrix);
            DoHorzVertDirAlignment(normalZero, ref NormalDirMat);
            double[,] shiftedRotMat = new double[4, 4];
            // The front orientation is the product of the two alignment matrices; it is kept in
            // frontRotationMat before the per-view rotation is applied on top of it.
            Matrix4X4.Product(NormalDirMat, HorzVertMatrix, ref shiftedRotMat);
            NormalDirMat = null;
            HorzVertMatrix = null;
            frontRotationMat = shiftedRotMat;
            GetRotateInfo(viewDir, ref WorldRotateMat);
            double[,] inRadixEyeMatrix = new double[4, 4];
            // The view rotation multiplies after the front orientation, so every standard view is
            // taken relative to the CAD front set by m_ViewHorzDir and m_ViewVertDir.
            Matrix4X4.Product(shiftedRotMat, WorldRotateMat, ref inRadixEyeMatrix);
            shiftedRotMat = null;
            WorldRotateMat = null;
            double[] inGLFormatMatrix = new double[16];
            // Flattens the 4x4 matrix into the 16-value array handed to SetModelViewMatrix.
            Matrix4X4.GetTransformationMatrixValue(inRadixEyeMatrix, ref inGLFormatMatrix);
            inRadixEyeMatrix = null;
            this.SetModelViewMatrix(inGLFormatMatrix);
            this.NedDrawDisplyNode = true;


            // Edges, shared controls and screen axes are refreshed only after the new model-view
            // matrix is set, so they see the new orientation.
            this.RegenerateDisplayEdgesForthisView();
            this.UpdateSharedControlsMatrix();
            this.ComputeScreenXYZAxesTransform();

            // Spin is enabled for every preset except CAMERAVIEW, which turns it off.
            if (viewDir != StandardViewDirection.CAMERAVIEW)
            {
                ToolbarUtility.SetToolEnableState(cameraToolbarsManager, "Spin", true);
            }
            else
            {
                TurnOffSpinTool();
            }

        }

        /// <summary>
        /// Turns the view to a face, edge or corner of the navigation cube.
        /// </summary>
        public virtual void SetNonStandardViews(DiceEntity pickedFace)
        {
        }

        /// <summary>
        /// The world direction that a front view direction of the settings names.
        /// </summary>
        private static double[] GetDirectionVector(FRONT_VIEW_DIRECTIONS direction)
        {
            switch (direction)
            {
                case FRONT_VIEW_DIRECTIONS.XN:
                    return new double[] { -1, 0, 0 };
                case FRONT_VIEW_DIRECTIONS.YP:
                    return new double[] { 0, 1, 0 };
                case FRONT_VIEW_DIRECTIONS.YN:
                    return new double[] { 0, -1, 0 };
                case FRONT_VIEW_DIRECTIONS.ZP:
                    return new double[] { 0, 0, 1 };
                case FRONT_VIEW_DIRECTIONS.ZN:
                    return new double[] { 0, 0, -1 };
                default:
                    return new double[] { 1, 0, 0 };
            }
        }

        /// <summary>
        /// The turn that brings the unit vector from onto the unit vector to. Opposite vectors are
        /// turned by half a circle about halfTurnAxis.
        /// </summary>
        private static double[,] GetAlignRotation(double[] from, double[] to, double[] halfTurnAxis)
        {
            double[] axis = VectorMath.VectorCross(from, to);
            double sin = VectorMath.VectorMagnitude(axis);
            double cos = VectorMath.VectorDot(from, to);
            if (sin < 1e-9)
                return MathUtility.CreateRotationAboutOrigin(halfTurnAxis, cos > 0 ? 0 : Math.PI);
            return MathUtility.CreateRotationAboutOrigin(axis, Math.Atan2(sin, cos));
        }

        /// <summary>
        /// The turn that brings the screen normal (Z, towards the viewer) onto the normal of the CAD
        /// front view, the cross product of its horizontal (screen right) and vertical (screen up)
        /// directions. normalZero tells that the two directions are parallel: there is no normal,
        /// and no turn.
        /// </summary>
        private void DoNormalDirAlignment(ref bool normalZero, ref double[,] normalDirMat)
        {
            double[] normal = VectorMath.VectorCross(GetDirectionVector(m_ViewHorzDir), GetDirectionVector(m_ViewVertDir));
            normalZero = VectorMath.VectorMagnitude(normal) < 1e-9;
            normalDirMat = normalZero ? new EsTransfMatrix().MATRIX
                                      : GetAlignRotation(new double[] { 0, 0, 1 }, normal, new double[] { 0, 1, 0 });
        }

        /// <summary>
        /// The turn about the front normal that brings the screen's X, where the normal alignment
        /// left it, onto the CAD front view's horizontal direction; the vertical direction then lies
        /// on the screen's Y.
        /// </summary>
        private void DoHorzVertDirAlignment(bool normalZero, ref double[,] horzVertMat)
        {
            if (normalZero)
            {
                horzVertMat = new EsTransfMatrix().MATRIX;
                return;
            }
            double[] horizontal = GetDirectionVector(m_ViewHorzDir);
            double[] normal = VectorMath.VectorCross(horizontal, GetDirectionVector(m_ViewVertDir));
            double[,] normalDirMat = GetAlignRotation(new double[] { 0, 0, 1 }, normal, new double[] { 0, 1, 0 });
            double[] alignedX = VectorMath.Vector3DTran(normalDirMat, new double[] { 1, 0, 0 });
            horzVertMat = GetAlignRotation(alignedX, horizontal, normal);
        }

        /// <summary>
        /// The turn of a standard view from the front view, in the front view's frame (X right, Y up,
        /// Z towards the viewer). The compass names are the directions that the view looks to, north
        /// being the front view's; the isometric and camera views look from the south-east top
        /// corner, the 2D view as the front view.
        /// </summary>
        private void GetRotateInfo(StandardViewDirection viewDir, ref double[,] worldRotateMat)
        {
            double[] xAxis = { 1, 0, 0 };
            double[] yAxis = { 0, 1, 0 };
            switch (viewDir)
            {
                case StandardViewDirection.SOUTH:
                    worldRotateMat = MathUtility.CreateRotationAboutOrigin(yAxis, Math.PI);
                    break;
                case StandardViewDirection.EAST:
                    worldRotateMat = MathUtility.CreateRotationAboutOrigin(yAxis, -Math.PI / 2);
                    break;
                case StandardViewDirection.WEST:
                    worldRotateMat = MathUtility.CreateRotationAboutOrigin(yAxis, Math.PI / 2);
                    break;
                case StandardViewDirection.TOP:
                    worldRotateMat = MathUtility.CreateRotationAboutOrigin(xAxis, -Math.PI / 2);
                    break;
                case StandardViewDirection.BOTTOM:
                    worldRotateMat = MathUtility.CreateRotationAboutOrigin(xAxis, Math.PI / 2);
                    break;
                case StandardViewDirection.SOUTH_EAST_ISO:
                case StandardViewDirection.CAMERAVIEW:
                    // A quarter turn of 45 degrees about Y, then the view tilted down until it looks
                    // along the cube diagonal (atan(1/sqrt(2)), 35.26 degrees).
                    Matrix4X4.Product(MathUtility.CreateRotationAboutOrigin(yAxis, Math.PI / 4),
                                      MathUtility.CreateRotationAboutOrigin(xAxis, -Math.Atan(1 / Math.Sqrt(2))),
                                      ref worldRotateMat);
                    break;
                default:
                    worldRotateMat = new EsTransfMatrix().MATRIX;
                    break;
            }
        }

        /// <summary>
        /// Unchecks and disables the Spin tool (the camera view has no spin); a spin in progress gives
        /// the mouse back to the default operation.
        /// </summary>
        private void TurnOffSpinTool()
        {
            if (ToolbarUtility.GetToolCheckedState(cameraToolbarsManager, "Spin"))
            {
                ToolbarUtility.SetToolCheckState(cameraToolbarsManager, "Spin", false);
                ProcessCameraToolbarItems(cameraToolbarsManager.Tools["Spin"]);
            }
            ToolbarUtility.SetToolEnableState(cameraToolbarsManager, "Spin", false);
        }

        /// <summary>
        /// Turns a model-view matrix (16 values in OpenGL's column-major order) by angleAboutY about
        /// the screen's vertical axis and then by angleAboutX about its horizontal axis, in radians,
        /// in front of the current orientation: the turn that the plain rotate makes with glRotate.
        /// </summary>
        protected double[] ComputeSpinCenterRotate(double[] modelViewMatrix, double angleAboutY, double angleAboutX)
        {
            double[,] rotation = null;
            Matrix4X4.Product(MathUtility.CreateRotationAboutOrigin(new double[] { 0, 1, 0 }, angleAboutY),
                              MathUtility.CreateRotationAboutOrigin(new double[] { 1, 0, 0 }, angleAboutX), ref rotation);
            Matrix4X4.Product(rotation, new EsTransfMatrix(modelViewMatrix).MATRIX, ref rotation);
            return new EsTransfMatrix(rotation).MATRIX1D;
        }

        /// <summary>
        /// Each tick of the rotate timer turns the view as a one-pixel horizontal drag does.
        /// </summary>
        private void rotateTimer_Tick(object sender, EventArgs e)
        {
            Rotate(Point.Empty, new Point(1, 0));
        }

        /// <summary>
        /// This method gives the current vTransform,hTransform,normal Transform.
        /// </summary>
        /// <param name="x">vTransform</param>
        /// <param name="y">hTransform</param>
        /// <param name="z">NormalTransform</param>
        public void GetCurrentTransformation(ref double[] x, ref double[] y, ref double[] z)
        {
            // Each caller array must hold at least three elements; the screen axes are copied into
            // them.
            for (int i = 0; i < 3; i++)
            {
                x[i] = this.scrTransforms.screenX[i];
                y[i] = this.scrTransforms.screenY[i];
                z[i] = this.scrTransforms.screenZ[i];
            }
        }
        /// <summary>
        /// This property is used to check if there is need to Render the Coordinate system.
        /// </summary>
        protected bool CsysRenderNeeded
        {
            get
            {
                // -1 stands for "no IDocument", so the coordinate system is drawn for any document
                // that is not CAD2D while ShowCoordinateSystem is true.
                short docType = -1;

                if (CADDOCUMENT != null && CADDOCUMENT is IDocument)
                    docType = (CADDOCUMENT as IDocument).GetDocumentType();

                if (ShowCoordinateSystem && docType != DOCUMENTTYPE.CAD2D)
                    return true;

                return false;
            }
        }
        /// <summary>
        /// This method returns the current Normal transform.
        /// </summary>

        public double[] GetCurrentNormalTransform()
        {
            return this.scrTransforms.screenZ;
        }

        virtual public void ComputeScreenXYZAxesTransform() { }

        /// <summary>
        /// This method sets the model view matrix.
        /// </summary>
        /// <param name="modeViewMatrix">model view matrix in GL format</param>
        protected virtual void SetModelViewMatrix(double[] modeViewMatrix) { }
        #endregion Properties
        #region EventHandler

        /// <summary>
        /// This method is important. Handler for OpenGl Resize
        /// </summary>        
        public void OpenGlDisplayControl_Resize(object sender, System.EventArgs e)
        {
            NedDrawDisplyNode = true;
            // Update forces any pending paint to run now, before the toolbar is moved.
            Update();
            PositionCameraToolbar();
        }

        /// <summary>
        /// This method handles the Paint event.
        /// </summary>
        public void OpenGlDisplayControl_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // A control whose form is not shown has nothing to paint (Mono sends it paints all the same).
            if (!Visible)
                return;
            // The rendering context is made current first so drawing goes to this control's
            // surface and not to another GL context on the thread.
            this.MakeRenderingContextCurrent();
            this.NEED_DRAW_DISPLAY_NODES = true;
            DrawScene();

        }

        /// <summary>
        /// This handler subscribes the camera toolbar popup events and initializes the popup menus.
        /// </summary>
        public virtual void OpenGlDisplayControl_Load(object sender, System.EventArgs e)
        {
            // Popup events are wired only when the camera toolbar is shown; "Section View" starts
            // hidden and the popups default to Isometric and ShadedWithWireFrame.
            if (m_showCameraToolbar)
            {
                this.AssignResetToolbarEvent();
                //We also set the popup menus so that we know the recent choices selected by the user

                PopupMenuTool viewsPopUp = cameraToolbarsManager.Tools["ViewsPopUpMenu"] as PopupMenuTool;
                PopupControlContainerTool savedViewsContainer = cameraToolbarsManager.Tools["Saved Views"] as PopupControlContainerTool;

                //Subscribe to this event to load current views dynamically,whenever the user clicks the Saved Views menu tool drop down.
                if (savedViewsContainer != null)
                    savedViewsContainer.BeforeToolDropdown += new BeforeToolDropdownEventHandler(this.SavedViewsContainer_BeforeToolDropdown);

                if (viewsPopUp != null)
                {
                    viewsPopUp.BeforeToolDropdown += new BeforeToolDropdownEventHandler(this.ViewsPopUpMenutool_BeforeToolDropdown);
                    viewsPopUp.ToolClick += new ToolClickEventHandler(this.ViewsPopUpMenutool_ToolClick);
                }

                ToolbarUtility.SetToolVisibleState(cameraToolbarsManager, "Section View", false);
                InitializePopupMenu("ViewsPopUpMenu", "Isometric");
                InitializePopupMenu("DisplayPopUpMenu", "ShadedWithWireFrame");
            }
        }

        /// <summary>
        /// This method is used to event for camere toolbar button click
        /// </summary>
        [Category("CameraToolbar")]
        [Description("Fires after the CameraToolbar tool is clicked.")]
        public event CameraToolBarClickEventHandler CameraToolBarClickEvent;
        #endregion EventHandler
        #region DisplayUtility

        /// <summary>
        /// Process polygon data for shared controls
        /// </summary>
        virtual protected void ProcessSharedGlLists() { }

        /// <summary>
        /// This method is used to draw the nodes
        /// </summary>
        public void ProcessEntities()
        {
            // With section geometry hidden, only the shared lists and the section entities are
            // drawn.
            if (!this.HIDEGEOMENTITY)
            {
                this.ProcessSharedGlLists();
                this.ProcessGeometry();
            }
            else
            {
                ShareGLLists();
                DrawSectionEntities(true);
            }
        }

        /// <summary>
        /// This method is to set three different lights
        /// </summary>
        protected void SetUpMultipleLights()
        {
            {
                //Set up three lights.
                float[] light0_position = new float[] { 0.0126663f, 0.9248656f, 0.3800831f, 0.0f };
                float[] light0_ambient = new float[] { 0.123f, 0.123f, 0.123f, 1.0f };
                float[] light0_diffuse = new float[] { 0.091f, 0.091f, 0.091f, 1.0f };
                float[] light0_specular = new float[] { 0.3f, 0.3f, 0.3f, 1.0f };

                float[] light1_position = new float[] { -0.851658f, 0.4830265f, 0.2033816f, 0.0f };
                float[] light1_ambient = new float[] { 0.045f, 0.045f, 0.045f, 1.0f };
                float[] light1_diffuse = new float[] { 0.1f, 0.1f, 0.1f, 1.0f };
                float[] light1_specular = new float[] { 0.338f, 0.338f, 0.338f, 1.0f };

                float[] light2_position = new float[] { 0.4822505f, 0.6853103f, -0.545696f, 0.0f };
                float[] light2_ambient = new float[] { 0.0f, 0.0f, 0.0f, 1.0f };
                float[] light2_diffuse = new float[] { 0.1f, 0.1f, 0.1f, 1.0f };
                float[] light2_specular = new float[] { 0.422f, 0.422f, 0.422f, 1.0f };

                // Global ambient of 0.5 adds to the three per-light ambient terms.
                float[] global_ambient = new float[] { 0.5f, 0.5f, 0.5f, 1.0f };

                gl.LightModelfv(gl.LIGHT_MODEL_AMBIENT, global_ambient);

                gl.Lightfv(gl.LIGHT0, gl.AMBIENT, light0_ambient);
                gl.Lightfv(gl.LIGHT0, gl.DIFFUSE, light0_diffuse);
                gl.Lightfv(gl.LIGHT0, gl.SPECULAR, light0_specular);
                gl.Lightfv(gl.LIGHT0, gl.POSITION, light0_position);
                gl.Enable(gl.LIGHT0);

                gl.Lightfv(gl.LIGHT1, gl.AMBIENT, light1_ambient);
                gl.Lightfv(gl.LIGHT1, gl.DIFFUSE, light1_diffuse);
                gl.Lightfv(gl.LIGHT1, gl.SPECULAR, light1_specular);
                gl.Lightfv(gl.LIGHT1, gl.POSITION, light1_position);
                gl.Enable(gl.LIGHT1);

                gl.Lightfv(gl.LIGHT2, gl.AMBIENT, light2_ambient);
                gl.Lightfv(gl.LIGHT2, gl.DIFFUSE, light2_diffuse);
                gl.Lightfv(gl.LIGHT2, gl.SPECULAR, light2_specular);
                gl.Lightfv(gl.LIGHT2, gl.POSITION, light2_position);
                gl.Enable(gl.LIGHT2);

                // Setup 'lit' material to render face
                float[] mat_ambient = new float[] { 1.0f, 1.0f, 1.0f, 1.0f };
                float[] mat_specular = new float[] { 1.0f, 1.0f, 1.0f, 1.0f };
                gl.ColorMaterial(gl.FRONT, gl.AMBIENT_AND_DIFFUSE);
                gl.Materialfv(gl.FRONT, gl.AMBIENT, mat_ambient);
                gl.Materialfv(gl.FRONT, gl.SPECULAR, mat_specular);
                // 100 lies inside the 0 to 128 range OpenGL allows for shininess.
                gl.Materiali(gl.FRONT, gl.SHININESS, 100);
            }
        }
        /// <summary>
        /// This method is used to setup the position of teh lights for drawing another views
        /// </summary>
        public void SetupLightPositionsForDrawing()
        {
            // Positions are re-sent with the same directions as SetUpMultipleLights, so they take
            // the model-view matrix current when this is called.
            float[] light0_position = new float[] { 0.0126663f, 0.9248656f, 0.3800831f, 0.0f };
            float[] light1_position = new float[] { -0.851658f, 0.4830265f, 0.2033816f, 0.0f };
            float[] light2_position = new float[] { 0.4822505f, 0.6853103f, -0.545696f, 0.0f };
            gl.Lightfv(gl.LIGHT0, gl.POSITION, light0_position);
            gl.Lightfv(gl.LIGHT1, gl.POSITION, light1_position);
            gl.Lightfv(gl.LIGHT2, gl.POSITION, light2_position);
        }

        /// <summary>
        /// This method shares the GLList in the base transparency mode
        /// </summary>
        protected void ShareGLLists()
        {
            // With no shared controls there is nothing to share.
            int n = base.SharedControls.Count;
            if (n <= 0)
                return;

            bool needFaceForshareCntrl;
            bool needEdgeToshareCntrl;
            NeedShareLists(out needFaceForshareCntrl, out needEdgeToshareCntrl);

            this.SetSharedWireFrameList(needFaceForshareCntrl, needEdgeToshareCntrl);
        }

        /// <summary>
        /// The base answers false to both; derived controls override it to request face or edge
        /// lists.
        /// </summary>
        protected virtual void NeedShareLists(out bool needFaceForshareCntrl, out bool needEdgeToshareCntrl)
        {
            needFaceForshareCntrl = false;
            needEdgeToshareCntrl = false;
        }
        #endregion DisplayUtility
        #region Entities Info

        public virtual void RedrawDisplayNodes(bool pick)
        {
            // Null or empty node lists are skipped.
            if (m_DisplayNodes == null || m_DisplayNodes.Count == 0)
                return;
            for (int i = 0; i < m_DisplayNodes.Count; i++)
            {
                IDisplayTreeNode node = m_DisplayNodes[i] as IDisplayTreeNode;
                if (node != null)
                {
                    // During a pick pass only pickable nodes are redrawn; otherwise every node is.
                    // Entries that are not IDisplayTreeNode are ignored.
                    if (node.IsPickable() || !pick)
                    {
                        node.ReDraw();
                    }
                }
            }
        }

        /// <summary>
        /// This method is used to draw the display node associated with the displayControl
        /// </summary>
        public void DrawDisplayNodes()
        {
            // Unlike RedrawDisplayNodes, this assumes m_DisplayNodes is not null.
            for (int i = 0; i < m_DisplayNodes.Count; i++)
            {
                IDisplayTreeNode node = m_DisplayNodes[i] as IDisplayTreeNode;
                if (node != null)
                {
                    node.Draw();
                }
            }
        }

        #endregion Entities Info
    }
}
