// Stand-in for the Parasolid kernel binding: which face checks a local operation makes.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public enum check_fa_fa_t
    {
        both
    }
}
