using System.Windows;
using System.Windows.Controls;


namespace DRARINIX.EnSuite
{
    /// <summary>
    /// Interaction logic for WPFFavouritesUC.xaml
    /// </summary>
    public partial class WPFFavouritesUC : UserControl
    {
        /// <summary>
        /// Exposes named buttons, radio buttons and list views that the hosting form wires up and
        /// drives.
        /// </summary>
        public WPFFavouritesUC()
        {
            InitializeComponent();
        }
    }
}
