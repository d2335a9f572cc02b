/*
 * A WPF Button that applies the "WPFButton" style from the shared LorlaLio style dictionary when
 * built; a missing key leaves the default look.
 */
using System;
using Infragistics.Win.Misc;

namespace DRARINIX.LorlaLio
{
	public class WPFButton : System.Windows.Controls.Button
	{
		public WPFButton()
		{
            System.Windows.ResourceDictionary resourceDictionary = new System.Windows.ResourceDictionary();
            resourceDictionary.Source = new Uri("/LorlaLio;component/WPFStylesLibrary/WPFStyleslib.xaml", UriKind.RelativeOrAbsolute);
            this.Style = resourceDictionary["WPFButton"] as System.Windows.Style;

		}
	}
}
