using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using DRARINIX.EnSuiteUIUtility;
using static DRARINIX.DocumentManager.DRARINIXLicenseCheck;

namespace DRARINIX.DocumentManager
{
	/// <summary>
	/// Login form for DRARINIX Apps.
	/// </summary>
	public class DRARINIXAppsLab : System.Windows.Forms.Form
	{
		//
		// Members Variable
		//
		
		IAppInterface m_MainApp = null;
		
		String AppName, AppBuilNo, AppVersion, AppAuthoUrl;
		UpdateDRARINIXLabsProductStatus AppsLicUpdate;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// DRARINIXAppsLab: constructor -
		//	This is the constructor for this form. -
		//	When an instance of this class is created,
		//	this constructor will be called.
		/// </summary>

		public DRARINIXAppsLab()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public DRARINIXAppsLab(IAppInterface mainApp, 
				UpdateDRARINIXLabsProductStatus Value,
				ArrayList AppInfo)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// mainApp must be non-null, since it is dereferenced below for the icon path.
			m_MainApp = mainApp;
			
			AppsLicUpdate = Value;
			// Expected order is name, build number, version, authorization URL. Any non-empty list
			// with fewer than four entries throws ArgumentOutOfRangeException.
			if (AppInfo.Count > 0)
			{
				AppName = (String) AppInfo[0];
				AppBuilNo = (String) AppInfo[1];
				AppVersion = (String) AppInfo[2];
				AppAuthoUrl = (String) AppInfo[3];
			}

			// Set Icon and Form Text
			String iconfile = m_MainApp.GetApplicationIcon();
			// The icon is replaced only for a non-empty path to an existing file. Otherwise the
			// form keeps its default icon.
			if (iconfile.Length > 0)
			{
				if (System.IO.File.Exists(iconfile))
				{
					System.Drawing.Icon AppsIcon = new Icon(iconfile);
					Icon = AppsIcon;
				}
			}

			// Without a name, the caption stays as set in InitializeComponent.
			if (!String.IsNullOrEmpty(AppName))
				this.Text = AppName + "  Login";

		}

		private void DRARINIXAppsLab_Load(object sender, System.EventArgs e)
		{
			// Check if AuthorURL is available
			if (String.IsNullOrEmpty(AppAuthoUrl))
			{
				return;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.SuspendLayout();
			// 
			// DRARINIXAppsLab
			// 
			this.ClientSize = new System.Drawing.Size(545, 586);
			this.IsMdiContainer = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(553, 620);
			this.Name = "DRARINIXAppsLab";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "DRARINIXAppsLab";
			this.Load += new System.EventHandler(this.DRARINIXAppsLab_Load);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
