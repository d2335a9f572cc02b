using System;
using System.Drawing;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Helpers of the document views.
    /// </summary>
    public static class DocumentUtilities
    {
        /// <summary>The rectangle between the point where a drag ends and where it started, in any direction.</summary>
        public static DragWindowInfo GetDragWindowSize(Point endPoint, Point startPoint)
        {
            DragWindowInfo info;
            info.TopLeft = new Point(Math.Min(startPoint.X, endPoint.X), Math.Min(startPoint.Y, endPoint.Y));
            info.WindowSize = new Size(Math.Abs(endPoint.X - startPoint.X), Math.Abs(endPoint.Y - startPoint.Y));
            return info;
        }
    }
}
