/*
 * Subclasses the WPF ToolTip with no added behavior.
 */
using System.Windows;
using System.Windows.Controls;

namespace DRARINIX.LorlaLio
{
    public class WPFToolTip : ToolTip
    {
        public WPFToolTip()
            : base()
        {
        }
    }
}
