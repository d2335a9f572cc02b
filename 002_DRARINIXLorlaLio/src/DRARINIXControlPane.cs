using System.Collections;
using System.Windows.Forms;
using DRARINIX.EnSuiteUIUtility;
using Infragistics.Win.UltraWinDock;

namespace DRARINIX.LorlaLio
{
    /// <summary>
    /// Dock manager of the main window's panes. The explorer panes (file explorer, file
    /// organizer) slide in from the left edge; the advertisement pane stays docked on the right.
    /// </summary>
    public class DRARINIXControlPane : UltraDockManager
    {
        private System.ComponentModel.IContainer components;
        private ArrayList panes = new ArrayList();

        public DRARINIXControlPane()
        {
            InitializeComponent();
        }

        public void AddPane(IPane pane)
        {
            bool isAdvertisement = pane.GetPaneType() == PANETYPE.ADVERTISEMENTPANEL;
            DockableControlPane dockedPane = DockControls(new Control[] { pane.GetControl() },
                isAdvertisement ? DockedLocation.DockedRight : DockedLocation.DockedLeft)[0];
            dockedPane.Pinned = isAdvertisement;
            dockedPane.Text = pane.GetText();
            panes.Add(pane);
        }

        /// <summary>
        /// The panes added, in order.
        /// </summary>
        public ArrayList GetPanes()
        {
            return panes;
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

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
