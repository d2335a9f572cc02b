// Stand-in for the Parasolid kernel binding: the tag of an attribute, an int naming a record of the stand-in kernel.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public struct ATTRIB_t
    {
        public int Value;

        public ATTRIB_t(int value)
        {
            Value = value;
        }

        public static ATTRIB_t @null
        {
            get { return new ATTRIB_t(0); }
        }

        public static implicit operator ATTRIB_t(int tag) { return new ATTRIB_t(tag); }
        public static explicit operator int(ATTRIB_t tag) { return tag.Value; }
        public static implicit operator ENTITY_t(ATTRIB_t tag) { return new ENTITY_t(tag.Value); }
        public static explicit operator ATTRIB_t(ENTITY_t tag) { return new ATTRIB_t(tag.Value); }
        public static bool operator ==(ATTRIB_t a, ATTRIB_t b) { return a.Value == b.Value; }
        public static bool operator !=(ATTRIB_t a, ATTRIB_t b) { return a.Value != b.Value; }

        public override bool Equals(object obj) { return obj is ATTRIB_t && ((ATTRIB_t)obj).Value == Value; }
        public override int GetHashCode() { return Value; }
        public override string ToString() { return Value.ToString(); }
    }
}
