// Stand-in for the Parasolid kernel binding: vertices and where they are.
using System.Collections.Generic;
using System.Linq;

namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public static unsafe class VERTEX
    {
        internal static Record Get(VERTEX_t vertex)
        {
            return Kernel.Get(vertex.Value, CLASS_t.vertex);
        }

        public static ERROR.code_t ask_body(VERTEX_t vertex, BODY_t* body)
        {
            Record v = Get(vertex);
            if (v == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            Record b = Kernel.BodyOf(v);
            *body = b == null ? 0 : b.Tag;
            return ERROR.code_t.no_errors;
        }

        public static ERROR.code_t ask_point(VERTEX_t vertex, VECTOR_t* position)
        {
            Record v = Get(vertex);
            if (v == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            *position = new VECTOR_t(v.Data);
            return ERROR.code_t.no_errors;
        }

        /// <summary>The faces whose edges end at the vertex.</summary>
        public static ERROR.code_t ask_faces(VERTEX_t vertex, int* n_faces, FACE_t** faces)
        {
            *n_faces = 0;
            *faces = null;
            Record v = Get(vertex);
            if (v == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            Record body = Kernel.BodyOf(v);
            List<FACE_t> list = body == null ? new List<FACE_t>() : Kernel.Owned(body.Tag, CLASS_t.EDGE).Where(e => e.Links.Contains(v.Tag))
                .SelectMany(e => Kernel.FacesOfEdge(e)).Select(f => f.Tag).Distinct().Select(t => new FACE_t(t)).ToList();
            *n_faces = list.Count;
            *faces = Kernel.Array(list);
            return ERROR.code_t.no_errors;
        }
    }
}
