using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Reflection;

namespace DRARINIX.DocumentManager
{
	public partial class AboutApplication : DRARINIX.LorlaLio.DRARINIXMessageWindow
	{
		#region Constructor

		public AboutApplication()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		
		#endregion
		
		#region Public Properties
        
		public string ApplicationVersionInfo
		{
			set
			{
				m_lblVersionInfo.Text = value;
			}
		}

		public string BuildInfo
		{
			set
			{
				m_lblBuildInfo.Text = value;
			}
		}
		public string CompanyAddress
		{
			set
			{
				lblAddress.Text = value;
			}
		}

		public string CompanyName
		{
			set
			{
				// Appends to the existing text, so each set adds the name again.
				drarinixLabel1.Text += value;
				lblCopyright.Text = "Copyright © 2025 by " + value + " All rights reserved worldwide";
			}
		}
		public void SofwareLicensedFromLbl(string LicenseFrom)
		{
			if (string.IsNullOrEmpty(LicenseFrom))
			{
				LicenseFromLbl.Visible = false;
				// Moves the address up to the hidden label's spot (118, 260) so no gap is left.
				lblAddress.Location = new System.Drawing.Point(LicenseFromLbl.Location.X, LicenseFromLbl.Location.Y);

			}
			else
			{
				lblCopyright.TextAlign = ContentAlignment.MiddleLeft;
				LicenseFromLbl.Text = LicenseFrom;
			}
		}
		#endregion

		public void SetIcon(string iconPath)
		{
			if (iconPath == null) return;

			Bitmap icon = new Bitmap(iconPath);

			if (icon != null)
			{
				// Copies the image so the bitmap read from the file can be disposed at once.
				this.pictureBox.Image = new Bitmap(icon);
				icon.Dispose();
			}
		}

		public void MakeOpenTkLblVisible()
		{
			// The designer creates this link hidden.
			drarinixOpenTKLinkLbl.Visible = true;
		}
		private void drarinixOpenTKLinkLbl_LinkClicked(object sender, Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e)
		{
			// Looks for the file in the directory of the running assembly.
			string fileName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\OpenTkLicenseTerms.txt";
			if (File.Exists(fileName))
			{
				Process.Start(fileName);
			}
			else
			{
				MessageBox.Show("OpenTkLicenseTerms.txt file not found", "EnSuite", MessageBoxButtons.OK, MessageBoxIcon.Warning);	
			}
		}

		#region Disposal

		protected override void Dispose(bool disposing)
		{
			if( disposing )
				if(components != null)
					components.Dispose();
			
			base.Dispose(disposing);
		}

		#endregion
	}
}
