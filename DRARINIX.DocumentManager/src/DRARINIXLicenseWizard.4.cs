/*
 * Lays out the text, images, links and radio choices of several license wizard pages, each placed
 * off-screen.
 */
using System;

namespace DRARINIX.DocumentManager
{
	internal partial class DRARINIXLicenseWizard : DRARINIX.LorlaLio.DRARINIXWizard
	{
		/// <summary>
		/// Assumes every control field already exists; reads images and long strings from the
		/// form's resources.
		/// </summary>
		private void InitializeComponentPart3()
		{
			#region Resources
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DRARINIXLicenseWizard));
			#endregion //Resources

			#region  drarinixTabContentLabel4

			//drarinixTab4RegistrationIDLabel
			Infragistics.Win.Appearance appearance146 = new Infragistics.Win.Appearance();
			appearance146.BackColor = System.Drawing.Color.Transparent;
			appearance146.TextHAlignAsString = "Center";
			appearance146.TextVAlignAsString = "Middle";
			this.drarinixTab4RegistrationIDLabel.Appearance = appearance146;
			this.drarinixTab4RegistrationIDLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixTab4RegistrationIDLabel.Location = new System.Drawing.Point(116, 35);
			this.drarinixTab4RegistrationIDLabel.Name = "drarinixTab4RegistrationIDLabel";
			this.drarinixTab4RegistrationIDLabel.Size = new System.Drawing.Size(43, 17);
			this.drarinixTab4RegistrationIDLabel.TabIndex = 13;
			this.drarinixTab4RegistrationIDLabel.UseAppStyling = false;

			//drarinixTab4Label1
			Infragistics.Win.Appearance appearance145 = new Infragistics.Win.Appearance();
			appearance145.BackColor = System.Drawing.Color.Transparent;
			appearance145.TextVAlignAsString = "Middle";
			this.drarinixTab4Label1.Appearance = appearance145;
			this.drarinixTab4Label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixTab4Label1.Location = new System.Drawing.Point(15, 35);
			this.drarinixTab4Label1.Name = "drarinixTab4Label1";
			this.drarinixTab4Label1.Size = new System.Drawing.Size(338, 17);
			this.drarinixTab4Label1.TabIndex = 5;
			this.drarinixTab4Label1.Text = "The Registration ID [               ] you have entered is invalid.";
			this.drarinixTab4Label1.UseAppStyling = false;

			//drarinixTabHeaderLabel4
			this.drarinixTabHeaderLabel4.Controls.Add(this.pictureBox4);
			this.drarinixTabHeaderLabel4.Controls.Add(this.drarinixTitleLabel4);
			this.drarinixTabHeaderLabel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.drarinixTabHeaderLabel4.Location = new System.Drawing.Point(0, 0);
			this.drarinixTabHeaderLabel4.Name = "drarinixTabHeaderLabel4";
			this.drarinixTabHeaderLabel4.Size = new System.Drawing.Size(458, 75);
			this.drarinixTabHeaderLabel4.TabIndex = 2;

			//pictureBox4
			this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
			this.pictureBox4.Location = new System.Drawing.Point(1, 7);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(60, 60);
			this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox4.TabIndex = 5;
			this.pictureBox4.TabStop = false;

			//drarinixTitleLabel4
			Infragistics.Win.Appearance appearance147 = new Infragistics.Win.Appearance();
			appearance147.BackColor = System.Drawing.Color.Transparent;
			appearance147.ForeColor = System.Drawing.Color.DimGray;
			appearance147.TextVAlignAsString = "Middle";
			this.drarinixTitleLabel4.Appearance = appearance147;
			this.drarinixTitleLabel4.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixTitleLabel4.Location = new System.Drawing.Point(66, 15);
			this.drarinixTitleLabel4.Name = "drarinixTitleLabel4";
			this.drarinixTitleLabel4.Size = new System.Drawing.Size(385, 45);
			this.drarinixTitleLabel4.TabIndex = 12;
			this.drarinixTitleLabel4.UseAppStyling = false;

			//lblPostDateRId
			Infragistics.Win.Appearance appearance148 = new Infragistics.Win.Appearance();
			appearance148.BackColor = System.Drawing.Color.Transparent;
			appearance148.TextVAlignAsString = "Middle";
			this.lblPostDateRId.Appearance = appearance148;
			this.lblPostDateRId.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPostDateRId.Location = new System.Drawing.Point(16, 119);
			this.lblPostDateRId.Name = "lblPostDateRId";
			this.lblPostDateRId.Size = new System.Drawing.Size(426, 30);
			this.lblPostDateRId.TabIndex = 38;
			this.lblPostDateRId.Text = "[               ] registration ID is not valid right now.It can be registered on or after [                                   ] date.";
			this.lblPostDateRId.UseAppStyling = false;

			//ultraTabPageControl5
			this.ultraTabPageControl5.Controls.Add(this.drarinixLinkLabel39);
			this.ultraTabPageControl5.Controls.Add(this.drarinixTabContentLabel5);
			this.ultraTabPageControl5.Controls.Add(this.drarinixTabHeaderLabel5);
			this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl5.Name = "ultraTabPageControl5";
			this.ultraTabPageControl5.Size = new System.Drawing.Size(458, 320);

			//drarinixLinkLabel39
			Infragistics.Win.Appearance appearance149 = new Infragistics.Win.Appearance();
			appearance149.BackColor = System.Drawing.Color.Transparent;
			this.drarinixLinkLabel39.Appearance = appearance149;
			this.drarinixLinkLabel39.Location = new System.Drawing.Point(15, 301);
			this.drarinixLinkLabel39.Name = "drarinixLinkLabel39";
			this.drarinixLinkLabel39.Size = new System.Drawing.Size(431, 14);
			this.drarinixLinkLabel39.TabIndex = 28;
			this.drarinixLinkLabel39.TabStop = true;
			this.drarinixLinkLabel39.UseAppStyling = false;
			this.drarinixLinkLabel39.Value = "For more information on EnSuite licensing, click <a href=\"http://www.vendor.example/EnsuiteDesign2/OnlineHelp/Goto.aspx?page=En_EnsuiteLicense.htm\">here</a>";

