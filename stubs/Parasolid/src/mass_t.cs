// Stand-in for the Parasolid kernel binding: how far mass properties are worked out (amount and mass, centre of gravity, moments of inertia).
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public enum mass_t
    {
        no,
        mass,
        c_of_g,
        m_of_i
    }
}
