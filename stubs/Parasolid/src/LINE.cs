// Stand-in for the Parasolid kernel binding: how a line of graphical output is seen (lntp[3] of a segment).
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public static class LINE
    {
        public enum topology_t
        {
            visible_line = 1,
            hidden_line = 2,
            silhouette_line = 3
        }
    }
}
