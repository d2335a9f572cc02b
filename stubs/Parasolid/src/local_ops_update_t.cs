// Stand-in for the Parasolid kernel binding: which update level a local operation follows.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public enum local_ops_update_t
    {
        yes
    }
}