			//drarinixTabContentLabel5
			this.drarinixTabContentLabel5.Controls.Add(this.drarinixTab5Label1);
			this.drarinixTabContentLabel5.Controls.Add(this.drarinixTab5RadioButton);
			this.drarinixTabContentLabel5.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.drarinixTabContentLabel5.Location = new System.Drawing.Point(0, 78);
			this.drarinixTabContentLabel5.Name = "drarinixTabContentLabel5";
			this.drarinixTabContentLabel5.Size = new System.Drawing.Size(458, 242);
			this.drarinixTabContentLabel5.TabIndex = 3;

			//drarinixTab5Label1
			Infragistics.Win.Appearance appearance150 = new Infragistics.Win.Appearance();
			appearance150.BackColor = System.Drawing.Color.Transparent;
			appearance150.TextVAlignAsString = "Middle";
			this.drarinixTab5Label1.Appearance = appearance150;
			this.drarinixTab5Label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixTab5Label1.Location = new System.Drawing.Point(30, 142);
			this.drarinixTab5Label1.Name = "drarinixTab5Label1";
			this.drarinixTab5Label1.Size = new System.Drawing.Size(326, 17);
			this.drarinixTab5Label1.TabIndex = 6;
			this.drarinixTab5Label1.Text = " [You are moving a license from another computer to this one]";
			this.drarinixTab5Label1.UseAppStyling = false;

			//drarinixTab5RadioButton
			Infragistics.Win.Appearance appearance151 = new Infragistics.Win.Appearance();
			appearance151.BackColor = System.Drawing.Color.Transparent;
			appearance151.BackColorDisabled = System.Drawing.Color.Transparent;
			this.drarinixTab5RadioButton.Appearance = appearance151;
			this.drarinixTab5RadioButton.BackColor = System.Drawing.Color.Transparent;
			this.drarinixTab5RadioButton.BackColorInternal = System.Drawing.Color.Transparent;
			this.drarinixTab5RadioButton.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.drarinixTab5RadioButton.CheckedIndex = 0;
			Infragistics.Win.Appearance appearance152 = new Infragistics.Win.Appearance();
			appearance152.FontData.Name = "Arial";
			this.drarinixTab5RadioButton.ItemAppearance = appearance152;
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			valueListItem2.DataValue = "Default Item";
			valueListItem2.DisplayText = "I am registering my new subscription";
			valueListItem3.DataValue = "ValueListItem1";
			valueListItem3.DisplayText = "I am registering the license on this computer that was previously released";
			this.drarinixTab5RadioButton.Items.AddRange(new Infragistics.Win.ValueListItem[] {valueListItem2, valueListItem3});
			this.drarinixTab5RadioButton.ItemSpacingVertical = 30;
			this.drarinixTab5RadioButton.Location = new System.Drawing.Point(15, 68);
			this.drarinixTab5RadioButton.Name = "drarinixTab5RadioButton";
			this.drarinixTab5RadioButton.Size = new System.Drawing.Size(439, 91);
			this.drarinixTab5RadioButton.TabIndex = 4;
			this.drarinixTab5RadioButton.Text = "I am registering my new subscription";
			this.drarinixTab5RadioButton.TextIndentation = 5;
			this.drarinixTab5RadioButton.UseAppStyling = false;

			//drarinixTabHeaderLabel5
			this.drarinixTabHeaderLabel5.Controls.Add(this.pictureBox5);
			this.drarinixTabHeaderLabel5.Controls.Add(this.drarinixTitleLabel5);
			this.drarinixTabHeaderLabel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.drarinixTabHeaderLabel5.Location = new System.Drawing.Point(0, 0);
			this.drarinixTabHeaderLabel5.Name = "drarinixTabHeaderLabel5";
			this.drarinixTabHeaderLabel5.Size = new System.Drawing.Size(458, 75);
			this.drarinixTabHeaderLabel5.TabIndex = 2;

			//pictureBox5
			this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
			this.pictureBox5.Location = new System.Drawing.Point(1, 7);
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.Size = new System.Drawing.Size(60, 60);
			this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox5.TabIndex = 5;
			this.pictureBox5.TabStop = false;

			//drarinixTitleLabel5
			Infragistics.Win.Appearance appearance153 = new Infragistics.Win.Appearance();
			appearance153.BackColor = System.Drawing.Color.Transparent;
			appearance153.ForeColor = System.Drawing.Color.DimGray;
			appearance153.TextVAlignAsString = "Middle";
			this.drarinixTitleLabel5.Appearance = appearance153;
			this.drarinixTitleLabel5.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixTitleLabel5.Location = new System.Drawing.Point(66, 15);
			this.drarinixTitleLabel5.Name = "drarinixTitleLabel5";
			this.drarinixTitleLabel5.Size = new System.Drawing.Size(385, 45);
			this.drarinixTitleLabel5.TabIndex = 12;
			this.drarinixTitleLabel5.UseAppStyling = false;

			#endregion //drarinixTabContentLabel4

			#region drarinixTabContentLabel6

			//ultraTabPageControl6
			this.ultraTabPageControl6.Controls.Add(this.drarinixTab6LinkLabel);
			this.ultraTabPageControl6.Controls.Add(this.drarinixLinkLabel32);
			this.ultraTabPageControl6.Controls.Add(this.drarinixTabContentLabel6);
			this.ultraTabPageControl6.Controls.Add(this.drarinixTabHeaderLabel6);
			this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl6.Name = "ultraTabPageControl6";
			this.ultraTabPageControl6.Size = new System.Drawing.Size(458, 320);

			//drarinixTab6LinkLabel
			this.drarinixTab6LinkLabel.Location = new System.Drawing.Point(15, 249);
			this.drarinixTab6LinkLabel.Name = "drarinixTab6LinkLabel";
			this.drarinixTab6LinkLabel.Size = new System.Drawing.Size(431, 46);
			this.drarinixTab6LinkLabel.TabIndex = 29;
			this.drarinixTab6LinkLabel.TabStop = true;
			this.drarinixTab6LinkLabel.Value = resources.GetString("drarinixTab6LinkLabel.Value");

