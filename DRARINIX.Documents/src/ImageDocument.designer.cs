using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Imaging;

namespace DRARINIX.Documents
{
    public partial class ImageDocument
    {
        #region private class objects and variables
        private System.ComponentModel.IContainer components;
        #endregion

        /// Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }


        #region Windows Designer Generated Code

        private void InitializeComponent()
        {
            this.m_ImageControl = new DRARINIX.Documents.ImageControl();
            this.SuspendLayout();
            this.m_ImageControl.ArrowType = 0;
            this.m_ImageControl.AutoScroll = true;
            this.m_ImageControl.AutoSize = true;
            this.m_ImageControl.BackColor = System.Drawing.Color.White;
            this.m_ImageControl.BrushWidth = 2F;
            this.m_ImageControl.CurrentZoom = 1F;
            this.m_ImageControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_ImageControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ImageControl.ImageFileName = null;
            this.m_ImageControl.Location = new System.Drawing.Point(2, 2);
            this.m_ImageControl.MouseEventInterface = null;
            this.m_ImageControl.Name = "m_ImageControl";
            this.m_ImageControl.PenColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_ImageControl.RotateOption = DRARINIX.Documents.ImageControl.RotateType.None;
            this.m_ImageControl.Size = new System.Drawing.Size(771, 463);
            this.m_ImageControl.TabIndex = 21;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(775, 467);
            this.Controls.Add(this.m_ImageControl);
            this.Name = "ImageDocument";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ImageDocument_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
