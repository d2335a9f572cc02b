/*
 * A plain WPF CheckBox subclass with no added behaviour.
 */
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;

namespace DRARINIX.LorlaLio
{
	public class WPFCheckBox : System.Windows.Controls.CheckBox
	{
		public WPFCheckBox()
		{
		}

	}
}
