// Stand-in for the Parasolid kernel binding: the kinds of detail (feature) a face set is classified as.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public enum detail_t
    {
        c_hole,
        c_hole_tip
    }
}
