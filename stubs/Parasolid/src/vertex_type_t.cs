// Stand-in for the Parasolid kernel binding: how an edge ends (ring edges have no vertices).
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public enum vertex_type_t
    {
        normal,
        region_ring,
        body_ring
    }
}
