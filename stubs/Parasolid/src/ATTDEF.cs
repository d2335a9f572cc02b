// Stand-in for the Parasolid kernel binding: attribute definitions, found and made by name. The session starts with
// the system definitions SDL/TYSA_COLOUR, SDL/TYSA_TRANSLUCENCY and SDL/TYSA_NAME.
using System.Linq;

namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public static unsafe class ATTDEF
    {
        /// <summary>The definition of the zero-terminated UTF-8 name, or the null tag when there is none.</summary>
        public static ERROR.code_t find(byte* name, ATTDEF_t* attdef)
        {
            *attdef = ATTDEF_t.@null;
            if (!Kernel.Started)
                return Kernel.Fail(ERROR.code_t.session_not_started);
            string text = Text(name);
            Record found = Kernel.All().FirstOrDefault(e => e.Class == CLASS_t.attdef && e.Text == text);
            if (found != null)
                *attdef = found.Tag;
            return ERROR.code_t.no_errors;
        }

        public static ERROR.code_t create(byte* name, ATTDEF_t* attdef)
        {
            *attdef = ATTDEF_t.@null;
            if (!Kernel.Started)
                return Kernel.Fail(ERROR.code_t.session_not_started);
            string text = Text(name);
            if (text.Length == 0 || Kernel.All().Any(e => e.Class == CLASS_t.attdef && e.Text == text))
                return Kernel.Fail(ERROR.code_t.bad_value);
            Record d = Kernel.Add(CLASS_t.attdef, 0);
            d.Text = text;
            *attdef = d.Tag;
            return ERROR.code_t.no_errors;
        }

        internal static string Text(byte* name)
        {
            int n = 0;
            while (name[n] != 0)
                n++;
            return System.Text.Encoding.UTF8.GetString(name, n);
        }
    }
}
