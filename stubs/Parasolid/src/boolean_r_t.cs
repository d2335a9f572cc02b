// Stand-in for the Parasolid kernel binding: the bodies a boolean hands back.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public unsafe struct boolean_r_t
    {
    }
}
