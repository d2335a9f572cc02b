/*
 * Holds three screen axes as double arrays and exposes each one as a float Vector3.
 */
using OpenTK;

namespace DRARINIX.CoreProfileDisplayUtility
{
    public struct ScreenTransforms
    {
        public double[] screenX;
        public double[] screenY;
        public double[] screenZ;

        // Additional Transforms
        public Vector3 ScreenX => new Vector3((float)screenX[0], (float)screenX[1], (float)screenX[2]);

        /// <summary>
        /// Each access builds a new Vector3 from the first three entries; an array shorter than
        /// three throws.
        /// </summary>
        public Vector3 ScreenY => new Vector3((float)screenY[0], (float)screenY[1], (float)screenY[2]);

        public Vector3 ScreenZ => new Vector3((float)screenZ[0], (float)screenZ[1], (float)screenZ[2]);

        /// <summary>
        /// The arrays are stored by reference, so later changes to them show up in the properties.
        /// </summary>
        public ScreenTransforms(double[] x, double[] y, double[] z)
        {
            this.screenX = x;
            this.screenY = y;
            this.screenZ = z;
        }
    }
}
