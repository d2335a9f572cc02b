/*
 * Shows a small fixed tool window with a status label above a progress bar, and implements the
 * progress interfaces that drive it. Callers push text and counts through CustomizeStatusMessage
 * or CustomizeStatusMsgForPartFiles. These set the bar's Maximum from the totals and write Value
 * only when the shown position changes. Both controls share one change handler, which refreshes
 * the changed control and then calls DRARINIXUtilities.FilterMessage with the form handle and
 * WM_PAINT. ProcessCompleted closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.LorlaLio
{
	public class DRARINIXProgressDialog : System.Windows.Forms.Form, DRARINIX.EnSuiteUIUtility.ICCEProgressDialog, DRARINIX.EnSuiteUIUtility.ICCEProgress
	{
		/// <summary>
		/// Windows paint message number, passed to DRARINIXUtilities.FilterMessage after each
		/// refresh.
		/// </summary>
		private const int WM_PAINT = 0x000F;

		private DRARINIXProgressBar ultraProgressBar1;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private DRARINIXLabel statusLabel;

		public DRARINIXProgressDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;

            Activate();

            // Hooking both controls makes each new status text or bar value trigger an immediate
            // refresh.
            ultraProgressBar1.ValueChanged += ValueChanged;
            statusLabel.TextChanged += ValueChanged;
		}

        #region ICCEProgressDialog Members
        public void CustomizeStatusMessage(string status_message, int current_entity, int total_entity)
        {
            // An empty message keeps the current text, and an identical one is skipped, so
            // TextChanged and its refresh do not fire.
            if (status_message != string.Empty && status_message != statusLabel.Text)
            {
                statusLabel.Text = status_message;
            }

            // A zero total leaves the bar untouched and avoids dividing by zero below.
            if (total_entity == 0)
            {
                return;
            }
            if (ultraProgressBar1.Maximum != total_entity)
            {
                ultraProgressBar1.Maximum = total_entity;
            }
            // Counts above the total are ignored. The bar moves only when the whole percent
            // changes: with a total of 1000 and Value 5, current 9 gives 0% against 0% and is
            // skipped, while current 10 gives 1% and is written.
            if (current_entity <= total_entity)
            {
                int previousPercent = (ultraProgressBar1.Value * 100) / total_entity;
                int currentPercent = (current_entity * 100) / total_entity;

                if (previousPercent != currentPercent)
                {
		            ultraProgressBar1.Value = current_entity;
                }
            }
        }
        public void CustomizeStatusMsgForPartFiles(string status_message, int currentBdyindex, int totalBdyCnt, int currentfaceindex = 0, int totalfacecnt = 0)
        {
            if (status_message != string.Empty && status_message != statusLabel.Text)
            {
                statusLabel.Text = status_message;
            }

            if (totalBdyCnt == 0)
            {
                return;
            }
            // Each body owns 10000 bar units so face progress can subdivide it; 4 bodies give a
            // Maximum of 40000.
            if (ultraProgressBar1.Maximum != totalBdyCnt * 10000)
            {
                ultraProgressBar1.Maximum = totalBdyCnt * 10000;
            }

            if (totalfacecnt == 0)
            {
                int previousPercent = ultraProgressBar1.Value;
                int currentPercent = currentBdyindex * 10000;

                if (previousPercent != currentPercent)
                {
                    ultraProgressBar1.Value = currentPercent;
                }
            }

            else if (currentfaceindex <= totalfacecnt)
            {
                int previousPercent = ultraProgressBar1.Value;
                // Integer division spreads faces across the body's span: body 2, face 3 of 8 gives
                // 20000 + 30000 / 8 = 23750.
                int currentPercent = currentBdyindex * 10000 + currentfaceindex * 10000 / totalfacecnt;

                if (previousPercent != currentPercent)
                {
                    ultraProgressBar1.Value = currentPercent;
                }
            }
        }

		public void CustomizeVerboseMessage(string verbose_message)
		{
		}

		public void ProcessCompleted()
		{
			Close();
		}
        #endregion

        #region ICCEProgressDialog Members
        private void ValueChanged(object sender, EventArgs e)
        {
            ((Control)sender).Refresh();
            int[] msg = { WM_PAINT };
            DRARINIXUtilities.FilterMessage(this.Handle, msg);
        }

        public override void Refresh()
        {
            base.Refresh();
            int[] msg = { WM_PAINT };
            DRARINIXUtilities.FilterMessage(this.Handle, msg);
        }
        #endregion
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
					components = null;
				}
			}

			this.Icon = null;
			this.statusLabel = null;
			this.ultraProgressBar1 = null;
			base.Dispose( disposing );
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
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DRARINIXProgressDialog));
			this.statusLabel = new DRARINIX.LorlaLio.DRARINIXLabel();
			this.ultraProgressBar1 = new DRARINIXProgressBar();
			this.SuspendLayout();
			// 
			// statusLabel
			// 
			appearance1.TextHAlignAsString = "Left";
			appearance1.TextVAlignAsString = "Middle";
			this.statusLabel.Appearance = appearance1;
			this.statusLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.statusLabel.Location = new System.Drawing.Point(9, 0);
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.Size = new System.Drawing.Size(350, 32);
			this.statusLabel.TabIndex = 9;
			// 
			// ultraProgressBar1
			// 
			appearance2.FontData.Name = "Arial";
			this.ultraProgressBar1.Appearance = appearance2;
			this.ultraProgressBar1.FillAppearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(148)))), ((int)(((byte)(225)))));
			this.ultraProgressBar1.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
			this.ultraProgressBar1.Location = new System.Drawing.Point(9, 32);
			this.ultraProgressBar1.Name = "ultraProgressBar1";
			this.ultraProgressBar1.Size = new System.Drawing.Size(350, 27);
			this.ultraProgressBar1.Step = 1;
			this.ultraProgressBar1.Style = Infragistics.Win.UltraWinProgressBar.ProgressBarStyle.Continuous;
			this.ultraProgressBar1.TabIndex = 0;
			this.ultraProgressBar1.Text = "[Formatted]";
			this.ultraProgressBar1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// DRARINIXProgressDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(368, 92);
			this.ControlBox = false;
			this.Controls.Add(this.statusLabel);
			this.Controls.Add(this.ultraProgressBar1);
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DRARINIXProgressDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = " Progress";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
