using DRARINIX.LorlaLio;
using DRARINIX.EnSuiteUIUtility;
using Infragistics.Win;
using Infragistics.Win.Misc;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DRARINIX.EnSuite
{
    partial class ViewThumbNailAssociations
    {

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixHeaderLbl;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixFooterLbl;
        private Infragistics.Win.UltraWinListView.UltraListView ExtnsListView;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewThumbNailAssociations));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewItem list3dxml = new Infragistics.Win.UltraWinListView.UltraListViewItem(".3dxml", null, null);
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewItem listasm = new Infragistics.Win.UltraWinListView.UltraListViewItem(".asm", null, null);
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewItem listcatpart = new Infragistics.Win.UltraWinListView.UltraListViewItem(".catpart", null, null);
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewItem listcatproduct = new Infragistics.Win.UltraWinListView.UltraListViewItem(".catproduct", null, null);
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewItem listcatshape = new Infragistics.Win.UltraWinListView.UltraListViewItem(".catshape", null, null);
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewItem listiam = new Infragistics.Win.UltraWinListView.UltraListViewItem(".iam", null, null);
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewItem listipt = new Infragistics.Win.UltraWinListView.UltraListViewItem(".ipt", null, null);
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewItem listpar = new Infragistics.Win.UltraWinListView.UltraListViewItem(".par", null, null);
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewItem listprt = new Infragistics.Win.UltraWinListView.UltraListViewItem(".prt", null, null);
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewItem listpsm = new Infragistics.Win.UltraWinListView.UltraListViewItem(".psm", null, null);
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewItem listpwd = new Infragistics.Win.UltraWinListView.UltraListViewItem(".pwd", null, null);
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewItem listsldasm = new Infragistics.Win.UltraWinListView.UltraListViewItem(".sldasm", null, null);
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewItem listsldprt = new Infragistics.Win.UltraWinListView.UltraListViewItem(".sldprt", null, null);
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewItem listslddrw = new Infragistics.Win.UltraWinListView.UltraListViewItem(".slddrw", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem listdrw = new Infragistics.Win.UltraWinListView.UltraListViewItem(".drw", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem listdrawing = new Infragistics.Win.UltraWinListView.UltraListViewItem(".catdrawing", null, null);
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20  =new Infragistics.Win.Appearance();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ExtnsListView = new Infragistics.Win.UltraWinListView.UltraListView();
            this.drarinixFooterLbl = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixHeaderLbl = new DRARINIX.LorlaLio.DRARINIXLabel();
            ((System.ComponentModel.ISupportInitialize)(this.MasterGroupBox)).BeginInit();
            this.MasterGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BottomGroupBox)).BeginInit();
            this.BottomGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ExtnsListView)).BeginInit();
            this.SuspendLayout();
            // 
            // MasterGroupBox
            // 
            this.MasterGroupBox.Controls.Add(this.drarinixFooterLbl);
            this.MasterGroupBox.Controls.Add(this.ultraGroupBox2);
            this.MasterGroupBox.Controls.Add(this.drarinixHeaderLbl);
            this.MasterGroupBox.Size = new System.Drawing.Size(375, 566);
            this.MasterGroupBox.Controls.SetChildIndex(this.BottomGroupBox, 0);
            this.MasterGroupBox.Controls.SetChildIndex(this.drarinixHeaderLbl, 0);
            this.MasterGroupBox.Controls.SetChildIndex(this.ultraGroupBox2, 0);
            this.MasterGroupBox.Controls.SetChildIndex(this.drarinixFooterLbl, 0);
            // 
            // BottomGroupBox
            // 
            this.BottomGroupBox.Location = new System.Drawing.Point(0, 526);
            this.BottomGroupBox.Size = new System.Drawing.Size(375, 40);
            // 
            // SaveBtn
            // 
            this.SaveBtn.ImageSize = new System.Drawing.Size(18, 18);
            this.SaveBtn.Location = new System.Drawing.Point(175, 8);
            this.SaveBtn.Size = new System.Drawing.Size(85, 27);
            this.SaveBtn.Text = "Edit";
            this.SaveBtn.Click += new System.EventHandler(this.EditBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.Location = new System.Drawing.Point(278, 8);
            this.CancelBtn.Size = new System.Drawing.Size(85, 27);
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // Title
            // 
            this.Title.Size = new System.Drawing.Size(298, 45);
            this.Title.Text = "Thumbnail Associations";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.ExtnsListView);
            this.ultraGroupBox2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(70)))), ((int)(((byte)(213)))));
            this.ultraGroupBox2.HeaderAppearance = appearance1;
            this.ultraGroupBox2.Location = new System.Drawing.Point(12, 108);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(191, 365);
            this.ultraGroupBox2.TabIndex = 11;
            this.ultraGroupBox2.Text = "Extensions";
            // 
            // ExtnsListView
            // 
            appearance2.ForeColor = System.Drawing.Color.Black;
            this.ExtnsListView.Appearance = appearance2;
            this.ExtnsListView.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ExtnsListView.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(237)))), ((int)(((byte)(251)))));
            list3dxml.Appearance = appearance3;
            list3dxml.Key = ".3dxml";
            appearance4.BackColor = System.Drawing.Color.White;
            listasm.Appearance = appearance4;
            listasm.Key = ".asm";
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(237)))), ((int)(((byte)(251)))));
            listcatpart.Appearance = appearance5;
            listcatpart.Key = ".catpart";
            appearance6.BackColor = System.Drawing.Color.White;
            listcatproduct.Appearance = appearance6;
            listcatproduct.Key = ".catproduct";
            appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(237)))), ((int)(((byte)(251)))));
            listcatshape.Appearance = appearance7;
            listcatshape.Key = ".catshape";
            appearance8.BackColor = System.Drawing.Color.White;
            listiam.Appearance = appearance8;
            listiam.Key = ".iam";
            appearance9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(237)))), ((int)(((byte)(251)))));
            listipt.Appearance = appearance9;
            listipt.Key = ".ipt";
            appearance10.BackColor = System.Drawing.Color.White;
            listpar.Appearance = appearance10;
            listpar.Key = ".par";
            appearance11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(237)))), ((int)(((byte)(251)))));
            listprt.Appearance = appearance11;
            listprt.Key = ".prt";
            appearance12.BackColor = System.Drawing.Color.White;
            listpsm.Appearance = appearance12;
            listpsm.Key = ".psm";
            appearance13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(237)))), ((int)(((byte)(251)))));
            listpwd.Appearance = appearance13;
            listpwd.Key = ".pwd";
            appearance14.BackColor = System.Drawing.Color.White;
            listsldasm.Appearance = appearance14;
            listsldasm.Key = ".sldasm";
            appearance15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(237)))), ((int)(((byte)(251)))));
            listsldprt.Appearance = appearance15;
            listsldprt.Key = ".sldprt";
            listslddrw.Key = ".slddrw";
            appearance16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(237)))), ((int)(((byte)(251)))));
            listdrw.Appearance = appearance16;
            listdrw.Key = ".drw";
            listdrawing.Key = ".catdrawing";
            this.ExtnsListView.Items.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewItem[] {
            list3dxml,
            listasm,
            listcatpart,
            listcatproduct,
            listcatshape,
            listiam,
            listipt,
            listpar,
            listprt,
            listpsm,
            listpwd,
            listsldasm,
            listsldprt,
            listslddrw,
            listdrw,
            listdrawing});
            appearance17.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            appearance17.ImageHAlign = Infragistics.Win.HAlign.Right;
            this.ExtnsListView.ItemSettings.Appearance = appearance17;
            appearance19.BackColor = System.Drawing.Color.White;
            appearance19.BackColor2 = System.Drawing.Color.White;
            appearance19.ForeColor = System.Drawing.Color.Black;
            this.ExtnsListView.ItemSettings.SelectedAppearance = appearance19;
            this.ExtnsListView.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.None;
            this.ExtnsListView.Location = new System.Drawing.Point(6, 23);
            this.ExtnsListView.Name = "ExtnsListView";
            this.ExtnsListView.Size = new System.Drawing.Size(177, 337);
            this.ExtnsListView.TabIndex = 1;
            this.ExtnsListView.Text = "ultraListView1";
            this.ExtnsListView.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.ExtnsListView.ViewSettingsList.ColumnWidth = 150;
            this.ExtnsListView.ViewSettingsList.MultiColumn = false;
            // 
            // drarinixFooterLbl
            // 
            appearance18.ForeColor = System.Drawing.Color.Black;
            this.drarinixFooterLbl.Appearance = appearance18;
            this.drarinixFooterLbl.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixFooterLbl.Location = new System.Drawing.Point(11, 483);
            this.drarinixFooterLbl.Name = "drarinixFooterLbl";
            this.drarinixFooterLbl.Size = new System.Drawing.Size(358, 35);
            this.drarinixFooterLbl.TabIndex = 12;
            this.drarinixFooterLbl.Text = "To change the associations, click on the \"Edit\" button below.\r\nThis operation req" +
    "uires ADMINISTRATOR rights.";
            // 
            // drarinixHeaderLbl
            // 
            appearance20.ForeColor = System.Drawing.Color.Black;
            this.drarinixHeaderLbl.Appearance = appearance20;
            this.drarinixHeaderLbl.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixHeaderLbl.Location = new System.Drawing.Point(11, 68);
            this.drarinixHeaderLbl.Name = "drarinixHeaderLbl";
            this.drarinixHeaderLbl.Size = new System.Drawing.Size(352, 35);
            this.drarinixHeaderLbl.TabIndex = 2;
            this.drarinixHeaderLbl.Text = "The following list shows the association of file extensions with EnSuite to show" +
    " thumbnails in Windows explorer.";
            // 
            // ViewThumbNailAssociations
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(375, 566);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ViewThumbNailAssociations";
            this.ShowInTaskbar = false;
            this.Text = "Thumbnails";
            ((System.ComponentModel.ISupportInitialize)(this.MasterGroupBox)).EndInit();
            this.MasterGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BottomGroupBox)).EndInit();
            this.BottomGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ExtnsListView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
