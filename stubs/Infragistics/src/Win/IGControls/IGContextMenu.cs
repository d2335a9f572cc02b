// Stand-in for the Infragistics control library, built on WinForms: a context menu, on the WinForms ContextMenu.
using System.Windows.Forms;

namespace Infragistics.Win.IGControls
{
    public class IGContextMenu : ContextMenu
    {
        public MenuStyle Style { get; set; }

        /// <summary>The images that the items' Image indexes point into.</summary>
        public ImageList ImageList { get; set; }
    }
}
