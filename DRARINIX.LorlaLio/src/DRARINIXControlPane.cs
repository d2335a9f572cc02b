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
        private ArrayList panes = new ArrayList();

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
    }
}
