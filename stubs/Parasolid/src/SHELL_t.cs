// Stand-in for the Parasolid kernel binding: the tag of a shell, an int naming a record of the stand-in kernel.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public struct SHELL_t
    {
        public int Value;

        public static explicit operator SHELL_t(ENTITY_t tag) { return new SHELL_t { Value = tag.Value }; }
    }
}
