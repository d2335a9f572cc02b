// Stand-in for the Infragistics control library, built on WinForms: the list of toolbars about to drop down; the handler may cancel.
using System.ComponentModel;

namespace Infragistics.Win.UltraWinToolbars
{
    public class BeforeToolbarListDropdownEventArgs : CancelEventArgs
    {
    }
}
