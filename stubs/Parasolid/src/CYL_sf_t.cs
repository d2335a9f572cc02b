// Stand-in for the Parasolid kernel binding: the data of a cylindrical surface.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public unsafe struct CYL_sf_t
    {
        public VECTOR_t location;
        public VECTOR_t axis;
        public VECTOR_t ref_direction;
        public double radius;
    }
}
