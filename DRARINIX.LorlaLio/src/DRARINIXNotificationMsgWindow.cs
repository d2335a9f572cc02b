using System;
using System.Drawing;
using System.Windows.Forms;

namespace DRARINIX.LorlaLio
{
    /// <summary>
    /// Message window of GeneralUI: an icon, a bold title, the message (formatted text, so
    /// &lt;br/&gt; and &lt;b&gt; work) and, when asked for, a "do not show again" check box. The window
    /// grows to fit the message.
    /// </summary>
    public class DRARINIXNotificationMsgWindow : DRARINIXMessageWindow
    {
        private const int ContentWidth = 340;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox iconPictureBox;
        private DRARINIXLabel titleLabel;
        private DRARINIXLinkLabel messageLabel;
        private DRARINIXCheckBox showAgainCheckBox;
        private bool showCheckBox;

        public DRARINIXNotificationMsgWindow()
        {
            InitializeComponent();
            LayoutContent();
        }

        /// <summary>
        /// Whether the user ticked the check box; read after Display has returned.
        /// </summary>
        public bool IsChecked
        {
            get { return showAgainCheckBox.Checked; }
        }

        public void SetErrorWndTilte(string title)
        {
            titleLabel.Text = title;
        }

        public void SetErrorWndMessage(string message)
        {
            messageLabel.Value = message;
            LayoutContent();
        }

        public void SetErrorWndIcon(DynaWindowIcon icon)
        {
            Icon systemIcon = null;
            switch (icon)
            {
                case DynaWindowIcon.Information:
                    systemIcon = SystemIcons.Information;
                    break;
                case DynaWindowIcon.Warning:
                    systemIcon = SystemIcons.Warning;
                    break;
                case DynaWindowIcon.Error:
                    systemIcon = SystemIcons.Error;
                    break;
                case DynaWindowIcon.QUESTION:
                    systemIcon = SystemIcons.Question;
                    break;
            }
            iconPictureBox.Image = systemIcon == null ? null : systemIcon.ToBitmap();
        }

        /// <summary>
        /// Shows the "do not show this message again" check box, unticked.
        /// </summary>
        public void SetErrorWndCheckBox(bool show)
        {
            showCheckBox = show;
            showAgainCheckBox.Visible = show;
            showAgainCheckBox.Checked = false;
            LayoutContent();
        }

        /// <summary>
        /// Puts the check box under the message and sizes the window to both.
        /// </summary>
        private void LayoutContent()
        {
            Size textSize = TextRenderer.MeasureText(messageLabel.Text, messageLabel.Font, new Size(ContentWidth, int.MaxValue), TextFormatFlags.WordBreak);
            messageLabel.Height = Math.Max(40, textSize.Height + 6);
            int bottom = messageLabel.Bottom;
            if (showCheckBox)
            {
                showAgainCheckBox.Top = bottom + 8;
                bottom = showAgainCheckBox.Bottom;
            }
            this.ClientSize = new Size(this.ClientSize.Width, bottom + 16 + 45);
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
            this.iconPictureBox = new System.Windows.Forms.PictureBox();
            this.titleLabel = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.messageLabel = new DRARINIX.LorlaLio.DRARINIXLinkLabel();
            this.showAgainCheckBox = new DRARINIX.LorlaLio.DRARINIXCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // iconPictureBox
            // 
            this.iconPictureBox.Location = new System.Drawing.Point(16, 16);
            this.iconPictureBox.Name = "iconPictureBox";
            this.iconPictureBox.Size = new System.Drawing.Size(32, 32);
            this.iconPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.iconPictureBox.TabIndex = 0;
            this.iconPictureBox.TabStop = false;
            // 
            // titleLabel
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(0, 70, 213);
            this.titleLabel.Appearance = appearance1;
            this.titleLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleLabel.Location = new System.Drawing.Point(62, 16);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(ContentWidth, 20);
            this.titleLabel.TabIndex = 1;
            this.titleLabel.UseAppStyling = false;
            // 
            // messageLabel
            // 
            this.messageLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.messageLabel.Location = new System.Drawing.Point(62, 42);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(ContentWidth, 40);
            this.messageLabel.TabIndex = 2;
            this.messageLabel.TabStop = false;
            // 
            // showAgainCheckBox
            // 
            this.showAgainCheckBox.Location = new System.Drawing.Point(62, 90);
            this.showAgainCheckBox.Name = "showAgainCheckBox";
            this.showAgainCheckBox.Size = new System.Drawing.Size(ContentWidth, 20);
            this.showAgainCheckBox.TabIndex = 3;
            this.showAgainCheckBox.Text = "Do not show this message again";
            this.showAgainCheckBox.Visible = false;
            // 
            // DRARINIXNotificationMsgWindow
            // 
            this.ClientSize = new System.Drawing.Size(420, 160);
            this.Controls.Add(this.iconPictureBox);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.showAgainCheckBox);
            this.Name = "DRARINIXNotificationMsgWindow";
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
