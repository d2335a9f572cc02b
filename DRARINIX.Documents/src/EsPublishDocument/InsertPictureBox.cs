using System.Windows.Forms;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.Documents.EsPublishDocument
{
    /// <summary>
    /// The feature that adds a picture box to a publication page: while it runs, the page draws the rectangle the
    /// mouse drags and puts a picture box there (EsPresentationCtrl); it has no window of its own.
    /// </summary>
    public class InsertPictureBox : FeatureBase
    {
        public InsertPictureBox()
        {
            Name = "InsertPictureBox";
        }

        public override bool HasUI()
        {
            return false;
        }

        /// <summary>The cursor of the page while the feature runs.</summary>
        public Cursor GetCusor()
        {
            return Cursors.Cross;
        }
    }
}
