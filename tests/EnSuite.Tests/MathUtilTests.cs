/*
 * Checks MathUtil with small inputs whose results can be worked out by hand. The inputs are 4x4
 * transforms given row by row, composed, inverted and laid out in OpenGL's column order; angles
 * and parallel tests between vectors; the turn that brings a face normal onto the z axis; and the
 * point where a leader line stops on a circle, an ellipse or a bounded edge. Near compares arrays
 * element by element to 9 decimal places.
 */
using System;
using System.Collections;
using DRARINIX.MathUtil;
using Xunit;

namespace EnSuite.Tests
{
    // The arithmetic that the display jobs rest on: placing parts, turning the view, stopping leaders at symbols.
    public class MathUtilTests
    {
        /// <summary>
        /// Only the first expected.Length entries of actual are compared; any extra entries are
        /// ignored.
        /// </summary>
        static void Near(double[] expected, double[] actual)
        {
            for (int i = 0; i < expected.Length; i++)
                Assert.Equal(expected[i], actual[i], 9);
        }

        [Fact]
        public void TransformationsComposeLocalFirstAndInvert()
        {
            // A quarter turn about z, then a move by (1, 2, 3), given row by row as the PMI planes are.
            double[,] local = null;
            // Row by row this gives x' = -y + 1, y' = x + 2 and z' = z + 3, so the point (1,0,0)
            // maps to (1,3,3).
            Matrix4X4.CreateTransformationMatrix(new double[] { 0, -1, 0, 1, 1, 0, 0, 2, 0, 0, 1, 3, 0, 0, 0, 1 }, ref local);
            Near(new double[] { 1, 3, 3 }, Matrix4X4.TransformPoint(local, new double[] { 1, 0, 0 }));
            // A vector transform leaves out the move, so (0,1,0) only turns, to (-1,0,0).
            Near(new double[] { -1, 0, 0 }, VectorMath.Vector3DTran(local, new double[] { 0, 1, 0 }));

            double[,] parent = null, cumulative = null;
            // The parent only moves by 10 along x.
            Matrix4X4.CreateTransformationMatrix(new double[] { 1, 0, 0, 10, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1 }, ref parent);
            // Product(parent, local) applies local first, then parent: (1,3,3) moved by (10,0,0)
            // gives (11,3,3).
            Matrix4X4.Product(parent, local, ref cumulative);
            Near(new double[] { 11, 3, 3 }, Matrix4X4.TransformPoint(cumulative, new double[] { 1, 0, 0 }));
            // Multiplying two EsTransfMatrix values keeps the same order as Product.
            Near(new double[] { 11, 3, 3 }, (new EsTransfMatrix(parent) * new EsTransfMatrix(local)).TransformPoint(new double[] { 1, 0, 0 }));

            double[,] inverse = null;
            Matrix4X4.GetInverseMatrix(cumulative, ref inverse);
            // The inverse of the composed transform takes (11,3,3) back to (1,0,0).
            Near(new double[] { 1, 0, 0 }, VectorMath.Point3DTran(inverse, new double[] { 11, 3, 3 }));
            // An all-zero matrix has no inverse, and the call sets the output to null instead of
            // filling it.
            Matrix4X4.GetInverseMatrix(new double[4, 4], ref inverse);
            Assert.Null(inverse);

            // OpenGL reads MATRIX1D column by column, so the move is at 12..14.
            double[] gl = new EsTransfMatrix(cumulative).MATRIX1D;
            // The composed move is local's (1,2,3) plus parent's (10,0,0), which is where the
            // origin lands: (11,2,3).
            Near(new double[] { 11, 2, 3 }, new[] { gl[12], gl[13], gl[14] });
            // Building from the column-ordered array gives back the same row-by-row matrix.
            Assert.True(Matrix4X4.IsEqualMatrix(cumulative, new EsTransfMatrix(gl).MATRIX));
        }

