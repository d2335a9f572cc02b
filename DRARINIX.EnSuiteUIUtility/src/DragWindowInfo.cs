using System.Drawing;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// The rectangle a mouse drag spans: its top left corner and size.
    /// </summary>
    public struct DragWindowInfo
    {
        public Point TopLeft;

        public Size WindowSize;
    }
}
