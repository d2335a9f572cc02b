// Stand-in for the Parasolid kernel binding: the data of a conical surface.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public unsafe struct CONE_sf_t
    {
        public VECTOR_t location;
        public VECTOR_t axis;
        public VECTOR_t ref_direction;
        public double radius;
        public double semi_angle;
    }
}