			//drarinixLinkLabel32
			Infragistics.Win.Appearance appearance154 = new Infragistics.Win.Appearance();
			appearance154.BackColor = System.Drawing.Color.Transparent;
			this.drarinixLinkLabel32.Appearance = appearance154;
			this.drarinixLinkLabel32.Location = new System.Drawing.Point(15, 301);
			this.drarinixLinkLabel32.Name = "drarinixLinkLabel32";
			this.drarinixLinkLabel32.Size = new System.Drawing.Size(431, 14);
			this.drarinixLinkLabel32.TabIndex = 28;
			this.drarinixLinkLabel32.TabStop = true;
			this.drarinixLinkLabel32.UseAppStyling = false;
			this.drarinixLinkLabel32.Value = "For more information on EnSuite licensing, click <a href=\"http://www.vendor.example/EnsuiteDesign2/OnlineHelp/Goto.aspx?page=En_EnsuiteLicense.htm\">here</a>";

			//drarinixTabContentLabel6
			this.drarinixTabContentLabel6.Controls.Add(this.drarinixTab6Label1);
			this.drarinixTabContentLabel6.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.drarinixTabContentLabel6.Location = new System.Drawing.Point(0, 78);
			this.drarinixTabContentLabel6.Name = "drarinixTabContentLabel6";
			this.drarinixTabContentLabel6.Size = new System.Drawing.Size(458, 242);
			this.drarinixTabContentLabel6.TabIndex = 3;

			//drarinixTab6Label1
			Infragistics.Win.Appearance appearance155 = new Infragistics.Win.Appearance();
			appearance155.BackColor = System.Drawing.Color.Transparent;
			appearance155.TextVAlignAsString = "Middle";
			this.drarinixTab6Label1.Appearance = appearance155;
			this.drarinixTab6Label1.Location = new System.Drawing.Point(15, 75);
			this.drarinixTab6Label1.Name = "drarinixTab6Label1";
			this.drarinixTab6Label1.Size = new System.Drawing.Size(440, 42);
			this.drarinixTab6Label1.TabIndex = 7;
			this.drarinixTab6Label1.Text = "Our records show that all the subscriptions purchased for this RegID have already been registered, perhaps on different computers in your company.";
			this.drarinixTab6Label1.UseAppStyling = false;

			//drarinixTabHeaderLabel6
			this.drarinixTabHeaderLabel6.Controls.Add(this.pictureBox6);
			this.drarinixTabHeaderLabel6.Controls.Add(this.drarinixTitleLabel6);
			this.drarinixTabHeaderLabel6.Dock = System.Windows.Forms.DockStyle.Top;
			this.drarinixTabHeaderLabel6.Location = new System.Drawing.Point(0, 0);
			this.drarinixTabHeaderLabel6.Name = "drarinixTabHeaderLabel6";
			this.drarinixTabHeaderLabel6.Size = new System.Drawing.Size(458, 75);
			this.drarinixTabHeaderLabel6.TabIndex = 2;

			//pictureBox6
			this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
			this.pictureBox6.Location = new System.Drawing.Point(1, 7);
			this.pictureBox6.Name = "pictureBox6";
			this.pictureBox6.Size = new System.Drawing.Size(60, 60);
			this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox6.TabIndex = 5;
			this.pictureBox6.TabStop = false;

			//drarinixTitleLabel6
			Infragistics.Win.Appearance appearance156 = new Infragistics.Win.Appearance();
			appearance156.BackColor = System.Drawing.Color.Transparent;
			appearance156.ForeColor = System.Drawing.Color.DimGray;
			appearance156.TextVAlignAsString = "Middle";
			this.drarinixTitleLabel6.Appearance = appearance156;
			this.drarinixTitleLabel6.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixTitleLabel6.Location = new System.Drawing.Point(66, 15);
			this.drarinixTitleLabel6.Name = "drarinixTitleLabel6";
			this.drarinixTitleLabel6.Size = new System.Drawing.Size(385, 45);
			this.drarinixTitleLabel6.TabIndex = 12;
			this.drarinixTitleLabel6.UseAppStyling = false;
			#endregion //drarinixTabContentLabel6

			#region  drarinixTabContentLabel7

			//ultraTabPageControl7
			this.ultraTabPageControl7.Controls.Add(this.drarinixLinkLabel31);
			this.ultraTabPageControl7.Controls.Add(this.drarinixTabContentLabel7);
			this.ultraTabPageControl7.Controls.Add(this.drarinixTabHeaderLabel7);
			this.ultraTabPageControl7.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl7.Name = "ultraTabPageControl7";
			this.ultraTabPageControl7.Size = new System.Drawing.Size(458, 320);

			//drarinixLinkLabel31
			Infragistics.Win.Appearance appearance157 = new Infragistics.Win.Appearance();
			appearance157.BackColor = System.Drawing.Color.Transparent;
			this.drarinixLinkLabel31.Appearance = appearance157;
			this.drarinixLinkLabel31.Location = new System.Drawing.Point(15, 301);
			this.drarinixLinkLabel31.Name = "drarinixLinkLabel31";
			this.drarinixLinkLabel31.Size = new System.Drawing.Size(431, 14);
			this.drarinixLinkLabel31.TabIndex = 28;
			this.drarinixLinkLabel31.TabStop = true;
			this.drarinixLinkLabel31.UseAppStyling = false;
			this.drarinixLinkLabel31.Value = "For more information on EnSuite licensing, click <a href=\"http://www.vendor.example/EnsuiteDesign2/OnlineHelp/Goto.aspx?page=En_EnsuiteLicense.htm\">here</a>";

