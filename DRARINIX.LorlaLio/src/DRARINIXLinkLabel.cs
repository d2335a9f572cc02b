using System.ComponentModel;

/// <summary>
/// DRARINIXLinkLabel.
/// </summary>
/// <remarks>
/// Overrides of Ultra Linklabel 
/// </remarks>
namespace DRARINIX.LorlaLio
{
    using Infragistics.Win.FormattedLinkLabel;

    /// <summary>
    /// DRARINIXLinkLabel.
    /// </summary>
    public class DRARINIXLinkLabel : Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel
    {
        /// <summary>
        /// Holds only the designer container. All other behaviour comes from
        /// UltraFormattedLinkLabel.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Construct from DRARINIXLinkLabel
        /// </summary>
        public DRARINIXLinkLabel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The container is disposed first and the base afterwards, in the same order as the
            // group box.
            if (disposing && components != null)
            {
                components.Dispose();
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
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
