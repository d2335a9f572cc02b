namespace DRARINIX.DocumentManager
{
	partial class AboutApplication
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.PictureBox pictureBox;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel1;
		private System.Windows.Forms.Label m_lblBuildInfo;
		private System.Windows.Forms.Label lblLicense;
		private System.Windows.Forms.Label lblAddress;
		private System.Windows.Forms.Label lblCopyright;
		private System.Windows.Forms.Label m_lblVersionInfo;
		private DRARINIX.LorlaLio.DRARINIXLabel LicenseFromLbl;
		private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixOpenTKLinkLbl;

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutApplication));
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			this.drarinixLabel1 = new DRARINIX.LorlaLio.DRARINIXLabel();
			this.m_lblBuildInfo = new System.Windows.Forms.Label();
			this.lblLicense = new System.Windows.Forms.Label();
			this.lblAddress = new System.Windows.Forms.Label();
			this.lblCopyright = new System.Windows.Forms.Label();
			this.m_lblVersionInfo = new System.Windows.Forms.Label();
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.LicenseFromLbl = new DRARINIX.LorlaLio.DRARINIXLabel();
			this.drarinixOpenTKLinkLbl = new DRARINIX.LorlaLio.DRARINIXLinkLabel();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// drarinixLabel1
			// 
			appearance1.BackColor = System.Drawing.Color.White;
			appearance1.BorderColor = System.Drawing.Color.LightGray;
			appearance1.TextVAlignAsString = "Middle";
			this.drarinixLabel1.Appearance = appearance1;
			this.drarinixLabel1.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
			this.drarinixLabel1.Font = new System.Drawing.Font("Arial", 9.75F);
			this.drarinixLabel1.Location = new System.Drawing.Point(82, 105);
			this.drarinixLabel1.Margin = new System.Windows.Forms.Padding(2);
			this.drarinixLabel1.Name = "drarinixLabel1";
			this.drarinixLabel1.Size = new System.Drawing.Size(441, 118);
			this.drarinixLabel1.TabIndex = 40;
			this.drarinixLabel1.Text = resources.GetString("drarinixLabel1.Text");
			// 
			// m_lblBuildInfo
			// 
			this.m_lblBuildInfo.BackColor = System.Drawing.Color.Transparent;
			this.m_lblBuildInfo.Font = new System.Drawing.Font("Arial", 9.75F);
			this.m_lblBuildInfo.Location = new System.Drawing.Point(136, 37);
			this.m_lblBuildInfo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.m_lblBuildInfo.Name = "m_lblBuildInfo";
			this.m_lblBuildInfo.Size = new System.Drawing.Size(190, 15);
			this.m_lblBuildInfo.TabIndex = 39;
			this.m_lblBuildInfo.Text = "BuildInfo";
			this.m_lblBuildInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblLicense
			// 
			this.lblLicense.BackColor = System.Drawing.Color.Transparent;
			this.lblLicense.Font = new System.Drawing.Font("Arial", 9.75F);
			this.lblLicense.Location = new System.Drawing.Point(80, 79);
			this.lblLicense.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblLicense.Name = "lblLicense";
			this.lblLicense.Size = new System.Drawing.Size(122, 22);
			this.lblLicense.TabIndex = 38;
			this.lblLicense.Text = "License Agreement";
			this.lblLicense.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblAddress
			// 
			this.lblAddress.BackColor = System.Drawing.Color.Transparent;
			this.lblAddress.Font = new System.Drawing.Font("Arial", 9F);
			this.lblAddress.Location = new System.Drawing.Point(118, 280);
			this.lblAddress.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblAddress.Name = "lblAddress";
			this.lblAddress.Size = new System.Drawing.Size(367, 31);
			this.lblAddress.TabIndex = 37;
			this.lblAddress.Text = "Northwind Systems, Inc., 100 Example Street, Suite 1, Springfield, XX 0000" +
    "0, USA";
			this.lblAddress.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblCopyright
			// 
			this.lblCopyright.BackColor = System.Drawing.Color.Transparent;
			this.lblCopyright.Font = new System.Drawing.Font("Arial", 9F);
			this.lblCopyright.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.lblCopyright.Location = new System.Drawing.Point(83, 234);
			this.lblCopyright.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblCopyright.Name = "lblCopyright";
			this.lblCopyright.Size = new System.Drawing.Size(450, 24);
			this.lblCopyright.TabIndex = 36;
			this.lblCopyright.Text = "Copyright © 2025 by Northwind Systems, Inc., All rights reserved worldwide";
			this.lblCopyright.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblCopyright.UseCompatibleTextRendering = true;
			// 
			// m_lblVersionInfo
			// 
			this.m_lblVersionInfo.BackColor = System.Drawing.Color.Transparent;
			this.m_lblVersionInfo.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
			this.m_lblVersionInfo.Location = new System.Drawing.Point(136, 21);
			this.m_lblVersionInfo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.m_lblVersionInfo.Name = "m_lblVersionInfo";
			this.m_lblVersionInfo.Size = new System.Drawing.Size(190, 15);
			this.m_lblVersionInfo.TabIndex = 35;
			this.m_lblVersionInfo.Text = "VersionInfo";
			this.m_lblVersionInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pictureBox
			// 
			this.pictureBox.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox.Image = global::DRARINIX.DocumentManager.Properties.Resources.logo;
			this.pictureBox.Location = new System.Drawing.Point(82, 11);
			this.pictureBox.Margin = new System.Windows.Forms.Padding(2);
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.Size = new System.Drawing.Size(48, 52);
			this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox.TabIndex = 42;
			this.pictureBox.TabStop = false;
			// 
			// LicenseFromLbl
			// 
			appearance2.BackColor = System.Drawing.Color.Transparent;
			this.LicenseFromLbl.Appearance = appearance2;
			this.LicenseFromLbl.Font = new System.Drawing.Font("Arial", 9F);
			this.LicenseFromLbl.Location = new System.Drawing.Point(118, 260);
			this.LicenseFromLbl.Name = "LicenseFromLbl";
			this.LicenseFromLbl.Size = new System.Drawing.Size(441, 23);
			this.LicenseFromLbl.TabIndex = 43;
			// 
			// drarinixOpenTKLinkLbl
			// 
			appearance3.BackColor = System.Drawing.Color.Transparent;
			this.drarinixOpenTKLinkLbl.Appearance = appearance3;
			this.drarinixOpenTKLinkLbl.Location = new System.Drawing.Point(82, 303);
			this.drarinixOpenTKLinkLbl.Name = "drarinixOpenTKLinkLbl";
			this.drarinixOpenTKLinkLbl.Size = new System.Drawing.Size(441, 23);
			this.drarinixOpenTKLinkLbl.TabIndex = 103;
			this.drarinixOpenTKLinkLbl.TabStop = true;
			this.drarinixOpenTKLinkLbl.Value = "<span style=\"font-family:Arial; font-size:+1pt;\">This software makes use of a thi" +
    "rd party graphics library, <a href=\"a\">Open Toolkit.</a></span>";
			this.drarinixOpenTKLinkLbl.Visible = false;
			this.drarinixOpenTKLinkLbl.LinkClicked += new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(this.drarinixOpenTKLinkLbl_LinkClicked);
			// 
			// AboutApplication
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(532, 371);
			this.Controls.Add(this.drarinixOpenTKLinkLbl);
			this.Controls.Add(this.LicenseFromLbl);
			this.Controls.Add(this.pictureBox);
			this.Controls.Add(this.drarinixLabel1);
			this.Controls.Add(this.m_lblBuildInfo);
			this.Controls.Add(this.lblLicense);
			this.Controls.Add(this.lblAddress);
			this.Controls.Add(this.lblCopyright);
			this.Controls.Add(this.m_lblVersionInfo);
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "AboutApplication";
			this.Text = "About EnSuite";
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
