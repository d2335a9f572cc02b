namespace DRARINIX.MathUtil
{
    /// <summary>
    /// A point in model space; coord holds x, y and z.
    /// </summary>
    public class EsPoint
    {
        public double[] coord;

        public EsPoint()
        {
            coord = new double[3];
        }

        public EsPoint(double x, double y, double z)
        {
            coord = new double[] { x, y, z };
        }

        /// <summary>
        /// Copies the first three values, so the point does not share the caller's array.
        /// </summary>
        public EsPoint(double[] point)
        {
            coord = new double[] { point[0], point[1], point[2] };
        }

        public double X
        {
            get { return coord[0]; }
            set { coord[0] = value; }
        }

        public double Y
        {
            get { return coord[1]; }
            set { coord[1] = value; }
        }

        public double Z
        {
            get { return coord[2]; }
            set { coord[2] = value; }
        }

        public EsPoint Clone()
        {
            return new EsPoint(coord);
        }

        /// <summary>
        /// The vector from b to a.
        /// </summary>
        public static EsVector operator -(EsPoint a, EsPoint b)
        {
            return new EsVector(a.coord[0] - b.coord[0], a.coord[1] - b.coord[1], a.coord[2] - b.coord[2]);
        }
    }
}
