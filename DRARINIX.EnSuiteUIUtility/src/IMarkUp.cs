using System.Drawing;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// A mark-up drawn over an image.
    /// </summary>
    public interface IMarkUp
    {
        void Draw(Graphics graphics);
    }
}
