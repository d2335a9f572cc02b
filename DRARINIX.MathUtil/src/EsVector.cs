namespace DRARINIX.MathUtil
{
    /// <summary>
    /// A direction or displacement; coord holds the i, j and k parts.
    /// </summary>
    public class EsVector
    {
        public double[] coord;

        public EsVector()
        {
            coord = new double[3];
        }

        public EsVector(double i, double j, double k)
        {
            coord = new double[] { i, j, k };
        }

        public EsVector(double[] vector)
        {
            coord = new double[] { vector[0], vector[1], vector[2] };
        }

        public double i
        {
            get { return coord[0]; }
            set { coord[0] = value; }
        }

        public double j
        {
            get { return coord[1]; }
            set { coord[1] = value; }
        }

        public double k
        {
            get { return coord[2]; }
            set { coord[2] = value; }
        }

        public double Length
        {
            get { return Vector.Length(coord); }
        }

        public EsVector Clone()
        {
            return new EsVector(coord);
        }

        public EsVector GetReversedVector()
        {
            return new EsVector(-coord[0], -coord[1], -coord[2]);
        }

        public bool IsZeroVector()
        {
            return Vector.IsZeroVector(coord);
        }

        public bool IsZeroVector(double tolerance)
        {
            return Length <= tolerance;
        }

        /// <summary>
        /// Scales the vector to unit length in place; a zero vector stays zero.
        /// </summary>
        public void Normalize()
        {
            Vector.Normalize(ref coord);
        }

        /// <summary>
        /// The unit vector of this direction; a zero vector gives a zero vector.
        /// </summary>
        public EsUnitVector GetUnitVector()
        {
            return new EsUnitVector(coord[0], coord[1], coord[2]);
        }

        /// <summary>
        /// The cross product a x b.
        /// </summary>
        public static EsVector operator *(EsVector a, EsVector b)
        {
            return new EsVector(Vector.Cross(a.coord, b.coord));
        }
    }
}
