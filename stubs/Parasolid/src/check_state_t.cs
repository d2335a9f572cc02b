// Stand-in for the Parasolid kernel binding: the faults a body check reports.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public enum check_state_t
    {
        bad_topology,
        missing_geometry
    }
}
