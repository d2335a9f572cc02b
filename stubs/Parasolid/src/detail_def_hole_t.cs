// Stand-in for the Parasolid kernel binding: the description of a classified hole.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public unsafe struct detail_def_hole_t
    {
        public double smallest_radius;
        public double total_depth;
        public VECTOR_t origin;
        public int n_components;
        public hole_component_t* components;
    }
}
