using System;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.MathUtil
{
    /// <summary>
    /// A 4x4 transformation. MATRIX acts on column vectors (translation in MATRIX[0..2, 3]);
    /// MATRIX1D and the double[] constructor use OpenGL's column-major order, so MATRIX1D can go
    /// straight to glMultMatrixd.
    /// </summary>
    public class EsTransfMatrix
    {
        double[,] m_Matrix;

        /// <summary>
        /// The identity.
        /// </summary>
        public EsTransfMatrix()
        {
            m_Matrix = new double[4, 4];
            for (int i = 0; i < 4; i++)
                m_Matrix[i, i] = 1;
        }

        /// <summary>
        /// Copies the matrix; a null matrix gives the identity.
        /// </summary>
        public EsTransfMatrix(double[,] matrix)
            : this()
        {
            if (matrix != null)
                Array.Copy(matrix, m_Matrix, 16);
        }

        /// <summary>
        /// Takes 16 values in OpenGL's column-major order.
        /// </summary>
        public EsTransfMatrix(double[] glMatrix)
            : this()
        {
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                    m_Matrix[i, j] = glMatrix[j * 4 + i];
        }

        public double[,] MATRIX
        {
            get { return m_Matrix; }
            set { m_Matrix = value; }
        }

        /// <summary>
        /// The 16 values in OpenGL's column-major order.
        /// </summary>
        public double[] MATRIX1D
        {
            get
            {
                double[] values = new double[16];
                for (int i = 0; i < 4; i++)
                    for (int j = 0; j < 4; j++)
                        values[j * 4 + i] = m_Matrix[i, j];
                return values;
            }
        }

        public bool ISIDENTITY
        {
            get { return Matrix4X4.IsIdentityMatrix(m_Matrix); }
        }

        public void Transpose()
        {
            for (int i = 0; i < 4; i++)
                for (int j = i + 1; j < 4; j++)
                {
                    double t = m_Matrix[i, j];
                    m_Matrix[i, j] = m_Matrix[j, i];
                    m_Matrix[j, i] = t;
                }
        }

        public double[] TransformPoint(double[] point)
        {
            return VectorMath.Point3DTran(m_Matrix, point);
        }

        public double[] TransformVector(double[] vector)
        {
            return VectorMath.Vector3DTran(m_Matrix, vector);
        }

        public EsPoint Transform(EsPoint point)
        {
            return new EsPoint(TransformPoint(point.coord));
        }

        public EsVector Transform(EsVector vector)
        {
            return new EsVector(TransformVector(vector.coord));
        }

        /// <summary>
        /// The axis-aligned box round the eight transformed corners; an empty box stays empty.
        /// </summary>
        public Box3D Transform(Box3D box)
        {
            Box3D result = new Box3D();
            if (box == null || box.IsEmpty)
                return result;
            for (int c = 0; c < 8; c++)
            {
                double[] corner =
                {
                    (c & 1) == 0 ? box.xmin : box.xmax,
                    (c & 2) == 0 ? box.ymin : box.ymax,
                    (c & 4) == 0 ? box.zmin : box.zmax
                };
                result.Add(new EsPoint(TransformPoint(corner)));
            }
            return result;
        }

        /// <summary>
        /// The rotation by angle radians about axis through the origin, counter-clockwise when
        /// looking against axis.
        /// </summary>
        public static EsTransfMatrix CreateRotationAboutOrigin(double[] axis, double angle)
        {
            return new EsTransfMatrix(MathUtility.CreateRotationAboutOrigin(axis, angle));
        }

        /// <summary>
        /// a * b: b applies first, then a.
        /// </summary>
        public static EsTransfMatrix operator *(EsTransfMatrix a, EsTransfMatrix b)
        {
            double[,] result = null;
            Matrix4X4.Product(a.m_Matrix, b.m_Matrix, ref result);
            return new EsTransfMatrix(result);
        }
    }
}
