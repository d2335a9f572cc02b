using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DRARINIX.DisplayUtility;
using DRARINIX.EnSuiteUIUtility;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;

namespace DRARINIX.DisplayComponent
{
    public partial class OpenGlDisplayControl : DisplayControlBase
    {
        #region Private Methods
        /// <summary>
        /// Tool keys must match across toolbar and manager; the Saved Views popup finds
        /// CurrentViewsGrid by name.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance = new
                Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new
                Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new
                Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1
                = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Camera");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateCameraSelectButton1 = new
                Infragistics.Win.UltraWinToolbars.StateButtonTool("Model Tree", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateCameraSelectButton2 = new
                 Infragistics.Win.UltraWinToolbars.StateButtonTool("Select", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateCameraPanButton1 = new
                Infragistics.Win.UltraWinToolbars.StateButtonTool("Pan", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateCameraRotateButton1 = new
                Infragistics.Win.UltraWinToolbars.StateButtonTool("Rotate", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateCameraSpinCenterButton1 = new
                Infragistics.Win.UltraWinToolbars.StateButtonTool("SpinCenter", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateCameraSpinButton1 = new
                Infragistics.Win.UltraWinToolbars.StateButtonTool("Spin", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateCameraZoomWindowButton1 = new
                Infragistics.Win.UltraWinToolbars.StateButtonTool("Zoom Window", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateCameraZoomInOutButton1 = new
                Infragistics.Win.UltraWinToolbars.StateButtonTool("Zoom In/Out", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateCameraZoomFitButton1 = new
                Infragistics.Win.UltraWinToolbars.StateButtonTool("Zoom Fit", "");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool cameraViewPopupMenuTool1 = new
                Infragistics.Win.UltraWinToolbars.PopupMenuTool("ViewsPopUpMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool cameraDisplayPopupMenuTool1 = new
                Infragistics.Win.UltraWinToolbars.PopupMenuTool("DisplayPopUpMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolCopyTransparentImageToClipboard1 = new
                Infragistics.Win.UltraWinToolbars.ButtonTool("Copy to Clipboard");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolCameraMarkup = new
                Infragistics.Win.UltraWinToolbars.ButtonTool("Image Markup");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolCameraNormalTo1 = new
                Infragistics.Win.UltraWinToolbars.ButtonTool("Normal To");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolZoomToSelection = new
                Infragistics.Win.UltraWinToolbars.ButtonTool("Zoom To Selection");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolCameraIsolate1 = new
                Infragistics.Win.UltraWinToolbars.StateButtonTool("Isolate", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolCameraMagnifier1 = new
                Infragistics.Win.UltraWinToolbars.StateButtonTool("Magnifier", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolCameraSectionView1 = new
                Infragistics.Win.UltraWinToolbars.StateButtonTool("Section View", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolCameraFullScreen = new
                Infragistics.Win.UltraWinToolbars.StateButtonTool("FullScreen", "");
            Infragistics.Win.Appearance appearance3 = new
                Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new
                Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateCameraPanButton2 = new
                Infragistics.Win.UltraWinToolbars.StateButtonTool("Pan", "");
            Infragistics.Win.Appearance appearance5 = new
                Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new
                System.ComponentModel.ComponentResourceManager(typeof(OpenGlDisplayControl));
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateCameraRotateButton2 = new
                Infragistics.Win.UltraWinToolbars.StateButtonTool("Rotate", "");
            Infragistics.Win.Appearance appearance6 = new
                Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateCameraZoomWindowButton2 = new
                Infragistics.Win.UltraWinToolbars.StateButtonTool("Zoom Window", "");
            Infragistics.Win.Appearance appearance7 = new
                Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateCameraZoomInOutButton2 = new
                Infragistics.Win.UltraWinToolbars.StateButtonTool("Zoom In/Out", "");
            Infragistics.Win.Appearance appearance8 = new
                Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool cameraViewsControlContainerTool1 = new
                Infragistics.Win.UltraWinToolbars.ControlContainerTool("Views Control Container");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool cameraViewMenuTool1 = new
                Infragistics.Win.UltraWinToolbars.PopupMenuTool("ViewsPopUpMenu");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new
                Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new
                Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolCameraViewFront = new
                Infragistics.Win.UltraWinToolbars.StateButtonTool("Front", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolCameraViewBack = new
                Infragistics.Win.UltraWinToolbars.StateButtonTool("Back", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolCameraViewLeft = new
                Infragistics.Win.UltraWinToolbars.StateButtonTool("Left", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolCameraViewRight = new
                Infragistics.Win.UltraWinToolbars.StateButtonTool("Right", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolCameraViewTop = new
                Infragistics.Win.UltraWinToolbars.StateButtonTool("Top", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolCameraViewBottom = new
                Infragistics.Win.UltraWinToolbars.StateButtonTool("Bottom", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolCameraViewIsometric = new
                Infragistics.Win.UltraWinToolbars.StateButtonTool("Isometric", "");
            Infragistics.Win.UltraWinToolbars.PopupControlContainerTool popupControlContainerToolCameraViewsGrid = new
                Infragistics.Win.UltraWinToolbars.PopupControlContainerTool("Saved Views");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolCameraSaveView1 = new
                Infragistics.Win.UltraWinToolbars.ButtonTool("Save Current View");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolCameraContxtViewFront = new
                Infragistics.Win.UltraWinToolbars.StateButtonTool("Front", "");
            Infragistics.Win.Appearance appearance13 = new
                Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolCameraContxtViewBack = new
                Infragistics.Win.UltraWinToolbars.StateButtonTool("Back", "");
            Infragistics.Win.Appearance appearance14 = new
                Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolCameraContxtViewLeft = new
                Infragistics.Win.UltraWinToolbars.StateButtonTool("Left", "");
            Infragistics.Win.Appearance appearance15 = new
                Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolCameraContxtViewRight = new
                Infragistics.Win.UltraWinToolbars.StateButtonTool("Right", "");
            Infragistics.Win.Appearance appearance16 = new
                Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolCameraContxtViewTop = new
                Infragistics.Win.UltraWinToolbars.StateButtonTool("Top", "");
            Infragistics.Win.Appearance appearance17 = new
                Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolCameraContxtZoomFit = new
                Infragistics.Win.UltraWinToolbars.StateButtonTool("Zoom Fit", "");
            Infragistics.Win.Appearance appearanceContxtZoomFit = new
                Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolCameraContxtViewBottom = new
                Infragistics.Win.UltraWinToolbars.StateButtonTool("Bottom", "");
            Infragistics.Win.Appearance appearance18 = new
                Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolCameraContxtViewIsometric = new
                Infragistics.Win.UltraWinToolbars.StateButtonTool("Isometric", "");
            Infragistics.Win.Appearance appearance19 = new
                Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool cameraContextMenuTool1 = new
                Infragistics.Win.UltraWinToolbars.PopupMenuTool("Camera Context Menu");
            Infragistics.Win.Appearance appearance20 = new
                Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new
                Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolCameraContxtSelect = new
                Infragistics.Win.UltraWinToolbars.StateButtonTool("Select", "");
            Infragistics.Win.Appearance appearance22 = new
                Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool stateButtonToolCameraContxtMarkup = new
                Infragistics.Win.UltraWinToolbars.ButtonTool("Image Markup");
            Infragistics.Win.Appearance appearance23 = new
                Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolCameraContxtFlatShading = new
                Infragistics.Win.UltraWinToolbars.StateButtonTool("ShadedWithoutWireFrame", "");
            Infragistics.Win.Appearance appearance24 = new
                Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolCameraContxtLightingShadedWithWireframesEdges = new
                Infragistics.Win.UltraWinToolbars.StateButtonTool("ShadedWithWireFrame", "");
            Infragistics.Win.Appearance appearance25 = new
                Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolCameraContxtLightingOnLines = new
                Infragistics.Win.UltraWinToolbars.StateButtonTool("WireFrameOnly", "");
            Infragistics.Win.Appearance appearance26 = new
                Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolCameraContxtLightingWireFrameHiddenLineGray = new
                Infragistics.Win.UltraWinToolbars.StateButtonTool("WireFrameWithHiddenLineInGray", "");
            Infragistics.Win.Appearance appearance27 = new
                Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolCameraContxtLightingWireFrameHiddenLineRemoved = new
                Infragistics.Win.UltraWinToolbars.StateButtonTool("WireFrameWithoutHiddenLine", "");
            Infragistics.Win.Appearance appearance28 = new
                Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool cameraDisplayPopupMenuTool2 = new
                Infragistics.Win.UltraWinToolbars.PopupMenuTool("DisplayPopUpMenu");
            Infragistics.Win.Appearance appearance29 = new
                Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new
                Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new
                Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolCameraLightingFlatShading = new
                Infragistics.Win.UltraWinToolbars.StateButtonTool("ShadedWithoutWireFrame", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolCameraLightingShadedWithWireframesEdges = new
                Infragistics.Win.UltraWinToolbars.StateButtonTool("ShadedWithWireFrame", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolCameraLightingOnLines = new
                Infragistics.Win.UltraWinToolbars.StateButtonTool("WireFrameOnly", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolCameraLightingWireFrameHiddenLineGray = new
                Infragistics.Win.UltraWinToolbars.StateButtonTool("WireFrameWithHiddenLineInGray", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolCameraLightingWireFrameHiddenLineRemoved = new
                Infragistics.Win.UltraWinToolbars.StateButtonTool("WireFrameWithoutHiddenLine", "");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool cameraDisplayPopupControlContainerTool1 = new
                Infragistics.Win.UltraWinToolbars.ControlContainerTool("DisplayDropDwnCtrlContainer");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolCameraToClipboard = new
                Infragistics.Win.UltraWinToolbars.ButtonTool("Copy to Clipboard");
            Infragistics.Win.Appearance appearance32 = new
                Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolCameraOtherSelections = new
                Infragistics.Win.UltraWinToolbars.ButtonTool("OtherSelections");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolCameraNormalTo = new
                Infragistics.Win.UltraWinToolbars.ButtonTool("Normal To");
            Infragistics.Win.Appearance appearance33 = new
                Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolCameraZoomToSelection = new
                Infragistics.Win.UltraWinToolbars.ButtonTool("Zoom To Selection");
            Infragistics.Win.Appearance appearance34 = new
                Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolCameraIsolate = new
                Infragistics.Win.UltraWinToolbars.StateButtonTool("Isolate", "");
            Infragistics.Win.Appearance appearance35 = new
                Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolCameraMagnifier = new
                Infragistics.Win.UltraWinToolbars.StateButtonTool("Magnifier", "");
            Infragistics.Win.Appearance appearance36 = new
                Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolCameraSectionView = new
                Infragistics.Win.UltraWinToolbars.StateButtonTool("Section View", "");
            Infragistics.Win.Appearance appearance37 = new
                Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolCameraLocateInTree = new
                Infragistics.Win.UltraWinToolbars.ButtonTool("Locate in Tree");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolCameraSpinCenter = new
                Infragistics.Win.UltraWinToolbars.StateButtonTool("SpinCenter", "");
            Infragistics.Win.Appearance appearance38 = new
                Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolCameraSaveView = new
                Infragistics.Win.UltraWinToolbars.ButtonTool("Save Current View");
            Infragistics.Win.UltraWinToolbars.PopupControlContainerTool popupControlContainerToolCameraViewsGrid1 = new
                Infragistics.Win.UltraWinToolbars.PopupControlContainerTool("Saved Views");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolCameraSpin = new
                Infragistics.Win.UltraWinToolbars.StateButtonTool("Spin", "");
            Infragistics.Win.Appearance appearance39 = new
                Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolCameraTree = new
                Infragistics.Win.UltraWinToolbars.StateButtonTool("Model Tree", "");
            Infragistics.Win.Appearance appearance40 = new
                Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateCameraZFullScreenButton1 = new
                Infragistics.Win.UltraWinToolbars.StateButtonTool("FullScreen", "");
            Infragistics.Win.Appearance appearance41 = new
                Infragistics.Win.Appearance();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new
                System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new
                System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new
                System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new
                System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new
                System.Windows.Forms.DataGridViewCellStyle();
            this.cameraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.panelContainer = new System.Windows.Forms.Panel();
            this._panelContainer_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._panelContainer_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._panelContainer_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._panelContainer_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.CurrentViewsGrid = new System.Windows.Forms.DataGridView();
            this.CurrentView = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Delete = new System.Windows.Forms.DataGridViewImageColumn();
            ((System.ComponentModel.ISupportInitialize)(this.cameraToolbarsManager)).BeginInit();
            this.panelContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentViewsGrid)).BeginInit();
            this.SuspendLayout();
            //
            // cameraToolbarsManager
            //
            appearance.BackColor = System.Drawing.Color.White;
            appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))),
                ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance.BackGradientStyle = Infragistics.Win.GradientStyle.HorizontalWithGlassTop50;
            this.cameraToolbarsManager.Appearance = appearance;
            this.cameraToolbarsManager.DesignerFlags = 1;
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            this.cameraToolbarsManager.DockAreaAppearance = appearance1;
            this.cameraToolbarsManager.DockWithinContainer = this.panelContainer;
            this.cameraToolbarsManager.ImageSizeSmall = new System.Drawing.Size(24, 24);
            this.cameraToolbarsManager.LockToolbars = true;
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))),
                ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            this.cameraToolbarsManager.MenuSettings.IconAreaAppearance = appearance2;
            this.cameraToolbarsManager.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.cameraToolbarsManager.ShowFullMenusDelay = 500;
            this.cameraToolbarsManager.ShowQuickCustomizeButton = false;
            this.cameraToolbarsManager.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2007;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.IsMainMenuBar = true;
            ultraToolbar1.IsStockToolbar = false;
            stateCameraSelectButton2.Checked = true;
            stateCameraSelectButton2.InstanceProps.IsFirstInGroup = true;
            buttonToolCameraNormalTo1.InstanceProps.IsFirstInGroup = true;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateCameraSelectButton1,
            stateCameraSelectButton2,
            stateCameraPanButton1,
            stateCameraRotateButton1,
            stateCameraSpinCenterButton1,
            stateCameraSpinButton1,
            stateCameraZoomWindowButton1,
            stateCameraZoomInOutButton1,
            stateCameraZoomFitButton1,
            cameraViewPopupMenuTool1,
            cameraDisplayPopupMenuTool1,
            buttonToolCopyTransparentImageToClipboard1,
            buttonToolCameraMarkup,
            buttonToolCameraNormalTo1,
            buttonToolZoomToSelection,
            stateButtonToolCameraIsolate1,
            stateButtonToolCameraMagnifier1,
            stateButtonToolCameraSectionView1,
            stateButtonToolCameraFullScreen});
            ultraToolbar1.Text = "Camera";
            this.cameraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.cameraToolbarsManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.cameraToolbarsManager.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.cameraToolbarsManager.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.cameraToolbarsManager.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.cameraToolbarsManager.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BorderColor = System.Drawing.Color.Transparent;
            this.cameraToolbarsManager.ToolbarSettings.Appearance = appearance3;
            this.cameraToolbarsManager.ToolbarSettings.BorderStyleDocked = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.Color.Silver;
            appearance4.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))),
                ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.GlassTop50;
            this.cameraToolbarsManager.ToolbarSettings.HotTrackAppearance = appearance4;
            appearance5.Image = ((object)(resources.GetObject("appearance6.Image")));
            stateCameraPanButton2.SharedPropsInternal.AppearancesSmall.Appearance = appearance5;
            stateCameraPanButton2.SharedPropsInternal.Caption = "&Pan";
            appearance6.Image = ((object)(resources.GetObject("appearance7.Image")));
            stateCameraRotateButton2.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
            stateCameraRotateButton2.SharedPropsInternal.Caption = "&Rotate";
            appearance7.Image = ((object)(resources.GetObject("appearance8.Image")));
            stateCameraZoomWindowButton2.SharedPropsInternal.AppearancesSmall.Appearance = appearance7;
            stateCameraZoomWindowButton2.SharedPropsInternal.Caption = "Zoom &Window";
            appearance8.Image = ((object)(resources.GetObject("appearance9.Image")));
            stateCameraZoomInOutButton2.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
            stateCameraZoomInOutButton2.SharedPropsInternal.Caption = "Zoom &In/Out";
            cameraViewsControlContainerTool1.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlD;
            cameraViewsControlContainerTool1.SharedPropsInternal.Width = 38;
            cameraViewMenuTool1.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.SegmentedStateButton;
            appearance9.BackColor = System.Drawing.Color.White;
            appearance9.BackColor2 = System.Drawing.Color.White;
            cameraViewMenuTool1.Settings.Appearance = appearance9;
            appearance10.BackColor = System.Drawing.Color.Silver;
            appearance10.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))),
                ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.GlassTop50;
            cameraViewMenuTool1.Settings.HotTrackAppearance = appearance10;
            appearance11.BackColor = System.Drawing.Color.Silver;
            appearance11.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))),
                ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.GlassTop50;
            appearance11.BorderColor = System.Drawing.Color.Gray;
            cameraViewMenuTool1.Settings.PressedAppearance = appearance11;
            appearance12.Image = ((object)(resources.GetObject("appearance13.Image")));
            cameraViewMenuTool1.SharedPropsInternal.AppearancesSmall.Appearance = appearance12;
            cameraViewMenuTool1.SharedPropsInternal.Caption = "&Views";
            popupControlContainerToolCameraViewsGrid.InstanceProps.IsFirstInGroup = true;
            cameraViewMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonToolCameraViewFront,
            stateButtonToolCameraViewBack,
            stateButtonToolCameraViewLeft,
            stateButtonToolCameraViewRight,
            stateButtonToolCameraViewTop,
            stateButtonToolCameraViewBottom,
            stateButtonToolCameraViewIsometric,
            popupControlContainerToolCameraViewsGrid,
            buttonToolCameraSaveView1});
            appearance13.Image = ((object)(resources.GetObject("appearance14.Image")));
            stateButtonToolCameraContxtViewFront.SharedPropsInternal.AppearancesSmall.Appearance = appearance13;
            stateButtonToolCameraContxtViewFront.SharedPropsInternal.Caption = "&Front";
            appearance14.Image = ((object)(resources.GetObject("appearance15.Image")));
            stateButtonToolCameraContxtViewBack.SharedPropsInternal.AppearancesSmall.Appearance = appearance14;
            stateButtonToolCameraContxtViewBack.SharedPropsInternal.Caption = "&Back";
            appearance15.Image = ((object)(resources.GetObject("appearance16.Image")));
            stateButtonToolCameraContxtViewLeft.SharedPropsInternal.AppearancesSmall.Appearance = appearance15;
            stateButtonToolCameraContxtViewLeft.SharedPropsInternal.Caption = "&Left";
            appearance16.Image = ((object)(resources.GetObject("appearance17.Image")));
            stateButtonToolCameraContxtViewRight.SharedPropsInternal.AppearancesSmall.Appearance = appearance16;
            stateButtonToolCameraContxtViewRight.SharedPropsInternal.Caption = "&Right";
            appearance17.Image = ((object)(resources.GetObject("appearance18.Image")));
            stateButtonToolCameraContxtViewTop.SharedPropsInternal.AppearancesSmall.Appearance = appearance17;
            stateButtonToolCameraContxtViewTop.SharedPropsInternal.Caption = "&Top";
            appearanceContxtZoomFit.Image = ((object)(resources.GetObject("appearance19.Image")));
            stateButtonToolCameraContxtZoomFit.SharedPropsInternal.AppearancesSmall.Appearance = appearanceContxtZoomFit;
            stateButtonToolCameraContxtZoomFit.SharedPropsInternal.Caption = "Zoom &Fit";
            appearance18.Image = ((object)(resources.GetObject("appearance20.Image")));
            stateButtonToolCameraContxtViewBottom.SharedPropsInternal.AppearancesSmall.Appearance = appearance18;
            stateButtonToolCameraContxtViewBottom.SharedPropsInternal.Caption = "B&ottom";
            appearance19.Image = ((object)(resources.GetObject("appearance21.Image")));
            stateButtonToolCameraContxtViewIsometric.SharedPropsInternal.AppearancesSmall.Appearance = appearance19;
            stateButtonToolCameraContxtViewIsometric.SharedPropsInternal.Caption = "&Isometric";
            appearance20.BackColor = System.Drawing.Color.Silver;
            appearance20.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))),
                ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance20.BackGradientStyle = Infragistics.Win.GradientStyle.GlassRight37;
            cameraContextMenuTool1.Settings.HotTrackAppearance = appearance20;
            appearance21.BackColor = System.Drawing.Color.Silver;
            appearance21.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))),
                ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.GlassTop50;
            appearance21.BorderColor = System.Drawing.Color.Gray;
            cameraContextMenuTool1.Settings.PressedAppearance = appearance21;
            cameraContextMenuTool1.SharedPropsInternal.Caption = "&Camera Context Menu";
            stateButtonToolCameraContxtSelect.Checked = true;
            appearance22.Image = ((object)(resources.GetObject("appearance24.Image")));
            stateButtonToolCameraContxtSelect.SharedPropsInternal.AppearancesSmall.Appearance = appearance22;
            stateButtonToolCameraContxtSelect.SharedPropsInternal.Caption = "&Select";
            appearance23.Image = ((object)(resources.GetObject("appearance25.Image")));
            stateButtonToolCameraContxtMarkup.SharedPropsInternal.AppearancesSmall.Appearance = appearance23;
            stateButtonToolCameraContxtMarkup.SharedPropsInternal.Caption = "Image Markup";
            appearance24.Image = ((object)(resources.GetObject("appearance26.Image")));
            stateButtonToolCameraContxtFlatShading.SharedPropsInternal.AppearancesSmall.Appearance = appearance24;
            stateButtonToolCameraContxtFlatShading.SharedPropsInternal.Caption = "&Shaded Without Edges";
            appearance25.Image = ((object)(resources.GetObject("appearance27.Image")));
            stateButtonToolCameraContxtLightingShadedWithWireframesEdges.SharedPropsInternal.AppearancesSmall.Appearance = appearance25;
            stateButtonToolCameraContxtLightingShadedWithWireframesEdges.SharedPropsInternal.Caption = "Shaded With &Edges";
            appearance26.Image = ((object)(resources.GetObject("appearance28.Image")));
            stateButtonToolCameraContxtLightingOnLines.SharedPropsInternal.AppearancesSmall.Appearance = appearance26;
            stateButtonToolCameraContxtLightingOnLines.SharedPropsInternal.Caption = "&Wireframe";
            appearance27.Image = ((object)(resources.GetObject("appearance29.Image")));
            stateButtonToolCameraContxtLightingWireFrameHiddenLineGray.SharedPropsInternal.AppearancesSmall.Appearance = appearance27;
            stateButtonToolCameraContxtLightingWireFrameHiddenLineGray.SharedPropsInternal.Caption = "Hidden Line &Grayed";
            appearance28.Image = ((object)(resources.GetObject("appearance30.Image")));
            stateButtonToolCameraContxtLightingWireFrameHiddenLineRemoved.SharedPropsInternal.AppearancesSmall.Appearance = appearance28;
            stateButtonToolCameraContxtLightingWireFrameHiddenLineRemoved.SharedPropsInternal.Caption = "&Hidden Line Removed";
            cameraDisplayPopupMenuTool2.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.SegmentedStateButton;
            appearance29.BackColor = System.Drawing.Color.Silver;
            appearance29.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))),
                ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance29.BackGradientStyle = Infragistics.Win.GradientStyle.GlassTop50;
            cameraDisplayPopupMenuTool2.Settings.HotTrackAppearance = appearance29;
            appearance30.BackColor = System.Drawing.Color.Silver;
            appearance30.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))),
                ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance30.BackGradientStyle = Infragistics.Win.GradientStyle.GlassTop50;
            appearance30.BorderColor = System.Drawing.Color.Gray;
            cameraDisplayPopupMenuTool2.Settings.PressedAppearance = appearance30;
            appearance31.Image = ((object)(resources.GetObject("appearance33.Image")));
            cameraDisplayPopupMenuTool2.SharedPropsInternal.AppearancesSmall.Appearance = appearance31;
            cameraDisplayPopupMenuTool2.SharedPropsInternal.Caption = "&Display";
            cameraDisplayPopupMenuTool2.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            cameraDisplayPopupMenuTool2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonToolCameraLightingFlatShading,
            stateButtonToolCameraLightingShadedWithWireframesEdges,
            stateButtonToolCameraLightingOnLines,
            stateButtonToolCameraLightingWireFrameHiddenLineGray,
            stateButtonToolCameraLightingWireFrameHiddenLineRemoved});
            cameraDisplayPopupControlContainerTool1.SharedPropsInternal.Caption = "DisplayDropDwnCtrlContainer";
            cameraDisplayPopupControlContainerTool1.SharedPropsInternal.Width = 40;
            appearance32.Image = ((object)(resources.GetObject("appearance34.Image")));
            buttonToolCameraToClipboard.SharedPropsInternal.AppearancesSmall.Appearance = appearance32;
            buttonToolCameraToClipboard.SharedPropsInternal.Caption = "Copy to Clipboard";
            buttonToolCameraOtherSelections.SharedPropsInternal.Caption = "&Other Selections";
            appearance33.Image = ((object)(resources.GetObject("appearance35.Image")));
            buttonToolCameraNormalTo.SharedPropsInternal.AppearancesSmall.Appearance = appearance33;
            buttonToolCameraNormalTo.SharedPropsInternal.Caption = "Normal To";
            buttonToolCameraNormalTo.SharedPropsInternal.Enabled = false;
            appearance34.Image = ((object)(resources.GetObject("appearance36.Image")));
            buttonToolCameraZoomToSelection.SharedPropsInternal.AppearancesSmall.Appearance = appearance34;
            buttonToolCameraZoomToSelection.SharedPropsInternal.Caption = "Zoom To Selection";
            buttonToolCameraZoomToSelection.SharedPropsInternal.Enabled = false;
            appearance35.Image = ((object)(resources.GetObject("appearance37.Image")));
            stateButtonToolCameraIsolate.SharedPropsInternal.AppearancesSmall.Appearance = appearance35;
            stateButtonToolCameraIsolate.SharedPropsInternal.Caption = "Isolate";
            appearance36.Image = ((object)(resources.GetObject("appearance38.Image")));
            stateButtonToolCameraMagnifier.SharedPropsInternal.AppearancesSmall.Appearance = appearance36;
            stateButtonToolCameraMagnifier.SharedPropsInternal.Caption = "Magnifier";
            stateButtonToolCameraMagnifier.SharedPropsInternal.Visible = false;
            appearance37.Image = ((object)(resources.GetObject("appearance39.Image")));
            stateButtonToolCameraSectionView.SharedPropsInternal.AppearancesSmall.Appearance = appearance37;
            stateButtonToolCameraSectionView.SharedPropsInternal.Caption = "Create Section View";
            buttonToolCameraLocateInTree.SharedPropsInternal.Caption = "&Locate in Tree";
            appearance38.Image = ((object)(resources.GetObject("appearance40.Image")));
            stateButtonToolCameraSpinCenter.SharedPropsInternal.AppearancesSmall.Appearance = appearance38;
            stateButtonToolCameraSpinCenter.SharedPropsInternal.Caption = "&Spin Center";
            buttonToolCameraSaveView.SharedPropsInternal.Caption = "Save Current View";
            popupControlContainerToolCameraViewsGrid1.ControlName = "CurrentViewsGrid";
            popupControlContainerToolCameraViewsGrid1.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented;
            popupControlContainerToolCameraViewsGrid1.SharedPropsInternal.Caption = "Saved Views";
            appearance39.Image = ((object)(resources.GetObject("appearance41.Image")));
            stateButtonToolCameraSpin.SharedPropsInternal.AppearancesSmall.Appearance = appearance39;
            stateButtonToolCameraSpin.SharedPropsInternal.Caption = "Spin";
            appearance40.Image = ((object)(resources.GetObject("appearance42.Image")));
            stateButtonToolCameraTree.SharedPropsInternal.AppearancesSmall.Appearance = appearance40;
            stateButtonToolCameraTree.SharedPropsInternal.Caption = "Model Tree";
            appearance41.Image = global::DRARINIX.DisplayComponent.Properties.Resources.Enter;
            stateCameraZFullScreenButton1.SharedPropsInternal.AppearancesSmall.Appearance = appearance41;
            stateCameraZFullScreenButton1.SharedPropsInternal.Caption = "FullScreen";
            stateCameraZFullScreenButton1.SharedPropsInternal.ToolTipText = "Full screen mode (F11)";
            this.cameraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateCameraPanButton2,
            stateCameraRotateButton2,
            stateCameraZoomWindowButton2,
            stateCameraZoomInOutButton2,
            cameraViewsControlContainerTool1,
            cameraViewMenuTool1,
            stateButtonToolCameraContxtViewFront,
            stateButtonToolCameraContxtViewBack,
            stateButtonToolCameraContxtViewLeft,
            stateButtonToolCameraContxtViewRight,
            stateButtonToolCameraContxtViewTop,
            stateButtonToolCameraContxtZoomFit,
            stateButtonToolCameraContxtViewBottom,
            stateButtonToolCameraContxtViewIsometric,
            cameraContextMenuTool1,
            stateButtonToolCameraContxtSelect,
            stateButtonToolCameraContxtMarkup,
            stateButtonToolCameraContxtFlatShading,
            stateButtonToolCameraContxtLightingShadedWithWireframesEdges,
            stateButtonToolCameraContxtLightingOnLines,
            stateButtonToolCameraContxtLightingWireFrameHiddenLineGray,
            stateButtonToolCameraContxtLightingWireFrameHiddenLineRemoved,
            cameraDisplayPopupMenuTool2,
            cameraDisplayPopupControlContainerTool1,
            buttonToolCameraToClipboard,
            buttonToolCameraOtherSelections,
            buttonToolCameraNormalTo,
            buttonToolCameraZoomToSelection,
            stateButtonToolCameraIsolate,
            stateButtonToolCameraMagnifier,
            stateButtonToolCameraSectionView,
            buttonToolCameraLocateInTree,
            stateButtonToolCameraSpinCenter,
            buttonToolCameraSaveView,
            popupControlContainerToolCameraViewsGrid1,
            stateButtonToolCameraSpin,
            stateButtonToolCameraTree,
            stateCameraZFullScreenButton1});
            this.cameraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.cameraToolbarsManager_ToolClick);
            //
            // panelContainer
            //
            this.panelContainer.BackColor = System.Drawing.Color.Gainsboro;
            this.panelContainer.Controls.Add(this._panelContainer_Toolbars_Dock_Area_Left);
            this.panelContainer.Controls.Add(this._panelContainer_Toolbars_Dock_Area_Right);
            this.panelContainer.Controls.Add(this._panelContainer_Toolbars_Dock_Area_Bottom);
            this.panelContainer.Controls.Add(this._panelContainer_Toolbars_Dock_Area_Top);
            this.panelContainer.Location = new System.Drawing.Point(16, 4);
            this.panelContainer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelContainer.Name = "panelContainer";
            this.panelContainer.Size = new System.Drawing.Size(514, 54);
            this.panelContainer.TabIndex = 0;
            //
            // _panelContainer_Toolbars_Dock_Area_Left
            //
            this._panelContainer_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panelContainer_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.Transparent;
            this._panelContainer_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._panelContainer_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panelContainer_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 93);
            this._panelContainer_Toolbars_Dock_Area_Left.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this._panelContainer_Toolbars_Dock_Area_Left.Name = "_panelContainer_Toolbars_Dock_Area_Left";
            this._panelContainer_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 0);
            this._panelContainer_Toolbars_Dock_Area_Left.ToolbarsManager = this.cameraToolbarsManager;
            //
            // _panelContainer_Toolbars_Dock_Area_Right
            //
            this._panelContainer_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panelContainer_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.Transparent;
            this._panelContainer_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._panelContainer_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panelContainer_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(514, 93);
            this._panelContainer_Toolbars_Dock_Area_Right.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this._panelContainer_Toolbars_Dock_Area_Right.Name = "_panelContainer_Toolbars_Dock_Area_Right";
            this._panelContainer_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 0);
            this._panelContainer_Toolbars_Dock_Area_Right.ToolbarsManager = this.cameraToolbarsManager;
            //
            // _panelContainer_Toolbars_Dock_Area_Bottom
            //
            this._panelContainer_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panelContainer_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.Transparent;
            this._panelContainer_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._panelContainer_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panelContainer_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 54);
            this._panelContainer_Toolbars_Dock_Area_Bottom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this._panelContainer_Toolbars_Dock_Area_Bottom.Name = "_panelContainer_Toolbars_Dock_Area_Bottom";
            this._panelContainer_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(514, 0);
            this._panelContainer_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.cameraToolbarsManager;
            //
            // _panelContainer_Toolbars_Dock_Area_Top
            //
            this._panelContainer_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panelContainer_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.Transparent;
            this._panelContainer_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._panelContainer_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panelContainer_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._panelContainer_Toolbars_Dock_Area_Top.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this._panelContainer_Toolbars_Dock_Area_Top.Name = "_panelContainer_Toolbars_Dock_Area_Top";
            this._panelContainer_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(514, 93);
            this._panelContainer_Toolbars_Dock_Area_Top.ToolbarsManager = this.cameraToolbarsManager;
            //
            // CurrentViewsGrid
            //
            this.CurrentViewsGrid.AllowUserToAddRows = false;
            this.CurrentViewsGrid.AllowUserToResizeColumns = false;
            this.CurrentViewsGrid.AllowUserToResizeRows = false;
            this.CurrentViewsGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.CurrentViewsGrid.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.CurrentViewsGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.CurrentViewsGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.CurrentViewsGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.CurrentViewsGrid.ColumnHeadersHeight = 29;
            this.CurrentViewsGrid.ColumnHeadersVisible = false;
            this.CurrentViewsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CurrentView,
            this.Delete});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 10F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.CurrentViewsGrid.DefaultCellStyle = dataGridViewCellStyle1;
            this.CurrentViewsGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.CurrentViewsGrid.GridColor = System.Drawing.Color.White;
            this.CurrentViewsGrid.Location = new System.Drawing.Point(333, 212);
            this.CurrentViewsGrid.MultiSelect = false;
            this.CurrentViewsGrid.Name = "CurrentViewsGrid";
            this.CurrentViewsGrid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.CurrentViewsGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.CurrentViewsGrid.RowHeadersVisible = false;
            this.CurrentViewsGrid.RowHeadersWidth = 29;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(227)))), ((int)(((byte)(125)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.CurrentViewsGrid.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.CurrentViewsGrid.RowTemplate.Height = 29;
            this.CurrentViewsGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.CurrentViewsGrid.Size = new System.Drawing.Size(160, 150);
            this.CurrentViewsGrid.TabIndex = 1;
            this.CurrentViewsGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.CurrentViewsGrid_CellClick);
            this.CurrentViewsGrid.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.CurrentViewsGrid_CellMouseEnter);
            this.CurrentViewsGrid.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.CurrentViewsGrid_CellMouseLeave);
            //
            // CurrentView
            //
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(227)))), ((int)(((byte)(125)))));
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.CurrentView.DefaultCellStyle = dataGridViewCellStyle4;
            this.CurrentView.HeaderText = "Current View";
            this.CurrentView.MinimumWidth = 27;
            this.CurrentView.Name = "CurrentView";
            this.CurrentView.ReadOnly = true;
            this.CurrentView.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.CurrentView.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // Delete
            //
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.NullValue = ((object)(resources.GetObject("dataGridViewCellStyle2.NullValue")));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(227)))), ((int)(((byte)(125)))));
            this.Delete.DefaultCellStyle = dataGridViewCellStyle5;
            this.Delete.HeaderText = "Delete";
            this.Delete.Image = global::DRARINIX.DisplayComponent.Properties.Resources.Delete;
            this.Delete.MinimumWidth = 27;
            this.Delete.Name = "Delete";
            this.Delete.ReadOnly = true;
            this.Delete.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            //
            // OpenGlDisplayControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.CurrentViewsGrid);
            this.Controls.Add(this.panelContainer);
            this.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.Name = "OpenGlDisplayControl";
            this.Size = new System.Drawing.Size(594, 388);
            this.Load += OpenGlDisplayControl_Load;
            this.MouseDown += OpenGlDisplayControl_MouseDown;
            ((System.ComponentModel.ISupportInitialize)(this.cameraToolbarsManager)).EndInit();
            this.panelContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CurrentViewsGrid)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
