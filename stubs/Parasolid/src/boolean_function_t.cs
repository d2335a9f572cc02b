// Stand-in for the Parasolid kernel binding: the boolean operations.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public enum boolean_function_t
    {
        unite
    }
}
