// Stand-in for the Parasolid kernel binding: surfaces and the faces that lie on them.
using System.Collections.Generic;
using System.Linq;

namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public static unsafe class SURF
    {
        public static ERROR.code_t ask_faces(SURF_t surf, int* n_faces, FACE_t** faces)
        {
            *n_faces = 0;
            *faces = null;
            Record s = Kernel.Get(surf.Value, CLASS_t.surface);
            if (s == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            List<FACE_t> list = Kernel.All().Where(f => f.Class == CLASS_t.FACE && f.Geometry == s.Tag).OrderBy(f => f.Tag).Select(f => new FACE_t(f.Tag)).ToList();
            *n_faces = list.Count;
            *faces = Kernel.Array(list);
            return ERROR.code_t.no_errors;
        }
    }
}
