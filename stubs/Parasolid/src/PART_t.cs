// Stand-in for the Parasolid kernel binding: the tag of a part (a body or an assembly), an int naming a record of the stand-in kernel.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public struct PART_t
    {
        public int Value;

        public PART_t(int value)
        {
            Value = value;
        }

        public static PART_t @null
        {
            get { return new PART_t(0); }
        }

        public static implicit operator PART_t(int tag) { return new PART_t(tag); }
        public static explicit operator int(PART_t tag) { return tag.Value; }
        public static implicit operator ENTITY_t(PART_t tag) { return new ENTITY_t(tag.Value); }
        public static explicit operator PART_t(ENTITY_t tag) { return new PART_t(tag.Value); }
        public static bool operator ==(PART_t a, PART_t b) { return a.Value == b.Value; }
        public static bool operator !=(PART_t a, PART_t b) { return a.Value != b.Value; }

        public override bool Equals(object obj) { return obj is PART_t && ((PART_t)obj).Value == Value; }
        public override int GetHashCode() { return Value; }
        public override string ToString() { return Value.ToString(); }
    }
}
