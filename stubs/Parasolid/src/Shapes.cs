// Stand-in for the Parasolid kernel binding: the geometry the stand-in kernel works out from its records: facets of
// faces, polylines of edges, mass properties, distances and transformations. Geometry data, per class:
//   point  x y z                     line     point, unit direction          polyline  points
//   circle centre, axis, ref, r      ellipse  centre, axis, major dir, R, r
//   plane  location, axis, ref       cylinder location, axis, ref, r       cone  location, axis, ref, r, semi-angle
//   sphere centre, axis, ref, r      torus    centre, axis, ref, R, r      spline  (faces carry facets only)
using System;
using System.Collections.Generic;
using System.Linq;

namespace PLMComponents.Parasolid.PK_.Unsafe
{
    internal static class Shapes
    {
        public const int FacetSize = 18;

        #region vectors
        public static double[] Sub(double[] a, double[] b) { return new[] { a[0] - b[0], a[1] - b[1], a[2] - b[2] }; }
        public static double[] Add(double[] a, double[] b) { return new[] { a[0] + b[0], a[1] + b[1], a[2] + b[2] }; }
        public static double[] Mul(double[] a, double s) { return new[] { a[0] * s, a[1] * s, a[2] * s }; }
        public static double Dot(double[] a, double[] b) { return a[0] * b[0] + a[1] * b[1] + a[2] * b[2]; }
        public static double[] Cross(double[] a, double[] b) { return new[] { a[1] * b[2] - a[2] * b[1], a[2] * b[0] - a[0] * b[2], a[0] * b[1] - a[1] * b[0] }; }
        public static double Length(double[] a) { return Math.Sqrt(Dot(a, a)); }
        public static double[] Unit(double[] a) { double l = Length(a); return l == 0 ? new double[3] : Mul(a, 1.0 / l); }
        public static double[] At(double[] data, int index) { return new[] { data[index], data[index + 1], data[index + 2] }; }
        #endregion

        #region tessellation
        /// <summary>The triangles of a face, each three positions and the normals at them: the stored facets, or a
        /// fan over the outer loop when the face carries none.</summary>
        public static List<double[]> Facets(Record face)
        {
            List<double[]> list = new List<double[]>();
            for (int i = 0; i + FacetSize <= face.Data.Length; i += FacetSize)
            {
                double[] t = new double[FacetSize];
                Array.Copy(face.Data, i, t, 0, FacetSize);
                list.Add(t);
            }
            // Parasolid facets a face from its exact surface. Here a face with no stored facets
            // becomes a fan from the first corner of its first loop, and every vertex of the fan
            // shares one normal.
            if (list.Count > 0 || face.Links.Count == 0)
                return list;
            List<double[]> ring = LoopPoints(Kernel.Get(face.Links[0]));
            if (ring.Count < 3)
                return list;
            double[] normal = new double[3];
            for (int i = 0; i < ring.Count; i++)
                normal = Add(normal, Cross(ring[i], ring[(i + 1) % ring.Count]));
            normal = Unit(normal);
            for (int i = 1; i + 1 < ring.Count; i++)
            {
                double[] t = new double[FacetSize];
                Array.Copy(ring[0], 0, t, 0, 3);
                Array.Copy(ring[i], 0, t, 3, 3);
                Array.Copy(ring[i + 1], 0, t, 6, 3);
                for (int k = 0; k < 3; k++)
                    Array.Copy(normal, 0, t, 9 + 3 * k, 3);
                list.Add(t);
            }
            return list;
        }

        /// <summary>The corners of a loop, in order, from the ends of its edges.</summary>
        public static List<double[]> LoopPoints(Record loop)
        {
            List<double[]> points = new List<double[]>();
            if (loop == null)
                return points;
            foreach (int tag in loop.Links)
            {
                List<double[]> poly = Polyline(Kernel.Get(tag));
                if (poly.Count == 0)
                    continue;
                if (points.Count > 0 && Length(Sub(points[points.Count - 1], poly[0])) > Length(Sub(points[points.Count - 1], poly[poly.Count - 1])))
                    poly.Reverse();
                foreach (double[] p in poly)
                    if (points.Count == 0 || Length(Sub(points[points.Count - 1], p)) > 1e-12)
                        points.Add(p);
            }
            if (points.Count > 1 && Length(Sub(points[0], points[points.Count - 1])) <= 1e-12)
                points.RemoveAt(points.Count - 1);
            return points;
        }

