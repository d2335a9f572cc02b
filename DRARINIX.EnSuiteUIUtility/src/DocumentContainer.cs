using System.Windows.Forms;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// A panel that holds the controls of a document.
    /// </summary>
    public class DocumentContainer : Panel
    {
    }
}
