namespace DRARINIX.CADDocuments
{
    partial class CADSettingsUI
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CADSettingsUI));
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem18 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem19 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem20 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem21 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem22 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem23 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem24 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem25 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem26 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem27 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem28 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem29 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem30 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem31 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem32 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem33 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem34 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem35 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem36 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem37 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem38 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem39 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem40 = new Infragistics.Win.ValueListItem();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.drarinixTabControl2 = new DRARINIX.LorlaLio.DRARINIXTabControl();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.MngAssociationLabel = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.MngFileAssosicationBtn = new DRARINIX.LorlaLio.DRARINIXButton();
            this.drarinixGroupBox1 = new DRARINIX.LorlaLio.DRARINIXGroupBox();
            this.BackGrndClrGrpBox = new DRARINIX.LorlaLio.DRARINIXGroupBox();
            this.TopcolorPicker = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.BottomcolorPicker = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.BackGrndClrRB = new DRARINIX.LorlaLio.DRARINIXRadioButton();
            this.TopClrLabel = new System.Windows.Forms.Label();
            this.BtmClrLabel = new System.Windows.Forms.Label();
            this.DrawingDocBackGrndClrGrpBox = new DRARINIX.LorlaLio.DRARINIXGroupBox();
            this.DrawingDocBackGrndClrRB = new DRARINIX.LorlaLio.DRARINIXRadioButton();
            this.DrawingDocTopcolorPicker = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.DrawingDocBottomcolorPicker = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.DrawingDocTopClrLabel = new System.Windows.Forms.Label();
            this.DrawingDocBtmClrLabel = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.drarinixLabel6 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.verticalCB = new DRARINIX.LorlaLio.DRARINIXComboBox();
            this.horizontalCB = new DRARINIX.LorlaLio.DRARINIXComboBox();
            this.drarinixLabel3 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.selectCB = new DRARINIX.LorlaLio.DRARINIXComboBox();
            this.StandardViewRB = new DRARINIX.LorlaLio.DRARINIXRadioButton();
            this.ccemodeltreeGroupBox = new DRARINIX.LorlaLio.DRARINIXGroupBox();
            this.drarinixModelTreeCheckBox = new DRARINIX.LorlaLio.DRARINIXCheckBox();
            this.drarinixShowOnlyAsmStructureCheckBox = new DRARINIX.LorlaLio.DRARINIXCheckBox();
            this.drarinixGroupBox2 = new DRARINIX.LorlaLio.DRARINIXGroupBox();
            this.unitsInfoPicBox = new System.Windows.Forms.PictureBox();
            this.drarinixLabel4 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixDefaultDocumentUnitsComboBox = new DRARINIX.LorlaLio.DRARINIXComboBox();
            this.drarinixDecimalUnitComboBox = new DRARINIX.LorlaLio.DRARINIXComboBox();
            this.drarinixLabel2 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel5 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.camToolBarDockPosComboBox = new DRARINIX.LorlaLio.DRARINIXComboBox();
            this.drarinixTitleLabel1 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.stlbLbl = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.Colorlabel = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.stlBColorSchemeComboBox = new DRARINIX.LorlaLio.DRARINIXComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl1)).BeginInit();
            this.drarinixTabControl1.SuspendLayout();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl2)).BeginInit();
            this.drarinixTabControl2.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixGroupBox1)).BeginInit();
            this.drarinixGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TopcolorPicker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomcolorPicker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DrawingDocTopcolorPicker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DrawingDocBottomcolorPicker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackGrndClrGrpBox)).BeginInit();
            this.BackGrndClrGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DrawingDocBackGrndClrGrpBox)).BeginInit();
            this.DrawingDocBackGrndClrGrpBox.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.verticalCB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.horizontalCB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectCB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StandardViewRB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackGrndClrRB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DrawingDocBackGrndClrRB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ccemodeltreeGroupBox)).BeginInit();
            this.ccemodeltreeGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixModelTreeCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixShowOnlyAsmStructureCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixGroupBox2)).BeginInit();
            this.drarinixGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.unitsInfoPicBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixDefaultDocumentUnitsComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixDecimalUnitComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.camToolBarDockPosComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stlBColorSchemeComboBox)).BeginInit();
            this.SuspendLayout();
            // 
            // drarinixButtonFinish
            // 
            this.drarinixButtonFinish.Location = new System.Drawing.Point(441, 394);
            // 
            // drarinixButtonPrev
            // 
            this.drarinixButtonPrev.Location = new System.Drawing.Point(269, 394);
            // 
            // drarinixButtonNext
            // 
            this.drarinixButtonNext.Location = new System.Drawing.Point(355, 394);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(458, 350);
            // 
            // drarinixTabControl1
            // 
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.drarinixTabControl1.Location = new System.Drawing.Point(75, 0);
            this.drarinixTabControl1.Size = new System.Drawing.Size(508, 485);
            this.drarinixTabControl1.TabPageMargins.ForceSerialization = true;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "tab1";
            this.drarinixTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1});
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl1, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabSharedControlsPage1, 0);
            // 
            // drarinixLabel1
            // 
            this.drarinixLabel1.Location = new System.Drawing.Point(0, 363);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.pictureBox1);
            this.ultraTabPageControl1.Controls.Add(this.drarinixTabControl2);
            this.ultraTabPageControl1.Controls.Add(this.drarinixTitleLabel1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(508, 485);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(1, 7);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(60, 60);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 13;
            this.pictureBox1.TabStop = false;
            // 
            // drarinixTabControl2
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.drarinixTabControl2.Appearance = appearance1;
            this.drarinixTabControl2.Controls.Add(this.ultraTabSharedControlsPage2);
            this.drarinixTabControl2.Controls.Add(this.ultraTabPageControl3);
            this.drarinixTabControl2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixTabControl2.Location = new System.Drawing.Point(15, 70);
            this.drarinixTabControl2.Name = "drarinixTabControl2";
            this.drarinixTabControl2.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.drarinixTabControl2.Size = new System.Drawing.Size(478, 412);
            this.drarinixTabControl2.TabIndex = 15;
            this.drarinixTabControl2.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.SingleRowSizeToFit;
            ultraTab2.Key = "Viewer";
            ultraTab2.TabPage = this.ultraTabPageControl3;
            ultraTab2.Text = "Viewer";
            this.drarinixTabControl2.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab2});
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(424, 244);
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.stlbLbl);
            this.ultraTabPageControl3.Controls.Add(this.Colorlabel);
            this.ultraTabPageControl3.Controls.Add(this.stlBColorSchemeComboBox);
            this.ultraTabPageControl3.Controls.Add(this.MngAssociationLabel);
            this.ultraTabPageControl3.Controls.Add(this.MngFileAssosicationBtn);
            this.ultraTabPageControl3.Controls.Add(this.drarinixGroupBox1);
            this.ultraTabPageControl3.Controls.Add(this.BackGrndClrGrpBox);
            this.ultraTabPageControl3.Controls.Add(this.DrawingDocBackGrndClrGrpBox);
            this.ultraTabPageControl3.Controls.Add(this.ccemodeltreeGroupBox);
            this.ultraTabPageControl3.Controls.Add(this.drarinixGroupBox2);
            this.ultraTabPageControl3.Controls.Add(this.drarinixLabel5);
            this.ultraTabPageControl3.Controls.Add(this.camToolBarDockPosComboBox);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(1, 3);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(474, 412);
            // 
            // MngAssociationLabel
            // 
            appearance2.TextHAlignAsString = "Left";
            appearance2.TextVAlignAsString = "Middle";
            this.MngAssociationLabel.Appearance = appearance2;
            this.MngAssociationLabel.Location = new System.Drawing.Point(8, 357);
            this.MngAssociationLabel.Name = "MngAssociationLabel";
            this.MngAssociationLabel.Size = new System.Drawing.Size(270, 20);
            this.MngAssociationLabel.TabIndex = 6;
            this.MngAssociationLabel.Text = "To add/view file associations with ";
            // 
            // MngFileAssosicationBtn
            // 
            this.MngFileAssosicationBtn.Location = new System.Drawing.Point(326, 355);
            this.MngFileAssosicationBtn.Name = "MngFileAssosicationBtn";
            this.MngFileAssosicationBtn.Size = new System.Drawing.Size(140, 26);
            this.MngFileAssosicationBtn.TabIndex = 5;
            this.MngFileAssosicationBtn.Text = "Manage associations";
            this.MngFileAssosicationBtn.Click += new System.EventHandler(this.MngFileAssosicationBtn_Click);
            // 
            // drarinixGroupBox1
            // 
            this.drarinixGroupBox1.Controls.Add(this.panel1);
            this.drarinixGroupBox1.Controls.Add(this.selectCB);
            this.drarinixGroupBox1.Controls.Add(this.StandardViewRB);
            appearance3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(70)))), ((int)(((byte)(213)))));
            this.drarinixGroupBox1.HeaderAppearance = appearance3;
            this.drarinixGroupBox1.Location = new System.Drawing.Point(8, 75);
            this.drarinixGroupBox1.Name = "drarinixGroupBox1";
            this.drarinixGroupBox1.Size = new System.Drawing.Size(458, 72);
            this.drarinixGroupBox1.TabIndex = 4;
            this.drarinixGroupBox1.Text = "Standard View Orientation";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.drarinixLabel6);
            this.panel1.Controls.Add(this.verticalCB);
            this.panel1.Controls.Add(this.horizontalCB);
            this.panel1.Controls.Add(this.drarinixLabel3);
            this.panel1.Enabled = false;
            this.panel1.Location = new System.Drawing.Point(137, 41);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(213, 28);
            this.panel1.TabIndex = 11;
            // 
            // drarinixLabel6
            // 
            appearance4.TextHAlignAsString = "Left";
            appearance4.TextVAlignAsString = "Middle";
            this.drarinixLabel6.Appearance = appearance4;
            this.drarinixLabel6.Location = new System.Drawing.Point(5, 4);
            this.drarinixLabel6.Name = "drarinixLabel6";
            this.drarinixLabel6.Size = new System.Drawing.Size(61, 20);
            this.drarinixLabel6.TabIndex = 18;
            this.drarinixLabel6.Text = "Horizontal";
            // 
            // verticalCB
            // 
            this.verticalCB.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.verticalCB.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem1.DataValue = "inch";
            valueListItem1.DisplayText = "+Y";
            valueListItem2.DataValue = "m";
            valueListItem2.DisplayText = "-Y";
            valueListItem3.DataValue = "ValueListItem4";
            valueListItem3.DisplayText = "+Z";
            valueListItem4.DataValue = "ValueListItem5";
            valueListItem4.DisplayText = "-Z";
            this.verticalCB.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4});
            this.verticalCB.Location = new System.Drawing.Point(161, 4);
            this.verticalCB.Name = "verticalCB";
            this.verticalCB.Size = new System.Drawing.Size(37, 21);
            this.verticalCB.TabIndex = 17;
            this.verticalCB.Tag = "";
            this.verticalCB.Text = "+Y";
            // 
            // horizontalCB
            // 
            this.horizontalCB.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.horizontalCB.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem5.DataValue = "mm";
            valueListItem5.DisplayText = "+X";
            valueListItem6.DataValue = "cm";
            valueListItem6.DisplayText = "-X";
            valueListItem7.DataValue = "inch";
            valueListItem7.DisplayText = "+Y";
            valueListItem8.DataValue = "m";
            valueListItem8.DisplayText = "-Y";
            valueListItem9.DataValue = "ValueListItem4";
            valueListItem9.DisplayText = "+Z";
            valueListItem10.DataValue = "ValueListItem5";
            valueListItem10.DisplayText = "-Z";
            this.horizontalCB.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem6,
            valueListItem7,
            valueListItem8,
            valueListItem9,
            valueListItem10});
            this.horizontalCB.Location = new System.Drawing.Point(66, 4);
            this.horizontalCB.Name = "horizontalCB";
            this.horizontalCB.Size = new System.Drawing.Size(37, 21);
            this.horizontalCB.TabIndex = 16;
            this.horizontalCB.Text = "+X";
            this.horizontalCB.ValueChanged += new System.EventHandler(this.horizontalCB_ValueChanged);
            // 
            // drarinixLabel3
            // 
            appearance5.TextHAlignAsString = "Left";
            appearance5.TextVAlignAsString = "Middle";
            this.drarinixLabel3.Appearance = appearance5;
            this.drarinixLabel3.Location = new System.Drawing.Point(111, 4);
            this.drarinixLabel3.Name = "drarinixLabel3";
            this.drarinixLabel3.Size = new System.Drawing.Size(61, 20);
            this.drarinixLabel3.TabIndex = 15;
            this.drarinixLabel3.Text = "Vertical";
            // 
            // selectCB
            // 
            this.selectCB.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.selectCB.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem11.DataValue = "m";
            valueListItem11.DisplayText = "Solidworks";
            valueListItem12.DataValue = "ValueListItem1";
            valueListItem12.DisplayText = "NX";
            valueListItem13.DataValue = "ValueListItem2";
            valueListItem13.DisplayText = "Catia V5";
            valueListItem14.DataValue = "ValueListItem3";
            valueListItem14.DisplayText = "Pro E";
            this.selectCB.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem11,
            valueListItem12,
            valueListItem13,
            valueListItem14});
            this.selectCB.Location = new System.Drawing.Point(203, 15);
            this.selectCB.Name = "selectCB";
            this.selectCB.Size = new System.Drawing.Size(132, 21);
            this.selectCB.TabIndex = 10;
            this.selectCB.Text = "Solidworks";
            // 
            // StandardViewRB
            // 
            this.StandardViewRB.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem15.DataValue = "Default Item";
            valueListItem15.DisplayText = " Use default view orientation of ";
            valueListItem16.DataValue = "ValueListItem1";
            valueListItem16.DisplayText = " Define Front view";
            this.StandardViewRB.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem15,
            valueListItem16});
            this.StandardViewRB.ItemSpacingHorizontal = 80;
            this.StandardViewRB.ItemSpacingVertical = 15;
            this.StandardViewRB.Location = new System.Drawing.Point(22, 13);
            this.StandardViewRB.Name = "StandardViewRB";
            this.StandardViewRB.Size = new System.Drawing.Size(174, 53);
            this.StandardViewRB.TabIndex = 0;
            this.StandardViewRB.ValueChanged += new System.EventHandler(this.StandardViewRB_ValueChanged);
            // 
            // BackGrndClrGrpBox
            // 
            this.BackGrndClrGrpBox.Controls.Add(this.TopClrLabel);
            this.BackGrndClrGrpBox.Controls.Add(this.BtmClrLabel);
            this.BackGrndClrGrpBox.Controls.Add(this.TopcolorPicker);
            this.BackGrndClrGrpBox.Controls.Add(this.BottomcolorPicker);
            this.BackGrndClrGrpBox.Controls.Add(this.BackGrndClrRB);
            this.BackGrndClrGrpBox.HeaderAppearance = appearance3;
            this.BackGrndClrGrpBox.Location = new System.Drawing.Point(8, 152);
            this.BackGrndClrGrpBox.Name = "BackGrndClrGrpBox";
            this.BackGrndClrGrpBox.Size = new System.Drawing.Size(458, 68);
            this.BackGrndClrGrpBox.Text = "3D Document Background Color";
            // 
            // TopClrLabel
            // 
            this.TopClrLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TopClrLabel.Location = new System.Drawing.Point(168, 40);
            this.TopClrLabel.Name = "TopClrLabel";
            this.TopClrLabel.Size = new System.Drawing.Size(30, 20);
            this.TopClrLabel.Text = "Top";
            this.TopClrLabel.ForeColor = System.Drawing.Color.Black;
            // 
            // TopcolorPicker
            // 
            this.TopcolorPicker.Color = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.TopcolorPicker.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.TopcolorPicker.Location = new System.Drawing.Point(202, 40);
            this.TopcolorPicker.Name = "TopcolorPicker";
            this.TopcolorPicker.Size = new System.Drawing.Size(38, 18);
            this.TopcolorPicker.Text = "Blue";
            // 
            // BtmClrLabel
            // 
            this.BtmClrLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtmClrLabel.Location = new System.Drawing.Point(252, 40);
            this.BtmClrLabel.Name = "BtmClrLabel";
            this.BtmClrLabel.Size = new System.Drawing.Size(41, 20);
            this.BtmClrLabel.Text = "Bottom";
            this.BtmClrLabel.ForeColor = System.Drawing.Color.Black;
            // 
            // BottomcolorPicker
            // 
            this.BottomcolorPicker.Color = System.Drawing.Color.White;
            this.BottomcolorPicker.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.BottomcolorPicker.Location = new System.Drawing.Point(297, 40);
            this.BottomcolorPicker.Name = "BottomcolorPicker";
            this.BottomcolorPicker.Size = new System.Drawing.Size(38, 18);
            this.BottomcolorPicker.Text = "Blue";
            // 
            // BackGrndClrRB
            // 
            this.BackGrndClrRB.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem37.DataValue = "Default Item";
            valueListItem37.DisplayText = " Use default colors applied by ";
            valueListItem38.DataValue = "ValueListItem1";
            valueListItem38.DisplayText = " Specify colors ";
            this.BackGrndClrRB.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem37,
            valueListItem38});
            this.BackGrndClrRB.ItemSpacingHorizontal = 50;
            this.BackGrndClrRB.ItemSpacingVertical = 10;
            this.BackGrndClrRB.Location = new System.Drawing.Point(18, 15);
            this.BackGrndClrRB.Name = "BackGrndClrRB";
            this.BackGrndClrRB.Size = new System.Drawing.Size(234, 50);
            // 
            // DrawingDocBackGrndClrGrpBox
            // 
            this.DrawingDocBackGrndClrGrpBox.Controls.Add(this.DrawingDocTopClrLabel);
            this.DrawingDocBackGrndClrGrpBox.Controls.Add(this.DrawingDocBtmClrLabel);
            this.DrawingDocBackGrndClrGrpBox.Controls.Add(this.DrawingDocTopcolorPicker);
            this.DrawingDocBackGrndClrGrpBox.Controls.Add(this.DrawingDocBottomcolorPicker);
            this.DrawingDocBackGrndClrGrpBox.Controls.Add(this.DrawingDocBackGrndClrRB);
            this.DrawingDocBackGrndClrGrpBox.HeaderAppearance = appearance3;
            this.DrawingDocBackGrndClrGrpBox.Location = new System.Drawing.Point(8, 225);
            this.DrawingDocBackGrndClrGrpBox.Name = "DrawingDocBackGrndClrGrpBox";
            this.DrawingDocBackGrndClrGrpBox.Size = new System.Drawing.Size(458, 68);
            this.DrawingDocBackGrndClrGrpBox.Text = "2D Document Background Color";
            // 
            // DrawingDocBackGrndClrRB
            // 
            this.DrawingDocBackGrndClrRB.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem39.DataValue = "Default Item";
            valueListItem39.DisplayText = " Use default colors applied by ";
            valueListItem40.DataValue = "ValueListItem1";
            valueListItem40.DisplayText = " Specify colors ";
            this.DrawingDocBackGrndClrRB.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem39,
            valueListItem40});
            this.DrawingDocBackGrndClrRB.ItemSpacingHorizontal = 50;
            this.DrawingDocBackGrndClrRB.ItemSpacingVertical = 10;
            this.DrawingDocBackGrndClrRB.Location = new System.Drawing.Point(18, 15);
            this.DrawingDocBackGrndClrRB.Name = "DrawingDocBackGrndClrRB";
            this.DrawingDocBackGrndClrRB.Size = new System.Drawing.Size(234, 50);
            // 
            // DrawingDocTopClrLabel
            // 
            this.DrawingDocTopClrLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DrawingDocTopClrLabel.Location = new System.Drawing.Point(168, 40);
            this.DrawingDocTopClrLabel.Name = "DrawingDocTopClrLabel";
            this.DrawingDocTopClrLabel.Size = new System.Drawing.Size(30, 20);
            this.DrawingDocTopClrLabel.Text = "Top";
            this.DrawingDocTopClrLabel.ForeColor = System.Drawing.Color.Black;
            // 
            // DrawingDocTopcolorPicker
            // 
            this.DrawingDocTopcolorPicker.Color = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.DrawingDocTopcolorPicker.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.DrawingDocTopcolorPicker.Location = new System.Drawing.Point(202, 40);
            this.DrawingDocTopcolorPicker.Name = "DrawingDocTopcolorPicker";
            this.DrawingDocTopcolorPicker.Size = new System.Drawing.Size(38, 18);
            this.DrawingDocTopcolorPicker.Text = "Blue";
            // 
            // DrawingDocBtmClrLabel
            // 
            this.DrawingDocBtmClrLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DrawingDocBtmClrLabel.Location = new System.Drawing.Point(252, 40);
            this.DrawingDocBtmClrLabel.Name = "DrawingDocBtmClrLabel";
            this.DrawingDocBtmClrLabel.Size = new System.Drawing.Size(41, 20);
            this.DrawingDocBtmClrLabel.Text = "Bottom";
            this.DrawingDocBtmClrLabel.ForeColor = System.Drawing.Color.Black;
            // 
            // DrawingDocBottomcolorPicker
            // 
            this.DrawingDocBottomcolorPicker.Color = System.Drawing.Color.White;
            this.DrawingDocBottomcolorPicker.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.DrawingDocBottomcolorPicker.Location = new System.Drawing.Point(297, 40);
            this.DrawingDocBottomcolorPicker.Name = "DrawingDocBottomcolorPicker";
            this.DrawingDocBottomcolorPicker.Size = new System.Drawing.Size(38, 18);
            this.DrawingDocBottomcolorPicker.Text = "Blue";
            // 
            // ccemodeltreeGroupBox
            // 
            this.ccemodeltreeGroupBox.Controls.Add(this.drarinixModelTreeCheckBox);
            this.ccemodeltreeGroupBox.Controls.Add(this.drarinixShowOnlyAsmStructureCheckBox);
            appearance6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(70)))), ((int)(((byte)(213)))));
            this.ccemodeltreeGroupBox.HeaderAppearance = appearance6;
            this.ccemodeltreeGroupBox.Location = new System.Drawing.Point(8, 5);
            this.ccemodeltreeGroupBox.Name = "ccemodeltreeGroupBox";
            this.ccemodeltreeGroupBox.Size = new System.Drawing.Size(224, 70);
            this.ccemodeltreeGroupBox.TabIndex = 3;
            this.ccemodeltreeGroupBox.Text = "Model Tree";
            // 
            // drarinixModelTreeCheckBox
            // 
            this.drarinixModelTreeCheckBox.Location = new System.Drawing.Point(16, 22);
            this.drarinixModelTreeCheckBox.Name = "drarinixModelTreeCheckBox";
            this.drarinixModelTreeCheckBox.Size = new System.Drawing.Size(114, 14);
            this.drarinixModelTreeCheckBox.TabIndex = 0;
            this.drarinixModelTreeCheckBox.Text = "Show Model Tree.";
            // 
            // drarinixShowOnlyAsmStructureCheckBox
            // 
            this.drarinixShowOnlyAsmStructureCheckBox.Location = new System.Drawing.Point(16, 42);
            this.drarinixShowOnlyAsmStructureCheckBox.Name = "drarinixShowOnlyAsmStructureCheckBox";
            this.drarinixShowOnlyAsmStructureCheckBox.Size = new System.Drawing.Size(200, 14);
            this.drarinixShowOnlyAsmStructureCheckBox.TabIndex = 0;
            this.drarinixShowOnlyAsmStructureCheckBox.Text = "Show only Assembly Structure";
            // 
            // drarinixGroupBox2
            // 
            this.drarinixGroupBox2.Controls.Add(this.unitsInfoPicBox);
            this.drarinixGroupBox2.Controls.Add(this.drarinixLabel4);
            this.drarinixGroupBox2.Controls.Add(this.drarinixDefaultDocumentUnitsComboBox);
            this.drarinixGroupBox2.Controls.Add(this.drarinixDecimalUnitComboBox);
            this.drarinixGroupBox2.Controls.Add(this.drarinixLabel2);
            appearance7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(70)))), ((int)(((byte)(213)))));
            this.drarinixGroupBox2.HeaderAppearance = appearance7;
            this.drarinixGroupBox2.Location = new System.Drawing.Point(238, 5);
            this.drarinixGroupBox2.Name = "drarinixGroupBox2";
            this.drarinixGroupBox2.Size = new System.Drawing.Size(228, 70);
            this.drarinixGroupBox2.TabIndex = 2;
            this.drarinixGroupBox2.Text = "Units";
            // 
            // unitsInfoPicBox
            // 
            this.unitsInfoPicBox.Image = ((System.Drawing.Image)(resources.GetObject("infoPicBox.Image")));
            this.unitsInfoPicBox.Location = new System.Drawing.Point(170, 17);
            this.unitsInfoPicBox.Name = "infoPicBox";
            this.unitsInfoPicBox.Size = new System.Drawing.Size(20, 20);
            this.unitsInfoPicBox.TabIndex = 5;
            this.unitsInfoPicBox.TabStop = false;
            this.toolTip1.SetToolTip(this.unitsInfoPicBox, "Units to be used when not defined in file");
            this.unitsInfoPicBox.Click += new System.EventHandler(this.infoPicBox_Click);
            // 
            // drarinixLabel4
            // 
            appearance8.TextHAlignAsString = "Left";
            appearance8.TextVAlignAsString = "Middle";
            this.drarinixLabel4.Appearance = appearance8;
            this.drarinixLabel4.Location = new System.Drawing.Point(12, 17);
            this.drarinixLabel4.Name = "drarinixLabel4";
            this.drarinixLabel4.Size = new System.Drawing.Size(92, 20);
            this.drarinixLabel4.TabIndex = 4;
            this.drarinixLabel4.Text = "Default units      :";
            // 
            // drarinixDefaultDocumentUnitsComboBox
            // 
            this.drarinixDefaultDocumentUnitsComboBox.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.drarinixDefaultDocumentUnitsComboBox.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem17.DataValue = "mm";
            valueListItem17.DisplayText = "mm";
            valueListItem18.DataValue = "inch";
            valueListItem18.DisplayText = "inch";
            valueListItem19.DataValue = "cm";
            valueListItem19.DisplayText = "cm";
            valueListItem20.DataValue = "m";
            valueListItem20.DisplayText = "m";
            this.drarinixDefaultDocumentUnitsComboBox.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem17,
            valueListItem18,
            valueListItem19,
            valueListItem20});
            this.drarinixDefaultDocumentUnitsComboBox.Location = new System.Drawing.Point(108, 17);
            this.drarinixDefaultDocumentUnitsComboBox.Name = "drarinixDefaultDocumentUnitsComboBox";
            this.drarinixDefaultDocumentUnitsComboBox.Size = new System.Drawing.Size(55, 21);
            this.drarinixDefaultDocumentUnitsComboBox.TabIndex = 3;
            this.drarinixDefaultDocumentUnitsComboBox.Text = "mm";
            // 
            // drarinixDecimalUnitComboBox
            // 
            this.drarinixDecimalUnitComboBox.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.drarinixDecimalUnitComboBox.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem21.DataValue = "ValueListItem0";
            valueListItem21.DisplayText = "0";
            valueListItem22.DataValue = "ValueListItem1";
            valueListItem22.DisplayText = "1";
            valueListItem23.DataValue = "ValueListItem2";
            valueListItem23.DisplayText = "2";
            valueListItem24.DataValue = "ValueListItem3";
            valueListItem24.DisplayText = "3";
            valueListItem25.DataValue = "ValueListItem4";
            valueListItem25.DisplayText = "4";
            valueListItem26.DataValue = "ValueListItem5";
            valueListItem26.DisplayText = "5";
            valueListItem27.DataValue = "ValueListItem6";
            valueListItem27.DisplayText = "6";
            valueListItem28.DataValue = "ValueListItem7";
            valueListItem28.DisplayText = "7";
            valueListItem29.DataValue = "ValueListItem8";
            valueListItem29.DisplayText = "8";
            this.drarinixDecimalUnitComboBox.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem21,
            valueListItem22,
            valueListItem23,
            valueListItem24,
            valueListItem25,
            valueListItem26,
            valueListItem27,
            valueListItem28,
            valueListItem29});
            this.drarinixDecimalUnitComboBox.Location = new System.Drawing.Point(110, 43);
            this.drarinixDecimalUnitComboBox.Name = "drarinixDecimalUnitComboBox";
            this.drarinixDecimalUnitComboBox.Size = new System.Drawing.Size(40, 21);
            this.drarinixDecimalUnitComboBox.TabIndex = 2;
            // 
            // drarinixLabel2
            // 
            appearance9.TextHAlignAsString = "Left";
            appearance9.TextVAlignAsString = "Middle";
            this.drarinixLabel2.Appearance = appearance9;
            this.drarinixLabel2.Location = new System.Drawing.Point(12, 43);
            this.drarinixLabel2.Name = "drarinixLabel2";
            this.drarinixLabel2.Size = new System.Drawing.Size(92, 20);
            this.drarinixLabel2.TabIndex = 1;
            this.drarinixLabel2.Text = "Decimal places  :";
            // 
            // drarinixLabel5
            // 
            this.drarinixLabel5.Appearance = appearance8;
            this.drarinixLabel5.Location = new System.Drawing.Point(8, 330);
            this.drarinixLabel5.Name = "drarinixLabel5";
            this.drarinixLabel5.Size = new System.Drawing.Size(135, 20);
            this.drarinixLabel5.TabIndex = 0;
            this.drarinixLabel5.Text = "Camera toolbar Position :";
            // 
            // camToolBarDockPosComboBox
            // 
            this.camToolBarDockPosComboBox.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.camToolBarDockPosComboBox.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem30.DataValue = "Top";
            valueListItem30.DisplayText = "Top";
            valueListItem31.DataValue = "Bottom";
            valueListItem31.DisplayText = "Bottom";
            valueListItem32.DataValue = "Left";
            valueListItem32.DisplayText = "Left";
            valueListItem33.DataValue = "Right";
            valueListItem33.DisplayText = "Right";
            this.camToolBarDockPosComboBox.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem30,
            valueListItem31,
            valueListItem32,
            valueListItem33});
            this.camToolBarDockPosComboBox.Location = new System.Drawing.Point(164, 330);
            this.camToolBarDockPosComboBox.Name = "camToolBarDockPosComboBox";
            this.camToolBarDockPosComboBox.Size = new System.Drawing.Size(60, 21);
            this.camToolBarDockPosComboBox.TabIndex = 0;
            this.camToolBarDockPosComboBox.Text = "Top";
            // 
            // drarinixTitleLabel1
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            appearance10.ForeColor = System.Drawing.Color.DimGray;
            appearance10.TextVAlignAsString = "Middle";
            this.drarinixTitleLabel1.Appearance = appearance10;
            this.drarinixTitleLabel1.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixTitleLabel1.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel1.Name = "drarinixTitleLabel1";
            this.drarinixTitleLabel1.Size = new System.Drawing.Size(375, 45);
            this.drarinixTitleLabel1.TabIndex = 14;
            this.drarinixTitleLabel1.Text = "Viewer Settings";
            this.drarinixTitleLabel1.UseAppStyling = false;
            // 
            // stlbLbl
            // 
            appearance11.TextHAlignAsString = "Left";
            appearance11.TextVAlignAsString = "Middle";
            this.stlbLbl.Appearance = appearance11;
            this.stlbLbl.Location = new System.Drawing.Point(8, 300);
            this.stlbLbl.Name = "stlbLbl";
            this.stlbLbl.Size = new System.Drawing.Size(145, 20);
            this.stlbLbl.TabIndex = 7;
            this.stlbLbl.Text = "STL Binary Color Scheme :";
            // 
            // Colorlabel
            // 
            this.Colorlabel.Appearance = appearance11;
            this.Colorlabel.Location = new System.Drawing.Point(230, 300);
            this.Colorlabel.Name = "colorlabel";
            this.Colorlabel.Size = new System.Drawing.Size(200, 20);
            this.Colorlabel.TabIndex = 7;
            this.Colorlabel.Text = "(None: Colors are ignored)";
            this.Colorlabel.Visible = false;
            // 
            // stlBColorSchemeComboBox
            // 
            this.stlBColorSchemeComboBox.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.stlBColorSchemeComboBox.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem34.DataValue = "RGB";
            valueListItem34.DisplayText = "RGB";
            valueListItem35.DataValue = "BGR";
            valueListItem35.DisplayText = "BGR";
            valueListItem36.DataValue = "None";
            valueListItem36.DisplayText = "None";
            this.stlBColorSchemeComboBox.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem34,
            valueListItem35,
            valueListItem36});
            this.stlBColorSchemeComboBox.Location = new System.Drawing.Point(164, 300);
            this.stlBColorSchemeComboBox.Name = "stlBColorSchemeComboBox";
            this.stlBColorSchemeComboBox.Size = new System.Drawing.Size(60, 21);
            this.stlBColorSchemeComboBox.TabIndex = 8;
            this.stlBColorSchemeComboBox.Text = "RGB";
            this.stlBColorSchemeComboBox.ValueChanged += new System.EventHandler(this.StlBColorSchemeComboBox_ValueChanged);
            // 
            // CADSettingsUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(584, 520);
            this.Name = "CADSettingsUI";
            this.Text = "CAD Settings";
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl1)).EndInit();
            this.drarinixTabControl1.ResumeLayout(false);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl2)).EndInit();
            this.drarinixTabControl2.ResumeLayout(false);
            this.ultraTabPageControl3.ResumeLayout(false);
            this.ultraTabPageControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixGroupBox1)).EndInit();
            this.drarinixGroupBox1.ResumeLayout(false);
            this.drarinixGroupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.verticalCB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.horizontalCB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectCB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StandardViewRB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackGrndClrRB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DrawingDocBackGrndClrRB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ccemodeltreeGroupBox)).EndInit();
            this.ccemodeltreeGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.drarinixModelTreeCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixShowOnlyAsmStructureCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixGroupBox2)).EndInit();
            this.drarinixGroupBox2.ResumeLayout(false);
            this.drarinixGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.unitsInfoPicBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixDefaultDocumentUnitsComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixDecimalUnitComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.camToolBarDockPosComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stlBColorSchemeComboBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DRARINIX.LorlaLio.DRARINIXTabControl drarinixTabControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel1;
        private DRARINIX.LorlaLio.DRARINIXGroupBox drarinixGroupBox2;
        private DRARINIX.LorlaLio.DRARINIXComboBox drarinixDecimalUnitComboBox;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel2;
        private DRARINIX.LorlaLio.DRARINIXGroupBox ccemodeltreeGroupBox;
        private DRARINIX.LorlaLio.DRARINIXCheckBox drarinixModelTreeCheckBox;
        private DRARINIX.LorlaLio.DRARINIXCheckBox drarinixShowOnlyAsmStructureCheckBox;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel4;
        private DRARINIX.LorlaLio.DRARINIXComboBox drarinixDefaultDocumentUnitsComboBox;
        private DRARINIX.LorlaLio.DRARINIXGroupBox drarinixGroupBox1;
        private DRARINIX.LorlaLio.DRARINIXRadioButton StandardViewRB;
        private DRARINIX.LorlaLio.DRARINIXComboBox selectCB;
        private System.Windows.Forms.Panel panel1;
        private DRARINIX.LorlaLio.DRARINIXComboBox verticalCB;
        private DRARINIX.LorlaLio.DRARINIXComboBox horizontalCB;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel3;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel6;
        private DRARINIX.LorlaLio.DRARINIXButton MngFileAssosicationBtn;
        private DRARINIX.LorlaLio.DRARINIXLabel MngAssociationLabel;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel5;
        private DRARINIX.LorlaLio.DRARINIXComboBox camToolBarDockPosComboBox;
        private System.Windows.Forms.PictureBox unitsInfoPicBox;
        private System.Windows.Forms.ToolTip toolTip1;
        private DRARINIX.LorlaLio.DRARINIXLabel stlbLbl;
        private DRARINIX.LorlaLio.DRARINIXComboBox stlBColorSchemeComboBox;
        private DRARINIX.LorlaLio.DRARINIXLabel Colorlabel;
        private DRARINIX.LorlaLio.DRARINIXGroupBox BackGrndClrGrpBox;
        private DRARINIX.LorlaLio.DRARINIXRadioButton BackGrndClrRB;
        private System.Windows.Forms.Label TopClrLabel;
        private System.Windows.Forms.Label BtmClrLabel;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker TopcolorPicker;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker BottomcolorPicker;
        private DRARINIX.LorlaLio.DRARINIXGroupBox DrawingDocBackGrndClrGrpBox;
        private DRARINIX.LorlaLio.DRARINIXRadioButton DrawingDocBackGrndClrRB;
        private System.Windows.Forms.Label DrawingDocTopClrLabel;
        private System.Windows.Forms.Label DrawingDocBtmClrLabel;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker DrawingDocTopcolorPicker;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker DrawingDocBottomcolorPicker;
    }
}
