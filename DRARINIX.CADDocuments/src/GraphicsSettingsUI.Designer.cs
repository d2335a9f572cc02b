namespace DRARINIX.CADDocuments
{
    partial class GraphicsSettingsUI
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
            if (isEventsSubscribed)
            {
                Subscribe_RenderingValueChanged_Events(false);
                isEventsSubscribed = false;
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
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphicsSettingsUI));
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.drarinixTabControl2 = new DRARINIX.LorlaLio.DRARINIXTabControl();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.noteFormattedLinkLbl = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.drarinixLinkLabel4 = new DRARINIX.LorlaLio.DRARINIXLinkLabel();
            this.drarinixOpenGLGroupbox = new DRARINIX.LorlaLio.DRARINIXGroupBox();
            this.drarinixBasicGLRadioBtn = new DRARINIX.LorlaLio.DRARINIXRadioButton();
            this.drarinixBasicLbl = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixAdvancedGLLbl = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixAdvancedGLRadioBtn = new DRARINIX.LorlaLio.DRARINIXRadioButton();
            this.drarinixDisplayQualityGroupBox = new DRARINIX.LorlaLio.DRARINIXGroupBox();
            this.drarinixDisplayQualityRadioButton = new DRARINIX.LorlaLio.DRARINIXRadioButton();
            this.drarinixTitleLabel1 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixGraphicsCardsGroupBox = new DRARINIX.LorlaLio.DRARINIXGroupBox();
            this.graphicsCardsListView = new DRARINIX.LorlaLio.DRARINIXControlListView();
            this.cardsColHeader = new System.Windows.Forms.ColumnHeader();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl1)).BeginInit();
            this.drarinixTabControl1.SuspendLayout();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl2)).BeginInit();
            this.drarinixTabControl2.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixGraphicsCardsGroupBox)).BeginInit();
            this.drarinixGraphicsCardsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixOpenGLGroupbox)).BeginInit();
            this.drarinixOpenGLGroupbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixBasicGLRadioBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixAdvancedGLRadioBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixDisplayQualityGroupBox)).BeginInit();
            this.drarinixDisplayQualityGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixDisplayQualityRadioButton)).BeginInit();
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
            this.drarinixTabControl1.Size = new System.Drawing.Size(458, 350);
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "tab1";
            this.drarinixTabControl1.TabPageMargins.ForceSerialization = true;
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
            this.ultraTabPageControl1.Size = new System.Drawing.Size(458, 350);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(1, 7);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(60, 60);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 16;
            this.pictureBox1.TabStop = false;
            // 
            // drarinixTabControl2
            // 
            appearance12.BackColor = System.Drawing.Color.Transparent;
            this.drarinixTabControl2.Appearance = appearance12;
            this.drarinixTabControl2.Controls.Add(this.ultraTabSharedControlsPage2);
            this.drarinixTabControl2.Controls.Add(this.ultraTabPageControl3);
            this.drarinixTabControl2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixTabControl2.Location = new System.Drawing.Point(15, 79);
            this.drarinixTabControl2.Name = "drarinixTabControl2";
            this.drarinixTabControl2.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.drarinixTabControl2.Size = new System.Drawing.Size(434, 270);
            this.drarinixTabControl2.TabIndex = 18;
            this.drarinixTabControl2.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.SingleRowSizeToFit;
            ultraTab3.Key = "Graphics";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "Graphics";
            this.drarinixTabControl2.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab3});
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(430, 244);
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.drarinixGraphicsCardsGroupBox);
            this.ultraTabPageControl3.Controls.Add(this.noteFormattedLinkLbl);
            this.ultraTabPageControl3.Controls.Add(this.drarinixLinkLabel4);
            this.ultraTabPageControl3.Controls.Add(this.drarinixOpenGLGroupbox);
            this.ultraTabPageControl3.Controls.Add(this.drarinixDisplayQualityGroupBox);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(430, 244);
            // 
            // noteFormattedLinkLbl
            // 
            this.noteFormattedLinkLbl.Location = new System.Drawing.Point(1, 128);
            this.noteFormattedLinkLbl.Name = "noteFormattedLinkLbl";
            this.noteFormattedLinkLbl.Size = new System.Drawing.Size(423, 32);
            this.noteFormattedLinkLbl.TabIndex = 24;
            this.noteFormattedLinkLbl.TabStop = true;
            this.noteFormattedLinkLbl.Value = resources.GetString("noteFormattedLinkLbl.Value");
            this.noteFormattedLinkLbl.Visible = false;
            // 
            // drarinixLinkLabel4
            // 
            appearance16.FontData.Name = "Segoe UI";
            appearance16.FontData.SizeInPoints = 8F;
            this.drarinixLinkLabel4.Appearance = appearance16;
            this.drarinixLinkLabel4.Location = new System.Drawing.Point(129, 188);
            this.drarinixLinkLabel4.Name = "drarinixLinkLabel4";
            this.drarinixLinkLabel4.Size = new System.Drawing.Size(280, 29);
            this.drarinixLinkLabel4.TabIndex = 4;
            this.drarinixLinkLabel4.TabStop = true;
            this.drarinixLinkLabel4.Value = "Note: \'Fine\' option will lead to increase in load time and <br/>&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;slower refresh rates.";
            this.drarinixLinkLabel4.Visible = false;
            // 
            // drarinixOpenGLGroupbox
            // 
            this.drarinixOpenGLGroupbox.Controls.Add(this.drarinixBasicGLRadioBtn);
            this.drarinixOpenGLGroupbox.Controls.Add(this.drarinixBasicLbl);
            this.drarinixOpenGLGroupbox.Controls.Add(this.drarinixAdvancedGLLbl);
            this.drarinixOpenGLGroupbox.Controls.Add(this.drarinixAdvancedGLRadioBtn);
            appearance49.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(70)))), ((int)(((byte)(213)))));
            this.drarinixOpenGLGroupbox.HeaderAppearance = appearance49;
            this.drarinixOpenGLGroupbox.Location = new System.Drawing.Point(4, 7);
            this.drarinixOpenGLGroupbox.Name = "drarinixOpenGLGroupbox";
            this.drarinixOpenGLGroupbox.Size = new System.Drawing.Size(423, 108);
            this.drarinixOpenGLGroupbox.TabIndex = 2;
            this.drarinixOpenGLGroupbox.Text = "OpenGL Rendering";
            // 
            // drarinixBasicGLRadioBtn
            // 
            appearance17.BackColor = System.Drawing.Color.Transparent;
            appearance17.BackColorDisabled = System.Drawing.Color.Transparent;
            appearance17.FontData.Name = "Arial";
            this.drarinixBasicGLRadioBtn.Appearance = appearance17;
            this.drarinixBasicGLRadioBtn.BackColor = System.Drawing.Color.Transparent;
            this.drarinixBasicGLRadioBtn.BackColorInternal = System.Drawing.Color.Transparent;
            this.drarinixBasicGLRadioBtn.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            appearance18.FontData.Name = "Arial";
            this.drarinixBasicGLRadioBtn.ItemAppearance = appearance18;
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = "Default Item";
            valueListItem1.DisplayText = "Basic";
            this.drarinixBasicGLRadioBtn.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1});
            this.drarinixBasicGLRadioBtn.Location = new System.Drawing.Point(5, 62);
            this.drarinixBasicGLRadioBtn.Name = "drarinixBasicGLRadioBtn";
            this.drarinixBasicGLRadioBtn.Size = new System.Drawing.Size(55, 15);
            this.drarinixBasicGLRadioBtn.TabIndex = 23;
            this.drarinixBasicGLRadioBtn.TextIndentation = 5;
            this.drarinixBasicGLRadioBtn.UseAppStyling = false;
            // 
            // drarinixBasicLbl
            // 
            this.drarinixBasicLbl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixBasicLbl.Location = new System.Drawing.Point(25, 77);
            this.drarinixBasicLbl.Name = "drarinixBasicLbl";
            this.drarinixBasicLbl.Size = new System.Drawing.Size(390, 26);
            this.drarinixBasicLbl.TabIndex = 22;
            this.drarinixBasicLbl.Text = "- select this if you have problems with your geometry or model display";
            // 
            // drarinixAdvancedGLLbl
            // 
            appearance14.TextVAlignAsString = "Middle";
            this.drarinixAdvancedGLLbl.Appearance = appearance14;
            this.drarinixAdvancedGLLbl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixAdvancedGLLbl.Location = new System.Drawing.Point(26, 31);
            this.drarinixAdvancedGLLbl.Name = "drarinixAdvancedGLLbl";
            this.drarinixAdvancedGLLbl.Size = new System.Drawing.Size(397, 30);
            this.drarinixAdvancedGLLbl.TabIndex = 21;
            this.drarinixAdvancedGLLbl.Text = "- this setting was automatically selected based on your graphic card settings, ho" +
                "wever, if you have display problems, switch to Basic mode rendering below";
            // 
            // drarinixAdvancedGLRadioBtn
            // 
            appearance15.BackColor = System.Drawing.Color.Transparent;
            appearance15.BackColorDisabled = System.Drawing.Color.Transparent;
            appearance15.FontData.Name = "Arial";
            this.drarinixAdvancedGLRadioBtn.Appearance = appearance15;
            this.drarinixAdvancedGLRadioBtn.BackColor = System.Drawing.Color.Transparent;
            this.drarinixAdvancedGLRadioBtn.BackColorInternal = System.Drawing.Color.Transparent;
            this.drarinixAdvancedGLRadioBtn.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            appearance19.FontData.Name = "Arial";
            this.drarinixAdvancedGLRadioBtn.ItemAppearance = appearance19;
            valueListItem2.DataValue = "Default Item";
            valueListItem2.DisplayText = "Advanced";
            this.drarinixAdvancedGLRadioBtn.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem2});
            this.drarinixAdvancedGLRadioBtn.Location = new System.Drawing.Point(6, 17);
            this.drarinixAdvancedGLRadioBtn.Name = "drarinixAdvancedGLRadioBtn";
            this.drarinixAdvancedGLRadioBtn.Size = new System.Drawing.Size(75, 19);
            this.drarinixAdvancedGLRadioBtn.TabIndex = 1;
            this.drarinixAdvancedGLRadioBtn.TextIndentation = 5;
            this.drarinixAdvancedGLRadioBtn.UseAppStyling = false;
            // 
            // drarinixDisplayQualityGroupBox
            // 
            this.drarinixDisplayQualityGroupBox.Controls.Add(this.drarinixDisplayQualityRadioButton);
            appearance13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(70)))), ((int)(((byte)(213)))));
            this.drarinixDisplayQualityGroupBox.HeaderAppearance = appearance13;
            this.drarinixDisplayQualityGroupBox.Location = new System.Drawing.Point(4, 129);
            this.drarinixDisplayQualityGroupBox.Name = "drarinixDisplayQualityGroupBox";
            this.drarinixDisplayQualityGroupBox.Size = new System.Drawing.Size(122, 88);
            this.drarinixDisplayQualityGroupBox.TabIndex = 3;
            this.drarinixDisplayQualityGroupBox.Text = "Display quality";
            // 
            // drarinixDisplayQualityRadioButton
            // 
            appearance52.BackColor = System.Drawing.Color.Transparent;
            appearance52.FontData.Name = "Arial";
            this.drarinixDisplayQualityRadioButton.Appearance = appearance52;
            this.drarinixDisplayQualityRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.drarinixDisplayQualityRadioButton.BackColorInternal = System.Drawing.Color.Transparent;
            this.drarinixDisplayQualityRadioButton.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.drarinixDisplayQualityRadioButton.CheckedIndex = 1;
            appearance2.FontData.Name = "Arial";
            this.drarinixDisplayQualityRadioButton.ItemAppearance = appearance2;
            valueListItem5.DataValue = "Default Item";
            valueListItem5.DisplayText = "Coarse (faster)";
            valueListItem3.DataValue = "ValueListItem1";
            valueListItem3.DisplayText = "Medium";
            valueListItem4.DataValue = "ValueListItem2";
            valueListItem4.DisplayText = "Fine (slower)";
            this.drarinixDisplayQualityRadioButton.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem3,
            valueListItem4});
            this.drarinixDisplayQualityRadioButton.ItemSpacingVertical = 8;
            this.drarinixDisplayQualityRadioButton.Location = new System.Drawing.Point(11, 18);
            this.drarinixDisplayQualityRadioButton.Name = "drarinixDisplayQualityRadioButton";
            this.drarinixDisplayQualityRadioButton.Size = new System.Drawing.Size(102, 64);
            this.drarinixDisplayQualityRadioButton.TabIndex = 0;
            this.drarinixDisplayQualityRadioButton.Text = "Medium";
            this.drarinixDisplayQualityRadioButton.TextIndentation = 5;
            this.drarinixDisplayQualityRadioButton.UseAppStyling = false;
            this.drarinixDisplayQualityRadioButton.ValueChanged += new System.EventHandler(this.drarinixDisplayQualityRadioButton_ValueChanged);
            // 
            // drarinixTitleLabel1
            // 
            appearance20.BackColor = System.Drawing.Color.Transparent;
            appearance20.ForeColor = System.Drawing.Color.DimGray;
            appearance20.TextVAlignAsString = "Middle";
            this.drarinixTitleLabel1.Appearance = appearance20;
            this.drarinixTitleLabel1.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixTitleLabel1.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel1.Name = "drarinixTitleLabel1";
            this.drarinixTitleLabel1.Size = new System.Drawing.Size(375, 45);
            this.drarinixTitleLabel1.TabIndex = 17;
            this.drarinixTitleLabel1.Text = "Graphics Settings";
            this.drarinixTitleLabel1.UseAppStyling = false;
            // 
            // drarinixGraphicsCardsGroupBox
            // 
            this.drarinixGraphicsCardsGroupBox.Controls.Add(this.graphicsCardsListView);
            appearance8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(70)))), ((int)(((byte)(213)))));
            this.drarinixGraphicsCardsGroupBox.HeaderAppearance = appearance8;
            this.drarinixGraphicsCardsGroupBox.Location = new System.Drawing.Point(133, 130);
            this.drarinixGraphicsCardsGroupBox.MinimumSize = new System.Drawing.Size(295, 55);
            this.drarinixGraphicsCardsGroupBox.Name = "drarinixGraphicsCardsGroupBox";
            this.drarinixGraphicsCardsGroupBox.Size = new System.Drawing.Size(295, 55);
            this.drarinixGraphicsCardsGroupBox.TabIndex = 27;
            this.drarinixGraphicsCardsGroupBox.Text = "Available Graphics Cards";
            // 
            // graphicsCardsListView
            // 
            this.graphicsCardsListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.graphicsCardsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.cardsColHeader});
            this.graphicsCardsListView.ControlPadding = 0;
            this.graphicsCardsListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphicsCardsListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.graphicsCardsListView.Location = new System.Drawing.Point(3, 16);
            this.graphicsCardsListView.MultiSelect = false;
            this.graphicsCardsListView.Name = "graphicsCardsListView";
            this.graphicsCardsListView.ShowItemToolTips = true;
            this.graphicsCardsListView.Size = new System.Drawing.Size(289, 36);
            this.graphicsCardsListView.TabIndex = 27;
            this.graphicsCardsListView.UseCompatibleStateImageBehavior = false;
            this.graphicsCardsListView.View = System.Windows.Forms.View.Details;
            this.graphicsCardsListView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.drarinixCardsCntrlListView_ItemSelectionChanged);
            // 
            // cardsColHeader
            // 
            this.cardsColHeader.Width = 270;
            // 
            // GraphicsSettingsUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(534, 413);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "GraphicsSettingsUI";
            this.Text = "Graphics Settings";
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl1)).EndInit();
            this.drarinixTabControl1.ResumeLayout(false);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl2)).EndInit();
            this.drarinixTabControl2.ResumeLayout(false);
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.drarinixGraphicsCardsGroupBox)).EndInit();
            this.drarinixGraphicsCardsGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.drarinixOpenGLGroupbox)).EndInit();
            this.drarinixOpenGLGroupbox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.drarinixBasicGLRadioBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixAdvancedGLRadioBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixDisplayQualityGroupBox)).EndInit();
            this.drarinixDisplayQualityGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.drarinixDisplayQualityRadioButton)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DRARINIX.LorlaLio.DRARINIXTabControl drarinixTabControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel1;
        private DRARINIX.LorlaLio.DRARINIXGroupBox drarinixDisplayQualityGroupBox;
        private DRARINIX.LorlaLio.DRARINIXRadioButton drarinixDisplayQualityRadioButton;
        private DRARINIX.LorlaLio.DRARINIXGroupBox drarinixOpenGLGroupbox;
        private DRARINIX.LorlaLio.DRARINIXRadioButton drarinixAdvancedGLRadioBtn;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixAdvancedGLLbl;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixBasicLbl;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel4;
        private DRARINIX.LorlaLio.DRARINIXRadioButton drarinixBasicGLRadioBtn;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel noteFormattedLinkLbl;
        private DRARINIX.LorlaLio.DRARINIXGroupBox drarinixGraphicsCardsGroupBox;
        private System.Windows.Forms.ColumnHeader cardsColHeader;
        private DRARINIX.LorlaLio.DRARINIXControlListView graphicsCardsListView;

    }
}
