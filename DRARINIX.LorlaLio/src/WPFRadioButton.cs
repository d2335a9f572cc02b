/*
 * Declares an empty subclass of the WPF RadioButton, adding no behavior.
 */
namespace DRARINIX.LorlaLio
{
    public class WPFRadioButton : System.Windows.Controls.RadioButton
    {
        public WPFRadioButton()
            : base()
        {
        }
    }
}
