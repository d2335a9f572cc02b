// Stand-in for the Parasolid kernel binding: mass properties and ranges of topology, worked out from the facets,
// edges and vertices of the records, and graphical output of faces (their facets) and edges through the GO
// functions of the registered frustrum.
using System;
using System.Collections.Generic;
using System.Linq;
using PLMComponents.Parasolid.PK_;

namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public static unsafe class TOPOL
    {
        public struct eval_mass_props_o_t
        {
            public mass_t mass;
            public mass_periphery_t periphery;

            public eval_mass_props_o_t(bool regard)
            {
                mass = mass_t.m_of_i;
                periphery = mass_periphery_t.yes;
            }
        }

        public struct range_o_t
        {
            public int o_t_version;

            public range_o_t(bool regard)
            {
                o_t_version = 1;
            }
        }

        public struct range_array_vector_o_t
        {
            public int o_t_version;

            public range_array_vector_o_t(bool regard)
            {
                o_t_version = 1;
            }
        }

        public struct range_geom_array_o_t
        {
            public range_type_t range_type;

            public range_geom_array_o_t(bool regard)
            {
                range_type = range_type_t.tracking;
            }
        }

        public struct track_r_t
        {
        }

        public struct local_r_t
        {
            public int n_topols;
        }

        private static List<Record> Topols(int n, TOPOL_t[] topols)
        {
            List<Record> list = new List<Record>();
            for (int i = 0; i < n; i++)
            {
                Record e = Kernel.Get(topols[i].Value);
                if (e == null || !Kernel.IsTopology(e.Class))
                    return null;
                list.Add(e);
            }
            return list;
        }

        /// <summary>Amount (volume of solids, area of faces and sheets, length of edges and wires), mass at unit
        /// density, centre of gravity, moments of inertia about it and periphery, of all the topologies together,
        /// in the first entries of the arrays; as far as the options ask.</summary>
        public static ERROR.code_t eval_mass_props(int n_topols, TOPOL_t[] topols, double accuracy, eval_mass_props_o_t* options, double[] amount, double[] mass, double[] c_of_g, double[] m_of_i, double[] periphery)
        {
            List<Record> list = Topols(n_topols, topols);
            if (list == null || list.Count == 0)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            double a, p;
            double[] centre, inertia;
            // The accuracy argument is not read here: the properties come from the records'
            // facets, edges and vertices as they stand, whereas Parasolid evaluates them to the
            // requested accuracy.
            Shapes.MassProps(list, out a, out centre, out inertia, out p);
            if (options->mass >= mass_t.mass)
            {
                if (amount != null) amount[0] = a;
                if (mass != null) mass[0] = a;
            }
            if (options->mass >= mass_t.c_of_g && c_of_g != null)
                Array.Copy(centre, c_of_g, 3);
            if (options->mass >= mass_t.m_of_i && m_of_i != null)
                Array.Copy(inertia, m_of_i, 9);
            if (options->periphery == mass_periphery_t.yes && periphery != null)
                periphery[0] = p;
            return ERROR.code_t.no_errors;
        }

        /// <summary>The least distance between two topologies, from the points of each to the other.</summary>
        public static ERROR.code_t range(TOPOL_t topol_1, TOPOL_t topol_2, range_o_t* options, range_result_t* result, range_2_r_t* range)
        {
            *result = range_result_t.none;
            *range = new range_2_r_t();
            List<Record> list = Topols(2, new[] { topol_1, topol_2 });
            if (list == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            double best = double.MaxValue;
            for (int side = 0; side < 2; side++)
                foreach (double[] p in Shapes.Points(list[side]))
                {
                    double[] q;
                    double d = Shapes.Distance(list[1 - side], p, out q);
                    if (q != null && d < best)
                        best = d;
                }
            if (best == double.MaxValue)
                return ERROR.code_t.no_errors;
            // Only the distance is filled in this stub; the two ends of the range (the points and
            // the entities they lie on) stay zeroed, unlike Parasolid, which reports both ends of
            // the minimum.
            range->distance = best;
            *result = range_result_t.found;
            return ERROR.code_t.no_errors;
        }

        public static ERROR.code_t range_array_vector(int n_topols, TOPOL_t[] topols, VECTOR_t vector, range_array_vector_o_t* options, range_result_t* result, range_1_r_t* range)
        {
            *result = range_result_t.none;
            *range = new range_1_r_t();
            List<Record> list = Topols(n_topols, topols);
            if (list == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            double[] p = { vector.x, vector.y, vector.z };
            double best = double.MaxValue;
            foreach (Record e in list)
            {
                double[] q;
                double d = Shapes.Distance(e, p, out q);
                if (q != null && d < best)
                {
                    best = d;
                    range->end = new VECTOR_t(q);
                }
            }
            if (best < double.MaxValue)
            {
                range->distance = best;
                *result = range_result_t.found;
            }
            return ERROR.code_t.no_errors;
        }

        /// <summary>The least distance between the topologies and the geometries (points, lines, planes): from
        /// every point of the topologies, 0 where they reach both sides of a plane.</summary>
        public static ERROR.code_t range_geom_array(int n_topols, TOPOL_t[] topols, int n_geoms, GEOM_t[] geoms, range_geom_array_o_t* options, range_result_t* result, range_2_r_t* range)
        {
            *result = range_result_t.none;
            *range = new range_2_r_t();
            List<Record> list = Topols(n_topols, topols);
            if (list == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            double best = double.MaxValue;
            for (int g = 0; g < n_geoms; g++)
            {
                Record geom = Kernel.Get(geoms[g].Value);
                if (geom == null || !Kernel.IsGeometry(geom.Class))
                    return Kernel.Fail(ERROR.code_t.bad_tag);
                List<double[]> points = list.SelectMany(Shapes.Points).ToList();
                if (geom.Class == CLASS_t.plane && points.Count > 0)
                {
                    double[] o = Shapes.At(geom.Data, 0), n = Shapes.Unit(Shapes.At(geom.Data, 3));
                    double[] side = points.Select(p => Shapes.Dot(Shapes.Sub(p, o), n)).ToArray();
                    if (side.Min() < 0 && side.Max() > 0)
                    {
                        best = 0;
                        continue;
                    }
                }
                foreach (double[] p in points)
                {
                    double d;
                    if (!Shapes.Distance(geom, p, out d, out _))
                        return Kernel.Fail(ERROR.code_t.unsupported_operation);
                    if (d < best)
                        best = d;
                }
            }
            if (best < double.MaxValue)
            {
                // As in range, only the distance is set here, and the ends of the range stay
                // zeroed, while Parasolid also returns the end points on the topology and the
                // geometry.
                range->distance = best;
                *result = range_result_t.found;
            }
            return ERROR.code_t.no_errors;
        }

        /// <summary>The box round the topology, in box[0..5]: least x, y, z, then greatest x, y, z.</summary>
        public static ERROR.code_t find_box(TOPOL_t topol, double* box)
        {
            List<Record> list = Topols(1, new[] { topol });
            if (list == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            List<double[]> points = Shapes.Points(list[0]);
            if (points.Count == 0)
                return Kernel.Fail(ERROR.code_t.bad_value);
            for (int i = 0; i < 3; i++)
            {
                box[i] = points.Min(p => p[i]);
                box[i + 3] = points.Max(p => p[i]);
            }
            return ERROR.code_t.no_errors;
        }

        /// <summary>The stand-in keeps no redundant topology: there is nothing to delete.</summary>
        public static ERROR.code_t delete_redundant(TOPOL_t topol)
        {
            // Only the tag is checked in this stub; Parasolid's delete_redundant removes redundant
            // topology from the body, which a caller here never sees happen.
            return Topols(1, new[] { topol }) == null ? Kernel.Fail(ERROR.code_t.bad_tag) : ERROR.code_t.no_errors;
        }

        /// <summary>Hands the facets of the faces of the topologies (bodies or faces) to the GO functions: a body
        /// segment round the faces of a body, a face segment round each face, one triangle a segment.</summary>
        public static ERROR.code_t render_facet(int n_topols, TOPOL_t[] topols)
        {
            List<Record> list = Topols(n_topols, topols);
            if (list == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            if (!Kernel.Frustrum.HasValue || Kernel.Frustrum.Value.gosgmt == null)
                return Kernel.Fail(ERROR.code_t.fru_error);
            SESSION.frustrum_t fru = Kernel.Frustrum.Value;
            foreach (Record topol in list)
            {
                bool body = topol.Class == CLASS_t.body;
                if (body && !Segment(fru.goopsg, Software._SG_body_c, topol.Tag, null, null))
                    return Kernel.Fail(ERROR.code_t.fru_error);
                foreach (Record face in body ? Kernel.Owned(topol.Tag, CLASS_t.FACE) : topol.Class == CLASS_t.FACE ? new List<Record> { topol } : new List<Record>())
                {
                    if (!Segment(fru.goopsg, Software._SG_face_c, face.Tag, null, null))
                        return Kernel.Fail(ERROR.code_t.fru_error);
                    int[] lntp = { 0, Software._PK_CURVE_subclass_triangl_c, (int)POLYLINE.type_t.general, (int)POLYLINE.topology_t.triangle_mesh };
                    foreach (double[] t in Shapes.Facets(face))
                        if (!Segment(fru.gosgmt, Software._SG_polyline_c, face.Tag, t, lntp))
                            return Kernel.Fail(ERROR.code_t.fru_error);
                    Segment(fru.goclsg, Software._SG_face_c, face.Tag, null, null);
                }
                if (body)
                    Segment(fru.goclsg, Software._SG_body_c, topol.Tag, null, null);
            }
            return ERROR.code_t.no_errors;
        }

        /// <summary>Hands the edges of the topologies (bodies, faces or edges) to the GO functions, one edge
        /// segment each: a line by its ends, a circle or ellipse by its data (and its ends when it has them), any
        /// other curve as a polyline.</summary>
        public static ERROR.code_t render_line(int n_topols, TOPOL_t[] topols)
        {
            List<Record> list = Topols(n_topols, topols);
            if (list == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            if (!Kernel.Frustrum.HasValue || Kernel.Frustrum.Value.gosgmt == null)
                return Kernel.Fail(ERROR.code_t.fru_error);
            foreach (Record topol in list)
            {
                List<Record> edges = topol.Class == CLASS_t.EDGE ? new List<Record> { topol }
                    : topol.Class == CLASS_t.FACE ? Kernel.EdgesOfFace(topol)
                    : Shapes.Parts(topol).Where(e => e.Class == CLASS_t.EDGE).ToList();
                foreach (Record edge in edges)
                    if (!Line(edge))
                        return Kernel.Fail(ERROR.code_t.fru_error);
            }
            return ERROR.code_t.no_errors;
        }

        private static bool Line(Record edge)
        {
            Record curve = Kernel.Get(edge.Geometry);
            List<double[]> poly = Shapes.Polyline(edge);
            if (poly.Count < 2)
                return true;
            CURVE.subclass_t sub;
            List<double> geom = new List<double>();
            if (curve != null && (curve.Class == CLASS_t.circle || curve.Class == CLASS_t.ellipse))
            {
                double[] d = curve.Data, axis = Shapes.Unit(Shapes.At(d, 3)), x = Shapes.Unit(Shapes.At(d, 6));
                geom.AddRange(Shapes.At(d, 0));
                if (curve.Class == CLASS_t.circle)
                {
                    geom.AddRange(axis);
                    geom.Add(d[9]);
                }
                else
                {
                    geom.AddRange(x);
                    geom.AddRange(Shapes.Cross(axis, x));
                    geom.Add(d[9]);
                    geom.Add(d[10]);
                }
                bool locus = edge.Links.Count > 0;
                if (locus)
                {
                    geom.AddRange(poly[0]);
                    geom.AddRange(poly[poly.Count - 1]);
                }
                sub = curve.Class == CLASS_t.circle ? (locus ? CURVE.subclass_t.circle_locus : CURVE.subclass_t.circle)
                    : (locus ? CURVE.subclass_t.ellipse_locus : CURVE.subclass_t.ellipse);
            }
            else if (poly.Count == 2)
            {
                sub = CURVE.subclass_t.line;
                geom.AddRange(poly[0]);
                geom.AddRange(poly[1]);
            }
            else
            {
                sub = CURVE.subclass_t.polyline;
                foreach (double[] p in poly)
                    geom.AddRange(p);
            }
            int[] lntp = { 0, (int)sub, 0, (int)LINE.topology_t.visible_line, (int)TOPOL_ORDER.current };
            int ngeom = sub == CURVE.subclass_t.polyline ? poly.Count : sub == CURVE.subclass_t.line ? 2 : 1;
            return Segment(Kernel.Frustrum.Value.gosgmt, Software._SG_edge_c, edge.Tag, geom.ToArray(), lntp, ngeom);
        }

        private static bool Segment(Delegate go, int segtyp, int tag, double[] geom, int[] lntp, int ngeom = -1)
        {
            if (go == null)
                return true;
            geom = geom ?? new double[0];
            lntp = lntp ?? new int[0];
            int ifail = 0, ntags = 1, n = ngeom >= 0 ? ngeom : geom.Length / 3, nlntp = lntp.Length;
            fixed (double* g = geom.Length > 0 ? geom : new double[1])
            fixed (int* l = lntp.Length > 0 ? lntp : new int[1])
            {
                if (go is GOOPSG.f_t)
                    ((GOOPSG.f_t)go)(&segtyp, &ntags, &tag, &n, g, &nlntp, l, &ifail);
                else if (go is GOSGMT.f_t)
                    ((GOSGMT.f_t)go)(&segtyp, &ntags, &tag, &n, g, &nlntp, l, &ifail);
                else
                    ((GOCLSG.f_t)go)(&segtyp, &ntags, &tag, &n, g, &nlntp, l, &ifail);
            }
            return ifail == 0;
        }
    }
}
