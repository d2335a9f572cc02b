/*
 * Code-behind for the WPF control hosted by the information window; its constructor only loads the
 * markup.
 */
#pragma warning disable 1591

namespace DRARINIX.LorlaLio {
    
    
    /// <summary>
    /// WPFProperties
    /// </summary>
    public partial class WPFProperties : System.Windows.Controls.UserControl {
        
        public WPFProperties() {
            InitializeComponent();
        }
    }
}
