namespace DRARINIX.EnSuite
{
    partial class StartupDocument_new
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel appInfoPanel;
        private System.Windows.Forms.Panel helpPanel;
        private System.Windows.Forms.Panel whatsNewPanel;
        private System.Windows.Forms.Panel settingsPanel;
        private System.Windows.Forms.Panel updatePanel;
        private System.Windows.Forms.PictureBox helpPicBox;
        private System.Windows.Forms.PictureBox whatsNewPicBox;
        private System.Windows.Forms.PictureBox settingsPicBox;
        private System.Windows.Forms.PictureBox updateNotifyPicBox;
        private System.Windows.Forms.Label helpLabel;
        private System.Windows.Forms.Label whatsNewLabel;
        private System.Windows.Forms.Label settingsLabel;
        private System.Windows.Forms.Label updateLabel;
        public System.Windows.Forms.Panel recentFilesPanel;
        public System.Windows.Forms.Label recentFilesLabel;
        public System.Windows.Forms.SplitContainer splitContainer;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartupDocument_new));
            this.appInfoPanel = new System.Windows.Forms.Panel();
            this.helpPanel = new System.Windows.Forms.Panel();
            this.whatsNewPanel = new System.Windows.Forms.Panel();
            this.settingsPanel = new System.Windows.Forms.Panel();
            this.updatePanel = new System.Windows.Forms.Panel();
            this.helpPicBox = new System.Windows.Forms.PictureBox();
            this.whatsNewPicBox = new System.Windows.Forms.PictureBox();
            this.settingsPicBox = new System.Windows.Forms.PictureBox();
            this.updateNotifyPicBox = new System.Windows.Forms.PictureBox();
            this.helpLabel = new System.Windows.Forms.Label();
            this.whatsNewLabel = new System.Windows.Forms.Label();
            this.settingsLabel = new System.Windows.Forms.Label();
            this.updateLabel = new System.Windows.Forms.Label();
            this.recentFilesPanel = new System.Windows.Forms.Panel();
            this.recentFilesLabel = new System.Windows.Forms.Label();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.SuspendLayout();

            // 
            // whatsNewPicBox
            // 
            this.whatsNewPicBox.Size = new System.Drawing.Size(60, 60);
            this.whatsNewPicBox.Location = new System.Drawing.Point(25, 10);
            this.whatsNewPicBox.Image = EnSuite.Properties.Resources.WhatsNewImage;
            this.whatsNewPicBox.Tag = "Whats new?";
            this.whatsNewPicBox.Click += new System.EventHandler(this.ApplicationInfoItems_Click);
            this.whatsNewPicBox.MouseEnter += new System.EventHandler(this.ApplicationInfoItems_MouseEnter);
            this.whatsNewPicBox.MouseLeave += new System.EventHandler(this.ApplicationInfoItems_MouseLeave);
            //
            // whatsNewLabel
            //
            this.whatsNewLabel.Text = "What's New?";
            this.whatsNewLabel.Location = new System.Drawing.Point(10, this.whatsNewPicBox.Location.Y + 65);
            this.whatsNewLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.35f, System.Drawing.FontStyle.Regular,
                               System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.whatsNewLabel.ForeColor = System.Drawing.Color.Black;
            this.whatsNewLabel.Tag = "Whats new?";
            this.whatsNewLabel.Click += new System.EventHandler(this.ApplicationInfoItems_Click);
            this.whatsNewLabel.MouseEnter += new System.EventHandler(this.ApplicationInfoItems_MouseEnter);
            this.whatsNewLabel.MouseLeave += new System.EventHandler(this.ApplicationInfoItems_MouseLeave);
            // 
            // whatsNewPanel
            // 
            this.whatsNewPanel.Size = new System.Drawing.Size(108, 108);
            this.whatsNewPanel.Location = new System.Drawing.Point(5, 10);
            this.whatsNewPanel.Tag = "Whats new?";
            this.whatsNewPanel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.whatsNewPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.whatsNewPanel.Controls.Add(this.whatsNewPicBox);
            this.whatsNewPanel.Controls.Add(this.whatsNewLabel);
            this.whatsNewPanel.Click += new System.EventHandler(this.ApplicationInfoItems_Click);
            this.whatsNewPanel.MouseEnter += new System.EventHandler(this.ApplicationInfoItems_MouseEnter);
            this.whatsNewPanel.MouseLeave += new System.EventHandler(this.ApplicationInfoItems_MouseLeave);
            // 
            // helpPicBox
            // 
            this.helpPicBox.Size = new System.Drawing.Size(60, 60);
            this.helpPicBox.Location = new System.Drawing.Point(25, 10);
            this.helpPicBox.Image = EnSuite.Properties.Resources.HelpImage;
            this.helpPicBox.Tag = "Help";
            this.helpPicBox.Click += new System.EventHandler(this.ApplicationInfoItems_Click);
            this.helpPicBox.MouseEnter += new System.EventHandler(this.ApplicationInfoItems_MouseEnter);
            this.helpPicBox.MouseLeave += new System.EventHandler(this.ApplicationInfoItems_MouseLeave);
            //
            // helpLabel
            // 
            this.helpLabel.Text = "Help";
            this.helpLabel.Location = new System.Drawing.Point(32, this.helpPicBox.Location.Y + 65);
            this.helpLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Regular,
                               System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpLabel.ForeColor = System.Drawing.Color.Black;
            this.helpLabel.Tag = "Help";
            this.helpLabel.Click += new System.EventHandler(this.ApplicationInfoItems_Click);
            this.helpLabel.MouseEnter += new System.EventHandler(this.ApplicationInfoItems_MouseEnter);
            this.helpLabel.MouseLeave += new System.EventHandler(this.ApplicationInfoItems_MouseLeave);
            // 
            // helpPanel
            // 
            this.helpPanel.Size = new System.Drawing.Size(108, 108);
            this.helpPanel.Location = new System.Drawing.Point(this.whatsNewPanel.Location.X, this.whatsNewPanel.Location.Y + 120);
            this.helpPanel.Tag = "Help";
            this.helpPanel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.helpPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.helpPanel.Controls.Add(this.helpPicBox);
            this.helpPanel.Controls.Add(this.helpLabel);
            this.helpPanel.Click += new System.EventHandler(this.ApplicationInfoItems_Click);
            this.helpPanel.MouseEnter += new System.EventHandler(this.ApplicationInfoItems_MouseEnter);
            this.helpPanel.MouseLeave += new System.EventHandler(this.ApplicationInfoItems_MouseLeave);
            // 
            // settingsPicBox
            // 
            this.settingsPicBox.Size = new System.Drawing.Size(60, 60);
            this.settingsPicBox.Location = new System.Drawing.Point(25, 10);
            this.settingsPicBox.Image = EnSuite.Properties.Resources.SettingsImage;
            this.settingsPicBox.Tag = "Settings";
            this.settingsPicBox.Click += new System.EventHandler(this.ApplicationInfoItems_Click);
            this.settingsPicBox.MouseEnter += new System.EventHandler(this.ApplicationInfoItems_MouseEnter);
            this.settingsPicBox.MouseLeave += new System.EventHandler(this.ApplicationInfoItems_MouseLeave);
            //
            // settingsLabel
            //
            this.settingsLabel.Text = "Settings";
            this.settingsLabel.Location = new System.Drawing.Point(22, this.settingsPicBox.Location.Y + 65);
            this.settingsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Regular,
                               System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.settingsLabel.ForeColor = System.Drawing.Color.Black;
            this.settingsLabel.Tag = "Settings";
            this.settingsLabel.Click += new System.EventHandler(this.ApplicationInfoItems_Click);
            this.settingsLabel.MouseEnter += new System.EventHandler(this.ApplicationInfoItems_MouseEnter);
            this.settingsLabel.MouseLeave += new System.EventHandler(this.ApplicationInfoItems_MouseLeave);
            // 
            // settingsPanel
            // 
            this.settingsPanel.Size = new System.Drawing.Size(108, 108);
            this.settingsPanel.Location = new System.Drawing.Point(this.helpPanel.Location.X, this.helpPanel.Location.Y + 120);
            this.settingsPanel.Tag = "Settings";
            this.settingsPanel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.settingsPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.settingsPanel.Controls.Add(this.settingsPicBox);
            this.settingsPanel.Controls.Add(this.settingsLabel);
            this.settingsPanel.Click += new System.EventHandler(this.ApplicationInfoItems_Click);
            this.settingsPanel.MouseEnter += new System.EventHandler(this.ApplicationInfoItems_MouseEnter);
            this.settingsPanel.MouseLeave += new System.EventHandler(this.ApplicationInfoItems_MouseLeave);
            // 
            // updateNotifyPicBox
            // 
            this.updateNotifyPicBox.Size = new System.Drawing.Size(40, 40);
            this.updateNotifyPicBox.Location = new System.Drawing.Point(35, 10);
            this.updateNotifyPicBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.updateNotifyPicBox.Image = EnSuite.Properties.Resources.UpdateImage;
            //
            // updateLabel
            //
            this.updateLabel.Text = " Update\nAvailable";
            this.updateLabel.Location = new System.Drawing.Point(20, this.updateNotifyPicBox.Location.Y + 45);
            this.updateLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Regular,
                               System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.updateLabel.ForeColor = System.Drawing.Color.FromArgb(3, 22, 199);
            this.updateLabel.AutoSize = true;
            // 
            // updatePanel
            // 
            this.updatePanel.Size = new System.Drawing.Size(108, 108);
            this.updatePanel.Location = new System.Drawing.Point(this.settingsPanel.Location.X, this.settingsPanel.Location.Y + 120);
            this.updatePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.updatePanel.Controls.Add(this.updateNotifyPicBox);
            this.updatePanel.Controls.Add(this.updateLabel);
            this.updatePanel.Visible = false;
            // 
            // appInfoPanel
            // 
            this.appInfoPanel.Location = new System.Drawing.Point(5, 10);
            this.appInfoPanel.Size = new System.Drawing.Size(120, 700);
            this.appInfoPanel.Controls.Add(this.whatsNewPanel);
            this.appInfoPanel.Controls.Add(this.helpPanel);
            this.appInfoPanel.Controls.Add(this.settingsPanel);
            this.appInfoPanel.Controls.Add(this.updatePanel);
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.IsSplitterFixed = true;
            this.splitContainer.Size = new System.Drawing.Size(924, 617);
            this.splitContainer.BackColor = System.Drawing.Color.Gray;
            this.splitContainer.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer.Panel1.Controls.Add(this.appInfoPanel);
            this.splitContainer.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainer.Panel2.Controls.Add(this.recentFilesLabel);
            this.splitContainer.Panel2.Controls.Add(this.recentFilesPanel);
            this.splitContainer.Panel2.AutoScroll = true;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.SplitterDistance = 100;
            this.splitContainer.SplitterWidth = 1;
            // 
            // recentFilesLabel
            // 
            this.recentFilesLabel.Size = new System.Drawing.Size(500, 24);
            this.recentFilesLabel.Location = new System.Drawing.Point(15, 8);
            this.recentFilesLabel.Text = "Recent Files";
            this.recentFilesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.recentFilesLabel.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.recentFilesLabel.ForeColor = System.Drawing.Color.Black;
            this.recentFilesLabel.BackColor = System.Drawing.Color.White;
            this.recentFilesPanel.Location = new System.Drawing.Point(15, 40);
            this.recentFilesPanel.AutoSize = true;
            this.recentFilesPanel.Name = "recentFilesPanel";
            // 
            // StartupDocument_new
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(924, 617);
            this.Controls.Add(this.splitContainer);
            this.Name = "StartupDocument_new";
            this.Text = "StartupPage";
            this.Load += new System.EventHandler(this.StartupDocumentNew_Load);
            this.ResumeLayout(false);

            #endregion
        }
    }
}
