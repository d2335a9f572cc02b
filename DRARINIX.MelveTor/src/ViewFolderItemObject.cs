/*
 * Declares a view-folder object type that adds nothing to FolderItemObject.
 */
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.DisplayUtility;



namespace DRARINIX.MelveTor
{
    public class ViewFolderItemObject : FolderItemObject
    {
        public ViewFolderItemObject()
        {
        }
    }
}
