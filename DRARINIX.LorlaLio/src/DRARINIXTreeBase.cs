/*
 * Builds a tree pane that docks a DRARINIXColumnTree to fill panel1 and reports itself to the pane
 * host through IPane as a TREE pane. The host gets panel1 from GetPanel, and other code reaches
 * the tree through TreeControl as an IEntityTree. UseColumnTree switches the tree between the
 * column-style OutlookExpress view and the Standard view.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using DRARINIX.EnSuiteUIUtility;
using Infragistics.Win.UltraWinTree;

namespace DRARINIX.LorlaLio
{
    /// <summary>
    /// Tree pane that hosts a DRARINIXColumnTree inside panel1.
    /// </summary>
    public class DRARINIXTreeBase : DRARINIXBasePane, IPane
    {
        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.Override ovr = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();

            this.m_columnTree = new DRARINIXColumnTree();
            ((System.ComponentModel.ISupportInitialize)(this.m_columnTree)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_columnTree);
            appearance1.BackColor = Color.Transparent;
            // 
            // m_columnTree
            // 
            this.m_columnTree.Appearance = appearance1;
            this.m_columnTree.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.m_columnTree.ColumnSettings.AutoFitColumns = Infragistics.Win.UltraWinTree.AutoFitColumns.ResizeAllColumns;
            this.m_columnTree.ColumnSettings.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.m_columnTree.ColumnSettings.HeaderStyle = Infragistics.Win.HeaderStyle.Standard;
            this.m_columnTree.ColumnSettings.TabNavigation = Infragistics.Win.UltraWinTree.TabNavigation.Vertical;
            this.m_columnTree.Dock = DockStyle.Fill;
            this.m_columnTree.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.m_columnTree.Location = new System.Drawing.Point(0, 0);
            this.m_columnTree.Name = "m_columnTree";
            this.m_columnTree.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            // 
            // Override
            // 
            appearance2.BackColor = SystemColors.ActiveCaption;
            appearance2.ForeColor = SystemColors.ActiveCaptionText;
            ovr.ActiveNodeAppearance = appearance2;
            ovr.HotTracking = DefaultableBoolean.True;
            appearance3.BackColor = System.Drawing.Color.Silver;
            appearance3.ForeColor = System.Drawing.Color.Black;
            ovr.HotTrackingNodeAppearance = appearance3;
            ovr.SelectionType = SelectType.Single;
            this.m_columnTree.Override = ovr;
            this.m_columnTree.Size = new System.Drawing.Size(200, 305);
            this.m_columnTree.TabIndex = 0;
            this.m_columnTree.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.OutlookExpress;
            // 
            // DRARINIXTreeBase
            // 
            this.Name = "DRARINIXTreeBase";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_columnTree)).EndInit();
            this.ResumeLayout(false);
        }
		#endregion

        private System.ComponentModel.IContainer components = null;
        private DRARINIXColumnTree m_columnTree;

        public DRARINIXTreeBase()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // InitializeComponent sets the OutlookExpress view, so this line makes Standard the
            // starting view until UseColumnTree is set to true.
            this.m_columnTree.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.Standard;
        }

        #region IPane interface overrides

        #region IPane Members

        public PANETYPE GetPaneType()
        {
            return PANETYPE.TREE;
        }

        public void PaneAdded()
        {
            
        }

        public void PaneRemoved()
        {
            
        }
        public Panel GetPanel()
        {
            return panel1;
        }

        /// <summary>
        /// Returns null; the tree is reached through GetPanel and TreeControl.
        /// </summary>
        public Control GetControl()
        {
            return null;
        }

        public System.Drawing.Image GetIcon()
        {
            // A new Bitmap is loaded from a file under the startup path on every call.
            return new System.Drawing.Bitmap(Application.StartupPath + @".\Images\Tree.png");
        }

        public string GetText()
        {
            return "";
        }

        #endregion

        /// <summary>
        /// Write-only: true selects the column-based OutlookExpress view, and false selects the
        /// plain Standard view.
        /// </summary>
        public bool UseColumnTree
        {
            set 
            {
                if (value)
                {
                    m_columnTree.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.OutlookExpress;
                }
                else
                {
                    m_columnTree.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.Standard;
                }
            }
        }

        public IEntityTree TreeControl
        {
            get
            {
                // The cast relies on DRARINIXColumnTree implementing IEntityTree; otherwise it
                // throws InvalidCastException.
                return (IEntityTree)this.m_columnTree;
            }
        }
        #endregion
    }
}
