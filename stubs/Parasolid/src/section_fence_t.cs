// Stand-in for the Parasolid kernel binding: which pieces a section hands back.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public enum section_fence_t
    {
        front_above,
        front_back_above_below
    }
}
