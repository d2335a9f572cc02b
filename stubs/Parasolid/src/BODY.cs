// Stand-in for the Parasolid kernel binding: bodies and what they answer. Sections and booleans of overlapping
// bodies are modelling the stand-in does not do (unsupported_operation); uniting disjoint bodies merges them.
using System.Collections.Generic;
using System.Linq;

namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public static unsafe class BODY
    {
        public enum type_t
        {
            solid = 5601,
            sheet = 5602,
            wire = 5604,
            general_body = 5605,
            pointbody = 5606
        }

        public struct array_t
        {
            public int length;
            public BODY_t* array;
        }

        public struct check_o_t
        {
            public int o_t_version;

            public check_o_t(bool regard)
            {
                o_t_version = 1;
            }
        }

        public struct section_o_t
        {
            public LOGICAL_t merge_new_faces;
            public LOGICAL_t merge_imprinted;
            public section_fence_t fence;
            public section_check_fa_t check_fa;

            public section_o_t(bool regard)
            {
                merge_new_faces = LOGICAL_t.@false;
                merge_imprinted = LOGICAL_t.@false;
                fence = section_fence_t.front_above;
                check_fa = section_check_fa_t.both;
            }
        }

        public struct transform_o_t
        {
            public LOGICAL_t merge_face;
            public check_fa_fa_t check_fa_fa;
            public local_ops_update_t update;
            public int o_t_version;

            public transform_o_t(bool regard)
            {
                merge_face = LOGICAL_t.@false;
                check_fa_fa = check_fa_fa_t.both;
                update = local_ops_update_t.yes;
                o_t_version = 1;
            }
        }

        public struct boolean_o_t
        {
            public boolean_function_t function;
            public LOGICAL_t allow_disjoint;

            public boolean_o_t(bool regard)
            {
                function = boolean_function_t.unite;
                allow_disjoint = LOGICAL_t.@false;
            }
        }

        internal static Record Get(BODY_t body)
        {
            return Kernel.Get(body.Value, CLASS_t.body);
        }

        /// <summary>A body made from triangles (nine corner coordinates each), as a translator hands them over from
        /// a mesh: planar faces of the triangles that lie on one plane, a solid when closed, else a sheet.</summary>
        public static ERROR.code_t create_from_facets(int n_facets, double* corners, BODY_t* body)
        {
            *body = BODY_t.@null;
            if (!Kernel.Started)
                return Kernel.Fail(ERROR.code_t.session_not_started);
            double[] data = new double[9 * System.Math.Max(0, n_facets)];
            for (int i = 0; i < data.Length; i++)
                data[i] = corners[i];
            Record b = Mesh.Build(data);
            if (b == null)
                return Kernel.Fail(ERROR.code_t.bad_value);
            *body = b.Tag;
            return ERROR.code_t.no_errors;
        }

        public static ERROR.code_t ask_type(BODY_t body, type_t* type)
        {
            Record b = Get(body);
            if (b == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            *type = (type_t)b.Kind;
            return ERROR.code_t.no_errors;
        }

        public static ERROR.code_t ask_faces(BODY_t body, int* n_faces, FACE_t** faces)
        {
            return Children(body, CLASS_t.FACE, n_faces, faces);
        }

        public static ERROR.code_t ask_edges(BODY_t body, int* n_edges, EDGE_t** edges)
        {
            return Children(body, CLASS_t.EDGE, n_edges, edges);
        }

        public static ERROR.code_t ask_vertices(BODY_t body, int* n_vertices, VERTEX_t** vertices)
        {
            return Children(body, CLASS_t.vertex, n_vertices, vertices);
        }

        public static ERROR.code_t ask_regions(BODY_t body, int* n_regions, REGION_t** regions)
        {
            return Children(body, CLASS_t.region, n_regions, regions);
        }

        private static ERROR.code_t Children<T>(BODY_t body, CLASS_t cls, int* n, T** tags) where T : unmanaged
        {
            *n = 0;
            *tags = null;
            Record b = Get(body);
            if (b == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            List<int> list = Kernel.Owned(b.Tag, cls).Select(e => e.Tag).ToList();
            *n = list.Count;
            int* p = Kernel.Array(list);
            *tags = (T*)p;
            return ERROR.code_t.no_errors;
        }

        public static ERROR.code_t change_partition(BODY_t body, PARTITION_t partition)
        {
            Record b = Get(body);
            if (b == null || Kernel.Get(partition.Value, CLASS_t.partition) == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            foreach (Record e in Kernel.Subtree(b.Tag))
                e.Partition = partition.Value;
            return ERROR.code_t.no_errors;
        }

        /// <summary>Checks that the records of the body hang together: faces with loops and a surface, loops
        /// with their edges, edges with their vertices and curve.</summary>
        public static ERROR.code_t check(BODY_t body, check_o_t* options, int* n_faults, check_fault_t** faults)
        {
            *n_faults = 0;
            *faults = null;
            Record b = Get(body);
            if (b == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            List<check_fault_t> found = new List<check_fault_t>();
            // This stub counts only two kinds of fault: links to records that no longer exist, and
            // faces or edges whose geometry record is gone. Parasolid's check also tests the
            // geometry itself and how faces meet one another.
            foreach (Record e in Kernel.Subtree(b.Tag))
            {
                bool broken = e.Links.Any(l => Kernel.Get(l) == null);
                bool bare = (e.Class == CLASS_t.FACE && (e.Links.Count == 0 && e.Data.Length == 0))
                    || (e.Class == CLASS_t.EDGE && e.Geometry != 0 && Kernel.Get(e.Geometry) == null)
                    || (e.Class == CLASS_t.FACE && e.Geometry != 0 && Kernel.Get(e.Geometry) == null);
                if (broken || bare)
                    found.Add(new check_fault_t { state = broken ? check_state_t.bad_topology : check_state_t.missing_geometry });
            }
            *n_faults = found.Count;
            *faults = Kernel.Array(found);
            return ERROR.code_t.no_errors;
        }

        public static ERROR.code_t section_with_surf(BODY_t body, SURF_t surf, section_o_t* options, section_r_t* results)
        {
            *results = new section_r_t();
            if (Get(body) == null || Kernel.Get(surf.Value, CLASS_t.surface) == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            // For every valid body and surface this stub fails with unsupported_operation, unlike
            // Parasolid, which cuts the body with the surface and returns the result in the
            // results argument.
            return Kernel.Fail(ERROR.code_t.unsupported_operation);
        }

        /// <summary>Moves every position, direction and facet of the body by the transformation.</summary>
        public static ERROR.code_t transform_2(BODY_t body, TRANSF_t transf, double tolerance, transform_o_t* options, TOPOL.track_r_t* tracking, TOPOL.local_r_t* results)
        {
            Record b = Get(body);
            Record t = Kernel.Get(transf.Value, CLASS_t.transf);
            if (b == null || t == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            // This stub ignores the tolerance, options, tracking and results arguments. Parasolid
            // fills in tracking and results for the operation.
            foreach (Record e in Kernel.Subtree(b.Tag))
                Shapes.Transform(e, t.Data);
            Kernel.Changed(b);
            return ERROR.code_t.no_errors;
        }

        /// <summary>Unites the tools into the target when their boxes do not meet and disjoint results are allowed:
        /// the faces, edges, vertices and regions of the tools join the target and the tools are gone.</summary>
        public static ERROR.code_t boolean_2(BODY_t target, int n_tools, BODY_t[] tools, boolean_o_t* options, TOPOL.track_r_t* tracking, boolean_r_t* results)
        {
            *results = new boolean_r_t();
            Record b = Get(target);
            if (b == null || tools.Take(n_tools).Any(t => Get(t) == null || t.Value == b.Tag))
                return Kernel.Fail(ERROR.code_t.bad_tag);
            // This stub does only disjoint unites and returns unsupported_operation for subtract,
            // intersect or a unite without allow_disjoint. Parasolid carries all of these out.
            if (options->function != boolean_function_t.unite || !(bool)options->allow_disjoint)
                return Kernel.Fail(ERROR.code_t.unsupported_operation);
            List<double[]> boxes = new List<double[]> { Box(b) };
            foreach (BODY_t t in tools.Take(n_tools))
            {
                double[] box = Box(Get(t));
                // This stub refuses a tool whose box meets or touches the target's box or an
                // earlier tool's box, whereas Parasolid unites overlapping bodies.
                if (boxes.Any(o => Meet(o, box)))
                    return Kernel.Fail(ERROR.code_t.unsupported_operation);
                boxes.Add(box);
            }
            foreach (BODY_t t in tools.Take(n_tools))
                Merge(b, Get(t));
            return ERROR.code_t.no_errors;
        }

        internal static void Merge(Record target, Record tool)
        {
            foreach (int child in Kernel.Owned(tool.Tag).ToList())
            {
                Record c = Kernel.Get(child);
                if (c.Class == CLASS_t.attrib)
                    continue;
                if (c.Class == CLASS_t.region && c.Kind == 0)
                {
                    Kernel.Delete(c.Tag);
                    continue;
                }
                Kernel.SetOwner(c, target.Tag);
            }
            Kernel.Delete(tool.Tag);
            Kernel.Changed(target);
        }

        private static double[] Box(Record body)
        {
            double[] box = { double.MaxValue, double.MaxValue, double.MaxValue, double.MinValue, double.MinValue, double.MinValue };
            foreach (double[] p in Shapes.Points(body))
                for (int i = 0; i < 3; i++)
                {
                    box[i] = System.Math.Min(box[i], p[i]);
                    box[i + 3] = System.Math.Max(box[i + 3], p[i]);
                }
            return box;
        }

        private static bool Meet(double[] a, double[] b)
        {
            for (int i = 0; i < 3; i++)
                if (a[i] > b[i + 3] || b[i] > a[i + 3])
                    return false;
            return true;
        }

        /// <summary>The stand-in keeps every surface and curve in its simplest form already: nothing to update.</summary>
        public static ERROR.code_t simplify_geom(BODY_t body, LOGICAL_t want_updated, int* n_updated, GEOM_t** updated)
        {
            *n_updated = 0;
            if (updated != null)
                *updated = null;
            // For any valid body this stub reports that nothing changed, unlike Parasolid, which
            // may replace geometry with simpler equivalent forms and list what it updated.
            return Get(body) == null ? Kernel.Fail(ERROR.code_t.bad_tag) : ERROR.code_t.no_errors;
        }

        /// <summary>Makes faces that lie on the same plane share one surface; counts the surfaces given up.</summary>
        public static ERROR.code_t share_geom(BODY_t body, LOGICAL_t want_all, int* n_shared)
        {
            *n_shared = 0;
            Record b = Get(body);
            if (b == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            List<Record> kept = new List<Record>();
            foreach (Record face in Kernel.Owned(b.Tag, CLASS_t.FACE))
            {
                // This stub shares only planes and ignores want_all. Parasolid also shares other
                // kinds of geometry.
                Record surf = Kernel.Get(face.Geometry, CLASS_t.plane);
                if (surf == null)
                    continue;
                Record same = kept.FirstOrDefault(k => SamePlane(k, surf));
                if (same == null)
                {
                    kept.Add(surf);
                    continue;
                }
                face.Geometry = same.Tag;
                if (surf.Owner == face.Tag)
                    Kernel.Delete(surf.Tag);
                (*n_shared)++;
            }
            return ERROR.code_t.no_errors;
        }

        private static bool SamePlane(Record a, Record b)
        {
            double[] na = Shapes.Unit(Shapes.At(a.Data, 3)), nb = Shapes.Unit(Shapes.At(b.Data, 3));
            double eps = System.Math.Max(Kernel.Precision, 1e-9);
            return Shapes.Length(Shapes.Cross(na, nb)) < eps && System.Math.Abs(Shapes.Dot(Shapes.Sub(Shapes.At(b.Data, 0), Shapes.At(a.Data, 0)), na)) < eps;
        }
    }
}