			//drarinixTabContentLabel7
			this.drarinixTabContentLabel7.Controls.Add(this.drarinixTab7Label2);
			this.drarinixTabContentLabel7.Controls.Add(this.drarinixTab7Label1);
			this.drarinixTabContentLabel7.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.drarinixTabContentLabel7.Location = new System.Drawing.Point(0, 78);
			this.drarinixTabContentLabel7.Name = "drarinixTabContentLabel7";
			this.drarinixTabContentLabel7.Size = new System.Drawing.Size(458, 242);
			this.drarinixTabContentLabel7.TabIndex = 3;

			//drarinixTab7Label2
			Infragistics.Win.Appearance appearance158 = new Infragistics.Win.Appearance();
			appearance158.BackColor = System.Drawing.Color.Transparent;
			appearance158.TextVAlignAsString = "Middle";
			this.drarinixTab7Label2.Appearance = appearance158;
			this.drarinixTab7Label2.Location = new System.Drawing.Point(15, 124);
			this.drarinixTab7Label2.Name = "drarinixTab7Label2";
			this.drarinixTab7Label2.Size = new System.Drawing.Size(420, 17);
			this.drarinixTab7Label2.TabIndex = 10;
			this.drarinixTab7Label2.Text = "You will receive response from the sales department in 1 to 2 business days.";
			this.drarinixTab7Label2.UseAppStyling = false;

			//drarinixTab7Label1
			Infragistics.Win.Appearance appearance159 = new Infragistics.Win.Appearance();
			appearance159.BackColor = System.Drawing.Color.Transparent;
			appearance159.TextVAlignAsString = "Middle";
			this.drarinixTab7Label1.Appearance = appearance159;
			this.drarinixTab7Label1.Location = new System.Drawing.Point(15, 101);
			this.drarinixTab7Label1.Name = "drarinixTab7Label1";
			this.drarinixTab7Label1.Size = new System.Drawing.Size(420, 17);
			this.drarinixTab7Label1.TabIndex = 9;
			this.drarinixTab7Label1.Text = "Information requested has been successfully sent to the sales department.";
			this.drarinixTab7Label1.UseAppStyling = false;

			//drarinixTabHeaderLabel7
			this.drarinixTabHeaderLabel7.Controls.Add(this.pictureBox7);
			this.drarinixTabHeaderLabel7.Controls.Add(this.drarinixTitleLabel7);
			this.drarinixTabHeaderLabel7.Dock = System.Windows.Forms.DockStyle.Top;
			this.drarinixTabHeaderLabel7.Location = new System.Drawing.Point(0, 0);
			this.drarinixTabHeaderLabel7.Name = "drarinixTabHeaderLabel7";
			this.drarinixTabHeaderLabel7.Size = new System.Drawing.Size(458, 75);
			this.drarinixTabHeaderLabel7.TabIndex = 2;

			//pictureBox7
			this.pictureBox7.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox7.Image")));
			this.pictureBox7.Location = new System.Drawing.Point(1, 7);
			this.pictureBox7.Name = "pictureBox7";
			this.pictureBox7.Size = new System.Drawing.Size(60, 60);
			this.pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox7.TabIndex = 5;
			this.pictureBox7.TabStop = false;

			//drarinixTitleLabel7
			Infragistics.Win.Appearance appearance160 = new Infragistics.Win.Appearance();
			appearance160.BackColor = System.Drawing.Color.Transparent;
			appearance160.ForeColor = System.Drawing.Color.DimGray;
			appearance160.TextVAlignAsString = "Middle";
			this.drarinixTitleLabel7.Appearance = appearance160;
			this.drarinixTitleLabel7.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixTitleLabel7.Location = new System.Drawing.Point(66, 15);
			this.drarinixTitleLabel7.Name = "drarinixTitleLabel7";
			this.drarinixTitleLabel7.Size = new System.Drawing.Size(385, 45);
			this.drarinixTitleLabel7.TabIndex = 12;
			this.drarinixTitleLabel7.UseAppStyling = false;
			#endregion drarinixTabContentLabel7

			#region  drarinixTabContentLabel8

			//ultraTabPageControl8
			this.ultraTabPageControl8.Controls.Add(this.drarinixLabel21);
			this.ultraTabPageControl8.Controls.Add(this.drarinixTabContentLabel8);
			this.ultraTabPageControl8.Controls.Add(this.drarinixTabHeaderLabel8);
			this.ultraTabPageControl8.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl8.Name = "ultraTabPageControl8";
			this.ultraTabPageControl8.Size = new System.Drawing.Size(458, 320);

			//drarinixLabel21
			Infragistics.Win.Appearance appearance161 = new Infragistics.Win.Appearance();
			appearance161.BackColor = System.Drawing.Color.Transparent;
			appearance161.TextVAlignAsString = "Middle";
			this.drarinixLabel21.Appearance = appearance161;
			this.drarinixLabel21.Location = new System.Drawing.Point(74, 265);
			this.drarinixLabel21.Name = "drarinixLabel21";
			this.drarinixLabel21.Size = new System.Drawing.Size(10, 17);
			this.drarinixLabel21.TabIndex = 15;
			this.drarinixLabel21.Text = "-";
			this.drarinixLabel21.UseAppStyling = false;

			//drarinixTabContentLabel8
			this.drarinixTabContentLabel8.Controls.Add(this.drarinixTab8LinkLabel1);
			this.drarinixTabContentLabel8.Controls.Add(this.drarinixTab8Button1);
			this.drarinixTabContentLabel8.Controls.Add(this.drarinixTab8Label4);
			this.drarinixTabContentLabel8.Controls.Add(this.drarinixTab8RadioButton);
			this.drarinixTabContentLabel8.Controls.Add(this.drarinixTab8Label5);
			this.drarinixTabContentLabel8.Controls.Add(this.drarinixTab8Label3);
			this.drarinixTabContentLabel8.Controls.Add(this.drarinixTab8Label2);
			this.drarinixTabContentLabel8.Controls.Add(this.drarinixTab8Label1);
			this.drarinixTabContentLabel8.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.drarinixTabContentLabel8.Location = new System.Drawing.Point(0, 78);
			this.drarinixTabContentLabel8.Name = "drarinixTabContentLabel8";
			this.drarinixTabContentLabel8.Size = new System.Drawing.Size(458, 242);
			this.drarinixTabContentLabel8.TabIndex = 3;

