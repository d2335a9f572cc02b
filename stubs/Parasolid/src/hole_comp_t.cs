// Stand-in for the Parasolid kernel binding: the components of a hole, from its open end inwards.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public enum hole_comp_t
    {
        open_end_c,
        closed_end_c,
        cyl_c,
        cone_in_c,
        cone_out_c,
        zero_depth_in_c,
        zero_depth_out_c
    }
}
