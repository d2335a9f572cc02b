using System.Runtime.InteropServices;

namespace UnifiedInterop
{
    /// <summary>
    /// Face information structure
    /// </summary>
    [ComVisible(true)]
    public struct TesselationFace
    {
        /// <summary>
        /// FaceID: Identifier of the face in the body being processed (not unique in the whole model)
        /// </summary>
        public uint FaceID;

        /// <summary>
        /// Face color either by default or adjacent body color if face color is not defined
        /// </summary>
        public DRARINIXColor FaceColor; 

        /// <summary>
        /// Starting vertex strip index
        /// </summary>
        public int StripStartIndex;

        /// <summary>
        /// Ending vertex strip index
        /// </summary>
        public int StripEndIndex;

        /// <summary>
        /// Face transparency values
        /// </summary>
        public double Transparency;
    };
}
