using Infragistics.Win.UltraWinToolTip;
using System.ComponentModel;

namespace DRARINIX.LorlaLio
{
    /// <summary>
    /// Adds only a component container to the tooltip manager, which is disposed with it.
    /// </summary>
    public class DRARINIXToolTip : UltraToolTipManager
    {
        #region UI Controls

        private System.ComponentModel.IContainer components;
        #endregion UI Controls

        public DRARINIXToolTip()
            : base()
        {
            InitializeComponent();
        }

        #region Misc Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Misc Methods

        #region Windows.Forms Designer generated code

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
