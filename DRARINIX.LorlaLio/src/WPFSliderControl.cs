/*
 * Subclasses the WPF Slider without adding members, so it behaves as Slider.
 */
using System.Windows.Forms;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

namespace DRARINIX.LorlaLio
{
   public class WPFSliderControl : Slider
    {
        public WPFSliderControl()
        {
        }

    }
}