        [Fact]
        public void AnglesParallelsAndTheTurnToAFaceNormal()
        {
            double[] x = { 1, 0, 0 }, y = { 0, 1, 0 }, zero = { 0, 0, 0 };
            // The angle ignores length: x against (-3,0,0) is π, not a scaled value.
            Assert.Equal(Math.PI / 2, Vector.FindAngleBtwn2Vect(x, y), 9);
            Assert.Equal(Math.PI, Vector.FindAngleBtwn2Vect(x, new double[] { -3, 0, 0 }), 9);
            // A zero vector has no direction, so -1 comes back as a signal in place of an angle.
            Assert.Equal(-1, Vector.FindAngleBtwn2Vect(x, zero));
            Assert.True(Vector.IsParallel(x, new double[] { -2, 0, 0 }));
            Assert.False(Vector.IsParallel(x, y));
            // A zero vector counts as parallel to nothing.
            Assert.False(Vector.IsParallel(x, zero));
            // Opposite directions of different lengths are anti-parallel within the tolerance; a
            // vector with itself is not.
            Assert.True(Vector.AreVectorsAntiParallel(x, new double[] { -2, 0, 0 }, 1e-6));
            Assert.False(Vector.AreVectorsAntiParallel(x, x, 1e-6));

            // The turn that SetView applies brings the face normal onto the viewing axis, also
            // for a face turned away from the viewer.
            double[] identity = new EsTransfMatrix().MATRIX1D;
            // Three normals: one along x, one along -z facing away from the viewer, and the unit
            // vector (0,0.6,0.8) between them.
            foreach (double[] normal in new[] { x, new double[] { 0, 0, -1 }, new double[] { 0, 0.6, 0.8 } })
            {
                EsVector axis = null;
                double angle = 0;
                // Starting from the identity view, the call gives out an axis and an angle.
                MathUtility.ComputeRotateAngle(identity, normal, ref axis, out angle);
                // Turning each normal by that axis and angle must land it on (0,0,1).
                Near(new double[] { 0, 0, 1 }, VectorMath.Vector3DTran(MathUtility.CreateRotationAboutOrigin(axis.coord, angle), normal));
            }
        }

        [Fact]
        public void LeaderStopsAtTheNearSideOfTheCalloutSymbol()
        {
            // The leader line starts at the arrow end and points away from the symbol.
            EsLine leader = new EsLine();
            // The leader starts at (3,0,0) and runs along +x, away from the unit circle at the
            // origin.
            leader.basis_set.location.coord = new double[] { 3, 0, 0 };
            leader.basis_set.axis.coord = new double[] { 1, 0, 0 };

            EsCircle circle = new EsCircle { radius = 1 };
            circle.basis_set.axis.coord = new double[] { 0, 0, 1 };
            circle.basis_set.ref_direction.coord = new double[] { 1, 0, 0 };
            // The result is preset to (9,9,9) so a call that finds nothing would leave a value
            // that is easy to see.
            double[] result = { 9, 9, 9 };
            // The line crosses the circle at x = ±1; the side nearer the start, (1,0,0), is taken,
            // not (-1,0,0).
            MathUtility.LineGetIntersectPointOnCurve(leader, new ArrayList { circle }, new[] { 2 * Math.PI }, ref result);
            Near(new double[] { 1, 0, 0 }, result);

            // With ref_direction along y, R1 = 1 lies along y and R2 = 2 along x.
            EsEllipse ellipse = new EsEllipse { R1 = 1, R2 = 2 };
            ellipse.basis_set.axis.coord = new double[] { 0, 0, 1 };
            ellipse.basis_set.ref_direction.coord = new double[] { 0, 1, 0 };
            leader.basis_set.location.coord = new double[] { 0, -5, 0 };
            leader.basis_set.axis.coord = new double[] { 0, -1, 0 };
            MathUtility.LineGetIntersectPointOnCurve(leader, new ArrayList { ellipse }, new[] { 2 * Math.PI }, ref result);
            // The leader crosses the ellipse at y = ±1, and the nearer crossing to (0,-5,0) is
            // (0,-1,0).
            Near(new double[] { 0, -1, 0 }, result);

            // A box edge counts only within its length; a leader missing every edge leaves the end as it was.
            EsLine edge = new EsLine();
            // An edge starting at (-1,1,0) along x, spanning x from -1 to 1 at y = 1 for the
            // length 2 passed below.
            edge.basis_set.location.coord = new double[] { -1, 1, 0 };
            edge.basis_set.axis.coord = new double[] { 1, 0, 0 };
            leader.basis_set.location.coord = new double[] { 0, 4, 0 };
            leader.basis_set.axis.coord = new double[] { 0, 1, 0 };
            MathUtility.LineGetIntersectPointOnCurve(leader, new ArrayList { edge }, new[] { 2.0 }, ref result);
            // The line x = 0 meets the edge inside its length, at (0,1,0).
            Near(new double[] { 0, 1, 0 }, result);
            // The line x = 5 would meet the edge's line only at (5,1,0), past its end.
            leader.basis_set.location.coord = new double[] { 5, 4, 0 };
            MathUtility.LineGetIntersectPointOnCurve(leader, new ArrayList { edge }, new[] { 2.0 }, ref result);
            // That miss leaves result as the previous call set it, (0,1,0).
            Near(new double[] { 0, 1, 0 }, result);
        }
    }
}
