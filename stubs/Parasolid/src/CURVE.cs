// Stand-in for the Parasolid kernel binding: curves, and wire bodies made from pieces of them.
using System.Collections.Generic;
using System.Linq;

namespace PLMComponents.Parasolid.PK_.Unsafe
{
    /// <summary>
    /// Evaluates curve records through Shapes and builds wire bodies: each curve is copied under a
    /// new edge, and the end points of the edges are merged into shared vertices when they lie
    /// within Kernel.Precision (never less than 1e-9) of each other.
    /// </summary>
    public static unsafe class CURVE
    {
        public enum subclass_t
        {
            line = 1,
            circle = 2,
            ellipse = 3,
            polyline = 4,
            circle_locus = 5,
            ellipse_locus = 6
        }

        public struct make_wire_body_o_t
        {
            public LOGICAL_t allow_disjoint;
            public LOGICAL_t check;

            public make_wire_body_o_t(bool regard)
            {
                allow_disjoint = LOGICAL_t.@false;
                check = LOGICAL_t.@true;
            }
        }

        /// <summary>The point of the curve at the parameter: length along a line or polyline, angle round a circle
        /// or ellipse.</summary>
        public static ERROR.code_t eval(CURVE_t curve, double t, VECTOR_t* position)
        {
            Record c = Kernel.Get(curve.Value, CLASS_t.CURVE);
            if (c == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            *position = new VECTOR_t(Shapes.Eval(c, t));
            return ERROR.code_t.no_errors;
        }

        /// <summary>The basis of a line (a point on it and its direction), circle or ellipse (centre, axis and
        /// reference direction); a polyline has none (wrong_class).</summary>
        public static ERROR.code_t ask_basis(CURVE_t curve, VECTOR_t* location, VECTOR_t* axis, VECTOR_t* ref_direction)
        {
            Record c = Kernel.Get(curve.Value, CLASS_t.CURVE);
            if (c == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            if (c.Class == CLASS_t.polyline || c.Data.Length < 6)
                return Kernel.Fail(ERROR.code_t.wrong_class);
            *location = new VECTOR_t(Shapes.At(c.Data, 0));
            *axis = new VECTOR_t(Shapes.Unit(Shapes.At(c.Data, 3)));
            *ref_direction = c.Data.Length >= 9 ? new VECTOR_t(Shapes.Unit(Shapes.At(c.Data, 6))) : new VECTOR_t();
            return ERROR.code_t.no_errors;
        }

        /// <summary>A wire body with one edge per curve over its interval; ends that meet share a vertex.</summary>
        public static ERROR.code_t make_wire_body_2(int n_curves, CURVE_t[] curves, INTERVAL_t[] bounds, make_wire_body_o_t* options, BODY_t* body, int* n_new_edges, EDGE_t** new_edges, int** edge_index)
        {
            *body = BODY_t.@null;
            *n_new_edges = 0;
            *new_edges = null;
            *edge_index = null;
            if (n_curves < 1)
                return Kernel.Fail(ERROR.code_t.bad_value);
            for (int i = 0; i < n_curves; i++)
                if (Kernel.Get(curves[i].Value, CLASS_t.CURVE) == null)
                    return Kernel.Fail(ERROR.code_t.bad_tag);
            Record wire = Kernel.Add(CLASS_t.body, 0);
            wire.Kind = (int)BODY.type_t.wire;
            Kernel.Add(CLASS_t.region, wire.Tag);
            List<Record> vertices = new List<Record>();
            List<EDGE_t> edges = new List<EDGE_t>();
            List<int> index = new List<int>();
            for (int i = 0; i < n_curves; i++)
            {
                Record curve = Kernel.Get(curves[i].Value);
                Record edge = Kernel.Add(CLASS_t.EDGE, wire.Tag);
                Record copy = Kernel.Add(curve.Class, edge.Tag);
                copy.Data = (double[])curve.Data.Clone();
                edge.Geometry = copy.Tag;
                edge.Data = new[] { bounds[i].low, bounds[i].high };
                foreach (double t in new[] { bounds[i].low, bounds[i].high })
                {
                    double[] p = Shapes.Eval(copy, t);
                    Record v = vertices.FirstOrDefault(x => Shapes.Length(Shapes.Sub(x.Data, p)) <= System.Math.Max(Kernel.Precision, 1e-9));
                    if (v == null)
                    {
                        v = Kernel.Add(CLASS_t.vertex, wire.Tag);
                        v.Data = p;
                        vertices.Add(v);
                    }
                    edge.Links.Add(v.Tag);
                }
                edges.Add(edge.Tag);
                index.Add(i);
            }
            if (!(bool)options->allow_disjoint && !Connected(edges.Select(e => Kernel.Get(e.Value)).ToList()))
            {
                Kernel.Delete(wire.Tag);
                return Kernel.Fail(ERROR.code_t.bad_value);
            }
            *body = wire.Tag;
            *n_new_edges = edges.Count;
            *new_edges = Kernel.Array(edges);
            *edge_index = Kernel.Array(index);
            return ERROR.code_t.no_errors;
        }

        private static bool Connected(List<Record> edges)
        {
            HashSet<int> reached = new HashSet<int>(edges[0].Links);
            bool grew = true;
            while (grew)
            {
                grew = false;
                foreach (Record e in edges)
                    if (e.Links.Any(reached.Contains) && !e.Links.All(reached.Contains))
                    {
                        reached.UnionWith(e.Links);
                        grew = true;
                    }
            }
            return edges.All(e => e.Links.All(reached.Contains));
        }
    }
}
