// Stand-in for the Infragistics control library, built on WinForms: a tool tip shown for a control at a point of the screen, on a WinForms ToolTip.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public class ToolTip : IDisposable
    {
        private readonly Control control;
        private readonly System.Windows.Forms.ToolTip tip = new System.Windows.Forms.ToolTip();

        public ToolTip(Control control) { this.control = control; }

        public int AutoPopDelay { get; set; }

        public string ToolTipText { get; set; }

        /// <summary>Shows the text at the screen point, for AutoPopDelay milliseconds (0: until hidden).</summary>
        public void Show(Point screenPoint)
        {
            if (control == null || string.IsNullOrEmpty(ToolTipText))
                return;
            Point p = control.PointToClient(screenPoint);
            if (AutoPopDelay > 0)
                tip.Show(ToolTipText, control, p, AutoPopDelay);
            else
                tip.Show(ToolTipText, control, p);
        }

        public void Hide()
        {
            if (control != null)
                tip.Hide(control);
        }

        public void Dispose()
        {
            Hide();
            tip.Dispose();
        }
    }
}
