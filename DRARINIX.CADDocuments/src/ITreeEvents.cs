using DRARINIX.MelveTor;

namespace DRARINIX.CADDocuments
{
    /// <summary>
    /// A feature that takes over what a selection in the model tree does. The document asks the active
    /// feature first; without one it highlights the node itself.
    /// </summary>
    public interface ITreeEvents
    {
        /// <summary>
        /// Handles the selection of a tree node; returns true when the display needs to be redrawn.
        /// </summary>
        bool OnTreeNodeSelected(object sender, DRARINIXTreeNode node);
    }
}
