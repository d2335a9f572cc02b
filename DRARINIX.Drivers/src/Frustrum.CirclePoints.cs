namespace DRARINIX.Drivers
{
    public partial class Frustrum
    {
        /// <summary>
        /// Get points to make a circle, or the arc of it from the start point to the end point: the circle is the
        /// ellipse whose two radii are equal, with its major axis towards the start point.
        /// </summary>
        public static void GetPointsFromCircle(double[] centre, double[] normal, double radius, double[] start, double[] end)
        {
            double[] axis = new double[] { normal[0], normal[1], normal[2] };
            DRARINIX.MathUtil.Vector.Normalize(ref axis);
            double[] majorAxis;
            if (start != null)
            {
                majorAxis = DRARINIX.MathUtil.VectorMath.VectorSubtract(start, centre);
            }
            else
            {
                // Any direction at right angles to the normal will do for a whole circle.
                double[] other = System.Math.Abs(axis[0]) < 0.9 ? new double[] { 1, 0, 0 } : new double[] { 0, 1, 0 };
                majorAxis = DRARINIX.MathUtil.Vector.Cross(axis, other);
            }
            DRARINIX.MathUtil.Vector.Normalize(ref majorAxis);
            double[] minorAxis = DRARINIX.MathUtil.Vector.Cross(axis, majorAxis);
            GetPointsFromEllipse(centre, majorAxis, minorAxis, radius, radius, start, end);
        }
    }
}
