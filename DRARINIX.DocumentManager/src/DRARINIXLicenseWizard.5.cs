/*
 * Lays out the license wizard's tab pages 11 to 17, each with a header, content panel, labels,
 * links and choices.
 */
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;
using Infragistics.Win;
using Infragistics.Shared;
using DRARINIX.LorlaLio;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabbedMdi;

namespace DRARINIX.DocumentManager
{
	/// <summary>
	/// Wizard for installing/registering EnSuite
	/// </summary>
	internal partial class DRARINIXLicenseWizard : DRARINIXWizard
	{
		/// <summary>
		/// Each appearance object is used by one control; both "here" links share the tab 5 click
		/// handler.
		/// </summary>
		private void InitializeComponentPart4()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DRARINIXLicenseWizard));

			Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance85 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance88 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance89 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance90 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance91 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance92 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance93 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance94 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance95 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance96 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance97 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance98 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance99 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance100 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance101 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance102 = new Infragistics.Win.Appearance();

			// tab 11
			this.drarinixTab11LinkLabel1.Size = new System.Drawing.Size(31, 14);
			this.drarinixTab11LinkLabel1.TabIndex = 4;
			this.drarinixTab11LinkLabel1.TabStop = true;
			this.drarinixTab11LinkLabel1.TreatValueAs = Infragistics.Win.FormattedLinkLabel.TreatValueAs.FormattedText;
			this.drarinixTab11LinkLabel1.UseAppStyling = false;
			this.drarinixTab11LinkLabel1.Value = "here";
			this.drarinixTab11LinkLabel1.LinkClicked += new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(drarinixTab5LinkLabel1_LinkClicked);
			//
			// drarinixTab11Label7
			//
			appearance71.BackColor = System.Drawing.Color.Transparent;
			appearance71.TextVAlignAsString = "Middle";
			this.drarinixTab11Label7.Appearance = appearance71;
			this.drarinixTab11Label7.Location = new System.Drawing.Point(15, 221);
			this.drarinixTab11Label7.Name = "drarinixTab11Label7";
			this.drarinixTab11Label7.Size = new System.Drawing.Size(259, 17);
			this.drarinixTab11Label7.TabIndex = 23;
			this.drarinixTab11Label7.Text = "For more information about release license, click";
			this.drarinixTab11Label7.UseAppStyling = false;
			//
			// drarinixTab11Label1
			// 
			appearance72.BackColor = System.Drawing.Color.Transparent;
			appearance72.TextVAlignAsString = "Middle";
			this.drarinixTab11Label1.Appearance = appearance72;
			this.drarinixTab11Label1.Location = new System.Drawing.Point(15, 11);
			this.drarinixTab11Label1.Name = "drarinixTab11Label1";
			this.drarinixTab11Label1.Size = new System.Drawing.Size(431, 27);
			this.drarinixTab11Label1.TabIndex = 16;
			this.drarinixTab11Label1.Text = "To move your license from this computer to another computer, follow the instructions below :";
			this.drarinixTab11Label1.UseAppStyling = false;
			//
			//drarinixTabHeaderLabel11
			//
			this.drarinixTabHeaderLabel11.Controls.Add(this.pictureBox11);
			this.drarinixTabHeaderLabel11.Controls.Add(this.drarinixTitleLabel11);
			this.drarinixTabHeaderLabel11.Dock = System.Windows.Forms.DockStyle.Top;
			this.drarinixTabHeaderLabel11.Location = new System.Drawing.Point(0, 0);
			this.drarinixTabHeaderLabel11.Name = "drarinixTabHeaderLabel11";
			this.drarinixTabHeaderLabel11.Size = new System.Drawing.Size(458, 75);
			this.drarinixTabHeaderLabel11.TabIndex = 2;
			//
			//pictureBox11
			//
			this.pictureBox11.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox11.Image")));
			this.pictureBox11.Location = new System.Drawing.Point(1, 7);
			this.pictureBox11.Name = "pictureBox11";
			this.pictureBox11.Size = new System.Drawing.Size(60, 60);
			this.pictureBox11.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox11.TabIndex = 6;
			this.pictureBox11.TabStop = false;
			//
			//drarinixTitleLabel11
			//
			appearance73.BackColor = System.Drawing.Color.Transparent;
			appearance73.ForeColor = System.Drawing.Color.DimGray;
			appearance73.TextVAlignAsString = "Middle";
			this.drarinixTitleLabel11.Appearance = appearance73;
			this.drarinixTitleLabel11.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.drarinixTitleLabel11.Location = new System.Drawing.Point(66, 15);
			this.drarinixTitleLabel11.Name = "drarinixTitleLabel11";
			this.drarinixTitleLabel11.Size = new System.Drawing.Size(385, 45);
			this.drarinixTitleLabel11.TabIndex = 12;
			this.drarinixTitleLabel11.UseAppStyling = false;
			//
			// ultraTabPageControl12
			//
			this.ultraTabPageControl12.Controls.Add(this.drarinixTab12noteLinkLabel);
			this.ultraTabPageControl12.Controls.Add(this.drarinixTab12LinkLabel);
			this.ultraTabPageControl12.Controls.Add(this.drarinixTabContentLabel12);
			this.ultraTabPageControl12.Controls.Add(this.drarinixTabHeaderLabel12);
			this.ultraTabPageControl12.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl12.Name = "ultraTabPageControl12";
			this.ultraTabPageControl12.Size = new System.Drawing.Size(458, 320);
			//
			//drarinixTab12noteLinkLabel
			//
			this.drarinixTab12noteLinkLabel.Location = new System.Drawing.Point(15, 271);
			this.drarinixTab12noteLinkLabel.Name = "drarinixTab12noteLinkLabel";
			this.drarinixTab12noteLinkLabel.Size = new System.Drawing.Size(428, 47);
			this.drarinixTab12noteLinkLabel.TabIndex = 5;
			this.drarinixTab12noteLinkLabel.TabStop = true;
			this.drarinixTab12noteLinkLabel.Value = "<span style=\"color:Blue;\">Note :<br/>An e-mail with the above information and your profile details will be sent to datacenter.</span><br/><br/>";
			//
			//drarinixTab12LinkLabel
			//
			this.drarinixTab12LinkLabel.Location = new System.Drawing.Point(15, 241);
			this.drarinixTab12LinkLabel.Name = "drarinixTab12LinkLabel";
			this.drarinixTab12LinkLabel.Size = new System.Drawing.Size(428, 31);
			this.drarinixTab12LinkLabel.TabIndex = 4;
			this.drarinixTab12LinkLabel.TabStop = true;
			this.drarinixTab12LinkLabel.Value = "Click <span style=\"font-weight:bold;\">Next</span> to request for manual license move.<br/>Click <span style=\"font-weight:bold;\">Cancel&edsp;</span> to abort the request.<br/>";
			//
			//drarinixTabContentLabel12
			//   
			this.drarinixTabContentLabel12.Controls.Add(this.drarinixTab12RichTextBox1);
			this.drarinixTabContentLabel12.Controls.Add(this.drarinixTab12Label1);
			this.drarinixTabContentLabel12.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.drarinixTabContentLabel12.Location = new System.Drawing.Point(0, 78);
			this.drarinixTabContentLabel12.Name = "drarinixTabContentLabel12";
			this.drarinixTabContentLabel12.Size = new System.Drawing.Size(458, 242);
			this.drarinixTabContentLabel12.TabIndex = 3;
			//
			//drarinixTab12RichTextBox1
			//
			this.drarinixTab12RichTextBox1.Location = new System.Drawing.Point(15, 24);
			this.drarinixTab12RichTextBox1.Name = "drarinixTab12RichTextBox1";
			this.drarinixTab12RichTextBox1.NullText = "";
			this.drarinixTab12RichTextBox1.SelectionAlignment = DRARINIXRichTextBox.TextAlign.Left;
			this.drarinixTab12RichTextBox1.Size = new System.Drawing.Size(428, 134);
			this.drarinixTab12RichTextBox1.TabIndex = 31;
			this.drarinixTab12RichTextBox1.Text = "";
			//
			//drarinixTab12Label1
			//
			appearance74.BackColor = System.Drawing.Color.Transparent;
			appearance74.TextVAlignAsString = "Middle";
			this.drarinixTab12Label1.Appearance = appearance74;
			this.drarinixTab12Label1.Location = new System.Drawing.Point(15, 6);
			this.drarinixTab12Label1.Name = "drarinixTab12Label1";
			this.drarinixTab12Label1.Size = new System.Drawing.Size(178, 17);
			this.drarinixTab12Label1.TabIndex = 22;
			this.drarinixTab12Label1.Text = "Enter reason for license move :";
			this.drarinixTab12Label1.UseAppStyling = false;
			//
			//drarinixTabHeaderLabel12
			//   
			this.drarinixTabHeaderLabel12.Controls.Add(this.pictureBox12);
			this.drarinixTabHeaderLabel12.Controls.Add(this.drarinixTitleLabel12);
			this.drarinixTabHeaderLabel12.Dock = System.Windows.Forms.DockStyle.Top;
			this.drarinixTabHeaderLabel12.Location = new System.Drawing.Point(0, 0);
			this.drarinixTabHeaderLabel12.Name = "drarinixTabHeaderLabel12";
			this.drarinixTabHeaderLabel12.Size = new System.Drawing.Size(458, 75);
			this.drarinixTabHeaderLabel12.TabIndex = 2;
			//
			//pictureBox12
			//
			this.pictureBox12.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox12.Image")));
			this.pictureBox12.Location = new System.Drawing.Point(1, 7);
			this.pictureBox12.Name = "pictureBox12";
			this.pictureBox12.Size = new System.Drawing.Size(60, 60);
			this.pictureBox12.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox12.TabIndex = 7;
			this.pictureBox12.TabStop = false;
			//
			//drarinixTitleLabel12
			//
			appearance75.BackColor = System.Drawing.Color.Transparent;
			appearance75.ForeColor = System.Drawing.Color.DimGray;
			appearance75.TextVAlignAsString = "Middle";
			this.drarinixTitleLabel12.Appearance = appearance75;
			this.drarinixTitleLabel12.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.drarinixTitleLabel12.Location = new System.Drawing.Point(66, 15);
			this.drarinixTitleLabel12.Name = "drarinixTitleLabel12";
			this.drarinixTitleLabel12.Size = new System.Drawing.Size(385, 45);
			this.drarinixTitleLabel12.TabIndex = 12;
			this.drarinixTitleLabel12.UseAppStyling = false;
			//
			// ultraTabPageControl13
			//
			this.ultraTabPageControl13.Controls.Add(this.drarinixLinkLabel29);
			this.ultraTabPageControl13.Controls.Add(this.drarinixTabContentLabel13);
			this.ultraTabPageControl13.Controls.Add(this.drarinixTabHeaderLabel13);
			this.ultraTabPageControl13.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl13.Name = "ultraTabPageControl13";
			this.ultraTabPageControl13.Size = new System.Drawing.Size(458, 320);
			//
			//drarinixLinkLabel29
			//
			appearance76.BackColor = System.Drawing.Color.Transparent;
			this.drarinixLinkLabel29.Appearance = appearance76;
			this.drarinixLinkLabel29.Location = new System.Drawing.Point(15, 301);
			this.drarinixLinkLabel29.Name = "drarinixLinkLabel29";
			this.drarinixLinkLabel29.Size = new System.Drawing.Size(431, 14);
			this.drarinixLinkLabel29.TabIndex = 28;
			this.drarinixLinkLabel29.TabStop = true;
			this.drarinixLinkLabel29.UseAppStyling = false;
			this.drarinixLinkLabel29.Value = "For more information on EnSuite licensing, click <a href=\"http://www.vendor.example/EnsuiteDesign2/OnlineHelp/Goto.aspx?page=En_EnsuiteLicense.htm\">here</a>";
			//
			//drarinixTabContentLabel13
			//    
			this.drarinixTabContentLabel13.Controls.Add(this.drarinixTab13Label2);
			this.drarinixTabContentLabel13.Controls.Add(this.drarinixTab13Label1);
			this.drarinixTabContentLabel13.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.drarinixTabContentLabel13.Location = new System.Drawing.Point(0, 78);
			this.drarinixTabContentLabel13.Name = "drarinixTabContentLabel13";
			this.drarinixTabContentLabel13.Size = new System.Drawing.Size(458, 242);
			this.drarinixTabContentLabel13.TabIndex = 3;
			//
			//drarinixTab13Label2
			// 
			appearance77.BackColor = System.Drawing.Color.Transparent;
			appearance77.TextVAlignAsString = "Middle";
			this.drarinixTab13Label2.Appearance = appearance77;
			this.drarinixTab13Label2.Location = new System.Drawing.Point(15, 125);
			this.drarinixTab13Label2.Name = "drarinixTab13Label2";
			this.drarinixTab13Label2.Size = new System.Drawing.Size(376, 17);
			this.drarinixTab13Label2.TabIndex = 12;
			this.drarinixTab13Label2.Text = "You will receive response from our datacenter in 1 to 2 business days.";
			this.drarinixTab13Label2.UseAppStyling = false;
			//
			//drarinixTab13Label1
			// 
			appearance78.BackColor = System.Drawing.Color.Transparent;
			appearance78.TextVAlignAsString = "Middle";
			this.drarinixTab13Label1.Appearance = appearance78;
			this.drarinixTab13Label1.Location = new System.Drawing.Point(15, 101);
			this.drarinixTab13Label1.Name = "drarinixTab13Label1";
			this.drarinixTab13Label1.Size = new System.Drawing.Size(402, 18);
			this.drarinixTab13Label1.TabIndex = 11;
			this.drarinixTab13Label1.Text = "Your request for license move has been successfully sent to our datacenter.";
			this.drarinixTab13Label1.UseAppStyling = false;
			//
			//drarinixTabHeaderLabel13
			//   
			this.drarinixTabHeaderLabel13.Controls.Add(this.pictureBox13);
			this.drarinixTabHeaderLabel13.Controls.Add(this.drarinixTitleLabel13);
			this.drarinixTabHeaderLabel13.Dock = System.Windows.Forms.DockStyle.Top;
			this.drarinixTabHeaderLabel13.Location = new System.Drawing.Point(0, 0);
			this.drarinixTabHeaderLabel13.Name = "drarinixTabHeaderLabel13";
			this.drarinixTabHeaderLabel13.Size = new System.Drawing.Size(458, 75);
			this.drarinixTabHeaderLabel13.TabIndex = 2;
			//
			//pictureBox13
			//
			this.pictureBox13.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox13.Image")));
			this.pictureBox13.Location = new System.Drawing.Point(1, 7);
			this.pictureBox13.Name = "pictureBox13";
			this.pictureBox13.Size = new System.Drawing.Size(60, 60);
			this.pictureBox13.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox13.TabIndex = 7;
			this.pictureBox13.TabStop = false;
			//
			//drarinixTitleLabel13
			//
			appearance79.BackColor = System.Drawing.Color.Transparent;
			appearance79.ForeColor = System.Drawing.Color.DimGray;
			appearance79.TextVAlignAsString = "Middle";
			this.drarinixTitleLabel13.Appearance = appearance79;
			this.drarinixTitleLabel13.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.drarinixTitleLabel13.Location = new System.Drawing.Point(66, 15);
			this.drarinixTitleLabel13.Name = "drarinixTitleLabel13";
			this.drarinixTitleLabel13.Size = new System.Drawing.Size(385, 45);
			this.drarinixTitleLabel13.TabIndex = 12;
			this.drarinixTitleLabel13.UseAppStyling = false;
			//
			// ultraTabPageControl14
			//
			this.ultraTabPageControl14.Controls.Add(this.drarinixLinkLabel40);
			this.ultraTabPageControl14.Controls.Add(this.drarinixTabContentLabel14);
			this.ultraTabPageControl14.Controls.Add(this.drarinixTabHeaderLabel14);
			this.ultraTabPageControl14.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl14.Name = "ultraTabPageControl14";
			this.ultraTabPageControl14.Size = new System.Drawing.Size(458, 320);
			//
			//drarinixLinkLabel40
			//
			appearance80.BackColor = System.Drawing.Color.Transparent;
			this.drarinixLinkLabel40.Appearance = appearance80;
			this.drarinixLinkLabel40.Location = new System.Drawing.Point(15, 171);
			this.drarinixLinkLabel40.Name = "drarinixLinkLabel40";
			this.drarinixLinkLabel40.Size = new System.Drawing.Size(431, 14);
			this.drarinixLinkLabel40.TabIndex = 28;
			this.drarinixLinkLabel40.TabStop = true;
			this.drarinixLinkLabel40.UseAppStyling = false;
			this.drarinixLinkLabel40.Value = "For more information on EnSuite licensing, click <a href=\"http://www.vendor.example/EnsuiteDesign2/OnlineHelp/Goto.aspx?page=En_EnsuiteLicense.htm\">here</a>";
			//
			//drarinixTabContentLabel14
			// 
			this.drarinixTabContentLabel14.Controls.Add(this.drarinixTab14Label7);
			this.drarinixTabContentLabel14.Controls.Add(this.drarinixTab14LinkLabel2);
			this.drarinixTabContentLabel14.Controls.Add(this.drarinixTab14Label4);
			this.drarinixTabContentLabel14.Controls.Add(this.drarinixTab14Label6);
			this.drarinixTabContentLabel14.Controls.Add(this.drarinixTab14Label5);
			this.drarinixTabContentLabel14.Controls.Add(this.drarinixTab14Label2);
			this.drarinixTabContentLabel14.Controls.Add(this.drarinixTab14Label1);
			this.drarinixTabContentLabel14.Controls.Add(this.drarinixTab14RadioButton);
			this.drarinixTabContentLabel14.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.drarinixTabContentLabel14.Location = new System.Drawing.Point(0, 78);
			this.drarinixTabContentLabel14.Name = "drarinixTabContentLabel14";
			this.drarinixTabContentLabel14.Size = new System.Drawing.Size(458, 242);
			this.drarinixTabContentLabel14.TabIndex = 5;
			//
			//drarinixTab14Label7
			//
			appearance81.BackColor = System.Drawing.Color.Transparent;
			appearance81.TextVAlignAsString = "Middle";
			this.drarinixTab14Label7.Appearance = appearance81;
			this.drarinixTab14Label7.Location = new System.Drawing.Point(36, 166);
			this.drarinixTab14Label7.Name = "drarinixTab14Label7";
			this.drarinixTab14Label7.Size = new System.Drawing.Size(74, 18);
			this.drarinixTab14Label7.TabIndex = 21;
			this.drarinixTab14Label7.Text = "- Other issue";
			this.drarinixTab14Label7.UseAppStyling = false;
			//
			//drarinixTab14LinkLabel2
			// 
			appearance82.BackColor = System.Drawing.Color.Transparent;
			appearance82.FontData.Name = "Arial";
			this.drarinixTab14LinkLabel2.Appearance = appearance82;
			this.drarinixTab14LinkLabel2.Location = new System.Drawing.Point(242, 180);
			this.drarinixTab14LinkLabel2.Name = "drarinixTab14LinkLabel2";
			this.drarinixTab14LinkLabel2.Size = new System.Drawing.Size(38, 14);
			this.drarinixTab14LinkLabel2.TabIndex = 19;
			this.drarinixTab14LinkLabel2.TabStop = true;
			this.drarinixTab14LinkLabel2.TreatValueAs = Infragistics.Win.FormattedLinkLabel.TreatValueAs.FormattedText;
			this.drarinixTab14LinkLabel2.UseAppStyling = false;
			this.drarinixTab14LinkLabel2.Value = "here";
			this.drarinixTab14LinkLabel2.LinkClicked += new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(drarinixTab5LinkLabel1_LinkClicked);
			//
			//drarinixTab14Label4
			// 
			appearance83.BackColor = System.Drawing.Color.Transparent;
			appearance83.TextVAlignAsString = "Middle";
			this.drarinixTab14Label4.Appearance = appearance83;
			this.drarinixTab14Label4.Location = new System.Drawing.Point(15, 179);
			this.drarinixTab14Label4.Name = "drarinixTab14Label4";
			this.drarinixTab14Label4.Size = new System.Drawing.Size(245, 17);
			this.drarinixTab14Label4.TabIndex = 20;
			this.drarinixTab14Label4.Text = "For more information about license move, click";
			this.drarinixTab14Label4.UseAppStyling = false;
			//
			//drarinixTab14Label6
			// 
			appearance84.BackColor = System.Drawing.Color.Transparent;
			appearance84.TextVAlignAsString = "Middle";
			this.drarinixTab14Label6.Appearance = appearance84;
			this.drarinixTab14Label6.Location = new System.Drawing.Point(36, 151);
			this.drarinixTab14Label6.Name = "drarinixTab14Label6";
			this.drarinixTab14Label6.Size = new System.Drawing.Size(417, 17);
			this.drarinixTab14Label6.TabIndex = 18;
			this.drarinixTab14Label6.Text = "- EnSuite has been registered for this computer, but my license does not work";
			this.drarinixTab14Label6.UseAppStyling = false;
			//
			//drarinixTab14Label5
			// 
			appearance85.BackColor = System.Drawing.Color.Transparent;
			appearance85.TextVAlignAsString = "Middle";
			this.drarinixTab14Label5.Appearance = appearance85;
			this.drarinixTab14Label5.Location = new System.Drawing.Point(36, 139);
			this.drarinixTab14Label5.Name = "drarinixTab14Label5";
			this.drarinixTab14Label5.Size = new System.Drawing.Size(294, 12);
			this.drarinixTab14Label5.TabIndex = 17;
			this.drarinixTab14Label5.Text = "- I want to move my EnSuite license to this computer";
			this.drarinixTab14Label5.UseAppStyling = false;
			//
			//drarinixTab14Label2
			// 
			appearance86.BackColor = System.Drawing.Color.Transparent;
			appearance86.TextVAlignAsString = "Middle";
			this.drarinixTab14Label2.Appearance = appearance86;
			this.drarinixTab14Label2.Location = new System.Drawing.Point(35, 77);
			this.drarinixTab14Label2.Name = "drarinixTab14Label2";
			this.drarinixTab14Label2.Size = new System.Drawing.Size(278, 17);
			this.drarinixTab14Label2.TabIndex = 13;
			this.drarinixTab14Label2.Text = "- Get product, pricing, licensing and other information";
			this.drarinixTab14Label2.UseAppStyling = false;
			//
			//drarinixTab14Label1
			// 
			appearance87.BackColor = System.Drawing.Color.Transparent;
			appearance87.TextVAlignAsString = "Middle";
			this.drarinixTab14Label1.Appearance = appearance87;
			this.drarinixTab14Label1.Location = new System.Drawing.Point(36, 67);
			this.drarinixTab14Label1.Name = "drarinixTab14Label1";
			this.drarinixTab14Label1.Size = new System.Drawing.Size(98, 12);
			this.drarinixTab14Label1.TabIndex = 12;
			this.drarinixTab14Label1.Text = "- Buy the product";
			this.drarinixTab14Label1.UseAppStyling = false;
			//
			// drarinixTab14RadioButton
			//
			appearance88.BackColor = System.Drawing.Color.Transparent;
			appearance88.BackColorDisabled = System.Drawing.Color.Transparent;
			this.drarinixTab14RadioButton.Appearance = appearance88;
			this.drarinixTab14RadioButton.BackColor = System.Drawing.Color.Transparent;
			this.drarinixTab14RadioButton.BackColorInternal = System.Drawing.Color.Transparent;
			this.drarinixTab14RadioButton.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.drarinixTab14RadioButton.CheckedIndex = 0;
			valueListItem1.DataValue = "Default Item";
			valueListItem1.DisplayText = "I am a new customer and would like to";
			valueListItem2.DataValue = "ValueListItem1";
			valueListItem2.DisplayText = "I am an existing customer";
			this.drarinixTab14RadioButton.Items.AddRange(new Infragistics.Win.ValueListItem[] {
																						valueListItem1,
																						valueListItem2});
			this.drarinixTab14RadioButton.ItemSpacingVertical = 55;
			this.drarinixTab14RadioButton.Location = new System.Drawing.Point(15, 25);
			this.drarinixTab14RadioButton.Name = "drarinixTab14RadioButton";
			this.drarinixTab14RadioButton.Size = new System.Drawing.Size(436, 179);
			this.drarinixTab14RadioButton.TabIndex = 6;
			this.drarinixTab14RadioButton.Text = "I am a new customer and would like to";
			this.drarinixTab14RadioButton.TextIndentation = 5;
			this.drarinixTab14RadioButton.UseAppStyling = false;
			//
			//drarinixTabHeaderLabel14
			//   
			this.drarinixTabHeaderLabel14.Controls.Add(this.pictureBox14);
			this.drarinixTabHeaderLabel14.Controls.Add(this.drarinixTitleLabel14);
			this.drarinixTabHeaderLabel14.Dock = System.Windows.Forms.DockStyle.Top;
			this.drarinixTabHeaderLabel14.Location = new System.Drawing.Point(0, 0);
			this.drarinixTabHeaderLabel14.Name = "drarinixTabHeaderLabel14";
			this.drarinixTabHeaderLabel14.Size = new System.Drawing.Size(458, 75);
			this.drarinixTabHeaderLabel14.TabIndex = 4;
			//
			//pictureBox14
			//
			this.pictureBox14.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox14.Image")));
			this.pictureBox14.Location = new System.Drawing.Point(1, 7);
			this.pictureBox14.Name = "pictureBox14";
			this.pictureBox14.Size = new System.Drawing.Size(60, 60);
			this.pictureBox14.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox14.TabIndex = 7;
			this.pictureBox14.TabStop = false;
			//
			//drarinixTitleLabel14
			//
			appearance89.BackColor = System.Drawing.Color.Transparent;
			appearance89.ForeColor = System.Drawing.Color.DimGray;
			appearance89.TextVAlignAsString = "Middle";
			this.drarinixTitleLabel14.Appearance = appearance89;
			this.drarinixTitleLabel14.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.drarinixTitleLabel14.Location = new System.Drawing.Point(66, 15);
			this.drarinixTitleLabel14.Name = "drarinixTitleLabel14";
			this.drarinixTitleLabel14.Size = new System.Drawing.Size(385, 45);
			this.drarinixTitleLabel14.TabIndex = 12;
			this.drarinixTitleLabel14.UseAppStyling = false;
			//
			// ultraTabPageControl15
			//
			this.ultraTabPageControl15.Controls.Add(this.drarinixLinkLabel44);
			this.ultraTabPageControl15.Controls.Add(this.drarinixLinkLabelTab15);
			this.ultraTabPageControl15.Controls.Add(this.drarinixLinkLabel28);
			this.ultraTabPageControl15.Controls.Add(this.drarinixTabContentLabel15);
			this.ultraTabPageControl15.Controls.Add(this.drarinixTabHeaderLabel15);
			this.ultraTabPageControl15.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl15.Name = "ultraTabPageControl15";
			this.ultraTabPageControl15.Size = new System.Drawing.Size(458, 320);
			//
			//drarinixLinkLabel44
			//
			this.drarinixLinkLabel44.Location = new System.Drawing.Point(15, 165);
			this.drarinixLinkLabel44.Name = "drarinixLinkLabel44";
			this.drarinixLinkLabel44.Size = new System.Drawing.Size(443, 23);
			this.drarinixLinkLabel44.TabIndex = 30;
			this.drarinixLinkLabel44.TabStop = true;
			this.drarinixLinkLabel44.Value = resources.GetString("drarinixLinkLabel44.Value");
			//
			//drarinixLinkLabelTab15
			//
			this.drarinixLinkLabelTab15.Location = new System.Drawing.Point(15, 136);
			this.drarinixLinkLabelTab15.Name = "drarinixLinkLabelTab15";
			this.drarinixLinkLabelTab15.Size = new System.Drawing.Size(440, 23);
			this.drarinixLinkLabelTab15.TabIndex = 29;
			this.drarinixLinkLabelTab15.TabStop = true;
			this.drarinixLinkLabelTab15.Value = "Click <a href=\"http://www.vendor.example/EnsuiteDesign2/OnlineHelp/Goto.aspx?page=En_UsingTools.htm\" title=\"Features\">Features</a> to view the capabilities of EnSuite and how it is useful for you";
			//
			//drarinixLinkLabel28
			//
			appearance90.BackColor = System.Drawing.Color.Transparent;
			this.drarinixLinkLabel28.Appearance = appearance90;
			this.drarinixLinkLabel28.Location = new System.Drawing.Point(15, 301);
			this.drarinixLinkLabel28.Name = "drarinixLinkLabel28";
			this.drarinixLinkLabel28.Size = new System.Drawing.Size(431, 14);
			this.drarinixLinkLabel28.TabIndex = 28;
			this.drarinixLinkLabel28.TabStop = true;
			this.drarinixLinkLabel28.UseAppStyling = false;
			this.drarinixLinkLabel28.Value = "For more information on EnSuite licensing, click <a href=\"http://www.vendor.example/EnsuiteDesign2/OnlineHelp/Goto.aspx?page=En_EnsuiteLicense.htm\">here</a>";
			//
			//drarinixTabContentLabel15
			// 
			this.drarinixTabContentLabel15.Controls.Add(this.drarinixTab15RadioButton);
			this.drarinixTabContentLabel15.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.drarinixTabContentLabel15.Location = new System.Drawing.Point(0, 78);
			this.drarinixTabContentLabel15.Name = "drarinixTabContentLabel15";
			this.drarinixTabContentLabel15.Size = new System.Drawing.Size(458, 242);
			this.drarinixTabContentLabel15.TabIndex = 5;
			// 
			// drarinixTab15RadioButton
			//
			appearance91.BackColor = System.Drawing.Color.Transparent;
			appearance91.BackColorDisabled = System.Drawing.Color.Transparent;
			this.drarinixTab15RadioButton.Appearance = appearance91;
			this.drarinixTab15RadioButton.BackColor = System.Drawing.Color.Transparent;
			this.drarinixTab15RadioButton.BackColorInternal = System.Drawing.Color.Transparent;
			this.drarinixTab15RadioButton.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.drarinixTab15RadioButton.CheckedIndex = 0;
			valueListItem3.DataValue = "Default Item";
			valueListItem3.DisplayText = "I would like to request a quote for EnSuite";
			valueListItem4.DataValue = "ValueListItem1";
			valueListItem4.DisplayText = "I have more questions about EnSuite, so please contact me";
			this.drarinixTab15RadioButton.Items.AddRange(new Infragistics.Win.ValueListItem[] {
																						valueListItem3,
																						valueListItem4});
			this.drarinixTab15RadioButton.ItemSpacingVertical = 30;
			this.drarinixTab15RadioButton.Location = new System.Drawing.Point(15, 109);
			this.drarinixTab15RadioButton.Name = "drarinixTab15RadioButton";
			this.drarinixTab15RadioButton.Size = new System.Drawing.Size(431, 74);
			this.drarinixTab15RadioButton.TabIndex = 16;
			this.drarinixTab15RadioButton.Text = "I would like to request a quote for EnSuite";
			this.drarinixTab15RadioButton.TextIndentation = 5;
			this.drarinixTab15RadioButton.UseAppStyling = false;
			//
			//drarinixTabHeaderLabel15
			//   
			this.drarinixTabHeaderLabel15.Controls.Add(this.pictureBox15);
			this.drarinixTabHeaderLabel15.Controls.Add(this.drarinixTitleLabel15);
			this.drarinixTabHeaderLabel15.Dock = System.Windows.Forms.DockStyle.Top;
			this.drarinixTabHeaderLabel15.Location = new System.Drawing.Point(0, 0);
			this.drarinixTabHeaderLabel15.Name = "drarinixTabHeaderLabel15";
			this.drarinixTabHeaderLabel15.Size = new System.Drawing.Size(458, 75);
			this.drarinixTabHeaderLabel15.TabIndex = 4;
			//
			//pictureBox15
			//
			this.pictureBox15.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox15.Image")));
			this.pictureBox15.Location = new System.Drawing.Point(1, 7);
			this.pictureBox15.Name = "pictureBox15";
			this.pictureBox15.Size = new System.Drawing.Size(60, 60);
			this.pictureBox15.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox15.TabIndex = 5;
			this.pictureBox15.TabStop = false;
			//
			//drarinixTitleLabel15
			//
			appearance92.BackColor = System.Drawing.Color.Transparent;
			appearance92.ForeColor = System.Drawing.Color.DimGray;
			appearance92.TextVAlignAsString = "Middle";
			this.drarinixTitleLabel15.Appearance = appearance92;
			this.drarinixTitleLabel15.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.drarinixTitleLabel15.Location = new System.Drawing.Point(66, 15);
			this.drarinixTitleLabel15.Name = "drarinixTitleLabel15";
			this.drarinixTitleLabel15.Size = new System.Drawing.Size(385, 45);
			this.drarinixTitleLabel15.TabIndex = 12;
			this.drarinixTitleLabel15.UseAppStyling = false;
			//
			// ultraTabPageControl16
			//
			this.ultraTabPageControl16.Controls.Add(this.drarinixTab16LinkLabel);
			this.ultraTabPageControl16.Controls.Add(this.drarinixTab16ComboBox);
			this.ultraTabPageControl16.Controls.Add(this.drarinixTabContentLabel16);
			this.ultraTabPageControl16.Controls.Add(this.drarinixTabHeaderLabel16);
			this.ultraTabPageControl16.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl16.Name = "ultraTabPageControl16";
			this.ultraTabPageControl16.Size = new System.Drawing.Size(458, 320);
			//
			//drarinixTab16LinkLabel
			//
			this.drarinixTab16LinkLabel.Location = new System.Drawing.Point(15, 225);
			this.drarinixTab16LinkLabel.Name = "drarinixTab16LinkLabel";
			this.drarinixTab16LinkLabel.Size = new System.Drawing.Size(425, 92);
			this.drarinixTab16LinkLabel.TabIndex = 8;
			this.drarinixTab16LinkLabel.TabStop = true;
			this.drarinixTab16LinkLabel.Value = resources.GetString("drarinixTab16LinkLabel.Value");
			//
			//drarinixTab16ComboBox
			//
			this.drarinixTab16ComboBox.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			valueListItem5.DataValue = "ValueListItem0";
			valueListItem5.DisplayText = "One Year";
			this.drarinixTab16ComboBox.Items.AddRange(new Infragistics.Win.ValueListItem[] {
																						valueListItem5});
			this.drarinixTab16ComboBox.Location = new System.Drawing.Point(123, 166);
			this.drarinixTab16ComboBox.Name = "drarinixTab16ComboBox";
			this.drarinixTab16ComboBox.Size = new System.Drawing.Size(97, 21);
			this.drarinixTab16ComboBox.TabIndex = 7;
			this.drarinixTab16ComboBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.drarinixTab16ComboBox_KeyPress);
			//
			//drarinixTabContentLabel16
			// 
			this.drarinixTabContentLabel16.Controls.Add(this.drarinixTab16TelEditBox);
			this.drarinixTabContentLabel16.Controls.Add(this.drarinixTab16CompanyEditBox);
			this.drarinixTabContentLabel16.Controls.Add(this.drarinixTab16EmailEditBox);
			this.drarinixTabContentLabel16.Controls.Add(this.drarinixTab16NameEditBox);
			this.drarinixTabContentLabel16.Controls.Add(this.drarinixTab16Label6);
			this.drarinixTabContentLabel16.Controls.Add(this.drarinixTab16Label5);
			this.drarinixTabContentLabel16.Controls.Add(this.drarinixTab16Label3);
			this.drarinixTabContentLabel16.Controls.Add(this.drarinixTab16Label4);
			this.drarinixTabContentLabel16.Controls.Add(this.drarinixTab16Label2);
			this.drarinixTabContentLabel16.Controls.Add(this.drarinixTab16Label10);
			this.drarinixTabContentLabel16.Controls.Add(this.drarinixTab16Label1);
			this.drarinixTabContentLabel16.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.drarinixTabContentLabel16.Location = new System.Drawing.Point(0, 78);
			this.drarinixTabContentLabel16.Name = "drarinixTabContentLabel16";
			this.drarinixTabContentLabel16.Size = new System.Drawing.Size(458, 242);
			this.drarinixTabContentLabel16.TabIndex = 5;
			//
			//drarinixTab16TelEditBox
			//
			this.drarinixTab16TelEditBox.IsNumeric = false;
			this.drarinixTab16TelEditBox.Location = new System.Drawing.Point(293, 57);
			this.drarinixTab16TelEditBox.Name = "drarinixTab16TelEditBox";
			this.drarinixTab16TelEditBox.Size = new System.Drawing.Size(149, 21);
			this.drarinixTab16TelEditBox.TabIndex = 34;
			//
			//drarinixTab16CompanyEditBox
			//
			this.drarinixTab16CompanyEditBox.IsNumeric = false;
			this.drarinixTab16CompanyEditBox.Location = new System.Drawing.Point(293, 26);
			this.drarinixTab16CompanyEditBox.Name = "drarinixTab16CompanyEditBox";
			this.drarinixTab16CompanyEditBox.Size = new System.Drawing.Size(149, 21);
			this.drarinixTab16CompanyEditBox.TabIndex = 33;
			//
			//drarinixTab16EmailEditBox
			//
			this.drarinixTab16EmailEditBox.IsNumeric = false;
			this.drarinixTab16EmailEditBox.Location = new System.Drawing.Point(71, 57);
			this.drarinixTab16EmailEditBox.Name = "drarinixTab16EmailEditBox";
			this.drarinixTab16EmailEditBox.Size = new System.Drawing.Size(149, 21);
			this.drarinixTab16EmailEditBox.TabIndex = 32;
			//
			//drarinixTab16NameEditBox
			//
			this.drarinixTab16NameEditBox.IsNumeric = false;
			this.drarinixTab16NameEditBox.Location = new System.Drawing.Point(71, 26);
			this.drarinixTab16NameEditBox.Name = "drarinixTab16NameEditBox";
			this.drarinixTab16NameEditBox.Size = new System.Drawing.Size(149, 21);
			this.drarinixTab16NameEditBox.TabIndex = 31;
			//
			//drarinixTab16Label6
			// 
			appearance93.BackColor = System.Drawing.Color.Transparent;
			appearance93.TextVAlignAsString = "Middle";
			this.drarinixTab16Label6.Appearance = appearance93;
			this.drarinixTab16Label6.Location = new System.Drawing.Point(15, 92);
			this.drarinixTab16Label6.Name = "drarinixTab16Label6";
			this.drarinixTab16Label6.Size = new System.Drawing.Size(109, 20);
			this.drarinixTab16Label6.TabIndex = 30;
			this.drarinixTab16Label6.Text = "Subscription Period :";
			this.drarinixTab16Label6.UseAppStyling = false;
			//
			//drarinixTab16Label5
			// 
			appearance94.BackColor = System.Drawing.Color.Transparent;
			appearance94.TextVAlignAsString = "Middle";
			this.drarinixTab16Label5.Appearance = appearance94;
			this.drarinixTab16Label5.Location = new System.Drawing.Point(232, 58);
			this.drarinixTab16Label5.Name = "drarinixTab16Label5";
			this.drarinixTab16Label5.Size = new System.Drawing.Size(59, 20);
			this.drarinixTab16Label5.TabIndex = 29;
			this.drarinixTab16Label5.Text = "Tel :";
			this.drarinixTab16Label5.UseAppStyling = false;
			//
			//drarinixTab16Label3
			// 
			appearance95.BackColor = System.Drawing.Color.Transparent;
			appearance95.TextVAlignAsString = "Middle";
			this.drarinixTab16Label3.Appearance = appearance95;
			this.drarinixTab16Label3.Location = new System.Drawing.Point(232, 27);
			this.drarinixTab16Label3.Name = "drarinixTab16Label3";
			this.drarinixTab16Label3.Size = new System.Drawing.Size(59, 20);
			this.drarinixTab16Label3.TabIndex = 28;
			this.drarinixTab16Label3.Text = "Company :";
			this.drarinixTab16Label3.UseAppStyling = false;
			//
			//drarinixTab16Label4
			// 
			appearance96.BackColor = System.Drawing.Color.Transparent;
			appearance96.TextVAlignAsString = "Middle";
			this.drarinixTab16Label4.Appearance = appearance96;
			this.drarinixTab16Label4.Location = new System.Drawing.Point(15, 58);
			this.drarinixTab16Label4.Name = "drarinixTab16Label4";
			this.drarinixTab16Label4.Size = new System.Drawing.Size(51, 20);
			this.drarinixTab16Label4.TabIndex = 27;
			this.drarinixTab16Label4.Text = "Email :";
			this.drarinixTab16Label4.UseAppStyling = false;
			//
			//drarinixTab16Label2
			// 
			appearance97.BackColor = System.Drawing.Color.Transparent;
			appearance97.TextVAlignAsString = "Middle";
			this.drarinixTab16Label2.Appearance = appearance97;
			this.drarinixTab16Label2.Location = new System.Drawing.Point(15, 27);
			this.drarinixTab16Label2.Name = "drarinixTab16Label2";
			this.drarinixTab16Label2.Size = new System.Drawing.Size(60, 20);
			this.drarinixTab16Label2.TabIndex = 26;
			this.drarinixTab16Label2.Text = "Name :";
			this.drarinixTab16Label2.UseAppStyling = false;
			//
			//drarinixTab16Label10
			// 
			appearance98.BackColor = System.Drawing.Color.Transparent;
			appearance98.TextVAlignAsString = "Middle";
			this.drarinixTab16Label10.Appearance = appearance98;
			this.drarinixTab16Label10.Location = new System.Drawing.Point(15, 113);
			this.drarinixTab16Label10.Name = "drarinixTab16Label10";
			this.drarinixTab16Label10.Size = new System.Drawing.Size(427, 35);
			this.drarinixTab16Label10.TabIndex = 25;
			this.drarinixTab16Label10.Text = "You can add more recipients by adding their e-mail addresses separated by commas " +
				"in the Email box above.";
			this.drarinixTab16Label10.UseAppStyling = false;
			//
			//drarinixTab16Label1
			// 
			appearance99.BackColor = System.Drawing.Color.Transparent;
			appearance99.TextVAlignAsString = "Middle";
			this.drarinixTab16Label1.Appearance = appearance99;
			this.drarinixTab16Label1.Location = new System.Drawing.Point(14, 6);
			this.drarinixTab16Label1.Name = "drarinixTab16Label1";
			this.drarinixTab16Label1.Size = new System.Drawing.Size(141, 17);
			this.drarinixTab16Label1.TabIndex = 22;
			this.drarinixTab16Label1.Text = "The quote will be sent to :";
			this.drarinixTab16Label1.UseAppStyling = false;
			//
			//drarinixTabHeaderLabel16
			//   
			this.drarinixTabHeaderLabel16.Controls.Add(this.pictureBox16);
			this.drarinixTabHeaderLabel16.Controls.Add(this.drarinixTitleLabel16);
			this.drarinixTabHeaderLabel16.Dock = System.Windows.Forms.DockStyle.Top;
			this.drarinixTabHeaderLabel16.Location = new System.Drawing.Point(0, 0);
			this.drarinixTabHeaderLabel16.Name = "drarinixTabHeaderLabel16";
			this.drarinixTabHeaderLabel16.Size = new System.Drawing.Size(458, 75);
			this.drarinixTabHeaderLabel16.TabIndex = 4;
			//
			//pictureBox16
			//
			this.pictureBox16.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox16.Image")));
			this.pictureBox16.Location = new System.Drawing.Point(1, 7);
			this.pictureBox16.Name = "pictureBox16";
			this.pictureBox16.Size = new System.Drawing.Size(60, 60);
			this.pictureBox16.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox16.TabIndex = 7;
			this.pictureBox16.TabStop = false;
			//
			//drarinixTitleLabel16
			//
			appearance100.BackColor = System.Drawing.Color.Transparent;
			appearance100.ForeColor = System.Drawing.Color.DimGray;
			appearance100.TextVAlignAsString = "Middle";
			this.drarinixTitleLabel16.Appearance = appearance100;
			this.drarinixTitleLabel16.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.drarinixTitleLabel16.Location = new System.Drawing.Point(66, 15);
			this.drarinixTitleLabel16.Name = "drarinixTitleLabel16";
			this.drarinixTitleLabel16.Size = new System.Drawing.Size(385, 45);
			this.drarinixTitleLabel16.TabIndex = 12;
			this.drarinixTitleLabel16.UseAppStyling = false;
			//
			//ultraTabPageControl17
			//
			this.ultraTabPageControl17.Controls.Add(this.drarinixLinkLabel27);
			this.ultraTabPageControl17.Controls.Add(this.drarinixTabContentLabel17);
			this.ultraTabPageControl17.Controls.Add(this.drarinixTabHeaderLabel17);
			this.ultraTabPageControl17.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl17.Name = "ultraTabPageControl17";
			this.ultraTabPageControl17.Size = new System.Drawing.Size(458, 320);
			//
			//drarinixLinkLabel27
			//
			appearance101.BackColor = System.Drawing.Color.Transparent;
			this.drarinixLinkLabel27.Appearance = appearance101;
			this.drarinixLinkLabel27.Location = new System.Drawing.Point(15, 301);
			this.drarinixLinkLabel27.Name = "drarinixLinkLabel27";
			this.drarinixLinkLabel27.Size = new System.Drawing.Size(431, 14);
			this.drarinixLinkLabel27.TabIndex = 28;
			this.drarinixLinkLabel27.TabStop = true;
			this.drarinixLinkLabel27.UseAppStyling = false;
			this.drarinixLinkLabel27.Value = "For more information on EnSuite licensing, click <a href=\"http://www.vendor.example/EnsuiteDesign2/OnlineHelp/Goto.aspx?page=En_EnsuiteLicense.htm\">here</a>";
			//
			//drarinixTabContentLabel17
			// 
			this.drarinixTabContentLabel17.Controls.Add(this.drarinixTab17Label2);
			this.drarinixTabContentLabel17.Controls.Add(this.drarinixTab17Label1);
			this.drarinixTabContentLabel17.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.drarinixTabContentLabel17.Location = new System.Drawing.Point(0, 78);
			this.drarinixTabContentLabel17.Name = "drarinixTabContentLabel17";
			this.drarinixTabContentLabel17.Size = new System.Drawing.Size(458, 242);
			this.drarinixTabContentLabel17.TabIndex = 5;
			//
			//drarinixTab17Label2
			//
			appearance102.BackColor = System.Drawing.Color.Transparent;
			appearance102.TextVAlignAsString = "Middle";
			this.drarinixTab17Label2.Appearance = appearance102;
			this.drarinixTab17Label2.Location = new System.Drawing.Point(15, 125);
		}
	}
}
