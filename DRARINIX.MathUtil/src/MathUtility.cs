using System;
using System.Collections;
using System.Collections.Generic;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.MathUtil
{
    /// <summary>
    /// Geometry on points, lines, planes, conics and boxes. Angles are in radians unless a
    /// method says otherwise; matrices act on column vectors (see Matrix4X4).
    /// </summary>
    public static class MathUtility
    {
        const double Tolerance = 1e-9;

        public static bool EQ_0(double value, double tolerance)
        {
            return Math.Abs(value) <= tolerance;
        }

        public static bool EQ_M(double a, double b, double tolerance)
        {
            return Math.Abs(a - b) <= tolerance;
        }

        /// <summary>
        /// a is greater than or equal to b, within tolerance.
        /// </summary>
        public static bool GE_M(double a, double b, double tolerance)
        {
            return a >= b - tolerance;
        }

        /// <summary>
        /// a is less than or equal to b, within tolerance.
        /// </summary>
        public static bool LE_M(double a, double b, double tolerance)
        {
            return a <= b + tolerance;
        }

        public static EsPoint FindEndPoint(EsPoint start, double distance, EsVector direction)
        {
            EsPoint end = new EsPoint();
            Vector.FindEndPoint(start.coord, distance, direction.coord, end.coord);
            return end;
        }

        public static EsPoint ComputeMidPoint(EsPoint a, EsPoint b)
        {
            return new EsPoint((a.X + b.X) / 2, (a.Y + b.Y) / 2, (a.Z + b.Z) / 2);
        }

        public static bool IsParallel(EsVector a, EsVector b)
        {
            return Vector.IsParallel(a.coord, b.coord);
        }

        public static void EsAngleBetweenUnitVectors(EsUnitVector a, EsUnitVector b, ref double angle)
        {
            angle = Math.Max(0, Vector.FindAngleBtwn2Vect(a.coord, b.coord));
        }

        /// <summary>
        /// Turns vector by angleInDegrees about axis (through the origin), counter-clockwise
        /// when looking against axis.
        /// </summary>
        public static void RotatePointAboutAxis(double angleInDegrees, double[] axis, ref double[] vector)
        {
            vector = VectorMath.Vector3DTran(CreateRotationAboutOrigin(axis, angleInDegrees * Math.PI / 180), vector);
        }

        /// <summary>
        /// The rotation matrix (Rodrigues) by angle radians about axis through the origin.
        /// </summary>
        public static double[,] CreateRotationAboutOrigin(double[] axis, double angle)
        {
            double[] u = VectorMath.VectorNormalise(axis);
            double c = Math.Cos(angle), s = Math.Sin(angle), t = 1 - c;
            double x = u[0], y = u[1], z = u[2];
            return new double[,]
            {
                { t * x * x + c,     t * x * y - s * z, t * x * z + s * y, 0 },
                { t * x * y + s * z, t * y * y + c,     t * y * z - s * x, 0 },
                { t * x * z - s * y, t * y * z + s * x, t * z * z + c,     0 },
                { 0, 0, 0, 1 }
            };
        }

        /// <summary>
        /// Finds the turn that brings normal onto the viewing axis of the view matrix (16 values
        /// in OpenGL's column-major order): the axis is normal x view axis and the angle between
        /// them, in radians. For a normal pointing away from the viewer the turn is half a circle
        /// about the view's up axis.
        /// </summary>
        public static void ComputeRotateAngle(double[] viewMatrix, double[] normal, ref EsVector axis, out double angle)
        {
            double[] viewAxis = { viewMatrix[2], viewMatrix[6], viewMatrix[10] };
            double[] upAxis = { viewMatrix[1], viewMatrix[5], viewMatrix[9] };
            double[] cross = Vector.Cross(normal, viewAxis);
            angle = Math.Max(0, Vector.FindAngleBtwn2Vect(normal, viewAxis));
            if (Vector.IsZeroVector(cross) || Vector.IsParallel(normal, viewAxis))
                cross = angle > Math.PI / 2 ? upAxis : new double[] { viewMatrix[0], viewMatrix[4], viewMatrix[8] };
            axis = new EsVector(VectorMath.VectorNormalise(cross));
        }

        /// <summary>
        /// Copies the turning part of the transformation, without its translation.
        /// </summary>
        public static void GetRotationMatrixFromTransMatrix(double[,] transformation, ref double[,] rotation)
        {
            if (rotation == null)
                rotation = new double[4, 4];
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                    rotation[i, j] = (i < 3 && j < 3) ? transformation[i, j] : (i == j ? 1 : 0);
        }

        /// <summary>
        /// Maps a point from the plane's own coordinates into model space. plane is a 4x4 matrix
        /// in 16 values row by row (axes in the columns, origin at 3, 7 and 11); a null plane
        /// leaves the point as it is. result may be point itself.
        /// </summary>
        public static void TransformPointToViewPlane(double[] plane, double[] point, ref double[] result)
        {
            double[] r = { point[0], point[1], point[2] };
            if (plane != null)
            {
                for (int i = 0; i < 3; i++)
                    r[i] = plane[i * 4] * point[0] + plane[i * 4 + 1] * point[1] + plane[i * 4 + 2] * point[2] + plane[i * 4 + 3];
            }
            if (result == null)
                result = new double[3];
            result[0] = r[0]; result[1] = r[1]; result[2] = r[2];
        }

        /// <summary>
        /// Distance from point to the plane through planePoint with the given normal; signed
        /// (positive on the normal's side) unless absolute is true.
        /// </summary>
        public static double GetMinDistBetweenPointAndPlane(double[] point, double[] planePoint, double[] planeNormal, bool absolute)
        {
            double distance = VectorMath.VectorDot(Vector.Subtract(point, planePoint), VectorMath.VectorNormalise(planeNormal));
            return absolute ? Math.Abs(distance) : distance;
        }

        /// <summary>
        /// Writes a and b such that origin + a * u + b * v is the projection of point onto the
        /// plane through origin spanned by u and v.
        /// </summary>
        public static void ProjectPointOnPlane(double[] origin, double[] u, double[] v, double[] point, ref double a, ref double b)
        {
            double[] w = Vector.Subtract(point, origin);
            double uu = VectorMath.VectorDot(u, u), uv = VectorMath.VectorDot(u, v), vv = VectorMath.VectorDot(v, v);
            double uw = VectorMath.VectorDot(u, w), vw = VectorMath.VectorDot(v, w);
            double det = uu * vv - uv * uv;
            if (Math.Abs(det) <= Tolerance * uu * vv)
            {
                a = uu > 0 ? uw / uu : 0;
                b = 0;
                return;
            }
            a = (uw * vv - vw * uv) / det;
            b = (vw * uu - uw * uv) / det;
        }

        /// <summary>
        /// Meets the line p1 + param1 * d1 with the line p2 + param2 * d2. Returns 1 and the two
        /// parameters when they meet (closest points within 1e-5 of the scale of the points),
        /// 0 when they are parallel or pass each other.
        /// </summary>
        public static int IntersectLineWithLine(double[] p1, double[] d1, double[] p2, double[] d2, ref double param1, ref double param2)
        {
            double a = VectorMath.VectorDot(d1, d1), b = VectorMath.VectorDot(d1, d2), c = VectorMath.VectorDot(d2, d2);
            double[] w = Vector.Subtract(p1, p2);
            double d = VectorMath.VectorDot(d1, w), e = VectorMath.VectorDot(d2, w);
            double den = a * c - b * b;
            if (den <= Tolerance * a * c)
                return 0;
            double s = (b * e - c * d) / den;
            double t = (a * e - b * d) / den;
            double[] q1 = VectorMath.VectorAdd(p1, VectorMath.VectorMultiply(d1, s));
            double[] q2 = VectorMath.VectorAdd(p2, VectorMath.VectorMultiply(d2, t));
            double scale = 1 + Math.Max(Vector.Length(p1), Vector.Length(p2)) + Math.Abs(s) * Math.Sqrt(a);
            if (Vector.Distance(q1, q2) > 1e-5 * scale)
                return 0;
            param1 = s;
            param2 = t;
            return 1;
        }

        /// <summary>
        /// Meets the line point + param * direction with the plane through planePoint normal to
        /// planeNormal. Returns 1 and the parameter, or 0 when the line runs parallel to it.
        /// </summary>
        public static int IntersectLineWithPlane(double[] point, double[] direction, double[] planePoint, double[] planeNormal, ref double param)
        {
            double den = VectorMath.VectorDot(direction, planeNormal);
            if (Math.Abs(den) <= Tolerance * Vector.Length(direction) * Vector.Length(planeNormal))
                return 0;
            param = VectorMath.VectorDot(Vector.Subtract(planePoint, point), planeNormal) / den;
            return 1;
        }

        /// <summary>
        /// Area of the triangle spanned by two edge vectors from one corner.
        /// </summary>
        public static double AreaOfTriangle(double[] edge1, double[] edge2)
        {
            return Vector.Length(Vector.Cross(edge1, edge2)) / 2;
        }

        /// <summary>
        /// Area of the triangle whose three corners are the nine values.
        /// </summary>
        public static double AreaOfTriangle(double[] corners)
        {
            double[] a = { corners[0], corners[1], corners[2] };
            return AreaOfTriangle(Vector.Subtract(new[] { corners[3], corners[4], corners[5] }, a),
                                  Vector.Subtract(new[] { corners[6], corners[7], corners[8] }, a));
        }

        /// <summary>
        /// Signed volume of the tetrahedron of the origin and the three points: positive when
        /// they turn counter-clockwise seen from outside, away from the origin.
        /// </summary>
        public static double VolumeOfTetrahedronWithSign(double[] p1, double[] p2, double[] p3)
        {
            return VectorMath.VectorDot(p1, Vector.Cross(p2, p3)) / 6;
        }

        public static double VolumeOfTetrahedron(double[] p1, double[] p2, double[] p3)
        {
            return Math.Abs(VolumeOfTetrahedronWithSign(p1, p2, p3));
        }

        /// <summary>
        /// segments + 1 points round the circle about center in the plane normal to normal, from
        /// center + radius * startDirection counter-clockwise; the last point repeats the first.
        /// </summary>
        public static List<EsPoint> GetCirclePoints(double[] center, double[] normal, double[] startDirection, double radius, int segments)
        {
            double[] u = VectorMath.VectorNormalise(startDirection);
            double[] v = VectorMath.VectorNormalise(Vector.Cross(normal, u));
            List<EsPoint> points = new List<EsPoint>(segments + 1);
            for (int i = 0; i <= segments; i++)
            {
                double a = 2 * Math.PI * i / segments;
                double cos = radius * Math.Cos(a), sin = radius * Math.Sin(a);
                points.Add(new EsPoint(center[0] + cos * u[0] + sin * v[0], center[1] + cos * u[1] + sin * v[1], center[2] + cos * u[2] + sin * v[2]));
            }
            return points;
        }

        /// <summary>
        /// Points (double[3]) along the arc about center from startPoint counter-clockwise about
        /// normal to endPoint, both ends included, one every 5 degrees at most. A radius that
        /// differs at the two ends is blended along the arc.
        /// </summary>
        public static ArrayList ArcComputePolyLinePoints(double[] center, double[] startPoint, double[] endPoint, double[] normal)
        {
            ArrayList points = new ArrayList();
            double[] n = VectorMath.VectorNormalise(normal);
            double[] r1 = Vector.Subtract(startPoint, center), r2 = Vector.Subtract(endPoint, center);
            // The parts along the normal are kept aside, so ends off the plane still give an arc.
            double h1 = VectorMath.VectorDot(r1, n), h2 = VectorMath.VectorDot(r2, n);
            double[] u = Vector.Subtract(r1, VectorMath.VectorMultiply(n, h1));
            double[] e = Vector.Subtract(r2, VectorMath.VectorMultiply(n, h2));
            double rad1 = Vector.Length(u), rad2 = Vector.Length(e);
            u = VectorMath.VectorNormalise(u);
            double[] v = Vector.Cross(n, u);
            double sweep = Math.Atan2(VectorMath.VectorDot(e, v), VectorMath.VectorDot(e, u));
            if (sweep <= 0)
                sweep += 2 * Math.PI;
            int segments = Math.Max(2, (int)Math.Ceiling(sweep / (Math.PI / 36)));
            for (int i = 0; i <= segments; i++)
            {
                double f = (double)i / segments, a = sweep * f;
                double r = rad1 + (rad2 - rad1) * f, h = h1 + (h2 - h1) * f;
                double[] p = new double[3];
                for (int k = 0; k < 3; k++)
                    p[k] = center[k] + r * (Math.Cos(a) * u[k] + Math.Sin(a) * v[k]) + h * n[k];
                points.Add(p);
            }
            points[0] = new double[] { startPoint[0], startPoint[1], startPoint[2] };
            points[segments] = new double[] { endPoint[0], endPoint[1], endPoint[2] };
            return points;
        }

        /// <summary>
        /// Meets line with each curve of curves (EsLine, EsCircle or EsEllipse, lying in one plane
        /// with the line) within its interval: a length along an EsLine's axis, an angle from a
        /// conic's reference direction. The meeting point nearest to the line's location is
        /// written into result; result is left as it is when the line meets none.
        /// </summary>
        public static void LineGetIntersectPointOnCurve(EsLine line, ArrayList curves, double[] intervals, ref double[] result)
        {
            double[] p = line.basis_set.location.coord;
            double[] d = VectorMath.VectorNormalise(line.basis_set.axis.coord);
            double best = double.MaxValue;
            double[] bestPoint = null;
            for (int c = 0; c < curves.Count; c++)
            {
                double interval = intervals != null && c < intervals.Length ? intervals[c] : double.MaxValue;
                foreach (double s in LineParameters(p, d, curves[c], interval))
                {
                    if (Math.Abs(s) < best)
                    {
                        best = Math.Abs(s);
                        bestPoint = VectorMath.VectorAdd(p, VectorMath.VectorMultiply(d, s));
                    }
                }
            }
            if (bestPoint == null)
                return;
            if (result == null)
                result = new double[3];
            result[0] = bestPoint[0]; result[1] = bestPoint[1]; result[2] = bestPoint[2];
        }

        // Parameters along the line p + s * d (d of unit length) where it meets the curve.
        static List<double> LineParameters(double[] p, double[] d, object curve, double interval)
        {
            List<double> hits = new List<double>();
            if (curve is EsLine edge)
            {
                double s = 0, t = 0;
                double[] axis = VectorMath.VectorNormalise(edge.basis_set.axis.coord);
                if (IntersectLineWithLine(p, d, edge.basis_set.location.coord, axis, ref s, ref t) == 1
                    && t >= -Tolerance && t <= interval + Tolerance)
                    hits.Add(s);
                return hits;
            }
            EsBasisSet basis;
            double r1, r2;
            if (curve is EsCircle circle)
            {
                basis = circle.basis_set; r1 = r2 = circle.radius;
            }
            else if (curve is EsEllipse ellipse)
            {
                basis = ellipse.basis_set; r1 = ellipse.R1; r2 = ellipse.R2;
            }
            else
                return hits;
            if (r1 <= 0 || r2 <= 0)
                return hits;
            // In the conic's frame (u along the reference direction, v across it) the line is
            // x = x0 + s * dx, y = y0 + s * dy, and (x / r1)^2 + (y / r2)^2 = 1 is a quadratic in s.
            double[] u = VectorMath.VectorNormalise(basis.ref_direction.coord);
            double[] v = VectorMath.VectorNormalise(Vector.Cross(basis.axis.coord, u));
            double[] w = Vector.Subtract(p, basis.location.coord);
            double x0 = VectorMath.VectorDot(w, u) / r1, y0 = VectorMath.VectorDot(w, v) / r2;
            double dx = VectorMath.VectorDot(d, u) / r1, dy = VectorMath.VectorDot(d, v) / r2;
            double a = dx * dx + dy * dy, b = 2 * (x0 * dx + y0 * dy), cc = x0 * x0 + y0 * y0 - 1;
            double disc = b * b - 4 * a * cc;
            if (a <= 0 || disc < 0)
                return hits;
            foreach (double s in new[] { (-b - Math.Sqrt(disc)) / (2 * a), (-b + Math.Sqrt(disc)) / (2 * a) })
            {
                double angle = Math.Atan2(y0 + s * dy, x0 + s * dx);
                if (angle < 0)
                    angle += 2 * Math.PI;
                if (angle <= interval + Tolerance)
                    hits.Add(s);
            }
            return hits;
        }

        /// <summary>
        /// Grows box to hold point; a null box becomes a box of that point.
        /// </summary>
        public static void UpdateBoundingBox(EsPoint point, ref Box3D box)
        {
            if (box == null)
                box = new Box3D();
            box.Add(point);
        }

        /// <summary>
        /// The smallest box holding every Box3D of the list.
        /// </summary>
        public static Box3D GetBoundingBoxFromBoxes(ref ArrayList boxes)
        {
            Box3D result = new Box3D();
            foreach (object box in boxes)
                result = Box3D.Add(result, box as Box3D);
            return result;
        }

        public static void ComputeBBoxMidPoint(Box3D box, ref double[] midPoint)
        {
            if (midPoint == null)
                midPoint = new double[3];
            midPoint[0] = (box.xmin + box.xmax) / 2;
            midPoint[1] = (box.ymin + box.ymax) / 2;
            midPoint[2] = (box.zmin + box.zmax) / 2;
        }

        /// <summary>
        /// The eight corners (double[3]) of a box given by its midpoint and the offsets from it
        /// to its six faces, ordered +z, +x, +up, -z, -x, -up. Corners 0-3 go round the -z face
        /// (-x -up, +x -up, +x +up, -x +up) and 4-7 round the +z face in the same order, so
        /// 0-1, 1-2 and 2-6 are edges along the three axes and 0 and 6 are opposite corners.
        /// </summary>
        public static void ComputeBBoxPoints(ArrayList faceOffsets, double[] midPoint, ref ArrayList corners)
        {
            if (corners == null)
                corners = new ArrayList(8);
            corners.Clear();
            if (faceOffsets == null || faceOffsets.Count < 6)
                return;
            int[,] faces =
            {
                { 4, 5, 3 }, { 1, 5, 3 }, { 1, 2, 3 }, { 4, 2, 3 },
                { 4, 5, 0 }, { 1, 5, 0 }, { 1, 2, 0 }, { 4, 2, 0 }
            };
            for (int c = 0; c < 8; c++)
            {
                double[] corner = { midPoint[0], midPoint[1], midPoint[2] };
                for (int f = 0; f < 3; f++)
                    corner = VectorMath.VectorAdd(corner, (double[])faceOffsets[faces[c, f]]);
                corners.Add(corner);
            }
        }
    }
}
