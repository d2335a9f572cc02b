/*
 * Checks display-library helpers against inputs whose answers can be worked by hand: linear and
 * angular unit conversion, a pick id carried through four colour bytes and back, a circle fitted
 * through three points, the roots of a cubic, and a box taken along two given directions. Scalars
 * are compared to nine decimal places, and arrays through a comparer with a 1e-9 tolerance.
 */
using System;
using System.Collections;
using DRARINIX.EnSuiteUIUtility;
using Xunit;

namespace EnSuite.Tests
{
    /// <summary>
    /// The display library's arithmetic that views, picking and the section plane rest on.
    /// </summary>
    public class DisplayUtilityTests
    {
        [Fact]
        public void UnitsConvertThroughMillimetresAndRadians()
        {
            // 25.4 mm is one inch, 2.5 m is 250 cm, and pi radians is 180 degrees.
            Assert.Equal(1.0, UnitConvert.ConvertLinearUnitValue(25.4, CCEUNITS.ES_FILE_UNIT_MILLIMETER, CCEUNITS.INCHES), 9);
            Assert.Equal(250.0, UnitConvert.ConvertLinearUnitValue(2.5, CCEUNITS.Meters, CCEUNITS.ES_FILE_UNIT_CENTIMETER), 9);
            Assert.Equal(180.0, UnitConvert.ConvertAngularUnitValue(Math.PI, CCEANGULARUNITS.Radian, CCEANGULARUNITS.Degree), 9);
        }

        [Fact]
        public void PickIdSurvivesItsPixelColour()
        {
            // The pick shaders draw an id as the colour bytes and read it back from the pixel.
            uint id = 0x00A1B2C3;
            // The round trip holds only if Byte4 reads the bytes back in the order BitConverter
            // wrote them.
            Assert.Equal(id, new Byte4(BitConverter.GetBytes(id)).ToUInt32());
        }

        [Fact]
        public void CircleThroughThreePointsAndCubicRoots()
        {
            double[] centre = null, normal = null;
            double radius = 0;
            // All three points lie in the plane z=2 at distance 2 from (1,1,2), for example
            // (3,1,2) minus the centre is (2,0,0).
            Assert.True(TesselationUtility.CreateCircleUsing3Points(new double[] { 3, 1, 2 }, new double[] { 1, 3, 2 }, new double[] { -1, 1, 2 }, ref centre, ref normal, ref radius));
            Assert.Equal(new[] { 1.0, 1.0, 2.0 }, centre, new Close());
            Assert.Equal(2.0, radius, 9);
            Assert.True(TesselationUtility.CheckIfPointLiesOnCircle(centre, normal, radius, new double[] { 1, -1, 2 }));
            // Collinear points define no circle, so the call must report failure.
            Assert.False(TesselationUtility.CreateCircleUsing3Points(new double[] { 0, 0, 0 }, new double[] { 1, 1, 1 }, new double[] { 2, 2, 2 }, ref centre, ref normal, ref radius));

            double[] roots = new double[3];
            // x^3-6x^2+11x-6 factors as (x-1)(x-2)(x-3); sorting drops any dependence on the order
            // the roots come out in.
            TesselationUtility.SolveCubicUsingCubicFormula(1, -6, 11, -6, ref roots);
            Array.Sort(roots);
            Assert.Equal(new[] { 1.0, 2.0, 3.0 }, roots, new Close());
        }

        [Fact]
        public void BoxInTwoDirectionsHasEightCornersOfTheRotatedFrame()
        {
            // A square turned 45 degrees about Z, boxed in its own diagonal directions.
            ArrayList points = new ArrayList { new double[] { 1, 0, 0 }, new double[] { 0, 1, 0 }, new double[] { -1, 0, 0 }, new double[] { 0, -1, 1 } };
            // The foreach below casts each entry to double[] and would throw on this float, so the
            // test also shows the call drops it.
            ArrayList corners = new ArrayList { 1.0f };
            double s = Math.Sqrt(0.5);
            // Each point projects to ±s on both diagonals, so the corners fall at (0,±1) and
            // (±1,0) in x and y, and the single point at z=1 gives a z range from 0 to 1.
            TesselationUtility.ComputeBBoxFor2Dirs(new[] { s, s, 0 }, new[] { -s, s, 0 }, points, new Box3D(), ref corners);
            Assert.Equal(8, corners.Count);
            Box3D box = new Box3D();
            foreach (double[] c in corners)
            {
                box.xmin = Math.Min(box.xmin, c[0]); box.xmax = Math.Max(box.xmax, c[0]);
                box.zmin = Math.Min(box.zmin, c[2]); box.zmax = Math.Max(box.zmax, c[2]);
            }
            Assert.Equal(-1.0, box.xmin, 9);
            Assert.Equal(1.0, box.xmax, 9);
            Assert.Equal(0.0, box.zmin, 9);
            Assert.Equal(1.0, box.zmax, 9);
        }

        private class Close : System.Collections.Generic.IEqualityComparer<double>
        {
            public bool Equals(double a, double b) => Math.Abs(a - b) < 1e-9;

            /// <summary>
            /// A constant hash keeps values that Equals treats as equal from ever hashing apart.
            /// </summary>
            public int GetHashCode(double value) => 0;
        }
    }
}
