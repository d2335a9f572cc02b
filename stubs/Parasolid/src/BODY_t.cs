// Stand-in for the Parasolid kernel binding: the tag of a body, an int naming a record of the stand-in kernel.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public struct BODY_t
    {
        public int Value;

        public BODY_t(int value)
        {
            Value = value;
        }

        public static BODY_t @null
        {
            get { return new BODY_t(0); }
        }

        public static implicit operator BODY_t(int tag) { return new BODY_t(tag); }
        public static explicit operator int(BODY_t tag) { return tag.Value; }
        public static implicit operator ENTITY_t(BODY_t tag) { return new ENTITY_t(tag.Value); }
        public static explicit operator BODY_t(ENTITY_t tag) { return new BODY_t(tag.Value); }
        public static implicit operator BODY_t(PART_t part) { return new BODY_t(part.Value); }
        public static bool operator ==(BODY_t a, BODY_t b) { return a.Value == b.Value; }
        public static bool operator !=(BODY_t a, BODY_t b) { return a.Value != b.Value; }

        public override bool Equals(object obj) { return obj is BODY_t && ((BODY_t)obj).Value == Value; }
        public override int GetHashCode() { return Value; }
        public override string ToString() { return Value.ToString(); }
    }
}
