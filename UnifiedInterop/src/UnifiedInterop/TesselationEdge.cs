using System.Runtime.InteropServices;

namespace UnifiedInterop
{
    /// <summary>
    /// Edge information structure
    /// </summary>
    [ComVisible(true)]
    public struct TesselationEdge
    {
        /// <summary>
        /// EdgeID: Identifier of the edge in the body being processed (not unique in the whole model)
        /// </summary>
        public uint EdgeID;
  
        /// <summary>
        /// Edge color Either by default or adjacent face color if edge color is not defined
        /// </summary>
        public DRARINIXColor EdgeColor; 

        /// <summary>
        /// Starting vertex strip index
        /// </summary>
        public int StripStartIndex;

        /// <summary>
        /// Ending vertex strip index
        /// </summary>
        public int StripEndIndex;
    };
}