        /// <summary>The points along an edge, from its start vertex to its end vertex.</summary>
        public static List<double[]> Polyline(Record edge)
        {
            List<double[]> points = new List<double[]>();
            if (edge == null)
                return points;
            Record curve = Kernel.Get(edge.Geometry);
            double[] start = edge.Links.Count > 0 ? Kernel.Get(edge.Links[0]).Data : null;
            double[] end = edge.Links.Count > 1 ? Kernel.Get(edge.Links[1]).Data : start;
            if (curve != null && (curve.Class == CLASS_t.circle || curve.Class == CLASS_t.ellipse))
            {
                double[] c = At(curve.Data, 0), axis = Unit(At(curve.Data, 3)), x = Unit(At(curve.Data, 6));
                double[] y = Cross(axis, x);
                double r1 = curve.Data[9], r2 = curve.Class == CLASS_t.ellipse ? curve.Data[10] : r1;
                double a0 = 0, a1 = 2 * Math.PI;
                if (start != null)
                {
                    a0 = Angle(Sub(start, c), x, y, r1, r2);
                    a1 = Angle(Sub(end, c), x, y, r1, r2);
                    if (a1 <= a0 + 1e-12)
                        a1 += 2 * Math.PI;
                }
                // Parasolid edges follow their exact curve, but this stub follows a circle or
                // ellipse by chords. It uses 72 chords per full turn and never fewer than 4, so a
                // quarter arc (a1 - a0 = π/2) gives n = ceil(0.25 × 72) = 18.
                int n = Math.Max(4, (int)Math.Ceiling((a1 - a0) / (2 * Math.PI) * 72));
                for (int i = 0; i <= n; i++)
                {
                    double a = a0 + (a1 - a0) * i / n;
                    points.Add(Add(c, Add(Mul(x, r1 * Math.Cos(a)), Mul(y, r2 * Math.Sin(a)))));
                }
                return points;
            }
            if (curve != null && curve.Class == CLASS_t.polyline)
            {
                for (int i = 0; i + 3 <= curve.Data.Length; i += 3)
                    points.Add(At(curve.Data, i));
                return points;
            }
            if (start != null)
            {
                points.Add(start);
                points.Add(end);
            }
            else if (curve != null && curve.Class == CLASS_t.line && edge.Data.Length == 2)
            {
                points.Add(Add(At(curve.Data, 0), Mul(At(curve.Data, 3), edge.Data[0])));
                points.Add(Add(At(curve.Data, 0), Mul(At(curve.Data, 3), edge.Data[1])));
            }
            return points;
        }

        /// <summary>The point of a curve at a parameter: length along a line or polyline, angle round a circle or
        /// ellipse.</summary>
        public static double[] Eval(Record curve, double t)
        {
            double[] d = curve.Data;
            if (curve.Class == CLASS_t.line)
                return Add(At(d, 0), Mul(Unit(At(d, 3)), t));
            if (curve.Class == CLASS_t.circle || curve.Class == CLASS_t.ellipse)
            {
                double[] axis = Unit(At(d, 3)), x = Unit(At(d, 6)), y = Cross(axis, x);
                double r2 = curve.Class == CLASS_t.ellipse ? d[10] : d[9];
                return Add(At(d, 0), Add(Mul(x, d[9] * Math.Cos(t)), Mul(y, r2 * Math.Sin(t))));
            }
            double walked = 0;
            for (int i = 0; i + 6 <= d.Length; i += 3)
            {
                double l = Length(Sub(At(d, i + 3), At(d, i)));
                if (walked + l >= t || i + 9 > d.Length)
                    return Add(At(d, i), Mul(Unit(Sub(At(d, i + 3), At(d, i))), t - walked));
                walked += l;
            }
            return d.Length >= 3 ? At(d, 0) : new double[3];
        }

