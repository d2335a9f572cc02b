using System.ComponentModel;
using System.Drawing;

/// <summary>
/// GroupBox.
/// </summary>
/// <remarks>
/// Overrides of Ultra GroupBoxes 
/// </remarks>
namespace DRARINIX.LorlaLio
{
    using Infragistics.Win.Misc;

    /// <summary>
    /// GroupBox.
    /// </summary>
    public class DRARINIXGroupBox : Infragistics.Win.Misc.UltraGroupBox
    {
        /// <summary>
        /// Construct from DRARINIXGroupBox
        /// </summary>
        public DRARINIXGroupBox()
        {
            InitializeComponent();

            // Set after InitializeComponent, so every instance starts with this header colour.
            // Designer code on a hosting form runs later and can override it.
            this.HeaderAppearance.ForeColor = Color.FromArgb(0, 70, 213);
        }
                        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed before the base releases the group box itself.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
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
            this.components = new Container();
        }

        private Container components;
        #endregion
    }
}
