/*
 * Wraps an UltraTree as an IEntityTree: the control fills its parent, has no border and allows
 * single selection. Callers add root nodes through SetParentNode and read the first one back
 * through GetParentNode as an ITreeItem. GetTreeControl hands out the control itself.
 */
using System;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win;
using System.Drawing;
using Infragistics.Win.UltraWinTabControl;
using DRARINIX.EnSuiteUIUtility;
using System.Windows.Forms;

namespace DRARINIX.LorlaLio
{
    #region generic tree class

    /// <summary>
    /// Single-selection tree that fills its parent and serves as an IEntityTree.
    /// </summary>
    public class DRARINIXTree : UltraTree, IEntityTree
    {
        public DRARINIXTree()
        {
            this.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.Dock = DockStyle.Fill;
            this.ImageTransparentColor = Color.Transparent;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "ultraTree1";
            this.NodeConnectorColor = SystemColors.ControlDark;
            InitializeComponent();
            // This must follow InitializeComponent, which replaces the whole Override object and
            // would discard a selection type set before it.
            this.Override.SelectionType = SelectType.Single;
        }

        protected override void Dispose(bool disposing)
        {
            this.Dock = DockStyle.None;
            base.Dispose(disposing);
        }

        #region IEntityTree members

        /// <summary>
        /// Each call adds one more root node, and earlier roots stay.
        /// </summary>
        public void SetParentNode(UltraTreeNode ultraTreeNode)
        {
            this.Nodes.Add(ultraTreeNode);
        }

        /// <summary>
        /// Only the first root node is returned, and an empty tree gives null. The cast throws if
        /// that node is not an ITreeItem.
        /// </summary>
        public ITreeItem GetParentNode()
        {
            if (this.Nodes.Count > 0)
            {
                return (ITreeItem)this.Nodes[0];
            }
            else
            {
                return null;
            }

        }

        public void GetTreeControl(ref UltraTree tree)
        {
            // The caller's variable is overwritten with this instance, whatever it held before.
            tree = this;
        }
        #endregion

        /// <summary>
        /// The hot-tracked and selected nodes share one Appearance instance, so a change to either
        /// look changes both.
        /// </summary>
        private void InitializeComponent()
        {
            Override ovr = new Override();

            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();

            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            appearance2.BackColor = SystemColors.ActiveCaption;
            appearance2.ForeColor = SystemColors.ActiveCaptionText;
            ovr.ActiveNodeAppearance = appearance2;

            ovr.HotTracking = DefaultableBoolean.True;

            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            appearance3.BackColor = System.Drawing.Color.Silver;
            appearance3.ForeColor = System.Drawing.Color.Black;
            ovr.HotTrackingNodeAppearance = appearance3;

            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            appearance4.BackColor = System.Drawing.Color.Red;

            ovr.SelectedNodeAppearance = appearance3;
            this.Override = ovr;

            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
    }
    #endregion
}
