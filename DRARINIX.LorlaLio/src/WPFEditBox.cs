/*
 * A WPF TextBox styled from the shared LorlaLio dictionary, with a context menu holding one Copy
 * item. The item is also stored in the menu's Tag, so the GotFocus handler can reach it and enable
 * it only when the box holds text. Clicking Copy puts the text of the box the menu was opened on
 * onto the clipboard.
 */
using System;
using System.Windows.Controls;
using System.Windows;



namespace DRARINIX.LorlaLio
{
	public class WPFEditBox:TextBox
	{
        public WPFEditBox()
        {
            System.Windows.ResourceDictionary resourceDictionary = new System.Windows.ResourceDictionary();
            resourceDictionary.Source = new Uri("/LorlaLio;component/WPFStylesLibrary/WPFStyleslib.xaml", UriKind.RelativeOrAbsolute);
            this.Style = resourceDictionary["WPFEditBox"] as System.Windows.Style;
            this.ContextMenu = this.GetContextMenu();
            // The enabled state is recalculated only on focus, so typing into an empty box leaves
            // Copy disabled until focus returns.
            this.GotFocus += new RoutedEventHandler(WPFEditBox_GotFocus);
        }

        private void WPFEditBox_GotFocus(object sender, RoutedEventArgs e)
        {
            WPFEditBox textbox = sender as WPFEditBox;
            if (textbox.ContextMenu != null)
            {
                // Checking that Tag is a MenuItem guards against a menu replaced from outside
                // without the item in Tag.
                if ((textbox.Text.Length > 0) && (textbox.ContextMenu.Tag is MenuItem))
                {
                    (textbox.ContextMenu.Tag as MenuItem).IsEnabled = true;
                }
                else if (textbox.ContextMenu.Tag is MenuItem)
                {
                    (textbox.ContextMenu.Tag as MenuItem).IsEnabled = false;
                }
            }

        }
       

        private System.Windows.Controls.ContextMenu GetContextMenu()
        {
            System.Windows.Controls.ContextMenu menu = new System.Windows.Controls.ContextMenu();
            MenuItem item = new MenuItem();

            item.Header = "Copy";
            item.Click += new RoutedEventHandler(this.Copy_Clicked);
            // The Tag is how the focus handler finds the item without searching the menu's items.
            menu.Tag = item;
            menu.Items.Add(item);
            return menu;
        }
        private void Copy_Clicked(object sender, RoutedEventArgs e)
        {
            // The item's parent is the menu, and PlacementTarget is the text box it was opened on,
            // so one handler works for any instance.
            System.Windows.Controls.ContextMenu parent = (sender as MenuItem).Parent as System.Windows.Controls.ContextMenu;
            if (parent != null)
            {
                string textcopy = (parent.PlacementTarget as WPFEditBox).Text;
                // Null or empty text leaves the clipboard unchanged.
                if (!string.IsNullOrEmpty(textcopy))
                    Clipboard.SetText(textcopy);
            }
        }

	}
}
