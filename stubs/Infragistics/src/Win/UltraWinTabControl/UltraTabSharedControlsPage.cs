// Stand-in for the Infragistics control library, built on WinForms: the page that holds the controls shown on every tab.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabControl
{
    public class UltraTabSharedControlsPage : TabPage
    {
    }
}
