// Stand-in for the Parasolid kernel binding: the kinds of polyline graphical output hands over (facets as
// triangle meshes).
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public static class POLYLINE
    {
        public enum type_t
        {
            general = 1
        }

        public enum topology_t
        {
            triangle_mesh = 1
        }
    }
}
