namespace DRARINIX.DocumentManager
{
    partial class DRARINIXRegistrationWizard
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
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DRARINIXRegistrationWizard));
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.drarinixAgreementRichTextBox = new DRARINIX.LorlaLio.DRARINIXRichTextBox();
            this.drarinixLabel2 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixTitleLabel4 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel26 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixGroupBox1 = new DRARINIX.LorlaLio.DRARINIXGroupBox();
            this.drarinixProxySettingRadioButton = new DRARINIX.LorlaLio.DRARINIXRadioButton();
            this.drarinixProxySettingsGroupBox = new DRARINIX.LorlaLio.DRARINIXGroupBox();
            this.drarinixAuthenticationCheckBox = new DRARINIX.LorlaLio.DRARINIXCheckBox();
            this.drarinixLabel10 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel9 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel8 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel7 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixDomainEditBox = new DRARINIX.LorlaLio.DRARINIXEditBox();
            this.drarinixPasswordEditBox = new DRARINIX.LorlaLio.DRARINIXEditBox();
            this.drarinixProxyPortEditBox = new DRARINIX.LorlaLio.DRARINIXEditBox();
            this.drarinixProxyAddressEditBox = new DRARINIX.LorlaLio.DRARINIXEditBox();
            this.drarinixLabel3 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel4 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel5 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel6 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixUserNameEditBox = new DRARINIX.LorlaLio.DRARINIXEditBox();
            this.drarinixTabHeaderLabel2 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.drarinixTitleLabel2 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixTabContentLabel2 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixTabControl2 = new DRARINIX.LorlaLio.DRARINIXTabControl();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixErrorMessageLinkLabel = new DRARINIX.LorlaLio.DRARINIXLinkLabel();
            this.drarinixTabHeaderLabel1 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.drarinixTitleLabel1 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixTabContentLabel1 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixPhoneNumEditBox = new DRARINIX.LorlaLio.DRARINIXEditBox();
            this.drarinixCompanyAddressEditBox3 = new DRARINIX.LorlaLio.DRARINIXEditBox();
            this.drarinixCompanyAddressEditBox2 = new DRARINIX.LorlaLio.DRARINIXEditBox();
            this.drarinixCompanyAddressEditBox1 = new DRARINIX.LorlaLio.DRARINIXEditBox();
            this.drarinixCompanyNameEditBox = new DRARINIX.LorlaLio.DRARINIXEditBox();
            this.drarinixEMailEditBox = new DRARINIX.LorlaLio.DRARINIXEditBox();
            this.drarinixNameEditBox = new DRARINIX.LorlaLio.DRARINIXEditBox();
            this.drarinixTab1Label7 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixTab1Label6 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixTab1Label3 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixTab1Label2 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixTab1Label1 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixWebClientErrorLabel = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLinkLabel2 = new DRARINIX.LorlaLio.DRARINIXLinkLabel();
            this.drarinixLinkLabel1 = new DRARINIX.LorlaLio.DRARINIXLinkLabel();
            this.drarinixTabHeaderLabel3 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.drarinixTitleLabel3 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixTabContentLabel3 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixTab28Label5 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixErrorMessageLabel1 = new DRARINIX.LorlaLio.DRARINIXLabel();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl1)).BeginInit();
            this.drarinixTabControl1.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.drarinixLabel2.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixGroupBox1)).BeginInit();
            this.drarinixGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixProxySettingRadioButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixProxySettingsGroupBox)).BeginInit();
            this.drarinixProxySettingsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixDomainEditBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixPasswordEditBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixProxyPortEditBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixProxyAddressEditBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixUserNameEditBox)).BeginInit();
            this.drarinixTabHeaderLabel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl2)).BeginInit();
            this.drarinixTabControl2.SuspendLayout();
            this.ultraTabPageControl1.SuspendLayout();
            this.drarinixTabHeaderLabel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.drarinixTabContentLabel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixPhoneNumEditBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixCompanyAddressEditBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixCompanyAddressEditBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixCompanyAddressEditBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixCompanyNameEditBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixEMailEditBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixNameEditBox)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            this.drarinixTabHeaderLabel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // drarinixButtonFinish
            // 
            this.drarinixButtonFinish.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.drarinixButtonFinish.TabIndex = 2;
            this.drarinixButtonFinish.Click += new System.EventHandler(this.drarinixButtonFinish_Click);
            // 
            // drarinixButtonPrev
            // 
            this.drarinixButtonPrev.TabIndex = 0;
            this.drarinixButtonPrev.Click += new System.EventHandler(this.drarinixButtonPrev_Click);
            // 
            // drarinixButtonNext
            // 
            this.drarinixButtonNext.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.drarinixButtonNext.TabIndex = 1;
            this.drarinixButtonNext.Click += new System.EventHandler(this.drarinixButtonNext_Click);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(458, 320);
            // 
            // drarinixTabControl1
            // 
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl3);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl4);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl5);
            this.drarinixTabControl1.Location = new System.Drawing.Point(75, 0);
            this.drarinixTabControl1.Size = new System.Drawing.Size(458, 320);
            this.drarinixTabControl1.TabPageMargins.ForceSerialization = true;
            ultraTab1.TabPage = this.ultraTabPageControl4;
            ultraTab1.Text = "EnSuite IS A WEB-CENTRIC PRODUCT";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Internet Settings";
            ultraTab3.TabPage = this.ultraTabPageControl1;
            ultraTab3.Text = "Profile";
            ultraTab4.TabPage = this.ultraTabPageControl3;
            ultraTab4.Text = "Incorrect Internet Settings";
            ultraTab5.TabPage = this.ultraTabPageControl5;
            ultraTab5.Text = "tab1";
            this.drarinixTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5});
            this.drarinixTabControl1.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.drarinixTabControl1_SelectedTabChanged);
            this.drarinixTabControl1.TabStop = false;
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl5, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl4, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl3, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl2, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl1, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabSharedControlsPage1, 0);
            // 
            // drarinixLabel1
            // 
            this.drarinixLabel1.TabIndex = 0;
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.pictureBox4);
            this.ultraTabPageControl4.Controls.Add(this.drarinixAgreementRichTextBox);
            this.ultraTabPageControl4.Controls.Add(this.drarinixLabel2);
            this.ultraTabPageControl4.Controls.Add(this.drarinixLabel26);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(458, 320);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(1, 7);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(60, 60);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox4.TabIndex = 33;
            this.pictureBox4.TabStop = false;
            // 
            // drarinixAgreementRichTextBox
            // 
            this.drarinixAgreementRichTextBox.AutoWordSelection = true;
            this.drarinixAgreementRichTextBox.BackColor = System.Drawing.Color.White;
            this.drarinixAgreementRichTextBox.Font = new System.Drawing.Font("Arial", 8.25F);
            this.drarinixAgreementRichTextBox.Location = new System.Drawing.Point(15, 88);
            this.drarinixAgreementRichTextBox.Name = "drarinixAgreementRichTextBox";
            this.drarinixAgreementRichTextBox.NullText = "";
            this.drarinixAgreementRichTextBox.ReadOnly = true;
            this.drarinixAgreementRichTextBox.SelectionAlignment = DRARINIX.LorlaLio.DRARINIXRichTextBox.TextAlign.Left;
            this.drarinixAgreementRichTextBox.Size = new System.Drawing.Size(429, 215);
            this.drarinixAgreementRichTextBox.TabIndex = 32;
            this.drarinixAgreementRichTextBox.Text = resources.GetString("drarinixAgreementRichTextBox.Text");
            // 
            // drarinixLabel2
            // 
            this.drarinixLabel2.Controls.Add(this.drarinixTitleLabel4);
            this.drarinixLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.drarinixLabel2.Location = new System.Drawing.Point(0, 0);
            this.drarinixLabel2.Name = "drarinixLabel2";
            this.drarinixLabel2.Size = new System.Drawing.Size(458, 75);
            this.drarinixLabel2.TabIndex = 12;
            // 
            // drarinixTitleLabel4
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            appearance6.ForeColor = System.Drawing.Color.DimGray;
            appearance6.TextVAlignAsString = "Middle";
            this.drarinixTitleLabel4.Appearance = appearance6;
            this.drarinixTitleLabel4.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold);
            this.drarinixTitleLabel4.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel4.Name = "drarinixTitleLabel4";
            this.drarinixTitleLabel4.Size = new System.Drawing.Size(375, 45);
            this.drarinixTitleLabel4.TabIndex = 12;
            this.drarinixTitleLabel4.Text = "License Agreement";
            this.drarinixTitleLabel4.UseAppStyling = false;
            // 
            // drarinixLabel26
            // 
            this.drarinixLabel26.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.drarinixLabel26.Location = new System.Drawing.Point(0, 78);
            this.drarinixLabel26.Name = "drarinixLabel26";
            this.drarinixLabel26.Size = new System.Drawing.Size(458, 242);
            this.drarinixLabel26.TabIndex = 11;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.drarinixGroupBox1);
            this.ultraTabPageControl2.Controls.Add(this.drarinixTabHeaderLabel2);
            this.ultraTabPageControl2.Controls.Add(this.drarinixTabContentLabel2);
            this.ultraTabPageControl2.Controls.Add(this.drarinixTabControl2);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(458, 320);
            // 
            // drarinixGroupBox1
            // 
            this.drarinixGroupBox1.Controls.Add(this.drarinixProxySettingRadioButton);
            this.drarinixGroupBox1.Controls.Add(this.drarinixProxySettingsGroupBox);
            appearance9.ForeColor = System.Drawing.Color.FromArgb(0, 70, 213);
            this.drarinixGroupBox1.HeaderAppearance = appearance9;
            this.drarinixGroupBox1.Location = new System.Drawing.Point(15, 84);
            this.drarinixGroupBox1.Name = "drarinixGroupBox1";
            this.drarinixGroupBox1.Size = new System.Drawing.Size(429, 232);
            this.drarinixGroupBox1.TabIndex = 8;
            // 
            // drarinixProxySettingRadioButton
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            appearance10.FontData.Name = "Arial";
            this.drarinixProxySettingRadioButton.Appearance = appearance10;
            this.drarinixProxySettingRadioButton.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.drarinixProxySettingRadioButton.CheckedIndex = 1;
            valueListItem1.DataValue = "Default Item";
            valueListItem1.DisplayText = "This computer connects to the Internet directly without a proxy server";
            valueListItem2.DataValue = "ValueListItem1";
            valueListItem2.DisplayText = "This computer uses a proxy server to connect to the Internet";
            this.drarinixProxySettingRadioButton.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.drarinixProxySettingRadioButton.ItemSpacingVertical = 8;
            this.drarinixProxySettingRadioButton.Location = new System.Drawing.Point(12, 8);
            this.drarinixProxySettingRadioButton.Name = "drarinixProxySettingRadioButton";
            this.drarinixProxySettingRadioButton.Size = new System.Drawing.Size(374, 40);
            this.drarinixProxySettingRadioButton.TabIndex = 0;
            this.drarinixProxySettingRadioButton.Text = "This computer uses a proxy server to connect to the Internet";
            this.drarinixProxySettingRadioButton.UseAppStyling = false;
            // 
            // drarinixProxySettingsGroupBox
            // 
            appearance11.BackColor = System.Drawing.Color.Transparent;
            this.drarinixProxySettingsGroupBox.Appearance = appearance11;
            this.drarinixProxySettingsGroupBox.Controls.Add(this.drarinixAuthenticationCheckBox);
            this.drarinixProxySettingsGroupBox.Controls.Add(this.drarinixLabel10);
            this.drarinixProxySettingsGroupBox.Controls.Add(this.drarinixLabel9);
            this.drarinixProxySettingsGroupBox.Controls.Add(this.drarinixLabel8);
            this.drarinixProxySettingsGroupBox.Controls.Add(this.drarinixLabel7);
            this.drarinixProxySettingsGroupBox.Controls.Add(this.drarinixDomainEditBox);
            this.drarinixProxySettingsGroupBox.Controls.Add(this.drarinixPasswordEditBox);
            this.drarinixProxySettingsGroupBox.Controls.Add(this.drarinixProxyPortEditBox);
            this.drarinixProxySettingsGroupBox.Controls.Add(this.drarinixProxyAddressEditBox);
            this.drarinixProxySettingsGroupBox.Controls.Add(this.drarinixLabel3);
            this.drarinixProxySettingsGroupBox.Controls.Add(this.drarinixLabel4);
            this.drarinixProxySettingsGroupBox.Controls.Add(this.drarinixLabel5);
            this.drarinixProxySettingsGroupBox.Controls.Add(this.drarinixLabel6);
            this.drarinixProxySettingsGroupBox.Controls.Add(this.drarinixUserNameEditBox);
            this.drarinixProxySettingsGroupBox.Font = new System.Drawing.Font("Arial", 8.25F);
            appearance18.ForeColor = System.Drawing.Color.FromArgb(0, 70, 213);
            this.drarinixProxySettingsGroupBox.HeaderAppearance = appearance18;
            this.drarinixProxySettingsGroupBox.Location = new System.Drawing.Point(20, 55);
            this.drarinixProxySettingsGroupBox.Name = "drarinixProxySettingsGroupBox";
            this.drarinixProxySettingsGroupBox.Size = new System.Drawing.Size(400, 169);
            this.drarinixProxySettingsGroupBox.TabIndex = 14;
            this.drarinixProxySettingsGroupBox.Text = "Proxy Settings";
            // 
            // drarinixAuthenticationCheckBox
            // 
            appearance19.BackColor = System.Drawing.Color.Transparent;
            this.drarinixAuthenticationCheckBox.Appearance = appearance19;
            this.drarinixAuthenticationCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.drarinixAuthenticationCheckBox.BackColorInternal = System.Drawing.Color.Transparent;
            this.drarinixAuthenticationCheckBox.Location = new System.Drawing.Point(8, 148);
            this.drarinixAuthenticationCheckBox.Name = "drarinixAuthenticationCheckBox";
            this.drarinixAuthenticationCheckBox.Size = new System.Drawing.Size(170, 13);
            this.drarinixAuthenticationCheckBox.TabIndex = 40;
            this.drarinixAuthenticationCheckBox.Text = "Use Windows authentication";
            this.drarinixAuthenticationCheckBox.UseAppStyling = false;
            this.drarinixAuthenticationCheckBox.CheckedChanged += new System.EventHandler(this.drarinixAuthenticationCheckBox_CheckedChanged);
            // 
            // drarinixLabel10
            // 
            appearance23.BackColor = System.Drawing.Color.Transparent;
            appearance23.TextVAlignAsString = "Middle";
            this.drarinixLabel10.Appearance = appearance23;
            this.drarinixLabel10.Font = new System.Drawing.Font("Arial", 8.25F);
            this.drarinixLabel10.Location = new System.Drawing.Point(344, 72);
            this.drarinixLabel10.Name = "drarinixLabel10";
            this.drarinixLabel10.Size = new System.Drawing.Size(54, 20);
            this.drarinixLabel10.TabIndex = 39;
            this.drarinixLabel10.Text = "(Optional)";
            this.drarinixLabel10.UseAppStyling = false;
            // 
            // drarinixLabel9
            // 
            appearance24.BackColor = System.Drawing.Color.Transparent;
            appearance24.TextVAlignAsString = "Middle";
            this.drarinixLabel9.Appearance = appearance24;
            this.drarinixLabel9.Font = new System.Drawing.Font("Arial", 8.25F);
            this.drarinixLabel9.Location = new System.Drawing.Point(344, 97);
            this.drarinixLabel9.Name = "drarinixLabel9";
            this.drarinixLabel9.Size = new System.Drawing.Size(54, 20);
            this.drarinixLabel9.TabIndex = 38;
            this.drarinixLabel9.Text = "(Optional)";
            this.drarinixLabel9.UseAppStyling = false;
            // 
            // drarinixLabel8
            // 
            appearance25.BackColor = System.Drawing.Color.Transparent;
            appearance25.TextVAlignAsString = "Middle";
            this.drarinixLabel8.Appearance = appearance25;
            this.drarinixLabel8.Font = new System.Drawing.Font("Arial", 8.25F);
            this.drarinixLabel8.Location = new System.Drawing.Point(344, 122);
            this.drarinixLabel8.Name = "drarinixLabel8";
            this.drarinixLabel8.Size = new System.Drawing.Size(54, 20);
            this.drarinixLabel8.TabIndex = 36;
            this.drarinixLabel8.Text = "(Optional)";
            this.drarinixLabel8.UseAppStyling = false;
            // 
            // drarinixLabel7
            // 
            appearance26.BackColor = System.Drawing.Color.Transparent;
            appearance26.TextVAlignAsString = "Middle";
            this.drarinixLabel7.Appearance = appearance26;
            this.drarinixLabel7.Font = new System.Drawing.Font("Arial", 8.25F);
            this.drarinixLabel7.Location = new System.Drawing.Point(8, 72);
            this.drarinixLabel7.Name = "drarinixLabel7";
            this.drarinixLabel7.Size = new System.Drawing.Size(84, 20);
            this.drarinixLabel7.TabIndex = 35;
            this.drarinixLabel7.Text = "Domain :";
            this.drarinixLabel7.UseAppStyling = false;
            // 
            // drarinixDomainEditBox
            // 
            this.drarinixDomainEditBox.IsNumeric = false;
            this.drarinixDomainEditBox.Location = new System.Drawing.Point(95, 72);
            this.drarinixDomainEditBox.Name = "drarinixDomainEditBox";
            this.drarinixDomainEditBox.Size = new System.Drawing.Size(246, 21);
            this.drarinixDomainEditBox.TabIndex = 2;
            // 
            // drarinixPasswordEditBox
            // 
            this.drarinixPasswordEditBox.IsNumeric = false;
            this.drarinixPasswordEditBox.Location = new System.Drawing.Point(95, 122);
            this.drarinixPasswordEditBox.Name = "drarinixPasswordEditBox";
            this.drarinixPasswordEditBox.PasswordChar = '*';
            this.drarinixPasswordEditBox.Size = new System.Drawing.Size(246, 21);
            this.drarinixPasswordEditBox.TabIndex = 4;
            // 
            // drarinixProxyPortEditBox
            // 
            this.drarinixProxyPortEditBox.IsNumeric = false;
            this.drarinixProxyPortEditBox.Location = new System.Drawing.Point(95, 47);
            this.drarinixProxyPortEditBox.Name = "drarinixProxyPortEditBox";
            this.drarinixProxyPortEditBox.Size = new System.Drawing.Size(246, 21);
            this.drarinixProxyPortEditBox.TabIndex = 1;
            // 
            // drarinixProxyAddressEditBox
            // 
            this.drarinixProxyAddressEditBox.IsNumeric = false;
            this.drarinixProxyAddressEditBox.Location = new System.Drawing.Point(95, 22);
            this.drarinixProxyAddressEditBox.Name = "drarinixProxyAddressEditBox";
            this.drarinixProxyAddressEditBox.Size = new System.Drawing.Size(246, 21);
            this.drarinixProxyAddressEditBox.TabIndex = 0;
            // 
            // drarinixLabel3
            // 
            appearance27.BackColor = System.Drawing.Color.Transparent;
            appearance27.TextVAlignAsString = "Middle";
            this.drarinixLabel3.Appearance = appearance27;
            this.drarinixLabel3.Font = new System.Drawing.Font("Arial", 8.25F);
            this.drarinixLabel3.Location = new System.Drawing.Point(8, 122);
            this.drarinixLabel3.Name = "drarinixLabel3";
            this.drarinixLabel3.Size = new System.Drawing.Size(84, 20);
            this.drarinixLabel3.TabIndex = 34;
            this.drarinixLabel3.Text = "Password :";
            this.drarinixLabel3.UseAppStyling = false;
            // 
            // drarinixLabel4
            // 
            appearance28.BackColor = System.Drawing.Color.Transparent;
            appearance28.TextVAlignAsString = "Middle";
            this.drarinixLabel4.Appearance = appearance28;
            this.drarinixLabel4.Font = new System.Drawing.Font("Arial", 8.25F);
            this.drarinixLabel4.Location = new System.Drawing.Point(8, 97);
            this.drarinixLabel4.Name = "drarinixLabel4";
            this.drarinixLabel4.Size = new System.Drawing.Size(84, 20);
            this.drarinixLabel4.TabIndex = 33;
            this.drarinixLabel4.Text = "User name :";
            this.drarinixLabel4.UseAppStyling = false;
            // 
            // drarinixLabel5
            // 
            appearance29.BackColor = System.Drawing.Color.Transparent;
            appearance29.TextVAlignAsString = "Middle";
            this.drarinixLabel5.Appearance = appearance29;
            this.drarinixLabel5.Font = new System.Drawing.Font("Arial", 8.25F);
            this.drarinixLabel5.Location = new System.Drawing.Point(8, 47);
            this.drarinixLabel5.Name = "drarinixLabel5";
            this.drarinixLabel5.Size = new System.Drawing.Size(84, 20);
            this.drarinixLabel5.TabIndex = 30;
            this.drarinixLabel5.Text = "Proxy port :";
            this.drarinixLabel5.UseAppStyling = false;
            // 
            // drarinixLabel6
            // 
            appearance30.BackColor = System.Drawing.Color.Transparent;
            appearance30.TextVAlignAsString = "Middle";
            this.drarinixLabel6.Appearance = appearance30;
            this.drarinixLabel6.Font = new System.Drawing.Font("Arial", 8.25F);
            this.drarinixLabel6.Location = new System.Drawing.Point(8, 22);
            this.drarinixLabel6.Name = "drarinixLabel6";
            this.drarinixLabel6.Size = new System.Drawing.Size(84, 20);
            this.drarinixLabel6.TabIndex = 28;
            this.drarinixLabel6.Text = "Proxy address :";
            this.drarinixLabel6.UseAppStyling = false;
            // 
            // drarinixUserNameEditBox
            // 
            this.drarinixUserNameEditBox.IsNumeric = false;
            this.drarinixUserNameEditBox.Location = new System.Drawing.Point(95, 97);
            this.drarinixUserNameEditBox.Name = "drarinixUserNameEditBox";
            this.drarinixUserNameEditBox.Size = new System.Drawing.Size(246, 21);
            this.drarinixUserNameEditBox.TabIndex = 3;
            // 
            // drarinixTabHeaderLabel2
            // 
            this.drarinixTabHeaderLabel2.Controls.Add(this.pictureBox2);
            this.drarinixTabHeaderLabel2.Controls.Add(this.drarinixTitleLabel2);
            this.drarinixTabHeaderLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.drarinixTabHeaderLabel2.Location = new System.Drawing.Point(0, 0);
            this.drarinixTabHeaderLabel2.Name = "drarinixTabHeaderLabel2";
            this.drarinixTabHeaderLabel2.Size = new System.Drawing.Size(458, 75);
            this.drarinixTabHeaderLabel2.TabIndex = 7;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(1, 7);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(60, 60);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox2.TabIndex = 4;
            this.pictureBox2.TabStop = false;
            // 
            // drarinixTitleLabel2
            // 
            appearance35.BackColor = System.Drawing.Color.Transparent;
            appearance35.ForeColor = System.Drawing.Color.DimGray;
            appearance35.TextVAlignAsString = "Middle";
            this.drarinixTitleLabel2.Appearance = appearance35;
            this.drarinixTitleLabel2.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold);
            this.drarinixTitleLabel2.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel2.Name = "drarinixTitleLabel2";
            this.drarinixTitleLabel2.Size = new System.Drawing.Size(375, 45);
            this.drarinixTitleLabel2.TabIndex = 12;
            this.drarinixTitleLabel2.UseAppStyling = false;
            // 
            // drarinixTabContentLabel2
            // 
            this.drarinixTabContentLabel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.drarinixTabContentLabel2.Location = new System.Drawing.Point(0, 78);
            this.drarinixTabContentLabel2.Name = "drarinixTabContentLabel2";
            this.drarinixTabContentLabel2.Size = new System.Drawing.Size(458, 242);
            this.drarinixTabContentLabel2.TabIndex = 6;
            // 
            // drarinixTabControl2
            // 
            appearance36.BackColor = System.Drawing.Color.Transparent;
            this.drarinixTabControl2.Appearance = appearance36;
            this.drarinixTabControl2.Controls.Add(this.ultraTabSharedControlsPage2);
            this.drarinixTabControl2.Font = new System.Drawing.Font("Arial", 8.25F);
            this.drarinixTabControl2.Location = new System.Drawing.Point(15, 78);
            this.drarinixTabControl2.Name = "drarinixTabControl2";
            this.drarinixTabControl2.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.drarinixTabControl2.Size = new System.Drawing.Size(428, 238);
            this.drarinixTabControl2.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Wizard;
            this.drarinixTabControl2.TabIndex = 13;
            this.drarinixTabControl2.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.SingleRowFixed;
            this.drarinixTabControl2.Visible = false;
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(0, 0);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(428, 238);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.drarinixErrorMessageLinkLabel);
            this.ultraTabPageControl1.Controls.Add(this.drarinixTabHeaderLabel1);
            this.ultraTabPageControl1.Controls.Add(this.drarinixTabContentLabel1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(458, 320);
            // 
            // drarinixErrorMessageLinkLabel
            // 
            this.drarinixErrorMessageLinkLabel.Location = new System.Drawing.Point(15, 288);
            this.drarinixErrorMessageLinkLabel.Name = "drarinixErrorMessageLinkLabel";
            this.drarinixErrorMessageLinkLabel.Size = new System.Drawing.Size(425, 36);
            this.drarinixErrorMessageLinkLabel.TabIndex = 1;
            this.drarinixErrorMessageLinkLabel.TabStop = true;
            this.drarinixErrorMessageLinkLabel.Value = "You need to fill all the above information and click <span style=\"font-weight:bol" +
    "d;\">Next</span> to proceed with EnSuite.";
            // 
            // drarinixTabHeaderLabel1
            // 
            this.drarinixTabHeaderLabel1.Controls.Add(this.pictureBox1);
            this.drarinixTabHeaderLabel1.Controls.Add(this.drarinixTitleLabel1);
            this.drarinixTabHeaderLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.drarinixTabHeaderLabel1.Location = new System.Drawing.Point(0, 0);
            this.drarinixTabHeaderLabel1.Name = "drarinixTabHeaderLabel1";
            this.drarinixTabHeaderLabel1.Size = new System.Drawing.Size(458, 75);
            this.drarinixTabHeaderLabel1.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(1, 7);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(60, 60);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // drarinixTitleLabel1
            // 
            appearance45.BackColor = System.Drawing.Color.Transparent;
            appearance45.ForeColor = System.Drawing.Color.DimGray;
            appearance45.TextHAlignAsString = "Left";
            appearance45.TextVAlignAsString = "Middle";
            this.drarinixTitleLabel1.Appearance = appearance45;
            this.drarinixTitleLabel1.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold);
            this.drarinixTitleLabel1.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel1.Name = "drarinixTitleLabel1";
            this.drarinixTitleLabel1.Size = new System.Drawing.Size(378, 45);
            this.drarinixTitleLabel1.TabIndex = 0;
            this.drarinixTitleLabel1.UseAppStyling = false;
            // 
            // drarinixTabContentLabel1
            // 
            this.drarinixTabContentLabel1.Controls.Add(this.drarinixPhoneNumEditBox);
            this.drarinixTabContentLabel1.Controls.Add(this.drarinixCompanyAddressEditBox3);
            this.drarinixTabContentLabel1.Controls.Add(this.drarinixCompanyAddressEditBox2);
            this.drarinixTabContentLabel1.Controls.Add(this.drarinixCompanyAddressEditBox1);
            this.drarinixTabContentLabel1.Controls.Add(this.drarinixCompanyNameEditBox);
            this.drarinixTabContentLabel1.Controls.Add(this.drarinixEMailEditBox);
            this.drarinixTabContentLabel1.Controls.Add(this.drarinixNameEditBox);
            this.drarinixTabContentLabel1.Controls.Add(this.drarinixTab1Label7);
            this.drarinixTabContentLabel1.Controls.Add(this.drarinixTab1Label6);
            this.drarinixTabContentLabel1.Controls.Add(this.drarinixTab1Label3);
            this.drarinixTabContentLabel1.Controls.Add(this.drarinixTab1Label2);
            this.drarinixTabContentLabel1.Controls.Add(this.drarinixTab1Label1);
            this.drarinixTabContentLabel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.drarinixTabContentLabel1.Location = new System.Drawing.Point(0, 78);
            this.drarinixTabContentLabel1.Name = "drarinixTabContentLabel1";
            this.drarinixTabContentLabel1.Size = new System.Drawing.Size(458, 242);
            this.drarinixTabContentLabel1.TabIndex = 0;
            // 
            // drarinixPhoneNumEditBox
            // 
            this.drarinixPhoneNumEditBox.Font = new System.Drawing.Font("Arial", 8.25F);
            this.drarinixPhoneNumEditBox.IsNumeric = false;
            this.drarinixPhoneNumEditBox.Location = new System.Drawing.Point(188, 167);
            this.drarinixPhoneNumEditBox.Name = "drarinixPhoneNumEditBox";
            this.drarinixPhoneNumEditBox.Size = new System.Drawing.Size(252, 21);
            this.drarinixPhoneNumEditBox.TabIndex = 7;
            // 
            // drarinixCompanyAddressEditBox3
            // 
            this.drarinixCompanyAddressEditBox3.Font = new System.Drawing.Font("Arial", 8.25F);
            this.drarinixCompanyAddressEditBox3.IsNumeric = false;
            this.drarinixCompanyAddressEditBox3.Location = new System.Drawing.Point(188, 141);
            this.drarinixCompanyAddressEditBox3.Name = "drarinixCompanyAddressEditBox3";
            this.drarinixCompanyAddressEditBox3.Size = new System.Drawing.Size(252, 21);
            this.drarinixCompanyAddressEditBox3.TabIndex = 6;
            // 
            // drarinixCompanyAddressEditBox2
            // 
            this.drarinixCompanyAddressEditBox2.Font = new System.Drawing.Font("Arial", 8.25F);
            this.drarinixCompanyAddressEditBox2.IsNumeric = false;
            this.drarinixCompanyAddressEditBox2.Location = new System.Drawing.Point(188, 117);
            this.drarinixCompanyAddressEditBox2.Name = "drarinixCompanyAddressEditBox2";
            this.drarinixCompanyAddressEditBox2.Size = new System.Drawing.Size(252, 21);
            this.drarinixCompanyAddressEditBox2.TabIndex = 5;
            // 
            // drarinixCompanyAddressEditBox1
            // 
            this.drarinixCompanyAddressEditBox1.Font = new System.Drawing.Font("Arial", 8.25F);
            this.drarinixCompanyAddressEditBox1.IsNumeric = false;
            this.drarinixCompanyAddressEditBox1.Location = new System.Drawing.Point(188, 93);
            this.drarinixCompanyAddressEditBox1.Name = "drarinixCompanyAddressEditBox1";
            this.drarinixCompanyAddressEditBox1.Size = new System.Drawing.Size(252, 21);
            this.drarinixCompanyAddressEditBox1.TabIndex = 4;
            // 
            // drarinixCompanyNameEditBox
            // 
            this.drarinixCompanyNameEditBox.Font = new System.Drawing.Font("Arial", 8.25F);
            this.drarinixCompanyNameEditBox.IsNumeric = false;
            this.drarinixCompanyNameEditBox.Location = new System.Drawing.Point(188, 67);
            this.drarinixCompanyNameEditBox.Name = "drarinixCompanyNameEditBox";
            this.drarinixCompanyNameEditBox.Size = new System.Drawing.Size(252, 21);
            this.drarinixCompanyNameEditBox.TabIndex = 3;
            // 
            // drarinixEMailEditBox
            // 
            this.drarinixEMailEditBox.Font = new System.Drawing.Font("Arial", 8.25F);
            this.drarinixEMailEditBox.IsNumeric = false;
            this.drarinixEMailEditBox.Location = new System.Drawing.Point(188, 41);
            this.drarinixEMailEditBox.Name = "drarinixEMailEditBox";
            this.drarinixEMailEditBox.Size = new System.Drawing.Size(252, 21);
            this.drarinixEMailEditBox.TabIndex = 2;
            // 
            // drarinixNameEditBox
            // 
            this.drarinixNameEditBox.AlwaysInEditMode = true;
            this.drarinixNameEditBox.Font = new System.Drawing.Font("Arial", 8.25F);
            this.drarinixNameEditBox.IsNumeric = false;
            this.drarinixNameEditBox.Location = new System.Drawing.Point(188, 15);
            this.drarinixNameEditBox.Name = "drarinixNameEditBox";
            this.drarinixNameEditBox.Size = new System.Drawing.Size(252, 21);
            this.drarinixNameEditBox.TabIndex = 1;
            // 
            // drarinixTab1Label7
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.TextVAlignAsString = "Middle";
            this.drarinixTab1Label7.Appearance = appearance4;
            this.drarinixTab1Label7.Font = new System.Drawing.Font("Arial", 8.25F);
            this.drarinixTab1Label7.Location = new System.Drawing.Point(15, 167);
            this.drarinixTab1Label7.Name = "drarinixTab1Label7";
            this.drarinixTab1Label7.Size = new System.Drawing.Size(162, 21);
            this.drarinixTab1Label7.TabIndex = 8;
            this.drarinixTab1Label7.Text = "Phone No. (with country code)";
            this.drarinixTab1Label7.UseAppStyling = false;
            // 
            // drarinixTab1Label6
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.TextVAlignAsString = "Middle";
            this.drarinixTab1Label6.Appearance = appearance3;
            this.drarinixTab1Label6.Font = new System.Drawing.Font("Arial", 8.25F);
            this.drarinixTab1Label6.Location = new System.Drawing.Point(15, 93);
            this.drarinixTab1Label6.Name = "drarinixTab1Label6";
            this.drarinixTab1Label6.Size = new System.Drawing.Size(162, 20);
            this.drarinixTab1Label6.TabIndex = 7;
            this.drarinixTab1Label6.Text = "Company Address";
            this.drarinixTab1Label6.UseAppStyling = false;
            // 
            // drarinixTab1Label3
            // 
            appearance15.BackColor = System.Drawing.Color.Transparent;
            appearance15.TextVAlignAsString = "Middle";
            this.drarinixTab1Label3.Appearance = appearance15;
            this.drarinixTab1Label3.Font = new System.Drawing.Font("Arial", 8.25F);
            this.drarinixTab1Label3.Location = new System.Drawing.Point(15, 67);
            this.drarinixTab1Label3.Name = "drarinixTab1Label3";
            this.drarinixTab1Label3.Size = new System.Drawing.Size(162, 20);
            this.drarinixTab1Label3.TabIndex = 4;
            this.drarinixTab1Label3.Text = "Company Name";
            this.drarinixTab1Label3.UseAppStyling = false;
            // 
            // drarinixTab1Label2
            // 
            appearance22.BackColor = System.Drawing.Color.Transparent;
            appearance22.TextVAlignAsString = "Middle";
            this.drarinixTab1Label2.Appearance = appearance22;
            this.drarinixTab1Label2.Font = new System.Drawing.Font("Arial", 8.25F);
            this.drarinixTab1Label2.Location = new System.Drawing.Point(15, 41);
            this.drarinixTab1Label2.Name = "drarinixTab1Label2";
            this.drarinixTab1Label2.Size = new System.Drawing.Size(162, 20);
            this.drarinixTab1Label2.TabIndex = 3;
            this.drarinixTab1Label2.Text = "E-Mail Address";
            this.drarinixTab1Label2.UseAppStyling = false;
            // 
            // drarinixTab1Label1
            // 
            appearance31.BackColor = System.Drawing.Color.Transparent;
            appearance31.TextVAlignAsString = "Middle";
            this.drarinixTab1Label1.Appearance = appearance31;
            this.drarinixTab1Label1.Font = new System.Drawing.Font("Arial", 8.25F);
            this.drarinixTab1Label1.Location = new System.Drawing.Point(15, 15);
            this.drarinixTab1Label1.Name = "drarinixTab1Label1";
            this.drarinixTab1Label1.Size = new System.Drawing.Size(162, 20);
            this.drarinixTab1Label1.TabIndex = 2;
            this.drarinixTab1Label1.Text = "Name ";
            this.drarinixTab1Label1.UseAppStyling = false;
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.drarinixWebClientErrorLabel);
            this.ultraTabPageControl3.Controls.Add(this.drarinixLinkLabel2);
            this.ultraTabPageControl3.Controls.Add(this.drarinixLinkLabel1);
            this.ultraTabPageControl3.Controls.Add(this.drarinixTabHeaderLabel3);
            this.ultraTabPageControl3.Controls.Add(this.drarinixTabContentLabel3);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(458, 320);
            // 
            // drarinixWebClientErrorLabel
            // 
            appearance44.TextVAlignAsString = "Middle";
            this.drarinixWebClientErrorLabel.Appearance = appearance44;
            this.drarinixWebClientErrorLabel.Font = new System.Drawing.Font("Arial", 8.25F);
            this.drarinixWebClientErrorLabel.Location = new System.Drawing.Point(15, 161);
            this.drarinixWebClientErrorLabel.Name = "drarinixWebClientErrorLabel";
            this.drarinixWebClientErrorLabel.Size = new System.Drawing.Size(428, 49);
            this.drarinixWebClientErrorLabel.TabIndex = 12;
            // 
            // drarinixLinkLabel2
            // 
            appearance43.TextVAlignAsString = "Middle";
            this.drarinixLinkLabel2.Appearance = appearance43;
            this.drarinixLinkLabel2.Location = new System.Drawing.Point(15, 301);
            this.drarinixLinkLabel2.Name = "drarinixLinkLabel2";
            this.drarinixLinkLabel2.Size = new System.Drawing.Size(425, 16);
            this.drarinixLinkLabel2.TabIndex = 11;
            this.drarinixLinkLabel2.TabStop = true;
            this.drarinixLinkLabel2.Value = "Click <b>Next</b> to continue with existing settings";
            // 
            // drarinixLinkLabel1
            // 
            appearance39.TextVAlignAsString = "Middle";
            this.drarinixLinkLabel1.Appearance = appearance39;
            this.drarinixLinkLabel1.Location = new System.Drawing.Point(15, 281);
            this.drarinixLinkLabel1.Name = "drarinixLinkLabel1";
            this.drarinixLinkLabel1.Size = new System.Drawing.Size(425, 16);
            this.drarinixLinkLabel1.TabIndex = 10;
            this.drarinixLinkLabel1.TabStop = true;
            this.drarinixLinkLabel1.Value = "Click <b>Back</b> to modify the internet settings";
            // 
            // drarinixTabHeaderLabel3
            // 
            this.drarinixTabHeaderLabel3.Controls.Add(this.pictureBox3);
            this.drarinixTabHeaderLabel3.Controls.Add(this.drarinixTitleLabel3);
            this.drarinixTabHeaderLabel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.drarinixTabHeaderLabel3.Location = new System.Drawing.Point(0, 0);
            this.drarinixTabHeaderLabel3.Name = "drarinixTabHeaderLabel3";
            this.drarinixTabHeaderLabel3.Size = new System.Drawing.Size(458, 75);
            this.drarinixTabHeaderLabel3.TabIndex = 9;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(1, 7);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(60, 60);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox3.TabIndex = 4;
            this.pictureBox3.TabStop = false;
            // 
            // drarinixTitleLabel3
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            appearance5.ForeColor = System.Drawing.Color.DimGray;
            appearance5.TextVAlignAsString = "Middle";
            this.drarinixTitleLabel3.Appearance = appearance5;
            this.drarinixTitleLabel3.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold);
            this.drarinixTitleLabel3.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel3.Name = "drarinixTitleLabel3";
            this.drarinixTitleLabel3.Size = new System.Drawing.Size(375, 45);
            this.drarinixTitleLabel3.TabIndex = 12;
            this.drarinixTitleLabel3.Text = "Incorrect Internet Settings";
            this.drarinixTitleLabel3.UseAppStyling = false;
            // 
            // drarinixTabContentLabel3
            // 
            appearance41.TextVAlignAsString = "Middle";
            this.drarinixTabContentLabel3.Appearance = appearance41;
            this.drarinixTabContentLabel3.Font = new System.Drawing.Font("Arial", 8.25F);
            this.drarinixTabContentLabel3.Location = new System.Drawing.Point(15, 106);
            this.drarinixTabContentLabel3.Name = "drarinixTabContentLabel3";
            this.drarinixTabContentLabel3.Size = new System.Drawing.Size(428, 49);
            this.drarinixTabContentLabel3.TabIndex = 8;
            this.drarinixTabContentLabel3.Text = "Failed to connect to the Internet based on settings provided. This may lead to un" +
    "expected results during License Registration and Online Software Updates.";
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(458, 320);
            // 
            // drarinixTab28Label5
            // 
            appearance42.BackColor = System.Drawing.Color.Transparent;
            appearance42.TextVAlignAsString = "Middle";
            this.drarinixTab28Label5.Appearance = appearance42;
            this.drarinixTab28Label5.Font = new System.Drawing.Font("Arial", 8.25F);
            this.drarinixTab28Label5.Location = new System.Drawing.Point(15, 216);
            this.drarinixTab28Label5.Name = "drarinixTab28Label5";
            this.drarinixTab28Label5.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.drarinixTab28Label5.Size = new System.Drawing.Size(213, 17);
            this.drarinixTab28Label5.TabIndex = 19;
            this.drarinixTab28Label5.Text = "For more Information about EnSuite, click";
            this.drarinixTab28Label5.UseAppStyling = false;
            // 
            // drarinixErrorMessageLabel1
            // 
            appearance46.BackColor = System.Drawing.Color.Transparent;
            appearance46.TextHAlignAsString = "Left";
            appearance46.TextVAlignAsString = "Middle";
            this.drarinixErrorMessageLabel1.Appearance = appearance46;
            this.drarinixErrorMessageLabel1.Font = new System.Drawing.Font("Arial", 8.25F);
            this.drarinixErrorMessageLabel1.Location = new System.Drawing.Point(15, 206);
            this.drarinixErrorMessageLabel1.Name = "drarinixErrorMessageLabel1";
            this.drarinixErrorMessageLabel1.Size = new System.Drawing.Size(443, 31);
            this.drarinixErrorMessageLabel1.TabIndex = 9;
            this.drarinixErrorMessageLabel1.Text = "You need to fill all the above information and click          to proceed with EnSui" +
    "te.";
            this.drarinixErrorMessageLabel1.UseAppStyling = false;
            // 
            // DRARINIXRegistrationWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(534, 373);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "DRARINIXRegistrationWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EnSuite Registration";
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl1)).EndInit();
            this.drarinixTabControl1.ResumeLayout(false);
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.drarinixLabel2.ResumeLayout(false);
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.drarinixGroupBox1)).EndInit();
            this.drarinixGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.drarinixProxySettingRadioButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixProxySettingsGroupBox)).EndInit();
            this.drarinixProxySettingsGroupBox.ResumeLayout(false);
            this.drarinixProxySettingsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixDomainEditBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixPasswordEditBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixProxyPortEditBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixProxyAddressEditBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixUserNameEditBox)).EndInit();
            this.drarinixTabHeaderLabel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl2)).EndInit();
            this.drarinixTabControl2.ResumeLayout(false);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.drarinixTabHeaderLabel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.drarinixTabContentLabel1.ResumeLayout(false);
            this.drarinixTabContentLabel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixPhoneNumEditBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixCompanyAddressEditBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixCompanyAddressEditBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixCompanyAddressEditBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixCompanyNameEditBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixEMailEditBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixNameEditBox)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.drarinixTabHeaderLabel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabContentLabel1;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab1Label7;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab1Label6;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab1Label3;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab1Label2;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab1Label1;
        private DRARINIX.LorlaLio.DRARINIXEditBox drarinixPhoneNumEditBox;
        private DRARINIX.LorlaLio.DRARINIXEditBox drarinixCompanyAddressEditBox3;
        private DRARINIX.LorlaLio.DRARINIXEditBox drarinixCompanyAddressEditBox2;
        private DRARINIX.LorlaLio.DRARINIXEditBox drarinixCompanyAddressEditBox1;
        private DRARINIX.LorlaLio.DRARINIXEditBox drarinixCompanyNameEditBox;
        private DRARINIX.LorlaLio.DRARINIXEditBox drarinixEMailEditBox;
        private DRARINIX.LorlaLio.DRARINIXEditBox drarinixNameEditBox;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabContentLabel2;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabContentLabel3;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabHeaderLabel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel1;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabHeaderLabel2;
        private System.Windows.Forms.PictureBox pictureBox2;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel2;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabHeaderLabel3;
        private System.Windows.Forms.PictureBox pictureBox3;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel3;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel2;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel4;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel26;
        private DRARINIX.LorlaLio.DRARINIXRichTextBox drarinixAgreementRichTextBox;
        private System.Windows.Forms.PictureBox pictureBox4;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab28Label5;
        private DRARINIX.LorlaLio.DRARINIXGroupBox drarinixGroupBox1;
        private DRARINIX.LorlaLio.DRARINIXRadioButton drarinixProxySettingRadioButton;
        private DRARINIX.LorlaLio.DRARINIXGroupBox drarinixProxySettingsGroupBox;
        private DRARINIX.LorlaLio.DRARINIXCheckBox drarinixAuthenticationCheckBox;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel10;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel9;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel8;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel7;
        private DRARINIX.LorlaLio.DRARINIXEditBox drarinixDomainEditBox;
        private DRARINIX.LorlaLio.DRARINIXEditBox drarinixPasswordEditBox;
        private DRARINIX.LorlaLio.DRARINIXEditBox drarinixProxyPortEditBox;
        private DRARINIX.LorlaLio.DRARINIXEditBox drarinixProxyAddressEditBox;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel3;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel4;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel5;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel6;
        private DRARINIX.LorlaLio.DRARINIXEditBox drarinixUserNameEditBox;
        private DRARINIX.LorlaLio.DRARINIXTabControl drarinixTabControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel2;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixWebClientErrorLabel;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixErrorMessageLinkLabel;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixErrorMessageLabel1;
    }
}
