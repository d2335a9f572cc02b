namespace DRARINIX.CADDocuments {
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;
	using DRARINIX.LorlaLio;
	using EnSuiteUIUtility;
	using Infragistics.Win;
	using Infragistics.Win.AppStyling;
	using Infragistics.Win.AppStyling.Runtime;
	using Infragistics.Win.Misc;
	using Infragistics.Win.UltraWinTabControl;
	using Infragistics.Win.UltraWinToolbars;
	using Appearance = Infragistics.Win.Appearance;

	public partial class CADDocumentBase : FormatDocumentBase, IPrintableDocument {
	#region Methods

		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CADDocumentBase));
			displayUnitsTextLabel = new DRARINIXLabel();
			displayUnitsImageLabel = new DRARINIXLabel();
			displayUnitsPanel = new Panel();
			popupMenuForFeature = new PopupMenuTool("popupMenuForFeature");
			ButtonForFeature = new ButtonTool("ButtonForFeature");

			propertyPanel = new Panel();

			drarinixDecimalPlacesComboBox = new LorlaLio.DRARINIXComboBox();
			drarinixDecimalPlacesLabel = new LorlaLio.DRARINIXLabel();

			drarinixAngularUnitLabel = new LorlaLio.DRARINIXLabel();

			drarinixAngularUnitComboBox = new LorlaLio.DRARINIXComboBox();

			drarinixLinearUnitLabel = new LorlaLio.DRARINIXLabel();

			drarinixLinearUnitComboBox = new LorlaLio.DRARINIXComboBox();

			
			drarinixAttachmentstabListView = new LorlaLio.DRARINIXListView();
			ReferencesListView = new LorlaLio.DRARINIXListView();
			EntityToolbarsManager = new UltraToolbarsManager(this.components);
			ultraTabSharedControlsPage1 = new UltraTabSharedControlsPage();
			LayersListView = new LorlaLio.DRARINIXListView();

			searchPanel = new Panel();
			drarinixEntityListView = new DRARINIXListView();
			drarinixSearchLabel = new DRARINIXLabel();
			drarinixSearchEditBox = new LorlaLio.DRARINIXEditBox();

			_ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea();
			_ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea();
			_ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea();
			_ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
			imageList1 = new System.Windows.Forms.ImageList(this.components);
			splitContainer2 = new System.Windows.Forms.SplitContainer();
			modelTreePanelContainer = new Panel();

			m_LeftPaneContainer = new LorlaLio.DRARINIXPaneContainer();

			drarinixTreeHeaderLabel = new DRARINIXLabel();
			drarinixCloseTreeButton = new LorlaLio.DRARINIXButton();
			documentToolbarsManager = new UltraToolbarsManager(this.components);
			dummyfeaturepanel  = new LorlaLio.DRARINIXPanel();
			featureBasePanel = new LorlaLio.DRARINIXPanel();
			subFeatureLabel = new DRARINIXLabel();
			featureBaseHeader = new DRARINIXLabel();
			helpFeatureButton = new UltraButton();
			closeFeatureButton = new LorlaLio.DRARINIXButton();
			featureBaseTitle = new LorlaLio.DRARINIXLabel();
			FeatureImgPicBox = new PictureBox();
			Help_CloseGrpBox = new LorlaLio.DRARINIXGroupBox();
			HelpLabel_button = new LorlaLio.DRARINIXLabel();
			CloseLabel_Button = new LorlaLio.DRARINIXLabel();
			m_displayPanel = new System.Windows.Forms.Panel();
			m_displayPanel_Fill_Panel = new System.Windows.Forms.Panel();

			
			UnitsDropDownBtn = new UltraDropDownButton();
			UnitsPopUp = new UltraPopupControlContainer(this.components);
			contextMenuStrip1 = new ContextMenuStrip(this.components);
			openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();

			splitContainer1 = new System.Windows.Forms.SplitContainer();
			ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
			_DocumentBase_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea();
			_DocumentBase_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea();
			_DocumentBase_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
			_DocumentBase_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea();
			
			propertyPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(drarinixDecimalPlacesComboBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(drarinixAngularUnitComboBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(drarinixLinearUnitComboBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(drarinixAttachmentstabListView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(ReferencesListView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.EntityToolbarsManager)).BeginInit();
			this.ultraTabSharedControlsPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.LayersListView)).BeginInit();
			searchPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(drarinixEntityListView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(drarinixSearchEditBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			modelTreePanelContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_LeftPaneContainer)).BeginInit();
			this.m_LeftPaneContainer.SuspendLayout();
			drarinixTreeHeaderLabel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.documentToolbarsManager)).BeginInit();

			this.dummyfeaturepanel.ClientArea.SuspendLayout();
			dummyfeaturepanel.SuspendLayout();
			this.featureBasePanel.ClientArea.SuspendLayout();
			featureBasePanel.SuspendLayout();
			
			featureBaseHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.FeatureImgPicBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Help_CloseGrpBox)).BeginInit();
			Help_CloseGrpBox.SuspendLayout();

			m_displayPanel.SuspendLayout();
			
			
			contextMenuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.SuspendLayout();
			// 
			// propertyPanel
			// 
			propertyPanel.BackColor = System.Drawing.Color.White;
			propertyPanel.Controls.Add(this.drarinixDecimalPlacesComboBox);
			propertyPanel.Controls.Add(this.drarinixDecimalPlacesLabel);
			propertyPanel.Controls.Add(this.drarinixAngularUnitLabel);
			propertyPanel.Controls.Add(this.drarinixAngularUnitComboBox);
			propertyPanel.Controls.Add(this.drarinixLinearUnitLabel);
			propertyPanel.Controls.Add(this.drarinixLinearUnitComboBox);
			propertyPanel.Location = new System.Drawing.Point(0, 0);
			propertyPanel.Name = "propertyPanel";
			propertyPanel.Size = new System.Drawing.Size(202, 90);
			propertyPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			propertyPanel.TabIndex = 0;
			propertyPanel.Visible = false;
			// 
			// drarinixDecimalPlacesComboBox
			//  
			Appearance appearance11 = new Appearance();
			appearance11.BackColor = Color.WhiteSmoke;
			appearance11.BackColor2 = Color.WhiteSmoke;
			appearance11.BorderColor = Color.Silver;
			this.drarinixDecimalPlacesComboBox.Appearance = appearance11;
			this.drarinixDecimalPlacesComboBox.BackColor = Color.WhiteSmoke;
			Appearance appearance12 = new Appearance();
			appearance12.BackColor = Color.LightGray;
			appearance12.BackColor2 = Color.LightGray;
			this.drarinixDecimalPlacesComboBox.ButtonAppearance = appearance12;
			this.drarinixDecimalPlacesComboBox.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
			this.drarinixDecimalPlacesComboBox.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsXP;
			this.drarinixDecimalPlacesComboBox.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			Appearance appearance13 = new Appearance();
			appearance13.FontData.BoldAsString = "True";
			this.drarinixDecimalPlacesComboBox.ItemAppearance = appearance13;
			Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
			valueListItem15.DataValue = 0;
			valueListItem15.DisplayText = "0";
			Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
			valueListItem16.DataValue = 1;
			valueListItem16.DisplayText = "1";
			Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
			valueListItem17.DataValue = 2;
			valueListItem17.DisplayText = "2";
			Infragistics.Win.ValueListItem valueListItem18 = new Infragistics.Win.ValueListItem();
			valueListItem18.DataValue = 3;
			valueListItem18.DisplayText = "3";
			Infragistics.Win.ValueListItem valueListItem19 = new Infragistics.Win.ValueListItem();
			valueListItem19.DataValue = 4;
			valueListItem19.DisplayText = "4";
			Infragistics.Win.ValueListItem valueListItem20 = new Infragistics.Win.ValueListItem();
			valueListItem20.DataValue = 5;
			valueListItem20.DisplayText = "5";
			Infragistics.Win.ValueListItem valueListItem21 = new Infragistics.Win.ValueListItem();
			valueListItem21.DataValue = 6;
			valueListItem21.DisplayText = "6";
			Infragistics.Win.ValueListItem valueListItem22 = new Infragistics.Win.ValueListItem();
			valueListItem22.DataValue = 7;
			valueListItem22.DisplayText = "7";
			Infragistics.Win.ValueListItem valueListItem23 = new Infragistics.Win.ValueListItem();
			valueListItem23.DataValue = 8;
			valueListItem23.DisplayText = "8";
			this.drarinixDecimalPlacesComboBox.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem15,
            valueListItem16,
            valueListItem17,
            valueListItem18,
            valueListItem19,
            valueListItem20,
            valueListItem21,
            valueListItem22,
            valueListItem23});
			this.drarinixDecimalPlacesComboBox.Location = new System.Drawing.Point(108, 63);
			this.drarinixDecimalPlacesComboBox.Name = "drarinixDecimalPlacesComboBox";
			this.drarinixDecimalPlacesComboBox.Size = new System.Drawing.Size(87, 19);
			this.drarinixDecimalPlacesComboBox.TabIndex = 44;
			this.drarinixDecimalPlacesComboBox.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.drarinixDecimalPlacesComboBox.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.drarinixDecimalPlacesComboBox.ValueChanged += new System.EventHandler(this.drarinixDecimalPlacesComboBox_ValueChanged);
			// 
			// drarinixDecimalPlacesLabel
			// 
			Appearance appearance14 = new Appearance();
			appearance14.ForeColor = Color.FromArgb(0, 70, 213);
			appearance14.TextHAlignAsString = "Left";
			appearance14.TextVAlignAsString = "Middle";
			this.drarinixDecimalPlacesLabel.Appearance = appearance14;
			this.drarinixDecimalPlacesLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixDecimalPlacesLabel.Location = new System.Drawing.Point(4, 61);

			this.drarinixDecimalPlacesLabel.Name = "drarinixDecimalPlacesLabel";
			this.drarinixDecimalPlacesLabel.Size = new System.Drawing.Size(110, 22);
			this.drarinixDecimalPlacesLabel.TabIndex = 45;
			this.drarinixDecimalPlacesLabel.Text = "Decimal Places";
			// 
			// drarinixAngularUnitLabel
			// 
			Appearance appearance15 = new Appearance();
			appearance15.ForeColor = Color.FromArgb(0, 70, 213);
			appearance15.TextHAlignAsString = "Left";
			appearance15.TextVAlignAsString = "Middle";
			this.drarinixAngularUnitLabel.Appearance = appearance15;
			this.drarinixAngularUnitLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixAngularUnitLabel.Location = new System.Drawing.Point(4, 36);

			this.drarinixAngularUnitLabel.Name = "drarinixAngularUnitLabel";
			this.drarinixAngularUnitLabel.Size = new System.Drawing.Size(98, 18);
			this.drarinixAngularUnitLabel.TabIndex = 5;
			this.drarinixAngularUnitLabel.Text = "Angle Units";
			// 
			// drarinixAngularUnitComboBox
			//  
			Appearance appearance16 = new Appearance();
			appearance16.BackColor = Color.WhiteSmoke;
			appearance16.BackColor2 = Color.WhiteSmoke;
			appearance16.BorderColor = Color.Silver;
			this.drarinixAngularUnitComboBox.Appearance = appearance16;
			this.drarinixAngularUnitComboBox.BackColor = Color.WhiteSmoke;
			Appearance appearance17 = new Appearance();
			appearance17.BackColor = Color.LightGray;
			appearance17.BackColor2 = Color.LightGray;
			this.drarinixAngularUnitComboBox.ButtonAppearance = appearance17;
			this.drarinixAngularUnitComboBox.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
			this.drarinixAngularUnitComboBox.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsXP;
			this.drarinixAngularUnitComboBox.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			Appearance appearance18 = new Appearance();
			appearance18.FontData.BoldAsString = "True";
			this.drarinixAngularUnitComboBox.ItemAppearance = appearance18;
			Infragistics.Win.ValueListItem valueListItem24 = new Infragistics.Win.ValueListItem();
			valueListItem24.DataValue = "deg";
			valueListItem24.DisplayText = "deg";
			Infragistics.Win.ValueListItem valueListItem25 = new Infragistics.Win.ValueListItem();
			valueListItem25.DataValue = "rad";
			valueListItem25.DisplayText = "rad";
			this.drarinixAngularUnitComboBox.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem24,
            valueListItem25});
			this.drarinixAngularUnitComboBox.Location = new System.Drawing.Point(108, 36);
			this.drarinixAngularUnitComboBox.Name = "drarinixAngularUnitComboBox";
			this.drarinixAngularUnitComboBox.Size = new System.Drawing.Size(87, 19);
			this.drarinixAngularUnitComboBox.TabIndex = 4;
			this.drarinixAngularUnitComboBox.Text = "deg";
			this.drarinixAngularUnitComboBox.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.drarinixAngularUnitComboBox.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.drarinixAngularUnitComboBox.ValueChanged += new System.EventHandler(this.drarinixAngularUnitComboBox_ValueChanged);
			// 
			// drarinixLinearUnitLabel
			// 
			Appearance appearance19 = new Appearance();
			appearance19.ForeColor = Color.FromArgb(0, 70, 213);
			appearance19.TextHAlignAsString = "Left";
			appearance19.TextVAlignAsString = "Middle";
			this.drarinixLinearUnitLabel.Appearance = appearance19;
			this.drarinixLinearUnitLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixLinearUnitLabel.Location = new System.Drawing.Point(4, 9);

			this.drarinixLinearUnitLabel.Name = "drarinixLinearUnitLabel";
			this.drarinixLinearUnitLabel.Size = new System.Drawing.Size(101, 19);
			this.drarinixLinearUnitLabel.TabIndex = 3;
			this.drarinixLinearUnitLabel.Text = "Length Units";
			// 
			// drarinixLinearUnitComboBox
			//  
			Appearance appearance20 = new Appearance();
			appearance20.BackColor = Color.WhiteSmoke;
			appearance20.BackColor2 = Color.WhiteSmoke;
			appearance20.BorderColor = Color.Silver;
			this.drarinixLinearUnitComboBox.Appearance = appearance20;
			this.drarinixLinearUnitComboBox.BackColor = Color.WhiteSmoke;
			Appearance appearance21 = new Appearance();
			appearance21.BackColor = Color.LightGray;
			appearance21.BackColor2 = Color.LightGray;
			this.drarinixLinearUnitComboBox.ButtonAppearance = appearance21;
			this.drarinixLinearUnitComboBox.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
			this.drarinixLinearUnitComboBox.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsXP;
			this.drarinixLinearUnitComboBox.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			Appearance appearance22 = new Appearance();
			appearance22.FontData.BoldAsString = "True";
			this.drarinixLinearUnitComboBox.ItemAppearance = appearance22;
			Infragistics.Win.ValueListItem valueListItem26 = new Infragistics.Win.ValueListItem();
			valueListItem26.DataValue = "mm, gm";
			valueListItem26.DisplayText = "mm, gm";
			Infragistics.Win.ValueListItem valueListItem27 = new Infragistics.Win.ValueListItem();
			valueListItem27.DataValue = "cm, gm";
			valueListItem27.DisplayText = "cm, gm";
			Infragistics.Win.ValueListItem valueListItem28 = new Infragistics.Win.ValueListItem();
			valueListItem28.DataValue = "inch, pound";
			valueListItem28.DisplayText = "inch, pound";
			Infragistics.Win.ValueListItem valueListItem29 = new Infragistics.Win.ValueListItem();
			valueListItem29.DataValue = "m, kg";
			valueListItem29.DisplayText = "m, kg";
			this.drarinixLinearUnitComboBox.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem26,
            valueListItem28,
            valueListItem27,
            valueListItem29});
			this.drarinixLinearUnitComboBox.Location = new System.Drawing.Point(108, 9);
			this.drarinixLinearUnitComboBox.Name = "drarinixLinearUnitComboBox";
			this.drarinixLinearUnitComboBox.Size = new System.Drawing.Size(87, 19);
			this.drarinixLinearUnitComboBox.TabIndex = 2;
			this.drarinixLinearUnitComboBox.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.drarinixLinearUnitComboBox.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.drarinixLinearUnitComboBox.ValueChanged += new System.EventHandler(this.drarinixLinearUnitComboBox_ValueChanged);
			// 
			// drarinixAttachmentstabListView
			// 
			this.drarinixAttachmentstabListView.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Extended;
			this.drarinixAttachmentstabListView.Location = new System.Drawing.Point(32, 24);
			this.drarinixAttachmentstabListView.MainColumn.NullText = "No Attachments attached";
			this.drarinixAttachmentstabListView.Name = "drarinixAttachmentstabListView";
			this.drarinixAttachmentstabListView.Size = new System.Drawing.Size(380, 101);
			this.drarinixAttachmentstabListView.TabIndex = 0;
			this.drarinixAttachmentstabListView.Text = "drarinixListView1";
			this.drarinixAttachmentstabListView.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
			this.drarinixAttachmentstabListView.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
			this.drarinixAttachmentstabListView.ViewSettingsList.MultiColumn = false;
			this.drarinixAttachmentstabListView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.drarinixAttachmentstabListView_MouseDown);
			// 
			// ReferencesListView
			// 
			Appearance appearance23 = new Appearance();
			appearance23.BackColor = Color.White;
			this.ReferencesListView.Appearance = appearance23;
			this.ReferencesListView.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.ReferencesListView.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			Appearance appearance24 = new Appearance();
			appearance24.BackColor = Color.SteelBlue;
			appearance24.ForeColor = Color.White;
			Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem92 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Select All", null, null);
			ultraListViewItem92.Appearance = appearance24;
			ultraListViewItem92.CheckState = CheckState.Indeterminate;
			ultraListViewItem92.HotTracking = DefaultableBoolean.False;
			ultraListViewItem92.Key = "Select All";
			Appearance appearance25 = new Appearance();
			appearance25.BackColor = Color.SteelBlue;
			appearance25.ForeColor = Color.White;
			ultraListViewItem92.SelectedAppearance = appearance25;
			Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem93 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Axis", null, null);
			ultraListViewItem93.CheckState = CheckState.Checked;
			ultraListViewItem93.Key = "Axis";
			Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem94 = new Infragistics.Win.UltraWinListView.UltraListViewItem("C-Sys", null, null);
			ultraListViewItem94.CheckState = CheckState.Checked;
			ultraListViewItem94.Key = "C-Sys";
			Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem95 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Plane", null, null);
			ultraListViewItem95.CheckState = CheckState.Checked;
			ultraListViewItem95.Key = "Plane";
			Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem96 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Point", null, null);
			ultraListViewItem96.CheckState = CheckState.Checked;
			ultraListViewItem96.Key = "Point";
			Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem97 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Annotation", null, null);
			ultraListViewItem97.CheckState = CheckState.Checked;
			ultraListViewItem97.Key = "Annotation";
			Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem98 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Curves", null, null);
			ultraListViewItem98.CheckState = CheckState.Checked;
			ultraListViewItem98.Key = "Curves";
			Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem99 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Sheets", null, null);
			ultraListViewItem99.CheckState = CheckState.Checked;
			ultraListViewItem99.Key = "Sheets";
			Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem100 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Empty groups", null, null);
			ultraListViewItem100.Key = "Empty groups";
			this.ReferencesListView.Items.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewItem[] {
            ultraListViewItem92,
            ultraListViewItem93,
            ultraListViewItem94,
            ultraListViewItem95,
            ultraListViewItem96,
            ultraListViewItem97,
            ultraListViewItem98,
            ultraListViewItem99,
            ultraListViewItem100});
			this.ReferencesListView.ItemSettings.HotTracking = true;
			Appearance appearance26 = new Appearance();
			appearance26.BackColor = Color.Gainsboro;
			appearance26.FontData.UnderlineAsString = "False";
			appearance26.ForeColor = Color.Black;
			appearance26.ForeColorDisabled = Color.Black;
			this.ReferencesListView.ItemSettings.HotTrackingAppearance = appearance26;
			Appearance appearance27 = new Appearance();
			appearance27.BackColor = Color.FromArgb(224, 224, 224);
			appearance27.ForeColor = Color.Black;
			appearance27.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
			this.ReferencesListView.ItemSettings.SelectedAppearance = appearance27;
			this.ReferencesListView.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Extended;
			this.ReferencesListView.Location = new System.Drawing.Point(20, 121);
			this.ReferencesListView.Name = "ReferencesListView";
			this.ReferencesListView.Size = new System.Drawing.Size(106, 179);

			this.ReferencesListView.TabIndex = 5;
			this.ReferencesListView.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
			this.ReferencesListView.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
			this.ReferencesListView.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
			this.ReferencesListView.ViewSettingsList.MultiColumn = false;
			this.ReferencesListView.Visible = false;
			this.ReferencesListView.ItemCheckStateChanged += new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.ReferencesListView_ItemCheckStateChanged);
			this.ReferencesListView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ReferencesListView_MouseDown);
			// 
			// EntityToolbarsManager
			// 
			this.EntityToolbarsManager.AlwaysShowMenusExpanded = Infragistics.Win.DefaultableBoolean.False;
			Appearance appearance28 = new Appearance();
			appearance28.BackColor = Color.White;
			appearance28.BackColor2 = Color.White;
			this.EntityToolbarsManager.Appearance = appearance28;
			this.EntityToolbarsManager.DesignerFlags = 0;
			Appearance appearance29 = new Appearance();
			appearance29.BackColor = Color.White;
			appearance29.BackColor2 = Color.White;
			this.EntityToolbarsManager.DockAreaAppearance = appearance29;
			this.EntityToolbarsManager.DockWithinContainer = this.ultraTabSharedControlsPage1;
			this.EntityToolbarsManager.ImageListLarge = this.imageList1;
			this.EntityToolbarsManager.ImageListSmall = this.imageList1;
			this.EntityToolbarsManager.ImageSizeSmall = new System.Drawing.Size(20, 20);
			this.EntityToolbarsManager.LockToolbars = true;
			this.EntityToolbarsManager.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
			this.EntityToolbarsManager.ShowFullMenusDelay = 500;
			this.EntityToolbarsManager.ShowQuickCustomizeButton = false;
			this.EntityToolbarsManager.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2007;
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Display Entity Toolbar");
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.IsMainMenuBar = true;
			ultraToolbar1.IsStockToolbar = false;
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ExcludedItem", "");
			stateButtonTool2.Checked = true;
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Attachments");
			Infragistics.Win.UltraWinToolbars.PopupControlContainerTool popupControlContainerTool18 = new Infragistics.Win.UltraWinToolbars.PopupControlContainerTool("RefPopupCtrlContainer");
			Infragistics.Win.UltraWinToolbars.PopupControlContainerTool popupControlContainerTool19 = new Infragistics.Win.UltraWinToolbars.PopupControlContainerTool("LayersPopupControlContainer");
			ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool2,
            buttonTool1,
            popupControlContainerTool18,
            popupControlContainerTool19});
			ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
			ultraToolbar1.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
			ultraToolbar1.Settings.ToolOrientation = Infragistics.Win.UltraWinToolbars.ToolOrientation.Horizontal;
			ultraToolbar1.Text = "Display Entity Toolbar";
			this.EntityToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
			this.EntityToolbarsManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
			this.EntityToolbarsManager.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
			this.EntityToolbarsManager.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
			this.EntityToolbarsManager.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
			this.EntityToolbarsManager.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
			Appearance appearance30 = new Appearance();
			appearance30.BackColor = Color.White;
			appearance30.BackColor2 = Color.White;
			appearance30.BorderColor = Color.White;
			this.EntityToolbarsManager.ToolbarSettings.Appearance = appearance30;
			this.EntityToolbarsManager.ToolbarSettings.BorderStyleDocked = Infragistics.Win.UIElementBorderStyle.Solid;
			this.EntityToolbarsManager.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
			Appearance appearance31 = new Appearance();
			appearance31.BackColor = Color.FromArgb(255, 227, 125);
			appearance31.BackColor2 = Color.FromArgb(255, 227, 125);
			appearance31.BorderColor = Color.FromArgb(255, 227, 125);
			appearance31.BorderColor2 = Color.FromArgb(255, 227, 125);
			appearance31.BorderColor3DBase = Color.FromArgb(255, 227, 125);
			this.EntityToolbarsManager.ToolbarSettings.HotTrackAppearance = appearance31;
			Appearance appearance32 = new Appearance();
			appearance32.BackColor = Color.FromArgb(253, 236, 171);
			appearance32.BackColor2 = Color.FromArgb(253, 236, 171);
			appearance32.BorderColor = Color.FromArgb(253, 236, 171);
			appearance32.BorderColor2 = Color.FromArgb(253, 236, 171);
			appearance32.BorderColor3DBase = Color.Silver;
			this.EntityToolbarsManager.ToolbarSettings.PressedAppearance = appearance32;
			this.EntityToolbarsManager.ToolbarSettings.ToolSpacing = 3;
			this.EntityToolbarsManager.ToolbarSettings.UseLargeImages = Infragistics.Win.DefaultableBoolean.False;
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool3 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Point", "");
			stateButtonTool3.Checked = true;
			stateButtonTool3.SharedProps.Caption = "Point";
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool4 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Axis", "");
			stateButtonTool4.Checked = true;
			stateButtonTool4.SharedProps.Caption = "Axis";
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool5 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Plane", "");
			stateButtonTool5.Checked = true;
			stateButtonTool5.SharedProps.Caption = "Plane";
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool6 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("C-Sys", "");
			stateButtonTool6.Checked = true;
			stateButtonTool6.SharedProps.Caption = "C-Sys";
			stateButtonTool6.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool7 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ExcludedItem", "");
			stateButtonTool7.Checked = true;
			Appearance appearance33 = new Appearance();
			appearance33.Image = ((object)(resources.GetObject("appearance33.Image")));
			stateButtonTool7.SharedPropsInternal.AppearancesSmall.Appearance = appearance33;
			stateButtonTool7.SharedPropsInternal.Caption = "Show Excluded";
			Infragistics.Win.UltraWinToolbars.PopupControlContainerTool popupControlContainerTool20 = new Infragistics.Win.UltraWinToolbars.PopupControlContainerTool("RefPopupCtrlContainer");
			popupControlContainerTool20.ControlName = "ReferencesListView";
			Appearance appearance34 = new Appearance();
			appearance34.Image = ((object)(resources.GetObject("appearance34.Image")));
			popupControlContainerTool20.SharedPropsInternal.AppearancesSmall.Appearance = appearance34;
			popupControlContainerTool20.SharedPropsInternal.Caption = "Display filter";
			Appearance appearance35 = new Appearance();
			appearance35.Image = ((object)(resources.GetObject("appearance35.Image")));
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Attachments");
			buttonTool2.SharedPropsInternal.AppearancesSmall.Appearance = appearance35;
			buttonTool2.SharedPropsInternal.ToolTipText = "Attachments";
			Appearance appearance36 = new Appearance();
			appearance36.Image = ((object)(resources.GetObject("appearance36.Image")));
			Infragistics.Win.UltraWinToolbars.PopupControlContainerTool popupControlContainerTool22 = new Infragistics.Win.UltraWinToolbars.PopupControlContainerTool("LayersPopupControlContainer");
			popupControlContainerTool22.ControlName = "LayersListView";
			popupControlContainerTool22.SharedProps.Visible = false;
			popupControlContainerTool22.SharedPropsInternal.AppearancesSmall.Appearance = appearance36;
			popupControlContainerTool22.SharedPropsInternal.Caption = "Layers";
			this.EntityToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool3,
            stateButtonTool4,
            stateButtonTool5,
            stateButtonTool6,
            stateButtonTool7,
            popupControlContainerTool20,
            buttonTool2,
            popupControlContainerTool22});
			this.EntityToolbarsManager.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.EntityToolbarsManager.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.EntityToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.EntityToolbarsManager_ToolClick);
			// 
			// ButtonTool
			// 
			Appearance appInfoFeature = new Appearance();
			appInfoFeature.Image = global::DRARINIX.CADDocuments.Properties.Resources.Info;
			ButtonForFeature.SharedProps.Caption = "Details";
			ButtonForFeature.SharedPropsInternal.AppearancesSmall.Appearance = appInfoFeature;
			ButtonForFeature.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.FeatureDetails_ButtonClick);
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Controls.Add(this.LayersListView);
			this.ultraTabSharedControlsPage1.Controls.Add(this.searchPanel);
			this.ultraTabSharedControlsPage1.Controls.Add(this.ReferencesListView);
			this.ultraTabSharedControlsPage1.Controls.Add(this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left);
			this.ultraTabSharedControlsPage1.Controls.Add(this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right);
			this.ultraTabSharedControlsPage1.Controls.Add(this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom);
			this.ultraTabSharedControlsPage1.Controls.Add(this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top);
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(0, 0);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(204, 649);
			// 
			// LayersListView
			// 
			Appearance appearance37 = new Appearance();
			appearance37.BackColor = Color.White;
			this.LayersListView.Appearance = appearance37;
			this.LayersListView.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.LayersListView.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			Appearance appearance38 = new Appearance();
			appearance38.BackColor = Color.SteelBlue;
			appearance38.ForeColor = Color.White;
			Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem101 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Select All", null, null);
			ultraListViewItem101.Appearance = appearance38;
			ultraListViewItem101.CheckState = CheckState.Checked;
			ultraListViewItem101.HotTracking = DefaultableBoolean.False;
			ultraListViewItem101.Key = "Select All";
			Appearance appearance39 = new Appearance();
			appearance39.BackColor = Color.SteelBlue;
			appearance39.ForeColor = Color.White;
			ultraListViewItem101.SelectedAppearance = appearance39;
			this.LayersListView.Items.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewItem[] {
            ultraListViewItem101});
			this.LayersListView.ItemSettings.HotTracking = true;
			Appearance appearance40 = new Appearance();
			appearance40.BackColor = Color.Gainsboro;
			appearance40.FontData.UnderlineAsString = "False";
			appearance40.ForeColor = Color.Black;
			appearance40.ForeColorDisabled = Color.Black;
			this.LayersListView.ItemSettings.HotTrackingAppearance = appearance40;
			Appearance appearance41 = new Appearance();
			appearance41.BackColor = Color.FromArgb(224, 224, 224);
			appearance41.ForeColor = Color.Black;
			appearance41.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
			this.LayersListView.ItemSettings.SelectedAppearance = appearance41;
			this.LayersListView.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Extended;
			this.LayersListView.Location = new System.Drawing.Point(20, 360);
			this.LayersListView.Name = "LayersListView";
			this.LayersListView.Size = new System.Drawing.Size(106, 95);
			this.LayersListView.MaximumSize = new Size(106, 190);
			this.LayersListView.TabIndex = 32;
			this.LayersListView.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
			this.LayersListView.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
			this.LayersListView.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
			this.LayersListView.ViewSettingsList.MultiColumn = false;
			this.LayersListView.Visible = false;
			this.LayersListView.ItemCheckStateChanged += new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.LayersListView_ItemCheckStateChanged);
			this.LayersListView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LayersListView_MouseDown);
			// 
			// searchPanel
			// 
			searchPanel.Controls.Add(drarinixEntityListView);
			searchPanel.Controls.Add(drarinixSearchLabel);
			searchPanel.Controls.Add(drarinixSearchEditBox);
			searchPanel.Dock = DockStyle.Bottom;
			searchPanel.Location = new Point(0, 620);
			searchPanel.Name = "searchPanel";
			searchPanel.Size = new Size(204, 29);
			searchPanel.TabIndex = 27;
			// 
			// drarinixEntityListView
			// 
			drarinixEntityListView.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Left)
						| AnchorStyles.Right))));
			drarinixEntityListView.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			drarinixEntityListView.ItemSettings.HideSelection = false;
			drarinixEntityListView.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Extended;
			drarinixEntityListView.Location = new Point(4, 30);
			drarinixEntityListView.Name = "drarinixEntityListView";
			drarinixEntityListView.Size = new Size(196, 63);
			drarinixEntityListView.TabIndex = 34;
			drarinixEntityListView.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
			drarinixEntityListView.ViewSettingsList.ImageSize = new Size(0, 0);
			drarinixEntityListView.ViewSettingsList.MultiColumn = false;
			drarinixEntityListView.Visible = false;
			drarinixEntityListView.ItemActivated += new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(this.drarinixEntityListView_ItemActivated);
			drarinixEntityListView.MouseDown += new MouseEventHandler(this.drarinixEntityListView_MouseDown);
			// 
			// drarinixSearchLabel
			// 
			drarinixSearchLabel.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Left)
						| AnchorStyles.Right))));
			Appearance appearance42 = new Appearance();
			appearance42.BackColor = Color.White;
			appearance42.ForeColor = Color.FromArgb(0, 70, 213);
			appearance42.TextVAlignAsString = "Middle";
			drarinixSearchLabel.Appearance = appearance42;
			drarinixSearchLabel.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			drarinixSearchLabel.Location = new Point(5, 36);
			drarinixSearchLabel.Name = "drarinixSearchLabel";
			drarinixSearchLabel.Size = new Size(156, 14);
			drarinixSearchLabel.TabIndex = 33;
			drarinixSearchLabel.Text = "Search results:";
			drarinixSearchLabel.Visible = false;
			// 
			// drarinixSearchEditBox
			// 
			drarinixSearchEditBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Left)
						| AnchorStyles.Right))));
			Appearance appearance43 = new Appearance();
			appearance43.BackColor = Color.WhiteSmoke;
			appearance43.BorderColor = Color.Silver;
			appearance43.TextHAlignAsString = "Left";
			appearance43.TextVAlignAsString = "Middle";
			drarinixSearchEditBox.Appearance = appearance43;
			drarinixSearchEditBox.BackColor = Color.WhiteSmoke;
			Infragistics.Win.UltraWinEditors.EditorButton ultraButtonDropDown1 = new Infragistics.Win.UltraWinEditors.EditorButton();
			Appearance appearance44 = new Appearance();
			appearance44.BackColor = Color.Transparent;
			appearance44.BorderAlpha = Infragistics.Win.Alpha.Transparent;
			appearance44.BorderColor = Color.White;
			appearance44.ImageHAlign = HAlign.Center;
			appearance44.ImageVAlign = VAlign.Middle;
			ultraButtonDropDown1.Appearance = appearance44;
			ultraButtonDropDown1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
			Appearance appearance45 = new Appearance();
			appearance45.BackColor = Color.White;
			appearance45.BorderColor = Color.White;
			ultraButtonDropDown1.PressedAppearance = appearance45;
			ultraButtonDropDown1.Tag = "Search";
			drarinixSearchEditBox.ButtonsRight.Add(ultraButtonDropDown1);
			drarinixSearchEditBox.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsXP;
			drarinixSearchEditBox.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			drarinixSearchEditBox.IsNumeric = false;
			drarinixSearchEditBox.Location = new Point(4, 5);
			drarinixSearchEditBox.Name = "drarinixSearchEditBox";
			drarinixSearchEditBox.NullText = "Search model for...";
			Appearance appearance46 = new Appearance();
			appearance46.ForeColor = SystemColors.ControlDark;
			appearance46.TextHAlignAsString = "Left";
			appearance46.TextVAlignAsString = "Middle";
			drarinixSearchEditBox.NullTextAppearance = appearance46;
			drarinixSearchEditBox.Size = new Size(196, 21);
			drarinixSearchEditBox.TabIndex = 32;
			drarinixSearchEditBox.TabStop = false;
			drarinixSearchEditBox.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.drarinixSearchEditBox_EditorButtonClick);
			drarinixSearchEditBox.MouseLeaveElement += new Infragistics.Win.UIElementEventHandler(this.drarinixSearchEditBox_MouseLeaveElement);
			drarinixSearchEditBox.TextChanged += new EventHandler(this.drarinixSearchEditBox_TextChanged);
			drarinixSearchEditBox.MouseDown += new MouseEventHandler(this.drarinixSearchEditBox_MouseDown);
			// 
			// _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left
			// 
			this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.White;
			this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
			this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left.Name = "_ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left";
			this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 617);
			this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left.ToolbarsManager = this.EntityToolbarsManager;
			// 
			// _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right
			// 
			this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.White;
			this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(204, 32);
			this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right.Name = "_ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right";
			this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 617);
			this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right.ToolbarsManager = this.EntityToolbarsManager;
			// 
			// _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom
			// 
			this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.White;
			this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 649);
			this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom.Name = "_ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom";
			this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(204, 0);
			this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.EntityToolbarsManager;
			// 
			// _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top
			// 
			this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.White;
			this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top.Name = "_ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top";
			this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(204, 32);
			this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top.ToolbarsManager = this.EntityToolbarsManager;
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "Assembly.png");
			this.imageList1.Images.SetKeyName(1, "Part.png");
			this.imageList1.Images.SetKeyName(2, "solidbody.gif");
			this.imageList1.Images.SetKeyName(3, "TreePoint.png");
			this.imageList1.Images.SetKeyName(4, "MissingPart.gif");
			this.imageList1.Images.SetKeyName(5, "CSys.png");
			this.imageList1.Images.SetKeyName(6, "Axis.png");
			this.imageList1.Images.SetKeyName(7, "Plane.png");
			this.imageList1.Images.SetKeyName(8, "Datum.png");
			this.imageList1.Images.SetKeyName(9, "DatumTarget.png");
			this.imageList1.Images.SetKeyName(10, "Dimension.png");
			this.imageList1.Images.SetKeyName(11, "Roughness.png");
			this.imageList1.Images.SetKeyName(12, "PointCloud.png");
			this.imageList1.Images.SetKeyName(13, "Folder.gif");
			this.imageList1.Images.SetKeyName(14, "Folder_open.gif");
			this.imageList1.Images.SetKeyName(15, "CreateReference.PNG");
			this.imageList1.Images.SetKeyName(16, "Close.gif");
			this.imageList1.Images.SetKeyName(17, "Go.png");
			this.imageList1.Images.SetKeyName(18, "Help.png");
			this.imageList1.Images.SetKeyName(19, "HideExcluded.PNG");
			this.imageList1.Images.SetKeyName(20, "ShowExcluded.PNG");
			// 
			// splitContainer2
			// 
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer2.Location = new System.Drawing.Point(0, 0);
			this.splitContainer2.Name = "splitContainer2";
			// 
			// splitContainer2.Panel1
			// 
			this.splitContainer2.Panel1.Controls.Add(this.modelTreePanelContainer);
			this.splitContainer2.Panel1MinSize = 204;
			this.splitContainer2.Size = new System.Drawing.Size(1020, 668);
			this.splitContainer2.SplitterDistance = 204;
			this.splitContainer2.SplitterWidth = 2;
			this.splitContainer2.TabIndex = 0;
			// 
			// modelTreePanelContainer
			//
			modelTreePanelContainer.Controls.Add(this.m_LeftPaneContainer);
			modelTreePanelContainer.Controls.Add(this.drarinixTreeHeaderLabel);
			modelTreePanelContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			modelTreePanelContainer.Location = new System.Drawing.Point(0, 0);
			modelTreePanelContainer.Name = "modelTreePanelContainer";
			modelTreePanelContainer.Size = new System.Drawing.Size(204, 668);
			modelTreePanelContainer.TabIndex = 8;
			// 
			// m_LeftPaneContainer
			// 
			this.m_LeftPaneContainer.Controls.Add(this.ultraTabSharedControlsPage1);
			this.m_LeftPaneContainer.SharedControls.AddRange(new System.Windows.Forms.Control[] {
																									 this.LayersListView,
																										this.searchPanel,
																									 this.ReferencesListView,
                                                                                                      this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left,
                                                                                                      this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right,
                                                                                                      this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom,
                                                                                                      this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top
																								});
			this.m_LeftPaneContainer.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.m_LeftPaneContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_LeftPaneContainer.Location = new System.Drawing.Point(0, 19);
			this.m_LeftPaneContainer.Name = "m_LeftPaneContainer";
			this.m_LeftPaneContainer.Size = new System.Drawing.Size(204, 649);
			this.m_LeftPaneContainer.TabIndex = 28;
			this.m_LeftPaneContainer.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.WindowsVista;
			this.m_LeftPaneContainer.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.LeftTop;
			this.m_LeftPaneContainer.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			// 
			// drarinixTreeHeaderLabel
			// 
			drarinixTreeHeaderLabel.Dock = DockStyle.Top;
			Appearance appearance47 = new Appearance();
			appearance47.BackColor = Color.FromArgb(235, 235, 235);
			appearance47.TextHAlignAsString = "Center";
			appearance47.TextVAlignAsString = "Middle";
			drarinixTreeHeaderLabel.Appearance = appearance47;
			drarinixTreeHeaderLabel.Controls.Add(this.drarinixCloseTreeButton);
			drarinixTreeHeaderLabel.Font = new Font("Segoe UI Semibold", 9f, FontStyle.Regular, GraphicsUnit.Point, (((byte)(0))));
			drarinixTreeHeaderLabel.Location = new Point(0, 0);
			drarinixTreeHeaderLabel.Name = "drarinixTreeHeaderLabel";
			drarinixTreeHeaderLabel.Size = new Size(204, 19);
			drarinixTreeHeaderLabel.TabIndex = 8;
			drarinixTreeHeaderLabel.Text = "Model Tree";
			// 
			// drarinixCloseTreeButton
			// 
			this.drarinixCloseTreeButton.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Right)))));
			Appearance appearance48 = new Appearance();
			appearance48.BackColor = Color.Transparent;
			appearance48.BorderColor = Color.Transparent;
			appearance48.Image = ((object)(resources.GetObject("appearance38.Image")));
			appearance48.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance48.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.drarinixCloseTreeButton.Appearance = appearance48;
			this.drarinixCloseTreeButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			Appearance appearance49 = new Appearance();
			appearance49.BorderColor = Color.Transparent;
			this.drarinixCloseTreeButton.HotTrackAppearance = appearance49;
			this.drarinixCloseTreeButton.Location = new System.Drawing.Point(192, 1);
			this.drarinixCloseTreeButton.Name = "drarinixCloseTreeButton";
			this.drarinixCloseTreeButton.ShowFocusRect = false;
			this.drarinixCloseTreeButton.ShowOutline = false;
			this.drarinixCloseTreeButton.Size = new System.Drawing.Size(16, 16);
			this.drarinixCloseTreeButton.TabIndex = 29;
			this.drarinixCloseTreeButton.TabStop = false;
			this.drarinixCloseTreeButton.UseAppStyling = false;
			this.drarinixCloseTreeButton.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
			this.drarinixCloseTreeButton.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.drarinixCloseTreeButton.Click += new System.EventHandler(this.drarinixCloseTreeButton_Click);


			// 
			// documentToolbarsManager
			// 
			this.documentToolbarsManager.DesignerFlags = 0;
			this.documentToolbarsManager.DockWithinContainer = this;
			this.documentToolbarsManager.DockWithinContainerBaseType = typeof(EnSuiteUIUtility.FormatDocumentBase);
			this.documentToolbarsManager.MdiMergeable = false;
			this.documentToolbarsManager.ShowFullMenusDelay = 500;
			this.documentToolbarsManager.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2007;
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("TreeContextMenu");
			popupMenuTool1.SharedProps.Caption = "treepopupMenuTool";

			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TreeOpen");
			buttonTool6.InstanceProps.IsFirstInGroup = true;
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Browse");
			buttonTool7.InstanceProps.IsFirstInGroup = true;
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("UnBlank");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exclude");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Include");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Show");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Hide");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ShowAllChildren");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Variants");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Expand");
			buttonTool14.InstanceProps.IsFirstInGroup = true;
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Collapse");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExpandAll");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CollapseAll");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Properties");
			buttonTool18.InstanceProps.IsFirstInGroup = true;
			popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool6,
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool10,
            buttonTool11,
            buttonTool12,
            buttonTool13,
            popupMenuTool2,
            buttonTool14,
            buttonTool15,
            buttonTool16,
            buttonTool17,
            buttonTool18});
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Browse");
			Appearance appearance50 = new Appearance();
			appearance50.Image = ((object)(resources.GetObject("appearance40.Image")));
			buttonTool19.SharedPropsInternal.AppearancesSmall.Appearance = appearance50;
			buttonTool19.SharedPropsInternal.Caption = "&Locate Component";
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("UnBlank");
			buttonTool20.SharedPropsInternal.Caption = "&UnBlank";
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TreeOpen");
			Appearance appearance51 = new Appearance();
			appearance51.Image = global::DRARINIX.CADDocuments.Properties.Resources.file_open;
			buttonTool21.SharedPropsInternal.AppearancesSmall.Appearance = appearance51;
			buttonTool21.SharedPropsInternal.Caption = "&Open for view";
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Properties");
			Appearance appearance52 = new Appearance();
			appearance52.Image = ((object)(resources.GetObject("appearance42.Image")));
			buttonTool22.SharedPropsInternal.AppearancesSmall.Appearance = appearance52;
			buttonTool22.SharedPropsInternal.Caption = "P&roperties";
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CollapseAll");
			Appearance appearance53 = new Appearance();
			appearance53.Image = ((object)(resources.GetObject("appearance43.Image")));
			buttonTool23.SharedPropsInternal.AppearancesSmall.Appearance = appearance53;
			buttonTool23.SharedPropsInternal.Caption = "&Collapse All";
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Collapse");
			Appearance appearance54 = new Appearance();
			appearance54.Image = ((object)(resources.GetObject("appearance44.Image")));
			buttonTool24.SharedPropsInternal.AppearancesSmall.Appearance = appearance54;
			buttonTool24.SharedPropsInternal.Caption = "&Collapse";
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExpandAll");
			Appearance appearance55 = new Appearance();
			appearance55.Image = ((object)(resources.GetObject("appearance45.Image")));
			buttonTool25.SharedPropsInternal.AppearancesSmall.Appearance = appearance55;
			buttonTool25.SharedPropsInternal.Caption = "&Expand All";
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Expand");
			Appearance appearance56 = new Appearance();
			appearance56.Image = ((object)(resources.GetObject("appearance46.Image")));
			buttonTool26.SharedPropsInternal.AppearancesSmall.Appearance = appearance56;
			buttonTool26.SharedPropsInternal.Caption = "&Expand";
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exclude");
			buttonTool27.SharedPropsInternal.Caption = "E&xclude";
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Show");
			buttonTool28.SharedPropsInternal.Caption = "&Show";
			buttonTool28.SharedPropsInternal.Visible = false;
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Hide");
			buttonTool29.SharedPropsInternal.Caption = "&Hide";
			buttonTool29.SharedPropsInternal.Visible = false;
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Include");
			buttonTool30.SharedPropsInternal.Caption = "&Include";
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Variants");
			Infragistics.Win.UltraWinToolbars.ButtonTool showAllChildrenCompsButton = new Infragistics.Win.UltraWinToolbars.ButtonTool("ShowAllChildren");
			showAllChildrenCompsButton.SharedPropsInternal.Caption = "Show All Child Components";
			showAllChildrenCompsButton.SharedPropsInternal.Visible = false;
			this.documentToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1,
            buttonTool19,
            buttonTool20,
            buttonTool21,
            buttonTool22,
            buttonTool23,
            buttonTool24,
            buttonTool25,
            buttonTool26,
            buttonTool27,
            buttonTool28,
            buttonTool29,
            buttonTool30,
            popupMenuTool3,
            showAllChildrenCompsButton,
			ButtonForFeature,
			popupMenuForFeature				
			});
			this.documentToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.documentToolbarsManager_ToolClick);
			//
			//dummyfeaturepanel 
			//
			Infragistics.Win.Appearance dumappearance58 = new Infragistics.Win.Appearance();
			dumappearance58.BorderColor = Color.DimGray;
			this.dummyfeaturepanel.Appearance = dumappearance58;
			this.dummyfeaturepanel.AutoSize = true;
			this.dummyfeaturepanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.dummyfeaturepanel.BorderStyle = UIElementBorderStyle.Solid;
			this.dummyfeaturepanel.ClientArea.Controls.Add(this.featureBasePanel);
			this.dummyfeaturepanel.ClientArea.Controls.Add(this.featureBaseHeader);
			this.dummyfeaturepanel.Location = new System.Drawing.Point(0, 0);
			this.dummyfeaturepanel.Margin = new System.Windows.Forms.Padding(0);
			this.dummyfeaturepanel.Name = "dummyfeaturepanel";
			this.dummyfeaturepanel.Size = new System.Drawing.Size(0, 59);
			this.dummyfeaturepanel.TabIndex = 11;
			
			//
			//featureBasePanel 
			//
			this.featureBasePanel.AutoSize = true;
			this.featureBasePanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.featureBasePanel.ClientArea.Controls.Add(this.subFeatureLabel);
			this.featureBasePanel.Location = new System.Drawing.Point(0, 40);
			this.featureBasePanel.Margin = new System.Windows.Forms.Padding(0);
			this.featureBasePanel.Name = "featureBasePanel";
			this.featureBasePanel.Size = new System.Drawing.Size(0, 19);
			this.featureBasePanel.TabIndex = 12;
            //
            //subFeatureLabel 
            //
			Infragistics.Win.Appearance featuresubLabelappearance = new Infragistics.Win.Appearance();
            featuresubLabelappearance.BackColor = Color.WhiteSmoke;
            featuresubLabelappearance.BackColor2 = Color.WhiteSmoke;
			featuresubLabelappearance.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
			featuresubLabelappearance.ForeColor = Color.FromArgb(0, 70, 213);
			featuresubLabelappearance.TextHAlignAsString = "Left";
			featuresubLabelappearance.TextVAlignAsString = "Middle";
			this.subFeatureLabel.Appearance = featuresubLabelappearance;
			this.subFeatureLabel.Dock = DockStyle.Top;
			this.subFeatureLabel.Font = new Font("Arial", 8.25F, 
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.subFeatureLabel.Location = new Point(0, 0);
			this.subFeatureLabel.Name = "subFeatureLabel";
			this.subFeatureLabel.Size = new Size(0, 19);
			this.subFeatureLabel.TabIndex = 12;
			this.subFeatureLabel.Visible = false;
			// 
			// featureBaseHeader
			// 
			Infragistics.Win.Appearance featureBaseHeaderappearance = new Infragistics.Win.Appearance();
			featureBaseHeaderappearance.BackColor = Color.FromArgb(105, 115, 125);
			featureBaseHeaderappearance.BackColor2 = Color.White;
			featureBaseHeaderappearance.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			featureBaseHeaderappearance.TextHAlignAsString = "Left";
			featureBaseHeaderappearance.TextVAlignAsString = "Middle";

			this.featureBaseHeader.Appearance = featureBaseHeaderappearance;
			this.featureBaseHeader.Controls.Add(this.helpFeatureButton);
			this.featureBaseHeader.Controls.Add(this.closeFeatureButton);
			this.featureBaseHeader.Controls.Add(this.featureBaseTitle);
			this.featureBaseHeader.Controls.Add(this.FeatureImgPicBox);
			this.featureBaseHeader.Controls.Add(this.Help_CloseGrpBox);
			this.featureBaseHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.featureBaseHeader.Font = new System.Drawing.Font("Verdana", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.featureBaseHeader.ImageSize = new System.Drawing.Size(24, 24);
			this.featureBaseHeader.Location = new System.Drawing.Point(0, 0);
			this.featureBaseHeader.Name = "featureBaseHeader";
			this.featureBaseHeader.Padding = new System.Drawing.Size(5, 5);
			this.featureBaseHeader.Size = new System.Drawing.Size(-2, 40);
			this.featureBaseHeader.TabIndex =  11;
			this.featureBaseHeader.Visible = false;
			// 
			// helpFeatureButton
			// 
			this.helpFeatureButton.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
			Appearance appearance59 = new Appearance();
			appearance59.BackColor = Color.Transparent;
			appearance59.BorderColor = Color.Transparent;
			appearance59.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.CenteredOnAppearanceImage;
			this.helpFeatureButton.Appearance = appearance59;
			this.helpFeatureButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			Appearance appearance60 = new Appearance();
			appearance60.BorderColor = Color.Transparent;
			this.helpFeatureButton.HotTrackAppearance = appearance60;
			this.helpFeatureButton.Location = new System.Drawing.Point(-39, 1);
			this.helpFeatureButton.Name = "helpFeatureButton";
			this.helpFeatureButton.ShowFocusRect = false;
			this.helpFeatureButton.ShowOutline = false;
			this.helpFeatureButton.Size = new System.Drawing.Size(16, 16);
			this.helpFeatureButton.TabIndex = 13;
			this.helpFeatureButton.TabStop = false;
			this.helpFeatureButton.Visible = false;
			helpFeatureButton.Click += new System.EventHandler(this.helpFeatureButton_Click);
			//
			//ToolTip For This Button
			//
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfoHelpBtn = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Help", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			ultraToolTipInfoHelpBtn.ToolTipText = "Help";
			this.ultraToolTipManager1.SetUltraToolTip(this.helpFeatureButton, ultraToolTipInfoHelpBtn);
			this.helpFeatureButton.UseAppStyling = false;
			this.helpFeatureButton.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
			this.helpFeatureButton.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// closeFeatureButton
			// 
			this.closeFeatureButton.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
			Appearance appearance61 = new Appearance();
			appearance61.BackColor = Color.Transparent;
			appearance61.BorderColor = Color.Transparent;
			this.closeFeatureButton.Appearance = appearance61;
			this.closeFeatureButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			Appearance appearance62 = new Appearance();
			appearance62.BorderColor = Color.Transparent;
			this.closeFeatureButton.HotTrackAppearance = appearance62;
			this.closeFeatureButton.Location = new System.Drawing.Point(-20, 1);
			this.closeFeatureButton.Name = "closeFeatureButton";
			this.closeFeatureButton.ShowFocusRect = false;
			this.closeFeatureButton.ShowOutline = false;
			this.closeFeatureButton.Size = new System.Drawing.Size(16, 16);
			this.closeFeatureButton.TabIndex = 29;
			this.closeFeatureButton.TabStop = false;
			this.closeFeatureButton.Visible = false;
			this.closeFeatureButton.Click += new System.EventHandler(this.closeFeatureButton_Click);
			this.closeFeatureButton.UseAppStyling = false;
			this.closeFeatureButton.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
			this.closeFeatureButton.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;

			// 
			// featureBaseTitle
			// 
			Infragistics.Win.Appearance featureBaseappearance = new Infragistics.Win.Appearance();
			featureBaseappearance.BackColor = Color.Transparent;
			featureBaseappearance.BackColor2 = Color.Transparent;
			featureBaseappearance.TextHAlignAsString = "Center";
			featureBaseappearance.TextVAlignAsString = "Middle";
			this.featureBaseTitle.Appearance = featureBaseappearance;
			this.featureBaseTitle.Dock = DockStyle.Fill;
			this.featureBaseTitle.Location = new System.Drawing.Point(30, 0);
			this.featureBaseTitle.Name = "featureBaseTitle";
			this.featureBaseTitle.Size = new System.Drawing.Size(0, 40);
			this.featureBaseTitle.TabIndex = 32;
			// 
			// FeatureImgPicBox
			// 
			
			this.FeatureImgPicBox.BackColor = Color.Transparent;
			this.FeatureImgPicBox.Dock = System.Windows.Forms.DockStyle.Left;
			this.FeatureImgPicBox.Location = new System.Drawing.Point(0, 0);
			this.FeatureImgPicBox.Name = "FeatureImgPicBox";
			this.FeatureImgPicBox.Size = new System.Drawing.Size(30, 40);
			this.FeatureImgPicBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.FeatureImgPicBox.TabIndex = 4;
			this.FeatureImgPicBox.TabStop = false;
			// 
			// Help_CloseGrpBox
			// 
			
			Infragistics.Win.Appearance emptyappearance = new Infragistics.Win.Appearance();
			emptyappearance.BackColor = Color.Transparent;
			emptyappearance.BackColor2 = Color.Transparent;
			this.Help_CloseGrpBox.Appearance = emptyappearance;
			this.Help_CloseGrpBox.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.None;
			this.Help_CloseGrpBox.Controls.Add(this.HelpLabel_button);
			this.Help_CloseGrpBox.Controls.Add(this.CloseLabel_Button);
			this.Help_CloseGrpBox.Dock = System.Windows.Forms.DockStyle.Right;
			Infragistics.Win.Appearance headerAppearance = new Infragistics.Win.Appearance();
			headerAppearance.ForeColor = Color.FromArgb(0, 70, 213);
			this.Help_CloseGrpBox.HeaderAppearance = headerAppearance;
			this.Help_CloseGrpBox.Location = new System.Drawing.Point(-42, 0);
			this.Help_CloseGrpBox.Name = "Help_CloseGrpBox";
			this.Help_CloseGrpBox.Size = new System.Drawing.Size(40, 40);
			this.Help_CloseGrpBox.TabIndex = 32;
			// 
			// HelpLabel_button
			// 
			Appearance helpLablappearance = new Appearance();
			helpLablappearance.Image = ((object)(resources.GetObject("appearance56.Image")));
			this.HelpLabel_button.Appearance = helpLablappearance;
			Appearance helplabelhotappearance = new Appearance();
			helplabelhotappearance.Image = ((object)(resources.GetObject("appearance57.Image")));
			this.HelpLabel_button.HotTrackAppearance = helplabelhotappearance;
			this.HelpLabel_button.Location = new System.Drawing.Point(1, 3);
			this.HelpLabel_button.Name = "HelpLabel_button";
			this.HelpLabel_button.Size = new System.Drawing.Size(16, 16);
			this.HelpLabel_button.TabIndex = 0;
			this.HelpLabel_button.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.HelpLabel_button.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
			this.HelpLabel_button.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.HelpLabel_button.Click += new System.EventHandler(this.helpFeatureButton_Click);
			// 
			// CloseLabel_Button
			// 
			Appearance closelblappearance = new Appearance();
			closelblappearance.Image = ((object)(resources.GetObject("appearance58.Image")));
			this.CloseLabel_Button.Appearance = closelblappearance;
			Appearance closelblhotappearance = new Appearance();
			closelblhotappearance.Image = ((object)(resources.GetObject("appearance59.Image")));
			this.CloseLabel_Button.HotTrackAppearance = closelblhotappearance;
			this.CloseLabel_Button.Location = new System.Drawing.Point(22, 3);
			this.CloseLabel_Button.Name = "CloseLabel_Button";
			this.CloseLabel_Button.Size = new System.Drawing.Size(16, 16);
			this.CloseLabel_Button.TabIndex = 1;
			this.CloseLabel_Button.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.CloseLabel_Button.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
			this.CloseLabel_Button.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.CloseLabel_Button.Click += new System.EventHandler(this.closeFeatureButton_Click);
			//
			//UltraDropDownButton
			//			
			Appearance unitsDropDownAppearance = new Appearance();
			unitsDropDownAppearance.BorderColor = Color.Transparent;
			unitsDropDownAppearance.TextHAlignAsString = "Right";
			this.UnitsDropDownBtn.Appearance = unitsDropDownAppearance;
			this.UnitsDropDownBtn.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPButton;
			this.UnitsDropDownBtn.Font = new System.Drawing.Font("Segoe UI", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.UnitsDropDownBtn.Location = new System.Drawing.Point(0, 23);
			this.UnitsDropDownBtn.Name = "UnitsDropDownBtn";
			this.UnitsDropDownBtn.PopupItemKey = "propertyPanel";
			this.UnitsDropDownBtn.PopupItemProvider = this.UnitsPopUp;
			this.UnitsDropDownBtn.ShowFocusRect = false;
			this.UnitsDropDownBtn.ShowOutline = false;
			this.UnitsDropDownBtn.Size = new System.Drawing.Size(45, 18);
			this.UnitsDropDownBtn.Style = Infragistics.Win.Misc.SplitButtonDisplayStyle.Button;
			this.UnitsDropDownBtn.TabIndex = 32;
			this.UnitsDropDownBtn.Text = "units";
			this.UnitsDropDownBtn.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.UnitsDropDownBtn.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// m_displayPanel
			// 
			
			this.m_displayPanel.Controls.Add(this.m_displayPanel_Fill_Panel);
			this.m_displayPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_displayPanel.Location = new System.Drawing.Point(0, 0);
			this.m_displayPanel.Name = "m_displayPanel";
			this.m_displayPanel.Size = new System.Drawing.Size(824, 560);
			this.m_displayPanel.TabIndex = 14;
			// 
			// m_displayPanel_Fill_Panel
			// 
			
			this.m_displayPanel_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.m_displayPanel_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_displayPanel_Fill_Panel.Location = new System.Drawing.Point(0, 0);
			this.m_displayPanel_Fill_Panel.Name = "m_displayPanel_Fill_Panel";
			this.m_displayPanel_Fill_Panel.Size = new System.Drawing.Size(824, 560);
			this.m_displayPanel_Fill_Panel.TabIndex = 0;
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
				this.openToolStripMenuItem,
				this.removeToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(118, 48);
			this.contextMenuStrip1.ItemClicked += new ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
			// 
			// openToolStripMenuItem
			// 
			this.openToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("openToolStripMenuItem.Image")));
			this.openToolStripMenuItem.Name = "openToolStripMenuItem";
			this.openToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
			this.openToolStripMenuItem.Text = "Open";
			// 
			// removeToolStripMenuItem
			// 
			this.removeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("removeToolStripMenuItem.Image")));
			this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
			this.removeToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
			this.removeToolStripMenuItem.Text = "Remove";
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.IsSplitterFixed = true;
			this.splitContainer1.Location = new System.Drawing.Point(2, 2);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.AutoScroll = true;
			this.splitContainer1.Panel2Collapsed = true;
			this.splitContainer1.Panel2MinSize = 150;
			this.splitContainer1.Size = new System.Drawing.Size(1020, 668);
			this.splitContainer1.SplitterDistance = 25;
			this.splitContainer1.SplitterWidth = 2;
			this.splitContainer1.TabIndex = 2;
			// 
			// ultraToolTipManager1
			// 
			this.ultraToolTipManager1.ContainingControl = this;
			this.ultraToolTipManager1.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.BalloonTip;
			this.ultraToolTipManager1.InitialDelay = 100;
			// 
			// _DocumentBase_Toolbars_Dock_Area_Left
			// 
			this._DocumentBase_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._DocumentBase_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.White;
			this._DocumentBase_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._DocumentBase_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._DocumentBase_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(2, 2);
			this._DocumentBase_Toolbars_Dock_Area_Left.Name = "_DocumentBase_Toolbars_Dock_Area_Left";
			this._DocumentBase_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 668);
			this._DocumentBase_Toolbars_Dock_Area_Left.ToolbarsManager = this.documentToolbarsManager;
			// 
			// _DocumentBase_Toolbars_Dock_Area_Right
			// 
			this._DocumentBase_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._DocumentBase_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.White;
			this._DocumentBase_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._DocumentBase_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._DocumentBase_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1022, 2);
			this._DocumentBase_Toolbars_Dock_Area_Right.Name = "_DocumentBase_Toolbars_Dock_Area_Right";
			this._DocumentBase_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 668);
			this._DocumentBase_Toolbars_Dock_Area_Right.ToolbarsManager = this.documentToolbarsManager;
			// 
			// _DocumentBase_Toolbars_Dock_Area_Top
			// 
			this._DocumentBase_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._DocumentBase_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.White;
			this._DocumentBase_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._DocumentBase_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._DocumentBase_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(2, 2);
			this._DocumentBase_Toolbars_Dock_Area_Top.Name = "_DocumentBase_Toolbars_Dock_Area_Top";
			this._DocumentBase_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1020, 0);
			this._DocumentBase_Toolbars_Dock_Area_Top.ToolbarsManager = this.documentToolbarsManager;
			// 
			// _DocumentBase_Toolbars_Dock_Area_Bottom
			// 
			this._DocumentBase_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._DocumentBase_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.White;
			this._DocumentBase_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._DocumentBase_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._DocumentBase_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(2, 670);
			this._DocumentBase_Toolbars_Dock_Area_Bottom.Name = "_DocumentBase_Toolbars_Dock_Area_Bottom";
			this._DocumentBase_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1020, 0);
			this._DocumentBase_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.documentToolbarsManager;
			// 
			// displayUnitsTextLabel
			// 
			this.displayUnitsTextLabel.Size = new Size(155, 25);
			this.displayUnitsTextLabel.Location = new Point(10, 0);
			this.displayUnitsTextLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.displayUnitsTextLabel.Text = " Display Units (mm, gm)";
			this.displayUnitsTextLabel.Appearance.TextHAlign = HAlign.Center;
			this.displayUnitsTextLabel.Appearance.TextVAlign = VAlign.Middle;
			this.displayUnitsTextLabel.Click += new EventHandler(this.SetPropertyPanelVisibleState);
			this.displayUnitsTextLabel.MouseHover += new EventHandler(this.SetHoverBGColorForDisplayUnitsPanel);
			this.displayUnitsTextLabel.MouseLeave += new EventHandler(this.SetDefaultBGColorForDisplayUnitsPanel);

			Appearance displayUnitHoverAppearance = new Appearance();
			displayUnitHoverAppearance.Image = Properties.Resources.DropUp;
			this.displayUnitsImageLabel.Appearance = displayUnitHoverAppearance;
			this.displayUnitsImageLabel.Size = new Size(30, 25);
			this.displayUnitsImageLabel.Location = new Point(167, 3);
			this.displayUnitsImageLabel.Appearance.ImageHAlign = HAlign.Center;
			this.displayUnitsImageLabel.Appearance.ImageVAlign = VAlign.Middle;
			this.displayUnitsImageLabel.Click += new EventHandler(this.SetPropertyPanelVisibleState);
			this.displayUnitsImageLabel.MouseHover += new EventHandler(this.SetHoverBGColorForDisplayUnitsPanel);
			this.displayUnitsImageLabel.MouseLeave += new EventHandler(this.SetDefaultBGColorForDisplayUnitsPanel);

			this.displayUnitsPanel.Size = new Size(202, 25);
			this.displayUnitsPanel.Location = new Point(4, 837);
			this.displayUnitsPanel.BorderStyle = BorderStyle.FixedSingle;
			this.displayUnitsPanel.Controls.Add(displayUnitsTextLabel);
			this.displayUnitsPanel.Controls.Add(displayUnitsImageLabel);
			this.displayUnitsPanel.Click += new EventHandler(this.SetPropertyPanelVisibleState);
			this.displayUnitsPanel.MouseHover += new EventHandler(this.SetHoverBGColorForDisplayUnitsPanel);
			this.displayUnitsPanel.MouseLeave += new EventHandler(this.SetDefaultBGColorForDisplayUnitsPanel);
			displayUnitsPanel.BringToFront();

			// 
			// CADDocumentBase
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(1024, 672);
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.drarinixAttachmentstabListView);
			this.Controls.Add(_DocumentBase_Toolbars_Dock_Area_Left);
			this.Controls.Add(_DocumentBase_Toolbars_Dock_Area_Right);
			this.Controls.Add(_DocumentBase_Toolbars_Dock_Area_Bottom);
			this.Controls.Add(_DocumentBase_Toolbars_Dock_Area_Top);
			this.Name = "CADDocumentBase";
			this.Load += new System.EventHandler(this.CADDocumentBase_Load);
			
			this.propertyPanel.ResumeLayout(false);
			this.propertyPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.drarinixDecimalPlacesComboBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.drarinixAngularUnitComboBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.drarinixLinearUnitComboBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.drarinixAttachmentstabListView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ReferencesListView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.EntityToolbarsManager)).EndInit();
			this.ultraTabSharedControlsPage1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.LayersListView)).EndInit();
			this.searchPanel.ResumeLayout(false);
			this.searchPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.drarinixEntityListView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.drarinixSearchEditBox)).EndInit();
			this.splitContainer2.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
			this.splitContainer2.ResumeLayout(false);
			this.modelTreePanelContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_LeftPaneContainer)).EndInit();
			this.m_LeftPaneContainer.ResumeLayout(false);
			this.drarinixTreeHeaderLabel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.documentToolbarsManager)).EndInit();
			this.dummyfeaturepanel.ClientArea.ResumeLayout(false);
			this.dummyfeaturepanel.ClientArea.PerformLayout();
			this.dummyfeaturepanel.ResumeLayout(false);
			this.dummyfeaturepanel.PerformLayout();
			this.featureBasePanel.ClientArea.ResumeLayout(false);
			this.featureBasePanel.ResumeLayout(false);
			this.featureBasePanel.PerformLayout();
			
			this.featureBaseHeader.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.FeatureImgPicBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Help_CloseGrpBox)).EndInit();
			this.Help_CloseGrpBox.ResumeLayout(false);
			
			this.m_displayPanel.ResumeLayout(false);
			
			this.contextMenuStrip1.ResumeLayout(false);
			
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion Methods

		#region Fields

		DocumentContainer documentContainer1;
		private DRARINIXLabel displayPanelHeader;

		#endregion Fields
	}
}
