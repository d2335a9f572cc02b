// Stand-in for the Parasolid kernel binding: edges and what they answer, and the points along them.
using System.Collections.Generic;
using System.Linq;

namespace PLMComponents.Parasolid.PK_.Unsafe
{
    /// <summary>
    /// Answers edge queries from the edge record, whose Links hold the start and end vertex tags,
    /// Geometry its curve and Data an optional stored interval; without one, Interval takes the
    /// curve parameters of the polyline ends, adding 2π when a circle or ellipse ends at or before
    /// its start.
    /// </summary>
    public static unsafe class EDGE
    {
        public struct ask_type_t
        {
            public vertex_type_t vertex_type;
        }

        internal static Record Get(EDGE_t edge)
        {
            return Kernel.Get(edge.Value, CLASS_t.EDGE);
        }

        public static ERROR.code_t ask_body(EDGE_t edge, BODY_t* body)
        {
            Record e = Get(edge);
            if (e == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            Record b = Kernel.BodyOf(e);
            *body = b == null ? 0 : b.Tag;
            return ERROR.code_t.no_errors;
        }

        public static ERROR.code_t ask_curve(EDGE_t edge, CURVE_t* curve)
        {
            Record e = Get(edge);
            if (e == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            *curve = e.Geometry;
            return ERROR.code_t.no_errors;
        }

        public static ERROR.code_t ask_faces(EDGE_t edge, int* n_faces, FACE_t** faces)
        {
            *n_faces = 0;
            *faces = null;
            Record e = Get(edge);
            if (e == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            List<FACE_t> list = Kernel.FacesOfEdge(e).Select(f => new FACE_t(f.Tag)).ToList();
            *n_faces = list.Count;
            *faces = Kernel.Array(list);
            return ERROR.code_t.no_errors;
        }

        /// <summary>Writes the start and end vertex into the caller's two entries (null tags for a ring edge).</summary>
        public static ERROR.code_t ask_vertices(EDGE_t edge, VERTEX_t* vertices)
        {
            Record e = Get(edge);
            if (e == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            vertices[0] = e.Links.Count > 0 ? e.Links[0] : 0;
            vertices[1] = e.Links.Count > 1 ? e.Links[1] : vertices[0];
            return ERROR.code_t.no_errors;
        }

        public static ERROR.code_t ask_type(EDGE_t edge, ask_type_t* type)
        {
            Record e = Get(edge);
            if (e == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            type->vertex_type = e.Links.Count > 0 ? vertex_type_t.normal : Kernel.FacesOfEdge(e).Count > 0 ? vertex_type_t.region_ring : vertex_type_t.body_ring;
            return ERROR.code_t.no_errors;
        }

        public static ERROR.code_t find_interval(EDGE_t edge, INTERVAL_t* interval)
        {
            Record e = Get(edge);
            if (e == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            *interval = Interval(e);
            return ERROR.code_t.no_errors;
        }

        /// <summary>The curve, its class, the end points, the parameter interval and whether the edge runs along
        /// the curve.</summary>
        public static ERROR.code_t ask_geometry(EDGE_t edge, LOGICAL_t want_interval, CURVE_t* curve, CLASS_t* cls, VECTOR_t* ends, INTERVAL_t* interval, LOGICAL_t* sense)
        {
            Record e = Get(edge);
            if (e == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            Record c = Kernel.Get(e.Geometry);
            *curve = e.Geometry;
            *cls = c == null ? CLASS_t.CURVE : c.Class;
            // Sense is always true and want_interval is never read in this stub, unlike Parasolid,
            // which reports an edge running against its curve as false.
            List<double[]> poly = Shapes.Polyline(e);
            if (poly.Count > 0)
            {
                ends[0] = new VECTOR_t(poly[0]);
                ends[1] = new VECTOR_t(poly[poly.Count - 1]);
            }
            *interval = Interval(e);
            *sense = LOGICAL_t.@true;
            return ERROR.code_t.no_errors;
        }

        /// <summary>The points along the edge from its start to its end.</summary>
        public static ERROR.code_t ask_polyline(EDGE_t edge, int* n_points, VECTOR_t** points)
        {
            *n_points = 0;
            *points = null;
            Record e = Get(edge);
            if (e == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            List<VECTOR_t> list = Shapes.Polyline(e).Select(p => new VECTOR_t(p)).ToList();
            *n_points = list.Count;
            *points = Kernel.Array(list);
            return ERROR.code_t.no_errors;
        }

        /// <summary>The stored interval, or the parameters of the ends on the curve.</summary>
        internal static INTERVAL_t Interval(Record e)
        {
            if (e.Data.Length == 2)
                return new INTERVAL_t { low = e.Data[0], high = e.Data[1] };
            Record c = Kernel.Get(e.Geometry);
            List<double[]> poly = Shapes.Polyline(e);
            if (c == null || poly.Count == 0)
                return new INTERVAL_t { low = 0, high = Shapes.PolylineLength(poly) };
            INTERVAL_t i = new INTERVAL_t { low = Shapes.Param(c, poly[0]), high = Shapes.Param(c, poly[poly.Count - 1]) };
            if ((c.Class == CLASS_t.circle || c.Class == CLASS_t.ellipse) && i.high <= i.low + 1e-12)
                i.high += 2 * System.Math.PI;
            return i;
        }
    }
}
