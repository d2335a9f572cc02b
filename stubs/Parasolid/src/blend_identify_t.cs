// Stand-in for the Parasolid kernel binding: which blends are identified.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public enum blend_identify_t
    {
        all,
        BLEND_ANALYTICAL
    }
}
