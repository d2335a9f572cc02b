/*
 * Lets the user edit one text markup (an InsertText) in a panel that floats over an image control,
 * with a text editor, a font toolbar, and Shapes and Callout popups. ShowMarkUpTextDialog creates
 * the panel and adds it to the markup's image control. OnLoad then either restores the toolbar
 * from an existing markup or seeds defaults. While the panel is open, every toolbar or editor
 * change is written straight into the static markup and the picture box is invalidated, so the
 * image preview follows along. OK, Cancel and Escape all go through CloseMarkUpTextDialog first,
 * then OK adds or updates the markup and Cancel reprocesses the feature in NEW mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.Documents
{
    /// <summary>
    /// Meant to be opened through ShowMarkUpTextDialog. The constructor sets only m_insertText, so
    /// an instance built directly leaves m_markUpDlg unset and CloseMarkUpTextDialog will not
    /// remove or dispose it.
    /// </summary>
    public class MarkUpTextForm : UserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private Infragistics.Win.Misc.UltraGroupBox GroupBox1;
        /// <summary>
        /// Every handler finds its tools here by key string ("Bold", "Font Size", "Shapes", "None"
        /// and so on), so the keys set in InitializeComponent must stay in step with the switch
        /// cases and lookups below.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager FontToolbarsManager;
        private Panel panelContainer;
        /// <summary>
        /// Wired to the same CancelButton_Click handler as the header's cancelButton.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton CancelBtn;
        private Infragistics.Win.Misc.UltraButton OKButton;
        /// <summary>
        /// Serves as the font and color preview: its Font and ForeColor are copied into the markup
        /// after each toolbar change.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TextEditor;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panelContainer_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panelContainer_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panelContainer_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panelContainer_Toolbars_Dock_Area_Bottom;
        private LorlaLio.DRARINIXLabel SectionViewHeaderLabel;
        private LorlaLio.DRARINIXButton cancelButton;
        private LorlaLio.DRARINIXButton drarinixButton1;
        /// <summary>
        /// Static so the static close method can reach the open panel and its markup. Each new
        /// panel overwrites both fields.
        /// </summary>
        private static MarkUpTextForm m_markUpDlg = null;
        private static InsertText m_insertText = null;

        /// <summary>
        /// Positioning below needs insertText.m_ImageControl to be a Control; if it is not, the
        /// panel keeps the default Location of (0, 0).
        /// </summary>
        public MarkUpTextForm(InsertText insertText)
        {
            // Shared by all handlers and the static close method; it stays set after the panel is
            // closed.
            m_insertText = insertText;
            // Only the control's own Text is set here; the visible caption comes from
            // SectionViewHeaderLabel.
            this.Text = "Insert Text";
            
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Double-buffered, self-painted drawing to limit flicker while the panel sits over the
            // image.
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            // The panel is added to this control's Controls, so Location is in that control's
            // client coordinates. With a control of 800x600 and a panel of 349x172, the panel
            // lands at (451, 428), its bottom-right corner. Width and Height are meaningful only
            // after InitializeComponent has sized the panel.
            Control control = insertText.m_ImageControl as Control;
            if (control != null)
            {
                Point insertMarkTopLeft = control.PointToScreen(control.Location);
                int x = control.Width - this.Width;
                int y = control.Height- this.Height;
                this.Location = new Point(x, y);
            }
        }

      

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MarkUpTextForm));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("FontToolbar");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Shapes");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Callout");
            Infragistics.Win.UltraWinToolbars.FontListTool fontListTool1 = new Infragistics.Win.UltraWinToolbars.FontListTool("Font");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("Font Size");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Bold", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool5 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Italic", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool7 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Underline", "");
            Infragistics.Win.UltraWinToolbars.PopupColorPickerTool popupColorPickerTool1 = new Infragistics.Win.UltraWinToolbars.PopupColorPickerTool("Color");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.FontListTool fontListTool3 = new Infragistics.Win.UltraWinToolbars.FontListTool("Font");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool2 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("Font Size");
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(0);
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool15 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Bold", "");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool16 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Italic", "");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool17 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Underline", "");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupColorPickerTool popupColorPickerTool2 = new Infragistics.Win.UltraWinToolbars.PopupColorPickerTool("Color");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool18 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Rectangle", "");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool20 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Ellipse", "");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool21 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Cloud", "");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool22 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Rounded_Rectangle", "");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Shapes");
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool24 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Rectangle", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool28 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Rounded_Rectangle", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool30 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Ellipse", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool32 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Cloud", "");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool4 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Callout");
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool34 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("None", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool36 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("With Leader", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool38 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("With Arrow", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool39 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("None", "");
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool40 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("With Leader", "");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool41 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("With Arrow", "");
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            this.GroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.SectionViewHeaderLabel = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.cancelButton = new DRARINIX.LorlaLio.DRARINIXButton();
            this.drarinixButton1 = new DRARINIX.LorlaLio.DRARINIXButton();
            this.panelContainer = new System.Windows.Forms.Panel();
            this.CancelBtn = new Infragistics.Win.Misc.UltraButton();
            this.OKButton = new Infragistics.Win.Misc.UltraButton();
            this.TextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._panelContainer_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.FontToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._panelContainer_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._panelContainer_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._panelContainer_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.GroupBox1)).BeginInit();
            this.GroupBox1.SuspendLayout();
            this.SectionViewHeaderLabel.SuspendLayout();
            this.panelContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TextEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FontToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // GroupBox1
            // 
            this.GroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Default;
            this.GroupBox1.Controls.Add(this.SectionViewHeaderLabel);
            this.GroupBox1.Controls.Add(this.panelContainer);
            this.GroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GroupBox1.Location = new System.Drawing.Point(0, 0);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(349, 172);
            this.GroupBox1.TabIndex = 4;
            // 
            // SectionViewHeaderLabel
            // 
            appearance1.BackColor = System.Drawing.Color.LightGray;
            appearance1.BackColor2 = System.Drawing.Color.Gainsboro;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.DiagonalLeft;
            appearance1.TextHAlignAsString = "Left";
            appearance1.TextVAlignAsString = "Middle";
            this.SectionViewHeaderLabel.Appearance = appearance1;
            this.SectionViewHeaderLabel.Controls.Add(this.cancelButton);
            this.SectionViewHeaderLabel.Controls.Add(this.drarinixButton1);
            this.SectionViewHeaderLabel.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.SectionViewHeaderLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.SectionViewHeaderLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SectionViewHeaderLabel.Location = new System.Drawing.Point(2, 0);
            this.SectionViewHeaderLabel.Name = "SectionViewHeaderLabel";
            this.SectionViewHeaderLabel.Size = new System.Drawing.Size(345, 19);
            this.SectionViewHeaderLabel.TabIndex = 0;
            this.SectionViewHeaderLabel.Text = "Insert Text";
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))));
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.BorderColor = System.Drawing.Color.Transparent;
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            this.cancelButton.Appearance = appearance2;
            this.cancelButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.cancelButton.Cursor = System.Windows.Forms.Cursors.Arrow;
            appearance3.BorderColor = System.Drawing.Color.Transparent;
            this.cancelButton.HotTrackAppearance = appearance3;
            this.cancelButton.Location = new System.Drawing.Point(329, 1);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.ShowFocusRect = false;
            this.cancelButton.ShowOutline = false;
            this.cancelButton.Size = new System.Drawing.Size(16, 16);
            this.cancelButton.TabIndex = 64;
            this.cancelButton.TabStop = false;
            this.cancelButton.UseAppStyling = false;
            this.cancelButton.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.cancelButton.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // drarinixButton1
            // 
            this.drarinixButton1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))));
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.BorderColor = System.Drawing.Color.Transparent;
            appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
            appearance4.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance4.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.drarinixButton1.Appearance = appearance4;
            this.drarinixButton1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.drarinixButton1.Cursor = System.Windows.Forms.Cursors.Arrow;
            appearance5.BorderColor = System.Drawing.Color.Transparent;
            this.drarinixButton1.HotTrackAppearance = appearance5;
            this.drarinixButton1.ImageSize = new System.Drawing.Size(12, 12);
            this.drarinixButton1.Location = new System.Drawing.Point(309, 1);
            this.drarinixButton1.Name = "drarinixButton1";
            this.drarinixButton1.ShowFocusRect = false;
            this.drarinixButton1.ShowOutline = false;
            this.drarinixButton1.Size = new System.Drawing.Size(16, 16);
            this.drarinixButton1.TabIndex = 113;
            this.drarinixButton1.TabStop = false;
            this.drarinixButton1.UseAppStyling = false;
            this.drarinixButton1.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.drarinixButton1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.drarinixButton1.Visible = false;
            // 
            // panelContainer
            // 
            this.panelContainer.BackColor = System.Drawing.Color.Gainsboro;
            this.panelContainer.Controls.Add(this.CancelBtn);
            this.panelContainer.Controls.Add(this.OKButton);
            this.panelContainer.Controls.Add(this.TextEditor);
            this.panelContainer.Controls.Add(this._panelContainer_Toolbars_Dock_Area_Left);
            this.panelContainer.Controls.Add(this._panelContainer_Toolbars_Dock_Area_Right);
            this.panelContainer.Controls.Add(this._panelContainer_Toolbars_Dock_Area_Top);
            this.panelContainer.Controls.Add(this._panelContainer_Toolbars_Dock_Area_Bottom);
            this.panelContainer.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.panelContainer.Location = new System.Drawing.Point(0, 19);
            this.panelContainer.Name = "panelContainer";
            this.panelContainer.Size = new System.Drawing.Size(350, 152);
            this.panelContainer.TabIndex = 2;
            // 
            // CancelBtn
            // 
            this.CancelBtn.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007ButtonSilver;
            this.CancelBtn.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.CancelBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CancelBtn.Location = new System.Drawing.Point(270, 125);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.ShowFocusRect = false;
            this.CancelBtn.ShowOutline = false;
            this.CancelBtn.Size = new System.Drawing.Size(75, 23);
            this.CancelBtn.TabIndex = 8;
            this.CancelBtn.Text = "&Cancel";
            this.CancelBtn.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.CancelBtn.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // OKButton
            // 
            this.OKButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007ButtonSilver;
            this.OKButton.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.OKButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OKButton.Location = new System.Drawing.Point(191, 125);
            this.OKButton.Name = "OKButton";
            this.OKButton.ShowFocusRect = false;
            this.OKButton.ShowOutline = false;
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 7;
            this.OKButton.Text = "&OK";
            this.OKButton.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // TextEditor
            // 
            this.TextEditor.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.FlatBorderless;
            this.TextEditor.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextEditor.Location = new System.Drawing.Point(3, 29);
            this.TextEditor.Multiline = true;
            this.TextEditor.Name = "TextEditor";
            this.TextEditor.Scrollbars = System.Windows.Forms.ScrollBars.Horizontal;
            this.TextEditor.Size = new System.Drawing.Size(343, 92);
            this.TextEditor.TabIndex = 5;
            this.TextEditor.ValueChanged += new System.EventHandler(this.TextEditor_ValueChanged);
            this.TextEditor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextEditor_KeyPress);
            // 
            // _panelContainer_Toolbars_Dock_Area_Left
            // 
            this._panelContainer_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panelContainer_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.Gainsboro;
            this._panelContainer_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._panelContainer_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panelContainer_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 28);
            this._panelContainer_Toolbars_Dock_Area_Left.Name = "_panelContainer_Toolbars_Dock_Area_Left";
            this._panelContainer_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 124);
            this._panelContainer_Toolbars_Dock_Area_Left.ToolbarsManager = this.FontToolbarsManager;
            // 
            // FontToolbarsManager
            // 
            appearance6.BackColor = System.Drawing.Color.White;
            appearance6.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.FontToolbarsManager.Appearance = appearance6;
            this.FontToolbarsManager.DesignerFlags = 0;
            appearance7.BackColor = System.Drawing.Color.Transparent;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            this.FontToolbarsManager.DockAreaAppearance = appearance7;
            this.FontToolbarsManager.DockWithinContainer = this.panelContainer;
            this.FontToolbarsManager.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.FontToolbarsManager.LockToolbars = true;
            this.FontToolbarsManager.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.FontToolbarsManager.ShowFullMenusDelay = 500;
            this.FontToolbarsManager.ShowQuickCustomizeButton = false;
            this.FontToolbarsManager.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2007;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar1.Settings.GrabHandleStyle = Infragistics.Win.UltraWinToolbars.GrabHandleStyle.None;
            ultraToolbar1.Text = "FontToolbar";
            fontListTool1.InstanceProps.IsFirstInGroup = true;
            fontListTool1.InstanceProps.Width = 145;
            comboBoxTool1.InstanceProps.Width = 35;
            ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1,
            popupMenuTool2,
            fontListTool1,
            comboBoxTool1,
            stateButtonTool1,
            stateButtonTool5,
            stateButtonTool7,
            popupColorPickerTool1});
            this.FontToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.FontToolbarsManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.FontToolbarsManager.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.FontToolbarsManager.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.FontToolbarsManager.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.FontToolbarsManager.ToolbarSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.True;
            this.FontToolbarsManager.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.FontToolbarsManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            appearance8.BorderColor = System.Drawing.Color.Transparent;
            this.FontToolbarsManager.ToolbarSettings.Appearance = appearance8;
            this.FontToolbarsManager.ToolbarSettings.BorderStyleDocked = Infragistics.Win.UIElementBorderStyle.Rounded4;
            this.FontToolbarsManager.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            this.FontToolbarsManager.ToolbarSettings.GrabHandleStyle = Infragistics.Win.UltraWinToolbars.GrabHandleStyle.None;
            appearance9.BackColor = System.Drawing.Color.Silver;
            appearance9.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            this.FontToolbarsManager.ToolbarSettings.HotTrackAppearance = appearance9;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            this.FontToolbarsManager.ToolbarSettings.ToolAppearance = appearance10;
            this.FontToolbarsManager.ToolbarSettings.UseLargeImages = Infragistics.Win.DefaultableBoolean.False;
            fontListTool3.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            fontListTool3.SharedProps.Caption = "Font";
            comboBoxTool2.SharedProps.Caption = "Font Size";
            comboBoxTool2.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnly;
            valueListItem1.DataValue = "ValueListItem0";
            valueListItem1.DisplayText = "8";
            valueListItem2.DataValue = "ValueListItem1";
            valueListItem2.DisplayText = "10";
            valueListItem3.DataValue = "ValueListItem2";
            valueListItem3.DisplayText = "12";
            valueListItem4.DataValue = "ValueListItem3";
            valueListItem4.DisplayText = "14";
            valueListItem5.DataValue = "ValueListItem4";
            valueListItem5.DisplayText = "18";
            valueListItem6.DataValue = "ValueListItem5";
            valueListItem6.DisplayText = "24";
            valueListItem7.DataValue = "ValueListItem6";
            valueListItem7.DisplayText = "32";
            valueList1.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6,
            valueListItem7});
            comboBoxTool2.ValueList = valueList1;
            appearance11.Image = ((object)(resources.GetObject("appearance11.Image")));
            stateButtonTool15.SharedProps.AppearancesSmall.Appearance = appearance11;
            stateButtonTool15.SharedProps.Caption = "&Bold";
            appearance12.Image = ((object)(resources.GetObject("appearance12.Image")));
            stateButtonTool16.SharedProps.AppearancesSmall.Appearance = appearance12;
            stateButtonTool16.SharedProps.Caption = "&Italic";
            appearance13.Image = ((object)(resources.GetObject("appearance13.Image")));
            stateButtonTool17.SharedProps.AppearancesSmall.Appearance = appearance13;
            stateButtonTool17.SharedProps.Caption = "&Underline";
            popupColorPickerTool2.ReplaceableColor = System.Drawing.Color.Blue;
            popupColorPickerTool2.SelectedColor = System.Drawing.Color.Black;
            appearance14.Image = ((object)(resources.GetObject("appearance14.Image")));
            popupColorPickerTool2.SharedProps.AppearancesSmall.Appearance = appearance14;
            popupColorPickerTool2.SharedProps.Caption = "&Color";
            stateButtonTool18.Checked = true;
            appearance15.Image = ((object)(resources.GetObject("appearance15.Image")));
            stateButtonTool18.SharedProps.AppearancesSmall.Appearance = appearance15;
            stateButtonTool18.SharedProps.Caption = "&Rectangle";
            appearance16.Image = ((object)(resources.GetObject("appearance16.Image")));
            stateButtonTool20.SharedProps.AppearancesSmall.Appearance = appearance16;
            stateButtonTool20.SharedProps.Caption = "&Ellipse";
            appearance17.Image = ((object)(resources.GetObject("appearance17.Image")));
            stateButtonTool21.SharedProps.AppearancesSmall.Appearance = appearance17;
            stateButtonTool21.SharedProps.Caption = "&Cloud";
            appearance18.Image = ((object)(resources.GetObject("appearance18.Image")));
            stateButtonTool22.SharedProps.AppearancesSmall.Appearance = appearance18;
            stateButtonTool22.SharedProps.Caption = "Ro&unded Rectangle";
            popupMenuTool3.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.DoubleArrow;
            appearance19.Image = ((object)(resources.GetObject("appearance19.Image")));
            popupMenuTool3.SharedProps.AppearancesSmall.Appearance = appearance19;
            popupMenuTool3.SharedProps.Caption = "&Shapes";
            stateButtonTool24.Checked = true;
            popupMenuTool3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool24,
            stateButtonTool28,
            stateButtonTool30,
            stateButtonTool32});
            popupMenuTool4.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.DoubleArrow;
            appearance20.Image = ((object)(resources.GetObject("appearance20.Image")));
            popupMenuTool4.SharedProps.AppearancesSmall.Appearance = appearance20;
            popupMenuTool4.SharedProps.Caption = "&Callout";
            stateButtonTool34.Checked = true;
            popupMenuTool4.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool34,
            stateButtonTool36,
            stateButtonTool38});
            stateButtonTool39.Checked = true;
            appearance21.Image = ((object)(resources.GetObject("appearance21.Image")));
            stateButtonTool39.SharedProps.AppearancesSmall.Appearance = appearance21;
            stateButtonTool39.SharedProps.Caption = "&No Leader";
            appearance22.Image = ((object)(resources.GetObject("appearance22.Image")));
            stateButtonTool40.SharedProps.AppearancesSmall.Appearance = appearance22;
            stateButtonTool40.SharedProps.Caption = "With &Leader";
            appearance23.Image = ((object)(resources.GetObject("appearance23.Image")));
            stateButtonTool41.SharedProps.AppearancesSmall.Appearance = appearance23;
            stateButtonTool41.SharedProps.Caption = "With &Arrow";
            this.FontToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            fontListTool3,
            comboBoxTool2,
            stateButtonTool15,
            stateButtonTool16,
            stateButtonTool17,
            popupColorPickerTool2,
            stateButtonTool18,
            stateButtonTool20,
            stateButtonTool21,
            stateButtonTool22,
            popupMenuTool3,
            popupMenuTool4,
            stateButtonTool39,
            stateButtonTool40,
            stateButtonTool41});
            this.FontToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.FontToolbarsManager_ToolClick);
            this.FontToolbarsManager.ToolValueChanged += new Infragistics.Win.UltraWinToolbars.ToolEventHandler(this.FontToolbarsManager_ToolValueChanged);
            // 
            // _panelContainer_Toolbars_Dock_Area_Right
            // 
            this._panelContainer_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panelContainer_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.Gainsboro;
            this._panelContainer_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._panelContainer_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panelContainer_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(350, 28);
            this._panelContainer_Toolbars_Dock_Area_Right.Name = "_panelContainer_Toolbars_Dock_Area_Right";
            this._panelContainer_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 124);
            this._panelContainer_Toolbars_Dock_Area_Right.ToolbarsManager = this.FontToolbarsManager;
            // 
            // _panelContainer_Toolbars_Dock_Area_Top
            // 
            this._panelContainer_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panelContainer_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.Gainsboro;
            this._panelContainer_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._panelContainer_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panelContainer_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._panelContainer_Toolbars_Dock_Area_Top.Name = "_panelContainer_Toolbars_Dock_Area_Top";
            this._panelContainer_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(350, 28);
            this._panelContainer_Toolbars_Dock_Area_Top.ToolbarsManager = this.FontToolbarsManager;
            // 
            // _panelContainer_Toolbars_Dock_Area_Bottom
            // 
            this._panelContainer_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panelContainer_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.Gainsboro;
            this._panelContainer_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._panelContainer_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panelContainer_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 152);
            this._panelContainer_Toolbars_Dock_Area_Bottom.Name = "_panelContainer_Toolbars_Dock_Area_Bottom";
            this._panelContainer_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(350, 0);
            this._panelContainer_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.FontToolbarsManager;
            // 
            // MarkUpTextForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.GroupBox1);
            this.Name = "MarkUpTextForm";
            this.Size = new System.Drawing.Size(349, 172);
            ((System.ComponentModel.ISupportInitialize)(this.GroupBox1)).EndInit();
            this.GroupBox1.ResumeLayout(false);
            this.SectionViewHeaderLabel.ResumeLayout(false);
            this.panelContainer.ResumeLayout(false);
            this.panelContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TextEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FontToolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Used only for a new markup (empty Text in OnLoad). Makes the Font and Font Size tools
        /// show the editor's designer font, so the toolbar and the preview agree before the user
        /// touches anything.
        /// </summary>
        private void SetDefultFontandSize()
        {
            if (FontToolbarsManager != null)
            {
                Infragistics.Win.UltraWinToolbars.UltraToolbar toolBar = null;
                if (FontToolbarsManager.Toolbars.Exists("FontToolbar"))
                {
                    toolBar = FontToolbarsManager.Toolbars["FontToolbar"];
                }
                // Walks the toolbar's placed tools rather than the manager's root collection; the
                // keys are the same in both.
                foreach (Infragistics.Win.UltraWinToolbars.ToolBase toolBase in toolBar.Tools)
                {
                    switch (toolBase.Key)
                    {
                        case "Font":
                            (toolBase as Infragistics.Win.UltraWinToolbars.FontListTool).Text = TextEditor.Font.Name;
                            break;
                        case "Font Size":
                            (toolBase as Infragistics.Win.UltraWinToolbars.ComboBoxTool).SelectedIndex = 2;
                            break;
                    }
                }
            }
            // Seeds the markup with the editor's font so a new markup has one even if no tool is
            // touched.
            m_insertText.Font = TextEditor.Font;
        }

        /// <summary>
        /// Runs for the four shape keys. It sets the check states first, then the popup image, and
        /// only then the markup type, so an early return leaves MarkUpType untouched.
        /// </summary>
        private void OnShapesClick(string key)
        {
            Infragistics.Win.UltraWinToolbars.PopupMenuTool shapesTool = null;
            if (FontToolbarsManager != null && FontToolbarsManager.Tools.Exists("Shapes"))
            {
                shapesTool = FontToolbarsManager.Tools["Shapes"] as Infragistics.Win.UltraWinToolbars.PopupMenuTool;
            }
            if (shapesTool == null)
            {
                return;
            }
            // Clicking an already checked shape still leaves it checked, because the matching key
            // is always set to true here, whatever the state button did on the click.
            SetPopUpToolCheckAndUncheckState(FontToolbarsManager, key, shapesTool);
            Infragistics.Win.UltraWinToolbars.ToolBase toolBase = null;
            // The image is read from the root tool that has this key, where the designer placed
            // each shape's small image.
            if (FontToolbarsManager.Tools.Exists(key))
            {
                toolBase = FontToolbarsManager.Tools[key];
                UpdatePopupMenuTool(shapesTool, toolBase);
            }
            // The raw tool key (for example "Rounded_Rectangle") is stored. OnLoad feeds it back
            // to UpdateMenuTool, so these keys must stay identical to the tool keys.
            m_insertText.MarkUpType = key;
        }

        /// <summary>
        /// Same flow as OnShapesClick, but it stores an enum rather than the key. The root tools
        /// use the captions "No Leader", "With Leader" and "With Arrow", while the keys stay
        /// "None", "With Leader" and "With Arrow".
        /// </summary>
        private void OnCalloutClick(string key)
        {
            Infragistics.Win.UltraWinToolbars.PopupMenuTool calloutTool = null;
            if (FontToolbarsManager != null && FontToolbarsManager.Tools.Exists("Callout"))
            {
                calloutTool = FontToolbarsManager.Tools["Callout"] as Infragistics.Win.UltraWinToolbars.PopupMenuTool;
            }
            if (calloutTool == null)
            {
                return;
            }
            SetPopUpToolCheckAndUncheckState(FontToolbarsManager, key, calloutTool);
            Infragistics.Win.UltraWinToolbars.ToolBase toolBase = null;
            if (FontToolbarsManager.Tools.Exists(key))
            {
                toolBase = FontToolbarsManager.Tools[key];
                UpdatePopupMenuTool(calloutTool, toolBase);
            }
            // A key not listed here leaves Callout unchanged.
            switch (key)
            {
                case "None":
                    m_insertText.Callout = MarkUpBase.CALLOUT.NONE;
                    break;
                case "With Leader":
                    m_insertText.Callout = MarkUpBase.CALLOUT.WITH_LEADER;
                    break;
                case "With Arrow":
                    m_insertText.Callout = MarkUpBase.CALLOUT.WITH_ARROW;
                    break;
            }
        }

        /// <summary>
        /// Acts as a radio group: an item whose key matches, ignoring case, is checked and every
        /// other item is unchecked. If nothing matches, all items end up unchecked.
        /// </summary>
        private void SetPopUpToolCheckAndUncheckState(Infragistics.Win.UltraWinToolbars.UltraToolbarsManager manager, string key, Infragistics.Win.UltraWinToolbars.PopupMenuTool popUpMenuTool)
        {
            // Only the popup's own items are visited. Equality is on the whole key, so "Rectangle"
            // does not match "Rounded_Rectangle", while "rectangle" matches "Rectangle".
            foreach (Infragistics.Win.UltraWinToolbars.ToolBase toolBase in popUpMenuTool.Tools)
            {
                if (toolBase.Key.ToUpper().Equals(key.ToUpper()))
                {
                    ToolbarUtility.SetToolCheckState(manager, toolBase, true);
                }
                else
                {
                    ToolbarUtility.SetToolCheckState(manager, toolBase, false);
                }
            }
        }

        /// <summary>
        /// The popup button shows the image of the chosen item. A null tool, or an item without a
        /// small image, leaves the popup image as it is.
        /// </summary>
        private void UpdatePopupMenuTool(Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool, Infragistics.Win.UltraWinToolbars.ToolBase toolBase)
        {
            if (toolBase == null)
            {
                return;
            }
            // The appearance stores Image as an object. The cast gives null for anything that is
            // not an Image, which then skips the assignment.
            Image image = toolBase.SharedProps.AppearancesSmall.Appearance.Image as Image;
            if (image != null)
            {
                popupMenuTool.SharedProps.AppearancesSmall.Appearance.Image = image;
            }
        }

        /// <summary>
        /// Restores a popup's check state and image from a stored key. Unlike the click path, an
        /// unknown key leaves the checks as they were.
        /// </summary>
        private void UpdateMenuTool(string popupMenuToolKey, string toolKey)
        {
            // Called only from OnLoad, with "Shapes" and the stored MarkUpType, and with "Callout"
            // and the key from GetCalloutStyleKey.
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool = null;
            if (FontToolbarsManager != null && FontToolbarsManager.Tools.Exists(popupMenuToolKey))
            {
                popupMenuTool = FontToolbarsManager.Tools[popupMenuToolKey] as Infragistics.Win.UltraWinToolbars.PopupMenuTool;
            }
            if (popupMenuTool == null)
            {
                return;
            }
            Infragistics.Win.UltraWinToolbars.ToolBase toolBase = null;
            if (FontToolbarsManager.Tools.Exists(toolKey))
            {
                SetPopUpToolCheckAndUncheckState(FontToolbarsManager, toolKey, popupMenuTool);
                toolBase = FontToolbarsManager.Tools[toolKey];
                UpdatePopupMenuTool(popupMenuTool, toolBase);
            }
        }

        /// <summary>
        /// Inverse of the switch in OnCalloutClick, so these strings must match the Callout tool
        /// keys. An unlisted value gives "None".
        /// </summary>
        private string GetCalloutStyleKey(MarkUpBase.CALLOUT cALLOUT)
        {
            // The default also covers any enum value added later without a case here.
            string result = "None";
            switch (cALLOUT)
            {
                case MarkUpBase.CALLOUT.NONE:
                    result = "None";
                    break;
                case MarkUpBase.CALLOUT.WITH_LEADER:
                    result = "With Leader";
                    break;
                case MarkUpBase.CALLOUT.WITH_ARROW:
                    result = "With Arrow";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Maps a point size to its position in the "Font Size" list (8, 10, 12, 14, 18, 24, 32).
        /// Any other text gives 0, which is 8 pt. For example, 12f.ToString() is "12" and gives 2,
        /// while 10.5f gives "10.5" and falls back to 0.
        /// </summary>
        private int GetFontIndex(string sSize)
        {
            int iIndex = 0;
            switch (sSize)
            {
                case "8":
                    iIndex = 0;
                    break;
                case "10":
                    iIndex = 1;
                    break;
                case "12":
                    iIndex = 2;
                    break;
                case "14":
                    iIndex = 3;
                    break;
                case "18":
                    iIndex = 4;
                    break;
                case "24":
                    iIndex = 5;
                    break;
                case "32":
                    iIndex = 6;
                    break;
            }
            return iIndex;
        }

        /// <summary>
        /// Added as a child of the image control and brought to the front so it draws above the
        /// picture.
        /// </summary>
        public static void ShowMarkUpTextDialog(InsertText insertText)
        {
            // The new panel is stored before it is added to Controls, so the close path can reach
            // it as soon as its handlers can fire.
            m_markUpDlg = new MarkUpTextForm(insertText);
            insertText.m_ImageControl.Controls.Add(m_markUpDlg);
            m_markUpDlg.BringToFront();
        }

        /// <summary>
        /// Can be reached from OK, Cancel, the header button and Escape. The null check and
        /// Contains test make a second call do nothing. Dispose also disposes the toolbars manager
        /// held in components.
        /// </summary>
        public static void CloseMarkUpTextDialog()
        {
            if (m_markUpDlg != null)
            {
                // The panel is hidden before removal so it disappears from view even if the
                // markup's image control no longer holds it.
                m_markUpDlg.Hide();
                if (m_insertText.m_ImageControl.Controls.Contains(m_markUpDlg))
                {
                    m_insertText.m_ImageControl.Controls.Remove(m_markUpDlg);
                }
                m_markUpDlg.Dispose();
            }
            // Reset outside the if, so any later call finds null and does nothing.
            m_markUpDlg = null;
        }

        /// <summary>
        /// Each style button toggles one flag on a copy of the current font and leaves the other
        /// flags as they are. With no font, the font is rebuilt from all toolbar states instead.
        /// Every click, even a failing one, repaints the preview.
        /// </summary>
        private void FontToolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // A worked case: with the font at Bold|Underline, unchecking Bold gives Style & ~Bold
            // = Underline, and checking Italic then gives Underline|Italic.
            try
            {
                switch (e.Tool.Key)
                {
                    case "Bold":
                        // With no editor font there is nothing to toggle, so the whole style is
                        // rebuilt from the three state buttons plus the name and size tools.
                        if (TextEditor.Font == null)
                        {
                            TextEditor.Font = GetCurrentFontInfo();
                        }
                        else
                        {
                            if ((e.Tool as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked)
                            {
                                TextEditor.Font = new Font(TextEditor.Font, TextEditor.Font.Style | FontStyle.Bold);
                            }
                            else
                            {
                                TextEditor.Font = new Font(TextEditor.Font, TextEditor.Font.Style & ~FontStyle.Bold);
                            }
                        }
                        // Copied after every change so the markup draws with exactly the font the
                        // editor shows.
                        m_insertText.Font = TextEditor.Font;
                        break;
                    case "Italic":
                        if (TextEditor.Font == null)
                        {
                            TextEditor.Font = GetCurrentFontInfo();
                        }
                        else
                        {
                            if ((e.Tool as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked)
                            {
                                TextEditor.Font = new Font(TextEditor.Font, TextEditor.Font.Style | FontStyle.Italic);
                            }
                            else
                            {
                                // Unchecking Italic keeps the italic flag for this face. The
                                // font-list handler applies the same rule when this face is
                                // picked.
                                if (TextEditor.Font.Name.ToLower().Equals("monotype corsiva"))
                                {
                                    TextEditor.Font = new Font(TextEditor.Font, TextEditor.Font.Style | FontStyle.Italic);
                                }
                                else
                                {
                                    TextEditor.Font = new Font(TextEditor.Font, TextEditor.Font.Style & ~FontStyle.Italic);
                                }
                            }
                        }
                        m_insertText.Font = TextEditor.Font;
                        break;
                    case "Underline":
                        if (TextEditor.Font == null)
                        {
                            TextEditor.Font = GetCurrentFontInfo();
                        }
                        else
                        {
                            if ((e.Tool as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked)
                            {
                                TextEditor.Font = new Font(TextEditor.Font, TextEditor.Font.Style | FontStyle.Underline);
                            }
                            else
                            {
                                TextEditor.Font = new Font(TextEditor.Font, TextEditor.Font.Style & ~FontStyle.Underline);
                            }
                        }
                        m_insertText.Font = TextEditor.Font;
                        break;
                    case "Rectangle":
                    case "Ellipse":
                    case "Cloud":
                    case "Rounded_Rectangle":
                        // The shape and callout keys are handled here because they are clicks on
                        // popup items, not value changes.
                        OnShapesClick(e.Tool.Key);
                        break;
                    case "None":
                    case "With Leader":
                    case "With Arrow":
                        OnCalloutClick(e.Tool.Key);
                        break;
                }
                // Repaints after every branch, including keys that no case matches.
                m_insertText.m_PictureBox.Invalidate();
            }
            catch
            {
                m_insertText.m_PictureBox.Invalidate();
            }
        }

        /// <summary>
        /// Changing the font name keeps the whole style while Italic is checked. Otherwise the
        /// italic flag is cleared, or set for Monotype Corsiva, and the other flags stay. Any exception is
        /// swallowed, and the preview is repainted either way.
        /// </summary>
        private void FontToolbarsManager_ToolValueChanged(object sender, Infragistics.Win.UltraWinToolbars.ToolEventArgs e)
        {
            try
            {
                // Font name and size arrive here as value changes, not clicks. The style buttons
                // are handled in ToolClick.
                switch (e.Tool.Key)
                {
                    case "Font":
                        Infragistics.Win.UltraWinToolbars.FontListTool fLT = e.Tool as Infragistics.Win.UltraWinToolbars.FontListTool;
                        // The Italic state is read from the manager's root tool, not from the
                        // toolbar instance that raised the event.
                        if (FontToolbarsManager.Tools["Italic"] as Infragistics.Win.UltraWinToolbars.StateButtonTool != null)
                        {
                            if ((FontToolbarsManager.Tools["Italic"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked)
                            {
                                TextEditor.Font = new Font(fLT.Text, TextEditor.Font.Size, TextEditor.Font.Style);
                            }
                            else
                            {
                                // For example, with Bold|Italic and Italic unchecked, picking
                                // Arial gives Bold, and picking Monotype Corsiva gives Bold|Italic
                                // again.
                                FontStyle fontStyle = TextEditor.Font.Style & ~FontStyle.Italic;
                                if (fLT.Text.ToLower().Equals("monotype corsiva"))
                                {
                                    fontStyle |= FontStyle.Italic;
                                }
                                TextEditor.Font = new Font(fLT.Text, TextEditor.Font.Size, fontStyle);
                            }
                            m_insertText.Font = TextEditor.Font;
                        }
                        break;
                    case "Font Size":
                        Infragistics.Win.UltraWinToolbars.ComboBoxTool cBT = e.Tool as Infragistics.Win.UltraWinToolbars.ComboBoxTool;
                        // Size text that float.Parse rejects (current culture) is ignored, and the
                        // current font stays.
                        try
                        {
                            // Only the size changes; the name and style are kept. For example,
                            // choosing "18" on a 12 pt Bold font gives the same face at 18 pt,
                            // still Bold.
                            TextEditor.Font = new Font(TextEditor.Font.Name, float.Parse(cBT.Text), TextEditor.Font.Style);
                            m_insertText.Font = TextEditor.Font;
                        }
                        catch
                        {
                        }
                        break;
                    case "Color":
                        Infragistics.Win.UltraWinToolbars.PopupColorPickerTool pCP = e.Tool as Infragistics.Win.UltraWinToolbars.PopupColorPickerTool;
                        // Sets the same color on the preview editor and the markup.
                        m_insertText.TextColor = TextEditor.Appearance.ForeColor = pCP.SelectedColor;
                        break;
                }
                m_insertText.m_PictureBox.Invalidate();
            }
            catch
            {
                m_insertText.m_PictureBox.Invalidate();
            }
        }

        /// <summary>
        /// The text is mirrored to the markup on every change so the preview updates while typing.
        /// </summary>
        private void TextEditor_ValueChanged(object sender, EventArgs e)
        {
            // The cast assumes the event comes from TextEditor, the only control wired to this
            // handler.
            Infragistics.Win.UltraWinEditors.UltraTextEditor textEditor = sender as Infragistics.Win.UltraWinEditors.UltraTextEditor;
            // This also fires when OnLoad assigns TextEditor.Text, which writes the same text
            // back.
            m_insertText.Text = textEditor.Text;
            m_insertText.m_PictureBox.Invalidate();
        }

        private void TextEditor_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 27 is Escape. It closes the panel without the ReProcessFeature call that
            // Cancel makes in ADD_NEW mode.
            if (e.KeyChar == 27) // Escape key close dialog box
            {
                CloseMarkUpTextDialog();
            }
        }

        /// <summary>
        /// Builds a font purely from the toolbar state. float.Parse throws on empty or non-numeric
        /// size text; the ToolClick catch absorbs that.
        /// </summary>
        private Font GetCurrentFontInfo()
        {
            // Bold assigns rather than ORs, which gives the same result because style starts as
            // Regular. With Bold and Underline checked and the size text "12", this returns the
            // named face at 12 pt with Bold|Underline.
            FontStyle style = FontStyle.Regular;
            if ((FontToolbarsManager.Tools["Bold"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked)
            {
                style = FontStyle.Bold;
            }
            if ((FontToolbarsManager.Tools["Italic"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked)
            {
                style |= FontStyle.Italic;
            }
            if ((FontToolbarsManager.Tools["Underline"] as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked)
            {
                style |= FontStyle.Underline;
            }
            Infragistics.Win.UltraWinToolbars.FontListTool fontNameTool = FontToolbarsManager.Tools["Font"] as Infragistics.Win.UltraWinToolbars.FontListTool;
            Infragistics.Win.UltraWinToolbars.ComboBoxTool boxTool = FontToolbarsManager.Tools["Font Size"] as Infragistics.Win.UltraWinToolbars.ComboBoxTool;
            // The name comes from the tool's text, so whatever the font list shows is used.
            return new Font(fontNameTool.Text, float.Parse(boxTool.Text), style);
        }

        /// <summary>
        /// Editing an existing markup: a non-empty Text means the toolbar must be restored from the
        /// markup's values. Both toolbar handlers are detached while the tools are set, so those
        /// assignments do not feed back into the markup. Otherwise a font-name change would clear
        /// the italic flag.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // A null Text also takes this branch, because null is not equal to string.Empty.
            if (m_insertText.Text != string.Empty)
            {
                // Restores the popup checks and images before the handlers are detached.
                // UpdateMenuTool does not go through the handlers anyway.
                UpdateMenuTool("Shapes", m_insertText.MarkUpType);
                UpdateMenuTool("Callout", GetCalloutStyleKey(m_insertText.Callout));
                FontToolbarsManager.ToolClick -= new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.FontToolbarsManager_ToolClick);
                FontToolbarsManager.ToolValueChanged -= new Infragistics.Win.UltraWinToolbars.ToolEventHandler(this.FontToolbarsManager_ToolValueChanged);
                // Indexing by key here assumes the "FontToolbar" toolbar exists, as created in
                // InitializeComponent.
                Infragistics.Win.UltraWinToolbars.UltraToolbar toolBar = FontToolbarsManager.Toolbars["FontToolbar"];
                foreach (Infragistics.Win.UltraWinToolbars.ToolBase toolBase in toolBar.Tools)
                {
                    switch (toolBase.Key)
                    {
                        case "Font":
                            (toolBase as Infragistics.Win.UltraWinToolbars.FontListTool).Text = m_insertText.Font.Name;
                            break;
                        case "Font Size":
                            (toolBase as Infragistics.Win.UltraWinToolbars.ComboBoxTool).SelectedIndex = GetFontIndex(m_insertText.Font.Size.ToString());
                            break;
                        case"Bold":
                            (toolBase as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked = m_insertText.Font.Bold;
                            break;
                        case "Italic":
                            (toolBase as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked = m_insertText.Font.Italic;
                            break;
                        case "Underline":
                            (toolBase as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked = m_insertText.Font.Underline;
                            break;
                        case "Color":
                            (toolBase as Infragistics.Win.UltraWinToolbars.PopupColorPickerTool).SelectedColor = m_insertText.TextColor;
                            break;
                    }
                }

                FontToolbarsManager.ToolValueChanged += new Infragistics.Win.UltraWinToolbars.ToolEventHandler(this.FontToolbarsManager_ToolValueChanged);
                FontToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.FontToolbarsManager_ToolClick);
                // The editor is filled only after the handlers are reattached and the toolbar is
                // set. Setting Text raises ValueChanged, which writes the same text back and
                // repaints. The editor's font is then taken from the markup itself rather than
                // rebuilt from the toolbar.
                TextEditor.Text = m_insertText.Text;
                // Assigned after Text so the editor shows the markup's exact font, including sizes
                // not in the list such as 11 pt.
                TextEditor.Font = m_insertText.Font;
                TextEditor.Appearance.ForeColor = m_insertText.TextColor;
            }
            else
            {
                // New markup: show the default font on the toolbar and seed m_insertText.Font from
                // the editor.
                SetDefultFontandSize();
            }
            // Focus goes to the editor so the user can type at once.
            TextEditor.Focus();
            base.OnLoad(e);
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            // The panel is removed and disposed before the markup is committed. m_insertText is
            // static and remains valid afterwards.
            CloseMarkUpTextDialog();
            // Both branches read m_insertText after the close, which is why it has to survive
            // disposal of the panel.
            if (m_insertText.MarkUpMode == MarkUpBase._MODETYPE.NEW)
            {
                // An empty new markup is not added; the feature is only reprocessed.
                if (m_insertText.Text != string.Empty)
                {
                    // For a new markup the add happens only here; typing and tool changes before
                    // this only changed the markup object and the preview.
                    m_insertText.m_ImageControl.AddandReProcessFeature(m_insertText);
                }
                else // Reset button status if multiple Cancels are done
                {
                    m_insertText.m_ImageControl.ReProcessFeature();
                }              
            }
            else // MarkUpMode.EDIT
            {
                // Edit mode writes the current values back through SetProperties instead of adding
                // a new markup.
                MarkUpBase.MarkUpTextStruct textDataStruct = default(MarkUpBase.MarkUpTextStruct);
                textDataStruct.Text = (string)m_insertText.Text;
                textDataStruct.Name = (string)m_insertText.Name;
                textDataStruct.Callout = (MarkUpBase.CALLOUT)m_insertText.Callout;
                textDataStruct.Font = (Font)m_insertText.Font;
                textDataStruct.TextColor = (Color)m_insertText.TextColor;
                GraphicsProperties properties = new GraphicsProperties();
                properties.InsertText = textDataStruct;
                // The image control is passed as the first argument together with the properties.
                m_insertText.m_ImageControl.IMarkUpList.SetProperties(m_insertText.m_ImageControl,properties);
            }
            // Repaints after either path so the image reflects the added or updated markup.
            m_insertText.m_PictureBox.Invalidate();
        }

        /// <summary>
        /// Both the header close button and the Cancel button route here.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            CloseMarkUpTextDialog();
            // In EDIT mode nothing is reverted. Changes already mirrored into the markup by the
            // handlers stay in place, and only the panel is closed and the picture repainted.
            if (m_insertText.MarkUpMode == MarkUpBase._MODETYPE.NEW)
            {
                m_insertText.m_ImageControl.ReProcessFeature();                
            }
            m_insertText.m_PictureBox.Invalidate();
        }

        
    }
}
