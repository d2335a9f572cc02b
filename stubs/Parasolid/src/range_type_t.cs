// Stand-in for the Parasolid kernel binding: the kind of range (distance) asked for.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public enum range_type_t
    {
        tracking
    }
}
