using System.Windows.Forms;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.Documents.EsPublishDocument
{
    /// <summary>
    /// The feature that adds a text box to a publication page: while it runs, the page draws the rectangle the
    /// mouse drags and puts a text box there (EsPresentationCtrl); it has no window of its own.
    /// </summary>
    public class InsertTextBox : FeatureBase
    {
        public InsertTextBox()
        {
            Name = "InsertTextBox";
        }

        public override bool HasUI()
        {
            return false;
        }

        /// <summary>The cursor of the page while the feature runs.</summary>
        public Cursor GetCusor()
        {
            return Cursors.IBeam;
        }
    }
}
