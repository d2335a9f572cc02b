// Stand-in for the Infragistics control library, built on WinForms: the element that covers a whole control, keeping the element the mouse last entered.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public class ControlUIElementBase : UIElement
    {
        private readonly Control control;

        public ControlUIElementBase(Control control) : base(null) { this.control = control; }

        public override Control Control { get { return control; } }

        /// <summary>The element under the mouse when it last moved over the control.</summary>
        public UIElement LastElementEntered { get; set; }

        protected override object Context { get { return control; } }

        /// <summary>Brings the element's rectangle up to the control's client area.</summary>
        internal void Sync()
        {
            Rect = control.ClientRectangle;
        }
    }
}
