/*
 * Declares an empty subclass of the WPF ListView with no added behavior.
 */
using System.Windows.Forms;

namespace DRARINIX.LorlaLio
{
    public class WPFListView : System.Windows.Controls.ListView
    {
        public WPFListView()
            : base()
        {
        }
    }
}
