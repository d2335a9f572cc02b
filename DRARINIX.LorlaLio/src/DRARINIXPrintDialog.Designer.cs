using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using System.Drawing;
namespace DRARINIX.LorlaLio
{
    partial class DRARINIXPrintDialog
    {
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private DRARINIXLabel drarinixBackgroundLabel;
        private DRARINIXLabel drarinixTabHeaderLabel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DRARINIXLabel drarinixTitleLabel1;
        private DRARINIXGroupBox drarinixGroupBox1;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog;
        private System.Drawing.Printing.PrintDocument printDocument;
        private System.Windows.Forms.PrintDialog printDialog;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private DRARINIXButton printPreviewBtn;
        private DRARINIXButton printSetupBtn;
        private DRARINIXLabel drarinixLabel4;
        private DRARINIXLabel drarinixLabel3;
        private DRARINIXLabel drarinixLabel2;
        private DRARINIXLabel drarinixLabel5;
        private DRARINIXEditBox printerTextBox;
        private DRARINIXEditBox paperSourceTextBox;
        private DRARINIXEditBox paperSizeTextBox;
        private DRARINIXLabel drarinixLabel6;
        private DRARINIXEditBox orientationTextBox;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            UltraTab ultraTab1 = new UltraTab();
            UltraTab ultraTab2 = new UltraTab();
            Appearance appearance17 = new Appearance();
            Appearance appearance18 = new Appearance();
            Appearance appearance19 = new Appearance();
            Appearance appearance24 = new Appearance();
            Appearance appearance27 = new Appearance();
            Appearance appearance25 = new Appearance();
            Appearance appearance26 = new Appearance();
            Appearance appearance3 = new Appearance();
            Appearance appearance9 = new Appearance();
            Appearance appearance10 = new Appearance();
            Appearance appearance11 = new Appearance();
            Appearance appearance12 = new Appearance();
            Appearance appearance13 = new Appearance();
            Appearance appearance22 = new Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DRARINIXPrintDialog));
            Appearance appearance14 = new Appearance();
            Appearance appearance15 = new Appearance();
            Appearance appearance16 = new Appearance();
            Appearance appearance21 = new Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.printSetupBtn = new DRARINIX.LorlaLio.DRARINIXButton();
            this.drarinixLabel6 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixGroupBox1 = new DRARINIX.LorlaLio.DRARINIXGroupBox();
            this.orientationTextBox = new DRARINIX.LorlaLio.DRARINIXEditBox();
            this.printerTextBox = new DRARINIX.LorlaLio.DRARINIXEditBox();
            this.paperSourceTextBox = new DRARINIX.LorlaLio.DRARINIXEditBox();
            this.paperSizeTextBox = new DRARINIX.LorlaLio.DRARINIXEditBox();
            this.drarinixLabel5 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel4 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel3 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel2 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixTabHeaderLabel1 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.drarinixTitleLabel1 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixBackgroundLabel = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.printPreviewBtn = new DRARINIX.LorlaLio.DRARINIXButton();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl1)).BeginInit();
            this.drarinixTabControl1.SuspendLayout();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixGroupBox1)).BeginInit();
            this.drarinixGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.orientationTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.printerTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.paperSourceTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.paperSizeTextBox)).BeginInit();
            this.drarinixTabHeaderLabel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // drarinixButtonFinish
            // 
            this.drarinixButtonFinish.TabIndex = 2;
            this.drarinixButtonFinish.Text = "Cancel";
            this.drarinixButtonFinish.Click += new System.EventHandler(this.drarinixButtonFinish_Click);
            // 
            // drarinixButtonPrev
            // 
            this.drarinixButtonPrev.TabIndex = 3;
            this.drarinixButtonPrev.Visible = false;
            // 
            // drarinixButtonNext
            // 
            this.drarinixButtonNext.AlphaBlendMode = AlphaBlendMode.Standard;
            this.drarinixButtonNext.TabIndex = 1;
            this.drarinixButtonNext.Text = "&Print";
            this.drarinixButtonNext.Visible = false;
            this.drarinixButtonNext.Click += new System.EventHandler(this.drarinixButtonNext_Click);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(458, 320);
            // 
            // drarinixTabControl1
            // 
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.drarinixTabControl1.Location = new System.Drawing.Point(75, 0);
            this.drarinixTabControl1.Size = new System.Drawing.Size(458, 320);
            this.drarinixTabControl1.TabPageMargins.ForceSerialization = true;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Print";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "tab1";
            this.drarinixTabControl1.Tabs.AddRange(new UltraTab[] { ultraTab1, ultraTab2 });
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl2, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl1, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabSharedControlsPage1, 0);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.printSetupBtn);
            this.ultraTabPageControl1.Controls.Add(this.drarinixLabel6);
            this.ultraTabPageControl1.Controls.Add(this.drarinixGroupBox1);
            this.ultraTabPageControl1.Controls.Add(this.drarinixTabHeaderLabel1);
            this.ultraTabPageControl1.Controls.Add(this.drarinixBackgroundLabel);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(458, 320);
            // 
            // printSetupBtn
            // 
            appearance17.FontData.Name = "Tahoma";
            this.printSetupBtn.Appearance = appearance17;
            this.printSetupBtn.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.printSetupBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(120)))));
            appearance18.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(80)))));
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.GlassTopBottom;
            this.printSetupBtn.HotTrackAppearance = appearance18;
            this.printSetupBtn.Location = new System.Drawing.Point(192, 228);
            this.printSetupBtn.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.printSetupBtn.Name = "printSetupBtn";
            appearance19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(120)))));
            appearance19.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(80)))));
            appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.GlassTopBottom;
            this.printSetupBtn.PressedAppearance = appearance19;
            this.printSetupBtn.Size = new System.Drawing.Size(80, 24);
            this.printSetupBtn.TabIndex = 1;
            this.printSetupBtn.Text = "Setup";
            this.printSetupBtn.Click += new System.EventHandler(this.printSetupBtn_Click);
            // 
            // drarinixLabel6
            // 
            appearance24.TextVAlignAsString = "Middle";
            this.drarinixLabel6.Appearance = appearance24;
            this.drarinixLabel6.Location = new System.Drawing.Point(25, 232);
            this.drarinixLabel6.Name = "drarinixLabel6";
            this.drarinixLabel6.Size = new System.Drawing.Size(164, 16);
            this.drarinixLabel6.TabIndex = 12;
            this.drarinixLabel6.Text = "To change current settings click";
            // 
            // drarinixGroupBox1
            // 
            appearance27.BackColor = System.Drawing.Color.Transparent;
            appearance27.BackColor2 = System.Drawing.Color.Transparent;
            this.drarinixGroupBox1.ContentAreaAppearance = appearance27;
            this.drarinixGroupBox1.Controls.Add(this.orientationTextBox);
            this.drarinixGroupBox1.Controls.Add(this.printerTextBox);
            this.drarinixGroupBox1.Controls.Add(this.paperSourceTextBox);
            this.drarinixGroupBox1.Controls.Add(this.paperSizeTextBox);
            this.drarinixGroupBox1.Controls.Add(this.drarinixLabel5);
            this.drarinixGroupBox1.Controls.Add(this.drarinixLabel4);
            this.drarinixGroupBox1.Controls.Add(this.drarinixLabel3);
            this.drarinixGroupBox1.Controls.Add(this.drarinixLabel2);
            appearance25.FontData.BoldAsString = "True";
            appearance25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(70)))), ((int)(((byte)(213)))));
            this.drarinixGroupBox1.HeaderAppearance = appearance25;
            this.drarinixGroupBox1.Location = new System.Drawing.Point(17, 73);
            this.drarinixGroupBox1.Name = "drarinixGroupBox1";
            this.drarinixGroupBox1.Size = new System.Drawing.Size(429, 149);
            this.drarinixGroupBox1.TabIndex = 0;
            this.drarinixGroupBox1.Text = "Current Settings";
            // 
            // orientationTextBox
            // 
            appearance26.ForeColorDisabled = System.Drawing.Color.Black;
            this.orientationTextBox.Appearance = appearance26;
            this.orientationTextBox.Enabled = false;
            this.orientationTextBox.IsNumeric = false;
            this.orientationTextBox.Location = new System.Drawing.Point(102, 29);
            this.orientationTextBox.Name = "orientationTextBox";
            this.orientationTextBox.ReadOnly = true;
            this.orientationTextBox.Size = new System.Drawing.Size(307, 21);
            this.orientationTextBox.TabIndex = 7;
            this.orientationTextBox.Text = "Landscape";
            // 
            // printerTextBox
            // 
            appearance3.ForeColorDisabled = System.Drawing.Color.Black;
            this.printerTextBox.Appearance = appearance3;
            this.printerTextBox.Enabled = false;
            this.printerTextBox.IsNumeric = false;
            this.printerTextBox.Location = new System.Drawing.Point(102, 110);
            this.printerTextBox.Name = "printerTextBox";
            this.printerTextBox.ReadOnly = true;
            this.printerTextBox.Size = new System.Drawing.Size(307, 21);
            this.printerTextBox.TabIndex = 3;
            // 
            // paperSourceTextBox
            // 
            appearance9.ForeColorDisabled = System.Drawing.Color.Black;
            this.paperSourceTextBox.Appearance = appearance9;
            this.paperSourceTextBox.Enabled = false;
            this.paperSourceTextBox.IsNumeric = false;
            this.paperSourceTextBox.Location = new System.Drawing.Point(102, 83);
            this.paperSourceTextBox.Name = "paperSourceTextBox";
            this.paperSourceTextBox.ReadOnly = true;
            this.paperSourceTextBox.Size = new System.Drawing.Size(307, 21);
            this.paperSourceTextBox.TabIndex = 2;
            // 
            // paperSizeTextBox
            // 
            appearance10.ForeColorDisabled = System.Drawing.Color.Black;
            this.paperSizeTextBox.Appearance = appearance10;
            this.paperSizeTextBox.Enabled = false;
            this.paperSizeTextBox.IsNumeric = false;
            this.paperSizeTextBox.Location = new System.Drawing.Point(102, 56);
            this.paperSizeTextBox.Name = "paperSizeTextBox";
            this.paperSizeTextBox.ReadOnly = true;
            this.paperSizeTextBox.Size = new System.Drawing.Size(307, 21);
            this.paperSizeTextBox.TabIndex = 1;
            // 
            // drarinixLabel5
            // 
            appearance11.TextVAlignAsString = "Middle";
            this.drarinixLabel5.Appearance = appearance11;
            this.drarinixLabel5.Location = new System.Drawing.Point(8, 112);
            this.drarinixLabel5.Name = "drarinixLabel5";
            this.drarinixLabel5.Size = new System.Drawing.Size(88, 16);
            this.drarinixLabel5.TabIndex = 6;
            this.drarinixLabel5.Text = "Printer:";
            // 
            // drarinixLabel4
            // 
            appearance12.TextVAlignAsString = "Middle";
            this.drarinixLabel4.Appearance = appearance12;
            this.drarinixLabel4.Location = new System.Drawing.Point(8, 85);
            this.drarinixLabel4.Name = "drarinixLabel4";
            this.drarinixLabel4.Size = new System.Drawing.Size(88, 16);
            this.drarinixLabel4.TabIndex = 5;
            this.drarinixLabel4.Text = "Paper Source:";
            // 
            // drarinixLabel3
            // 
            appearance13.TextVAlignAsString = "Middle";
            this.drarinixLabel3.Appearance = appearance13;
            this.drarinixLabel3.Location = new System.Drawing.Point(8, 58);
            this.drarinixLabel3.Name = "drarinixLabel3";
            this.drarinixLabel3.Size = new System.Drawing.Size(88, 16);
            this.drarinixLabel3.TabIndex = 4;
            this.drarinixLabel3.Text = "Paper Size:";
            // 
            // drarinixLabel2
            // 
            appearance22.TextVAlignAsString = "Middle";
            this.drarinixLabel2.Appearance = appearance22;
            this.drarinixLabel2.Location = new System.Drawing.Point(8, 31);
            this.drarinixLabel2.Name = "drarinixLabel2";
            this.drarinixLabel2.Size = new System.Drawing.Size(88, 16);
            this.drarinixLabel2.TabIndex = 3;
            this.drarinixLabel2.Text = "Orientation:";
            // 
            // drarinixTabHeaderLabel1
            // 
            this.drarinixTabHeaderLabel1.Controls.Add(this.pictureBox1);
            this.drarinixTabHeaderLabel1.Controls.Add(this.drarinixTitleLabel1);
            this.drarinixTabHeaderLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.drarinixTabHeaderLabel1.Location = new System.Drawing.Point(0, 0);
            this.drarinixTabHeaderLabel1.Name = "drarinixTabHeaderLabel1";
            this.drarinixTabHeaderLabel1.Size = new System.Drawing.Size(458, 75);
            this.drarinixTabHeaderLabel1.TabIndex = 10;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(1, 7);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(60, 60);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // drarinixTitleLabel1
            // 
            appearance14.BackColor = System.Drawing.Color.Transparent;
            appearance14.ForeColor = System.Drawing.Color.DimGray;
            appearance14.TextHAlignAsString = "Left";
            appearance14.TextVAlignAsString = "Middle";
            this.drarinixTitleLabel1.Appearance = appearance14;
            this.drarinixTitleLabel1.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixTitleLabel1.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel1.Name = "drarinixTitleLabel1";
            this.drarinixTitleLabel1.Size = new System.Drawing.Size(375, 45);
            this.drarinixTitleLabel1.TabIndex = 4;
            this.drarinixTitleLabel1.Text = "Print";
            this.drarinixTitleLabel1.UseAppStyling = false;
            // 
            // drarinixBackgroundLabel
            // 
            this.drarinixBackgroundLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drarinixBackgroundLabel.Location = new System.Drawing.Point(0, 0);
            this.drarinixBackgroundLabel.Name = "drarinixBackgroundLabel";
            this.drarinixBackgroundLabel.Size = new System.Drawing.Size(458, 320);
            this.drarinixBackgroundLabel.TabIndex = 0;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(458, 320);
            // 
            // printPreviewDialog
            // 
            this.printPreviewDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog.Document = this.printDocument;
            this.printPreviewDialog.Enabled = true;
            this.printPreviewDialog.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog.Icon")));
            this.printPreviewDialog.Name = "printPreviewDialog1";
            this.printPreviewDialog.ShowIcon = false;
            this.printPreviewDialog.Visible = false;
            // 
            // printDocument
            // 
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
            // 
            // printDialog
            // 
            this.printDialog.Document = this.printDocument;
            this.printDialog.UseEXDialog = true;
            // 
            // printPreviewBtn
            // 
            appearance15.FontData.Name = "Tahoma";
            this.printPreviewBtn.Appearance = appearance15;
            this.printPreviewBtn.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.printPreviewBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(120)))));
            appearance16.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(80)))));
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.GlassTopBottom;
            this.printPreviewBtn.HotTrackAppearance = appearance16;
            this.printPreviewBtn.Location = new System.Drawing.Point(269, 336);
            this.printPreviewBtn.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.printPreviewBtn.Name = "printPreviewBtn";
            appearance21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(120)))));
            appearance21.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(80)))));
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.GlassTopBottom;
            this.printPreviewBtn.PressedAppearance = appearance21;
            this.printPreviewBtn.Size = new System.Drawing.Size(80, 24);
            this.printPreviewBtn.TabIndex = 0;
            this.printPreviewBtn.Text = "Pre&view";
            this.printPreviewBtn.Click += new System.EventHandler(this.printPreviewBtn_Click);
            // 
            // DRARINIXPrintDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(534, 373);
            this.Controls.Add(this.printPreviewBtn);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "DRARINIXPrintDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Print";
            this.Controls.SetChildIndex(this.drarinixTabControl1, 0);
            this.Controls.SetChildIndex(this.drarinixLabel1, 0);
            this.Controls.SetChildIndex(this.drarinixButtonNext, 0);
            this.Controls.SetChildIndex(this.drarinixButtonPrev, 0);
            this.Controls.SetChildIndex(this.drarinixButtonFinish, 0);
            this.Controls.SetChildIndex(this.printPreviewBtn, 0);
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl1)).EndInit();
            this.drarinixTabControl1.ResumeLayout(false);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.drarinixGroupBox1)).EndInit();
            this.drarinixGroupBox1.ResumeLayout(false);
            this.drarinixGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.orientationTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.printerTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.paperSourceTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.paperSizeTextBox)).EndInit();
            this.drarinixTabHeaderLabel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
