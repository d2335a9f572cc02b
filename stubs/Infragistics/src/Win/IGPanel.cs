// Stand-in for the Infragistics control library, built on WinForms: a panel.
using System.Windows.Forms;

namespace Infragistics.Win
{
    public class IGPanel : Panel
    {
    }
}
