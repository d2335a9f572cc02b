namespace DRARINIX.DocumentManager
{
	internal partial class DRARINIXLicenseWizard : DRARINIX.LorlaLio.DRARINIXWizard
	{
		private void InitializeComponentPart7() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DRARINIXLicenseWizard));
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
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
			this.drarinixTab31RadioButton.UseAppStyling = false;
			// 
			// drarinixTab31Label3
			// 
			appearance2.BackColor = System.Drawing.Color.Transparent;
			appearance2.ForeColor = System.Drawing.Color.Blue;
			appearance2.TextVAlignAsString = "Middle";
			this.drarinixTab31Label3.Appearance = appearance2;
			this.drarinixTab31Label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixTab31Label3.Location = new System.Drawing.Point(15, 208);
			this.drarinixTab31Label3.Name = "drarinixTab31Label3";
			this.drarinixTab31Label3.Size = new System.Drawing.Size(37, 17);
			this.drarinixTab31Label3.TabIndex = 20;
			this.drarinixTab31Label3.Text = "Note :";
			this.drarinixTab31Label3.UseAppStyling = false;
			// 
			// drarinixTab31Label4
			// 
			appearance3.BackColor = System.Drawing.Color.Transparent;
			appearance3.ForeColor = System.Drawing.Color.Blue;
			appearance3.TextVAlignAsString = "Middle";
			this.drarinixTab31Label4.Appearance = appearance3;
			this.drarinixTab31Label4.Location = new System.Drawing.Point(15, 221);
			this.drarinixTab31Label4.Name = "drarinixTab31Label4";
			this.drarinixTab31Label4.Size = new System.Drawing.Size(431, 19);
			this.drarinixTab31Label4.TabIndex = 18;
			this.drarinixTab31Label4.Text = "You will not be able to use EnSuite until the license is renewed.";
			this.drarinixTab31Label4.UseAppStyling = false;
			// 
			// drarinixTab31Label2
			// 
			appearance4.BackColor = System.Drawing.Color.Transparent;
			appearance4.TextVAlignAsString = "Middle";
			this.drarinixTab31Label2.Appearance = appearance4;
			this.drarinixTab31Label2.Location = new System.Drawing.Point(15, 60);
			this.drarinixTab31Label2.Name = "drarinixTab31Label2";
			this.drarinixTab31Label2.Size = new System.Drawing.Size(112, 18);
			this.drarinixTab31Label2.TabIndex = 17;
			this.drarinixTab31Label2.Text = "Would you like to :";
			this.drarinixTab31Label2.UseAppStyling = false;
			// 
			// drarinixTab31Label1
			// 
			appearance5.BackColor = System.Drawing.Color.Transparent;
			appearance5.TextVAlignAsString = "Middle";
			this.drarinixTab31Label1.Appearance = appearance5;
			this.drarinixTab31Label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixTab31Label1.Location = new System.Drawing.Point(15, 11);
			this.drarinixTab31Label1.Name = "drarinixTab31Label1";
			this.drarinixTab31Label1.Size = new System.Drawing.Size(213, 17);
			this.drarinixTab31Label1.TabIndex = 16;
			this.drarinixTab31Label1.Text = "Your subscription has expired on :";
			this.drarinixTab31Label1.UseAppStyling = false;
			// 
			// drarinixTabHeaderLabel31
			// 
			this.drarinixTabHeaderLabel31.Controls.Add(this.pictureBox31);
			this.drarinixTabHeaderLabel31.Controls.Add(this.drarinixTitleLabel31);
			this.drarinixTabHeaderLabel31.Dock = System.Windows.Forms.DockStyle.Top;
			this.drarinixTabHeaderLabel31.Location = new System.Drawing.Point(0, 0);
			this.drarinixTabHeaderLabel31.Name = "drarinixTabHeaderLabel31";
			this.drarinixTabHeaderLabel31.Size = new System.Drawing.Size(458, 75);
			this.drarinixTabHeaderLabel31.TabIndex = 6;
			// 
			// pictureBox31
			// 
			this.pictureBox31.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox31.Image")));
			this.pictureBox31.Location = new System.Drawing.Point(1, 7);
			this.pictureBox31.Name = "pictureBox31";
			this.pictureBox31.Size = new System.Drawing.Size(60, 60);
			this.pictureBox31.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox31.TabIndex = 6;
			this.pictureBox31.TabStop = false;
			// 
			// drarinixTitleLabel31
			// 
			appearance6.BackColor = System.Drawing.Color.Transparent;
			appearance6.ForeColor = System.Drawing.Color.DimGray;
			appearance6.TextVAlignAsString = "Middle";
			this.drarinixTitleLabel31.Appearance = appearance6;
			this.drarinixTitleLabel31.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixTitleLabel31.Location = new System.Drawing.Point(66, 15);
			this.drarinixTitleLabel31.Name = "drarinixTitleLabel31";
			this.drarinixTitleLabel31.Size = new System.Drawing.Size(385, 45);
			this.drarinixTitleLabel31.TabIndex = 12;
			this.drarinixTitleLabel31.UseAppStyling = false;
			// 
			// ultraTabPageControl32
			// 
			this.ultraTabPageControl32.Controls.Add(this.drarinixLinkLabel17);
			this.ultraTabPageControl32.Controls.Add(this.drarinixTabContentLabel32);
			this.ultraTabPageControl32.Controls.Add(this.drarinixTabHeaderLabel32);
			this.ultraTabPageControl32.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl32.Name = "ultraTabPageControl32";
			this.ultraTabPageControl32.Size = new System.Drawing.Size(458, 320);
			// 
			// drarinixLinkLabel17
			// 
			appearance7.BackColor = System.Drawing.Color.Transparent;
			this.drarinixLinkLabel17.Appearance = appearance7;
			this.drarinixLinkLabel17.Location = new System.Drawing.Point(15, 301);
			this.drarinixLinkLabel17.Name = "drarinixLinkLabel17";
			this.drarinixLinkLabel17.Size = new System.Drawing.Size(431, 14);
			this.drarinixLinkLabel17.TabIndex = 28;
			this.drarinixLinkLabel17.TabStop = true;
			this.drarinixLinkLabel17.UseAppStyling = false;
			this.drarinixLinkLabel17.Value = "For more information on EnSuite licensing, click <a href=\"http://www.vendor.example/E" +
    "nsuiteDesign2/OnlineHelp/Goto.aspx?page=En_EnsuiteLicense.htm\">here</a>";
			// 
			// drarinixTabContentLabel32
			// 
			this.drarinixTabContentLabel32.Controls.Add(this.drarinixTab32Label2);
			this.drarinixTabContentLabel32.Controls.Add(this.drarinixTab32Label1);
			this.drarinixTabContentLabel32.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.drarinixTabContentLabel32.Location = new System.Drawing.Point(0, 78);
			this.drarinixTabContentLabel32.Name = "drarinixTabContentLabel32";
			this.drarinixTabContentLabel32.Size = new System.Drawing.Size(458, 242);
			this.drarinixTabContentLabel32.TabIndex = 7;
			// 
			// drarinixTab32Label2
			// 
			appearance8.BackColor = System.Drawing.Color.Transparent;
			appearance8.TextVAlignAsString = "Middle";
			this.drarinixTab32Label2.Appearance = appearance8;
			this.drarinixTab32Label2.Location = new System.Drawing.Point(15, 129);
			this.drarinixTab32Label2.Name = "drarinixTab32Label2";
			this.drarinixTab32Label2.Size = new System.Drawing.Size(442, 17);
			this.drarinixTab32Label2.TabIndex = 12;
			this.drarinixTab32Label2.Text = "You will receive response from sales department in 1 to 2 business days.";
			this.drarinixTab32Label2.UseAppStyling = false;
			// 
			// drarinixTab32Label1
			// 
			appearance9.BackColor = System.Drawing.Color.Transparent;
			appearance9.TextVAlignAsString = "Middle";
			this.drarinixTab32Label1.Appearance = appearance9;
			this.drarinixTab32Label1.Location = new System.Drawing.Point(15, 78);
			this.drarinixTab32Label1.Name = "drarinixTab32Label1";
			this.drarinixTab32Label1.Size = new System.Drawing.Size(415, 45);
			this.drarinixTab32Label1.TabIndex = 11;
			this.drarinixTab32Label1.Text = "Your subscription renewal request  has been successfully sent to sales department" +
    ".";
			this.drarinixTab32Label1.UseAppStyling = false;
			// 
			// drarinixTabHeaderLabel32
			// 
			this.drarinixTabHeaderLabel32.Controls.Add(this.pictureBox32);
			this.drarinixTabHeaderLabel32.Controls.Add(this.drarinixTitleLabel32);
			this.drarinixTabHeaderLabel32.Dock = System.Windows.Forms.DockStyle.Top;
			this.drarinixTabHeaderLabel32.Location = new System.Drawing.Point(0, 0);
			this.drarinixTabHeaderLabel32.Name = "drarinixTabHeaderLabel32";
			this.drarinixTabHeaderLabel32.Size = new System.Drawing.Size(458, 75);
			this.drarinixTabHeaderLabel32.TabIndex = 6;
			// 
			// pictureBox32
			// 
			this.pictureBox32.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox32.Image")));
			this.pictureBox32.Location = new System.Drawing.Point(1, 7);
			this.pictureBox32.Name = "pictureBox32";
			this.pictureBox32.Size = new System.Drawing.Size(60, 60);
			this.pictureBox32.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox32.TabIndex = 7;
			this.pictureBox32.TabStop = false;
			// 
			// drarinixTitleLabel32
			// 
			appearance10.BackColor = System.Drawing.Color.Transparent;
			appearance10.ForeColor = System.Drawing.Color.DimGray;
			appearance10.TextVAlignAsString = "Middle";
			this.drarinixTitleLabel32.Appearance = appearance10;
			this.drarinixTitleLabel32.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixTitleLabel32.Location = new System.Drawing.Point(66, 15);
			this.drarinixTitleLabel32.Name = "drarinixTitleLabel32";
			this.drarinixTitleLabel32.Size = new System.Drawing.Size(385, 45);
			this.drarinixTitleLabel32.TabIndex = 12;
			this.drarinixTitleLabel32.UseAppStyling = false;
			// 
			// ultraTabPageControl33
			// 
			this.ultraTabPageControl33.Controls.Add(this.drarinixTab30LinkLabel2);
			this.ultraTabPageControl33.Controls.Add(this.drarinixTab33LinkLabel);
			this.ultraTabPageControl33.Controls.Add(this.drarinixLinkLabel16);
			this.ultraTabPageControl33.Controls.Add(this.drarinixTabContentLabel33);
			this.ultraTabPageControl33.Controls.Add(this.drarinixTabHeaderLabel33);
			this.ultraTabPageControl33.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl33.Name = "ultraTabPageControl33";
			this.ultraTabPageControl33.Size = new System.Drawing.Size(458, 320);
			// 
			// drarinixTab30LinkLabel2
			// 
			this.drarinixTab30LinkLabel2.Location = new System.Drawing.Point(15, 275);
			this.drarinixTab30LinkLabel2.Name = "drarinixTab30LinkLabel2";
			this.drarinixTab30LinkLabel2.Size = new System.Drawing.Size(268, 20);
			this.drarinixTab30LinkLabel2.TabIndex = 30;
			this.drarinixTab30LinkLabel2.TabStop = true;
			this.drarinixTab30LinkLabel2.Value = "Click <span style=\"font-weight:bold;\">Close </span>to exit troubleshooting wizard";
			// 
			// drarinixTab33LinkLabel
			// 
			this.drarinixTab33LinkLabel.Location = new System.Drawing.Point(40, 208);
			this.drarinixTab33LinkLabel.Name = "drarinixTab33LinkLabel";
			this.drarinixTab33LinkLabel.Size = new System.Drawing.Size(325, 37);
			this.drarinixTab33LinkLabel.TabIndex = 29;
			this.drarinixTab33LinkLabel.TabStop = true;
			this.drarinixTab33LinkLabel.Value = "1. Make sure system time and date are actual.<br/>" +
				"2. Click <span style=\"font-weight:bold;\">Next</span> and follow prompts.<br/>";
			// 
			// drarinixLinkLabel16
			// 
			appearance11.BackColor = System.Drawing.Color.Transparent;
			this.drarinixLinkLabel16.Appearance = appearance11;
			this.drarinixLinkLabel16.Location = new System.Drawing.Point(15, 301);
			this.drarinixLinkLabel16.Name = "drarinixLinkLabel16";
			this.drarinixLinkLabel16.Size = new System.Drawing.Size(431, 14);
			this.drarinixLinkLabel16.TabIndex = 28;
			this.drarinixLinkLabel16.TabStop = true;
			this.drarinixLinkLabel16.UseAppStyling = false;
			this.drarinixLinkLabel16.Value = "For more information on EnSuite licensing, click <a href=\"http://www.vendor.example/E" +
    "nsuiteDesign2/OnlineHelp/Goto.aspx?page=En_EnsuiteLicense.htm\">here</a>";
			// 
			// drarinixTabContentLabel33
			// 
			this.drarinixTabContentLabel33.Controls.Add(this.drarinixLabel113);
			this.drarinixTabContentLabel33.Controls.Add(this.drarinixLabel115);
			this.drarinixTabContentLabel33.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.drarinixTabContentLabel33.Location = new System.Drawing.Point(0, 78);
			this.drarinixTabContentLabel33.Name = "drarinixTabContentLabel33";
			this.drarinixTabContentLabel33.Size = new System.Drawing.Size(458, 242);
			this.drarinixTabContentLabel33.TabIndex = 7;
			// 
			// drarinixLabel113
			// 
			appearance12.BackColor = System.Drawing.Color.Transparent;
			appearance12.TextVAlignAsString = "Middle";
			this.drarinixLabel113.Appearance = appearance12;
			this.drarinixLabel113.Location = new System.Drawing.Point(15, 107);
			this.drarinixLabel113.Name = "drarinixLabel113";
			this.drarinixLabel113.Size = new System.Drawing.Size(176, 17);
			this.drarinixLabel113.TabIndex = 18;
			this.drarinixLabel113.Text = "To enable EnSuite,";
			this.drarinixLabel113.UseAppStyling = false;
			// 
			// drarinixLabel115
			// 
			appearance13.BackColor = System.Drawing.Color.Transparent;
			appearance13.TextVAlignAsString = "Middle";
			this.drarinixLabel115.Appearance = appearance13;
			this.drarinixLabel115.Location = new System.Drawing.Point(15, 8);
			this.drarinixLabel115.Name = "drarinixLabel115";
			this.drarinixLabel115.Size = new System.Drawing.Size(423, 34);
			this.drarinixLabel115.TabIndex = 16;
			this.drarinixLabel115.Text = "You have active subscription. But your system time has been modified. This will n" +
    "ot allow EnSuite to work.";
			this.drarinixLabel115.UseAppStyling = false;
			// 
			// drarinixTabHeaderLabel33
			// 
			this.drarinixTabHeaderLabel33.Controls.Add(this.pictureBox33);
			this.drarinixTabHeaderLabel33.Controls.Add(this.drarinixTitleLabel33);
			this.drarinixTabHeaderLabel33.Dock = System.Windows.Forms.DockStyle.Top;
			this.drarinixTabHeaderLabel33.Location = new System.Drawing.Point(0, 0);
			this.drarinixTabHeaderLabel33.Name = "drarinixTabHeaderLabel33";
			this.drarinixTabHeaderLabel33.Size = new System.Drawing.Size(458, 75);
			this.drarinixTabHeaderLabel33.TabIndex = 6;
			// 
			// pictureBox33
			// 
			this.pictureBox33.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox33.Image")));
			this.pictureBox33.Location = new System.Drawing.Point(1, 7);
			this.pictureBox33.Name = "pictureBox33";
			this.pictureBox33.Size = new System.Drawing.Size(60, 60);
			this.pictureBox33.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox33.TabIndex = 6;
			this.pictureBox33.TabStop = false;
			// 
			// drarinixTitleLabel33
			// 
			appearance14.BackColor = System.Drawing.Color.Transparent;
			appearance14.ForeColor = System.Drawing.Color.DimGray;
			appearance14.TextVAlignAsString = "Middle";
			this.drarinixTitleLabel33.Appearance = appearance14;
			this.drarinixTitleLabel33.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixTitleLabel33.Location = new System.Drawing.Point(66, 15);
			this.drarinixTitleLabel33.Name = "drarinixTitleLabel33";
			this.drarinixTitleLabel33.Size = new System.Drawing.Size(385, 45);
			this.drarinixTitleLabel33.TabIndex = 12;
			this.drarinixTitleLabel33.UseAppStyling = false;
			// 
			// ultraTabPageControl34
			// 
			this.ultraTabPageControl34.Controls.Add(this.drarinixTab34LinkLabel);
			this.ultraTabPageControl34.Controls.Add(this.drarinixLinkLabel15);
			this.ultraTabPageControl34.Controls.Add(this.drarinixTabContentLabel34);
			this.ultraTabPageControl34.Controls.Add(this.drarinixTabHeaderLabel34);
			this.ultraTabPageControl34.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl34.Name = "ultraTabPageControl34";
			this.ultraTabPageControl34.Size = new System.Drawing.Size(458, 320);
			// 
			// drarinixTab34LinkLabel
			// 
			this.drarinixTab34LinkLabel.Location = new System.Drawing.Point(15, 247);
			this.drarinixTab34LinkLabel.Name = "drarinixTab34LinkLabel";
			this.drarinixTab34LinkLabel.Size = new System.Drawing.Size(318, 48);
			this.drarinixTab34LinkLabel.TabIndex = 31;
			this.drarinixTab34LinkLabel.TabStop = true;
			this.drarinixTab34LinkLabel.Value = "Click <span style=\"font-weight:bold;\">Next</span> to display license information<br/>" +
    "<br/>Click <span style=\"font-weight:bold;\">Close&edsp;</span> to continue working with" +
    " EnSuite<br/><br/>";
			// 
			// drarinixLinkLabel15
			// 
			appearance15.BackColor = System.Drawing.Color.Transparent;
			this.drarinixLinkLabel15.Appearance = appearance15;
			this.drarinixLinkLabel15.Location = new System.Drawing.Point(15, 301);
			this.drarinixLinkLabel15.Name = "drarinixLinkLabel15";
			this.drarinixLinkLabel15.Size = new System.Drawing.Size(431, 14);
			this.drarinixLinkLabel15.TabIndex = 28;
			this.drarinixLinkLabel15.TabStop = true;
			this.drarinixLinkLabel15.UseAppStyling = false;
			this.drarinixLinkLabel15.Value = "For more information on EnSuite licensing, click <a href=\"http://www.vendor.example/E" +
    "nsuiteDesign2/OnlineHelp/Goto.aspx?page=En_EnsuiteLicense.htm\">here</a>";
			// 
			// drarinixTabContentLabel34
			// 
			this.drarinixTabContentLabel34.Controls.Add(this.drarinixLabel129);
			this.drarinixTabContentLabel34.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.drarinixTabContentLabel34.Location = new System.Drawing.Point(0, 78);
			this.drarinixTabContentLabel34.Name = "drarinixTabContentLabel34";
			this.drarinixTabContentLabel34.Size = new System.Drawing.Size(458, 242);
			this.drarinixTabContentLabel34.TabIndex = 5;
			// 
			// drarinixLabel129
			// 
			appearance16.BackColor = System.Drawing.Color.Transparent;
			appearance16.TextVAlignAsString = "Middle";
			this.drarinixLabel129.Appearance = appearance16;
			this.drarinixLabel129.Location = new System.Drawing.Point(15, 68);
			this.drarinixLabel129.Name = "drarinixLabel129";
			this.drarinixLabel129.Size = new System.Drawing.Size(286, 17);
			this.drarinixLabel129.TabIndex = 22;
			this.drarinixLabel129.Text = "EnSuite is enabled sucessfully.";
			this.drarinixLabel129.UseAppStyling = false;
			// 
			// drarinixTabHeaderLabel34
			// 
			this.drarinixTabHeaderLabel34.Controls.Add(this.pictureBox34);
			this.drarinixTabHeaderLabel34.Controls.Add(this.drarinixTitleLabel34);
			this.drarinixTabHeaderLabel34.Dock = System.Windows.Forms.DockStyle.Top;
			this.drarinixTabHeaderLabel34.Location = new System.Drawing.Point(0, 0);
			this.drarinixTabHeaderLabel34.Name = "drarinixTabHeaderLabel34";
			this.drarinixTabHeaderLabel34.Size = new System.Drawing.Size(458, 75);
			this.drarinixTabHeaderLabel34.TabIndex = 4;
			// 
			// pictureBox34
			// 
			this.pictureBox34.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox34.Image")));
			this.pictureBox34.Location = new System.Drawing.Point(1, 7);
			this.pictureBox34.Name = "pictureBox34";
			this.pictureBox34.Size = new System.Drawing.Size(60, 60);
			this.pictureBox34.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox34.TabIndex = 7;
			this.pictureBox34.TabStop = false;
			// 
			// drarinixTitleLabel34
			// 
			appearance17.BackColor = System.Drawing.Color.Transparent;
			appearance17.ForeColor = System.Drawing.Color.DimGray;
			appearance17.TextVAlignAsString = "Middle";
			this.drarinixTitleLabel34.Appearance = appearance17;
			this.drarinixTitleLabel34.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixTitleLabel34.Location = new System.Drawing.Point(66, 15);
			this.drarinixTitleLabel34.Name = "drarinixTitleLabel34";
			this.drarinixTitleLabel34.Size = new System.Drawing.Size(385, 45);
			this.drarinixTitleLabel34.TabIndex = 12;
			this.drarinixTitleLabel34.UseAppStyling = false;
			// 
			// ultraTabPageControl35
			// 
			this.ultraTabPageControl35.Controls.Add(this.drarinixTab35ExpireDateLabel);
			this.ultraTabPageControl35.Controls.Add(this.drarinixTab35LinkLabel);
			this.ultraTabPageControl35.Controls.Add(this.drarinixLinkLabel42);
			this.ultraTabPageControl35.Controls.Add(this.drarinixTabContentLabel35);
			this.ultraTabPageControl35.Controls.Add(this.drarinixTabHeaderLabel35);
			this.ultraTabPageControl35.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl35.Name = "ultraTabPageControl35";
			this.ultraTabPageControl35.Size = new System.Drawing.Size(458, 320);
			// 
			// drarinixTab35ExpireDateLabel
			// 
			appearance18.BackColor = System.Drawing.Color.Transparent;
			appearance18.TextVAlignAsString = "Middle";
			this.drarinixTab35ExpireDateLabel.Appearance = appearance18;
			this.drarinixTab35ExpireDateLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixTab35ExpireDateLabel.Location = new System.Drawing.Point(183, 89);
			this.drarinixTab35ExpireDateLabel.Name = "drarinixTab35ExpireDateLabel";
			this.drarinixTab35ExpireDateLabel.Size = new System.Drawing.Size(106, 17);
			this.drarinixTab35ExpireDateLabel.TabIndex = 22;
			this.drarinixTab35ExpireDateLabel.Text = "Date";
			this.drarinixTab35ExpireDateLabel.UseAppStyling = false;
			// 
			// drarinixTab35LinkLabel
			// 
			this.drarinixTab35LinkLabel.Location = new System.Drawing.Point(15, 276);
			this.drarinixTab35LinkLabel.Name = "drarinixTab35LinkLabel";
			this.drarinixTab35LinkLabel.Size = new System.Drawing.Size(318, 19);
			this.drarinixTab35LinkLabel.TabIndex = 32;
			this.drarinixTab35LinkLabel.TabStop = true;
			this.drarinixTab35LinkLabel.Value = "Click <span style=\"font-weight:bold;\">close </span>to continue working with the p" +
    "roduct.<br/><br/>";
			// 
			// drarinixLinkLabel42
			// 
			appearance19.BackColor = System.Drawing.Color.Transparent;
			this.drarinixLinkLabel42.Appearance = appearance19;
			this.drarinixLinkLabel42.Location = new System.Drawing.Point(15, 301);
			this.drarinixLinkLabel42.Name = "drarinixLinkLabel42";
			this.drarinixLinkLabel42.Size = new System.Drawing.Size(431, 14);
			this.drarinixLinkLabel42.TabIndex = 28;
			this.drarinixLinkLabel42.TabStop = true;
			this.drarinixLinkLabel42.UseAppStyling = false;
			this.drarinixLinkLabel42.Value = "For more information on EnSuite licensing, click <a href=\"http://www.vendor.example/E" +
    "nsuiteDesign2/OnlineHelp/Goto.aspx?page=En_EnsuiteLicense.htm\">here</a>";
			// 
			// drarinixTabContentLabel35
			// 
			this.drarinixTabContentLabel35.Controls.Add(this.drarinixLabel142);
			this.drarinixTabContentLabel35.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.drarinixTabContentLabel35.Location = new System.Drawing.Point(0, 78);
			this.drarinixTabContentLabel35.Name = "drarinixTabContentLabel35";
			this.drarinixTabContentLabel35.Size = new System.Drawing.Size(458, 242);
			this.drarinixTabContentLabel35.TabIndex = 9;
			// 
			// drarinixLabel142
			// 
			appearance20.BackColor = System.Drawing.Color.Transparent;
			appearance20.TextVAlignAsString = "Middle";
			this.drarinixLabel142.Appearance = appearance20;
			this.drarinixLabel142.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixLabel142.Location = new System.Drawing.Point(15, 11);
			this.drarinixLabel142.Name = "drarinixLabel142";
			this.drarinixLabel142.Size = new System.Drawing.Size(174, 17);
			this.drarinixLabel142.TabIndex = 16;
			this.drarinixLabel142.Text = "Your demo license will expire on :";
			this.drarinixLabel142.UseAppStyling = false;
			// 
			// drarinixTabHeaderLabel35
			// 
			this.drarinixTabHeaderLabel35.Controls.Add(this.pictureBox35);
			this.drarinixTabHeaderLabel35.Controls.Add(this.drarinixTitleLabel35);
			this.drarinixTabHeaderLabel35.Dock = System.Windows.Forms.DockStyle.Top;
			this.drarinixTabHeaderLabel35.Location = new System.Drawing.Point(0, 0);
			this.drarinixTabHeaderLabel35.Name = "drarinixTabHeaderLabel35";
			this.drarinixTabHeaderLabel35.Size = new System.Drawing.Size(458, 75);
			this.drarinixTabHeaderLabel35.TabIndex = 8;
			// 
			// pictureBox35
			// 
			this.pictureBox35.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox35.Image")));
			this.pictureBox35.Location = new System.Drawing.Point(1, 7);
			this.pictureBox35.Name = "pictureBox35";
			this.pictureBox35.Size = new System.Drawing.Size(60, 60);
			this.pictureBox35.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox35.TabIndex = 6;
			this.pictureBox35.TabStop = false;
			// 
			// drarinixTitleLabel35
			// 
			appearance21.BackColor = System.Drawing.Color.Transparent;
			appearance21.ForeColor = System.Drawing.Color.DimGray;
			appearance21.TextVAlignAsString = "Middle";
			this.drarinixTitleLabel35.Appearance = appearance21;
			this.drarinixTitleLabel35.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixTitleLabel35.Location = new System.Drawing.Point(66, 15);
			this.drarinixTitleLabel35.Name = "drarinixTitleLabel35";
			this.drarinixTitleLabel35.Size = new System.Drawing.Size(385, 45);
			this.drarinixTitleLabel35.TabIndex = 12;
			this.drarinixTitleLabel35.UseAppStyling = false;
			// 
			// ultraTabPageControl36
			// 
			this.ultraTabPageControl36.Controls.Add(this.drarinixTab36ExpireDateLabel);
			this.ultraTabPageControl36.Controls.Add(this.drarinixTab36LinkLabel);
			this.ultraTabPageControl36.Controls.Add(this.drarinixLinkLabel3);
			this.ultraTabPageControl36.Controls.Add(this.drarinixLabel27);
			this.ultraTabPageControl36.Controls.Add(this.drarinixLabel26);
			this.ultraTabPageControl36.Controls.Add(this.drarinixTabContentLabel36);
			this.ultraTabPageControl36.Controls.Add(this.drarinixTabHeaderLabel36);
			this.ultraTabPageControl36.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl36.Name = "ultraTabPageControl36";
			this.ultraTabPageControl36.Size = new System.Drawing.Size(458, 320);
			// 
			// drarinixTab36ExpireDateLabel
			// 
			appearance22.BackColor = System.Drawing.Color.Transparent;
			appearance22.TextVAlignAsString = "Middle";
			this.drarinixTab36ExpireDateLabel.Appearance = appearance22;
			this.drarinixTab36ExpireDateLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixTab36ExpireDateLabel.Location = new System.Drawing.Point(194, 89);
			this.drarinixTab36ExpireDateLabel.Name = "drarinixTab36ExpireDateLabel";
			this.drarinixTab36ExpireDateLabel.Size = new System.Drawing.Size(106, 17);
			this.drarinixTab36ExpireDateLabel.TabIndex = 22;
			this.drarinixTab36ExpireDateLabel.Text = "Date";
			this.drarinixTab36ExpireDateLabel.UseAppStyling = false;
			// 
			// drarinixTab36LinkLabel
			// 
			this.drarinixTab36LinkLabel.Location = new System.Drawing.Point(15, 276);
			this.drarinixTab36LinkLabel.Name = "drarinixTab36LinkLabel";
			this.drarinixTab36LinkLabel.Size = new System.Drawing.Size(318, 19);
			this.drarinixTab36LinkLabel.TabIndex = 33;
			this.drarinixTab36LinkLabel.TabStop = true;
			this.drarinixTab36LinkLabel.Value = "Click <span style=\"font-weight:bold;\">close </span>to continue working with the p" +
    "roduct.<br/><br/>";
			// 
			// drarinixLinkLabel3
			// 
			appearance23.BackColor = System.Drawing.Color.Transparent;
			this.drarinixLinkLabel3.Appearance = appearance23;
			this.drarinixLinkLabel3.Location = new System.Drawing.Point(15, 301);
			this.drarinixLinkLabel3.Name = "drarinixLinkLabel3";
			this.drarinixLinkLabel3.Size = new System.Drawing.Size(431, 14);
			this.drarinixLinkLabel3.TabIndex = 28;
			this.drarinixLinkLabel3.TabStop = true;
			this.drarinixLinkLabel3.UseAppStyling = false;
			this.drarinixLinkLabel3.Value = "For more information on EnSuite licensing, click <a href=\"http://www.vendor.example/E" +
    "nsuiteDesign2/OnlineHelp/Goto.aspx?page=En_EnsuiteLicense.htm\">here</a>";
			// 
			// drarinixLabel27
			// 
			appearance24.BackColor = System.Drawing.Color.Transparent;
			appearance24.TextVAlignAsString = "Middle";
			this.drarinixLabel27.Appearance = appearance24;
			this.drarinixLabel27.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixLabel27.Location = new System.Drawing.Point(15, 180);
			this.drarinixLabel27.Name = "drarinixLabel27";
			this.drarinixLabel27.Size = new System.Drawing.Size(436, 59);
			this.drarinixLabel27.TabIndex = 18;
			this.drarinixLabel27.Text = resources.GetString("drarinixLabel27.Text");
			this.drarinixLabel27.UseAppStyling = false;
			// 
			// drarinixLabel26
			// 
			appearance25.BackColor = System.Drawing.Color.Transparent;
			appearance25.TextVAlignAsString = "Middle";
			this.drarinixLabel26.Appearance = appearance25;
			this.drarinixLabel26.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixLabel26.Location = new System.Drawing.Point(15, 126);
			this.drarinixLabel26.Name = "drarinixLabel26";
			this.drarinixLabel26.Size = new System.Drawing.Size(436, 48);
			this.drarinixLabel26.TabIndex = 17;
			this.drarinixLabel26.Text = resources.GetString("drarinixLabel26.Text");
			this.drarinixLabel26.UseAppStyling = false;
			// 
			// drarinixTabContentLabel36
			// 
			this.drarinixTabContentLabel36.Controls.Add(this.drarinixLabel159);
			this.drarinixTabContentLabel36.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.drarinixTabContentLabel36.Location = new System.Drawing.Point(0, 78);
			this.drarinixTabContentLabel36.Name = "drarinixTabContentLabel36";
			this.drarinixTabContentLabel36.Size = new System.Drawing.Size(458, 242);
			this.drarinixTabContentLabel36.TabIndex = 9;
			// 
			// drarinixLabel159
			// 
			appearance26.BackColor = System.Drawing.Color.Transparent;
			appearance26.TextVAlignAsString = "Middle";
			this.drarinixLabel159.Appearance = appearance26;
			this.drarinixLabel159.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixLabel159.Location = new System.Drawing.Point(15, 11);
			this.drarinixLabel159.Name = "drarinixLabel159";
			this.drarinixLabel159.Size = new System.Drawing.Size(184, 17);
			this.drarinixLabel159.TabIndex = 16;
			this.drarinixLabel159.Text = "Your interim license will expire on :";
			this.drarinixLabel159.UseAppStyling = false;
			// 
			// drarinixTabHeaderLabel36
			// 
			this.drarinixTabHeaderLabel36.Controls.Add(this.pictureBox36);
			this.drarinixTabHeaderLabel36.Controls.Add(this.drarinixTitleLabel36);
			this.drarinixTabHeaderLabel36.Dock = System.Windows.Forms.DockStyle.Top;
			this.drarinixTabHeaderLabel36.Location = new System.Drawing.Point(0, 0);
			this.drarinixTabHeaderLabel36.Name = "drarinixTabHeaderLabel36";
			this.drarinixTabHeaderLabel36.Size = new System.Drawing.Size(458, 75);
			this.drarinixTabHeaderLabel36.TabIndex = 8;
			// 
			// pictureBox36
			// 
			this.pictureBox36.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox36.Image")));
			this.pictureBox36.Location = new System.Drawing.Point(1, 7);
			this.pictureBox36.Name = "pictureBox36";
			this.pictureBox36.Size = new System.Drawing.Size(60, 60);
			this.pictureBox36.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox36.TabIndex = 6;
			this.pictureBox36.TabStop = false;
			// 
			// drarinixTitleLabel36
			// 
			appearance27.BackColor = System.Drawing.Color.Transparent;
			appearance27.ForeColor = System.Drawing.Color.DimGray;
			appearance27.TextVAlignAsString = "Middle";
			this.drarinixTitleLabel36.Appearance = appearance27;
			this.drarinixTitleLabel36.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixTitleLabel36.Location = new System.Drawing.Point(66, 15);
			this.drarinixTitleLabel36.Name = "drarinixTitleLabel36";
			this.drarinixTitleLabel36.Size = new System.Drawing.Size(385, 45);
			this.drarinixTitleLabel36.TabIndex = 12;
			this.drarinixTitleLabel36.UseAppStyling = false;
			// 
			// ultraTabPageControl37
			// 
			this.ultraTabPageControl37.Controls.Add(this.drarinixLinkLabel14);
			this.ultraTabPageControl37.Controls.Add(this.drarinixTabContentLabel37);
			this.ultraTabPageControl37.Controls.Add(this.drarinixTabHeaderLabel37);
			this.ultraTabPageControl37.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl37.Name = "ultraTabPageControl37";
			this.ultraTabPageControl37.Size = new System.Drawing.Size(458, 320);
			// 
			// drarinixLinkLabel14
			// 
			appearance28.BackColor = System.Drawing.Color.Transparent;
			this.drarinixLinkLabel14.Appearance = appearance28;
			this.drarinixLinkLabel14.Location = new System.Drawing.Point(15, 301);
			this.drarinixLinkLabel14.Name = "drarinixLinkLabel14";
			this.drarinixLinkLabel14.Size = new System.Drawing.Size(431, 14);
			this.drarinixLinkLabel14.TabIndex = 28;
			this.drarinixLinkLabel14.TabStop = true;
			this.drarinixLinkLabel14.UseAppStyling = false;
			this.drarinixLinkLabel14.Value = "For more information on EnSuite licensing, click <a href=\"http://www.vendor.example/E" +
    "nsuiteDesign2/OnlineHelp/Goto.aspx?page=En_EnsuiteLicense.htm\">here</a>";
			// 
			// drarinixTabContentLabel37
			// 
			this.drarinixTabContentLabel37.Controls.Add(this.drarinixLabel170);
			this.drarinixTabContentLabel37.Controls.Add(this.drarinixLabel171);
			this.drarinixTabContentLabel37.Controls.Add(this.drarinixLabel172);
			this.drarinixTabContentLabel37.Controls.Add(this.drarinixLabel173);
			this.drarinixTabContentLabel37.Controls.Add(this.drarinixLabel174);
			this.drarinixTabContentLabel37.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.drarinixTabContentLabel37.Location = new System.Drawing.Point(0, 78);
			this.drarinixTabContentLabel37.Name = "drarinixTabContentLabel37";
			this.drarinixTabContentLabel37.Size = new System.Drawing.Size(458, 242);
			this.drarinixTabContentLabel37.TabIndex = 9;
			// 
			// drarinixLabel170
			// 
			appearance29.BackColor = System.Drawing.Color.Transparent;
			appearance29.TextVAlignAsString = "Middle";
			this.drarinixLabel170.Appearance = appearance29;
			this.drarinixLabel170.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixLabel170.Location = new System.Drawing.Point(48, 197);
			this.drarinixLabel170.Name = "drarinixLabel170";
			this.drarinixLabel170.Size = new System.Drawing.Size(253, 17);
			this.drarinixLabel170.TabIndex = 22;
			this.drarinixLabel170.Text = "3. There is a problem with your local network.";
			this.drarinixLabel170.UseAppStyling = false;
			// 
			// drarinixLabel171
			// 
			appearance30.BackColor = System.Drawing.Color.Transparent;
			appearance30.TextVAlignAsString = "Middle";
			this.drarinixLabel171.Appearance = appearance30;
			this.drarinixLabel171.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixLabel171.Location = new System.Drawing.Point(48, 177);
			this.drarinixLabel171.Name = "drarinixLabel171";
			this.drarinixLabel171.Size = new System.Drawing.Size(205, 17);
			this.drarinixLabel171.TabIndex = 20;
			this.drarinixLabel171.Text = "2. There is a problem with firewall, etc.";
			this.drarinixLabel171.UseAppStyling = false;
			// 
			// drarinixLabel172
			// 
			appearance31.BackColor = System.Drawing.Color.Transparent;
			appearance31.TextVAlignAsString = "Middle";
			this.drarinixLabel172.Appearance = appearance31;
			this.drarinixLabel172.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixLabel172.Location = new System.Drawing.Point(48, 159);
			this.drarinixLabel172.Name = "drarinixLabel172";
			this.drarinixLabel172.Size = new System.Drawing.Size(262, 17);
			this.drarinixLabel172.TabIndex = 19;
			this.drarinixLabel172.Text = "1. There is no connection to internet.";
			this.drarinixLabel172.UseAppStyling = false;
			// 
			// drarinixLabel173
			// 
			appearance32.BackColor = System.Drawing.Color.Transparent;
			appearance32.TextVAlignAsString = "Middle";
			this.drarinixLabel173.Appearance = appearance32;
			this.drarinixLabel173.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixLabel173.Location = new System.Drawing.Point(15, 136);
			this.drarinixLabel173.Name = "drarinixLabel173";
			this.drarinixLabel173.Size = new System.Drawing.Size(107, 17);
			this.drarinixLabel173.TabIndex = 18;
			this.drarinixLabel173.Text = "Possible causes:";
			this.drarinixLabel173.UseAppStyling = false;
			// 
			// drarinixLabel174
			// 
			appearance33.BackColor = System.Drawing.Color.Transparent;
			appearance33.TextVAlignAsString = "Middle";
			this.drarinixLabel174.Appearance = appearance33;
			this.drarinixLabel174.Location = new System.Drawing.Point(15, 43);
			this.drarinixLabel174.Name = "drarinixLabel174";
			this.drarinixLabel174.Size = new System.Drawing.Size(203, 22);
			this.drarinixLabel174.TabIndex = 16;
			this.drarinixLabel174.Text = "Unable to connect to server.";
			this.drarinixLabel174.UseAppStyling = false;
			// 
			// drarinixTabHeaderLabel37
			// 
			this.drarinixTabHeaderLabel37.Controls.Add(this.pictureBox37);
			this.drarinixTabHeaderLabel37.Controls.Add(this.drarinixTitleLabel37);
			this.drarinixTabHeaderLabel37.Dock = System.Windows.Forms.DockStyle.Top;
			this.drarinixTabHeaderLabel37.Location = new System.Drawing.Point(0, 0);
			this.drarinixTabHeaderLabel37.Name = "drarinixTabHeaderLabel37";
			this.drarinixTabHeaderLabel37.Size = new System.Drawing.Size(458, 75);
			this.drarinixTabHeaderLabel37.TabIndex = 8;
			// 
			// pictureBox37
			// 
			this.pictureBox37.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox37.Image")));
			this.pictureBox37.Location = new System.Drawing.Point(1, 7);
			this.pictureBox37.Name = "pictureBox37";
			this.pictureBox37.Size = new System.Drawing.Size(60, 60);
			this.pictureBox37.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox37.TabIndex = 6;
			this.pictureBox37.TabStop = false;
			// 
			// drarinixTitleLabel37
			// 
			appearance34.BackColor = System.Drawing.Color.Transparent;
			appearance34.ForeColor = System.Drawing.Color.DimGray;
			appearance34.TextVAlignAsString = "Middle";
			this.drarinixTitleLabel37.Appearance = appearance34;
			this.drarinixTitleLabel37.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixTitleLabel37.Location = new System.Drawing.Point(66, 15);
			this.drarinixTitleLabel37.Name = "drarinixTitleLabel37";
			this.drarinixTitleLabel37.Size = new System.Drawing.Size(385, 45);
			this.drarinixTitleLabel37.TabIndex = 12;
			this.drarinixTitleLabel37.UseAppStyling = false;
			// 
			// ultraTabPageControl38
			// 
			this.ultraTabPageControl38.Controls.Add(this.drarinixTabContentLabel38);
			this.ultraTabPageControl38.Controls.Add(this.drarinixTabHeaderLabel38);
			this.ultraTabPageControl38.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl38.Name = "ultraTabPageControl38";
			this.ultraTabPageControl38.Size = new System.Drawing.Size(458, 320);
			// 
			// drarinixTabContentLabel38
			// 
			this.drarinixTabContentLabel38.Controls.Add(this.drarinixTab38RichTextBox);
			this.drarinixTabContentLabel38.Controls.Add(this.drarinixLabel183);
			this.drarinixTabContentLabel38.Controls.Add(this.drarinixLabel184);
			this.drarinixTabContentLabel38.Controls.Add(this.drarinixLabel186);
			this.drarinixTabContentLabel38.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.drarinixTabContentLabel38.Location = new System.Drawing.Point(0, 78);
			this.drarinixTabContentLabel38.Name = "drarinixTabContentLabel38";
			this.drarinixTabContentLabel38.Size = new System.Drawing.Size(458, 242);
			this.drarinixTabContentLabel38.TabIndex = 9;
			// 
			// drarinixTab38RichTextBox
			// 
			this.drarinixTab38RichTextBox.AutoWordSelection = true;
			this.drarinixTab38RichTextBox.BackColor = System.Drawing.Color.White;
			this.drarinixTab38RichTextBox.Location = new System.Drawing.Point(15, 29);
			this.drarinixTab38RichTextBox.Name = "drarinixTab38RichTextBox";
			this.drarinixTab38RichTextBox.NullText = "";
			this.drarinixTab38RichTextBox.ReadOnly = true;
			this.drarinixTab38RichTextBox.SelectionAlignment = DRARINIX.LorlaLio.DRARINIXRichTextBox.TextAlign.Justify;
			this.drarinixTab38RichTextBox.Size = new System.Drawing.Size(429, 173);
			this.drarinixTab38RichTextBox.TabIndex = 31;
			this.drarinixTab38RichTextBox.Text = "";
			// 
			// drarinixLabel183
			// 
			appearance35.BackColor = System.Drawing.Color.Transparent;
			appearance35.ForeColor = System.Drawing.Color.Blue;
			appearance35.TextVAlignAsString = "Middle";
			this.drarinixLabel183.Appearance = appearance35;
			this.drarinixLabel183.Location = new System.Drawing.Point(15, 218);
			this.drarinixLabel183.Name = "drarinixLabel183";
			this.drarinixLabel183.Size = new System.Drawing.Size(368, 20);
			this.drarinixLabel183.TabIndex = 28;
		}
	}
}
