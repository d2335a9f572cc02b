// Stand-in for the Parasolid kernel binding: one component of a classified hole.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public unsafe struct hole_component_t
    {
        public hole_comp_t hole_comp;
        public double depth;
        /// <summary>Radius of a cylinder, semi-angle of a cone.</summary>
        public double data;
        public ENTITY_t entity;
    }
}
