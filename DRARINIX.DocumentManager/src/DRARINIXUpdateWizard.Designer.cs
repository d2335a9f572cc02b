namespace DRARINIX.DocumentManager
{
    partial class DRARINIXUpdateWizard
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab9 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab10 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab11 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab12 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab13 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab14 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab15 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab16 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DRARINIXUpdateWizard));
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.addorremoveUpdaterequestTabAdminNoteLinkLbl = new DRARINIX.LorlaLio.DRARINIXLinkLabel();
            this.drarinixLinkLabel7 = new DRARINIX.LorlaLio.DRARINIXLinkLabel();
            this.drarinixUpdateRequestLabel = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixTabHeaderLabel1 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.drarinixTitleLabel1 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixLinkLabel8 = new DRARINIX.LorlaLio.DRARINIXLinkLabel();
            this.drarinixAutoUpdateLabel = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel4 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.drarinixLabel5 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixLinkLabel9 = new DRARINIX.LorlaLio.DRARINIXLinkLabel();
            this.drarinixResumeUpdateLabel = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel8 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.drarinixLabel9 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixServerConnectionLabel = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel10 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.drarinixLabel12 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixUpdateAvailableContinueLabel = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLinkLabel5 = new DRARINIX.LorlaLio.DRARINIXLinkLabel();
            this.drarinixDownloadTimeLabel = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel18 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixDownloadSizeLabel = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel19 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixUpdateAvailableLabel = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel6 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.drarinixLabel7 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixUpdateLatestlinkLabel = new DRARINIX.LorlaLio.DRARINIXLinkLabel();
            this.drarinixLabel13 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.drarinixLabel15 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.drarinixLinkLabel2 = new DRARINIX.LorlaLio.DRARINIXLinkLabel();
            this.drarinixLinkLabel1 = new DRARINIX.LorlaLio.DRARINIXLinkLabel();
            this.drarinixLabel16 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel27 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.ultraTabPageControl8 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixLabel29 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLinkLabel4 = new DRARINIX.LorlaLio.DRARINIXLinkLabel();
            this.drarinixLinkLabel3 = new DRARINIX.LorlaLio.DRARINIXLinkLabel();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.drarinixLabel28 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.ultraTabPageControl9 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixLinkLabel10 = new DRARINIX.LorlaLio.DRARINIXLinkLabel();
            this.drarinixImageDownloadLabel = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.drarinixLabel2 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.ultraTabPageControl11 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.InstallCustCompLinkLabel = new DRARINIX.LorlaLio.DRARINIXLinkLabel();
            this.CCInstButton = new DRARINIX.LorlaLio.DRARINIXButton();
            this.addorremovecomplistTabAdminNoteLinkLbl = new DRARINIX.LorlaLio.DRARINIXLinkLabel();
            this.ccecompaddremoveListView = new DRARINIX.LorlaLio.DRARINIXControlListView();
            this.ComponentName = new System.Windows.Forms.ColumnHeader();
            this.CompSize = new System.Windows.Forms.ColumnHeader();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.drarinixLabel3 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.ultraTabPageControl10 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.browserPanel = new System.Windows.Forms.Panel();
            this.NewsWebBrowser = new System.Windows.Forms.WebBrowser();
            this.drarinixLinkLabel6 = new DRARINIX.LorlaLio.DRARINIXLinkLabel();
            this.pictureBox11 = new System.Windows.Forms.PictureBox();
            this.drarinixLabel11 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.ultraTabPageControl12 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixNonAdminLbl = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixAdminLinkLabel = new DRARINIX.LorlaLio.DRARINIXLinkLabel();
            this.pictureBox12 = new System.Windows.Forms.PictureBox();
            this.drarinixLabel14 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel17 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.ultraTabPageControl13 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.drarinixBtnDownload = new DRARINIX.LorlaLio.DRARINIXButton();
            this.drarinixLabel20 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.pictureBox13 = new System.Windows.Forms.PictureBox();
            this.drarinixLabel21 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel22 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.ultraTabPageControl14 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixDownloadTime = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixDownloadSize = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLinkLabel11 = new DRARINIX.LorlaLio.DRARINIXLinkLabel();
            this.pictureBox14 = new System.Windows.Forms.PictureBox();
            this.drarinixLabel23 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel24 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel25 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.ultraTabPageControl15 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pictureBox15 = new System.Windows.Forms.PictureBox();
            this.drarinixTitleLabel4 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixDisclaimerRichTextBox = new DRARINIX.LorlaLio.DRARINIXRichTextBox();
            this.ultraTabPageControl16 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.updateErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl1)).BeginInit();
            this.drarinixTabControl1.SuspendLayout();
            this.ultraTabPageControl1.SuspendLayout();
            this.drarinixTabHeaderLabel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            this.drarinixLabel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            this.drarinixLabel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.ultraTabPageControl5.SuspendLayout();
            this.drarinixLabel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            this.drarinixLabel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.ultraTabPageControl6.SuspendLayout();
            this.drarinixLabel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.ultraTabPageControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            this.ultraTabPageControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            this.ultraTabPageControl9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            this.ultraTabPageControl11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            this.ultraTabPageControl10.SuspendLayout();
            this.browserPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).BeginInit();
            this.ultraTabPageControl12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).BeginInit();
            this.ultraTabPageControl13.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).BeginInit();
            this.ultraTabPageControl14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox14)).BeginInit();
            this.ultraTabPageControl15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updateErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // drarinixButtonFinish
            // 
            this.drarinixButtonFinish.Click += new System.EventHandler(this.drarinixButtonFinish_Click);
            // 
            // drarinixButtonPrev
            // 
            this.drarinixButtonPrev.Click += new System.EventHandler(this.drarinixButtonPrev_Click);
            // 
            // drarinixButtonNext
            // 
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
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl6);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl7);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl8);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl9);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl11);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl10);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl12);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl13);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl14);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl15);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl16);
            this.drarinixTabControl1.Location = new System.Drawing.Point(75, 0);
            this.drarinixTabControl1.Size = new System.Drawing.Size(458, 320);
            this.drarinixTabControl1.TabPageMargins.ForceSerialization = true;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Update Request";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Auto Update";
            ultraTab3.TabPage = this.ultraTabPageControl4;
            ultraTab3.Text = "Resume Download";
            ultraTab4.TabPage = this.ultraTabPageControl5;
            ultraTab4.Text = "Connecting Server";
            ultraTab5.TabPage = this.ultraTabPageControl3;
            ultraTab5.Text = "Update Available";
            ultraTab6.TabPage = this.ultraTabPageControl6;
            ultraTab6.Text = "Update Not Available";
            ultraTab7.TabPage = this.ultraTabPageControl7;
            ultraTab7.Text = "tab7";
            ultraTab8.TabPage = this.ultraTabPageControl8;
            ultraTab8.Text = "tab1";
            ultraTab9.TabPage = this.ultraTabPageControl9;
            ultraTab9.Text = "Update";
            ultraTab10.TabPage = this.ultraTabPageControl11;
            ultraTab10.Text = "Add/Remove Components";
            ultraTab11.TabPage = this.ultraTabPageControl10;
            ultraTab11.Text = "tab2";
            ultraTab12.TabPage = this.ultraTabPageControl12;
            ultraTab12.Text = "tab3";
            ultraTab13.TabPage = this.ultraTabPageControl13;
            ultraTab13.Text = "tab4";
            ultraTab14.TabPage = this.ultraTabPageControl14;
            ultraTab14.Text = "Add Custom Component";
            ultraTab15.TabPage = this.ultraTabPageControl15;
            ultraTab15.Text = "tab6";
            ultraTab16.TabPage = this.ultraTabPageControl16;
            ultraTab16.Text = "tab5";
            this.drarinixTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6,
            ultraTab7,
            ultraTab8,
            ultraTab9,
            ultraTab10,
            ultraTab11,
            ultraTab12,
            ultraTab13,
            ultraTab14,
            ultraTab15,
            ultraTab16});
            this.drarinixTabControl1.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.drarinixTabControl1_SelectedTabChanged);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl16, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl15, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl14, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl13, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl12, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl10, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl11, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl9, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl8, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl7, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl6, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl5, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl4, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl3, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl2, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl1, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabSharedControlsPage1, 0);
            // 
            // drarinixLabel1
            // 
            this.drarinixLabel1.Location = new System.Drawing.Point(0, 320);
            this.drarinixLabel1.Size = new System.Drawing.Size(534, 53);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.addorremoveUpdaterequestTabAdminNoteLinkLbl);
            this.ultraTabPageControl1.Controls.Add(this.drarinixLinkLabel7);
            this.ultraTabPageControl1.Controls.Add(this.drarinixUpdateRequestLabel);
            this.ultraTabPageControl1.Controls.Add(this.drarinixTabHeaderLabel1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(458, 320);
            // 
            // addorremoveUpdaterequestTabAdminNoteLinkLbl
            // 
            appearance1.TextVAlignAsString = "Middle";
            this.addorremoveUpdaterequestTabAdminNoteLinkLbl.Appearance = appearance1;
            this.addorremoveUpdaterequestTabAdminNoteLinkLbl.Location = new System.Drawing.Point(15, 237);
            this.addorremoveUpdaterequestTabAdminNoteLinkLbl.Name = "addorremoveUpdaterequestTabAdminNoteLinkLbl";
            this.addorremoveUpdaterequestTabAdminNoteLinkLbl.Size = new System.Drawing.Size(432, 24);
            this.addorremoveUpdaterequestTabAdminNoteLinkLbl.TabIndex = 54;
            this.addorremoveUpdaterequestTabAdminNoteLinkLbl.TabStop = true;
            this.addorremoveUpdaterequestTabAdminNoteLinkLbl.Value = "This operation requires ADMINISTRATOR privileges.";
            this.addorremoveUpdaterequestTabAdminNoteLinkLbl.Visible = false;
            // 
            // drarinixLinkLabel7
            // 
            appearance2.TextVAlignAsString = "Middle";
            this.drarinixLinkLabel7.Appearance = appearance2;
            this.drarinixLinkLabel7.Location = new System.Drawing.Point(15, 276);
            this.drarinixLinkLabel7.Name = "drarinixLinkLabel7";
            this.drarinixLinkLabel7.Size = new System.Drawing.Size(432, 40);
            this.drarinixLinkLabel7.TabIndex = 53;
            this.drarinixLinkLabel7.TabStop = true;
            this.drarinixLinkLabel7.Value = "Click <b>Next</b> to continue Update process.<BR/><BR/>Click<b> Cancel</b> to quit Update process.";
            // 
            // drarinixUpdateRequestLabel
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.TextVAlignAsString = "Middle";
            this.drarinixUpdateRequestLabel.Appearance = appearance3;
            this.drarinixUpdateRequestLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixUpdateRequestLabel.Location = new System.Drawing.Point(15, 114);
            this.drarinixUpdateRequestLabel.Name = "drarinixUpdateRequestLabel";
            this.drarinixUpdateRequestLabel.Size = new System.Drawing.Size(417, 40);
            this.drarinixUpdateRequestLabel.TabIndex = 48;
            this.drarinixUpdateRequestLabel.Text = "Update will connect to server and check latest updates of installed EnSuite components.";
            this.drarinixUpdateRequestLabel.UseAppStyling = false;
            // 
            // drarinixTabHeaderLabel1
            // 
            this.drarinixTabHeaderLabel1.Controls.Add(this.pictureBox1);
            this.drarinixTabHeaderLabel1.Controls.Add(this.drarinixTitleLabel1);
            this.drarinixTabHeaderLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.drarinixTabHeaderLabel1.Location = new System.Drawing.Point(0, 0);
            this.drarinixTabHeaderLabel1.Name = "drarinixTabHeaderLabel1";
            this.drarinixTabHeaderLabel1.Size = new System.Drawing.Size(458, 75);
            this.drarinixTabHeaderLabel1.TabIndex = 38;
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
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.ForeColor = System.Drawing.Color.DimGray;
            appearance4.TextHAlignAsString = "Left";
            appearance4.TextVAlignAsString = "Middle";
            this.drarinixTitleLabel1.Appearance = appearance4;
            this.drarinixTitleLabel1.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixTitleLabel1.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel1.Name = "drarinixTitleLabel1";
            this.drarinixTitleLabel1.Size = new System.Drawing.Size(375, 45);
            this.drarinixTitleLabel1.TabIndex = 4;
            this.drarinixTitleLabel1.Text = "Update Request";
            this.drarinixTitleLabel1.UseAppStyling = false;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.drarinixLinkLabel8);
            this.ultraTabPageControl2.Controls.Add(this.drarinixAutoUpdateLabel);
            this.ultraTabPageControl2.Controls.Add(this.drarinixLabel4);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(458, 320);
            // 
            // drarinixLinkLabel8
            // 
            appearance5.TextVAlignAsString = "Middle";
            this.drarinixLinkLabel8.Appearance = appearance5;
            this.drarinixLinkLabel8.Location = new System.Drawing.Point(15, 276);
            this.drarinixLinkLabel8.Name = "drarinixLinkLabel8";
            this.drarinixLinkLabel8.Size = new System.Drawing.Size(432, 40);
            this.drarinixLinkLabel8.TabIndex = 54;
            this.drarinixLinkLabel8.TabStop = true;
            this.drarinixLinkLabel8.Value = "Click <b>Next</b> to continue Update process.<BR/><BR/>Click<b> Cancel</b> to quit Update process.";
            // 
            // drarinixAutoUpdateLabel
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            appearance6.TextVAlignAsString = "Middle";
            this.drarinixAutoUpdateLabel.Appearance = appearance6;
            this.drarinixAutoUpdateLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixAutoUpdateLabel.Location = new System.Drawing.Point(15, 114);
            this.drarinixAutoUpdateLabel.Name = "drarinixAutoUpdateLabel";
            this.drarinixAutoUpdateLabel.Size = new System.Drawing.Size(417, 40);
            this.drarinixAutoUpdateLabel.TabIndex = 45;
            this.drarinixAutoUpdateLabel.Text = "Update is available for the installed EnSuite components. ";
            this.drarinixAutoUpdateLabel.UseAppStyling = false;
            // 
            // drarinixLabel4
            // 
            this.drarinixLabel4.Controls.Add(this.pictureBox2);
            this.drarinixLabel4.Controls.Add(this.drarinixLabel5);
            this.drarinixLabel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.drarinixLabel4.Location = new System.Drawing.Point(0, 0);
            this.drarinixLabel4.Name = "drarinixLabel4";
            this.drarinixLabel4.Size = new System.Drawing.Size(458, 75);
            this.drarinixLabel4.TabIndex = 39;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(1, 7);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(60, 60);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox2.TabIndex = 3;
            this.pictureBox2.TabStop = false;
            // 
            // drarinixLabel5
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            appearance7.ForeColor = System.Drawing.Color.DimGray;
            appearance7.TextHAlignAsString = "Left";
            appearance7.TextVAlignAsString = "Middle";
            this.drarinixLabel5.Appearance = appearance7;
            this.drarinixLabel5.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel5.Location = new System.Drawing.Point(66, 15);
            this.drarinixLabel5.Name = "drarinixLabel5";
            this.drarinixLabel5.Size = new System.Drawing.Size(375, 45);
            this.drarinixLabel5.TabIndex = 4;
            this.drarinixLabel5.Text = "Auto Update";
            this.drarinixLabel5.UseAppStyling = false;
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.drarinixLinkLabel9);
            this.ultraTabPageControl4.Controls.Add(this.drarinixResumeUpdateLabel);
            this.ultraTabPageControl4.Controls.Add(this.drarinixLabel8);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(458, 320);
            // 
            // drarinixLinkLabel9
            // 
            appearance8.TextVAlignAsString = "Middle";
            this.drarinixLinkLabel9.Appearance = appearance8;
            this.drarinixLinkLabel9.Location = new System.Drawing.Point(15, 250);
            this.drarinixLinkLabel9.Name = "drarinixLinkLabel9";
            this.drarinixLinkLabel9.Size = new System.Drawing.Size(432, 65);
            this.drarinixLinkLabel9.TabIndex = 54;
            this.drarinixLinkLabel9.TabStop = true;
            this.drarinixLinkLabel9.Value = "Click <b>Yes</b> to resume download.<BR/><BR/>Click <b>No</b> to clear previous downloads and start from beginning.<BR/><BR/>Click <b>Cancel     </b>to quit Update process now and continue later.";
            // 
            // drarinixResumeUpdateLabel
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            appearance9.TextVAlignAsString = "Middle";
            this.drarinixResumeUpdateLabel.Appearance = appearance9;
            this.drarinixResumeUpdateLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixResumeUpdateLabel.Location = new System.Drawing.Point(15, 114);
            this.drarinixResumeUpdateLabel.Name = "drarinixResumeUpdateLabel";
            this.drarinixResumeUpdateLabel.Size = new System.Drawing.Size(427, 30);
            this.drarinixResumeUpdateLabel.TabIndex = 44;
            this.drarinixResumeUpdateLabel.Text = "Already a download process is pending. Do you want to resume download?";
            this.drarinixResumeUpdateLabel.UseAppStyling = false;
            // 
            // drarinixLabel8
            // 
            this.drarinixLabel8.Controls.Add(this.pictureBox4);
            this.drarinixLabel8.Controls.Add(this.drarinixLabel9);
            this.drarinixLabel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.drarinixLabel8.Location = new System.Drawing.Point(0, 0);
            this.drarinixLabel8.Name = "drarinixLabel8";
            this.drarinixLabel8.Size = new System.Drawing.Size(458, 75);
            this.drarinixLabel8.TabIndex = 39;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(1, 7);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(60, 60);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox4.TabIndex = 3;
            this.pictureBox4.TabStop = false;
            // 
            // drarinixLabel9
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            appearance10.ForeColor = System.Drawing.Color.DimGray;
            appearance10.TextHAlignAsString = "Left";
            appearance10.TextVAlignAsString = "Middle";
            this.drarinixLabel9.Appearance = appearance10;
            this.drarinixLabel9.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel9.Location = new System.Drawing.Point(66, 15);
            this.drarinixLabel9.Name = "drarinixLabel9";
            this.drarinixLabel9.Size = new System.Drawing.Size(375, 45);
            this.drarinixLabel9.TabIndex = 4;
            this.drarinixLabel9.Text = "Resume Update";
            this.drarinixLabel9.UseAppStyling = false;
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.drarinixServerConnectionLabel);
            this.ultraTabPageControl5.Controls.Add(this.drarinixLabel10);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(458, 320);
            // 
            // drarinixServerConnectionLabel
            // 
            appearance11.BackColor = System.Drawing.Color.Transparent;
            appearance11.TextVAlignAsString = "Middle";
            this.drarinixServerConnectionLabel.Appearance = appearance11;
            this.drarinixServerConnectionLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixServerConnectionLabel.Location = new System.Drawing.Point(15, 145);
            this.drarinixServerConnectionLabel.Name = "drarinixServerConnectionLabel";
            this.drarinixServerConnectionLabel.Size = new System.Drawing.Size(427, 90);
            this.drarinixServerConnectionLabel.TabIndex = 43;
            this.drarinixServerConnectionLabel.Text = "Connecting to server ...";
            this.drarinixServerConnectionLabel.UseAppStyling = false;
            // 
            // drarinixLabel10
            // 
            this.drarinixLabel10.Controls.Add(this.pictureBox5);
            this.drarinixLabel10.Controls.Add(this.drarinixLabel12);
            this.drarinixLabel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.drarinixLabel10.Location = new System.Drawing.Point(0, 0);
            this.drarinixLabel10.Name = "drarinixLabel10";
            this.drarinixLabel10.Size = new System.Drawing.Size(458, 75);
            this.drarinixLabel10.TabIndex = 40;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
            this.pictureBox5.Location = new System.Drawing.Point(1, 7);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(60, 60);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox5.TabIndex = 3;
            this.pictureBox5.TabStop = false;
            // 
            // drarinixLabel12
            // 
            appearance12.BackColor = System.Drawing.Color.Transparent;
            appearance12.ForeColor = System.Drawing.Color.DimGray;
            appearance12.TextHAlignAsString = "Left";
            appearance12.TextVAlignAsString = "Middle";
            this.drarinixLabel12.Appearance = appearance12;
            this.drarinixLabel12.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel12.Location = new System.Drawing.Point(66, 15);
            this.drarinixLabel12.Name = "drarinixLabel12";
            this.drarinixLabel12.Size = new System.Drawing.Size(375, 45);
            this.drarinixLabel12.TabIndex = 4;
            this.drarinixLabel12.Text = "Update";
            this.drarinixLabel12.UseAppStyling = false;
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.drarinixUpdateAvailableContinueLabel);
            this.ultraTabPageControl3.Controls.Add(this.drarinixLinkLabel5);
            this.ultraTabPageControl3.Controls.Add(this.drarinixDownloadTimeLabel);
            this.ultraTabPageControl3.Controls.Add(this.drarinixLabel18);
            this.ultraTabPageControl3.Controls.Add(this.drarinixDownloadSizeLabel);
            this.ultraTabPageControl3.Controls.Add(this.drarinixLabel19);
            this.ultraTabPageControl3.Controls.Add(this.drarinixUpdateAvailableLabel);
            this.ultraTabPageControl3.Controls.Add(this.drarinixLabel6);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(458, 320);
            // 
            // drarinixUpdateAvailableContinueLabel
            // 
            appearance13.BackColor = System.Drawing.Color.Transparent;
            appearance13.ForeColor = System.Drawing.Color.Blue;
            appearance13.TextVAlignAsString = "Middle";
            this.drarinixUpdateAvailableContinueLabel.Appearance = appearance13;
            this.drarinixUpdateAvailableContinueLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.updateErrorProvider.SetIconAlignment(this.drarinixUpdateAvailableContinueLabel, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.drarinixUpdateAvailableContinueLabel.Location = new System.Drawing.Point(31, 191);
            this.drarinixUpdateAvailableContinueLabel.Name = "drarinixUpdateAvailableContinueLabel";
            this.drarinixUpdateAvailableContinueLabel.Size = new System.Drawing.Size(411, 26);
            this.drarinixUpdateAvailableContinueLabel.TabIndex = 54;
            this.drarinixUpdateAvailableContinueLabel.Text = " (You can continue working with the product while download is in progress)";
            this.drarinixUpdateAvailableContinueLabel.UseAppStyling = false;
            this.drarinixUpdateAvailableContinueLabel.Paint += new System.Windows.Forms.PaintEventHandler(this.drarinixUpdateAvailableContinueLabel_Paint);
            // 
            // drarinixLinkLabel5
            // 
            this.drarinixLinkLabel5.Location = new System.Drawing.Point(15, 277);
            this.drarinixLinkLabel5.Name = "drarinixLinkLabel5";
            this.drarinixLinkLabel5.Size = new System.Drawing.Size(426, 39);
            this.drarinixLinkLabel5.TabIndex = 53;
            this.drarinixLinkLabel5.TabStop = true;
            this.drarinixLinkLabel5.Value = "Click <b>Next</b> to proceed with download<BR/><BR/>Click <b>Cancel</b> to quit Update process";
            // 
            // drarinixDownloadTimeLabel
            // 
            appearance14.BackColor = System.Drawing.Color.Transparent;
            appearance14.TextVAlignAsString = "Middle";
            this.drarinixDownloadTimeLabel.Appearance = appearance14;
            this.drarinixDownloadTimeLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixDownloadTimeLabel.Location = new System.Drawing.Point(262, 169);
            this.drarinixDownloadTimeLabel.Name = "drarinixDownloadTimeLabel";
            this.drarinixDownloadTimeLabel.Size = new System.Drawing.Size(104, 20);
            this.drarinixDownloadTimeLabel.TabIndex = 52;
            this.drarinixDownloadTimeLabel.UseAppStyling = false;
            // 
            // drarinixLabel18
            // 
            appearance15.BackColor = System.Drawing.Color.Transparent;
            appearance15.TextVAlignAsString = "Middle";
            this.drarinixLabel18.Appearance = appearance15;
            this.drarinixLabel18.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel18.Location = new System.Drawing.Point(15, 170);
            this.drarinixLabel18.Name = "drarinixLabel18";
            this.drarinixLabel18.Size = new System.Drawing.Size(242, 18);
            this.drarinixLabel18.TabIndex = 51;
            this.drarinixLabel18.Text = "Approximate time required to download         :";
            this.drarinixLabel18.UseAppStyling = false;
            // 
            // drarinixDownloadSizeLabel
            // 
            appearance16.BackColor = System.Drawing.Color.Transparent;
            appearance16.TextVAlignAsString = "Middle";
            this.drarinixDownloadSizeLabel.Appearance = appearance16;
            this.drarinixDownloadSizeLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixDownloadSizeLabel.Location = new System.Drawing.Point(262, 144);
            this.drarinixDownloadSizeLabel.Name = "drarinixDownloadSizeLabel";
            this.drarinixDownloadSizeLabel.Size = new System.Drawing.Size(104, 20);
            this.drarinixDownloadSizeLabel.TabIndex = 50;
            this.drarinixDownloadSizeLabel.UseAppStyling = false;
            // 
            // drarinixLabel19
            // 
            appearance17.BackColor = System.Drawing.Color.Transparent;
            appearance17.TextVAlignAsString = "Middle";
            this.drarinixLabel19.Appearance = appearance17;
            this.drarinixLabel19.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel19.Location = new System.Drawing.Point(15, 144);
            this.drarinixLabel19.Name = "drarinixLabel19";
            this.drarinixLabel19.Size = new System.Drawing.Size(241, 20);
            this.drarinixLabel19.TabIndex = 49;
            this.drarinixLabel19.Text = "Total size of download                                   :";
            this.drarinixLabel19.UseAppStyling = false;
            // 
            // drarinixUpdateAvailableLabel
            // 
            appearance18.BackColor = System.Drawing.Color.Transparent;
            appearance18.TextVAlignAsString = "Middle";
            this.drarinixUpdateAvailableLabel.Appearance = appearance18;
            this.drarinixUpdateAvailableLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixUpdateAvailableLabel.Location = new System.Drawing.Point(15, 95);
            this.drarinixUpdateAvailableLabel.Name = "drarinixUpdateAvailableLabel";
            this.drarinixUpdateAvailableLabel.Size = new System.Drawing.Size(417, 40);
            this.drarinixUpdateAvailableLabel.TabIndex = 48;
            this.drarinixUpdateAvailableLabel.Text = "Update is available for the installed EnSuite components.";
            this.drarinixUpdateAvailableLabel.UseAppStyling = false;
            // 
            // drarinixLabel6
            // 
            this.drarinixLabel6.Controls.Add(this.pictureBox3);
            this.drarinixLabel6.Controls.Add(this.drarinixLabel7);
            this.drarinixLabel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.drarinixLabel6.Location = new System.Drawing.Point(0, 0);
            this.drarinixLabel6.Name = "drarinixLabel6";
            this.drarinixLabel6.Size = new System.Drawing.Size(458, 75);
            this.drarinixLabel6.TabIndex = 39;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(1, 7);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(60, 60);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox3.TabIndex = 3;
            this.pictureBox3.TabStop = false;
            // 
            // drarinixLabel7
            // 
            appearance19.BackColor = System.Drawing.Color.Transparent;
            appearance19.ForeColor = System.Drawing.Color.DimGray;
            appearance19.TextHAlignAsString = "Left";
            appearance19.TextVAlignAsString = "Middle";
            this.drarinixLabel7.Appearance = appearance19;
            this.drarinixLabel7.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel7.Location = new System.Drawing.Point(66, 15);
            this.drarinixLabel7.Name = "drarinixLabel7";
            this.drarinixLabel7.Size = new System.Drawing.Size(375, 45);
            this.drarinixLabel7.TabIndex = 4;
            this.drarinixLabel7.Text = "Update Available";
            this.drarinixLabel7.UseAppStyling = false;
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.drarinixUpdateLatestlinkLabel);
            this.ultraTabPageControl6.Controls.Add(this.drarinixLabel13);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(458, 320);
            // 
            // drarinixUpdateLatestlinkLabel
            // 
            this.drarinixUpdateLatestlinkLabel.Location = new System.Drawing.Point(15, 145);
            this.drarinixUpdateLatestlinkLabel.Name = "drarinixUpdateLatestlinkLabel";
            this.drarinixUpdateLatestlinkLabel.Size = new System.Drawing.Size(427, 90);
            this.drarinixUpdateLatestlinkLabel.TabIndex = 54;
            this.drarinixUpdateLatestlinkLabel.TabStop = true;
            this.drarinixUpdateLatestlinkLabel.Value = "<p style=\"text-align:Justify;\">The EnSuite components on your computer are the latest. Remember to check for new updates frequently.&edsp;</p>";
            // 
            // drarinixLabel13
            // 
            this.drarinixLabel13.Controls.Add(this.pictureBox6);
            this.drarinixLabel13.Controls.Add(this.drarinixLabel15);
            this.drarinixLabel13.Dock = System.Windows.Forms.DockStyle.Top;
            this.drarinixLabel13.Location = new System.Drawing.Point(0, 0);
            this.drarinixLabel13.Name = "drarinixLabel13";
            this.drarinixLabel13.Size = new System.Drawing.Size(458, 75);
            this.drarinixLabel13.TabIndex = 40;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
            this.pictureBox6.Location = new System.Drawing.Point(1, 7);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(60, 60);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox6.TabIndex = 3;
            this.pictureBox6.TabStop = false;
            // 
            // drarinixLabel15
            // 
            appearance20.BackColor = System.Drawing.Color.Transparent;
            appearance20.ForeColor = System.Drawing.Color.DimGray;
            appearance20.TextHAlignAsString = "Left";
            appearance20.TextVAlignAsString = "Middle";
            this.drarinixLabel15.Appearance = appearance20;
            this.drarinixLabel15.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel15.Location = new System.Drawing.Point(66, 15);
            this.drarinixLabel15.Name = "drarinixLabel15";
            this.drarinixLabel15.Size = new System.Drawing.Size(375, 45);
            this.drarinixLabel15.TabIndex = 4;
            this.drarinixLabel15.Text = "Update";
            this.drarinixLabel15.UseAppStyling = false;
            // 
            // ultraTabPageControl7
            // 
            this.ultraTabPageControl7.Controls.Add(this.pictureBox7);
            this.ultraTabPageControl7.Controls.Add(this.drarinixLinkLabel2);
            this.ultraTabPageControl7.Controls.Add(this.drarinixLinkLabel1);
            this.ultraTabPageControl7.Controls.Add(this.drarinixLabel16);
            this.ultraTabPageControl7.Controls.Add(this.drarinixLabel27);
            this.ultraTabPageControl7.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl7.Name = "ultraTabPageControl7";
            this.ultraTabPageControl7.Size = new System.Drawing.Size(458, 320);
            // 
            // pictureBox7
            // 
            this.pictureBox7.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox7.Image")));
            this.pictureBox7.Location = new System.Drawing.Point(1, 7);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(60, 60);
            this.pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox7.TabIndex = 42;
            this.pictureBox7.TabStop = false;
            // 
            // drarinixLinkLabel2
            // 
            appearance21.ForeColor = System.Drawing.Color.Blue;
            this.drarinixLinkLabel2.Appearance = appearance21;
            this.drarinixLinkLabel2.Location = new System.Drawing.Point(15, 276);
            this.drarinixLinkLabel2.Name = "drarinixLinkLabel2";
            this.drarinixLinkLabel2.Size = new System.Drawing.Size(437, 39);
            this.drarinixLinkLabel2.TabIndex = 46;
            this.drarinixLinkLabel2.TabStop = true;
            this.drarinixLinkLabel2.Value = "Note:<BR/>Installation of Windows Installer needs administrator rights. You can contact your system administrator, if required.";
            // 
            // drarinixLinkLabel1
            // 
            appearance22.TextVAlignAsString = "Middle";
            this.drarinixLinkLabel1.Appearance = appearance22;
            this.drarinixLinkLabel1.Location = new System.Drawing.Point(15, 163);
            this.drarinixLinkLabel1.Name = "drarinixLinkLabel1";
            this.drarinixLinkLabel1.Size = new System.Drawing.Size(428, 59);
            this.drarinixLinkLabel1.TabIndex = 45;
            this.drarinixLinkLabel1.TabStop = true;
            this.drarinixLinkLabel1.Value = resources.GetString("drarinixLinkLabel1.Value");
            // 
            // drarinixLabel16
            // 
            appearance23.BackColor = System.Drawing.Color.Transparent;
            appearance23.ForeColor = System.Drawing.Color.DimGray;
            appearance23.TextHAlignAsString = "Left";
            appearance23.TextVAlignAsString = "Middle";
            this.drarinixLabel16.Appearance = appearance23;
            this.drarinixLabel16.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel16.Location = new System.Drawing.Point(66, 15);
            this.drarinixLabel16.Name = "drarinixLabel16";
            this.drarinixLabel16.Size = new System.Drawing.Size(375, 45);
            this.drarinixLabel16.TabIndex = 43;
            this.drarinixLabel16.Text = "Prerequisite required";
            this.drarinixLabel16.UseAppStyling = false;
            // 
            // drarinixLabel27
            // 
            appearance24.BackColor = System.Drawing.Color.Transparent;
            appearance24.TextVAlignAsString = "Middle";
            this.drarinixLabel27.Appearance = appearance24;
            this.drarinixLabel27.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel27.Location = new System.Drawing.Point(15, 91);
            this.drarinixLabel27.Name = "drarinixLabel27";
            this.drarinixLabel27.Size = new System.Drawing.Size(417, 49);
            this.drarinixLabel27.TabIndex = 44;
            this.drarinixLabel27.Text = "This Update requires Windows Installer 3.1 to be installed.";
            this.drarinixLabel27.UseAppStyling = false;
            // 
            // ultraTabPageControl8
            // 
            this.ultraTabPageControl8.Controls.Add(this.drarinixLabel29);
            this.ultraTabPageControl8.Controls.Add(this.drarinixLinkLabel4);
            this.ultraTabPageControl8.Controls.Add(this.drarinixLinkLabel3);
            this.ultraTabPageControl8.Controls.Add(this.pictureBox8);
            this.ultraTabPageControl8.Controls.Add(this.drarinixLabel28);
            this.ultraTabPageControl8.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl8.Name = "ultraTabPageControl8";
            this.ultraTabPageControl8.Size = new System.Drawing.Size(458, 320);
            // 
            // drarinixLabel29
            // 
            this.drarinixLabel29.AutoSize = true;
            this.drarinixLabel29.Location = new System.Drawing.Point(24, 206);
            this.drarinixLabel29.Name = "drarinixLabel29";
            this.drarinixLabel29.Size = new System.Drawing.Size(8, 14);
            this.drarinixLabel29.TabIndex = 48;
            this.drarinixLabel29.Text = "-";
            // 
            // drarinixLinkLabel4
            // 
            this.drarinixLinkLabel4.Location = new System.Drawing.Point(32, 207);
            this.drarinixLinkLabel4.Name = "drarinixLinkLabel4";
            this.drarinixLinkLabel4.Size = new System.Drawing.Size(409, 33);
            this.drarinixLinkLabel4.TabIndex = 47;
            this.drarinixLinkLabel4.TabStop = true;
            this.drarinixLinkLabel4.Value = "Exit EnSuite application and make sure system is NOT logged OFF/shut down until installation is completed";
            // 
            // drarinixLinkLabel3
            // 
            this.drarinixLinkLabel3.Location = new System.Drawing.Point(15, 141);
            this.drarinixLinkLabel3.Name = "drarinixLinkLabel3";
            this.drarinixLinkLabel3.Size = new System.Drawing.Size(425, 66);
            this.drarinixLinkLabel3.TabIndex = 46;
            this.drarinixLinkLabel3.TabStop = true;
            this.drarinixLinkLabel3.Value = "Update process is already running. New Update can be activated only after the current process is completed!<BR/><BR/><BR/>To complete the Update process";
            // 
            // pictureBox8
            // 
            this.pictureBox8.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox8.Image")));
            this.pictureBox8.Location = new System.Drawing.Point(1, 7);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(60, 60);
            this.pictureBox8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox8.TabIndex = 44;
            this.pictureBox8.TabStop = false;
            // 
            // drarinixLabel28
            // 
            appearance25.BackColor = System.Drawing.Color.Transparent;
            appearance25.ForeColor = System.Drawing.Color.DimGray;
            appearance25.TextHAlignAsString = "Left";
            appearance25.TextVAlignAsString = "Middle";
            this.drarinixLabel28.Appearance = appearance25;
            this.drarinixLabel28.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel28.Location = new System.Drawing.Point(66, 15);
            this.drarinixLabel28.Name = "drarinixLabel28";
            this.drarinixLabel28.Size = new System.Drawing.Size(375, 45);
            this.drarinixLabel28.TabIndex = 45;
            this.drarinixLabel28.Text = "Update in Progress";
            this.drarinixLabel28.UseAppStyling = false;
            // 
            // ultraTabPageControl9
            // 
            this.ultraTabPageControl9.Controls.Add(this.drarinixLinkLabel10);
            this.ultraTabPageControl9.Controls.Add(this.drarinixImageDownloadLabel);
            this.ultraTabPageControl9.Controls.Add(this.pictureBox9);
            this.ultraTabPageControl9.Controls.Add(this.drarinixLabel2);
            this.ultraTabPageControl9.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl9.Name = "ultraTabPageControl9";
            this.ultraTabPageControl9.Size = new System.Drawing.Size(458, 320);
            // 
            // drarinixLinkLabel10
            // 
            appearance26.ForeColor = System.Drawing.Color.Blue;
            this.drarinixLinkLabel10.Appearance = appearance26;
            this.drarinixLinkLabel10.Location = new System.Drawing.Point(15, 276);
            this.drarinixLinkLabel10.Name = "drarinixLinkLabel10";
            this.drarinixLinkLabel10.Size = new System.Drawing.Size(437, 39);
            this.drarinixLinkLabel10.TabIndex = 49;
            this.drarinixLinkLabel10.TabStop = true;
            this.drarinixLinkLabel10.Value = "Note:<BR/>Once the highlights are downloaded, download of EnSuite components will start automatically.";
            // 
            // drarinixImageDownloadLabel
            // 
            appearance27.BackColor = System.Drawing.Color.Transparent;
            appearance27.TextVAlignAsString = "Middle";
            this.drarinixImageDownloadLabel.Appearance = appearance27;
            this.drarinixImageDownloadLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixImageDownloadLabel.Location = new System.Drawing.Point(15, 125);
            this.drarinixImageDownloadLabel.Name = "drarinixImageDownloadLabel";
            this.drarinixImageDownloadLabel.Size = new System.Drawing.Size(417, 49);
            this.drarinixImageDownloadLabel.TabIndex = 48;
            this.drarinixImageDownloadLabel.Text = "Update is checking for download highlights. This may take several minutes. Please wait …";
            this.drarinixImageDownloadLabel.UseAppStyling = false;
            // 
            // pictureBox9
            // 
            this.pictureBox9.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox9.Image")));
            this.pictureBox9.Location = new System.Drawing.Point(1, 7);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(60, 60);
            this.pictureBox9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox9.TabIndex = 46;
            this.pictureBox9.TabStop = false;
            // 
            // drarinixLabel2
            // 
            appearance28.BackColor = System.Drawing.Color.Transparent;
            appearance28.ForeColor = System.Drawing.Color.DimGray;
            appearance28.TextHAlignAsString = "Left";
            appearance28.TextVAlignAsString = "Middle";
            this.drarinixLabel2.Appearance = appearance28;
            this.drarinixLabel2.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel2.Location = new System.Drawing.Point(66, 15);
            this.drarinixLabel2.Name = "drarinixLabel2";
            this.drarinixLabel2.Size = new System.Drawing.Size(375, 45);
            this.drarinixLabel2.TabIndex = 47;
            this.drarinixLabel2.Text = "Update";
            this.drarinixLabel2.UseAppStyling = false;
            // 
            // ultraTabPageControl11
            // 
            this.ultraTabPageControl11.Controls.Add(this.InstallCustCompLinkLabel);
            this.ultraTabPageControl11.Controls.Add(this.CCInstButton);
            this.ultraTabPageControl11.Controls.Add(this.addorremovecomplistTabAdminNoteLinkLbl);
            this.ultraTabPageControl11.Controls.Add(this.ccecompaddremoveListView);
            this.ultraTabPageControl11.Controls.Add(this.pictureBox10);
            this.ultraTabPageControl11.Controls.Add(this.drarinixLabel3);
            this.ultraTabPageControl11.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl11.Name = "ultraTabPageControl11";
            this.ultraTabPageControl11.Size = new System.Drawing.Size(458, 320);
            // 
            // InstallCustCompLinkLabel
            // 
            appearance29.TextHAlignAsString = "Left";
            appearance29.TextVAlignAsString = "Middle";
            this.InstallCustCompLinkLabel.Appearance = appearance29;
            this.InstallCustCompLinkLabel.Location = new System.Drawing.Point(32, 248);
            this.InstallCustCompLinkLabel.Name = "InstallCustCompLinkLabel";
            this.InstallCustCompLinkLabel.Size = new System.Drawing.Size(408, 29);
            this.InstallCustCompLinkLabel.TabIndex = 58;
            this.InstallCustCompLinkLabel.TabStop = true;
            this.InstallCustCompLinkLabel.Value = null;
            // 
            // CCInstButton
            // 
            this.CCInstButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance30.BackColor = System.Drawing.Color.Transparent;
            this.CCInstButton.Appearance = appearance30;
            this.CCInstButton.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CCInstButton.Location = new System.Drawing.Point(32, 279);
            this.CCInstButton.Name = "CCInstButton";
            this.CCInstButton.Size = new System.Drawing.Size(174, 24);
            this.CCInstButton.TabIndex = 57;
            this.CCInstButton.Text = "Install Custom Component(s)";
            this.CCInstButton.Click += new System.EventHandler(this.CCInstButton_Click);
            // 
            // addorremovecomplistTabAdminNoteLinkLbl
            // 
            appearance31.TextVAlignAsString = "Middle";
            this.addorremovecomplistTabAdminNoteLinkLbl.Appearance = appearance31;
            this.addorremovecomplistTabAdminNoteLinkLbl.Location = new System.Drawing.Point(30, 302);
            this.addorremovecomplistTabAdminNoteLinkLbl.Name = "addorremovecomplistTabAdminNoteLinkLbl";
            this.addorremovecomplistTabAdminNoteLinkLbl.Size = new System.Drawing.Size(392, 24);
            this.addorremovecomplistTabAdminNoteLinkLbl.TabIndex = 55;
            this.addorremovecomplistTabAdminNoteLinkLbl.TabStop = true;
            this.addorremovecomplistTabAdminNoteLinkLbl.Value = "<p style=\"text-align:Left;\">This operation requires ADMINISTRATOR privileges.</p>";
            // 
            // ccecompaddremoveListView
            // 
            this.ccecompaddremoveListView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ccecompaddremoveListView.CheckBoxes = true;
            this.ccecompaddremoveListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ComponentName,
            this.CompSize});
            this.ccecompaddremoveListView.ControlPadding = 0;
            this.ccecompaddremoveListView.GridLines = true;
            this.ccecompaddremoveListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.ccecompaddremoveListView.Location = new System.Drawing.Point(33, 79);
            this.ccecompaddremoveListView.MultiSelect = false;
            this.ccecompaddremoveListView.Name = "ccecompaddremoveListView";
            this.ccecompaddremoveListView.ShowItemToolTips = true;
            this.ccecompaddremoveListView.Size = new System.Drawing.Size(392, 163);
            this.ccecompaddremoveListView.TabIndex = 50;
            this.ccecompaddremoveListView.UseCompatibleStateImageBehavior = false;
            this.ccecompaddremoveListView.View = System.Windows.Forms.View.Details;
            this.ccecompaddremoveListView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.ccecompaddremoveListView_ItemChecked);
            // 
            // ComponentName
            // 
            this.ComponentName.Text = "Component Name";
            this.ComponentName.Width = 304;
            // 
            // CompSize
            // 
            this.CompSize.Text = "Size (MB)";
            this.CompSize.Width = 88;
            // 
            // pictureBox10
            // 
            this.pictureBox10.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox10.Image")));
            this.pictureBox10.Location = new System.Drawing.Point(1, 7);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new System.Drawing.Size(60, 60);
            this.pictureBox10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox10.TabIndex = 48;
            this.pictureBox10.TabStop = false;
            // 
            // drarinixLabel3
            // 
            appearance32.BackColor = System.Drawing.Color.Transparent;
            appearance32.ForeColor = System.Drawing.Color.DimGray;
            appearance32.TextHAlignAsString = "Left";
            appearance32.TextVAlignAsString = "Middle";
            this.drarinixLabel3.Appearance = appearance32;
            this.drarinixLabel3.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel3.Location = new System.Drawing.Point(66, 15);
            this.drarinixLabel3.Name = "drarinixLabel3";
            this.drarinixLabel3.Size = new System.Drawing.Size(375, 45);
            this.drarinixLabel3.TabIndex = 49;
            this.drarinixLabel3.Text = "Add/Remove Components";
            this.drarinixLabel3.UseAppStyling = false;
            // 
            // ultraTabPageControl10
            // 
            this.ultraTabPageControl10.Controls.Add(this.browserPanel);
            this.ultraTabPageControl10.Controls.Add(this.drarinixLinkLabel6);
            this.ultraTabPageControl10.Controls.Add(this.pictureBox11);
            this.ultraTabPageControl10.Controls.Add(this.drarinixLabel11);
            this.ultraTabPageControl10.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl10.Name = "ultraTabPageControl10";
            this.ultraTabPageControl10.Size = new System.Drawing.Size(458, 320);
            // 
            // browserPanel
            // 
            this.browserPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.browserPanel.Controls.Add(this.NewsWebBrowser);
            this.browserPanel.Location = new System.Drawing.Point(3, 70);
            this.browserPanel.Name = "browserPanel";
            this.browserPanel.Size = new System.Drawing.Size(452, 217);
            this.browserPanel.TabIndex = 55;
            // 
            // NewsWebBrowser
            // 
            this.NewsWebBrowser.AllowWebBrowserDrop = false;
            this.NewsWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NewsWebBrowser.IsWebBrowserContextMenuEnabled = false;
            this.NewsWebBrowser.Location = new System.Drawing.Point(0, 0);
            this.NewsWebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.NewsWebBrowser.Name = "NewsWebBrowser";
            this.NewsWebBrowser.Size = new System.Drawing.Size(450, 215);
            this.NewsWebBrowser.TabIndex = 55;
            // 
            // drarinixLinkLabel6
            // 
            appearance33.TextVAlignAsString = "Middle";
            this.drarinixLinkLabel6.Appearance = appearance33;
            this.drarinixLinkLabel6.Location = new System.Drawing.Point(0, 292);
            this.drarinixLinkLabel6.Name = "drarinixLinkLabel6";
            this.drarinixLinkLabel6.Size = new System.Drawing.Size(455, 24);
            this.drarinixLinkLabel6.TabIndex = 54;
            this.drarinixLinkLabel6.TabStop = true;
            this.drarinixLinkLabel6.Value = "Click <b>Next</b> to continue and <b>Cancel</b> to quit ";
            // 
            // pictureBox11
            // 
            this.pictureBox11.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox11.Image")));
            this.pictureBox11.Location = new System.Drawing.Point(1, 7);
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.Size = new System.Drawing.Size(60, 60);
            this.pictureBox11.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox11.TabIndex = 5;
            this.pictureBox11.TabStop = false;
            // 
            // drarinixLabel11
            // 
            appearance34.BackColor = System.Drawing.Color.Transparent;
            appearance34.ForeColor = System.Drawing.Color.DimGray;
            appearance34.TextHAlignAsString = "Left";
            appearance34.TextVAlignAsString = "Middle";
            this.drarinixLabel11.Appearance = appearance34;
            this.drarinixLabel11.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel11.Location = new System.Drawing.Point(66, 15);
            this.drarinixLabel11.Name = "drarinixLabel11";
            this.drarinixLabel11.Size = new System.Drawing.Size(375, 45);
            this.drarinixLabel11.TabIndex = 6;
            this.drarinixLabel11.Text = "Major Update";
            this.drarinixLabel11.UseAppStyling = false;
            // 
            // ultraTabPageControl12
            // 
            this.ultraTabPageControl12.Controls.Add(this.drarinixNonAdminLbl);
            this.ultraTabPageControl12.Controls.Add(this.drarinixAdminLinkLabel);
            this.ultraTabPageControl12.Controls.Add(this.pictureBox12);
            this.ultraTabPageControl12.Controls.Add(this.drarinixLabel14);
            this.ultraTabPageControl12.Controls.Add(this.drarinixLabel17);
            this.ultraTabPageControl12.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl12.Name = "ultraTabPageControl12";
            this.ultraTabPageControl12.Size = new System.Drawing.Size(458, 320);
            // 
            // drarinixNonAdminLbl
            // 
            appearance35.BackColor = System.Drawing.Color.Transparent;
            appearance35.TextVAlignAsString = "Middle";
            this.drarinixNonAdminLbl.Appearance = appearance35;
            this.drarinixNonAdminLbl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixNonAdminLbl.Location = new System.Drawing.Point(19, 154);
            this.drarinixNonAdminLbl.Name = "drarinixNonAdminLbl";
            this.drarinixNonAdminLbl.Size = new System.Drawing.Size(427, 30);
            this.drarinixNonAdminLbl.TabIndex = 55;
            this.drarinixNonAdminLbl.Text = "To fix the bad components, login as administrator, click Configure -> EnSuite -> Update Software and follow prompts.";
            this.drarinixNonAdminLbl.UseAppStyling = false;
            // 
            // drarinixAdminLinkLabel
            // 
            this.drarinixAdminLinkLabel.Location = new System.Drawing.Point(15, 277);
            this.drarinixAdminLinkLabel.Name = "drarinixAdminLinkLabel";
            this.drarinixAdminLinkLabel.Size = new System.Drawing.Size(426, 39);
            this.drarinixAdminLinkLabel.TabIndex = 54;
            this.drarinixAdminLinkLabel.TabStop = true;
            this.drarinixAdminLinkLabel.Value = "Click <b>OK</b> to fix the bad components now.<BR/><BR/>Click <b>Cancel</b> to fix the components later.";
            // 
            // pictureBox12
            // 
            this.pictureBox12.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox12.Image")));
            this.pictureBox12.Location = new System.Drawing.Point(1, 7);
            this.pictureBox12.Name = "pictureBox12";
            this.pictureBox12.Size = new System.Drawing.Size(60, 60);
            this.pictureBox12.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox12.TabIndex = 45;
            this.pictureBox12.TabStop = false;
            // 
            // drarinixLabel14
            // 
            appearance36.BackColor = System.Drawing.Color.Transparent;
            appearance36.ForeColor = System.Drawing.Color.DimGray;
            appearance36.TextHAlignAsString = "Left";
            appearance36.TextVAlignAsString = "Middle";
            this.drarinixLabel14.Appearance = appearance36;
            this.drarinixLabel14.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel14.Location = new System.Drawing.Point(66, 15);
            this.drarinixLabel14.Name = "drarinixLabel14";
            this.drarinixLabel14.Size = new System.Drawing.Size(375, 45);
            this.drarinixLabel14.TabIndex = 46;
            this.drarinixLabel14.Text = "Auto Fix Component";
            this.drarinixLabel14.UseAppStyling = false;
            // 
            // drarinixLabel17
            // 
            appearance37.BackColor = System.Drawing.Color.Transparent;
            appearance37.TextVAlignAsString = "Middle";
            this.drarinixLabel17.Appearance = appearance37;
            this.drarinixLabel17.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel17.Location = new System.Drawing.Point(19, 118);
            this.drarinixLabel17.Name = "drarinixLabel17";
            this.drarinixLabel17.Size = new System.Drawing.Size(427, 30);
            this.drarinixLabel17.TabIndex = 47;
            this.drarinixLabel17.Text = "Some of the installed components are corrupted. To update the software, bad components have to be fixed.";
            this.drarinixLabel17.UseAppStyling = false;
            // 
            // ultraTabPageControl13
            // 
            this.ultraTabPageControl13.Controls.Add(this.panel1);
            this.ultraTabPageControl13.Controls.Add(this.pictureBox13);
            this.ultraTabPageControl13.Controls.Add(this.drarinixLabel21);
            this.ultraTabPageControl13.Controls.Add(this.drarinixLabel22);
            this.ultraTabPageControl13.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl13.Name = "ultraTabPageControl13";
            this.ultraTabPageControl13.Size = new System.Drawing.Size(458, 320);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.drarinixBtnDownload);
            this.panel1.Controls.Add(this.drarinixLabel20);
            this.panel1.Location = new System.Drawing.Point(25, 115);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(401, 202);
            this.panel1.TabIndex = 59;
            // 
            // drarinixBtnDownload
            // 
            this.drarinixBtnDownload.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.drarinixBtnDownload.Location = new System.Drawing.Point(44, 12);
            this.drarinixBtnDownload.Name = "drarinixBtnDownload";
            this.drarinixBtnDownload.Size = new System.Drawing.Size(69, 22);
            this.drarinixBtnDownload.TabIndex = 1;
            this.drarinixBtnDownload.Text = "Download";
            this.drarinixBtnDownload.Click += new System.EventHandler(this.drarinixBtnDownload_Click);
            // 
            // drarinixLabel20
            // 
            this.drarinixLabel20.Location = new System.Drawing.Point(0, 3);
            this.drarinixLabel20.Name = "drarinixLabel20";
            this.drarinixLabel20.Size = new System.Drawing.Size(379, 267);
            this.drarinixLabel20.TabIndex = 0;
            this.drarinixLabel20.Text = resources.GetString("drarinixLabel20.Text");
            // 
            // pictureBox13
            // 
            this.pictureBox13.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox13.Image")));
            this.pictureBox13.Location = new System.Drawing.Point(1, 7);
            this.pictureBox13.Name = "pictureBox13";
            this.pictureBox13.Size = new System.Drawing.Size(60, 60);
            this.pictureBox13.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox13.TabIndex = 56;
            this.pictureBox13.TabStop = false;
            // 
            // drarinixLabel21
            // 
            appearance38.BackColor = System.Drawing.Color.Transparent;
            appearance38.ForeColor = System.Drawing.Color.DimGray;
            appearance38.TextHAlignAsString = "Left";
            appearance38.TextVAlignAsString = "Middle";
            this.drarinixLabel21.Appearance = appearance38;
            this.drarinixLabel21.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel21.Location = new System.Drawing.Point(66, 15);
            this.drarinixLabel21.Name = "drarinixLabel21";
            this.drarinixLabel21.Size = new System.Drawing.Size(375, 45);
            this.drarinixLabel21.TabIndex = 57;
            this.drarinixLabel21.Text = "Auto Fix Component";
            this.drarinixLabel21.UseAppStyling = false;
            // 
            // drarinixLabel22
            // 
            appearance39.BackColor = System.Drawing.Color.Transparent;
            appearance39.TextVAlignAsString = "Middle";
            this.drarinixLabel22.Appearance = appearance39;
            this.drarinixLabel22.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel22.Location = new System.Drawing.Point(25, 70);
            this.drarinixLabel22.Name = "drarinixLabel22";
            this.drarinixLabel22.Size = new System.Drawing.Size(401, 42);
            this.drarinixLabel22.TabIndex = 58;
            this.drarinixLabel22.Text = "Some of the installed components are corrupted. To fix the corrupted components, Please read the instructions below ";
            this.drarinixLabel22.UseAppStyling = false;
            // 
            // ultraTabPageControl14
            // 
            this.ultraTabPageControl14.Controls.Add(this.drarinixDownloadTime);
            this.ultraTabPageControl14.Controls.Add(this.drarinixDownloadSize);
            this.ultraTabPageControl14.Controls.Add(this.drarinixLinkLabel11);
            this.ultraTabPageControl14.Controls.Add(this.pictureBox14);
            this.ultraTabPageControl14.Controls.Add(this.drarinixLabel23);
            this.ultraTabPageControl14.Controls.Add(this.drarinixLabel24);
            this.ultraTabPageControl14.Controls.Add(this.drarinixLabel25);
            this.ultraTabPageControl14.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl14.Name = "ultraTabPageControl14";
            this.ultraTabPageControl14.Size = new System.Drawing.Size(458, 320);
            // 
            // drarinixDownloadTime
            // 
            appearance40.BackColor = System.Drawing.Color.Transparent;
            appearance40.TextVAlignAsString = "Middle";
            this.drarinixDownloadTime.Appearance = appearance40;
            this.drarinixDownloadTime.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixDownloadTime.Location = new System.Drawing.Point(262, 169);
            this.drarinixDownloadTime.Name = "drarinixDownloadTime";
            this.drarinixDownloadTime.Size = new System.Drawing.Size(104, 20);
            this.drarinixDownloadTime.TabIndex = 60;
            this.drarinixDownloadTime.UseAppStyling = false;
            // 
            // drarinixDownloadSize
            // 
            appearance41.BackColor = System.Drawing.Color.Transparent;
            appearance41.TextVAlignAsString = "Middle";
            this.drarinixDownloadSize.Appearance = appearance41;
            this.drarinixDownloadSize.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixDownloadSize.Location = new System.Drawing.Point(262, 144);
            this.drarinixDownloadSize.Name = "drarinixDownloadSize";
            this.drarinixDownloadSize.Size = new System.Drawing.Size(104, 20);
            this.drarinixDownloadSize.TabIndex = 59;
            this.drarinixDownloadSize.UseAppStyling = false;
            // 
            // drarinixLinkLabel11
            // 
            this.drarinixLinkLabel11.Location = new System.Drawing.Point(23, 276);
            this.drarinixLinkLabel11.Name = "drarinixLinkLabel11";
            this.drarinixLinkLabel11.Size = new System.Drawing.Size(426, 39);
            this.drarinixLinkLabel11.TabIndex = 58;
            this.drarinixLinkLabel11.TabStop = true;
            this.drarinixLinkLabel11.Value = "Click <b>Next</b> to proceed with download<BR/><BR/>Click <b>Close</b> to quit";
            // 
            // pictureBox14
            // 
            this.pictureBox14.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox14.Image")));
            this.pictureBox14.Location = new System.Drawing.Point(9, 6);
            this.pictureBox14.Name = "pictureBox14";
            this.pictureBox14.Size = new System.Drawing.Size(60, 60);
            this.pictureBox14.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox14.TabIndex = 54;
            this.pictureBox14.TabStop = false;
            // 
            // drarinixLabel23
            // 
            appearance42.BackColor = System.Drawing.Color.Transparent;
            appearance42.TextVAlignAsString = "Middle";
            this.drarinixLabel23.Appearance = appearance42;
            this.drarinixLabel23.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel23.Location = new System.Drawing.Point(23, 169);
            this.drarinixLabel23.Name = "drarinixLabel23";
            this.drarinixLabel23.Size = new System.Drawing.Size(242, 18);
            this.drarinixLabel23.TabIndex = 57;
            this.drarinixLabel23.Text = "Approximate time required to download         :";
            this.drarinixLabel23.UseAppStyling = false;
            // 
            // drarinixLabel24
            // 
            appearance43.BackColor = System.Drawing.Color.Transparent;
            appearance43.ForeColor = System.Drawing.Color.DimGray;
            appearance43.TextHAlignAsString = "Left";
            appearance43.TextVAlignAsString = "Middle";
            this.drarinixLabel24.Appearance = appearance43;
            this.drarinixLabel24.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel24.Location = new System.Drawing.Point(74, 14);
            this.drarinixLabel24.Name = "drarinixLabel24";
            this.drarinixLabel24.Size = new System.Drawing.Size(375, 45);
            this.drarinixLabel24.TabIndex = 55;
            this.drarinixLabel24.Text = "Add Component";
            this.drarinixLabel24.UseAppStyling = false;
            // 
            // drarinixLabel25
            // 
            appearance44.BackColor = System.Drawing.Color.Transparent;
            appearance44.TextVAlignAsString = "Middle";
            this.drarinixLabel25.Appearance = appearance44;
            this.drarinixLabel25.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel25.Location = new System.Drawing.Point(23, 143);
            this.drarinixLabel25.Name = "drarinixLabel25";
            this.drarinixLabel25.Size = new System.Drawing.Size(241, 20);
            this.drarinixLabel25.TabIndex = 56;
            this.drarinixLabel25.Text = "Total size of download                                   :";
            this.drarinixLabel25.UseAppStyling = false;
            // 
            // ultraTabPageControl15
            // 
            this.ultraTabPageControl15.Controls.Add(this.pictureBox15);
            this.ultraTabPageControl15.Controls.Add(this.drarinixTitleLabel4);
            this.ultraTabPageControl15.Controls.Add(this.drarinixDisclaimerRichTextBox);
            this.ultraTabPageControl15.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl15.Name = "ultraTabPageControl15";
            this.ultraTabPageControl15.Size = new System.Drawing.Size(458, 320);
            // 
            // pictureBox15
            // 
            this.pictureBox15.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox15.Image")));
            this.pictureBox15.Location = new System.Drawing.Point(1, 7);
            this.pictureBox15.Name = "pictureBox15";
            this.pictureBox15.Size = new System.Drawing.Size(60, 60);
            this.pictureBox15.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox15.TabIndex = 36;
            this.pictureBox15.TabStop = false;
            // 
            // drarinixTitleLabel4
            // 
            appearance45.BackColor = System.Drawing.Color.Transparent;
            appearance45.ForeColor = System.Drawing.Color.DimGray;
            appearance45.TextVAlignAsString = "Middle";
            this.drarinixTitleLabel4.Appearance = appearance45;
            this.drarinixTitleLabel4.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixTitleLabel4.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel4.Name = "drarinixTitleLabel4";
            this.drarinixTitleLabel4.Size = new System.Drawing.Size(375, 45);
            this.drarinixTitleLabel4.TabIndex = 34;
            this.drarinixTitleLabel4.Text = "Disclaimer";
            this.drarinixTitleLabel4.UseAppStyling = false;
            // 
            // drarinixDisclaimerRichTextBox
            // 
            this.drarinixDisclaimerRichTextBox.AutoWordSelection = true;
            this.drarinixDisclaimerRichTextBox.BackColor = System.Drawing.Color.White;
            this.drarinixDisclaimerRichTextBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixDisclaimerRichTextBox.Location = new System.Drawing.Point(15, 88);
            this.drarinixDisclaimerRichTextBox.Name = "drarinixDisclaimerRichTextBox";
            this.drarinixDisclaimerRichTextBox.NullText = "";
            this.drarinixDisclaimerRichTextBox.ReadOnly = true;
            this.drarinixDisclaimerRichTextBox.SelectionAlignment = DRARINIX.LorlaLio.DRARINIXRichTextBox.TextAlign.Left;
            this.drarinixDisclaimerRichTextBox.Size = new System.Drawing.Size(429, 215);
            this.drarinixDisclaimerRichTextBox.TabIndex = 35;
            this.drarinixDisclaimerRichTextBox.Text = resources.GetString("drarinixDisclaimerRichTextBox.Text");
            // 
            // ultraTabPageControl16
            // 
            this.ultraTabPageControl16.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl16.Name = "ultraTabPageControl16";
            this.ultraTabPageControl16.Size = new System.Drawing.Size(458, 320);
            // 
            // updateErrorProvider
            // 
            this.updateErrorProvider.BlinkRate = 500;
            this.updateErrorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
            this.updateErrorProvider.ContainerControl = this;
            this.updateErrorProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("updateErrorProvider.Icon")));
            // 
            // DRARINIXUpdateWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(534, 373);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "DRARINIXUpdateWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Update";
            this.Load += new System.EventHandler(this.DRARINIXUpdateWizard_Load);
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl1)).EndInit();
            this.drarinixTabControl1.ResumeLayout(false);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.drarinixTabHeaderLabel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.drarinixLabel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            this.drarinixLabel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.ultraTabPageControl5.ResumeLayout(false);
            this.drarinixLabel10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.drarinixLabel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ultraTabPageControl6.ResumeLayout(false);
            this.drarinixLabel13.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.ultraTabPageControl7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            this.ultraTabPageControl8.ResumeLayout(false);
            this.ultraTabPageControl8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            this.ultraTabPageControl9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            this.ultraTabPageControl11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            this.ultraTabPageControl10.ResumeLayout(false);
            this.browserPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).EndInit();
            this.ultraTabPageControl12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).EndInit();
            this.ultraTabPageControl13.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).EndInit();
            this.ultraTabPageControl14.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox14)).EndInit();
            this.ultraTabPageControl15.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updateErrorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabHeaderLabel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel1;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel4;
        private System.Windows.Forms.PictureBox pictureBox2;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel5;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel6;
        private System.Windows.Forms.PictureBox pictureBox3;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel7;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel8;
        private System.Windows.Forms.PictureBox pictureBox4;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel9;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel10;
        private System.Windows.Forms.PictureBox pictureBox5;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel12;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel13;
        private System.Windows.Forms.PictureBox pictureBox6;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel15;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixUpdateRequestLabel;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixResumeUpdateLabel;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixServerConnectionLabel;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixAutoUpdateLabel;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixDownloadTimeLabel;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel18;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixDownloadSizeLabel;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel19;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixUpdateAvailableLabel;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl8;
        private System.Windows.Forms.PictureBox pictureBox7;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel2;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel1;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel16;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel27;
        private System.Windows.Forms.PictureBox pictureBox8;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel28;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl9;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel29;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel4;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel3;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel5;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel7;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel8;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel9;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixImageDownloadLabel;
        private System.Windows.Forms.PictureBox pictureBox9;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel2;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel10;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl11;
        private System.Windows.Forms.ErrorProvider updateErrorProvider;
        private System.Windows.Forms.PictureBox pictureBox10;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel3;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl10;
        private DRARINIX.LorlaLio.DRARINIXControlListView ccecompaddremoveListView;
        private System.Windows.Forms.ColumnHeader ComponentName;
        private System.Windows.Forms.ColumnHeader CompSize;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel addorremoveUpdaterequestTabAdminNoteLinkLbl;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel addorremovecomplistTabAdminNoteLinkLbl;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixUpdateLatestlinkLabel;
        private System.Windows.Forms.PictureBox pictureBox11;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel11;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel6;
        private System.Windows.Forms.WebBrowser NewsWebBrowser;
        private System.Windows.Forms.Panel browserPanel;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl12;
        private System.Windows.Forms.PictureBox pictureBox12;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel14;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel17;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl13;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixAdminLinkLabel;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixNonAdminLbl;
        private System.Windows.Forms.PictureBox pictureBox13;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel21;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel22;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl14;
        private System.Windows.Forms.Panel panel1;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel20;
        private DRARINIX.LorlaLio.DRARINIXButton drarinixBtnDownload;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl15;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixUpdateAvailableContinueLabel;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel11;
        private System.Windows.Forms.PictureBox pictureBox14;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel23;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel24;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel25;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixDownloadTime;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixDownloadSize;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl16;
        private System.Windows.Forms.PictureBox pictureBox15;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel4;
        private DRARINIX.LorlaLio.DRARINIXRichTextBox drarinixDisclaimerRichTextBox;
        protected DRARINIX.LorlaLio.DRARINIXButton CCInstButton;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel InstallCustCompLinkLabel;
    }
}
