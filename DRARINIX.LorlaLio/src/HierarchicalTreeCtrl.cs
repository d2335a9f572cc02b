/*
 * Hosts a public DRARINIXTree inside a DRARINIXGroupBox, both docked to fill the control, and
 * styles it through Infragistics appearances: 156-px rows, 80-px indent, and silver, bold, black
 * hot-tracked and selected nodes.
 */
using System.ComponentModel;
using Infragistics.Win.UltraWinTree;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Interop;
using System.Windows.Media;


namespace DRARINIX.LorlaLio
{
    public class HierarchicalTreeCtrl : UserControl
    {
        private System.ComponentModel.IContainer components;
        private DRARINIXGroupBox HTreeMainGrpbox;
        public DRARINIXTree HeirarchyTree;

        public HierarchicalTreeCtrl()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.Override override1 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.HTreeMainGrpbox = new DRARINIXGroupBox();
            this.HeirarchyTree = new DRARINIXTree();
            ((System.ComponentModel.ISupportInitialize)(this.HTreeMainGrpbox)).BeginInit();
            this.HTreeMainGrpbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HeirarchyTree)).BeginInit();
            this.SuspendLayout();
            // 
            // HTreeMainGrpbox
            // 
            this.HTreeMainGrpbox.Controls.Add(this.HeirarchyTree);
            this.HTreeMainGrpbox.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(0, 70, 213);
            this.HTreeMainGrpbox.HeaderAppearance = appearance1;
            this.HTreeMainGrpbox.Location = new System.Drawing.Point(0, 0);
            this.HTreeMainGrpbox.Name = "HTreeMainGrpbox";
            this.HTreeMainGrpbox.Size = new System.Drawing.Size(528, 510);
            this.HTreeMainGrpbox.TabIndex = 0;
            // 
            // HeirarchyTree
            // 
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            this.HeirarchyTree.Appearance = appearance2;
            this.HeirarchyTree.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.HeirarchyTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HeirarchyTree.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.HeirarchyTree.Indent = 80;
            this.HeirarchyTree.Location = new System.Drawing.Point(3, 3);
            this.HeirarchyTree.Name = "HeirarchyTree";
            this.HeirarchyTree.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            this.HeirarchyTree.NodeConnectorStyle = Infragistics.Win.UltraWinTree.NodeConnectorStyle.Solid;
            appearance3.BackColor = System.Drawing.SystemColors.ActiveCaption;
            appearance3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            override1.ActiveNodeAppearance = appearance3;
            override1.HotTracking = Infragistics.Win.DefaultableBoolean.True;
            appearance4.BackColor = System.Drawing.Color.Silver;
            appearance4.ForeColor = System.Drawing.Color.Black;
            appearance4.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            appearance4.FontData.Underline = Infragistics.Win.DefaultableBoolean.False;
            override1.HotTrackingNodeAppearance = appearance4;
            override1.ActiveNodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            override1.ActiveNodeAppearance.FontData.Underline = Infragistics.Win.DefaultableBoolean.False;
            override1.BorderStyleNode = Infragistics.Win.UIElementBorderStyle.Solid;
            override1.ItemHeight = 156;
            override1.NodeSpacingBefore = 25;
            override1.SelectedNodeAppearance = appearance4;
            this.HeirarchyTree.Override = override1;
            this.HeirarchyTree.RightImagesSize = new System.Drawing.Size(178, 150);
            this.HeirarchyTree.Size = new System.Drawing.Size(522, 504);
            this.HeirarchyTree.TabIndex = 0;
            // 
            // HierarchicalTreeCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.HTreeMainGrpbox);
            this.Name = "HierarchicalTreeCtrl";
            this.Size = new System.Drawing.Size(528, 510);
            ((System.ComponentModel.ISupportInitialize)(this.HTreeMainGrpbox)).EndInit();
            this.HTreeMainGrpbox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.HeirarchyTree)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
