// Stand-in for the Infragistics control library, built on WinForms: drawing helpers.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public static class DrawUtility
    {
        private static Graphics cached;

        /// <summary>A graphics for measuring text: the control's, or one kept for the screen when there is none.</summary>
        public static Graphics GetCachedGraphics(Control control)
        {
            if (control != null && control.IsHandleCreated)
                return control.CreateGraphics();
            return cached ?? (cached = Graphics.FromImage(new Bitmap(1, 1)));
        }
    }
}
