// Stand-in for the Parasolid kernel binding: loops of faces.
using System.Collections.Generic;
using System.Linq;

namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public static unsafe class LOOP
    {
        public enum type_t
        {
            outer = 5410,
            inner = 5411,
            likely_inner = 5412,
            ring = 5413,
            ring_by_inner = 5414,
            wire = 5415
        }

        public static ERROR.code_t ask_type(LOOP_t loop, type_t* type)
        {
            Record l = Kernel.Get(loop.Value, CLASS_t.loop);
            if (l == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            *type = (type_t)l.Kind;
            return ERROR.code_t.no_errors;
        }

        public static ERROR.code_t ask_edges(LOOP_t loop, int* n_edges, EDGE_t** edges)
        {
            *n_edges = 0;
            *edges = null;
            Record l = Kernel.Get(loop.Value, CLASS_t.loop);
            if (l == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            List<EDGE_t> list = l.Links.Where(e => Kernel.Get(e) != null).Select(e => new EDGE_t(e)).ToList();
            *n_edges = list.Count;
            *edges = Kernel.Array(list);
            return ERROR.code_t.no_errors;
        }
    }
}
