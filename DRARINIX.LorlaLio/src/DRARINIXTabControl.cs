/*
 * Declares empty subclasses of the Infragistics tab control and the WPF TabControl, adding nothing
 * to their base behavior.
 */
using Infragistics.Win.UltraWinTabControl;

namespace DRARINIX.LorlaLio
{
    public class DRARINIXTabControl : Infragistics.Win.UltraWinTabControl.UltraTabControl
    {
        public DRARINIXTabControl()
            : base()
        {
        }
    }
    public class WPFTabControl : System.Windows.Controls.TabControl
    {
        public WPFTabControl()
            : base()
        {
        }
    }
}
