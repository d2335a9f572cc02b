/*
 * Attaches move and resize grips to a control on a page and turns drags on them into new bounds
 * for that control. The constructor hooks the control's focus and bounds events: entering shows
 * the grips, leaving hides them, and any move or resize of the control re-places them around it. A
 * drag starts on MouseDown, which stores the screen mouse position and the control's bounds, and
 * each MouseMove recomputes the bounds from those stored values. Dispose undoes the hooks and
 * removes the grips, so that a new instance can take over the control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DRARINIX.Documents
{
    /// <summary>
    /// The grips of a box on a publication page: eight resize boxes on its sides and corners and a pan box above it,
    /// shown while the box has the focus. Dragging them resizes or moves the box. It is kept in the box's Tag, and
    /// links the box to the next one (ChildControl), which gets the focus when the box is deleted.
    /// </summary>
    internal class EsResizeCtrl : IDisposable
    {
        /// <summary>
        /// Smallest width and height, in pixels, that a resize drag may leave.
        /// </summary>
        private const int MinimumSize = 10;

        private Control m_Control;
        /// <summary>
        /// Starts empty rather than null, so Grips and PlaceGrips run unchanged for a control that
        /// is not resizable.
        /// </summary>
        private EsResizeBox[] m_ResizeBoxes = new EsResizeBox[0];
        private EsPanBox m_PanBox;
        /// <summary>
        /// Screen position of the mouse and the control's bounds when the drag began; every
        /// MouseMove measures from these.
        /// </summary>
        private Point m_DragStart;
        private Rectangle m_StartBounds;

        public EsResizeCtrl(Control control, bool resizable, bool movable)
        {
            // A control holds one grip set in its Tag. An earlier set is disposed here, and its
            // ChildControl link is carried over so the chain of boxes survives the swap.
            EsResizeCtrl previous = control.Tag as EsResizeCtrl;
            if (previous != null)
            {
                ChildControl = previous.ChildControl;
                previous.Dispose();
            }
            m_Control = control;
            control.Tag = this;
            if (resizable)
            {
                // One resize box for each value of the position enum, in the enum's order.
                Array positions = Enum.GetValues(typeof(EsResizeBox.BoxPosition));
                m_ResizeBoxes = new EsResizeBox[positions.Length];
                for (int i = 0; i < positions.Length; i++)
                    m_ResizeBoxes[i] = (EsResizeBox)AddGrip(new EsResizeBox((EsResizeBox.BoxPosition)positions.GetValue(i)));
            }
            if (movable)
                m_PanBox = (EsPanBox)AddGrip(new EsPanBox());
            control.Enter += new EventHandler(Control_Enter);
            control.Leave += new EventHandler(Control_Leave);
            control.LocationChanged += new EventHandler(Control_BoundsChanged);
            control.SizeChanged += new EventHandler(Control_BoundsChanged);
            // Enter has already fired for a control that has the focus, so the grips are shown
            // here. Otherwise they would stay hidden until the focus left and came back.
            if (control.Focused)
                ShowGrips(true);
        }

        /// <summary>The next box of the page, or null.</summary>
        public Control ChildControl { get; set; }

        public void Dispose()
        {
            if (m_Control == null)
                return;
            // These removals match the additions in the constructor because delegates for the same
            // method and instance compare equal.
            m_Control.Enter -= new EventHandler(Control_Enter);
            m_Control.Leave -= new EventHandler(Control_Leave);
            m_Control.LocationChanged -= new EventHandler(Control_BoundsChanged);
            m_Control.SizeChanged -= new EventHandler(Control_BoundsChanged);
            foreach (Control grip in Grips())
            {
                if (grip.Parent != null)
                    grip.Parent.Controls.Remove(grip);
                grip.Dispose();
            }
            // Clearing the control makes a second Dispose a no-op and stops MouseMove from setting
            // bounds.
            m_Control = null;
        }

        private Control AddGrip(Control grip)
        {
            grip.Visible = false;
            grip.MouseDown += new MouseEventHandler(Grip_MouseDown);
            grip.MouseMove += new MouseEventHandler(Grip_MouseMove);
            return grip;
        }

        private Control[] Grips()
        {
            // Resize boxes come first, then the pan box in the last slot when there is one.
            Control[] grips = new Control[m_ResizeBoxes.Length + (m_PanBox != null ? 1 : 0)];
            m_ResizeBoxes.CopyTo(grips, 0);
            if (m_PanBox != null)
                grips[grips.Length - 1] = m_PanBox;
            return grips;
        }

        private void Control_Enter(object sender, EventArgs e)
        {
            ShowGrips(true);
        }

        private void Control_Leave(object sender, EventArgs e)
        {
            ShowGrips(false);
        }

        private void Control_BoundsChanged(object sender, EventArgs e)
        {
            PlaceGrips();
        }

        private void ShowGrips(bool visible)
        {
            // Grips are siblings of the control and are added to its parent on first use; with no
            // parent yet, nothing is shown.
            Control parent = m_Control.Parent;
            if (parent == null)
                return;
            foreach (Control grip in Grips())
            {
                if (grip.Parent != parent)
                    parent.Controls.Add(grip);
                grip.Visible = visible;
                // Bringing the grips to the front keeps them above the control and any other boxes
                // they overlap.
                if (visible)
                    grip.BringToFront();
            }
            PlaceGrips();
        }

        private void PlaceGrips()
        {
            Rectangle bounds = m_Control.Bounds;
            foreach (EsResizeBox box in m_ResizeBoxes)
            {
                // Each grip starts at the centre of the bounds. The two switches then move y to
                // the top or bottom edge and x to the left or right edge as the position needs, so
                // side grips stay at the middle of their side. For bounds (100, 50, 200, 80),
                // TopRight lands at (300, 50) and Left at (100, 90).
                int x = bounds.Left + bounds.Width / 2;
                int y = bounds.Top + bounds.Height / 2;
                switch (box.Position)
                {
                    case EsResizeBox.BoxPosition.Top:
                    case EsResizeBox.BoxPosition.TopLeft:
                    case EsResizeBox.BoxPosition.TopRight:
                        y = bounds.Top;
                        break;
                    case EsResizeBox.BoxPosition.Bottom:
                    case EsResizeBox.BoxPosition.BottomLeft:
                    case EsResizeBox.BoxPosition.BottomRight:
                        y = bounds.Bottom;
                        break;
                }
                switch (box.Position)
                {
                    case EsResizeBox.BoxPosition.Left:
                    case EsResizeBox.BoxPosition.TopLeft:
                    case EsResizeBox.BoxPosition.BottomLeft:
                        x = bounds.Left;
                        break;
                    case EsResizeBox.BoxPosition.Right:
                    case EsResizeBox.BoxPosition.TopRight:
                    case EsResizeBox.BoxPosition.BottomRight:
                        x = bounds.Right;
                        break;
                }
                // The grip is centred on that point, with half of it outside the control.
                box.Location = new Point(x - box.Width / 2, y - box.Height / 2);
            }
            // The pan box sits above the top-left corner with a 4 pixel gap.
            if (m_PanBox != null)
                m_PanBox.Location = new Point(bounds.Left, bounds.Top - m_PanBox.Height - 4);
        }

        private void Grip_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a drag.
            if (e.Button != MouseButtons.Left)
                return;
            // Screen coordinates are used because each bounds change re-places the grip under the
            // mouse, so coordinates relative to the grip would shift during the drag.
            m_DragStart = Control.MousePosition;
            m_StartBounds = m_Control.Bounds;
        }

        private void Grip_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || m_Control == null)
                return;
            // Offsets are taken from the drag start, not from the last move, so missed move events
            // do not add up.
            int dx = Control.MousePosition.X - m_DragStart.X;
            int dy = Control.MousePosition.Y - m_DragStart.Y;
            Rectangle bounds = m_StartBounds;
            EsResizeBox box = sender as EsResizeBox;
            // Anything that is not a resize box is the pan box, which moves the whole rectangle
            // without changing its size.
            if (box == null)
                bounds.Offset(dx, dy);
            else
            {
                // Each position moves only the edges it touches. For example, BottomRight with dx
                // 20 and dy -5 turns (100, 50, 200, 80) into a 220 by 75 rectangle.
                int left = bounds.Left, top = bounds.Top, right = bounds.Right, bottom = bounds.Bottom;
                switch (box.Position)
                {
                    case EsResizeBox.BoxPosition.Top:
                        top += dy;
                        break;
                    case EsResizeBox.BoxPosition.Bottom:
                        bottom += dy;
                        break;
                    case EsResizeBox.BoxPosition.Left:
                        left += dx;
                        break;
                    case EsResizeBox.BoxPosition.Right:
                        right += dx;
                        break;
                    case EsResizeBox.BoxPosition.TopLeft:
                        left += dx;
                        top += dy;
                        break;
                    case EsResizeBox.BoxPosition.TopRight:
                        right += dx;
                        top += dy;
                        break;
                    case EsResizeBox.BoxPosition.BottomLeft:
                        left += dx;
                        bottom += dy;
                        break;
                    case EsResizeBox.BoxPosition.BottomRight:
                        right += dx;
                        bottom += dy;
                        break;
                }
                // The clamp keeps at least MinimumSize. Starting from left 100 and right 200,
                // dragging Left by 150 gives left 190 and right 200, while dragging Right by -150
                // gives right 50 and pulls left to 40.
                left = Math.Min(left, right - MinimumSize);
                top = Math.Min(top, bottom - MinimumSize);
                bounds = Rectangle.FromLTRB(left, top, Math.Max(right, left + MinimumSize), Math.Max(bottom, top + MinimumSize));
            }
            // Setting Bounds raises LocationChanged or SizeChanged, which re-places the grips
            // through PlaceGrips.
            m_Control.Bounds = bounds;
        }
    }
}
