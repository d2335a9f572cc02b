/*
 * Lives beside a display control and repaints on every mouse move over it while visible. Each
 * paint copies the screen area round the cursor, half the magnifier's size in each direction, and
 * stretches it over the whole magnifier. For the default 200 by 150 size, that means a 100 by 75
 * screen area centred on the cursor, with each screen pixel drawn as a 2 by 2 block.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Shows the part of a display control round the mouse cursor, enlarged.
    /// </summary>
    public class Magnifier : UserControl
    {
        private const int MagnifyFactor = 2;
        private readonly Control m_displayControl;

        public Magnifier(Control displayControl)
        {
            m_displayControl = displayControl;
            Size = new Size(200, 150);
            DoubleBuffered = true;
            // The control keeps a reference to this handler, so Dispose must unhook it.
            m_displayControl.MouseMove += DisplayControl_MouseMove;
        }

        /// <summary>
        /// Sizes the magnifier to a quarter of the given control size.
        /// </summary>
        public void SetMagnifierSize(int width, int height)
        {
            // Integer quarters, clamped to at least 1: 800 by 600 gives 200 by 150, and 3 by 3
            // gives 1 by 1 rather than a zero size.
            Size = new Size(System.Math.Max(width / 4, 1), System.Math.Max(height / 4, 1));
        }

        private void DisplayControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (Visible)
                Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            int width = System.Math.Max(Width / MagnifyFactor, 1);
            int height = System.Math.Max(Height / MagnifyFactor, 1);
            Point cursor = m_displayControl.PointToClient(Cursor.Position);
            // Shifts the cursor back by half the capture size in client coordinates, then turns it
            // into screen coordinates, which CopyFromScreen expects.
            Point source = m_displayControl.PointToScreen(new Point(cursor.X - width / 2, cursor.Y - height / 2));
            using (Bitmap view = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(view))
                    g.CopyFromScreen(source, Point.Empty, view.Size);
                // Nearest-neighbour keeps the enlarged pixels sharp instead of blurring them.
                e.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
                e.Graphics.DrawImage(view, ClientRectangle);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Unhooks only on explicit disposal, when the display control is still a valid managed
            // object.
            if (disposing)
                m_displayControl.MouseMove -= DisplayControl_MouseMove;
            base.Dispose(disposing);
        }
    }
}
