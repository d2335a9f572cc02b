using System.Windows.Forms;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// A pane of the main window or of a document's pane container (tree, explorer, feature panel).
    /// </summary>
    public interface IPane
    {
        PANETYPE GetPaneType();

        Panel GetPanel();

        Control GetControl();

        string GetText();
    }
}
