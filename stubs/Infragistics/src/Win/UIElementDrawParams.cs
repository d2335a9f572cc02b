// Stand-in for the Infragistics control library, built on WinForms: what a draw filter gets: the element being drawn, its graphics and its appearance.
using System.Drawing;

namespace Infragistics.Win
{
    public struct UIElementDrawParams
    {
        private AppearanceData appearanceData;

        public UIElement Element { get; }

        public Graphics Graphics { get; }

        public Rectangle InvalidRect { get; }

        public ControlUIElementBase ControlElement { get { return Element != null ? Element.ControlElement : null; } }

        public AppearanceData AppearanceData { get { return appearanceData ?? (appearanceData = new AppearanceData()); } }

        /// <summary>Fills the rectangle with the appearance's back colour.</summary>
        public void DrawBackColor(ref AppearanceData appearance, Rectangle rect, Rectangle invalidRect, bool enabled)
        {
            if (Graphics == null || appearance == null || appearance.BackColor.IsEmpty)
                return;
            using (Brush brush = new SolidBrush(appearance.BackColor))
                Graphics.FillRectangle(brush, Rectangle.Intersect(rect, invalidRect.IsEmpty ? rect : invalidRect));
        }
    }
}
