// Stand-in for the Parasolid kernel binding: assemblies, whose links are the parts they hold.
using System.Collections.Generic;
using System.Linq;

namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public static unsafe class ASSEMBLY
    {
        /// <summary>An assembly of one level: the bodies under the part, however deep the assemblies hold them.
        /// Each call makes a new assembly.</summary>
        public static ERROR.code_t make_level_assembly(PART_t part, ASSEMBLY_t* assembly)
        {
            *assembly = ASSEMBLY_t.@null;
            Record p = Kernel.Get(part.Value);
            if (p == null || (p.Class != CLASS_t.assembly && p.Class != CLASS_t.body))
                return Kernel.Fail(ERROR.code_t.bad_tag);
            List<int> bodies = new List<int>();
            Collect(p, bodies);
            Record level = Kernel.Add(CLASS_t.assembly, 0);
            level.Links = bodies;
            *assembly = level.Tag;
            return ERROR.code_t.no_errors;
        }

        private static void Collect(Record part, List<int> bodies)
        {
            if (part.Class == CLASS_t.body)
                bodies.Add(part.Tag);
            else
                foreach (int l in part.Links)
                {
                    Record e = Kernel.Get(l);
                    if (e != null)
                        Collect(e, bodies);
                }
        }

        public static ERROR.code_t ask_parts(ASSEMBLY_t assembly, int* n_parts, PART_t** parts)
        {
            *n_parts = 0;
            *parts = null;
            Record a = Kernel.Get(assembly.Value, CLASS_t.assembly);
            if (a == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            List<PART_t> list = a.Links.Where(l => Kernel.Get(l) != null).Select(l => new PART_t(l)).ToList();
            *n_parts = list.Count;
            *parts = Kernel.Array(list);
            return ERROR.code_t.no_errors;
        }
    }
}