        /// <summary>The parameter of a point on a curve (the inverse of Eval).</summary>
        public static double Param(Record curve, double[] p)
        {
            double[] d = curve.Data;
            if (curve.Class == CLASS_t.line)
                return Dot(Sub(p, At(d, 0)), Unit(At(d, 3)));
            if (curve.Class == CLASS_t.circle || curve.Class == CLASS_t.ellipse)
            {
                double[] axis = Unit(At(d, 3)), x = Unit(At(d, 6)), y = Cross(axis, x);
                return Angle(Sub(p, At(d, 0)), x, y, d[9], curve.Class == CLASS_t.ellipse ? d[10] : d[9]);
            }
            double walked = 0, best = double.MaxValue, param = 0;
            for (int i = 0; i + 6 <= d.Length; i += 3)
            {
                double[] q = OnSegment(p, At(d, i), At(d, i + 3));
                double dist = Length(Sub(p, q));
                if (dist < best)
                {
                    best = dist;
                    param = walked + Length(Sub(q, At(d, i)));
                }
                walked += Length(Sub(At(d, i + 3), At(d, i)));
            }
            return param;
        }

        private static double Angle(double[] v, double[] x, double[] y, double r1, double r2)
        {
            double a = Math.Atan2(Dot(v, y) / r2, Dot(v, x) / r1);
            return a < 0 ? a + 2 * Math.PI : a;
        }

        /// <summary>Every point that shapes a topological entity: vertices, facet corners and edge points.</summary>
        public static List<double[]> Points(Record e)
        {
            List<double[]> points = new List<double[]>();
            foreach (Record part in Parts(e))
            {
                if (part.Class == CLASS_t.vertex)
                    points.Add(part.Data);
                else if (part.Class == CLASS_t.FACE)
                    foreach (double[] t in Facets(part))
                        for (int k = 0; k < 3; k++)
                            points.Add(At(t, 3 * k));
                else if (part.Class == CLASS_t.EDGE)
                    points.AddRange(Polyline(part));
            }
            return points;
        }

        /// <summary>The faces, edges and vertices an entity is made of (a body, an assembly or the entity itself).</summary>
        public static List<Record> Parts(Record e)
        {
            List<Record> list = new List<Record>();
            if (e == null)
                return list;
            if (e.Class == CLASS_t.body || e.Class == CLASS_t.assembly)
                list.AddRange(Kernel.Subtree(e.Tag).Where(x => x.Class == CLASS_t.FACE || x.Class == CLASS_t.EDGE || x.Class == CLASS_t.vertex));
            else if (e.Class == CLASS_t.loop)
                list.AddRange(e.Links.Select(t => Kernel.Get(t)).Where(x => x != null));
            else
                list.Add(e);
            return list;
        }
        #endregion

