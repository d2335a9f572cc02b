using System;

namespace DRARINIX.MathUtil
{
    /// <summary>
    /// 4x4 transformation matrices as double[4,4]. They act on column vectors, so the
    /// translation is m[0..2, 3] and Product(a, b) applies b first, then a. The 16-value form
    /// used by CreateTransformationMatrix and GetTransformationMatrixValue is row by row.
    /// </summary>
    public static class Matrix4X4
    {
        const double Tolerance = 1e-9;

        /// <summary>
        /// result = a * b. result may be one of the operands; a null result is allocated.
        /// </summary>
        public static void Product(double[,] a, double[,] b, ref double[,] result)
        {
            // A node without a matrix (a root file node's cumulative one) stands where it is.
            a = a ?? new EsTransfMatrix().MATRIX;
            b = b ?? new EsTransfMatrix().MATRIX;
            double[,] r = new double[4, 4];
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                {
                    double sum = 0;
                    for (int k = 0; k < 4; k++)
                        sum += a[i, k] * b[k, j];
                    r[i, j] = sum;
                }
            if (result == null)
                result = new double[4, 4];
            Array.Copy(r, result, 16);
        }

        public static double[] TransformPoint(double[,] m, double[] p)
        {
            return VectorMath.Point3DTran(m, p);
        }

        /// <summary>
        /// Fills matrix from 16 values given row by row.
        /// </summary>
        public static void CreateTransformationMatrix(double[] values, ref double[,] matrix)
        {
            if (matrix == null)
                matrix = new double[4, 4];
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                    matrix[i, j] = values[i * 4 + j];
        }

        /// <summary>
        /// Writes the matrix row by row into values (the reverse of CreateTransformationMatrix).
        /// </summary>
        public static void GetTransformationMatrixValue(double[,] matrix, ref double[] values)
        {
            if (values == null || values.Length < 16)
                values = new double[16];
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                    values[i * 4 + j] = matrix[i, j];
        }

        /// <summary>
        /// Sets inverse to the inverse of matrix, or to null when matrix is null or singular.
        /// </summary>
        public static void GetInverseMatrix(double[,] matrix, ref double[,] inverse)
        {
            if (matrix == null)
            {
                inverse = null;
                return;
            }
            double[][] m = new double[4][], inv = new double[4][];
            for (int i = 0; i < 4; i++)
            {
                m[i] = new double[4];
                inv[i] = new double[4];
                for (int j = 0; j < 4; j++)
                    m[i][j] = matrix[i, j];
            }
            if (!Invert(m, inv))
            {
                inverse = null;
                return;
            }
            if (inverse == null)
                inverse = new double[4, 4];
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                    inverse[i, j] = inv[i][j];
        }

        /// <summary>
        /// Writes the inverse of the 4x4 matrix into inverse by Gauss-Jordan elimination with
        /// partial pivoting; returns false, leaving inverse unchanged, when it is singular.
        /// </summary>
        public static bool Invert(double[][] matrix, double[][] inverse)
        {
            double[,] a = new double[4, 8];
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                    a[i, j] = matrix[i][j];
                a[i, 4 + i] = 1;
            }
            for (int col = 0; col < 4; col++)
            {
                int pivot = col;
                for (int row = col + 1; row < 4; row++)
                    if (Math.Abs(a[row, col]) > Math.Abs(a[pivot, col]))
                        pivot = row;
                if (Math.Abs(a[pivot, col]) < 1e-300)
                    return false;
                for (int j = 0; j < 8; j++)
                {
                    double t = a[col, j]; a[col, j] = a[pivot, j]; a[pivot, j] = t;
                }
                double p = a[col, col];
                for (int j = 0; j < 8; j++)
                    a[col, j] /= p;
                for (int row = 0; row < 4; row++)
                {
                    if (row == col || a[row, col] == 0)
                        continue;
                    double f = a[row, col];
                    for (int j = 0; j < 8; j++)
                        a[row, j] -= f * a[col, j];
                }
            }
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                    inverse[i][j] = a[i, 4 + j];
            return true;
        }

        public static double GetMatrixDeterminant(double[,] m)
        {
            double det = 0;
            for (int c = 0; c < 4; c++)
            {
                double[,] minor = new double[3, 3];
                for (int i = 1; i < 4; i++)
                    for (int j = 0, mj = 0; j < 4; j++)
                        if (j != c)
                            minor[i - 1, mj++] = m[i, j];
                double d3 = minor[0, 0] * (minor[1, 1] * minor[2, 2] - minor[1, 2] * minor[2, 1])
                          - minor[0, 1] * (minor[1, 0] * minor[2, 2] - minor[1, 2] * minor[2, 0])
                          + minor[0, 2] * (minor[1, 0] * minor[2, 1] - minor[1, 1] * minor[2, 0]);
                det += (c % 2 == 0 ? 1 : -1) * m[0, c] * d3;
            }
            return det;
        }

        /// <summary>
        /// True when both are null or every entry agrees within 1e-9.
        /// </summary>
        public static bool IsEqualMatrix(double[,] a, double[,] b)
        {
            if (a == null || b == null)
                return a == b;
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                    if (Math.Abs(a[i, j] - b[i, j]) > Tolerance)
                        return false;
            return true;
        }

        public static bool IsIdentityMatrix(double[,] m)
        {
            if (m == null)
                return false;
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                    if (Math.Abs(m[i, j] - (i == j ? 1 : 0)) > Tolerance)
                        return false;
            return true;
        }
    }
}
