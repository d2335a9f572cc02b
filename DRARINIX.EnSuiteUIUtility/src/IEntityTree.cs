using Infragistics.Win.UltraWinTree;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// The model tree of a CAD document.
    /// </summary>
    public interface IEntityTree
    {
        void SetParentNode(UltraTreeNode ultraTreeNode);

        ITreeItem GetParentNode();

        void GetTreeControl(ref UltraTree tree);
    }
}
