// Stand-in for the Parasolid kernel binding: the tag of a region of a body, an int naming a record of the stand-in kernel.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public struct REGION_t
    {
        public int Value;

        public REGION_t(int value)
        {
            Value = value;
        }

        public static REGION_t @null
        {
            get { return new REGION_t(0); }
        }

        public static implicit operator REGION_t(int tag) { return new REGION_t(tag); }
        public static explicit operator int(REGION_t tag) { return tag.Value; }
        public static implicit operator ENTITY_t(REGION_t tag) { return new ENTITY_t(tag.Value); }
        public static explicit operator REGION_t(ENTITY_t tag) { return new REGION_t(tag.Value); }
        public static bool operator ==(REGION_t a, REGION_t b) { return a.Value == b.Value; }
        public static bool operator !=(REGION_t a, REGION_t b) { return a.Value != b.Value; }

        public override bool Equals(object obj) { return obj is REGION_t && ((REGION_t)obj).Value == Value; }
        public override int GetHashCode() { return Value; }
        public override string ToString() { return Value.ToString(); }
    }
}
