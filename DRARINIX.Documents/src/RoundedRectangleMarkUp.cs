using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.Documents
{
    /// <summary>
    /// RoundedRectangleMarkUp.
    /// </summary>
    public class RoundedRectangleMarkUp : RectangleMarkUp, IMouseEvents, IMarkUp
    {
        #region Ctor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ctrl">Image Control</param>
        public RoundedRectangleMarkUp(ImageControl ctrl) : base(ctrl)
        {
            // This runs after the base constructor, so the base name "RECTANGLE" is replaced by
            // this class's name.
            Name = GetName();
            // Setting this flag alone makes the shared rectangle path builder produce rounded
            // corners.
            IsRoundedRect = true;
        }
        #endregion
      

        #region Public Methods        

        /// <summary>
        /// Gets the Mouse Cursor
        /// </summary>
        public new Cursor GetCursor()
        {
            // 'new' hides the base method rather than overriding it, so a caller holding a
            // RectangleMarkUp reference gets the plain rectangle cursor.
            return new Cursor(GetType(), "Cursors.RoundedRectangle.cur");
        }

        /// <summary>
        /// Gets the Name
        /// </summary>
        public new string GetName()
        {
            // 'new' hides the base method, so a call through a RectangleMarkUp reference returns
            // "RECTANGLE".
            return "ROUNDED_RECTANGLE";
        }

        #endregion
    }
}