			//drarinixTab8LinkLabel1
			Infragistics.Win.Appearance appearance162 = new Infragistics.Win.Appearance();
			appearance162.BackColor = System.Drawing.Color.Transparent;
			appearance162.FontData.Name = "Arial";
			this.drarinixTab8LinkLabel1.Appearance = appearance162;
			this.drarinixTab8LinkLabel1.Location = new System.Drawing.Point(242, 223);
			this.drarinixTab8LinkLabel1.Name = "drarinixTab8LinkLabel1";
			this.drarinixTab8LinkLabel1.Size = new System.Drawing.Size(31, 14);
			this.drarinixTab8LinkLabel1.TabIndex = 4;
			this.drarinixTab8LinkLabel1.TabStop = true;
			this.drarinixTab8LinkLabel1.TreatValueAs = Infragistics.Win.FormattedLinkLabel.TreatValueAs.URL;
			this.drarinixTab8LinkLabel1.UseAppStyling = false;
			this.drarinixTab8LinkLabel1.Value = "here";
			this.drarinixTab8LinkLabel1.LinkClicked += new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(this.drarinixTab5LinkLabel1_LinkClicked);

			//drarinixTab8Button1
			Infragistics.Win.Appearance appearance163 = new Infragistics.Win.Appearance();
			appearance163.BackColor = System.Drawing.Color.Transparent;
			this.drarinixTab8Button1.Appearance = appearance163;
			this.drarinixTab8Button1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixTab8Button1.Location = new System.Drawing.Point(300, 10);
			this.drarinixTab8Button1.Name = "drarinixTab8Button1";
			this.drarinixTab8Button1.Size = new System.Drawing.Size(150, 23);
			this.drarinixTab8Button1.TabIndex = 17;
			this.drarinixTab8Button1.Text = "License Move Terms";
			this.drarinixTab8Button1.Click += new System.EventHandler(this.drarinixTab8Button1_Click);

			//drarinixTab8Label4
			Infragistics.Win.Appearance appearance164 = new Infragistics.Win.Appearance();
			appearance164.BackColor = System.Drawing.Color.Transparent;
			appearance164.TextVAlignAsString = "Middle";
			this.drarinixTab8Label4.Appearance = appearance164;
			this.drarinixTab8Label4.Location = new System.Drawing.Point(82, 188);
			this.drarinixTab8Label4.Name = "drarinixTab8Label4";
			this.drarinixTab8Label4.Size = new System.Drawing.Size(376, 28);
			this.drarinixTab8Label4.TabIndex = 16;
			this.drarinixTab8Label4.Text = "choose this option if the computer on which EnSuite was installed has                 crashed or has hardware issues";
			this.drarinixTab8Label4.UseAppStyling = false;

			//drarinixTab8RadioButton
			Infragistics.Win.Appearance appearance165 = new Infragistics.Win.Appearance();
			appearance165.BackColor = System.Drawing.Color.Transparent;
			appearance165.BackColorDisabled = System.Drawing.Color.Transparent;
			this.drarinixTab8RadioButton.Appearance = appearance165;
			this.drarinixTab8RadioButton.BackColor = System.Drawing.Color.Transparent;
			this.drarinixTab8RadioButton.BackColorInternal = System.Drawing.Color.Transparent;
			this.drarinixTab8RadioButton.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.drarinixTab8RadioButton.CheckedIndex = 0;
			Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
			valueListItem4.DataValue = "Default Item";
			valueListItem4.DisplayText = "I released EnSuite license on old computer";
			valueListItem5.DataValue = "ValueListItem1";
			valueListItem5.DisplayText = "I did not release the license on old computer";
			valueListItem6.DataValue = "ValueListItem2";
			valueListItem6.DisplayText = "I am unable to release license from old computer";
			this.drarinixTab8RadioButton.Items.AddRange(new Infragistics.Win.ValueListItem[] {valueListItem4, valueListItem5, valueListItem6});
			this.drarinixTab8RadioButton.ItemSpacingVertical = 30;
			this.drarinixTab8RadioButton.Location = new System.Drawing.Point(59, 72);
			this.drarinixTab8RadioButton.Name = "drarinixTab8RadioButton";
			this.drarinixTab8RadioButton.Size = new System.Drawing.Size(397, 121);
			this.drarinixTab8RadioButton.TabIndex = 15;
			this.drarinixTab8RadioButton.Text = "I released EnSuite license on old computer";
			this.drarinixTab8RadioButton.TextIndentation = 5;
			this.drarinixTab8RadioButton.UseAppStyling = false;

			//drarinixTab8Label5
			Infragistics.Win.Appearance appearance166 = new Infragistics.Win.Appearance();
			appearance166.BackColor = System.Drawing.Color.Transparent;
			appearance166.TextVAlignAsString = "Middle";
			this.drarinixTab8Label5.Appearance = appearance166;
			this.drarinixTab8Label5.Location = new System.Drawing.Point(15, 221);
			this.drarinixTab8Label5.Name = "drarinixTab8Label5";
			this.drarinixTab8Label5.Size = new System.Drawing.Size(264, 17);
			this.drarinixTab8Label5.TabIndex = 14;
			this.drarinixTab8Label5.Text = "For more information about license move, click";
			this.drarinixTab8Label5.UseAppStyling = false;

			//drarinixTab8Label3
			Infragistics.Win.Appearance appearance167 = new Infragistics.Win.Appearance();
			appearance167.BackColor = System.Drawing.Color.Transparent;
			appearance167.TextVAlignAsString = "Middle";
			this.drarinixTab8Label3.Appearance = appearance167;
			this.drarinixTab8Label3.Location = new System.Drawing.Point(49, 57);
			this.drarinixTab8Label3.Name = "drarinixTab8Label3";
			this.drarinixTab8Label3.Size = new System.Drawing.Size(361, 17);
			this.drarinixTab8Label3.TabIndex = 13;
			this.drarinixTab8Label3.Text = "2. Register the license on the new computer with the RegID.";
			this.drarinixTab8Label3.UseAppStyling = false;

