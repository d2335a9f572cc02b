// Stand-in for the Parasolid kernel binding: the tag of an assembly, an int naming a record of the stand-in kernel.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public struct ASSEMBLY_t
    {
        public int Value;

        public ASSEMBLY_t(int value)
        {
            Value = value;
        }

        public static ASSEMBLY_t @null
        {
            get { return new ASSEMBLY_t(0); }
        }

        public static implicit operator ASSEMBLY_t(int tag) { return new ASSEMBLY_t(tag); }
        public static explicit operator int(ASSEMBLY_t tag) { return tag.Value; }
        public static implicit operator ENTITY_t(ASSEMBLY_t tag) { return new ENTITY_t(tag.Value); }
        public static explicit operator ASSEMBLY_t(ENTITY_t tag) { return new ASSEMBLY_t(tag.Value); }
        public static bool operator ==(ASSEMBLY_t a, ASSEMBLY_t b) { return a.Value == b.Value; }
        public static bool operator !=(ASSEMBLY_t a, ASSEMBLY_t b) { return a.Value != b.Value; }

        public override bool Equals(object obj) { return obj is ASSEMBLY_t && ((ASSEMBLY_t)obj).Value == Value; }
        public override int GetHashCode() { return Value; }
        public override string ToString() { return Value.ToString(); }
    }
}
