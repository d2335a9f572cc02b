namespace DRARINIX.DocumentManager
{
    internal partial class DRARINIXLicenseWizard : DRARINIX.LorlaLio.DRARINIXWizard
    {
        private void InitializeComponentPart9()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DRARINIXLicenseWizard));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            this.ultraFormattedLinkLabel2.Value = "Please select one of the following options and click <b>Next</b>:";
            // Contains A Transparent Background- BG color is applied
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.drarinixLinkLabel8.Appearance = appearance1;
            this.drarinixLinkLabel8.Location = new System.Drawing.Point(15, 301);
            this.drarinixLinkLabel8.Name = "drarinixLinkLabel8";
            this.drarinixLinkLabel8.Size = new System.Drawing.Size(431, 14);
            this.drarinixLinkLabel8.TabIndex = 32;
            this.drarinixLinkLabel8.TabStop = true;
            this.drarinixLinkLabel8.UseAppStyling = false;
            this.drarinixLinkLabel8.Value = "For more information on EnSuite licensing, click <a href=\"http://www.vendor-help.example" +
                "/EnsuiteDesign2/OnlineHelp/Goto.aspx?page=En_EnsuiteLicense.htm\">here</a>";
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.BackColorDisabled = System.Drawing.Color.Transparent;
            appearance3.TextVAlignAsString = "Middle";
            this.drarinixRadioButton2.Appearance = appearance3;
            this.drarinixRadioButton2.BackColor = System.Drawing.Color.Transparent;
            this.drarinixRadioButton2.BackColorInternal = System.Drawing.Color.Transparent;
            this.drarinixRadioButton2.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem1.DataValue = "Default Item";
            valueListItem1.DisplayText = "I would like to renew my subscription license. Please have your sales representa" +
                "tive contact me.";
            valueListItem2.DataValue = "ValueListItem1";
            valueListItem2.DisplayText = "Remind me later about renewing my subscription. I want to continue working with" +
                " EnSuite for now";
            valueListItem3.DataValue = "ValueListItem2";
            valueListItem3.DisplayText = "I am not interested in renewing the subscription. Do not show me this message an" +
                "y more";
            this.drarinixRadioButton2.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.drarinixRadioButton2.ItemSpacingVertical = 20;
            this.drarinixRadioButton2.Location = new System.Drawing.Point(15, 121);
            this.drarinixRadioButton2.MaxColumnWidth = 431;
            this.drarinixRadioButton2.Name = "drarinixRadioButton2";
            this.drarinixRadioButton2.Size = new System.Drawing.Size(431, 139);
            this.drarinixRadioButton2.TabIndex = 18;
            this.drarinixRadioButton2.TextIndentation = 5;
            this.drarinixRadioButton2.UseAppStyling = false;
            this.drarinixRadioButton2.ValueChanged += new System.EventHandler(this.drarinixRadioButton2_ValueChanged);
            // 
            // drarinixLabel52
            // 
            this.drarinixLabel52.Controls.Add(this.drarinixLabel53);
            this.drarinixLabel52.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.drarinixLabel52.Location = new System.Drawing.Point(0, 78);
            this.drarinixLabel52.Name = "drarinixLabel52";
            this.drarinixLabel52.Size = new System.Drawing.Size(458, 242);
            this.drarinixLabel52.TabIndex = 7;
            // 
            // drarinixLabel53
            // 
            // Contains A Transparent Background- BG color is applied
            this.drarinixLabel53.Appearance = appearance3;
            this.drarinixLabel53.Location = new System.Drawing.Point(15, 8);
            this.drarinixLabel53.Name = "drarinixLabel53";
            this.drarinixLabel53.Size = new System.Drawing.Size(430, 15);
            this.drarinixLabel53.TabIndex = 8;
            this.drarinixLabel53.Text = "Your subscription license is going to expire in 3 days";
            this.drarinixLabel53.UseAppStyling = false;
            // 
            // drarinixLabel54
            // 
            this.drarinixLabel54.Controls.Add(this.pictureBox45);
            this.drarinixLabel54.Controls.Add(this.drarinixTitleLabel46);
            this.drarinixLabel54.Dock = System.Windows.Forms.DockStyle.Top;
            this.drarinixLabel54.Location = new System.Drawing.Point(0, 0);
            this.drarinixLabel54.Name = "drarinixLabel54";
            this.drarinixLabel54.Size = new System.Drawing.Size(458, 75);
            this.drarinixLabel54.TabIndex = 6;
            // 
            // pictureBox45
            // 
            this.pictureBox45.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox45.Image")));
            this.pictureBox45.Location = new System.Drawing.Point(1, 7);
            this.pictureBox45.Name = "pictureBox45";
            this.pictureBox45.Size = new System.Drawing.Size(60, 60);
            this.pictureBox45.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox45.TabIndex = 5;
            this.pictureBox45.TabStop = false;
            // 
            // drarinixTitleLabel46
            // 
            appearance19.BackColor = System.Drawing.Color.Transparent;
            appearance19.ForeColor = System.Drawing.Color.DimGray;
            appearance19.TextVAlignAsString = "Middle";
            this.drarinixTitleLabel46.Appearance = appearance19;
            this.drarinixTitleLabel46.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixTitleLabel46.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel46.Name = "drarinixTitleLabel46";
            this.drarinixTitleLabel46.Size = new System.Drawing.Size(385, 45);
            this.drarinixTitleLabel46.TabIndex = 12;
            this.drarinixTitleLabel46.UseAppStyling = false;
            // 
            // ultraTabPageControl47
            // 
            this.ultraTabPageControl47.Controls.Add(this.drarinixTab47LinkLabel);
            this.ultraTabPageControl47.Controls.Add(this.drarinixLinkLabel6);
            this.ultraTabPageControl47.Controls.Add(this.drarinixLabel48);
            this.ultraTabPageControl47.Controls.Add(this.drarinixLabel96);
            this.ultraTabPageControl47.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl47.Name = "ultraTabPageControl47";
            this.ultraTabPageControl47.Size = new System.Drawing.Size(458, 320);
            // 
            // drarinixTab47LinkLabel
            // 
            this.drarinixTab47LinkLabel.Location = new System.Drawing.Point(48, 201);
            this.drarinixTab47LinkLabel.Name = "drarinixTab47LinkLabel";
            this.drarinixTab47LinkLabel.Size = new System.Drawing.Size(325, 46);
            this.drarinixTab47LinkLabel.TabIndex = 32;
            this.drarinixTab47LinkLabel.TabStop = true;
            this.drarinixTab47LinkLabel.Value = "1. Make sure system date and time are correct<br/><br/>2. Click <span style=\"font-" +
                "weight:bold;\">Next</span> and follow prompts<br/>";
            // 
            // drarinixLinkLabel6
            // 
            // Contains A Transparent Background- BG color is applied
            appearance10.BackColor = System.Drawing.Color.Transparent;
            this.drarinixLinkLabel6.Appearance = appearance10;
            this.drarinixLinkLabel6.Location = new System.Drawing.Point(15, 301);
            this.drarinixLinkLabel6.Name = "drarinixLinkLabel6";
            this.drarinixLinkLabel6.Size = new System.Drawing.Size(431, 14);
            this.drarinixLinkLabel6.TabIndex = 31;
            this.drarinixLinkLabel6.TabStop = true;
            this.drarinixLinkLabel6.UseAppStyling = false;
            this.drarinixLinkLabel6.Value = "For more information on EnSuite licensing, click <a href=\"http://www.vendor-help.example" +
                "/EnsuiteDesign2/OnlineHelp/Goto.aspx?page=En_EnsuiteLicense.htm\">here</a>";
            // 
            // drarinixLabel48
            // 
            this.drarinixLabel48.Controls.Add(this.drarinixLabel94);
            this.drarinixLabel48.Controls.Add(this.drarinixLabel95);
            this.drarinixLabel48.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.drarinixLabel48.Location = new System.Drawing.Point(0, 78);
            this.drarinixLabel48.Name = "drarinixLabel48";
            this.drarinixLabel48.Size = new System.Drawing.Size(458, 242);
            this.drarinixLabel48.TabIndex = 11;
            // 
            // drarinixLabel94
            // 
            // Contains A Transparent Background- BG color is applied
            appearance11.BackColor = System.Drawing.Color.Transparent;
            appearance11.TextVAlignAsString = "Middle";
            this.drarinixLabel94.Appearance = appearance11;
            this.drarinixLabel94.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel94.Location = new System.Drawing.Point(15, 100);
            this.drarinixLabel94.Name = "drarinixLabel94";
            this.drarinixLabel94.Size = new System.Drawing.Size(140, 17);
            this.drarinixLabel94.TabIndex = 18;
            this.drarinixLabel94.Text = "To enable EnSuite,";
            this.drarinixLabel94.UseAppStyling = false;
            // 
            // drarinixLabel95
            // 
            // Contains A Transparent Background- BG color is applied
            appearance12.BackColor = System.Drawing.Color.Transparent;
            appearance12.TextVAlignAsString = "Middle";
            this.drarinixLabel95.Appearance = appearance12;
            this.drarinixLabel95.Location = new System.Drawing.Point(15, 50);
            this.drarinixLabel95.Name = "drarinixLabel95";
            this.drarinixLabel95.Size = new System.Drawing.Size(426, 45);
            this.drarinixLabel95.TabIndex = 16;
            this.drarinixLabel95.Text = "You have active subscription for this computer. But your system time has been tam" +
                "pered. This will not allow EnSuite to work.";
            this.drarinixLabel95.UseAppStyling = false;
            // 
            // drarinixLabel96
            // 
            this.drarinixLabel96.Controls.Add(this.pictureBox46);
            this.drarinixLabel96.Controls.Add(this.drarinixTitleLabel47);
            this.drarinixLabel96.Dock = System.Windows.Forms.DockStyle.Top;
            this.drarinixLabel96.Location = new System.Drawing.Point(0, 0);
            this.drarinixLabel96.Name = "drarinixLabel96";
            this.drarinixLabel96.Size = new System.Drawing.Size(458, 75);
            this.drarinixLabel96.TabIndex = 10;
            // 
            // pictureBox46
            // 
            this.pictureBox46.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox46.Image")));
            this.pictureBox46.Location = new System.Drawing.Point(1, 7);
            this.pictureBox46.Name = "pictureBox46";
            this.pictureBox46.Size = new System.Drawing.Size(60, 60);
            this.pictureBox46.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox46.TabIndex = 6;
            this.pictureBox46.TabStop = false;
            // 
            // drarinixTitleLabel47
            // 
            appearance20.BackColor = System.Drawing.Color.Transparent;
            appearance20.ForeColor = System.Drawing.Color.DimGray;
            appearance20.TextVAlignAsString = "Middle";
            this.drarinixTitleLabel47.Appearance = appearance20;
            this.drarinixTitleLabel47.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixTitleLabel47.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel47.Name = "drarinixTitleLabel47";
            this.drarinixTitleLabel47.Size = new System.Drawing.Size(385, 45);
            this.drarinixTitleLabel47.TabIndex = 12;
            this.drarinixTitleLabel47.UseAppStyling = false;
            // 
            // ultraTabPageControl48
            // 
            this.ultraTabPageControl48.Controls.Add(this.drarinixLinkLabel37);
            this.ultraTabPageControl48.Controls.Add(this.drarinixLabel97);
            this.ultraTabPageControl48.Controls.Add(this.drarinixLabel103);
            this.ultraTabPageControl48.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl48.Name = "ultraTabPageControl48";
            this.ultraTabPageControl48.Size = new System.Drawing.Size(458, 320);
            // 
            // drarinixLinkLabel37
            // 
            // Contains A Transparent Background- BG color is applied
            appearance13.BackColor = System.Drawing.Color.Transparent;
            this.drarinixLinkLabel37.Appearance = appearance13;
            this.drarinixLinkLabel37.Location = new System.Drawing.Point(15, 301);
            this.drarinixLinkLabel37.Name = "drarinixLinkLabel37";
            this.drarinixLinkLabel37.Size = new System.Drawing.Size(431, 14);
            this.drarinixLinkLabel37.TabIndex = 28;
            this.drarinixLinkLabel37.TabStop = true;
            this.drarinixLinkLabel37.UseAppStyling = false;
            this.drarinixLinkLabel37.Value = "For more information on EnSuite licensing, click <a href=\"http://www.vendor-help.example" +
                "/EnsuiteDesign2/OnlineHelp/Goto.aspx?page=En_EnsuiteLicense.htm\">here</a>";
            // 
            // drarinixLabel97
            // 
            this.drarinixLabel97.Controls.Add(this.drarinixLabel102);
            this.drarinixLabel97.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.drarinixLabel97.Location = new System.Drawing.Point(0, 78);
            this.drarinixLabel97.Name = "drarinixLabel97";
            this.drarinixLabel97.Size = new System.Drawing.Size(458, 242);
            this.drarinixLabel97.TabIndex = 13;
            // 
            // drarinixLabel102
            // 
            // Contains A Transparent Background- BG color is applied
            appearance7.BackColor = System.Drawing.Color.Transparent;
            appearance7.TextVAlignAsString = "Middle";
            this.drarinixLabel102.Appearance = appearance7;
            this.drarinixLabel102.Location = new System.Drawing.Point(15, 85);
            this.drarinixLabel102.Name = "drarinixLabel102";
            this.drarinixLabel102.Size = new System.Drawing.Size(440, 45);
            this.drarinixLabel102.TabIndex = 16;
            this.drarinixLabel102.Text = "System time tamper issue is resolved and EnSuite has been enabled successfully.";
            this.drarinixLabel102.UseAppStyling = false;
            // 
            // drarinixLabel103
            // 
            this.drarinixLabel103.Controls.Add(this.pictureBox47);
            this.drarinixLabel103.Controls.Add(this.drarinixTitleLabel48);
            this.drarinixLabel103.Dock = System.Windows.Forms.DockStyle.Top;
            this.drarinixLabel103.Location = new System.Drawing.Point(0, 0);
            this.drarinixLabel103.Name = "drarinixLabel103";
            this.drarinixLabel103.Size = new System.Drawing.Size(458, 75);
            this.drarinixLabel103.TabIndex = 12;
            // 
            // pictureBox47
            // 
            this.pictureBox47.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox47.Image")));
            this.pictureBox47.Location = new System.Drawing.Point(1, 7);
            this.pictureBox47.Name = "pictureBox47";
            this.pictureBox47.Size = new System.Drawing.Size(60, 60);
            this.pictureBox47.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox47.TabIndex = 6;
            this.pictureBox47.TabStop = false;
            // 
            // drarinixTitleLabel48
            // 
            appearance21.BackColor = System.Drawing.Color.Transparent;
            appearance21.ForeColor = System.Drawing.Color.DimGray;
            appearance21.TextVAlignAsString = "Middle";
            this.drarinixTitleLabel48.Appearance = appearance21;
            this.drarinixTitleLabel48.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixTitleLabel48.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel48.Name = "drarinixTitleLabel48";
            this.drarinixTitleLabel48.Size = new System.Drawing.Size(385, 45);
            this.drarinixTitleLabel48.TabIndex = 12;
            this.drarinixTitleLabel48.UseAppStyling = false;
            // 
            // ultraTabPageControl49
            // 
            this.ultraTabPageControl49.Controls.Add(this.drarinixLinkLabel38);
            this.ultraTabPageControl49.Controls.Add(this.drarinixLabel100);
            this.ultraTabPageControl49.Controls.Add(this.drarinixLabel104);
            this.ultraTabPageControl49.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl49.Name = "ultraTabPageControl49";
            this.ultraTabPageControl49.Size = new System.Drawing.Size(458, 320);
            // 
            // drarinixLinkLabel38
            // 
            // Contains A Transparent Background- BG color is applied
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.drarinixLinkLabel38.Appearance = appearance8;
            this.drarinixLinkLabel38.Location = new System.Drawing.Point(15, 301);
            this.drarinixLinkLabel38.Name = "drarinixLinkLabel38";
            this.drarinixLinkLabel38.Size = new System.Drawing.Size(431, 14);
            this.drarinixLinkLabel38.TabIndex = 28;
            this.drarinixLinkLabel38.TabStop = true;
            this.drarinixLinkLabel38.UseAppStyling = false;
            this.drarinixLinkLabel38.Value = "For more information on EnSuite licensing, click <a href=\"http://www.vendor-help.example" +
                "/EnsuiteDesign2/OnlineHelp/Goto.aspx?page=En_EnsuiteLicense.htm\">here</a>";
            // 
            // drarinixLabel100
            // 
            this.drarinixLabel100.Controls.Add(this.drarinixRequestCompletedLabel);
            this.drarinixLabel100.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.drarinixLabel100.Location = new System.Drawing.Point(0, 78);
            this.drarinixLabel100.Name = "drarinixLabel100";
            this.drarinixLabel100.Size = new System.Drawing.Size(458, 242);
            this.drarinixLabel100.TabIndex = 7;
            // 
            // drarinixRequestCompletedLabel
            // 
            appearance22.BackColor = System.Drawing.Color.Transparent;
            appearance22.TextHAlignAsString = "Left";
            appearance22.TextVAlignAsString = "Middle";
            this.drarinixRequestCompletedLabel.Appearance = appearance22;
            this.drarinixRequestCompletedLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixRequestCompletedLabel.Location = new System.Drawing.Point(15, 3);
            this.drarinixRequestCompletedLabel.Name = "drarinixRequestCompletedLabel";
            this.drarinixRequestCompletedLabel.Size = new System.Drawing.Size(428, 213);
            this.drarinixRequestCompletedLabel.TabIndex = 5;
            this.drarinixRequestCompletedLabel.UseAppStyling = false;
            // 
            // drarinixLabel104
            // 
            this.drarinixLabel104.Controls.Add(this.pictureBox48);
            this.drarinixLabel104.Controls.Add(this.drarinixTitleLabel49);
            this.drarinixLabel104.Dock = System.Windows.Forms.DockStyle.Top;
            this.drarinixLabel104.Location = new System.Drawing.Point(0, 0);
            this.drarinixLabel104.Name = "drarinixLabel104";
            this.drarinixLabel104.Size = new System.Drawing.Size(458, 75);
            this.drarinixLabel104.TabIndex = 6;
            // 
            // pictureBox48
            // 
            this.pictureBox48.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox48.Image")));
            this.pictureBox48.Location = new System.Drawing.Point(1, 7);
            this.pictureBox48.Name = "pictureBox48";
            this.pictureBox48.Size = new System.Drawing.Size(60, 60);
            this.pictureBox48.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox48.TabIndex = 4;
            this.pictureBox48.TabStop = false;
            // 
            // drarinixTitleLabel49
            // 
            appearance23.BackColor = System.Drawing.Color.Transparent;
            appearance23.ForeColor = System.Drawing.Color.DimGray;
            appearance23.TextVAlignAsString = "Middle";
            this.drarinixTitleLabel49.Appearance = appearance23;
            this.drarinixTitleLabel49.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixTitleLabel49.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel49.Name = "drarinixTitleLabel49";
            this.drarinixTitleLabel49.Size = new System.Drawing.Size(385, 45);
            this.drarinixTitleLabel49.TabIndex = 12;
            this.drarinixTitleLabel49.UseAppStyling = false;
            // 
            // ultraTabPageControl50
            // 
            this.ultraTabPageControl50.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl50.Name = "ultraTabPageControl50";
            this.ultraTabPageControl50.Size = new System.Drawing.Size(458, 320);
            // 
            // drarinixLabel108
            // 
            // Contains A Transparent Background- BG color is applied
            appearance24.BackColor = System.Drawing.Color.Transparent;
            appearance24.TextVAlignAsString = "Middle";
            this.drarinixLabel108.Appearance = appearance24;
            this.drarinixLabel108.Location = new System.Drawing.Point(11, 196);
            this.drarinixLabel108.Name = "drarinixLabel108";
            this.drarinixLabel108.Size = new System.Drawing.Size(359, 17);
            this.drarinixLabel108.TabIndex = 21;
            this.drarinixLabel108.Text = "e. In the Product registration Form, enter the RegID displayed above.";
            this.drarinixLabel108.UseAppStyling = false;
            // 
            // drarinixLicenseMoveTermsLabel
            // 
            // Contains A White Background
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.BorderColor = System.Drawing.Color.Black;
            appearance2.BorderColor3DBase = System.Drawing.Color.Black;
            appearance2.TextVAlignAsString = "Middle";
            this.drarinixLicenseMoveTermsLabel.Appearance = appearance2;
            this.drarinixLicenseMoveTermsLabel.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this.drarinixLicenseMoveTermsLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLicenseMoveTermsLabel.Location = new System.Drawing.Point(14, 34);
            this.drarinixLicenseMoveTermsLabel.Name = "drarinixLicenseMoveTermsLabel";
            this.drarinixLicenseMoveTermsLabel.Size = new System.Drawing.Size(430, 248);
            this.drarinixLicenseMoveTermsLabel.TabIndex = 5;
            this.drarinixLicenseMoveTermsLabel.Text = "1. Online license move: ";
            this.drarinixLicenseMoveTermsLabel.UseAppStyling = false;
            // 
            // DRARINIXLicenseWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(534, 373);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "DRARINIXLicenseWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EnSuite License";
            this.Activated += new System.EventHandler(this.DRARINIXLicenseWizard_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl1)).EndInit();
            this.drarinixTabControl1.ResumeLayout(false);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixRegistrationIDEditBox)).EndInit();
            this.drarinixTabContentLabel1.ResumeLayout(false);
            this.drarinixTabHeaderLabel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.drarinixTabHeaderLabel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.drarinixTabContentLabel3.ResumeLayout(false);
            this.drarinixTabHeaderLabel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            this.drarinixTabContentLabel4.ResumeLayout(false);
            this.drarinixTabHeaderLabel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.ultraTabPageControl5.ResumeLayout(false);
            this.drarinixTabContentLabel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTab5RadioButton)).EndInit();
            this.drarinixTabHeaderLabel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.ultraTabPageControl6.ResumeLayout(false);
            this.drarinixTabContentLabel6.ResumeLayout(false);
            this.drarinixTabHeaderLabel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.ultraTabPageControl7.ResumeLayout(false);
            this.drarinixTabContentLabel7.ResumeLayout(false);
            this.drarinixTabHeaderLabel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            this.ultraTabPageControl8.ResumeLayout(false);
            this.drarinixTabContentLabel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTab8RadioButton)).EndInit();
            this.drarinixTabHeaderLabel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            this.ultraTabPageControl9.ResumeLayout(false);
            this.drarinixTabContentLabel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTab9RadioButton)).EndInit();
            this.drarinixTabHeaderLabel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            this.ultraTabPageControl10.ResumeLayout(false);
            this.drarinixTabContentLabel10.ResumeLayout(false);
            this.drarinixTabHeaderLabel10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            this.ultraTabPageControl11.ResumeLayout(false);
            this.drarinixTabContentLabel11.ResumeLayout(false);
            this.drarinixTabHeaderLabel11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).EndInit();
            this.ultraTabPageControl12.ResumeLayout(false);
            this.drarinixTabContentLabel12.ResumeLayout(false);
            this.drarinixTabHeaderLabel12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).EndInit();
            this.ultraTabPageControl13.ResumeLayout(false);
            this.drarinixTabContentLabel13.ResumeLayout(false);
            this.drarinixTabHeaderLabel13.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).EndInit();
            this.ultraTabPageControl14.ResumeLayout(false);
            this.drarinixTabContentLabel14.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTab14RadioButton)).EndInit();
            this.drarinixTabHeaderLabel14.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox14)).EndInit();
            this.ultraTabPageControl15.ResumeLayout(false);
            this.drarinixTabContentLabel15.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTab15RadioButton)).EndInit();
            this.drarinixTabHeaderLabel15.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox15)).EndInit();
            this.ultraTabPageControl16.ResumeLayout(false);
            this.ultraTabPageControl16.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTab16ComboBox)).EndInit();
            this.drarinixTabContentLabel16.ResumeLayout(false);
            this.drarinixTabContentLabel16.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTab16TelEditBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTab16CompanyEditBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTab16EmailEditBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTab16NameEditBox)).EndInit();
            this.drarinixTabHeaderLabel16.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox16)).EndInit();
            this.ultraTabPageControl17.ResumeLayout(false);
            this.drarinixTabContentLabel17.ResumeLayout(false);
            this.drarinixTabHeaderLabel17.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox17)).EndInit();
            this.ultraTabPageControl18.ResumeLayout(false);
            this.drarinixTabContentLabel18.ResumeLayout(false);
            this.drarinixTabHeaderLabel18.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox18)).EndInit();
            this.ultraTabPageControl19.ResumeLayout(false);
            this.drarinixTabContentLabel19.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTab19RadioButton)).EndInit();
            this.drarinixTabHeaderLabel19.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox19)).EndInit();
            this.ultraTabPageControl20.ResumeLayout(false);
            this.drarinixTabContentLabel20.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTab20RadioButton)).EndInit();
            this.drarinixTabHeaderLabel20.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox20)).EndInit();
            this.ultraTabPageControl21.ResumeLayout(false);
            this.drarinixTabContentLabel21.ResumeLayout(false);
            this.drarinixTabHeaderLabel21.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox21)).EndInit();
            this.ultraTabPageControl22.ResumeLayout(false);
            this.drarinixTabContentLabel22.ResumeLayout(false);
            this.drarinixTabHeaderLabel22.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox22)).EndInit();
            this.ultraTabPageControl23.ResumeLayout(false);
            this.drarinixTabContentLabel23.ResumeLayout(false);
            this.drarinixTabHeaderLabel23.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox23)).EndInit();
            this.ultraTabPageControl24.ResumeLayout(false);
            this.drarinixTabContentLabel24.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTab24CheckBox)).EndInit();
            this.drarinixTabHeaderLabel24.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox24)).EndInit();
            this.ultraTabPageControl25.ResumeLayout(false);
            this.ultraTabPageControl25.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTab25ComboBox)).EndInit();
            this.drarinixTabContentLabel25.ResumeLayout(false);
            this.drarinixTabHeaderLabel25.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox25)).EndInit();
            this.ultraTabPageControl26.ResumeLayout(false);
            this.drarinixTabContentLabel26.ResumeLayout(false);
            this.drarinixTabHeaderLabel26.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox26)).EndInit();
            this.ultraTabPageControl27.ResumeLayout(false);
            this.ultraTabPageControl27.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTab27RegIDEditBox)).EndInit();
            this.drarinixTabContentLabel27.ResumeLayout(false);
            this.drarinixTabHeaderLabel27.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox27)).EndInit();
            this.ultraTabPageControl28.ResumeLayout(false);
            this.drarinixTabContentLabel28.ResumeLayout(false);
            this.drarinixTabHeaderLabel28.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox28)).EndInit();
            this.ultraTabPageControl29.ResumeLayout(false);
            this.drarinixTabContentLabel29.ResumeLayout(false);
            this.drarinixTabHeaderLabel29.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox29)).EndInit();
            this.ultraTabPageControl30.ResumeLayout(false);
            this.drarinixTabContentLabel30.ResumeLayout(false);
            this.drarinixTabContentLabel30.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTab30RegIDEditBox)).EndInit();
            this.drarinixTabHeaderLabel30.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox30)).EndInit();
            this.ultraTabPageControl31.ResumeLayout(false);
            this.drarinixTabContentLabel31.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTab31RadioButton)).EndInit();
            this.drarinixTabHeaderLabel31.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox31)).EndInit();
            this.ultraTabPageControl32.ResumeLayout(false);
            this.drarinixTabContentLabel32.ResumeLayout(false);
            this.drarinixTabHeaderLabel32.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox32)).EndInit();
            this.ultraTabPageControl33.ResumeLayout(false);
            this.drarinixTabContentLabel33.ResumeLayout(false);
            this.drarinixTabHeaderLabel33.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox33)).EndInit();
            this.ultraTabPageControl34.ResumeLayout(false);
            this.drarinixTabContentLabel34.ResumeLayout(false);
            this.drarinixTabHeaderLabel34.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox34)).EndInit();
            this.ultraTabPageControl35.ResumeLayout(false);
            this.drarinixTabContentLabel35.ResumeLayout(false);
            this.drarinixTabHeaderLabel35.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox35)).EndInit();
            this.ultraTabPageControl36.ResumeLayout(false);
            this.drarinixTabContentLabel36.ResumeLayout(false);
            this.drarinixTabHeaderLabel36.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox36)).EndInit();
            this.ultraTabPageControl37.ResumeLayout(false);
            this.drarinixTabContentLabel37.ResumeLayout(false);
            this.drarinixTabHeaderLabel37.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox37)).EndInit();
            this.ultraTabPageControl38.ResumeLayout(false);
            this.drarinixTabContentLabel38.ResumeLayout(false);
            this.drarinixTabHeaderLabel38.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox38)).EndInit();
            this.ultraTabPageControl39.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.drarinixRadioButton1)).EndInit();
            this.drarinixTabContentLabel39.ResumeLayout(false);
            this.drarinixTabHeaderLabel39.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox39)).EndInit();
            this.ultraTabPageControl40.ResumeLayout(false);
            this.drarinixTabContentLabel40.ResumeLayout(false);
            this.drarinixTabHeaderLabel40.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox40)).EndInit();
            this.ultraTabPageControl41.ResumeLayout(false);
            this.drarinixTabContentLabel41.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTab41RadioButton)).EndInit();
            this.drarinixTabHeaderLabel41.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox41)).EndInit();
            this.ultraTabPageControl42.ResumeLayout(false);
            this.ultraTabPageControl43.ResumeLayout(false);
            this.drarinixContentLabel43.ResumeLayout(false);
            this.drarinixHeaderLabel43.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox43)).EndInit();
            this.ultraTabPageControl44.ResumeLayout(false);
            this.drarinixLabel8.ResumeLayout(false);
            this.drarinixHeaderLabel44.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox44)).EndInit();
            this.ultraTabPageControl45.ResumeLayout(false);
            this.drarinixLabel44.ResumeLayout(false);
            this.drarinixLabel56.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox42)).EndInit();
            this.ultraTabPageControl46.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.drarinixRadioButton2)).EndInit();
            this.drarinixLabel52.ResumeLayout(false);
            this.drarinixLabel54.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox45)).EndInit();
            this.ultraTabPageControl47.ResumeLayout(false);
            this.drarinixLabel48.ResumeLayout(false);
            this.drarinixLabel96.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox46)).EndInit();
            this.ultraTabPageControl48.ResumeLayout(false);
            this.drarinixLabel97.ResumeLayout(false);
            this.drarinixLabel103.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox47)).EndInit();
            this.ultraTabPageControl49.ResumeLayout(false);
            this.drarinixLabel100.ResumeLayout(false);
            this.drarinixLabel104.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox48)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
