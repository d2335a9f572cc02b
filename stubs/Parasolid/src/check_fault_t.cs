// Stand-in for the Parasolid kernel binding: a fault found by BODY.check.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public unsafe struct check_fault_t
    {
        public check_state_t state;
    }
}
