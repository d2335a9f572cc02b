using System.Collections;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Holds the panes of a document.
    /// </summary>
    public interface IPaneContainer
    {
        void AddPane(IPane panel);

        void RemovePane(IPane pane);

        void SetDocument(IDocument pDoc);

        IDocument GetDocument();

        ArrayList GetPanes();
    }
}
