namespace DRARINIX.CADDocuments
{
    partial class TranslationSettingsUI
    {
       
        private System.ComponentModel.IContainer components = null;

       
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab9 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab10 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.drarinixTabControl2 = new DRARINIX.LorlaLio.DRARINIXTabControl();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixTabControl3 = new DRARINIX.LorlaLio.DRARINIXTabControl();
            this.ultraTabSharedControlsPage3 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixSaveAsCheckBox = new DRARINIX.LorlaLio.DRARINIXCheckBox();
            this.GeneralTessQualityGrpBox = new DRARINIX.LorlaLio.DRARINIXGroupBox();
            this.TessQualityNoteLabel = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel5 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel4 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.curTolEditBox = new DRARINIX.LorlaLio.DRARINIXEditBox();
            this.surfTolEditBox = new DRARINIX.LorlaLio.DRARINIXEditBox();
            this.CurTolabel = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.SufTolabel = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixJTAppendInputFileExtChkBox = new DRARINIX.LorlaLio.DRARINIXCheckBox();
            this.jtExportNoteLabel = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.JTmultiBodyoptionExpChkBox = new DRARINIX.LorlaLio.DRARINIXCheckBox();
            this.drarinixLabel7 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixFileStructureComboBox = new DRARINIX.LorlaLio.DRARINIXComboBox();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixNXAppendInputFileExtChkBox = new DRARINIX.LorlaLio.DRARINIXCheckBox();
            this.drarinixLabel6 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.NxMultiBodyCheckBox = new DRARINIX.LorlaLio.DRARINIXCheckBox();
            this.drarinixNXInstancePropertiesExtChkBox = new DRARINIX.LorlaLio.DRARINIXCheckBox();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixLabel3 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixIGESFileStructureComboBox = new DRARINIX.LorlaLio.DRARINIXComboBox();
            this.IGESNURBSCheckBox = new DRARINIX.LorlaLio.DRARINIXCheckBox();
            this.drarinixSolidAsComboBox = new DRARINIX.LorlaLio.DRARINIXComboBox();
            this.drarinixLabel2 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixLabel8 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixSTEPFileStructureComboBox = new DRARINIX.LorlaLio.DRARINIXComboBox();
            this.STEPNURBSCheckBox = new DRARINIX.LorlaLio.DRARINIXCheckBox();
            this.ultraTabPageControl8 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixSTLBColorChkBox = new DRARINIX.LorlaLio.DRARINIXCheckBox();
            this.drarinixTitleLabel1 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.ultraTabPageControl9 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.CATIAV5TessDatExportChkBox = new DRARINIX.LorlaLio.DRARINIXCheckBox();
            this.ultraTabPageControl10 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.SOLIDWORKSTessDatExportChkBox = new DRARINIX.LorlaLio.DRARINIXCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl1)).BeginInit();
            this.drarinixTabControl1.SuspendLayout();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl2)).BeginInit();
            this.drarinixTabControl2.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl3)).BeginInit();
            this.drarinixTabControl3.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixSaveAsCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GeneralTessQualityGrpBox)).BeginInit();
            this.GeneralTessQualityGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.curTolEditBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.surfTolEditBox)).BeginInit();
            this.ultraTabPageControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixJTAppendInputFileExtChkBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.JTmultiBodyoptionExpChkBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixFileStructureComboBox)).BeginInit();
            this.ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixNXAppendInputFileExtChkBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NxMultiBodyCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixNXInstancePropertiesExtChkBox)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixIGESFileStructureComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IGESNURBSCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixSolidAsComboBox)).BeginInit();
            this.ultraTabPageControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixSTEPFileStructureComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.STEPNURBSCheckBox)).BeginInit();
            this.ultraTabPageControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixSTLBColorChkBox)).BeginInit();
            this.ultraTabPageControl9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CATIAV5TessDatExportChkBox)).BeginInit();
            this.ultraTabPageControl10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SOLIDWORKSTessDatExportChkBox)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(458, 320);
            // 
            // drarinixTabControl1
            // 
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.drarinixTabControl1.Location = new System.Drawing.Point(78, 0);
            this.drarinixTabControl1.Size = new System.Drawing.Size(458, 320);
            this.drarinixTabControl1.TabPageMargins.ForceSerialization = true;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "tab1";
            this.drarinixTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1});
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl1, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabSharedControlsPage1, 0);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.pictureBox1);
            this.ultraTabPageControl1.Controls.Add(this.drarinixTabControl2);
            this.ultraTabPageControl1.Controls.Add(this.drarinixTitleLabel1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(458, 320);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(8, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(60, 60);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 16;
            this.pictureBox1.TabStop = false;
            // 
            // drarinixTabControl2
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.drarinixTabControl2.Appearance = appearance6;
            this.drarinixTabControl2.Controls.Add(this.ultraTabSharedControlsPage2);
            this.drarinixTabControl2.Controls.Add(this.ultraTabPageControl3);
            this.drarinixTabControl2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixTabControl2.Location = new System.Drawing.Point(15, 79);
            this.drarinixTabControl2.Name = "drarinixTabControl2";
            this.drarinixTabControl2.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.drarinixTabControl2.Size = new System.Drawing.Size(428, 238);
            this.drarinixTabControl2.TabIndex = 18;
            this.drarinixTabControl2.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.SingleRowFixed;
            ultraTab2.Key = "Translation";
            ultraTab2.TabPage = this.ultraTabPageControl3;
            ultraTab2.Text = "Translation";
            this.drarinixTabControl2.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab2});
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(424, 212);
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.drarinixTabControl3);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(424, 212);
            // 
            // drarinixTabControl3
            // 
            this.drarinixTabControl3.Controls.Add(this.ultraTabSharedControlsPage3);
            this.drarinixTabControl3.Controls.Add(this.ultraTabPageControl2);
            this.drarinixTabControl3.Controls.Add(this.ultraTabPageControl5);
            this.drarinixTabControl3.Controls.Add(this.ultraTabPageControl6);
            this.drarinixTabControl3.Controls.Add(this.ultraTabPageControl4);
            this.drarinixTabControl3.Controls.Add(this.ultraTabPageControl7);
            this.drarinixTabControl3.Controls.Add(this.ultraTabPageControl8);
            this.drarinixTabControl3.Controls.Add(this.ultraTabPageControl9);
            this.drarinixTabControl3.Controls.Add(this.ultraTabPageControl10);
            this.drarinixTabControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drarinixTabControl3.Location = new System.Drawing.Point(0, 0);
            this.drarinixTabControl3.Name = "drarinixTabControl3";
            this.drarinixTabControl3.SharedControlsPage = this.ultraTabSharedControlsPage3;
            this.drarinixTabControl3.Size = new System.Drawing.Size(424, 212);
            this.drarinixTabControl3.TabIndex = 0;
            ultraTab3.Key = "General";
            ultraTab3.TabPage = this.ultraTabPageControl2;
            ultraTab3.Text = "General";
            ultraTab4.Key = "IGES";
            ultraTab4.TabPage = this.ultraTabPageControl4;
            ultraTab4.Text = "IGES";
            ultraTab5.Key = "JT";
            ultraTab5.TabPage = this.ultraTabPageControl5;
            ultraTab5.Text = "JT";
            ultraTab6.Key = "NX";
            ultraTab6.TabPage = this.ultraTabPageControl6;
            ultraTab6.Text = "NX";
            ultraTab7.Key = "STEP";
            ultraTab7.TabPage = this.ultraTabPageControl7;
            ultraTab7.Text = "STEP";
            ultraTab8.Key = "STL";
            ultraTab8.TabPage = this.ultraTabPageControl8;
            ultraTab8.Text = "STL";
            ultraTab9.Key = "CATIA V5";
            ultraTab9.TabPage = this.ultraTabPageControl9;
            ultraTab9.Text = "CATIA V5";
            ultraTab10.Key = "SOLIDWORKS";
            ultraTab10.TabPage = this.ultraTabPageControl10;
            ultraTab10.Text = "SOLIDWORKS";
            this.drarinixTabControl3.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6,
            ultraTab7,
            ultraTab8,
            ultraTab9,
            ultraTab10});
            // 
            // ultraTabSharedControlsPage3
            // 
            this.ultraTabSharedControlsPage3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage3.Name = "ultraTabSharedControlsPage3";
            this.ultraTabSharedControlsPage3.Size = new System.Drawing.Size(420, 186);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.drarinixSaveAsCheckBox);
            this.ultraTabPageControl2.Controls.Add(this.GeneralTessQualityGrpBox);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(420, 186);
            // 
            // drarinixSaveAsCheckBox
            // 
            this.drarinixSaveAsCheckBox.Location = new System.Drawing.Point(13, 15);
            this.drarinixSaveAsCheckBox.Name = "drarinixSaveAsCheckBox";
            this.drarinixSaveAsCheckBox.Size = new System.Drawing.Size(349, 14);
            this.drarinixSaveAsCheckBox.TabIndex = 17;
            this.drarinixSaveAsCheckBox.Text = "Open file automatically after file is saved to disk upon \"Save As\".";
            // 
            // GeneralTessQualityGrpBox
            // 
            this.GeneralTessQualityGrpBox.Controls.Add(this.TessQualityNoteLabel);
            this.GeneralTessQualityGrpBox.Controls.Add(this.drarinixLabel5);
            this.GeneralTessQualityGrpBox.Controls.Add(this.drarinixLabel4);
            this.GeneralTessQualityGrpBox.Controls.Add(this.curTolEditBox);
            this.GeneralTessQualityGrpBox.Controls.Add(this.surfTolEditBox);
            this.GeneralTessQualityGrpBox.Controls.Add(this.CurTolabel);
            this.GeneralTessQualityGrpBox.Controls.Add(this.SufTolabel);
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(70)))), ((int)(((byte)(213)))));
            this.GeneralTessQualityGrpBox.HeaderAppearance = appearance1;
            this.GeneralTessQualityGrpBox.Location = new System.Drawing.Point(13, 37);
            this.GeneralTessQualityGrpBox.Name = "GeneralTessQualityGrpBox";
            this.GeneralTessQualityGrpBox.Size = new System.Drawing.Size(393, 92);
            this.GeneralTessQualityGrpBox.TabIndex = 16;
            this.GeneralTessQualityGrpBox.Text = "Tessellation Quality";
            // 
            // TessQualityNoteLabel
            // 
            this.TessQualityNoteLabel.Location = new System.Drawing.Point(6, 52);
            this.TessQualityNoteLabel.Name = "TessQualityNoteLabel";
            this.TessQualityNoteLabel.Size = new System.Drawing.Size(381, 39);
            this.TessQualityNoteLabel.TabIndex = 18;
            this.TessQualityNoteLabel.Text = "Note: These values (if set) would be used while exporting geometry data to tessel" +
    "lation formats like CGR, STL etc.";
            // 
            // drarinixLabel5
            // 
            appearance2.FontData.SizeInPoints = 8F;
            this.drarinixLabel5.Appearance = appearance2;
            this.drarinixLabel5.Location = new System.Drawing.Point(366, 24);
            this.drarinixLabel5.Name = "drarinixLabel5";
            this.drarinixLabel5.Size = new System.Drawing.Size(22, 17);
            this.drarinixLabel5.TabIndex = 7;
            this.drarinixLabel5.Text = "[m]";
            // 
            // drarinixLabel4
            // 
            appearance3.FontData.SizeInPoints = 8F;
            this.drarinixLabel4.Appearance = appearance3;
            this.drarinixLabel4.Location = new System.Drawing.Point(173, 24);
            this.drarinixLabel4.Name = "drarinixLabel4";
            this.drarinixLabel4.Size = new System.Drawing.Size(22, 17);
            this.drarinixLabel4.TabIndex = 6;
            this.drarinixLabel4.Text = "[m]";
            // 
            // curTolEditBox
            // 
            this.curTolEditBox.IsNumeric = false;
            this.curTolEditBox.Location = new System.Drawing.Point(304, 21);
            this.curTolEditBox.Name = "curTolEditBox";
            this.curTolEditBox.Size = new System.Drawing.Size(61, 21);
            this.curTolEditBox.TabIndex = 3;
            // 
            // surfTolEditBox
            // 
            this.surfTolEditBox.IsNumeric = false;
            this.surfTolEditBox.Location = new System.Drawing.Point(109, 21);
            this.surfTolEditBox.Name = "surfTolEditBox";
            this.surfTolEditBox.Size = new System.Drawing.Size(61, 21);
            this.surfTolEditBox.TabIndex = 2;
            // 
            // CurTolabel
            // 
            this.CurTolabel.Location = new System.Drawing.Point(209, 23);
            this.CurTolabel.Name = "CurTolabel";
            this.CurTolabel.Size = new System.Drawing.Size(89, 18);
            this.CurTolabel.TabIndex = 1;
            this.CurTolabel.Text = "Curve Tolerance";
            // 
            // SufTolabel
            // 
            this.SufTolabel.Location = new System.Drawing.Point(6, 23);
            this.SufTolabel.Name = "SufTolabel";
            this.SufTolabel.Size = new System.Drawing.Size(97, 18);
            this.SufTolabel.TabIndex = 0;
            this.SufTolabel.Text = "Surface Tolerance";
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.drarinixJTAppendInputFileExtChkBox);
            this.ultraTabPageControl5.Controls.Add(this.jtExportNoteLabel);
            this.ultraTabPageControl5.Controls.Add(this.JTmultiBodyoptionExpChkBox);
            this.ultraTabPageControl5.Controls.Add(this.drarinixLabel7);
            this.ultraTabPageControl5.Controls.Add(this.drarinixFileStructureComboBox);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(420, 186);
            // 
            // drarinixJTAppendInputFileExtChkBox
            // 
            this.drarinixJTAppendInputFileExtChkBox.Location = new System.Drawing.Point(13, 49);
            this.drarinixJTAppendInputFileExtChkBox.Name = "drarinixJTAppendInputFileExtChkBox";
            this.drarinixJTAppendInputFileExtChkBox.Size = new System.Drawing.Size(288, 24);
            this.drarinixJTAppendInputFileExtChkBox.TabIndex = 14;
            this.drarinixJTAppendInputFileExtChkBox.Text = "Append input file\'s extension to output file name.";
            // 
            // jtExportNoteLabel
            // 
            appearance4.FontData.ItalicAsString = "True";
            appearance4.FontData.SizeInPoints = 8F;
            this.jtExportNoteLabel.Appearance = appearance4;
            this.jtExportNoteLabel.Location = new System.Drawing.Point(23, 30);
            this.jtExportNoteLabel.Name = "jtExportNoteLabel";
            this.jtExportNoteLabel.Size = new System.Drawing.Size(385, 22);
            this.jtExportNoteLabel.TabIndex = 13;
            this.jtExportNoteLabel.Text = "If this option is turned ON, wireframes and PMI entities will not be processed";
            // 
            // JTmultiBodyoptionExpChkBox
            // 
            this.JTmultiBodyoptionExpChkBox.Location = new System.Drawing.Point(13, 5);
            this.JTmultiBodyoptionExpChkBox.Name = "JTmultiBodyoptionExpChkBox";
            this.JTmultiBodyoptionExpChkBox.Size = new System.Drawing.Size(343, 24);
            this.JTmultiBodyoptionExpChkBox.TabIndex = 12;
            this.JTmultiBodyoptionExpChkBox.Text = "Save multi body part file as assembly file ";
            // 
            // drarinixLabel7
            // 
            this.drarinixLabel7.Location = new System.Drawing.Point(13, 79);
            this.drarinixLabel7.Name = "drarinixLabel7";
            this.drarinixLabel7.Size = new System.Drawing.Size(211, 18);
            this.drarinixLabel7.TabIndex = 10;
            this.drarinixLabel7.Text = "Choose the file structure to be created.";
            // 
            // drarinixFileStructureComboBox
            // 
            this.drarinixFileStructureComboBox.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.drarinixFileStructureComboBox.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.DataValue = "MONOLITHIC";
            valueListItem1.DisplayText = "Monolithic: Creates a single JT file.";
            valueListItem2.DataValue = "PER_PART";
            valueListItem2.DisplayText = "Per Part: Creates one JT file for product structure, one JT file for each part.";
            valueListItem3.DataValue = "FULL_SHATTER";
            valueListItem3.DisplayText = "Full Shatter: Creates one JT file for each component in assembly.";
            this.drarinixFileStructureComboBox.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.drarinixFileStructureComboBox.Location = new System.Drawing.Point(13, 99);
            this.drarinixFileStructureComboBox.Name = "drarinixFileStructureComboBox";
            this.drarinixFileStructureComboBox.Size = new System.Drawing.Size(401, 21);
            this.drarinixFileStructureComboBox.TabIndex = 11;
            this.drarinixFileStructureComboBox.Text = "Monolithic: Creates a single JT file.";
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.drarinixNXAppendInputFileExtChkBox);
            this.ultraTabPageControl6.Controls.Add(this.drarinixLabel6);
            this.ultraTabPageControl6.Controls.Add(this.NxMultiBodyCheckBox);
            this.ultraTabPageControl6.Controls.Add(this.drarinixNXInstancePropertiesExtChkBox);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(420, 186);
            // 
            // drarinixNXAppendInputFileExtChkBox
            // 
            this.drarinixNXAppendInputFileExtChkBox.Location = new System.Drawing.Point(13, 49);
            this.drarinixNXAppendInputFileExtChkBox.Name = "drarinixNXAppendInputFileExtChkBox";
            this.drarinixNXAppendInputFileExtChkBox.Size = new System.Drawing.Size(288, 24);
            this.drarinixNXAppendInputFileExtChkBox.TabIndex = 13;
            this.drarinixNXAppendInputFileExtChkBox.Text = "Append input file\'s extension to output file name.";
            // 
            // drarinixLabel6
            // 
            appearance5.FontData.ItalicAsString = "True";
            appearance5.FontData.SizeInPoints = 8F;
            this.drarinixLabel6.Appearance = appearance5;
            this.drarinixLabel6.Location = new System.Drawing.Point(23, 30);
            this.drarinixLabel6.Name = "drarinixLabel6";
            this.drarinixLabel6.Size = new System.Drawing.Size(385, 22);
            this.drarinixLabel6.TabIndex = 12;
            this.drarinixLabel6.Text = "If this option is turned ON, wireframes and PMI entities will not be processed";
            // 
            // NxMultiBodyCheckBox
            // 
            this.NxMultiBodyCheckBox.Location = new System.Drawing.Point(13, 5);
            this.NxMultiBodyCheckBox.Name = "NxMultiBodyCheckBox";
            this.NxMultiBodyCheckBox.Size = new System.Drawing.Size(282, 24);
            this.NxMultiBodyCheckBox.TabIndex = 11;
            this.NxMultiBodyCheckBox.Text = "Save multi body part file as assembly file ";
            // 
            // drarinixNXInstancePropertiesExtChkBox
            // 
            this.drarinixNXInstancePropertiesExtChkBox.Location = new System.Drawing.Point(13, 78);
            this.drarinixNXInstancePropertiesExtChkBox.Name = "drarinixNXInstancePropertiesExtChkBox";
            this.drarinixNXInstancePropertiesExtChkBox.Size = new System.Drawing.Size(288, 24);
            this.drarinixNXInstancePropertiesExtChkBox.TabIndex = 13;
            this.drarinixNXInstancePropertiesExtChkBox.Text = "Process instance properties.";
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.drarinixLabel3);
            this.ultraTabPageControl4.Controls.Add(this.drarinixIGESFileStructureComboBox);
            this.ultraTabPageControl4.Controls.Add(this.IGESNURBSCheckBox);
            this.ultraTabPageControl4.Controls.Add(this.drarinixSolidAsComboBox);
            this.ultraTabPageControl4.Controls.Add(this.drarinixLabel2);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(420, 186);
            // 
            // drarinixLabel3
            // 
            this.drarinixLabel3.Location = new System.Drawing.Point(8, 73);
            this.drarinixLabel3.Name = "drarinixLabel3";
            this.drarinixLabel3.Size = new System.Drawing.Size(211, 18);
            this.drarinixLabel3.TabIndex = 15;
            this.drarinixLabel3.Text = "Choose the file structure to be created.";
            // 
            // drarinixIGESFileStructureComboBox
            // 
            this.drarinixIGESFileStructureComboBox.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.drarinixIGESFileStructureComboBox.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem4.DataValue = "MONOLITHIC";
            valueListItem4.DisplayText = "Monolithic: Creates a single IGES file.";
            valueListItem5.DataValue = "PER_PART";
            valueListItem5.DisplayText = "Per Part: Creates a IGES file for product structure, a IGES file for each part.";
            valueListItem6.DataValue = "FULL_SHATTER";
            valueListItem6.DisplayText = "Full Shatter: Creates one IGES file for each component in assembly.";
            this.drarinixIGESFileStructureComboBox.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem4,
            valueListItem5,
            valueListItem6});
            this.drarinixIGESFileStructureComboBox.Location = new System.Drawing.Point(8, 93);
            this.drarinixIGESFileStructureComboBox.Name = "drarinixIGESFileStructureComboBox";
            this.drarinixIGESFileStructureComboBox.Size = new System.Drawing.Size(401, 21);
            this.drarinixIGESFileStructureComboBox.TabIndex = 16;
            this.drarinixIGESFileStructureComboBox.Text = "Monolithic: Creates a single IGES file.";
            // 
            // IGESNURBSCheckBox
            // 
            this.IGESNURBSCheckBox.Location = new System.Drawing.Point(8, 42);
            this.IGESNURBSCheckBox.Name = "IGESNURBSCheckBox";
            this.IGESNURBSCheckBox.Size = new System.Drawing.Size(267, 24);
            this.IGESNURBSCheckBox.TabIndex = 14;
            this.IGESNURBSCheckBox.Text = "Convert analytical data as NURBS";
            // 
            // drarinixSolidAsComboBox
            // 
            this.drarinixSolidAsComboBox.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.drarinixSolidAsComboBox.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem7.DataValue = "ValueListItem0";
            valueListItem7.DisplayText = "MSBO";
            valueListItem8.DataValue = "ValueListItem1";
            valueListItem8.DisplayText = "Trimmed Surfaces";
            this.drarinixSolidAsComboBox.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem7,
            valueListItem8});
            this.drarinixSolidAsComboBox.Location = new System.Drawing.Point(76, 13);
            this.drarinixSolidAsComboBox.Name = "drarinixSolidAsComboBox";
            this.drarinixSolidAsComboBox.Size = new System.Drawing.Size(118, 21);
            this.drarinixSolidAsComboBox.TabIndex = 1;
            // 
            // drarinixLabel2
            // 
            this.drarinixLabel2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel2.Location = new System.Drawing.Point(8, 16);
            this.drarinixLabel2.Name = "drarinixLabel2";
            this.drarinixLabel2.Size = new System.Drawing.Size(62, 20);
            this.drarinixLabel2.TabIndex = 0;
            this.drarinixLabel2.Text = "Solid As";
            // 
            // ultraTabPageControl7
            // 
            this.ultraTabPageControl7.Controls.Add(this.drarinixLabel8);
            this.ultraTabPageControl7.Controls.Add(this.drarinixSTEPFileStructureComboBox);
            this.ultraTabPageControl7.Controls.Add(this.STEPNURBSCheckBox);
            this.ultraTabPageControl7.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl7.Name = "ultraTabPageControl7";
            this.ultraTabPageControl7.Size = new System.Drawing.Size(420, 186);
            // 
            // drarinixLabel8
            // 
            this.drarinixLabel8.Location = new System.Drawing.Point(13, 42);
            this.drarinixLabel8.Name = "drarinixLabel8";
            this.drarinixLabel8.Size = new System.Drawing.Size(211, 18);
            this.drarinixLabel8.TabIndex = 17;
            this.drarinixLabel8.Text = "Choose the file structure to be created.";
            // 
            // drarinixSTEPFileStructureComboBox
            // 
            this.drarinixSTEPFileStructureComboBox.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.drarinixSTEPFileStructureComboBox.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem9.DataValue = "MONOLITHIC";
            valueListItem9.DisplayText = "Monolithic: Creates a single STEP file.";
            valueListItem10.DataValue = "PER_PART";
            valueListItem10.DisplayText = "Per Part: Creates a STEP file for product structure, a STEP file for each part.";
            valueListItem11.DataValue = "FULL_SHATTER";
            valueListItem11.DisplayText = "Full Shatter: Creates one STEP file for each component in assembly.";
            this.drarinixSTEPFileStructureComboBox.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem9,
            valueListItem10,
            valueListItem11});
            this.drarinixSTEPFileStructureComboBox.Location = new System.Drawing.Point(13, 62);
            this.drarinixSTEPFileStructureComboBox.Name = "drarinixSTEPFileStructureComboBox";
            this.drarinixSTEPFileStructureComboBox.Size = new System.Drawing.Size(405, 21);
            this.drarinixSTEPFileStructureComboBox.TabIndex = 18;
            this.drarinixSTEPFileStructureComboBox.Text = "Monolithic: Creates a single STEP file.";
            // 
            // STEPNURBSCheckBox
            // 
            this.STEPNURBSCheckBox.Location = new System.Drawing.Point(13, 12);
            this.STEPNURBSCheckBox.Name = "STEPNURBSCheckBox";
            this.STEPNURBSCheckBox.Size = new System.Drawing.Size(267, 24);
            this.STEPNURBSCheckBox.TabIndex = 13;
            this.STEPNURBSCheckBox.Text = "Convert analytical data as NURBS";
            // 
            // ultraTabPageControl8
            // 
            this.ultraTabPageControl8.Controls.Add(this.drarinixSTLBColorChkBox);
            this.ultraTabPageControl8.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl8.Name = "ultraTabPageControl8";
            this.ultraTabPageControl8.Size = new System.Drawing.Size(420, 186);
            // 
            // drarinixSTLBColorChkBox
            // 
            this.drarinixSTLBColorChkBox.Checked = true;
            this.drarinixSTLBColorChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.drarinixSTLBColorChkBox.Location = new System.Drawing.Point(3, 13);
            this.drarinixSTLBColorChkBox.Name = "drarinixSTLBColorChkBox";
            this.drarinixSTLBColorChkBox.Size = new System.Drawing.Size(288, 24);
            this.drarinixSTLBColorChkBox.TabIndex = 14;
            this.drarinixSTLBColorChkBox.Text = "Export Color to STL binary files (In RGB format).";
            // 
            // drarinixTitleLabel1
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            appearance7.ForeColor = System.Drawing.Color.DimGray;
            appearance7.TextVAlignAsString = "Middle";
            this.drarinixTitleLabel1.Appearance = appearance7;
            this.drarinixTitleLabel1.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixTitleLabel1.Location = new System.Drawing.Point(73, 13);
            this.drarinixTitleLabel1.Name = "drarinixTitleLabel1";
            this.drarinixTitleLabel1.Size = new System.Drawing.Size(375, 45);
            this.drarinixTitleLabel1.TabIndex = 17;
            this.drarinixTitleLabel1.Text = "Translation Settings";
            this.drarinixTitleLabel1.UseAppStyling = false;
            // 
            // ultraTabPageControl9
            // 
            this.ultraTabPageControl9.Controls.Add(this.CATIAV5TessDatExportChkBox);
            this.ultraTabPageControl9.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl9.Name = "ultraTabPageControl9";
            this.ultraTabPageControl9.Size = new System.Drawing.Size(420, 186);
            // 
            // CATIAV5TessDatExportChkBox
            // 
            this.CATIAV5TessDatExportChkBox.Location = new System.Drawing.Point(3, 13);
            this.CATIAV5TessDatExportChkBox.Name = "CATIAV5TessDatExportChkBox";
            this.CATIAV5TessDatExportChkBox.Size = new System.Drawing.Size(349, 14);
            this.CATIAV5TessDatExportChkBox.TabIndex = 18;
            this.CATIAV5TessDatExportChkBox.Text = "Export tesselation data.";
            // 
            // ultraTabPageControl10
            // 
            this.ultraTabPageControl10.Controls.Add(this.SOLIDWORKSTessDatExportChkBox);
            this.ultraTabPageControl10.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl10.Name = "ultraTabPageControl10";
            this.ultraTabPageControl10.Size = new System.Drawing.Size(420, 186);
            // 
            // SOLIDWORKSTessDatExportChkBox
            // 
            this.SOLIDWORKSTessDatExportChkBox.Location = new System.Drawing.Point(3, 13);
            this.SOLIDWORKSTessDatExportChkBox.Name = "SOLIDWORKSTessDatExportChkBox";
            this.SOLIDWORKSTessDatExportChkBox.Size = new System.Drawing.Size(349, 14);
            this.SOLIDWORKSTessDatExportChkBox.TabIndex = 19;
            this.SOLIDWORKSTessDatExportChkBox.Text = "Export tesselation data.";
            // 
            // TranslationSettingsUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(534, 373);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "TranslationSettingsUI";
            this.Text = "ExportSettingsUI";
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl1)).EndInit();
            this.drarinixTabControl1.ResumeLayout(false);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl2)).EndInit();
            this.drarinixTabControl2.ResumeLayout(false);
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl3)).EndInit();
            this.drarinixTabControl3.ResumeLayout(false);
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.drarinixSaveAsCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GeneralTessQualityGrpBox)).EndInit();
            this.GeneralTessQualityGrpBox.ResumeLayout(false);
            this.GeneralTessQualityGrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.curTolEditBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.surfTolEditBox)).EndInit();
            this.ultraTabPageControl5.ResumeLayout(false);
            this.ultraTabPageControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixJTAppendInputFileExtChkBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.JTmultiBodyoptionExpChkBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixFileStructureComboBox)).EndInit();
            this.ultraTabPageControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.drarinixNXAppendInputFileExtChkBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NxMultiBodyCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixNXInstancePropertiesExtChkBox)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            this.ultraTabPageControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixIGESFileStructureComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IGESNURBSCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixSolidAsComboBox)).EndInit();
            this.ultraTabPageControl7.ResumeLayout(false);
            this.ultraTabPageControl7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixSTEPFileStructureComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.STEPNURBSCheckBox)).EndInit();
            this.ultraTabPageControl8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.drarinixSTLBColorChkBox)).EndInit();
            this.ultraTabPageControl9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CATIAV5TessDatExportChkBox)).EndInit();
            this.ultraTabPageControl10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SOLIDWORKSTessDatExportChkBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DRARINIX.LorlaLio.DRARINIXTabControl drarinixTabControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private LorlaLio.DRARINIXLabel drarinixTitleLabel1;
        private LorlaLio.DRARINIXTabControl drarinixTabControl3;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage3;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private LorlaLio.DRARINIXCheckBox drarinixSaveAsCheckBox;
        private LorlaLio.DRARINIXGroupBox GeneralTessQualityGrpBox;
        private LorlaLio.DRARINIXLabel drarinixLabel5;
        private LorlaLio.DRARINIXLabel drarinixLabel4;
        private LorlaLio.DRARINIXEditBox curTolEditBox;
        private LorlaLio.DRARINIXEditBox surfTolEditBox;
        private LorlaLio.DRARINIXLabel CurTolabel;
        private LorlaLio.DRARINIXLabel SufTolabel;
        private LorlaLio.DRARINIXLabel TessQualityNoteLabel;
        private LorlaLio.DRARINIXCheckBox drarinixJTAppendInputFileExtChkBox;
        private LorlaLio.DRARINIXLabel jtExportNoteLabel;
        private LorlaLio.DRARINIXCheckBox JTmultiBodyoptionExpChkBox;
        private LorlaLio.DRARINIXLabel drarinixLabel7;
        private LorlaLio.DRARINIXComboBox drarinixFileStructureComboBox;
        private LorlaLio.DRARINIXCheckBox drarinixNXAppendInputFileExtChkBox;
        private LorlaLio.DRARINIXCheckBox drarinixNXInstancePropertiesExtChkBox;
        private LorlaLio.DRARINIXLabel drarinixLabel6;
        private LorlaLio.DRARINIXCheckBox NxMultiBodyCheckBox;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private LorlaLio.DRARINIXComboBox drarinixSolidAsComboBox;
        private LorlaLio.DRARINIXLabel drarinixLabel2;
        private LorlaLio.DRARINIXCheckBox IGESNURBSCheckBox;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
        private LorlaLio.DRARINIXCheckBox STEPNURBSCheckBox;
        private LorlaLio.DRARINIXLabel drarinixLabel3;
        private LorlaLio.DRARINIXComboBox drarinixIGESFileStructureComboBox;
        private LorlaLio.DRARINIXLabel drarinixLabel8;
        private LorlaLio.DRARINIXComboBox drarinixSTEPFileStructureComboBox;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl8;
        private LorlaLio.DRARINIXCheckBox drarinixSTLBColorChkBox;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl9;
        private LorlaLio.DRARINIXCheckBox CATIAV5TessDatExportChkBox;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl10;
        private LorlaLio.DRARINIXCheckBox SOLIDWORKSTessDatExportChkBox;
    }
}
