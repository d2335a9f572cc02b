// Stand-in for the Parasolid kernel binding: builds a body from triangles, as the stand-in translator hands them over
// from a mesh file. Corners closer than the session precision are welded; triangles that touch along an edge and lie
// on one plane make one planar face; the borders of each face make its loops (the one round the largest area is
// outer), each border segment is a line edge, and a body whose every edge has two faces is a solid, else a sheet.
using System;
using System.Collections.Generic;
using System.Linq;

namespace PLMComponents.Parasolid.PK_.Unsafe
{
    internal static class Mesh
    {
        public static Record Build(double[] corners)
        {
            double tol = Math.Max(Kernel.Precision, 1e-9);
            List<double[]> points = new List<double[]>();
            Dictionary<string, int> welded = new Dictionary<string, int>();
            List<int[]> tris = new List<int[]>();
            for (int t = 0; t + 9 <= corners.Length; t += 9)
            {
                int[] tri = new int[3];
                for (int k = 0; k < 3; k++)
                {
                    double[] p = Shapes.At(corners, t + 3 * k);
                    string key = string.Join(",", p.Select(c => Math.Round(c / tol).ToString("R")));
                    int index;
                    if (!welded.TryGetValue(key, out index))
                    {
                        welded[key] = index = points.Count;
                        points.Add(p);
                    }
                    tri[k] = index;
                }
                if (tri[0] != tri[1] && tri[1] != tri[2] && tri[0] != tri[2] && Shapes.Length(Normal(points, tri)) > 0)
                    tris.Add(tri);
            }
            if (tris.Count == 0)
                return null;

            Dictionary<long, List<int>> byEdge = new Dictionary<long, List<int>>();
            for (int t = 0; t < tris.Count; t++)
                for (int k = 0; k < 3; k++)
                {
                    long key = Key(tris[t][k], tris[t][(k + 1) % 3]);
                    if (!byEdge.ContainsKey(key))
                        byEdge[key] = new List<int>();
                    byEdge[key].Add(t);
                }

            int[] faceOf = Enumerable.Repeat(-1, tris.Count).ToArray();
            List<List<int>> faces = new List<List<int>>();
            for (int seed = 0; seed < tris.Count; seed++)
            {
                if (faceOf[seed] >= 0)
                    continue;
                double[] n = Shapes.Unit(Normal(points, tris[seed]));
                double[] o = points[tris[seed][0]];
                List<int> face = new List<int>();
                Stack<int> todo = new Stack<int>();
                todo.Push(seed);
                faceOf[seed] = faces.Count;
                while (todo.Count > 0)
                {
                    int t = todo.Pop();
                    face.Add(t);
                    for (int k = 0; k < 3; k++)
                        foreach (int u in byEdge[Key(tris[t][k], tris[t][(k + 1) % 3])])
                            if (faceOf[u] < 0 && Shapes.Dot(Shapes.Unit(Normal(points, tris[u])), n) > 1 - 1e-9
                                && tris[u].All(c => Math.Abs(Shapes.Dot(Shapes.Sub(points[c], o), n)) <= tol))
                            {
                                faceOf[u] = faces.Count;
                                todo.Push(u);
                            }
                }
                faces.Add(face);
            }

            Record body = Kernel.Add(CLASS_t.body, 0);
            bool closed = byEdge.Values.All(l => l.Count == 2);
            body.Kind = (int)(closed ? BODY.type_t.solid : BODY.type_t.sheet);
            Kernel.Add(CLASS_t.region, body.Tag);
            if (closed)
                Kernel.Add(CLASS_t.region, body.Tag).Kind = 1;
            Dictionary<int, Record> vertices = new Dictionary<int, Record>();
            Dictionary<long, Record> edges = new Dictionary<long, Record>();
            foreach (List<int> face in faces)
            {
                double[] n = Shapes.Unit(Normal(points, tris[face[0]]));
                Record f = Kernel.Add(CLASS_t.FACE, body.Tag);
                f.Kind = 1;
                List<double> facets = new List<double>();
                foreach (int t in face)
                {
                    foreach (int c in tris[t])
                        facets.AddRange(points[c]);
                    for (int k = 0; k < 3; k++)
                        facets.AddRange(n);
                }
                f.Data = facets.ToArray();

                Dictionary<int, int> next = new Dictionary<int, int>();
                foreach (int t in face)
                    for (int k = 0; k < 3; k++)
                    {
                        int a = tris[t][k], b = tris[t][(k + 1) % 3];
                        if (byEdge[Key(a, b)].Count(u => faceOf[u] == faceOf[t]) > 1)
                            continue;
                        next[a] = b;
                    }
                List<List<int>> rings = new List<List<int>>();
                while (next.Count > 0)
                {
                    int start = next.Keys.First(), at = start;
                    List<int> ring = new List<int>();
                    do
                    {
                        ring.Add(at);
                        int to = next[at];
                        next.Remove(at);
                        at = to;
                    }
                    while (at != start && next.ContainsKey(at));
                    rings.Add(ring);
                }
                List<int> outer = rings.OrderByDescending(r => Math.Abs(Area(points, r, n))).FirstOrDefault();
                double[] refdir = outer != null && outer.Count > 1 ? Shapes.Unit(Shapes.Sub(points[outer[1]], points[outer[0]])) : Perpendicular(n);
                Record plane = Kernel.Add(CLASS_t.plane, f.Tag);
                plane.Data = points[tris[face[0]][0]].Concat(n).Concat(refdir).ToArray();
                f.Geometry = plane.Tag;
                foreach (List<int> ring in rings)
                {
                    Record loop = Kernel.Add(CLASS_t.loop, f.Tag);
                    loop.Kind = (int)(ring == outer ? LOOP.type_t.outer : LOOP.type_t.inner);
                    for (int i = 0; i < ring.Count; i++)
                        loop.Links.Add(Edge(body, ring[i], ring[(i + 1) % ring.Count], points, vertices, edges).Tag);
                    f.Links.Add(loop.Tag);
                }
            }
            return body;
        }

