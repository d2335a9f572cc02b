using System;
using System.Collections;
using DRARINIX.MathUtil;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Geometry helpers of tessellated models: boxes in given directions, circles through
    /// points and cubic roots.
    /// </summary>
    public static class TesselationUtility
    {
        /// <summary>
        /// The box of the points (double[3] each; the corners of box when there are none) in the
        /// frame dir1, dir2, dir1 x dir2. Replaces the content of boxPoints by its 8 corners.
        /// </summary>
        public static void ComputeBBoxFor2Dirs(double[] dir1, double[] dir2, ArrayList points, Box3D box, ref ArrayList boxPoints)
        {
            double[][] axes = { VectorMath.VectorNormalise(dir1), VectorMath.VectorNormalise(dir2), VectorMath.VectorNormalise(VectorMath.VectorCross(dir1, dir2)) };
            ArrayList source = points;
            if (source == null || source.Count == 0)
            {
                source = new ArrayList();
                foreach (double x in new[] { box.xmin, box.xmax })
                    foreach (double y in new[] { box.ymin, box.ymax })
                        foreach (double z in new[] { box.zmin, box.zmax })
                            source.Add(new[] { x, y, z });
            }

            double[] min = { double.MaxValue, double.MaxValue, double.MaxValue };
            double[] max = { -double.MaxValue, -double.MaxValue, -double.MaxValue };
            foreach (double[] point in source)
            {
                for (int a = 0; a < 3; a++)
                {
                    double d = VectorMath.VectorDot(point, axes[a]);
                    min[a] = Math.Min(min[a], d);
                    max[a] = Math.Max(max[a], d);
                }
            }

            boxPoints.Clear();
            foreach (double u in new[] { min[0], max[0] })
                foreach (double v in new[] { min[1], max[1] })
                    foreach (double w in new[] { min[2], max[2] })
                    {
                        double[] corner = new double[3];
                        for (int i = 0; i < 3; i++)
                            corner[i] = u * axes[0][i] + v * axes[1][i] + w * axes[2][i];
                        boxPoints.Add(corner);
                    }
        }

        /// <summary>
        /// Real roots of a x^3 + b x^2 + c x + d = 0 in roots[0..2]; slots without a root are 0.
        /// </summary>
        public static void SolveCubicUsingCubicFormula(double a, double b, double c, double d, ref double[] roots)
        {
            roots[0] = roots[1] = roots[2] = 0.0;
            if (Math.Abs(a) < 1e-12)
            {
                if (Math.Abs(b) < 1e-12)
                {
                    if (Math.Abs(c) > 1e-12)
                        roots[0] = -d / c;
                    return;
                }
                double disc = c * c - 4 * b * d;
                if (disc < 0)
                    return;
                roots[0] = (-c + Math.Sqrt(disc)) / (2 * b);
                roots[1] = (-c - Math.Sqrt(disc)) / (2 * b);
                return;
            }

            // Depressed cubic t^3 + p t + q = 0 with x = t - b / 3a.
            double bn = b / a, cn = c / a, dn = d / a;
            double p = cn - bn * bn / 3.0;
            double q = 2.0 * bn * bn * bn / 27.0 - bn * cn / 3.0 + dn;
            double shift = -bn / 3.0;
            double delta = q * q / 4.0 + p * p * p / 27.0;
            if (delta > 1e-14)
            {
                double sq = Math.Sqrt(delta);
                roots[0] = Cbrt(-q / 2.0 + sq) + Cbrt(-q / 2.0 - sq) + shift;
            }
            else if (Math.Abs(p) < 1e-14)
            {
                roots[0] = Cbrt(-q) + shift;
            }
            else
            {
                double r = 2.0 * Math.Sqrt(-p / 3.0);
                double phi = Math.Acos(Math.Max(-1.0, Math.Min(1.0, 3.0 * q / (p * r))));
                for (int k = 0; k < 3; k++)
                    roots[k] = r * Math.Cos(phi / 3.0 - 2.0 * Math.PI * k / 3.0) + shift;
            }
        }

        /// <summary>
        /// The circle through three points; false when they lie on one line.
        /// </summary>
        public static bool CreateCircleUsing3Points(double[] p1, double[] p2, double[] p3, ref double[] centre, ref double[] normal, ref double radius)
        {
            double[] a = VectorMath.VectorSubtract(p2, p1);
            double[] b = VectorMath.VectorSubtract(p3, p1);
            double[] n = VectorMath.VectorCross(a, b);
            double nn = VectorMath.VectorDot(n, n);
            if (nn < 1e-20)
                return false;
            // centre = p1 + ((|a|^2 b - |b|^2 a) x n) / (2 |n|^2)
            double aa = VectorMath.VectorDot(a, a), bb = VectorMath.VectorDot(b, b);
            double[] t = VectorMath.VectorCross(new[] { aa * b[0] - bb * a[0], aa * b[1] - bb * a[1], aa * b[2] - bb * a[2] }, n);
            centre = new[] { p1[0] + t[0] / (2 * nn), p1[1] + t[1] / (2 * nn), p1[2] + t[2] / (2 * nn) };
            normal = VectorMath.VectorNormalise(n);
            radius = Vector.Distance(p1, centre);
            return true;
        }

        /// <summary>
        /// True when the point lies in the circle's plane at the circle's radius, within a
        /// thousandth of the radius.
        /// </summary>
        public static bool CheckIfPointLiesOnCircle(double[] centre, double[] normal, double radius, double[] point)
        {
            double tolerance = 1e-3 * Math.Max(radius, 1e-6);
            double[] d = VectorMath.VectorSubtract(point, centre);
            return Math.Abs(VectorMath.VectorDot(d, normal)) <= tolerance && Math.Abs(VectorMath.VectorMagnitude(d) - radius) <= tolerance;
        }

        private static double Cbrt(double x)
        {
            return x < 0 ? -Math.Pow(-x, 1.0 / 3.0) : Math.Pow(x, 1.0 / 3.0);
        }
    }
}
