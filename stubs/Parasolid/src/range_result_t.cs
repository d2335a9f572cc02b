// Stand-in for the Parasolid kernel binding: whether a range was found.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public enum range_result_t
    {
        none,
        found
    }
}
