// Stand-in for the Parasolid kernel binding: one detail (feature) a face set was classified as.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public unsafe struct detail_def_t
    {
        public detail_t detail_type;
        public detail_u detail;

        public struct detail_u
        {
            public detail_def_hole_t* hole;
        }
    }
}