        #region measures
        /// <summary>Amount (volume, area or length), centre of gravity, inertia about it (3x3) and periphery (area of a
        /// solid, perimeter of a face or sheet) of the entities together.</summary>
        public static void MassProps(IEnumerable<Record> topols, out double amount, out double[] centre, out double[] inertia, out double periphery)
        {
            // Parasolid evaluates mass properties over the exact geometry, but this stub sums over
            // facets and edge polylines, so curved faces and edges give approximate amounts.
            double volume = 0, area = 0, length = 0;
            double[] first = new double[3], areaFirst = new double[3], lengthFirst = new double[3];
            double[,] second = new double[3, 3];
            bool solid = false;
            periphery = 0;
            foreach (Record topol in topols)
            {
                Record body = topol.Class == CLASS_t.body ? topol : null;
                if (body != null && body.Kind == (int)BODY.type_t.solid)
                    solid = true;
                foreach (Record part in Parts(topol))
                {
                    if (part.Class == CLASS_t.FACE)
                    {
                        foreach (double[] t in Facets(part))
                        {
                            double[] a = At(t, 0), b = At(t, 3), c = At(t, 6);
                            double tri = Length(Cross(Sub(b, a), Sub(c, a))) / 2;
                            area += tri;
                            areaFirst = Add(areaFirst, Mul(Add(a, Add(b, c)), tri / 3));
                            double det = Dot(a, Cross(b, c));
                            volume += det / 6;
                            first = Add(first, Mul(Add(a, Add(b, c)), det / 24));
                            double[][] v = { a, b, c };
                            for (int i = 0; i < 3; i++)
                                for (int j = 0; j < 3; j++)
                                {
                                    double s = 0;
                                    foreach (double[] p in v)
                                        s += p[i] * p[j];
                                    s += (a[i] + b[i] + c[i]) * (a[j] + b[j] + c[j]);
                                    second[i, j] += det / 120 * s;
                                }
                        }
                        if (topol.Class != CLASS_t.body)
                            periphery += Kernel.EdgesOfFace(part).Sum(ed => PolylineLength(Polyline(ed)));
                    }
                    else if (part.Class == CLASS_t.EDGE && (topol.Class == CLASS_t.EDGE || topol.Class == CLASS_t.loop || (body != null && body.Kind == (int)BODY.type_t.wire)))
                    {
                        List<double[]> poly = Polyline(part);
                        for (int i = 0; i + 1 < poly.Count; i++)
                        {
                            double l = Length(Sub(poly[i + 1], poly[i]));
                            length += l;
                            lengthFirst = Add(lengthFirst, Mul(Add(poly[i], poly[i + 1]), l / 2));
                        }
                    }
                }
                if (body != null && body.Kind == (int)BODY.type_t.sheet)
                    periphery += Kernel.Owned(body.Tag, CLASS_t.EDGE).Where(ed => Kernel.FacesOfEdge(ed).Count < 2).Sum(ed => PolylineLength(Polyline(ed)));
            }
            inertia = new double[9];
            if (solid && volume != 0)
            {
                amount = volume;
                centre = Mul(first, 1 / volume);
                periphery = area;
                double[,] cov = new double[3, 3];
                for (int i = 0; i < 3; i++)
                    for (int j = 0; j < 3; j++)
                        cov[i, j] = second[i, j] - volume * centre[i] * centre[j];
                double trace = cov[0, 0] + cov[1, 1] + cov[2, 2];
                for (int i = 0; i < 3; i++)
                    for (int j = 0; j < 3; j++)
                        inertia[3 * i + j] = (i == j ? trace : 0) - cov[i, j];
            }
            else if (area > 0)
            {
                amount = area;
                centre = Mul(areaFirst, 1 / area);
            }
            else
            {
                amount = length;
                centre = length > 0 ? Mul(lengthFirst, 1 / length) : new double[3];
            }
        }

        public static double PolylineLength(List<double[]> poly)
        {
            double l = 0;
            for (int i = 0; i + 1 < poly.Count; i++)
                l += Length(Sub(poly[i + 1], poly[i]));
            return l;
        }

        /// <summary>The least distance from a point to a topological entity, with the nearest point on it.</summary>
        public static double Distance(Record topol, double[] p, out double[] nearest)
        {
            // Parasolid measures to the exact geometry, but this stub measures to vertices, edge
            // chords and facets, so curved entities give approximate distances.
            double best = double.MaxValue;
            nearest = null;
            foreach (Record part in Parts(topol))
            {
                if (part.Class == CLASS_t.vertex)
                    Keep(p, part.Data, ref best, ref nearest);
                else if (part.Class == CLASS_t.EDGE)
                {
                    List<double[]> poly = Polyline(part);
                    for (int i = 0; i + 1 < poly.Count; i++)
                        Keep(p, OnSegment(p, poly[i], poly[i + 1]), ref best, ref nearest);
                }
                else if (part.Class == CLASS_t.FACE)
                    foreach (double[] t in Facets(part))
                        Keep(p, OnTriangle(p, At(t, 0), At(t, 3), At(t, 6)), ref best, ref nearest);
            }
            return best;
        }

        private static void Keep(double[] p, double[] q, ref double best, ref double[] nearest)
        {
            double d = Length(Sub(p, q));
            if (d < best)
            {
                best = d;
                nearest = q;
            }
        }

        public static double[] OnSegment(double[] p, double[] a, double[] b)
        {
            double[] ab = Sub(b, a);
            double l = Dot(ab, ab);
            double t = l == 0 ? 0 : Math.Max(0, Math.Min(1, Dot(Sub(p, a), ab) / l));
            return Add(a, Mul(ab, t));
        }