			//drarinixTab8Label2
			Infragistics.Win.Appearance appearance168 = new Infragistics.Win.Appearance();
			appearance168.BackColor = System.Drawing.Color.Transparent;
			appearance168.TextVAlignAsString = "Middle";
			this.drarinixTab8Label2.Appearance = appearance168;
			this.drarinixTab8Label2.Location = new System.Drawing.Point(49, 34);
			this.drarinixTab8Label2.Name = "drarinixTab8Label2";
			this.drarinixTab8Label2.Size = new System.Drawing.Size(376, 17);
			this.drarinixTab8Label2.TabIndex = 12;
			this.drarinixTab8Label2.Text = "1. Release license on the old computer and make note of the RegID.";
			this.drarinixTab8Label2.UseAppStyling = false;

			//drarinixTab8Label1
			Infragistics.Win.Appearance appearance169 = new Infragistics.Win.Appearance();
			appearance169.BackColor = System.Drawing.Color.Transparent;
			appearance169.TextVAlignAsString = "Middle";
			this.drarinixTab8Label1.Appearance = appearance169;
			this.drarinixTab8Label1.Location = new System.Drawing.Point(15, 10);
			this.drarinixTab8Label1.Name = "drarinixTab8Label1";
			this.drarinixTab8Label1.Size = new System.Drawing.Size(196, 17);
			this.drarinixTab8Label1.TabIndex = 11;
			this.drarinixTab8Label1.Text = "License move involves two steps";
			this.drarinixTab8Label1.UseAppStyling = false;

			//drarinixTabHeaderLabel8
			this.drarinixTabHeaderLabel8.Controls.Add(this.pictureBox8);
			this.drarinixTabHeaderLabel8.Controls.Add(this.drarinixTitleLabel8);
			this.drarinixTabHeaderLabel8.Dock = System.Windows.Forms.DockStyle.Top;
			this.drarinixTabHeaderLabel8.Location = new System.Drawing.Point(0, 0);
			this.drarinixTabHeaderLabel8.Name = "drarinixTabHeaderLabel8";
			this.drarinixTabHeaderLabel8.Size = new System.Drawing.Size(458, 75);
			this.drarinixTabHeaderLabel8.TabIndex = 2;

			//pictureBox8
			this.pictureBox8.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox8.Image")));
			this.pictureBox8.Location = new System.Drawing.Point(1, 7);
			this.pictureBox8.Name = "pictureBox8";
			this.pictureBox8.Size = new System.Drawing.Size(60, 60);
			this.pictureBox8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox8.TabIndex = 5;
			this.pictureBox8.TabStop = false;

			//drarinixTitleLabel8
			Infragistics.Win.Appearance appearance170 = new Infragistics.Win.Appearance();
			appearance170.BackColor = System.Drawing.Color.Transparent;
			appearance170.ForeColor = System.Drawing.Color.DimGray;
			appearance170.TextVAlignAsString = "Middle";
			this.drarinixTitleLabel8.Appearance = appearance170;
			this.drarinixTitleLabel8.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixTitleLabel8.Location = new System.Drawing.Point(66, 15);
			this.drarinixTitleLabel8.Name = "drarinixTitleLabel8";
			this.drarinixTitleLabel8.Size = new System.Drawing.Size(385, 45);
			this.drarinixTitleLabel8.TabIndex = 12;
			this.drarinixTitleLabel8.UseAppStyling = false;
			#endregion //drarinixTabContentLabel8

			#region  drarinixTabContentLabel9

			//ultraTabPageControl9
			this.ultraTabPageControl9.Controls.Add(this.drarinixTabContentLabel9);
			this.ultraTabPageControl9.Controls.Add(this.drarinixTabHeaderLabel9);
			this.ultraTabPageControl9.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl9.Name = "ultraTabPageControl9";
			this.ultraTabPageControl9.Size = new System.Drawing.Size(458, 320);

			//drarinixTabContentLabel9
			this.drarinixTabContentLabel9.Controls.Add(this.drarinixTab9LinkLabel1);
			this.drarinixTabContentLabel9.Controls.Add(this.drarinixTab9RadioButton);
			this.drarinixTabContentLabel9.Controls.Add(this.drarinixTab9Label1);
			this.drarinixTabContentLabel9.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.drarinixTabContentLabel9.Location = new System.Drawing.Point(0, 78);
			this.drarinixTabContentLabel9.Name = "drarinixTabContentLabel9";
			this.drarinixTabContentLabel9.Size = new System.Drawing.Size(458, 242);
			this.drarinixTabContentLabel9.TabIndex = 3;

			//drarinixTab9LinkLabel1
			Infragistics.Win.Appearance appearance179 = new Infragistics.Win.Appearance();
			appearance179.BackColor = System.Drawing.Color.Transparent;
			appearance179.FontData.Name = "Arial";
			this.drarinixTab9LinkLabel1.Appearance = appearance179;
			this.drarinixTab9LinkLabel1.Location = new System.Drawing.Point(242, 223);
			this.drarinixTab9LinkLabel1.Name = "drarinixTab9LinkLabel1";
			this.drarinixTab9LinkLabel1.Size = new System.Drawing.Size(31, 14);
			this.drarinixTab9LinkLabel1.TabIndex = 4;
			this.drarinixTab9LinkLabel1.TabStop = true;
			this.drarinixTab9LinkLabel1.TreatValueAs = Infragistics.Win.FormattedLinkLabel.TreatValueAs.URL;
			this.drarinixTab9LinkLabel1.UseAppStyling = false;
			this.drarinixTab9LinkLabel1.Value = "here";
			this.drarinixTab9LinkLabel1.LinkClicked += new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(this.drarinixTab5LinkLabel1_LinkClicked);

