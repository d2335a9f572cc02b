using System;

namespace DRARINIX.MathUtil
{
    /// <summary>
    /// Vector arithmetic that returns new arrays, and transforms by 4x4 matrices. Matrices act
    /// on column vectors: a point p goes to m * (p, 1), so the translation is m[0..2, 3].
    /// </summary>
    public static class VectorMath
    {
        const double UnitTolerance = 1e-6;

        public static double[] VectorAdd(double[] a, double[] b)
        {
            return new double[] { a[0] + b[0], a[1] + b[1], a[2] + b[2] };
        }

        /// <summary>
        /// a - b.
        /// </summary>
        public static double[] VectorSubtract(double[] a, double[] b)
        {
            return Vector.Subtract(a, b);
        }

        public static double[] VectorMultiply(double[] v, double scale)
        {
            return new double[] { v[0] * scale, v[1] * scale, v[2] * scale };
        }

        public static double VectorDot(double[] a, double[] b)
        {
            return a[0] * b[0] + a[1] * b[1] + a[2] * b[2];
        }

        public static double[] VectorCross(double[] a, double[] b)
        {
            return Vector.Cross(a, b);
        }

        public static double VectorMagnitude(double[] v)
        {
            return Vector.Length(v);
        }

        /// <summary>
        /// A unit-length copy of v; a zero vector gives a zero vector.
        /// </summary>
        public static double[] VectorNormalise(double[] v)
        {
            double[] unit = new double[] { v[0], v[1], v[2] };
            Vector.Normalize(ref unit);
            return unit;
        }

        public static bool IsUnitVector(double[] v)
        {
            return Math.Abs(Vector.Length(v) - 1.0) <= UnitTolerance;
        }

        /// <summary>
        /// The point p moved by the matrix, translation included. A null matrix leaves it as it
        /// is.
        /// </summary>
        public static double[] Point3DTran(double[,] m, double[] p)
        {
            if (m == null)
                return new double[] { p[0], p[1], p[2] };
            double[] r = new double[3];
            for (int i = 0; i < 3; i++)
                r[i] = m[i, 0] * p[0] + m[i, 1] * p[1] + m[i, 2] * p[2] + m[i, 3];
            return r;
        }

        /// <summary>
        /// The direction v turned by the matrix; the translation does not apply to it.
        /// </summary>
        public static double[] Vector3DTran(double[,] m, double[] v)
        {
            if (m == null)
                return new double[] { v[0], v[1], v[2] };
            double[] r = new double[3];
            for (int i = 0; i < 3; i++)
                r[i] = m[i, 0] * v[0] + m[i, 1] * v[1] + m[i, 2] * v[2];
            return r;
        }
    }
}
