/*
 * Sketch folder data object that adds only a parameterless constructor to FolderItemObject.
 */
#region Imports
using UnifiedInterop;
#endregion

namespace DRARINIX.MelveTor
{
    public class SketchFolderItemObject:FolderItemObject
    {
        #region Constructor
        public SketchFolderItemObject()
        {

        }
        #endregion
    }
}
