using System.Windows.Forms;
using System.Drawing;
using DRARINIX.LorlaLio;

namespace DRARINIX.DocumentManager
{
    public partial class RecentFileContainer : Panel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public PictureBox pictureBox;
        public ToolTip fileNameToolTip;
        public Label fileNameLbl, folderLbl, fileLocationLbl, timeLbl;
        public PictureBox clockPicBox;
        public RoundButton viewBtn, quickViewBtn;
        public PictureBox pinPicBox;
        public PictureBox removePicBox;
        public ToolTip pinToolTip, removeToolTip;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"> true if managed resources should be disposed; otherwise, false. </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component_Designer_generated_code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox = new PictureBox();
            this.fileNameToolTip = new System.Windows.Forms.ToolTip();
            this.fileNameLbl = new System.Windows.Forms.Label();
            this.folderLbl = new System.Windows.Forms.Label();
            this.fileLocationLbl = new System.Windows.Forms.Label();
            this.timeLbl = new System.Windows.Forms.Label();
            this.clockPicBox = new System.Windows.Forms.PictureBox();
            this.viewBtn = new LorlaLio.RoundButton();
            this.quickViewBtn = new LorlaLio.RoundButton();
            this.pinPicBox = new System.Windows.Forms.PictureBox();
            this.removePicBox = new System.Windows.Forms.PictureBox();
            this.pinToolTip = new System.Windows.Forms.ToolTip();
            this.removeToolTip = new System.Windows.Forms.ToolTip();

            this.pictureBox.Size = new System.Drawing.Size(150, 126);
            this.pictureBox.Location = new System.Drawing.Point(0, 5);
            this.pictureBox.Paint += new PaintEventHandler(PictureBox_Paint);
            
            this.fileNameLbl.AutoEllipsis = true;
            this.fileNameLbl.Size = new Size(220, 25);
            this.fileNameLbl.Name = "File Name";
            this.fileNameLbl.Location = new Point(this.pictureBox.Location.X + 160, 12);
            this.fileNameLbl.ForeColor = Color.Black;
            this.fileNameLbl.Font = new Font("Calibri", 13F, FontStyle.Bold, GraphicsUnit.Point, (byte)(0));
            
            this.pinPicBox.Size = new System.Drawing.Size(25, 25);
            this.pinPicBox.Margin = new System.Windows.Forms.Padding(10, -2, 0, 0);
            this.pinPicBox.Location = new Point(this.fileNameLbl.Location.X + 240, this.fileNameLbl.Location.Y - 6);
            this.pinPicBox.Cursor = Cursors.Hand;
            this.pinPicBox.Image = Properties.Resources.PinDefault;
            this.pinPicBox.Image.Tag = "Pin";
            this.pinPicBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pinPicBox.Click += new System.EventHandler(this.PinPicBox_Click);
            this.pinPicBox.MouseEnter += new System.EventHandler(this.PinRemovePicBox_MouseEnter);
            this.pinPicBox.MouseLeave += new System.EventHandler(this.PinRemovePicBox_MouseLeave);
            
            this.removePicBox.Size = new System.Drawing.Size(25, 25);
            this.removePicBox.Location = new System.Drawing.Point(this.pinPicBox.Location.X + 23, this.fileNameLbl.Location.Y - 6);
            this.removePicBox.Margin = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.removePicBox.Cursor = Cursors.Hand;
            this.removePicBox.Image = Properties.Resources.RemoveDefault;
            this.removePicBox.Image.Tag = "Remove";
            this.removePicBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.removePicBox.Click += new System.EventHandler(this.RemovePicBox_Click);
            this.removePicBox.MouseEnter += new System.EventHandler(this.PinRemovePicBox_MouseEnter);
            this.removePicBox.MouseLeave += new System.EventHandler(this.PinRemovePicBox_MouseLeave);

            this.folderLbl.Size = new Size(45, 20);
            this.folderLbl.ForeColor = Color.Black;
            this.folderLbl.Text = "Folder:";
            this.folderLbl.Location = new Point(this.fileNameLbl.Location.X, this.fileNameLbl.Location.Y + 32);
            this.folderLbl.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
            
