using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DRARINIX.LorlaLio
{
    /// <summary>
    /// Base of the suite's modal message windows. A derived window lays out its content above the
    /// button row; Display adds the buttons, puts the icon in the title bar and shows the window
    /// modally. DialogResult holds the button the user pressed once Display returns.
    /// </summary>
    public class DRARINIXMessageWindow : System.Windows.Forms.Form
    {
        /// <summary>
        /// The buttons Display adds.
        /// </summary>
        public enum DynaWindowButtons
        {
            OK,
            OKCANCEL,
            YesNo
        }

        /// <summary>
        /// The icon Display shows in the title bar.
        /// </summary>
        public enum DynaWindowIcon
        {
            NoIcon,
            Information,
            Warning,
            Error,
            QUESTION
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.FlowLayoutPanel buttonPanel;

        public DRARINIXMessageWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the window modally with the given buttons: OK; OK and Cancel; or Yes and No.
        /// </summary>
        public void Display(IWin32Window owner, string title, DynaWindowButtons buttons, DynaWindowIcon icon)
        {
            List<CustomButton> buttonList = new List<CustomButton>();
            switch (buttons)
            {
                case DynaWindowButtons.OKCANCEL:
                    buttonList.Add(new CustomButton("OK", DialogResult.OK));
                    buttonList.Add(new CustomButton("Cancel", DialogResult.Cancel));
                    break;
                case DynaWindowButtons.YesNo:
                    buttonList.Add(new CustomButton("Yes", DialogResult.Yes));
                    buttonList.Add(new CustomButton("No", DialogResult.No));
                    break;
                default:
                    buttonList.Add(new CustomButton("OK", DialogResult.OK));
                    break;
            }
            Display(owner, title, icon, buttonList);
        }

        /// <summary>
        /// Shows the window modally with one button per entry, from left to right; each closes the
        /// window with its DialogResult. The first is the accept button, and the last the cancel
        /// button.
        /// </summary>
        public void Display(IWin32Window owner, string title, DynaWindowIcon icon, List<CustomButton> buttons)
        {
            this.Text = title;
            SetTitleIcon(icon);
            AddButtons(buttons);
            this.StartPosition = owner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;
            this.ShowDialog(owner);
        }

        private void SetTitleIcon(DynaWindowIcon icon)
        {
            switch (icon)
            {
                case DynaWindowIcon.Information:
                    this.Icon = SystemIcons.Information;
                    break;
                case DynaWindowIcon.Warning:
                    this.Icon = SystemIcons.Warning;
                    break;
                case DynaWindowIcon.Error:
                    this.Icon = SystemIcons.Error;
                    break;
                case DynaWindowIcon.QUESTION:
                    this.Icon = SystemIcons.Question;
                    break;
            }
            this.ShowIcon = icon != DynaWindowIcon.NoIcon;
        }

        private void AddButtons(List<CustomButton> buttons)
        {
            this.buttonPanel.SuspendLayout();
            this.buttonPanel.Controls.Clear();
            this.AcceptButton = null;
            this.CancelButton = null;
            // The panel flows from the right, so the buttons are added last first.
            for (int i = buttons.Count - 1; i >= 0; i--)
            {
                DRARINIXButton button = new DRARINIXButton();
                button.Text = buttons[i].strButtonText;
                button.DialogResult = buttons[i].DlgResult;
                button.Name = buttons[i].strButtonText + "Button";
                button.Size = new Size(80, 26);
                button.Margin = new Padding(4, 0, 4, 0);
                button.TabIndex = i;
                this.buttonPanel.Controls.Add(button);
                if (i == 0)
                {
                    this.AcceptButton = button;
                }
                if (i == buttons.Count - 1)
                {
                    this.CancelButton = button;
                }
            }
            this.buttonPanel.ResumeLayout(true);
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
            this.buttonPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // buttonPanel
            // 
            this.buttonPanel.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Padding = new System.Windows.Forms.Padding(0, 9, 8, 0);
            this.buttonPanel.Size = new System.Drawing.Size(532, 45);
            this.buttonPanel.TabIndex = 100;
            // 
            // DRARINIXMessageWindow
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(532, 371);
            this.Controls.Add(this.buttonPanel);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DRARINIXMessageWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