        /// <summary>The point of the triangle nearest to p.</summary>
        public static double[] OnTriangle(double[] p, double[] a, double[] b, double[] c)
        {
            double[] n = Cross(Sub(b, a), Sub(c, a));
            double nn = Dot(n, n);
            if (nn > 0)
            {
                double[] q = Sub(p, Mul(n, Dot(Sub(p, a), n) / nn));
                if (Dot(Cross(Sub(b, a), Sub(q, a)), n) >= 0 && Dot(Cross(Sub(c, b), Sub(q, b)), n) >= 0 && Dot(Cross(Sub(a, c), Sub(q, c)), n) >= 0)
                    return q;
            }
            double[][] edges = { OnSegment(p, a, b), OnSegment(p, b, c), OnSegment(p, c, a) };
            return edges.OrderBy(q => Length(Sub(p, q))).First();
        }

        /// <summary>The least distance between a geometry (point, line or plane) and a point, with the foot on it;
        /// false for a geometry it cannot measure.</summary>
        public static bool Distance(Record geom, double[] p, out double distance, out double[] foot)
        {
            distance = 0;
            foot = null;
            if (geom.Class == CLASS_t.point)
                foot = geom.Data;
            else if (geom.Class == CLASS_t.line)
            {
                double[] o = At(geom.Data, 0), d = Unit(At(geom.Data, 3));
                foot = Add(o, Mul(d, Dot(Sub(p, o), d)));
            }
            else if (geom.Class == CLASS_t.plane)
            {
                double[] o = At(geom.Data, 0), n = Unit(At(geom.Data, 3));
                foot = Sub(p, Mul(n, Dot(Sub(p, o), n)));
            }
            else
                return false;
            distance = Length(Sub(p, foot));
            return true;
        }
        #endregion

        #region transformations
        public static double[] Transform(double[] m, double[] p, bool direction)
        {
            double[] r = new double[3];
            for (int i = 0; i < 3; i++)
                r[i] = m[4 * i] * p[0] + m[4 * i + 1] * p[1] + m[4 * i + 2] * p[2] + (direction ? 0 : m[4 * i + 3]);
            if (!direction)
            {
                double w = m[12] * p[0] + m[13] * p[1] + m[14] * p[2] + m[15];
                if (w != 0 && w != 1)
                    r = Mul(r, 1 / w);
            }
            return r;
        }

        /// <summary>Moves the data of a record by the matrix: positions, directions and facets.</summary>
        public static void Transform(Record e, double[] m)
        {
            double[] d = e.Data;
            switch (e.Class)
            {
                case CLASS_t.vertex:
                case CLASS_t.point:
                    Put(d, 0, Transform(m, At(d, 0), false));
                    break;
                case CLASS_t.polyline:
                    for (int i = 0; i + 3 <= d.Length; i += 3)
                        Put(d, i, Transform(m, At(d, i), false));
                    break;
                case CLASS_t.line:
                    Put(d, 0, Transform(m, At(d, 0), false));
                    Put(d, 3, Unit(Transform(m, At(d, 3), true)));
                    break;
                case CLASS_t.FACE:
                    for (int i = 0; i + FacetSize <= d.Length; i += FacetSize)
                        for (int k = 0; k < 3; k++)
                        {
                            Put(d, i + 3 * k, Transform(m, At(d, i + 3 * k), false));
                            Put(d, i + 9 + 3 * k, Unit(Transform(m, At(d, i + 9 + 3 * k), true)));
                        }
                    break;
                default:
                    if ((Kernel.IsSurface(e.Class) || Kernel.IsCurve(e.Class)) && d.Length >= 9)
                    {
                        Put(d, 0, Transform(m, At(d, 0), false));
                        Put(d, 3, Unit(Transform(m, At(d, 3), true)));
                        Put(d, 6, Unit(Transform(m, At(d, 6), true)));
                    }
                    break;
            }
        }

        private static void Put(double[] d, int index, double[] v)
        {
            d[index] = v[0];
            d[index + 1] = v[1];
            d[index + 2] = v[2];
        }
        #endregion
    }
}