			//drarinixTab9RadioButton
			Infragistics.Win.Appearance appearance180 = new Infragistics.Win.Appearance();
			appearance180.BackColor = System.Drawing.Color.Transparent;
			appearance180.BackColorDisabled = System.Drawing.Color.Transparent;
			this.drarinixTab9RadioButton.Appearance = appearance180;
			this.drarinixTab9RadioButton.BackColor = System.Drawing.Color.Transparent;
			this.drarinixTab9RadioButton.BackColorInternal = System.Drawing.Color.Transparent;
			this.drarinixTab9RadioButton.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.drarinixTab9RadioButton.CheckedIndex = 0;
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
			valueListItem1.DataValue = "Default Item";
			valueListItem1.DisplayText = "I entered the RegID displayed while releasing license in my old computer";
			valueListItem7.DataValue = "ValueListItem1";
			valueListItem7.DisplayText = "I do not remember RegID displayed while releasing license in my old computer";
			this.drarinixTab9RadioButton.Items.AddRange(new Infragistics.Win.ValueListItem[] {valueListItem1, valueListItem7});
			this.drarinixTab9RadioButton.ItemSpacingVertical = 30;
			this.drarinixTab9RadioButton.Location = new System.Drawing.Point(14, 73);
			this.drarinixTab9RadioButton.Name = "drarinixTab9RadioButton";
			this.drarinixTab9RadioButton.Size = new System.Drawing.Size(432, 85);
			this.drarinixTab9RadioButton.TabIndex = 16;
			this.drarinixTab9RadioButton.Text = "I entered the RegID displayed while releasing license in my old computer";
			this.drarinixTab9RadioButton.TextIndentation = 5;
			this.drarinixTab9RadioButton.UseAppStyling = false;

			//drarinixTab9Label1
			Infragistics.Win.Appearance appearance181 = new Infragistics.Win.Appearance();
			appearance181.BackColor = System.Drawing.Color.Transparent;
			appearance181.TextVAlignAsString = "Middle";
			this.drarinixTab9Label1.Appearance = appearance181;
			this.drarinixTab9Label1.Location = new System.Drawing.Point(15, 221);
			this.drarinixTab9Label1.Name = "drarinixTab9Label1";
			this.drarinixTab9Label1.Size = new System.Drawing.Size(249, 17);
			this.drarinixTab9Label1.TabIndex = 15;
			this.drarinixTab9Label1.Text = "For more information about license move, click";
			this.drarinixTab9Label1.UseAppStyling = false;

			//drarinixTabHeaderLabel9
			this.drarinixTabHeaderLabel9.Controls.Add(this.pictureBox9);
			this.drarinixTabHeaderLabel9.Controls.Add(this.drarinixTitleLabel9);
			this.drarinixTabHeaderLabel9.Dock = System.Windows.Forms.DockStyle.Top;
			this.drarinixTabHeaderLabel9.Location = new System.Drawing.Point(0, 0);
			this.drarinixTabHeaderLabel9.Name = "drarinixTabHeaderLabel9";
			this.drarinixTabHeaderLabel9.Size = new System.Drawing.Size(458, 75);
			this.drarinixTabHeaderLabel9.TabIndex = 2;

			//pictureBox9
			this.pictureBox9.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox9.Image")));
			this.pictureBox9.Location = new System.Drawing.Point(1, 7);
			this.pictureBox9.Name = "pictureBox9";
			this.pictureBox9.Size = new System.Drawing.Size(60, 60);
			this.pictureBox9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox9.TabIndex = 5;
			this.pictureBox9.TabStop = false;

			//drarinixTitleLabel9
			Infragistics.Win.Appearance appearance182 = new Infragistics.Win.Appearance();
			appearance182.BackColor = System.Drawing.Color.Transparent;
			appearance182.ForeColor = System.Drawing.Color.DimGray;
			appearance182.TextVAlignAsString = "Middle";
			this.drarinixTitleLabel9.Appearance = appearance182;
			this.drarinixTitleLabel9.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixTitleLabel9.Location = new System.Drawing.Point(66, 15);
			this.drarinixTitleLabel9.Name = "drarinixTitleLabel9";
			this.drarinixTitleLabel9.Size = new System.Drawing.Size(385, 45);
			this.drarinixTitleLabel9.TabIndex = 12;
			this.drarinixTitleLabel9.UseAppStyling = false;
			#endregion //drarinixTabContentLabel9

			#region drarinixTabContentLabel10

			//ultraTabPageControl10
			this.ultraTabPageControl10.Controls.Add(this.drarinixTab10LinkLabel);
			this.ultraTabPageControl10.Controls.Add(this.drarinixLinkLabel30);
			this.ultraTabPageControl10.Controls.Add(this.drarinixTabContentLabel10);
			this.ultraTabPageControl10.Controls.Add(this.drarinixTabHeaderLabel10);
			this.ultraTabPageControl10.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl10.Name = "ultraTabPageControl10";
			this.ultraTabPageControl10.Size = new System.Drawing.Size(458, 320);

			//drarinixTab10LinkLabel
			this.drarinixTab10LinkLabel.Location = new System.Drawing.Point(15, 263);
			this.drarinixTab10LinkLabel.Name = "drarinixTab10LinkLabel";
			this.drarinixTab10LinkLabel.Size = new System.Drawing.Size(394, 31);
			this.drarinixTab10LinkLabel.TabIndex = 29;
			this.drarinixTab10LinkLabel.TabStop = true;
			this.drarinixTab10LinkLabel.Value = "If you are unable to trace the e-mail, click <span style=\"font-weight:bold;\">Next</span> to contact us for the RegID&edsp;<br/>&edsp;&edsp;(This process could take 1 to 2 business days)";

