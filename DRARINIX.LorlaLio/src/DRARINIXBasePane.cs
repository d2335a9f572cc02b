using System.Windows.Forms;
using DRARINIX.EnSuiteUIUtility;
using Infragistics.Win.UltraWinTabControl;

namespace DRARINIX.LorlaLio
{
	/// <summary>
	/// Summary description for DRARINIXBasePane.
	/// </summary>
    public class DRARINIXBasePane : System.Windows.Forms.UserControl
    {
        private IDocument m_pDocument;
        private System.ComponentModel.Container components = null;

        

        public DRARINIXBasePane()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Replaces any earlier document reference; null is stored as given.
        /// </summary>
        public void SetCurrentDocument(IDocument pDoc)
        {
            m_pDocument=pDoc;
        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
            panel1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.SuspendLayout();
            //
            // panel1
            //
            this.panel1.Location = new System.Drawing.Point(5, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 305);
            
            //
            // DRARINIXBasePane
            //
            this.Controls.Add(this.panel1);
            this.Name = "DRARINIXBasePane";
            this.Size = new System.Drawing.Size(238, 343);
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Public field, so other code can place content straight into this tab page, which sits at
        /// (5,5) with size 200x305.
        /// </summary>
        public Infragistics.Win.UltraWinTabControl.UltraTabPageControl panel1;

	}
}
