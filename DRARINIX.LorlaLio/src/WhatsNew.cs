using System;

namespace DRARINIX.LorlaLio
{
    /// <summary>
    /// "What's New" window: points to the page that describes the new version, opened in the
    /// desktop browser from its link, with an optional "do not show again" check box. IsChecked is
    /// read after Display has returned.
    /// </summary>
    public class WhatsNew : DRARINIXMessageWindow
    {
        private System.ComponentModel.IContainer components;
        private DRARINIXLabel titleLabel;
        private DRARINIXLinkLabel pageLinkLabel;
        private DRARINIXCheckBox showAgainCheckBox;

        public WhatsNew()
        {
            InitializeComponent();
        }

        public bool IsChecked
        {
            get { return showAgainCheckBox.Checked; }
        }

        public void SetShowAgainCheckBoxVisibility(bool visible)
        {
            showAgainCheckBox.Visible = visible;
        }

        public void SetUpdatedVersionWebBrowserURL(Uri pageUrl)
        {
            pageLinkLabel.Value = "Read about the new features and fixes of this version on <a href=\"" + pageUrl.AbsoluteUri + "\">" + pageUrl.AbsoluteUri + "</a>.";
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

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.titleLabel = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.pageLinkLabel = new DRARINIX.LorlaLio.DRARINIXLinkLabel();
            this.showAgainCheckBox = new DRARINIX.LorlaLio.DRARINIXCheckBox();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(0, 70, 213);
            this.titleLabel.Appearance = appearance1;
            this.titleLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleLabel.Location = new System.Drawing.Point(16, 16);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(388, 24);
            this.titleLabel.TabIndex = 0;
            this.titleLabel.Text = "What's New";
            this.titleLabel.UseAppStyling = false;
            // 
            // pageLinkLabel
            // 
            this.pageLinkLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pageLinkLabel.Location = new System.Drawing.Point(16, 50);
            this.pageLinkLabel.Name = "pageLinkLabel";
            this.pageLinkLabel.Size = new System.Drawing.Size(388, 60);
            this.pageLinkLabel.TabIndex = 1;
            // 
            // showAgainCheckBox
            // 
            this.showAgainCheckBox.Location = new System.Drawing.Point(16, 118);
            this.showAgainCheckBox.Name = "showAgainCheckBox";
            this.showAgainCheckBox.Size = new System.Drawing.Size(388, 20);
            this.showAgainCheckBox.TabIndex = 2;
            this.showAgainCheckBox.Text = "Do not show this again";
            this.showAgainCheckBox.Visible = false;
            // 
            // WhatsNew
            // 
            this.ClientSize = new System.Drawing.Size(420, 200);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.pageLinkLabel);
            this.Controls.Add(this.showAgainCheckBox);
            this.Name = "WhatsNew";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
