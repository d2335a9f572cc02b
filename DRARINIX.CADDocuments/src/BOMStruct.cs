/*
 * Holds one bill-of-materials entry: its name, whether it is an assembly, a count, a nesting level
 * and its file item nodes.
 */
using System.Collections.Generic; 

namespace DRARINIX.CADDocuments
{
    /// <summary>
    /// BomStruct has BOM information
    /// </summary>
    public struct BOMStruct
    {
        public string name;
        public bool isAssembly;
        public int count;
        public int level;
        public List<MelveTor.FileItemNode> nodes;
    }
}
