using System;

namespace DRARINIX.MathUtil
{
    /// <summary>
    /// Vector arithmetic on double[3] points and directions, plus a small single-precision
    /// vector (x, y, z) for screen work.
    /// </summary>
    public class Vector
    {
        const double ZeroTolerance = 1e-12;
        const double ParallelTolerance = 1e-6;

        public float x;
        public float y;
        public float z;

        public Vector(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public Vector(double[] v)
            : this((float)v[0], (float)v[1], (float)v[2])
        {
        }

        public static double Dot(Vector a, Vector b)
        {
            return (double)a.x * b.x + (double)a.y * b.y + (double)a.z * b.z;
        }

        /// <summary>
        /// Writes into endPoint the point that lies distance along direction from startPoint.
        /// startPoint and endPoint may be the same array.
        /// </summary>
        public static void FindEndPoint(double[] startPoint, double distance, double[] direction, double[] endPoint)
        {
            double[] unit = (double[])direction.Clone();
            Normalize(ref unit);
            for (int i = 0; i < 3; i++)
                endPoint[i] = startPoint[i] + distance * unit[i];
        }

        /// <summary>
        /// Writes into unitVector the unit direction from fromPoint to toPoint (zero when the
        /// points coincide).
        /// </summary>
        public static void FindUnitVector(double[] fromPoint, double[] toPoint, double[] unitVector)
        {
            double[] dir = Subtract(toPoint, fromPoint);
            Normalize(ref dir);
            unitVector[0] = dir[0];
            unitVector[1] = dir[1];
            unitVector[2] = dir[2];
        }

        /// <summary>
        /// Scales the vector to unit length in place; a zero vector is left as it is.
        /// </summary>
        public static void Normalize(ref double[] vector)
        {
            double length = Length(vector);
            if (length <= ZeroTolerance)
                return;
            vector[0] /= length;
            vector[1] /= length;
            vector[2] /= length;
        }

        public static double[] Cross(double[] a, double[] b)
        {
            return new double[]
            {
                a[1] * b[2] - a[2] * b[1],
                a[2] * b[0] - a[0] * b[2],
                a[0] * b[1] - a[1] * b[0]
            };
        }

        public static double Distance(double[] a, double[] b)
        {
            return Length(Subtract(a, b));
        }

        /// <summary>
        /// a - b.
        /// </summary>
        public static double[] Subtract(double[] a, double[] b)
        {
            return new double[] { a[0] - b[0], a[1] - b[1], a[2] - b[2] };
        }

        public static bool IsZeroVector(double[] vector)
        {
            return Length(vector) <= ZeroTolerance;
        }

        /// <summary>
        /// True when the two directions lie along one line, pointing the same way or opposite
        /// ways. A zero vector is parallel to nothing.
        /// </summary>
        public static bool IsParallel(double[] a, double[] b)
        {
            double la = Length(a), lb = Length(b);
            if (la <= ZeroTolerance || lb <= ZeroTolerance)
                return false;
            return Length(Cross(a, b)) <= ParallelTolerance * la * lb;
        }

        /// <summary>
        /// True when the unit directions of a and b sum to less than tolerance, that is when they
        /// point opposite ways.
        /// </summary>
        public static bool AreVectorsAntiParallel(double[] a, double[] b, double tolerance)
        {
            double la = Length(a), lb = Length(b);
            if (la <= ZeroTolerance || lb <= ZeroTolerance)
                return false;
            double[] sum = { a[0] / la + b[0] / lb, a[1] / la + b[1] / lb, a[2] / la + b[2] / lb };
            return Length(sum) <= tolerance;
        }

        /// <summary>
        /// The angle between two directions in radians, from 0 to pi; -1 when either is a zero
        /// vector.
        /// </summary>
        public static double FindAngleBtwn2Vect(double[] a, double[] b)
        {
            double la = Length(a), lb = Length(b);
            if (la <= ZeroTolerance || lb <= ZeroTolerance)
                return -1;
            double cos = (a[0] * b[0] + a[1] * b[1] + a[2] * b[2]) / (la * lb);
            return Math.Acos(Math.Max(-1.0, Math.Min(1.0, cos)));
        }

        internal static double Length(double[] v)
        {
            return Math.Sqrt(v[0] * v[0] + v[1] * v[1] + v[2] * v[2]);
        }
    }
}
