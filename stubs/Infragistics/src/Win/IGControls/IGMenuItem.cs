// Stand-in for the Infragistics control library, built on WinForms: an item of a context menu, on the WinForms MenuItem.
using System;
using System.Windows.Forms;

namespace Infragistics.Win.IGControls
{
    public class IGMenuItem : MenuItem
    {
        public IGMenuItem() { }

        public IGMenuItem(string text, EventHandler onClick) : base(text, onClick) { }

        /// <summary>An Image, or an index into the menu's ImageList.</summary>
        public object Image { get; set; }
    }
}
