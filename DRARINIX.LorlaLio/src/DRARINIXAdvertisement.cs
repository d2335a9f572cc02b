/*
 * An advertisement pane: a Windows Forms user control that implements IPane so a pane host can
 * show it. It reports its pane type as the advertisement panel and hands itself back as the hosted
 * control. It supplies a fixed caption and an icon read from an image file in the application's
 * startup folder. When the host removes the pane, the control disposes itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.LorlaLio
{
	/// <summary>
	/// Summary description for DRARINIXAdvertisement.
	/// </summary>
    public class DRARINIXAdvertisement : System.Windows.Forms.UserControl, IPane
	{
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

		public DRARINIXAdvertisement()
		{
			InitializeComponent();
		}

        public PANETYPE GetPaneType()
        {
            return PANETYPE.ADVERTISEMENTPANEL;
        }

        public System.Windows.Forms.Panel GetPanel()
        {
            throw new NotImplementedException();
        }

        public System.Windows.Forms.Control GetControl()
        {
            return this;
        }
        public void PaneAdded()
        {
            throw new NotImplementedException();
        }

        public void PaneRemoved()
        {
            // Disposing here means the host must not show this instance again after removal; a new
            // control is needed.
            Dispose();
        }

        public string GetText()
        {
            return "DRARINIX";
        }
        public Image GetIcon()
        {
            string sPath;


            System.Drawing.Bitmap bitmap;
            // The path is relative to the executable's folder, so the image must be shipped in an
            // images subfolder there.
            sPath = Application.StartupPath + "\\images\\Es.png";
            // A new Bitmap is built on every call, and the caller owns it. The constructor throws
            // if the file is missing or unreadable.
            bitmap = new Bitmap(sPath);
            return bitmap;
        }
        
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit Dispose, not from the finalizer
			// path.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();

            // DRARINIXAdvertisement
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            Name = "DRARINIXAdvertisement";
            Size = new Size(382, 427);

            ResumeLayout(false);

        }
		
		#endregion
    }
}
