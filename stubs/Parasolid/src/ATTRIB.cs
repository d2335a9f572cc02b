// Stand-in for the Parasolid kernel binding: attributes, kept as records owned by their entity. Field 0 holds the
// real values (colour, translucency, ids) or the string of the attribute.
using System.Linq;
using System.Text;

namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public static unsafe class ATTRIB
    {
        public static ERROR.code_t create_empty(ENTITY_t owner, ATTDEF_t attdef, ATTRIB_t* attrib)
        {
            Record e = Kernel.Get(owner.Value);
            // Any entity may own the attribute here, whatever the definition allows; Parasolid
            // also refuses an owner whose class the definition does not list among its owner
            // types.
            if (e == null || Kernel.Get(attdef.Value, CLASS_t.attdef) == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            Record a = Kernel.Add(CLASS_t.attrib, e.Tag);
            a.Geometry = attdef.Value;
            a.Partition = e.Partition;
            *attrib = a.Tag;
            return ERROR.code_t.no_errors;
        }

        public static ERROR.code_t set_doubles(ATTRIB_t attrib, int field, int n_doubles, double[] doubles)
        {
            Record a = Kernel.Get(attrib.Value, CLASS_t.attrib);
            if (a == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            // Only field 0 is accepted, and its type is not checked against the definition;
            // Parasolid takes any field the definition declares, if the values match that field's
            // type.
            if (field != 0 || n_doubles < 0 || n_doubles > doubles.Length)
                return Kernel.Fail(ERROR.code_t.bad_value);
            a.Data = doubles.Take(n_doubles).ToArray();
            Kernel.Changed(Kernel.Get(a.Owner));
            return ERROR.code_t.no_errors;
        }

        public static ERROR.code_t ask_doubles(ATTRIB_t attrib, int field, int* n_doubles, double** doubles)
        {
            *n_doubles = 0;
            *doubles = null;
            Record a = Kernel.Get(attrib.Value, CLASS_t.attrib);
            if (a == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            if (field != 0)
                return Kernel.Fail(ERROR.code_t.bad_value);
            *n_doubles = a.Data.Length;
            *doubles = Kernel.Array(a.Data);
            return ERROR.code_t.no_errors;
        }

        /// <summary>The string of the attribute as zero-terminated UTF-8.</summary>
        public static ERROR.code_t ask_string(ATTRIB_t attrib, int field, byte** str)
        {
            *str = null;
            Record a = Kernel.Get(attrib.Value, CLASS_t.attrib);
            if (a == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            if (field != 0)
                return Kernel.Fail(ERROR.code_t.bad_value);
            *str = Kernel.Array(Encoding.UTF8.GetBytes(a.Text + "\0"));
            return ERROR.code_t.no_errors;
        }
    }
}
