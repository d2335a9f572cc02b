// Stand-in for the Parasolid kernel binding: how a surface parameter closes.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public static class PARAM
    {
        public enum periodic_t
        {
            non_periodic = 1,
            reversible = 2
        }
    }
}
