// Stand-in for the Parasolid kernel binding: the result of a range (least distance) between two sides.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public unsafe struct range_2_r_t
    {
        public double distance;
    }
}
