namespace DRARINIX.LorlaLio
{
    /// <summary>
    /// The suite's radio buttons: an Ultra option set, one button per item, CheckedIndex giving the choice.
    /// </summary>
    public class DRARINIXRadioButton : Infragistics.Win.UltraWinEditors.UltraOptionSet
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public DRARINIXRadioButton()
        {
            InitializeComponent();
        }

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