        private static Record Edge(Record body, int a, int b, List<double[]> points, Dictionary<int, Record> vertices, Dictionary<long, Record> edges)
        {
            Record edge;
            if (edges.TryGetValue(Key(a, b), out edge))
                return edge;
            edge = Kernel.Add(CLASS_t.EDGE, body.Tag);
            Record line = Kernel.Add(CLASS_t.line, edge.Tag);
            line.Data = points[a].Concat(Shapes.Unit(Shapes.Sub(points[b], points[a]))).ToArray();
            edge.Geometry = line.Tag;
            foreach (int v in new[] { a, b })
            {
                Record vertex;
                if (!vertices.TryGetValue(v, out vertex))
                {
                    vertex = vertices[v] = Kernel.Add(CLASS_t.vertex, body.Tag);
                    vertex.Data = points[v];
                }
                edge.Links.Add(vertex.Tag);
            }
            edges[Key(a, b)] = edge;
            return edge;
        }

        private static long Key(int a, int b)
        {
            return a < b ? ((long)a << 32) | (uint)b : ((long)b << 32) | (uint)a;
        }

        private static double[] Normal(List<double[]> points, int[] tri)
        {
            return Shapes.Cross(Shapes.Sub(points[tri[1]], points[tri[0]]), Shapes.Sub(points[tri[2]], points[tri[0]]));
        }

        private static double Area(List<double[]> points, List<int> ring, double[] n)
        {
            double[] sum = new double[3];
            for (int i = 0; i < ring.Count; i++)
                sum = Shapes.Add(sum, Shapes.Cross(points[ring[i]], points[ring[(i + 1) % ring.Count]]));
            return Shapes.Dot(sum, n) / 2;
        }

        private static double[] Perpendicular(double[] n)
        {
            return Shapes.Unit(Shapes.Cross(n, Math.Abs(n[0]) < 0.9 ? new double[] { 1, 0, 0 } : new double[] { 0, 1, 0 }));
        }
    }
}
