using System.ComponentModel;
using System.Windows.Forms;

namespace DRARINIX.Documents
{
    /// <summary>
    /// A picture box of a publication page. Unlike a PictureBox it takes the focus, so that entering it shows the
    /// picture toolbar and its resize grips, and Ctrl+V reaches it.
    /// </summary>
    [ToolboxItem(false)]
    public class EsPictureBox : PictureBox
    {
        public EsPictureBox()
        {
            SetStyle(ControlStyles.Selectable, true);
        }
    }
}