			//drarinixLinkLabel30
			Infragistics.Win.Appearance appearance183 = new Infragistics.Win.Appearance();
			appearance183.BackColor = System.Drawing.Color.Transparent;
			this.drarinixLinkLabel30.Appearance = appearance183;
			this.drarinixLinkLabel30.Location = new System.Drawing.Point(15, 301);
			this.drarinixLinkLabel30.Name = "drarinixLinkLabel30";
			this.drarinixLinkLabel30.Size = new System.Drawing.Size(431, 14);
			this.drarinixLinkLabel30.TabIndex = 28;
			this.drarinixLinkLabel30.TabStop = true;
			this.drarinixLinkLabel30.UseAppStyling = false;
			this.drarinixLinkLabel30.Value = "For more information on EnSuite licensing, click <a href=\"http://www.vendor.example/EnsuiteDesign2/OnlineHelp/Goto.aspx?page=En_EnsuiteLicense.htm\">here</a>";

			//drarinixTabContentLabel10
			this.drarinixTabContentLabel10.Controls.Add(this.drarinixTab10Label1);
			this.drarinixTabContentLabel10.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.drarinixTabContentLabel10.Location = new System.Drawing.Point(0, 78);
			this.drarinixTabContentLabel10.Name = "drarinixTabContentLabel10";
			this.drarinixTabContentLabel10.Size = new System.Drawing.Size(458, 242);
			this.drarinixTabContentLabel10.TabIndex = 3;

			//drarinixTab10Label1
			Infragistics.Win.Appearance appearance184 = new Infragistics.Win.Appearance();
			appearance184.BackColor = System.Drawing.Color.Transparent;
			appearance184.TextVAlignAsString = "Middle";
			this.drarinixTab10Label1.Appearance = appearance184;
			this.drarinixTab10Label1.Location = new System.Drawing.Point(15, 1);
			this.drarinixTab10Label1.Name = "drarinixTab10Label1";
			this.drarinixTab10Label1.Size = new System.Drawing.Size(440, 55);
			this.drarinixTab10Label1.TabIndex = 14;
			this.drarinixTab10Label1.Text = resources.GetString("drarinixTab10Label1.Text");
			this.drarinixTab10Label1.UseAppStyling = false;

			//drarinixTabHeaderLabel10
			this.drarinixTabHeaderLabel10.Controls.Add(this.pictureBox10);
			this.drarinixTabHeaderLabel10.Controls.Add(this.drarinixTitleLabel10);
			this.drarinixTabHeaderLabel10.Dock = System.Windows.Forms.DockStyle.Top;
			this.drarinixTabHeaderLabel10.Location = new System.Drawing.Point(0, 0);
			this.drarinixTabHeaderLabel10.Name = "drarinixTabHeaderLabel10";
			this.drarinixTabHeaderLabel10.Size = new System.Drawing.Size(458, 75);
			this.drarinixTabHeaderLabel10.TabIndex = 2;

			//pictureBox10
			this.pictureBox10.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox10.Image")));
			this.pictureBox10.Location = new System.Drawing.Point(1, 7);
			this.pictureBox10.Name = "pictureBox10";
			this.pictureBox10.Size = new System.Drawing.Size(60, 60);
			this.pictureBox10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox10.TabIndex = 5;
			this.pictureBox10.TabStop = false;

			//drarinixTitleLabel10
			Infragistics.Win.Appearance appearance185 = new Infragistics.Win.Appearance();
			appearance185.BackColor = System.Drawing.Color.Transparent;
			appearance185.ForeColor = System.Drawing.Color.DimGray;
			appearance185.TextVAlignAsString = "Middle";
			this.drarinixTitleLabel10.Appearance = appearance185;
			this.drarinixTitleLabel10.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixTitleLabel10.Location = new System.Drawing.Point(66, 15);
			this.drarinixTitleLabel10.Name = "drarinixTitleLabel10";
			this.drarinixTitleLabel10.Size = new System.Drawing.Size(385, 45);
			this.drarinixTitleLabel10.TabIndex = 12;
			this.drarinixTitleLabel10.UseAppStyling = false;
			#endregion Page 10

			#region  drarinixTabContentLabel11

			//ultraTabPageControl11
			this.ultraTabPageControl11.Controls.Add(this.drarinixTab11LinkLabel);
			this.ultraTabPageControl11.Controls.Add(this.drarinixTabContentLabel11);
			this.ultraTabPageControl11.Controls.Add(this.drarinixTabHeaderLabel11);
			this.ultraTabPageControl11.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl11.Name = "ultraTabPageControl11";
			this.ultraTabPageControl11.Size = new System.Drawing.Size(458, 320);

			//drarinixTab11LinkLabel
			this.drarinixTab11LinkLabel.Location = new System.Drawing.Point(15, 130);
			this.drarinixTab11LinkLabel.Name = "drarinixTab11LinkLabel";
			this.drarinixTab11LinkLabel.Size = new System.Drawing.Size(413, 151);
			this.drarinixTab11LinkLabel.TabIndex = 26;
			this.drarinixTab11LinkLabel.TabStop = true;
			this.drarinixTab11LinkLabel.Value = resources.GetString("drarinixTab11LinkLabel.Value");

			//drarinixTabContentLabel11
			this.drarinixTabContentLabel11.Controls.Add(this.drarinixTab11LinkLabel1);
			this.drarinixTabContentLabel11.Controls.Add(this.drarinixTab11Label7);
			this.drarinixTabContentLabel11.Controls.Add(this.drarinixTab11Label1);
			this.drarinixTabContentLabel11.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.drarinixTabContentLabel11.Location = new System.Drawing.Point(0, 78);
			this.drarinixTabContentLabel11.Name = "drarinixTabContentLabel11";
			this.drarinixTabContentLabel11.Size = new System.Drawing.Size(458, 242);
			this.drarinixTabContentLabel11.TabIndex = 3;

			//drarinixTab11LinkLabel1
			Infragistics.Win.Appearance appearance186 = new Infragistics.Win.Appearance();
			appearance186.BackColor = System.Drawing.Color.Transparent;
			appearance186.FontData.Name = "Arial";
			this.drarinixTab11LinkLabel1.Appearance = appearance186;
			this.drarinixTab11LinkLabel1.Location = new System.Drawing.Point(252, 223);
			this.drarinixTab11LinkLabel1.Name = "drarinixTab11LinkLabel1";
			#endregion //drarinixTabContentLabel11
		}
	}
}
