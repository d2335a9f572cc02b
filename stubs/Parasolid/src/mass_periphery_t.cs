// Stand-in for the Parasolid kernel binding: whether mass properties include the periphery.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public enum mass_periphery_t
    {
        no,
        yes
    }
}
