using DRARINIX.LorlaLio;

namespace DRARINIX.EnSuite
{
    partial class StartupDocument
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartupDocument));

            this.drarinixGettingStartedGroupBox = new DRARINIX.LorlaLio.DRARINIXGroupBox();
            this.drarinixGettingStartedListView = new DRARINIX.LorlaLio.DRARINIXListView();
            this.drarinixOptionsGroupBox = new DRARINIX.LorlaLio.DRARINIXGroupBox();
            this.drarinixOptionsListView = new DRARINIX.LorlaLio.DRARINIXListView();
            this.drarinixNewsGroupBox = new DRARINIX.LorlaLio.DRARINIXGroupBox();
            this.processPBox = new System.Windows.Forms.PictureBox();
            this.NewsWebBrowser = new System.Windows.Forms.WebBrowser();
            ((System.ComponentModel.ISupportInitialize)(this.HeaderpictureBox)).BeginInit();
            this.HeaderpictureBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixRecentFilesListView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixProductInfoListView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixRecentFilesGroupBox)).BeginInit();
            this.drarinixRecentFilesGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixProductInfoGroupBox)).BeginInit();
            this.drarinixProductInfoGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.applicationNamePicBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixGettingStartedGroupBox)).BeginInit();
            this.drarinixGettingStartedGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixGettingStartedListView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixOptionsGroupBox)).BeginInit();
            this.drarinixOptionsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixOptionsListView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixNewsGroupBox)).BeginInit();
            this.drarinixNewsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.processPBox)).BeginInit();
            this.processPBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // drarinixOpenStartPageCheckBox
            // 
            this.drarinixOpenStartPageCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.drarinixOpenStartPageCheckBox.Location = new System.Drawing.Point(12, 585);
            this.drarinixOpenStartPageCheckBox.Size = new System.Drawing.Size(260, 13);
            // 
            // HeaderpictureBox
            // 
            this.HeaderpictureBox.BackColor = System.Drawing.Color.White;
            this.HeaderpictureBox.Size = new System.Drawing.Size(920, 75);
            // 
            // drarinixRecentFilesListView
            // 
            appearance6.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance6.ForeColor = System.Drawing.Color.Black;
            appearance6.FontData.SizeInPoints = 9F;
            this.drarinixRecentFilesListView.ItemSettings.Appearance = appearance6;
            this.drarinixRecentFilesListView.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.drarinixRecentFilesListView.ItemSettings.HotTracking = true;
            appearance8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.drarinixRecentFilesListView.ItemSettings.HotTrackingAppearance = appearance8;
            this.drarinixRecentFilesListView.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Extended;
            this.drarinixRecentFilesListView.Location = new System.Drawing.Point(8, 26);
            this.drarinixRecentFilesListView.Size = new System.Drawing.Size(220, 133);
            this.drarinixRecentFilesListView.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
            this.drarinixRecentFilesListView.ViewSettingsList.MultiColumn = false;
            // 
            // drarinixProductInfoListView
            // 
            this.drarinixProductInfoListView.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.drarinixProductInfoListView.ItemSettings.HideSelection = false;
            this.drarinixProductInfoListView.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.drarinixProductInfoListView.Size = new System.Drawing.Size(213, 40);
            this.drarinixProductInfoListView.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
            this.drarinixProductInfoListView.ViewSettingsList.MultiColumn = false;
            this.drarinixProductInfoListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ListView_KeyDown);
            this.drarinixProductInfoListView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ListView_MouseDown);
            // 
            // drarinixRecentFilesGroupBox
            // 
            appearance24.BackColor = System.Drawing.Color.White;
            appearance24.BackColor2 = System.Drawing.Color.White;
            appearance24.BorderColor = System.Drawing.Color.FromArgb(25, 52, 100);
            this.drarinixRecentFilesGroupBox.ContentAreaAppearance = appearance24;
            this.drarinixRecentFilesGroupBox.Location = new System.Drawing.Point(12, 12);
            this.drarinixRecentFilesGroupBox.Size = new System.Drawing.Size(241, 162);
            this.drarinixRecentFilesGroupBox.TabIndex = 0;
            // 
            // drarinixProductInfoGroupBox
            // 
            appearance35.BackColor = System.Drawing.Color.White;
            appearance35.BackColor2 = System.Drawing.Color.White;
            appearance35.BorderColor = System.Drawing.Color.FromArgb(25, 52, 100);
            this.drarinixProductInfoGroupBox.ContentAreaAppearance = appearance35;
            this.drarinixProductInfoGroupBox.Location = new System.Drawing.Point(12, 367);
            this.drarinixProductInfoGroupBox.Size = new System.Drawing.Size(241, 66);
            // 
            // applicationNamePicBox
            // 
            this.applicationNamePicBox.Size = new System.Drawing.Size(150, 75);
            // 
            // drarinixGettingStartedGroupBox
            // 
            appearance26.BackColor = System.Drawing.Color.White;
            appearance26.BackColor2 = System.Drawing.Color.White;
            appearance26.BorderColor = System.Drawing.Color.FromArgb(25, 52, 100);
            this.drarinixGettingStartedGroupBox.ContentAreaAppearance = appearance26;
            this.drarinixGettingStartedGroupBox.Controls.Add(this.drarinixGettingStartedListView);
            this.drarinixGettingStartedGroupBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance36.BackColor = System.Drawing.Color.FromArgb(25, 52, 100);
            appearance36.BackColor2 = System.Drawing.Color.FromArgb(25, 52, 100);
            appearance36.FontData.BoldAsString = "True";
            appearance36.FontData.Name = "Tahoma";
            appearance36.ForeColor = System.Drawing.Color.White;
            this.drarinixGettingStartedGroupBox.HeaderAppearance = appearance36;
            this.drarinixGettingStartedGroupBox.Location = new System.Drawing.Point(12, 191);
            this.drarinixGettingStartedGroupBox.Name = "drarinixGettingStartedGroupBox";
            this.drarinixGettingStartedGroupBox.Size = new System.Drawing.Size(241, 86);
            this.drarinixGettingStartedGroupBox.TabIndex = 1;
            this.drarinixGettingStartedGroupBox.Text = "Getting Started";
            this.drarinixGettingStartedGroupBox.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // drarinixGettingStartedListView
            // 
            this.drarinixGettingStartedListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.drarinixGettingStartedListView.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.drarinixGettingStartedListView.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixGettingStartedListView.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            appearance17.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance17.ForeColor = System.Drawing.Color.Black;
            this.drarinixGettingStartedListView.ItemSettings.Appearance = appearance17;
            this.drarinixGettingStartedListView.ItemSettings.HotTracking = true;
            appearance16.Cursor = System.Windows.Forms.Cursors.Hand;
            this.drarinixGettingStartedListView.ItemSettings.HotTrackingAppearance = appearance16;
            this.drarinixGettingStartedListView.ItemSettings.SelectedAppearance = appearance22;
            this.drarinixGettingStartedListView.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Extended;
            this.drarinixGettingStartedListView.Location = new System.Drawing.Point(9, 23);
            this.drarinixGettingStartedListView.Name = "drarinixGettingStartedListView";
            this.drarinixGettingStartedListView.Size = new System.Drawing.Size(213, 59);
            this.drarinixGettingStartedListView.TabIndex = 1;
            this.drarinixGettingStartedListView.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Tile;
            this.drarinixGettingStartedListView.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
            this.drarinixGettingStartedListView.ViewSettingsList.MultiColumn = false;
            this.drarinixGettingStartedListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ListView_KeyDown);
            this.drarinixGettingStartedListView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ListView_MouseDown);
            // 
            // drarinixOptionsGroupBox
            // 
            appearance37.BackColor = System.Drawing.Color.White;
            appearance37.BackColor2 = System.Drawing.Color.White;
            appearance37.BorderColor = System.Drawing.Color.FromArgb(25, 52, 100);
            this.drarinixOptionsGroupBox.ContentAreaAppearance = appearance37;
            this.drarinixOptionsGroupBox.Controls.Add(this.drarinixOptionsListView);
            this.drarinixOptionsGroupBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance14.BackColor = System.Drawing.Color.FromArgb(25, 52, 100);
            appearance14.BackColor2 = System.Drawing.Color.FromArgb(25, 52, 100);
            appearance14.FontData.BoldAsString = "True";
            appearance14.FontData.Name = "Tahoma";
            appearance14.ForeColor = System.Drawing.Color.White;
            this.drarinixOptionsGroupBox.HeaderAppearance = appearance14;
            this.drarinixOptionsGroupBox.Location = new System.Drawing.Point(12, 289);
            this.drarinixOptionsGroupBox.Name = "drarinixOptionsGroupBox";
            this.drarinixOptionsGroupBox.Size = new System.Drawing.Size(241, 66);
            this.drarinixOptionsGroupBox.TabIndex = 2;
            this.drarinixOptionsGroupBox.Text = "Options";
            this.drarinixOptionsGroupBox.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // drarinixOptionsListView
            // 
            this.drarinixOptionsListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.drarinixOptionsListView.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.drarinixOptionsListView.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixOptionsListView.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            appearance19.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance19.ForeColor = System.Drawing.Color.Black;
            this.drarinixOptionsListView.ItemSettings.Appearance = appearance19;
            this.drarinixOptionsListView.ItemSettings.HotTracking = true;
            appearance23.Cursor = System.Windows.Forms.Cursors.Hand;
            this.drarinixOptionsListView.ItemSettings.HotTrackingAppearance = appearance23;
            this.drarinixOptionsListView.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Extended;
            appearance22.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            appearance22.BackColor2 = System.Drawing.Color.FromArgb(255, 255, 255);
            appearance22.ForeColor = System.Drawing.Color.Black;
            this.drarinixOptionsListView.ItemSettings.SelectedAppearance = appearance22;
            this.drarinixOptionsListView.Location = new System.Drawing.Point(9, 23);
            this.drarinixOptionsListView.Name = "drarinixOptionsListView";
            this.drarinixOptionsListView.Size = new System.Drawing.Size(213, 34);
            this.drarinixOptionsListView.TabIndex = 1;
            this.drarinixOptionsListView.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Tile;
            this.drarinixOptionsListView.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
            this.drarinixOptionsListView.ViewSettingsList.MultiColumn = false;
            this.drarinixOptionsListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ListView_KeyDown);
            this.drarinixOptionsListView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ListView_MouseDown);
            // 
            // drarinixNewsGroupBox
            // 
            this.drarinixNewsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            appearance21.BackColor = System.Drawing.Color.White;
            appearance21.BackColor2 = System.Drawing.Color.White;
            appearance21.BorderColor = System.Drawing.Color.FromArgb(25, 52, 100);
            this.drarinixNewsGroupBox.ContentAreaAppearance = appearance21;
            this.drarinixNewsGroupBox.Controls.Add(this.processPBox);
            this.drarinixNewsGroupBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance18.BackColor = System.Drawing.Color.FromArgb(25, 52, 100);
            appearance18.BackColor2 = System.Drawing.Color.FromArgb(25, 52, 100);
            appearance18.FontData.BoldAsString = "True";
            appearance18.FontData.Name = "Tahoma";
            appearance18.ForeColor = System.Drawing.Color.White;
            this.drarinixNewsGroupBox.HeaderAppearance = appearance18;
            this.drarinixNewsGroupBox.Location = new System.Drawing.Point(262, 12);
            this.drarinixNewsGroupBox.Name = "drarinixNewsGroupBox";
            this.drarinixNewsGroupBox.Size = new System.Drawing.Size(658, 594);
            this.drarinixNewsGroupBox.TabIndex = 5;
            this.drarinixNewsGroupBox.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // processPBox
            // 
            this.processPBox.BackColor = System.Drawing.Color.Transparent;
            this.processPBox.Controls.Add(this.NewsWebBrowser);
            this.processPBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.processPBox.Image = ((System.Drawing.Image)(resources.GetObject("processPBox.Image")));
            this.processPBox.Location = new System.Drawing.Point(3, 17);
            this.processPBox.Name = "processPBox";
            this.processPBox.Size = new System.Drawing.Size(652, 494);
            this.processPBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.processPBox.TabIndex = 4;
            this.processPBox.TabStop = false;
            // 
            // NewsWebBrowser
            // 
            this.NewsWebBrowser.AllowWebBrowserDrop = false;
            this.NewsWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NewsWebBrowser.IsWebBrowserContextMenuEnabled = false;
            this.NewsWebBrowser.Location = new System.Drawing.Point(0, 0);
            this.NewsWebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.NewsWebBrowser.Name = "NewsWebBrowser";
            this.NewsWebBrowser.Size = new System.Drawing.Size(652, 494);
            this.NewsWebBrowser.TabIndex = 3;
            // 
            // StartupDocument
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(924, 617);
            this.Controls.Add(drarinixNewsGroupBox);
            this.Controls.Add(drarinixOptionsGroupBox);
            this.Controls.Add(drarinixGettingStartedGroupBox);
            this.Name = "StartupDocument";
            this.Text = "StartupPage";
            this.Load += new System.EventHandler(this.StartupDocument_Load);
            this.Controls.SetChildIndex(this.HeaderpictureBox, 0);
            this.Controls.SetChildIndex(this.drarinixOpenStartPageCheckBox, 0);
            this.Controls.SetChildIndex(this.drarinixProductInfoGroupBox, 0);
            this.Controls.SetChildIndex(this.drarinixRecentFilesGroupBox, 0);
            this.Controls.SetChildIndex(this.drarinixGettingStartedGroupBox, 0);
            this.Controls.SetChildIndex(this.drarinixOptionsGroupBox, 0);
            this.Controls.SetChildIndex(this.drarinixNewsGroupBox, 0);
            ((System.ComponentModel.ISupportInitialize)(this.HeaderpictureBox)).EndInit();
            this.HeaderpictureBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.drarinixRecentFilesListView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixProductInfoListView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixRecentFilesGroupBox)).EndInit();
            this.drarinixRecentFilesGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.drarinixProductInfoGroupBox)).EndInit();
            this.drarinixProductInfoGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.applicationNamePicBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixGettingStartedGroupBox)).EndInit();
            this.drarinixGettingStartedGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.drarinixGettingStartedListView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixOptionsGroupBox)).EndInit();
            this.drarinixOptionsGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.drarinixOptionsListView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixNewsGroupBox)).EndInit();
            this.drarinixNewsGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.processPBox)).EndInit();
            this.processPBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
