/*
 * WPF ComboBox and ComboBoxItem subclasses that style themselves when they are built. Each loads
 * the shared style dictionary from the LorlaLio assembly resource and applies the style stored
 * under its own key.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;

namespace DRARINIX.LorlaLio
{
	public class WPFComboBox:ComboBox
	{
		public WPFComboBox()
		{
            // A fresh dictionary is loaded for every instance, so each control construction reads
            // the resource again.
            System.Windows.ResourceDictionary resourceDictionary = new System.Windows.ResourceDictionary();
            resourceDictionary.Source = new Uri("/LorlaLio;component/WPFStylesLibrary/WPFStyleslib.xaml", UriKind.RelativeOrAbsolute);
            // If the key is missing or is not a Style, the cast yields null and the control keeps
            // the default WPF look.
            this.Style = resourceDictionary["WPFComboBox"] as System.Windows.Style;
		}


        private void SubscribeMouseEnterandLeaveEvents()
        {
            this.MouseEnter += new MouseEventHandler(DRARINIXComboBox2_MouseEnter);
            this.MouseLeave += new MouseEventHandler(DRARINIXComboBox2_MouseLeave);
        }

        private void DRARINIXComboBox2_MouseLeave(object sender, MouseEventArgs e)
        {

        }

        private void DRARINIXComboBox2_MouseEnter(object sender, MouseEventArgs e)
        {
            
        }
	}

	public class WPFComboBoxItem:ComboBoxItem
	{
		public WPFComboBoxItem()
		{
            System.Windows.ResourceDictionary resourceDictionary = new System.Windows.ResourceDictionary();
            resourceDictionary.Source = new Uri("/LorlaLio;component/WPFStylesLibrary/WPFStyleslib.xaml", UriKind.RelativeOrAbsolute);
            this.Style = resourceDictionary["WPFComboBoxItem"] as System.Windows.Style;
		}
	}
}
