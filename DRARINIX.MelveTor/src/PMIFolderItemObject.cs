/*
 * Adds only a parameterless constructor to FolderItemObject, giving PMI folder items their own
 * type.
 */
using UnifiedInterop;

namespace DRARINIX.MelveTor
{
    public class PMIFolderItemObject : FolderItemObject
    {
        public PMIFolderItemObject()
        {
        }
    }
}
