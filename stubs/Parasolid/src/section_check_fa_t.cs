// Stand-in for the Parasolid kernel binding: which face checks a section makes.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public enum section_check_fa_t
    {
        both
    }
}
