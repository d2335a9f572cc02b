/*
 * Builds the controls, layout and text for wizard tab pages 25 to 31.
 */
namespace DRARINIX.DocumentManager
{
	internal partial class DRARINIXLicenseWizard : DRARINIX.LorlaLio.DRARINIXWizard
	{
		/// <summary>
		/// Pages 25 to 30 start off-screen at -10000; page 31 starts at the origin.
		/// </summary>
		private void InitializeComponentPart6()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DRARINIXLicenseWizard));
            Infragistics.Win.Appearance appearance121 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance122 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance123 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance124 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance125 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance126 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance127 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance128 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance129 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance130 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance131 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance132 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance133 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance134 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance135 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance136 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance137 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance138 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance139 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance140 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance141 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance142 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance143 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance144 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance145 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance146 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance147 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance148 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance149 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance150 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance151 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance152 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();

            //
            // ultraTabPageControl25
            //
            this.ultraTabPageControl25.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl25.Name = "ultraTabPageControl25";
            this.ultraTabPageControl25.Size = new System.Drawing.Size(458, 320);
            //
            // drarinixTab25noteLinkLabel
            //
            this.drarinixTab25noteLinkLabel.Location = new System.Drawing.Point(15, 274);
            this.drarinixTab25noteLinkLabel.Name = "drarinixTab25noteLinkLabel";
            this.drarinixTab25noteLinkLabel.Size = new System.Drawing.Size(431, 43);
            this.drarinixTab25noteLinkLabel.TabIndex = 30;
            this.drarinixTab25noteLinkLabel.TabStop = true;
            this.drarinixTab25noteLinkLabel.Value = "<span style=\"color:Blue;\">Note :<br/>An e-mail with the above information and you" +
                "r profile details will be sent to accounts department.</span>";
            //
            // drarinixLinkLabel46
            //
            this.drarinixLinkLabel46.Location = new System.Drawing.Point(15, 83);
            this.drarinixLinkLabel46.Name = "drarinixLinkLabel46";
            this.drarinixLinkLabel46.Size = new System.Drawing.Size(431, 31);
            this.drarinixLinkLabel46.TabIndex = 29;
            this.drarinixLinkLabel46.TabStop = true;
            this.drarinixLinkLabel46.Value = @"Click <span style=""font-weight:bold;"">Next</span> to send your payment details to our accounts department." +
                "They will track&edsp;<br/>your payment and contact you with additional information" +
                ".";
            //
            // drarinixLinkLabel20
            //
            appearance121.BackColor = System.Drawing.Color.Transparent;
            this.drarinixLinkLabel20.Appearance = appearance121;
            this.drarinixLinkLabel20.Location = new System.Drawing.Point(15, 254);
            this.drarinixLinkLabel20.Name = "drarinixLinkLabel20";
            this.drarinixLinkLabel20.Size = new System.Drawing.Size(431, 14);
            this.drarinixLinkLabel20.TabIndex = 28;
            this.drarinixLinkLabel20.TabStop = true;
            this.drarinixLinkLabel20.UseAppStyling = false;
            this.drarinixLinkLabel20.Value = "For more information on EnSuite licensing, click <a href=\"http://www.vendor.example" +
                "/EnsuiteDesign2/OnlineHelp/Goto.aspx?page=En_EnsuiteLicense.htm\">here</a>";
            //
            // drarinixTab25ComboBox
            //
            this.drarinixTab25ComboBox.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem1.DataValue = "ValueListItem0";
            valueListItem1.DisplayText = "One Year";
            this.drarinixTab25ComboBox.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1});
            this.drarinixTab25ComboBox.Location = new System.Drawing.Point(212, 134);
            this.drarinixTab25ComboBox.Name = "drarinixTab25ComboBox";
            this.drarinixTab25ComboBox.Size = new System.Drawing.Size(228, 21);
            this.drarinixTab25ComboBox.TabIndex = 8;
            this.drarinixTab25ComboBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.drarinixTab25ComboBox_KeyPress);
            //
            // drarinixTabContentLabel25
            //
            this.drarinixTabContentLabel25.Controls.Add(this.drarinixTab25RichTextBox);
            this.drarinixTabContentLabel25.Controls.Add(this.drarinixTab25Label6);
            this.drarinixTabContentLabel25.Controls.Add(this.drarinixTab25Label5);
            this.drarinixTabContentLabel25.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.drarinixTabContentLabel25.Location = new System.Drawing.Point(0, 78);
            this.drarinixTabContentLabel25.Name = "drarinixTabContentLabel25";
            this.drarinixTabContentLabel25.Size = new System.Drawing.Size(458, 242);
            this.drarinixTabContentLabel25.TabIndex = 7;
            //
            // drarinixTab25RichTextBox
            //
            this.drarinixTab25RichTextBox.Location = new System.Drawing.Point(212, 92);
            this.drarinixTab25RichTextBox.Name = "drarinixTab25RichTextBox";
            this.drarinixTab25RichTextBox.NullText = "";
            this.drarinixTab25RichTextBox.SelectionAlignment = DRARINIX.LorlaLio.DRARINIXRichTextBox.TextAlign.Left;
            this.drarinixTab25RichTextBox.Size = new System.Drawing.Size(228, 77);
            this.drarinixTab25RichTextBox.TabIndex = 31;
            this.drarinixTab25RichTextBox.Text = "";
            //
            // drarinixTab25Label6
            //
            appearance122.BackColor = System.Drawing.Color.Transparent;
            appearance122.TextVAlignAsString = "Middle";
            this.drarinixTab25Label6.Appearance = appearance122;
            this.drarinixTab25Label6.Location = new System.Drawing.Point(47, 92);
            this.drarinixTab25Label6.Name = "drarinixTab25Label6";
            this.drarinixTab25Label6.Size = new System.Drawing.Size(103, 17);
            this.drarinixTab25Label6.TabIndex = 24;
            this.drarinixTab25Label6.Text = "Payment details :";
            this.drarinixTab25Label6.UseAppStyling = false;
            //
            // drarinixTab25Label5
            //
            appearance123.BackColor = System.Drawing.Color.Transparent;
            appearance123.TextVAlignAsString = "Middle";
            this.drarinixTab25Label5.Appearance = appearance123;
            this.drarinixTab25Label5.Location = new System.Drawing.Point(47, 58);
            this.drarinixTab25Label5.Name = "drarinixTab25Label5";
            this.drarinixTab25Label5.Size = new System.Drawing.Size(153, 17);
            this.drarinixTab25Label5.TabIndex = 23;
            this.drarinixTab25Label5.Text = "Subscription period ordered :";
            this.drarinixTab25Label5.UseAppStyling = false;
            //
            // drarinixTabHeaderLabel25
            //
            this.drarinixTabHeaderLabel25.Controls.Add(this.pictureBox25);
            this.drarinixTabHeaderLabel25.Controls.Add(this.drarinixTitleLabel25);
            this.drarinixTabHeaderLabel25.Dock = System.Windows.Forms.DockStyle.Top;
            this.drarinixTabHeaderLabel25.Location = new System.Drawing.Point(0, 0);
            this.drarinixTabHeaderLabel25.Name = "drarinixTabHeaderLabel25";
            this.drarinixTabHeaderLabel25.Size = new System.Drawing.Size(458, 75);
            this.drarinixTabHeaderLabel25.TabIndex = 6;
            //
            // pictureBox25
            //
            this.pictureBox25.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox25.Image")));
            this.pictureBox25.Location = new System.Drawing.Point(1, 7);
            this.pictureBox25.Name = "pictureBox25";
            this.pictureBox25.Size = new System.Drawing.Size(60, 60);
            this.pictureBox25.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox25.TabIndex = 7;
            this.pictureBox25.TabStop = false;
            //
            // drarinixTitleLabel25
            //
            appearance124.BackColor = System.Drawing.Color.Transparent;
            appearance124.ForeColor = System.Drawing.Color.DimGray;
            appearance124.TextVAlignAsString = "Middle";
            this.drarinixTitleLabel25.Appearance = appearance124;
            this.drarinixTitleLabel25.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixTitleLabel25.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel25.Name = "drarinixTitleLabel25";
            this.drarinixTitleLabel25.Size = new System.Drawing.Size(385, 45);
            this.drarinixTitleLabel25.TabIndex = 12;
            this.drarinixTitleLabel25.UseAppStyling = false;
            //
            // ultraTabPageControl26
            //
            this.ultraTabPageControl26.Controls.Add(this.drarinixLinkLabel19);
            this.ultraTabPageControl26.Controls.Add(this.drarinixTabContentLabel26);
            this.ultraTabPageControl26.Controls.Add(this.drarinixTabHeaderLabel26);
            this.ultraTabPageControl26.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl26.Name = "ultraTabPageControl26";
            this.ultraTabPageControl26.Size = new System.Drawing.Size(458, 320);
            //
            // drarinixLinkLabel19
            //
            appearance125.BackColor = System.Drawing.Color.Transparent;
            this.drarinixLinkLabel19.Appearance = appearance125;
            this.drarinixLinkLabel19.Location = new System.Drawing.Point(15, 301);
            this.drarinixLinkLabel19.Name = "drarinixLinkLabel19";
            this.drarinixLinkLabel19.Size = new System.Drawing.Size(431, 14);
            this.drarinixLinkLabel19.TabIndex = 28;
            this.drarinixLinkLabel19.TabStop = true;
            this.drarinixLinkLabel19.UseAppStyling = false;
            this.drarinixLinkLabel19.Value = "For more information on EnSuite licensing, click <a href=\"http://www.vendor.example" +
                "/EnsuiteDesign2/OnlineHelp/Goto.aspx?page=En_EnsuiteLicense.htm\">here</a>";
            //
            // drarinixTabContentLabel26
            //
            this.drarinixTabContentLabel26.Controls.Add(this.drarinixTab26Label2);
            this.drarinixTabContentLabel26.Controls.Add(this.drarinixTab26Label1);
            this.drarinixTabContentLabel26.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.drarinixTabContentLabel26.Location = new System.Drawing.Point(0, 78);
            this.drarinixTabContentLabel26.Name = "drarinixTabContentLabel26";
            this.drarinixTabContentLabel26.Size = new System.Drawing.Size(458, 242);
            this.drarinixTabContentLabel26.TabIndex = 5;
            //
            // drarinixTab26Label2
            //
            appearance126.BackColor = System.Drawing.Color.Transparent;
            appearance126.TextVAlignAsString = "Middle";
            this.drarinixTab26Label2.Appearance = appearance126;
            this.drarinixTab26Label2.Location = new System.Drawing.Point(15, 125);
            this.drarinixTab26Label2.Name = "drarinixTab26Label2";
            this.drarinixTab26Label2.Size = new System.Drawing.Size(431, 17);
            this.drarinixTab26Label2.TabIndex = 12;
            this.drarinixTab26Label2.Text = "You will receive response from accounts department in 1 to 2 business days.";
            this.drarinixTab26Label2.UseAppStyling = false;
            //
            // drarinixTab26Label1
            //
            appearance127.BackColor = System.Drawing.Color.Transparent;
            appearance127.TextVAlignAsString = "Middle";
            this.drarinixTab26Label1.Appearance = appearance127;
            this.drarinixTab26Label1.Location = new System.Drawing.Point(15, 101);
            this.drarinixTab26Label1.Name = "drarinixTab26Label1";
            this.drarinixTab26Label1.Size = new System.Drawing.Size(431, 18);
            this.drarinixTab26Label1.TabIndex = 11;
            this.drarinixTab26Label1.Text = "Your payment details have been successfully sent to accounts department.";
            this.drarinixTab26Label1.UseAppStyling = false;
            //
            // drarinixTabHeaderLabel26
            //
            this.drarinixTabHeaderLabel26.Controls.Add(this.pictureBox26);
            this.drarinixTabHeaderLabel26.Controls.Add(this.drarinixTitleLabel26);
            this.drarinixTabHeaderLabel26.Dock = System.Windows.Forms.DockStyle.Top;
            this.drarinixTabHeaderLabel26.Location = new System.Drawing.Point(0, 0);
            this.drarinixTabHeaderLabel26.Name = "drarinixTabHeaderLabel26";
            this.drarinixTabHeaderLabel26.Size = new System.Drawing.Size(458, 75);
            this.drarinixTabHeaderLabel26.TabIndex = 4;
            //
            // pictureBox26
            //
            this.pictureBox26.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox26.Image")));
            this.pictureBox26.Location = new System.Drawing.Point(1, 7);
            this.pictureBox26.Name = "pictureBox26";
            this.pictureBox26.Size = new System.Drawing.Size(60, 60);
            this.pictureBox26.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox26.TabIndex = 7;
            this.pictureBox26.TabStop = false;
            //
            // drarinixTitleLabel26
            //
            appearance128.BackColor = System.Drawing.Color.Transparent;
            appearance128.ForeColor = System.Drawing.Color.DimGray;
            appearance128.TextVAlignAsString = "Middle";
            this.drarinixTitleLabel26.Appearance = appearance128;
            this.drarinixTitleLabel26.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixTitleLabel26.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel26.Name = "drarinixTitleLabel26";
            this.drarinixTitleLabel26.Size = new System.Drawing.Size(385, 45);
            this.drarinixTitleLabel26.TabIndex = 12;
            this.drarinixTitleLabel26.UseAppStyling = false;
            //
            // ultraTabPageControl27
            //
            this.ultraTabPageControl27.Controls.Add(this.drarinixLinkLabel5);
            this.ultraTabPageControl27.Controls.Add(this.drarinixTab27RegIDEditBox);
            this.ultraTabPageControl27.Controls.Add(this.drarinixTabContentLabel27);
            this.ultraTabPageControl27.Controls.Add(this.drarinixTabHeaderLabel27);
            this.ultraTabPageControl27.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl27.Name = "ultraTabPageControl27";
            this.ultraTabPageControl27.Size = new System.Drawing.Size(458, 320);
            //
            // drarinixLinkLabel5
            //
            appearance129.BackColor = System.Drawing.Color.Transparent;
            this.drarinixLinkLabel5.Appearance = appearance129;
            this.drarinixLinkLabel5.Location = new System.Drawing.Point(15, 301);
            this.drarinixLinkLabel5.Name = "drarinixLinkLabel5";
            this.drarinixLinkLabel5.Size = new System.Drawing.Size(431, 14);
            this.drarinixLinkLabel5.TabIndex = 28;
            this.drarinixLinkLabel5.TabStop = true;
            this.drarinixLinkLabel5.UseAppStyling = false;
            this.drarinixLinkLabel5.Value = "For more information on EnSuite licensing, click <a href=\"http://www.vendor.example" +
                "/EnsuiteDesign2/OnlineHelp/Goto.aspx?page=En_EnsuiteLicense.htm\">here</a>";
            //
            // drarinixTab27RegIDEditBox
            //
            this.drarinixTab27RegIDEditBox.IsNumeric = false;
            this.drarinixTab27RegIDEditBox.Location = new System.Drawing.Point(237, 88);
            this.drarinixTab27RegIDEditBox.MaxLength = 4;
            this.drarinixTab27RegIDEditBox.Name = "drarinixTab27RegIDEditBox";
            this.drarinixTab27RegIDEditBox.Size = new System.Drawing.Size(90, 21);
            this.drarinixTab27RegIDEditBox.TabIndex = 4;
            this.drarinixTab27RegIDEditBox.ValueChanged += new System.EventHandler(this.drarinixTab27RegIDEditBox_ValueChanged);
            this.drarinixTab27RegIDEditBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.drarinixTab27RegIDEditBox_KeyDown);
            this.drarinixTab27RegIDEditBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.drarinixTab27RegIDEditBox_KeyPress);
            //
            // drarinixTabContentLabel27
            //
            this.drarinixTabContentLabel27.Controls.Add(this.drarinixThreadLabel2);
            this.drarinixTabContentLabel27.Controls.Add(this.drarinixTab27Label1);
            this.drarinixTabContentLabel27.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.drarinixTabContentLabel27.Location = new System.Drawing.Point(0, 78);
            this.drarinixTabContentLabel27.Name = "drarinixTabContentLabel27";
            this.drarinixTabContentLabel27.Size = new System.Drawing.Size(458, 242);
            this.drarinixTabContentLabel27.TabIndex = 3;
            //
            // drarinixThreadLabel2
            //
            appearance130.BackColor = System.Drawing.Color.Transparent;
            appearance130.TextVAlignAsString = "Middle";
            this.drarinixThreadLabel2.Appearance = appearance130;
            this.drarinixThreadLabel2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixThreadLabel2.Location = new System.Drawing.Point(15, 167);
            this.drarinixThreadLabel2.Name = "drarinixThreadLabel2";
            this.drarinixThreadLabel2.Size = new System.Drawing.Size(431, 35);
            this.drarinixThreadLabel2.TabIndex = 5;
            this.drarinixThreadLabel2.UseAppStyling = false;
            //
            // drarinixTab27Label1
            //
            appearance131.BackColor = System.Drawing.Color.Transparent;
            appearance131.TextVAlignAsString = "Middle";
            this.drarinixTab27Label1.Appearance = appearance131;
            this.drarinixTab27Label1.Location = new System.Drawing.Point(15, 11);
            this.drarinixTab27Label1.Name = "drarinixTab27Label1";
            this.drarinixTab27Label1.Size = new System.Drawing.Size(227, 20);
            this.drarinixTab27Label1.TabIndex = 2;
            this.drarinixTab27Label1.Text = "Enter the EnSuite Registration ID (RegID)";
            this.drarinixTab27Label1.UseAppStyling = false;
            //
            // drarinixTabHeaderLabel27
            //
            this.drarinixTabHeaderLabel27.Controls.Add(this.pictureBox27);
            this.drarinixTabHeaderLabel27.Controls.Add(this.drarinixTitleLabel27);
            this.drarinixTabHeaderLabel27.Dock = System.Windows.Forms.DockStyle.Top;
            this.drarinixTabHeaderLabel27.Location = new System.Drawing.Point(0, 0);
            this.drarinixTabHeaderLabel27.Name = "drarinixTabHeaderLabel27";
            this.drarinixTabHeaderLabel27.Size = new System.Drawing.Size(458, 75);
            this.drarinixTabHeaderLabel27.TabIndex = 2;
            //
            // pictureBox27
            //
            this.pictureBox27.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox27.Image")));
            this.pictureBox27.Location = new System.Drawing.Point(1, 7);
            this.pictureBox27.Name = "pictureBox27";
            this.pictureBox27.Size = new System.Drawing.Size(60, 60);
            this.pictureBox27.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox27.TabIndex = 3;
            this.pictureBox27.TabStop = false;
            //
            // drarinixTitleLabel27
            //
            appearance132.BackColor = System.Drawing.Color.Transparent;
            appearance132.ForeColor = System.Drawing.Color.DimGray;
            appearance132.TextVAlignAsString = "Middle";
            this.drarinixTitleLabel27.Appearance = appearance132;
            this.drarinixTitleLabel27.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixTitleLabel27.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel27.Name = "drarinixTitleLabel27";
            this.drarinixTitleLabel27.Size = new System.Drawing.Size(385, 45);
            this.drarinixTitleLabel27.TabIndex = 4;
            this.drarinixTitleLabel27.UseAppStyling = false;
            //
            // ultraTabPageControl28
            //
            this.ultraTabPageControl28.Controls.Add(this.drarinixTab28LinkLabel);
            this.ultraTabPageControl28.Controls.Add(this.drarinixLinkLabel41);
            this.ultraTabPageControl28.Controls.Add(this.drarinixTabContentLabel28);
            this.ultraTabPageControl28.Controls.Add(this.drarinixTabHeaderLabel28);
            this.ultraTabPageControl28.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl28.Name = "ultraTabPageControl28";
            this.ultraTabPageControl28.Size = new System.Drawing.Size(458, 320);
            //
            // drarinixTab28LinkLabel
            //
            this.drarinixTab28LinkLabel.Location = new System.Drawing.Point(15, 272);
            this.drarinixTab28LinkLabel.Name = "drarinixTab28LinkLabel";
            this.drarinixTab28LinkLabel.Size = new System.Drawing.Size(249, 23);
            this.drarinixTab28LinkLabel.TabIndex = 29;
            this.drarinixTab28LinkLabel.TabStop = true;
            this.drarinixTab28LinkLabel.Value = "Click <span style=\"font-weight:bold;\">Close&edsp;</span> to continue working with" +
                " EnSuite";
            //
            // drarinixLinkLabel41
            //
            appearance133.BackColor = System.Drawing.Color.Transparent;
            this.drarinixLinkLabel41.Appearance = appearance133;
            this.drarinixLinkLabel41.Location = new System.Drawing.Point(15, 301);
            this.drarinixLinkLabel41.Name = "drarinixLinkLabel41";
            this.drarinixLinkLabel41.Size = new System.Drawing.Size(431, 14);
            this.drarinixLinkLabel41.TabIndex = 28;
            this.drarinixLinkLabel41.TabStop = true;
            this.drarinixLinkLabel41.UseAppStyling = false;
            this.drarinixLinkLabel41.Value = "For more information on EnSuite licensing, click <a href=\"http://www.vendor.example" +
                "/EnsuiteDesign2/OnlineHelp/Goto.aspx?page=En_EnsuiteLicense.htm\">here</a>";
            //
            // drarinixTabContentLabel28
            //
            this.drarinixTabContentLabel28.Controls.Add(this.drarinixTab28ExpireDateLabel);
            this.drarinixTabContentLabel28.Controls.Add(this.drarinixTab28Label1);
            this.drarinixTabContentLabel28.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.drarinixTabContentLabel28.Location = new System.Drawing.Point(0, 78);
            this.drarinixTabContentLabel28.Name = "drarinixTabContentLabel28";
            this.drarinixTabContentLabel28.Size = new System.Drawing.Size(458, 242);
            this.drarinixTabContentLabel28.TabIndex = 7;
            //
            // drarinixTab28ExpireDateLabel
            //
            appearance134.BackColor = System.Drawing.Color.Transparent;
            appearance134.TextVAlignAsString = "Middle";
            this.drarinixTab28ExpireDateLabel.Appearance = appearance134;
            this.drarinixTab28ExpireDateLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixTab28ExpireDateLabel.Location = new System.Drawing.Point(15, 31);
            this.drarinixTab28ExpireDateLabel.Name = "drarinixTab28ExpireDateLabel";
            this.drarinixTab28ExpireDateLabel.Size = new System.Drawing.Size(431, 17);
            this.drarinixTab28ExpireDateLabel.TabIndex = 22;
            this.drarinixTab28ExpireDateLabel.Text = "Date";
            this.drarinixTab28ExpireDateLabel.UseAppStyling = false;
            //
            // drarinixTab28Label1
            //
            appearance135.BackColor = System.Drawing.Color.Transparent;
            appearance135.TextVAlignAsString = "Middle";
            this.drarinixTab28Label1.Appearance = appearance135;
            this.drarinixTab28Label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixTab28Label1.Location = new System.Drawing.Point(15, 11);
            this.drarinixTab28Label1.Name = "drarinixTab28Label1";
            this.drarinixTab28Label1.Size = new System.Drawing.Size(348, 13);
            this.drarinixTab28Label1.TabIndex = 16;
            this.drarinixTab28Label1.Text = "A valid subscription license is found on this computer.";
            this.drarinixTab28Label1.UseAppStyling = false;
            //
            // drarinixTabHeaderLabel28
            //
            this.drarinixTabHeaderLabel28.Controls.Add(this.pictureBox28);
            this.drarinixTabHeaderLabel28.Controls.Add(this.drarinixTitleLabel28);
            this.drarinixTabHeaderLabel28.Dock = System.Windows.Forms.DockStyle.Top;
            this.drarinixTabHeaderLabel28.Location = new System.Drawing.Point(0, 0);
            this.drarinixTabHeaderLabel28.Name = "drarinixTabHeaderLabel28";
            this.drarinixTabHeaderLabel28.Size = new System.Drawing.Size(458, 75);
            this.drarinixTabHeaderLabel28.TabIndex = 6;
            //
            // pictureBox28
            //
            this.pictureBox28.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox28.Image")));
            this.pictureBox28.Location = new System.Drawing.Point(1, 7);
            this.pictureBox28.Name = "pictureBox28";
            this.pictureBox28.Size = new System.Drawing.Size(60, 60);
            this.pictureBox28.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox28.TabIndex = 6;
            this.pictureBox28.TabStop = false;
            //
            // drarinixTitleLabel28
            //
            appearance136.BackColor = System.Drawing.Color.Transparent;
            appearance136.ForeColor = System.Drawing.Color.DimGray;
            appearance136.TextVAlignAsString = "Middle";
            this.drarinixTitleLabel28.Appearance = appearance136;
            this.drarinixTitleLabel28.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixTitleLabel28.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel28.Name = "drarinixTitleLabel28";
            this.drarinixTitleLabel28.Size = new System.Drawing.Size(385, 45);
            this.drarinixTitleLabel28.TabIndex = 12;
            this.drarinixTitleLabel28.UseAppStyling = false;
            //
            // ultraTabPageControl29
            //
            this.ultraTabPageControl29.Controls.Add(this.drarinixLinkLabel4);
            this.ultraTabPageControl29.Controls.Add(this.drarinixLabel2);
            this.ultraTabPageControl29.Controls.Add(this.ccelblMLStatus);
            this.ultraTabPageControl29.Controls.Add(this.drarinixTab29LinkLabel);
            this.ultraTabPageControl29.Controls.Add(this.drarinixLinkLabel2);
            this.ultraTabPageControl29.Controls.Add(this.drarinixTabContentLabel29);
            this.ultraTabPageControl29.Controls.Add(this.drarinixTabHeaderLabel29);
            this.ultraTabPageControl29.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl29.Name = "ultraTabPageControl29";
            this.ultraTabPageControl29.Size = new System.Drawing.Size(458, 320);
            //
            // drarinixLinkLabel4
            //
            appearance137.BackColor = System.Drawing.Color.Transparent;
            appearance137.FontData.Name = "Arial";
            this.drarinixLinkLabel4.Appearance = appearance137;
            this.drarinixLinkLabel4.Location = new System.Drawing.Point(285, 303);
            this.drarinixLinkLabel4.Name = "drarinixLinkLabel4";
            this.drarinixLinkLabel4.Size = new System.Drawing.Size(31, 14);
            this.drarinixLinkLabel4.TabIndex = 40;
            this.drarinixLinkLabel4.TabStop = true;
            this.drarinixLinkLabel4.UseAppStyling = false;
            this.drarinixLinkLabel4.TreatValueAs = Infragistics.Win.FormattedLinkLabel.TreatValueAs.Text;
            this.drarinixLinkLabel4.Value = "here";
            this.drarinixLinkLabel4.LinkClicked += new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(this.drarinixTab5LinkLabel1_LinkClicked);
            //
            // drarinixLabel2
            //
            appearance138.BackColor = System.Drawing.Color.Transparent;
            appearance138.TextVAlignAsString = "Middle";
            this.drarinixLabel2.Appearance = appearance138;
            this.drarinixLabel2.Location = new System.Drawing.Point(15, 301);
            this.drarinixLabel2.Name = "drarinixLabel2";
            this.drarinixLabel2.Size = new System.Drawing.Size(289, 17);
            this.drarinixLabel2.TabIndex = 41;
            this.drarinixLabel2.Text = "For more information on how license move works, click";
            this.drarinixLabel2.UseAppStyling = false;
            //
            // ccelblMLStatus
            //
            appearance139.BackColor = System.Drawing.Color.Transparent;
            appearance139.TextVAlignAsString = "Middle";
            this.ccelblMLStatus.Appearance = appearance139;
            this.ccelblMLStatus.Location = new System.Drawing.Point(15, 247);
            this.ccelblMLStatus.Name = "ccelblMLStatus";
            this.ccelblMLStatus.Size = new System.Drawing.Size(431, 31);
            this.ccelblMLStatus.TabIndex = 39;
            this.ccelblMLStatus.Text = "License Move is in progress, please wait ...";
            this.ccelblMLStatus.UseAppStyling = false;
            this.ccelblMLStatus.Visible = false;
            //
            // drarinixTab29LinkLabel
            //
            this.drarinixTab29LinkLabel.Location = new System.Drawing.Point(15, 171);
            this.drarinixTab29LinkLabel.Name = "drarinixTab29LinkLabel";
            this.drarinixTab29LinkLabel.Size = new System.Drawing.Size(420, 68);
            this.drarinixTab29LinkLabel.TabIndex = 37;
            this.drarinixTab29LinkLabel.TabStop = true;
            this.drarinixTab29LinkLabel.Value = resources.GetString("drarinixTab29LinkLabel.Value");
            //
            // drarinixLinkLabel2
            //
            appearance140.BackColor = System.Drawing.Color.Transparent;
            this.drarinixLinkLabel2.Appearance = appearance140;
            this.drarinixLinkLabel2.Location = new System.Drawing.Point(15, 284);
            this.drarinixLinkLabel2.Name = "drarinixLinkLabel2";
            this.drarinixLinkLabel2.Size = new System.Drawing.Size(431, 14);
            this.drarinixLinkLabel2.TabIndex = 36;
            this.drarinixLinkLabel2.TabStop = true;
            this.drarinixLinkLabel2.UseAppStyling = false;
            this.drarinixLinkLabel2.Value = "For more information on EnSuite licensing, click <a href=\"http://www.vendor.example" +
                "/EnsuiteDesign2/OnlineHelp/Goto.aspx?page=En_EnsuiteLicense.htm\">here</a>";
            //
            // drarinixTabContentLabel29
            //
            this.drarinixTabContentLabel29.Controls.Add(this.drarinixTab29Label2);
            this.drarinixTabContentLabel29.Controls.Add(this.drarinixTab29Label1);
            this.drarinixTabContentLabel29.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.drarinixTabContentLabel29.Location = new System.Drawing.Point(0, 78);
            this.drarinixTabContentLabel29.Name = "drarinixTabContentLabel29";
            this.drarinixTabContentLabel29.Size = new System.Drawing.Size(458, 242);
            this.drarinixTabContentLabel29.TabIndex = 4;
            //
            // drarinixTab29Label2
            //
            appearance141.BackColor = System.Drawing.Color.Transparent;
            appearance141.TextVAlignAsString = "Middle";
            this.drarinixTab29Label2.Appearance = appearance141;
            this.drarinixTab29Label2.Location = new System.Drawing.Point(15, 57);
            this.drarinixTab29Label2.Name = "drarinixTab29Label2";
            this.drarinixTab29Label2.Size = new System.Drawing.Size(431, 31);
            this.drarinixTab29Label2.TabIndex = 4;
            this.drarinixTab29Label2.Text = "Once released, you can install the license on another computer running EnSuite. T" +
                "his is called \'License Move\'.";
            this.drarinixTab29Label2.UseAppStyling = false;
            //
            // drarinixTab29Label1
            //
            appearance142.BackColor = System.Drawing.Color.Transparent;
            appearance142.TextVAlignAsString = "Middle";
            this.drarinixTab29Label1.Appearance = appearance142;
            this.drarinixTab29Label1.Location = new System.Drawing.Point(15, 3);
            this.drarinixTab29Label1.Name = "drarinixTab29Label1";
            this.drarinixTab29Label1.Size = new System.Drawing.Size(431, 53);
            this.drarinixTab29Label1.TabIndex = 2;
            this.drarinixTab29Label1.Text = resources.GetString("drarinixTab29Label1.Text");
            this.drarinixTab29Label1.UseAppStyling = false;
            //
            // drarinixTabHeaderLabel29
            //
            this.drarinixTabHeaderLabel29.Controls.Add(this.pictureBox29);
            this.drarinixTabHeaderLabel29.Controls.Add(this.drarinixTitleLabel29);
            this.drarinixTabHeaderLabel29.Dock = System.Windows.Forms.DockStyle.Top;
            this.drarinixTabHeaderLabel29.Location = new System.Drawing.Point(0, 0);
            this.drarinixTabHeaderLabel29.Name = "drarinixTabHeaderLabel29";
            this.drarinixTabHeaderLabel29.Size = new System.Drawing.Size(458, 75);
            this.drarinixTabHeaderLabel29.TabIndex = 2;
            //
            // pictureBox29
            //
            this.pictureBox29.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox29.Image")));
            this.pictureBox29.Location = new System.Drawing.Point(1, 7);
            this.pictureBox29.Name = "pictureBox29";
            this.pictureBox29.Size = new System.Drawing.Size(60, 60);
            this.pictureBox29.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox29.TabIndex = 3;
            this.pictureBox29.TabStop = false;
            //
            // drarinixTitleLabel29
            //
            appearance143.BackColor = System.Drawing.Color.Transparent;
            appearance143.ForeColor = System.Drawing.Color.DimGray;
            appearance143.TextVAlignAsString = "Middle";
            this.drarinixTitleLabel29.Appearance = appearance143;
            this.drarinixTitleLabel29.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixTitleLabel29.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel29.Name = "drarinixTitleLabel29";
            this.drarinixTitleLabel29.Size = new System.Drawing.Size(385, 45);
            this.drarinixTitleLabel29.TabIndex = 4;
            this.drarinixTitleLabel29.UseAppStyling = false;
            //
            // ultraTabPageControl30
            //
            this.ultraTabPageControl30.Controls.Add(this.drarinixTab30LinkLabel);
            this.ultraTabPageControl30.Controls.Add(this.drarinixLinkLabel36);
            this.ultraTabPageControl30.Controls.Add(this.drarinixEMailIDLabel);
            this.ultraTabPageControl30.Controls.Add(this.drarinixRegIDLabel);
            this.ultraTabPageControl30.Controls.Add(this.drarinixTabContentLabel30);
            this.ultraTabPageControl30.Controls.Add(this.drarinixTabHeaderLabel30);
            this.ultraTabPageControl30.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl30.Name = "ultraTabPageControl30";
            this.ultraTabPageControl30.Size = new System.Drawing.Size(458, 320);
            //
            // drarinixTab30LinkLabel
            //
            this.drarinixTab30LinkLabel.Location = new System.Drawing.Point(15, 131);
            this.drarinixTab30LinkLabel.Name = "drarinixTab30LinkLabel";
            this.drarinixTab30LinkLabel.Size = new System.Drawing.Size(382, 164);
            this.drarinixTab30LinkLabel.TabIndex = 29;
            this.drarinixTab30LinkLabel.TabStop = true;
            this.drarinixTab30LinkLabel.Value = resources.GetString("drarinixTab30LinkLabel.Value");
            //
            // drarinixLinkLabel36
            //
            appearance144.BackColor = System.Drawing.Color.Transparent;
            this.drarinixLinkLabel36.Appearance = appearance144;
            this.drarinixLinkLabel36.Location = new System.Drawing.Point(15, 301);
            this.drarinixLinkLabel36.Name = "drarinixLinkLabel36";
            this.drarinixLinkLabel36.Size = new System.Drawing.Size(431, 14);
            this.drarinixLinkLabel36.TabIndex = 28;
            this.drarinixLinkLabel36.TabStop = true;
            this.drarinixLinkLabel36.UseAppStyling = false;
            this.drarinixLinkLabel36.Value = "For more information on EnSuite licensing, click <a href=\"http://www.vendor.example" +
                "/EnsuiteDesign2/OnlineHelp/Goto.aspx?page=En_EnsuiteLicense.htm\">here</a>";
            //
            // drarinixEMailIDLabel
            //
            appearance145.BackColor = System.Drawing.Color.Transparent;
            appearance145.TextVAlignAsString = "Middle";
            this.drarinixEMailIDLabel.Appearance = appearance145;
            this.drarinixEMailIDLabel.Location = new System.Drawing.Point(15, 283);
            this.drarinixEMailIDLabel.Name = "drarinixEMailIDLabel";
            this.drarinixEMailIDLabel.Size = new System.Drawing.Size(431, 17);
            this.drarinixEMailIDLabel.TabIndex = 23;
            this.drarinixEMailIDLabel.UseAppStyling = false;
            //
            // drarinixRegIDLabel
            //
            appearance146.BackColor = System.Drawing.Color.Transparent;
            appearance146.TextVAlignAsString = "Middle";
            this.drarinixRegIDLabel.Appearance = appearance146;
            this.drarinixRegIDLabel.Location = new System.Drawing.Point(261, 226);
            this.drarinixRegIDLabel.Name = "drarinixRegIDLabel";
            this.drarinixRegIDLabel.Size = new System.Drawing.Size(48, 17);
            this.drarinixRegIDLabel.TabIndex = 21;
            this.drarinixRegIDLabel.UseAppStyling = false;
            //
            // drarinixTabContentLabel30
            //
            this.drarinixTabContentLabel30.Controls.Add(this.drarinixTab30RegIDEditBox);
            this.drarinixTabContentLabel30.Controls.Add(this.drarinixTab30Label2);
            this.drarinixTabContentLabel30.Controls.Add(this.drarinixTab30Label1);
            this.drarinixTabContentLabel30.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.drarinixTabContentLabel30.Location = new System.Drawing.Point(0, 78);
            this.drarinixTabContentLabel30.Name = "drarinixTabContentLabel30";
            this.drarinixTabContentLabel30.Size = new System.Drawing.Size(458, 242);
            this.drarinixTabContentLabel30.TabIndex = 5;
            //
            // drarinixTab30RegIDEditBox
            //
            appearance147.ForeColorDisabled = System.Drawing.Color.Black;
            appearance147.TextHAlignAsString = "Center";
            this.drarinixTab30RegIDEditBox.Appearance = appearance147;
            this.drarinixTab30RegIDEditBox.IsNumeric = false;
            this.drarinixTab30RegIDEditBox.Location = new System.Drawing.Point(216, 26);
            this.drarinixTab30RegIDEditBox.Name = "drarinixTab30RegIDEditBox";
            this.drarinixTab30RegIDEditBox.ReadOnly = true;
            this.drarinixTab30RegIDEditBox.Size = new System.Drawing.Size(83, 21);
            this.drarinixTab30RegIDEditBox.TabIndex = 6;
            //
            // drarinixTab30Label2
            //
            appearance148.BackColor = System.Drawing.Color.Transparent;
            appearance148.TextVAlignAsString = "Middle";
            this.drarinixTab30Label2.Appearance = appearance148;
            this.drarinixTab30Label2.Location = new System.Drawing.Point(15, 28);
            this.drarinixTab30Label2.Name = "drarinixTab30Label2";
            this.drarinixTab30Label2.Size = new System.Drawing.Size(198, 17);
            this.drarinixTab30Label2.TabIndex = 17;
            this.drarinixTab30Label2.Text = "Please make a note of the new RegID";
            this.drarinixTab30Label2.UseAppStyling = false;
            //
            // drarinixTab30Label1
            //
            appearance149.BackColor = System.Drawing.Color.Transparent;
            appearance149.TextVAlignAsString = "Middle";
            this.drarinixTab30Label1.Appearance = appearance149;
            this.drarinixTab30Label1.Location = new System.Drawing.Point(15, 4);
            this.drarinixTab30Label1.Name = "drarinixTab30Label1";
            this.drarinixTab30Label1.Size = new System.Drawing.Size(396, 17);
            this.drarinixTab30Label1.TabIndex = 16;
            this.drarinixTab30Label1.Text = "Your subscription license has been successfully released from this computer.";
            this.drarinixTab30Label1.UseAppStyling = false;
            //
            // drarinixTabHeaderLabel30
            //
            this.drarinixTabHeaderLabel30.Controls.Add(this.pictureBox30);
            this.drarinixTabHeaderLabel30.Controls.Add(this.drarinixTitleLabel30);
            this.drarinixTabHeaderLabel30.Dock = System.Windows.Forms.DockStyle.Top;
            this.drarinixTabHeaderLabel30.Location = new System.Drawing.Point(0, 0);
            this.drarinixTabHeaderLabel30.Name = "drarinixTabHeaderLabel30";
            this.drarinixTabHeaderLabel30.Size = new System.Drawing.Size(458, 75);
            this.drarinixTabHeaderLabel30.TabIndex = 4;
            //
            // pictureBox30
            //
            this.pictureBox30.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox30.Image")));
            this.pictureBox30.Location = new System.Drawing.Point(1, 7);
            this.pictureBox30.Name = "pictureBox30";
            this.pictureBox30.Size = new System.Drawing.Size(60, 60);
            this.pictureBox30.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox30.TabIndex = 6;
            this.pictureBox30.TabStop = false;
            //
            // drarinixTitleLabel30
            //
            appearance150.BackColor = System.Drawing.Color.Transparent;
            appearance150.ForeColor = System.Drawing.Color.DimGray;
            appearance150.TextVAlignAsString = "Middle";
            this.drarinixTitleLabel30.Appearance = appearance150;
            this.drarinixTitleLabel30.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixTitleLabel30.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel30.Name = "drarinixTitleLabel30";
            this.drarinixTitleLabel30.Size = new System.Drawing.Size(385, 45);
            this.drarinixTitleLabel30.TabIndex = 12;
            this.drarinixTitleLabel30.UseAppStyling = false;
            //
            // ultraTabPageControl31
            //
            this.ultraTabPageControl31.Controls.Add(this.drarinixLinkLabel18);
            this.ultraTabPageControl31.Controls.Add(this.drarinixTab31ExpiredDateLabel);
            this.ultraTabPageControl31.Controls.Add(this.drarinixTabContentLabel31);
            this.ultraTabPageControl31.Controls.Add(this.drarinixTabHeaderLabel31);
            this.ultraTabPageControl31.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl31.Name = "ultraTabPageControl31";
            this.ultraTabPageControl31.Size = new System.Drawing.Size(458, 320);
            //
            // drarinixLinkLabel18
            //
            appearance151.BackColor = System.Drawing.Color.Transparent;
            this.drarinixLinkLabel18.Appearance = appearance151;
            this.drarinixLinkLabel18.Location = new System.Drawing.Point(15, 268);
            this.drarinixLinkLabel18.Name = "drarinixLinkLabel18";
            this.drarinixLinkLabel18.Size = new System.Drawing.Size(431, 14);
            this.drarinixLinkLabel18.TabIndex = 28;
            this.drarinixLinkLabel18.TabStop = true;
            this.drarinixLinkLabel18.UseAppStyling = false;
            this.drarinixLinkLabel18.Value = "For more information on EnSuite licensing, click <a href=\"http://www.vendor.example" +
                "/EnsuiteDesign2/OnlineHelp/Goto.aspx?page=En_EnsuiteLicense.htm\">here</a>";
            //
            // drarinixTab31ExpiredDateLabel
            //
            appearance152.BackColor = System.Drawing.Color.Transparent;
            appearance152.BackColorDisabled = System.Drawing.Color.Transparent;
            appearance152.TextVAlignAsString = "Middle";
            this.drarinixTab31ExpiredDateLabel.Appearance = appearance152;
            this.drarinixTab31ExpiredDateLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixTab31ExpiredDateLabel.Location = new System.Drawing.Point(214, 89);
            this.drarinixTab31ExpiredDateLabel.Name = "drarinixTab31ExpiredDateLabel";
            this.drarinixTab31ExpiredDateLabel.Size = new System.Drawing.Size(106, 17);
            this.drarinixTab31ExpiredDateLabel.TabIndex = 22;
            this.drarinixTab31ExpiredDateLabel.Text = "Date";
            this.drarinixTab31ExpiredDateLabel.UseAppStyling = false;
            //
            // drarinixTabContentLabel31
            //
            this.drarinixTabContentLabel31.Controls.Add(this.drarinixTab31RadioButton);
            this.drarinixTabContentLabel31.Controls.Add(this.drarinixTab31Label3);
            this.drarinixTabContentLabel31.Controls.Add(this.drarinixTab31Label4);
            this.drarinixTabContentLabel31.Controls.Add(this.drarinixTab31Label2);
            this.drarinixTabContentLabel31.Controls.Add(this.drarinixTab31Label1);
            this.drarinixTabContentLabel31.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.drarinixTabContentLabel31.Location = new System.Drawing.Point(0, 78);
            this.drarinixTabContentLabel31.Name = "drarinixTabContentLabel31";
            this.drarinixTabContentLabel31.Size = new System.Drawing.Size(458, 242);
            this.drarinixTabContentLabel31.TabIndex = 7;
            //
            // drarinixTab31RadioButton
            //
            this.drarinixTab31RadioButton.Appearance = appearance152;
            this.drarinixTab31RadioButton.BackColor = System.Drawing.Color.Transparent;
            this.drarinixTab31RadioButton.BackColorInternal = System.Drawing.Color.Transparent;
            this.drarinixTab31RadioButton.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.drarinixTab31RadioButton.CheckedIndex = 0;
            valueListItem2.DataValue = "Default Item";
            valueListItem2.DisplayText = "Send subscription renewal request to us";
            valueListItem3.DataValue = "ValueListItem1";
            valueListItem3.DisplayText = "Enter Registration ID for product registration";
            this.drarinixTab31RadioButton.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem2,
            valueListItem3});
            this.drarinixTab31RadioButton.ItemSpacingVertical = 30;
            this.drarinixTab31RadioButton.Location = new System.Drawing.Point(47, 77);
            this.drarinixTab31RadioButton.Name = "drarinixTab31RadioButton";
            this.drarinixTab31RadioButton.Size = new System.Drawing.Size(261, 82);
            this.drarinixTab31RadioButton.TabIndex = 26;
            this.drarinixTab31RadioButton.Text = "Send subscription renewal request to us";
            this.drarinixTab31RadioButton.TextIndentation = 5;
        }
	}
}
