// Stand-in for the Parasolid kernel binding: shells and the faces that make them up.
using System.Collections.Generic;
using System.Linq;

namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public static unsafe class SHELL
    {
        /// <summary>The faces the shell links. The stand-in builds no shells of its own: a shell comes only from a part
        /// file that holds one, so any other tag is refused as a bad tag.</summary>
        public static ERROR.code_t ask_faces(SHELL_t shell, int* n_faces, FACE_t** faces)
        {
            *n_faces = 0;
            *faces = null;
            Record s = Kernel.Get(shell.Value, CLASS_t.shell);
            if (s == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            List<FACE_t> list = s.Links.Where(l => Kernel.Get(l, CLASS_t.FACE) != null).Select(l => new FACE_t(l)).ToList();
            *n_faces = list.Count;
            *faces = Kernel.Array(list);
            return ERROR.code_t.no_errors;
        }
    }
}
