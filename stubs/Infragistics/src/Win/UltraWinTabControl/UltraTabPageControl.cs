// Stand-in for the Infragistics control library, built on WinForms: the page of a tab, a WinForms TabPage that holds the tab's controls.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabControl
{
    public class UltraTabPageControl : TabPage
    {
        public UltraTab Tab { get; internal set; }
    }
}
