using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace DRARINIX.LorlaLio
{
    /// <summary>
    /// "Please wait" window for a job that runs on the UI thread. SetupAndShow shows it over the
    /// owner and paints it at once; ShowProgress, run on a thread of its own, steps the bar once
    /// through its range without waiting for the busy UI thread (each step is posted to it) and
    /// returns; Finish closes the window.
    /// </summary>
    public class DRARINIXProcessDialog : System.Windows.Forms.Form
    {
        private const int StepDelay = 50;

        private System.ComponentModel.IContainer components;
        private DRARINIXLabel messageLabel;
        private DRARINIXProgressBar progressBar;

        public DRARINIXProcessDialog()
        {
            InitializeComponent();
        }

        public void SetupAndShow(Form owner, string message)
        {
            messageLabel.Text = message;
            if (owner != null && owner.IsHandleCreated)
            {
                Rectangle ownerBounds = owner.RectangleToScreen(owner.ClientRectangle);
                this.StartPosition = FormStartPosition.Manual;
                this.Location = new Point(ownerBounds.X + (ownerBounds.Width - Width) / 2, ownerBounds.Y + (ownerBounds.Height - Height) / 2);
            }
            Show();
            Refresh();
        }

        /// <summary>
        /// Runs on a worker thread.
        /// </summary>
        public void ShowProgress()
        {
            int maximum = progressBar.Maximum;
            for (int value = progressBar.Minimum; value <= maximum; value += progressBar.Step)
            {
                if (IsDisposed || !IsHandleCreated)
                {
                    return;
                }
                int stepValue = value;
                BeginInvoke(new MethodInvoker(delegate
                {
                    if (!progressBar.IsDisposed)
                    {
                        progressBar.Value = stepValue;
                    }
                }));
                Thread.Sleep(StepDelay);
            }
        }

        public void Finish()
        {
            Close();
            Dispose();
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
            this.messageLabel = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.progressBar = new DRARINIX.LorlaLio.DRARINIXProgressBar();
            this.SuspendLayout();
            // 
            // messageLabel
            // 
            appearance1.TextHAlignAsString = "Left";
            appearance1.TextVAlignAsString = "Middle";
            this.messageLabel.Appearance = appearance1;
            this.messageLabel.Location = new System.Drawing.Point(9, 4);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(350, 28);
            this.messageLabel.TabIndex = 0;
            // 
            // progressBar
            // 
            this.progressBar.FillAppearance.BackColor = System.Drawing.Color.FromArgb(70, 148, 225);
            this.progressBar.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.progressBar.Location = new System.Drawing.Point(9, 34);
            this.progressBar.Maximum = 100;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(350, 22);
            this.progressBar.Step = 5;
            this.progressBar.TabIndex = 1;
            // 
            // DRARINIXProcessDialog
            // 
            this.ClientSize = new System.Drawing.Size(368, 66);
            this.ControlBox = false;
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.progressBar);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DRARINIXProcessDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " Please wait";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
