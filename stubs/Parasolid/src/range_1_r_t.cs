// Stand-in for the Parasolid kernel binding: the result of a range (least distance) from one side to a point.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public unsafe struct range_1_r_t
    {
        public double distance;
        public VECTOR_t end;
    }
}
