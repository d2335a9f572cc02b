// Stand-in for the Parasolid kernel binding: faces and what they answer, and the facets they carry. Blend
// identification and detail (hole) classification are modelling the stand-in does not do: it finds no blends and
// classifies no details (unsupported_operation).
using System.Collections.Generic;
using System.Linq;

namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public static unsafe class FACE
    {
        public struct array_t
        {
            public int length;
            public FACE_t* array;
        }

        public struct identify_blends_o_t
        {
            public LOGICAL_t want_radii;

            public identify_blends_o_t(bool regard)
            {
                want_radii = LOGICAL_t.@false;
            }
        }

        public struct identify_blends_r_t
        {
            public int n_blend_facesets;
            public double* blend_radii;
        }

        public struct classify_details_o_t
        {
            public int o_t_version;

            public classify_details_o_t(bool regard)
            {
                o_t_version = 1;
            }
        }

        public struct classify_details_r_t
        {
            public detail_def_t* detail_defs;
        }

        internal static Record Get(FACE_t face)
        {
            return Kernel.Get(face.Value, CLASS_t.FACE);
        }

        public static ERROR.code_t ask_body(FACE_t face, BODY_t* body)
        {
            Record f = Get(face);
            if (f == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            Record b = Kernel.BodyOf(f);
            *body = b == null ? 0 : b.Tag;
            return ERROR.code_t.no_errors;
        }

        public static ERROR.code_t ask_loops(FACE_t face, int* n_loops, LOOP_t** loops)
        {
            *n_loops = 0;
            *loops = null;
            Record f = Get(face);
            if (f == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            List<LOOP_t> list = f.Links.Where(l => Kernel.Get(l) != null).Select(l => new LOOP_t(l)).ToList();
            *n_loops = list.Count;
            *loops = Kernel.Array(list);
            return ERROR.code_t.no_errors;
        }

        public static ERROR.code_t ask_edges(FACE_t face, int* n_edges, EDGE_t** edges)
        {
            *n_edges = 0;
            *edges = null;
            Record f = Get(face);
            if (f == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            List<EDGE_t> list = Kernel.EdgesOfFace(f).Select(e => new EDGE_t(e.Tag)).ToList();
            *n_edges = list.Count;
            *edges = Kernel.Array(list);
            return ERROR.code_t.no_errors;
        }

        public static ERROR.code_t ask_surf(FACE_t face, SURF_t* surf)
        {
            Record f = Get(face);
            if (f == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            *surf = f.Geometry;
            return ERROR.code_t.no_errors;
        }

        /// <summary>The surface and whether the face normal runs along the surface normal.</summary>
        public static ERROR.code_t ask_oriented_surf(FACE_t face, SURF_t* surf, LOGICAL_t* orientation)
        {
            Record f = Get(face);
            if (f == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            *surf = f.Geometry;
            *orientation = (LOGICAL_t)(f.Kind != 0);
            return ERROR.code_t.no_errors;
        }

        /// <summary>Faces on surfaces of revolution close round the axis (u); spheres and tori also along v.</summary>
        public static ERROR.code_t is_periodic(FACE_t face, PARAM.periodic_t* u, PARAM.periodic_t* v)
        {
            Record f = Get(face);
            if (f == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            Record s = Kernel.Get(f.Geometry);
            CLASS_t cls = s == null ? CLASS_t.spline : s.Class;
            bool round = cls == CLASS_t.cylinder || cls == CLASS_t.cone || cls == CLASS_t.sphere || cls == CLASS_t.TORUS;
            *u = round ? PARAM.periodic_t.reversible : PARAM.periodic_t.non_periodic;
            *v = cls == CLASS_t.TORUS ? PARAM.periodic_t.reversible : PARAM.periodic_t.non_periodic;
            return ERROR.code_t.no_errors;
        }

        /// <summary>The facets of the face: per triangle three positions and the normals at them (18 doubles).</summary>
        public static ERROR.code_t ask_facets(FACE_t face, int* n_facets, double** facets)
        {
            *n_facets = 0;
            *facets = null;
            Record f = Get(face);
            if (f == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            List<double[]> list = Shapes.Facets(f);
            *n_facets = list.Count;
            *facets = Kernel.Array(list.SelectMany(t => t).ToList());
            return ERROR.code_t.no_errors;
        }

        /// <summary>A new sheet body made of copies of the faces, with their loops, edges, vertices and geometry.</summary>
        public static ERROR.code_t make_sheet_body(int n_faces, FACE_t* faces, BODY_t* body)
        {
            *body = BODY_t.@null;
            List<Record> source = new List<Record>();
            for (int i = 0; i < n_faces; i++)
            {
                Record f = Get(faces[i]);
                if (f == null)
                    return Kernel.Fail(ERROR.code_t.bad_tag);
                source.Add(f);
            }
            if (source.Count == 0)
                return Kernel.Fail(ERROR.code_t.bad_value);
            Record sheet = Kernel.Add(CLASS_t.body, 0);
            sheet.Kind = (int)BODY.type_t.sheet;
            Kernel.Add(CLASS_t.region, sheet.Tag);
            Dictionary<int, int> map = new Dictionary<int, int>();
            foreach (Record f in source)
            {
                Record nf = CopyUnder(f, sheet.Tag, map);
                nf.Links = f.Links.Select(l => CopyUnder(Kernel.Get(l), nf.Tag, map).Tag).ToList();
                if (Kernel.Get(f.Geometry) != null)
                    nf.Geometry = CopyUnder(Kernel.Get(f.Geometry), nf.Tag, map).Tag;
                foreach (int loop in f.Links)
                {
                    Record nl = Kernel.Get(map[loop]);
                    nl.Links = Kernel.Get(loop).Links.Where(e => Kernel.Get(e) != null).Select(e => Edge(Kernel.Get(e), sheet.Tag, map)).ToList();
                }
                foreach (Record a in Kernel.Owned(f.Tag, CLASS_t.attrib))
                    CopyUnder(a, nf.Tag, map);
            }
            *body = sheet.Tag;
            return ERROR.code_t.no_errors;
        }

        private static int Edge(Record edge, int body, Dictionary<int, int> map)
        {
            if (map.ContainsKey(edge.Tag))
                return map[edge.Tag];
            Record ne = CopyUnder(edge, body, map);
            ne.Links = edge.Links.Select(v => map.ContainsKey(v) ? map[v] : CopyUnder(Kernel.Get(v), body, map).Tag).ToList();
            if (Kernel.Get(edge.Geometry) != null)
                ne.Geometry = CopyUnder(Kernel.Get(edge.Geometry), ne.Tag, map).Tag;
            return ne.Tag;
        }

        private static Record CopyUnder(Record e, int owner, Dictionary<int, int> map)
        {
            if (map.ContainsKey(e.Tag))
                return Kernel.Get(map[e.Tag]);
            Record n = Kernel.Add(e.Class, owner);
            n.Kind = e.Kind;
            n.Data = (double[])e.Data.Clone();
            n.Text = e.Text;
            n.Geometry = e.Class == CLASS_t.attrib ? e.Geometry : 0;
            map[e.Tag] = n.Tag;
            return n;
        }

        public static ERROR.code_t identify_blends(int n_faces, FACE_t[] faces, blend_identify_t identify, identify_blends_o_t* options, identify_blends_r_t* results)
        {
            *results = new identify_blends_r_t();
            for (int i = 0; i < n_faces; i++)
                if (Get(faces[i]) == null)
                    return Kernel.Fail(ERROR.code_t.bad_tag);
            return ERROR.code_t.no_errors;
        }

        public static ERROR.code_t identify_blends_r_f(identify_blends_r_t* results)
        {
            Kernel.Release(results->blend_radii);
            *results = new identify_blends_r_t();
            return ERROR.code_t.no_errors;
        }

        public static ERROR.code_t classify_details(int n_facesets, array_t[] facesets, detail_t[] details, classify_details_o_t* options, classify_details_r_t* results)
        {
            *results = new classify_details_r_t();
            for (int i = 0; i < n_facesets; i++)
                for (int j = 0; j < facesets[i].length; j++)
                    if (Get(facesets[i].array[j]) == null)
                        return Kernel.Fail(ERROR.code_t.bad_tag);
            return Kernel.Fail(ERROR.code_t.unsupported_operation);
        }

        public static ERROR.code_t classify_details_r_f(classify_details_r_t* results)
        {
            Kernel.Release(results->detail_defs);
            *results = new classify_details_r_t();
            return ERROR.code_t.no_errors;
        }
    }
}
