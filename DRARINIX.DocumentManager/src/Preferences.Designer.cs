namespace DRARINIX.DocumentManager
{
    partial class Preferences
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows.Forms Designer generated code
        /// <summary>
        /// Release all resources used by the control.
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Preferences));
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixTabControl2 = new DRARINIX.LorlaLio.DRARINIXTabControl();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixResetListView = new DRARINIX.LorlaLio.DRARINIXControlListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.drarinixTabHeaderLabel1 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.drarinixTitleLabel1 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixTabContentLabel1 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixRestoreAllLabel = new DRARINIX.LorlaLio.DRARINIXLinkLabel();
            this.drarinixRestoreAllButton = new DRARINIX.LorlaLio.DRARINIXButton();
            this.drarinixRestoreSpecificSettingsButton = new DRARINIX.LorlaLio.DRARINIXButton();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl1)).BeginInit();
            this.drarinixTabControl1.SuspendLayout();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl2)).BeginInit();
            this.drarinixTabControl2.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            this.drarinixTabHeaderLabel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // drarinixButtonFinish
            // 
            this.drarinixButtonFinish.Click += new System.EventHandler(this.drarinixButtonFinish_Click);
            this.drarinixButtonFinish.Location = new System.Drawing.Point(491, 490);
            // 
            // drarinixButtonPrev
            // 
            this.drarinixButtonPrev.Click += new System.EventHandler(this.drarinixButtonPrev_Click);
            this.drarinixButtonPrev.Location = new System.Drawing.Point(319, 490);
            // 
            // drarinixButtonNext
            // 
            this.drarinixButtonNext.Click += new System.EventHandler(this.drarinixButtonNext_Click);
            this.drarinixButtonNext.Location = new System.Drawing.Point(405, 490);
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
            this.drarinixTabControl1.Location = new System.Drawing.Point(80, 0);
            this.drarinixTabControl1.Size = new System.Drawing.Size(508, 485);
            this.drarinixTabControl1.TabPageMargins.ForceSerialization = true;
            ultraTab5.TabPage = this.ultraTabPageControl1;
            ultraTab5.Text = "tab1";
            ultraTab6.TabPage = this.ultraTabPageControl2;
            ultraTab6.Text = "tab2";
            this.drarinixTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab5,
            ultraTab6});
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl2, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl1, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabSharedControlsPage1, 0);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.drarinixTabControl2);
            this.ultraTabPageControl1.Controls.Add(this.drarinixTabHeaderLabel1);
            this.ultraTabPageControl1.Controls.Add(this.drarinixTabContentLabel1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(508, 485);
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
            this.drarinixTabControl2.TabIndex = 12;
            this.drarinixTabControl2.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.SingleRowSizeToFit;
            ultraTab7.TabPage = this.ultraTabPageControl3;
            ultraTab7.Text = "Restore";
            this.drarinixTabControl2.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.drarinixTabControl2_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(424, 212);
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.drarinixRestoreAllButton);
            this.ultraTabPageControl3.Controls.Add(this.drarinixRestoreAllLabel);
            this.ultraTabPageControl3.Controls.Add(this.drarinixResetListView);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(474, 412);
            // 
            // drarinixResetListView
            // 
            this.drarinixResetListView.Activation = System.Windows.Forms.ItemActivation.Standard;
            this.drarinixResetListView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.drarinixResetListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.drarinixResetListView.ControlPadding = 0;
            this.drarinixResetListView.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixResetListView.GridLines = true;
            this.drarinixResetListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.drarinixResetListView.Location = new System.Drawing.Point(10, 14);
            this.drarinixResetListView.MultiSelect = false;
            this.drarinixResetListView.Name = "drarinixResetListView";
            this.drarinixResetListView.Size = new System.Drawing.Size(433, 167);
            this.drarinixResetListView.TabIndex = 4;
            this.drarinixResetListView.UseCompatibleStateImageBehavior = false;
            this.drarinixResetListView.View = System.Windows.Forms.View.Details;
            this.drarinixResetListView.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.drarinixResetListView_ColumnWidthChanging);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Options to restore";
            this.columnHeader1.Width = 348;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Restore";
            this.columnHeader2.Width = 85;
            // 
            // drarinixTabHeaderLabel1
            // 
            this.drarinixTabHeaderLabel1.Controls.Add(this.pictureBox1);
            this.drarinixTabHeaderLabel1.Controls.Add(this.drarinixTitleLabel1);
            this.drarinixTabHeaderLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.drarinixTabHeaderLabel1.Location = new System.Drawing.Point(0, 0);
            this.drarinixTabHeaderLabel1.Name = "drarinixTabHeaderLabel1";
            this.drarinixTabHeaderLabel1.Size = new System.Drawing.Size(458, 70);
            this.drarinixTabHeaderLabel1.TabIndex = 9;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(1, 7);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(60, 60);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // drarinixTitleLabel1
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.ForeColor = System.Drawing.Color.DimGray;
            appearance2.TextVAlignAsString = "Middle";
            this.drarinixTitleLabel1.Appearance = appearance2;
            this.drarinixTitleLabel1.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixTitleLabel1.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel1.Name = "drarinixTitleLabel1";
            this.drarinixTitleLabel1.Size = new System.Drawing.Size(375, 45);
            this.drarinixTitleLabel1.TabIndex = 12;
            this.drarinixTitleLabel1.Text = "EnSuite Options";
            this.drarinixTitleLabel1.UseAppStyling = false;
            // 
            // drarinixTabContentLabel1
            // 
            this.drarinixTabContentLabel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.drarinixTabContentLabel1.Location = new System.Drawing.Point(0, 78);
            this.drarinixTabContentLabel1.Name = "drarinixTabContentLabel1";
            this.drarinixTabContentLabel1.Size = new System.Drawing.Size(458, 242);
            this.drarinixTabContentLabel1.TabIndex = 8;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(458, 320);
            // 
            // drarinixRestoreAllLabel
            // 
            appearance3.TextVAlignAsString = "Middle";
            this.drarinixRestoreAllLabel.Appearance = appearance3;
            this.drarinixRestoreAllLabel.Location = new System.Drawing.Point(180, 200);
            this.drarinixRestoreAllLabel.Name = "drarinixRestoreAllLabel";
            this.drarinixRestoreAllLabel.Padding = new System.Drawing.Size(0, 0);
            this.drarinixRestoreAllLabel.Size = new System.Drawing.Size(165, 15);
            this.drarinixRestoreAllLabel.TabIndex = 5;
            this.drarinixRestoreAllLabel.TabStop = true;
            this.drarinixRestoreAllLabel.Value = "To restore all settings click here";
            // 
            // drarinixRestoreAllButton
            // 
            appearance4.TextHAlignAsString = "Center";
            appearance4.TextVAlignAsString = "Middle";
            this.drarinixRestoreAllButton.Appearance = appearance4;
            this.drarinixRestoreAllButton.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixRestoreAllButton.Location = new System.Drawing.Point(350, 198);
            this.drarinixRestoreAllButton.Name = "drarinixRestoreAllButton";
            this.drarinixRestoreAllButton.Size = new System.Drawing.Size(95, 19);
            this.drarinixRestoreAllButton.TabIndex = 6;
            this.drarinixRestoreAllButton.Text = "Restore All";
            this.drarinixRestoreAllButton.Click += new System.EventHandler(this.drarinixRestoreAllButton_Click);
            // 
            // drarinixRestoreSpecificSettingsButton
            // 
            appearance4.TextHAlignAsString = "Center";
            appearance4.TextVAlignAsString = "Middle";
            this.drarinixRestoreSpecificSettingsButton.Appearance = appearance4;
            this.drarinixRestoreSpecificSettingsButton.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixRestoreSpecificSettingsButton.Location = new System.Drawing.Point(95, 490);
            this.drarinixRestoreSpecificSettingsButton.Name = "drarinixRestoreSpecificSettingsButton";
            this.drarinixRestoreSpecificSettingsButton.Size = new System.Drawing.Size(80, 24);
            this.drarinixRestoreSpecificSettingsButton.TabIndex = 6;
            this.drarinixRestoreSpecificSettingsButton.Text = "Restore All";
            this.drarinixRestoreSpecificSettingsButton.Visible = false;
            this.drarinixRestoreSpecificSettingsButton.Click += new System.EventHandler(this.drarinixRestoreSpecificSettingsButton_Click);
            // 
            // Preferences
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(584, 520);
            this.Controls.Add(this.drarinixRestoreSpecificSettingsButton);
            this.Controls.SetChildIndex(this.drarinixTabControl1, 0);
            this.Controls.SetChildIndex(this.drarinixRestoreSpecificSettingsButton, 0);
            this.Name = "Preferences";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Options";
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl1)).EndInit();
            this.drarinixTabControl1.ResumeLayout(false);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl2)).EndInit();
            this.drarinixTabControl2.ResumeLayout(false);
            this.ultraTabPageControl3.ResumeLayout(false);
            this.drarinixTabHeaderLabel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        /// <summary>
        /// Occors whent ready to make setting changes in applications.
        /// </summary>
        public event DRARINIX.EnSuiteUIUtility.SaveSettings settings;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabHeaderLabel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel1;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabContentLabel1;
        private DRARINIX.LorlaLio.DRARINIXTabControl drarinixTabControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private DRARINIX.LorlaLio.DRARINIXControlListView drarinixResetListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixRestoreAllLabel;
        private DRARINIX.LorlaLio.DRARINIXButton drarinixRestoreAllButton;
        private DRARINIX.LorlaLio.DRARINIXButton drarinixRestoreSpecificSettingsButton;

    }
}