            this.fileLocationLbl.Size = new System.Drawing.Size(220, 20);
            this.fileLocationLbl.AutoEllipsis = true;
            this.fileLocationLbl.ForeColor = Color.FromArgb(80,80,80);
            this.fileLocationLbl.Location = new Point(this.folderLbl.Location.X + 47, this.fileNameLbl.Location.Y + 32);
            this.fileLocationLbl.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
            this.fileLocationLbl.Cursor = Cursors.Hand;
            this.fileLocationLbl.Click += new System.EventHandler(this.OpenFileLocationLbl_Click);
            this.fileLocationLbl.MouseEnter += new System.EventHandler(this.FileLocationLbl_MouseEnter);
            this.fileLocationLbl.MouseLeave += new System.EventHandler(this.FileLocationLbl_MouseLeave);
            var toolTip = new System.Windows.Forms.ToolTip();
            toolTip.SetToolTip(this.fileLocationLbl, "Open folder");
            
            this.clockPicBox.Size = new System.Drawing.Size(18, 18);
            this.clockPicBox.Location = new System.Drawing.Point(this.fileNameLbl.Location.X, this.folderLbl.Location.Y + 65);
            this.clockPicBox.Image = Properties.Resources.Clock;
            
            this.timeLbl.AutoSize = true;
            this.timeLbl.Location = new System.Drawing.Point(clockPicBox.Location.X + 18, this.clockPicBox.Location.Y);
            this.timeLbl.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
            this.timeLbl.ForeColor = Color.Gray;

            this.viewBtn.Size = new System.Drawing.Size(75, 32);
            this.viewBtn.Location = new Point(this.folderLbl.Location.X, this.folderLbl.Location.Y + 25);
            this.viewBtn.Image = Properties.Resources.ViewIcon;
            this.viewBtn.Text = "View";
            this.viewBtn.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
            this.viewBtn.ForeColor = Color.Black;
            this.viewBtn.BackColor = Color.Transparent;
            this.viewBtn.Cursor = Cursors.Hand;
            this.viewBtn.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.viewBtn.FlatAppearance.MouseOverBackColor = Color.FromArgb(253, 236, 171);
            this.viewBtn.Click += new System.EventHandler(this.View_QuickView_Btn_Click);
            var toolTip2 = new System.Windows.Forms.ToolTip();
            toolTip2.SetToolTip(this.viewBtn, "Open file");
            
            this.quickViewBtn.Size = new System.Drawing.Size(110, 32);
            this.quickViewBtn.Location = new Point(this.viewBtn.Location.X + 160, this.viewBtn.Location.Y);
            this.quickViewBtn.Image = Properties.Resources.QuickViewIcon;
            this.quickViewBtn.Text = "Quick View";
            this.quickViewBtn.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
            this.quickViewBtn.ForeColor = Color.Black;
            this.quickViewBtn.BackColor = Color.Transparent;
            this.quickViewBtn.Cursor = Cursors.Hand;
            this.quickViewBtn.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.quickViewBtn.FlatAppearance.MouseOverBackColor = Color.FromArgb(253, 236, 171);
            this.quickViewBtn.Click += new System.EventHandler(this.View_QuickView_Btn_Click);
            var toolTip3 = new System.Windows.Forms.ToolTip();
            toolTip3.SetToolTip(this.quickViewBtn, "Open file in quick view mode");
            
            this.AutoSize = true;
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.fileNameLbl);
            this.Controls.Add(this.pinPicBox);
            this.Controls.Add(this.removePicBox);
            this.Controls.Add(this.folderLbl);
            this.Controls.Add(this.fileLocationLbl);
            this.Controls.Add(this.timeLbl);
            this.Controls.Add(this.clockPicBox);
            this.Controls.Add(this.viewBtn);
            this.Controls.Add(this.quickViewBtn);
        }
        #endregion
    }
}
