// Stand-in for the Parasolid kernel binding: the tag of a transformation, an int naming a record of the stand-in kernel.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public struct TRANSF_t
    {
        public int Value;

        public TRANSF_t(int value)
        {
            Value = value;
        }

        public static TRANSF_t @null
        {
            get { return new TRANSF_t(0); }
        }

        public static implicit operator TRANSF_t(int tag) { return new TRANSF_t(tag); }
        public static explicit operator int(TRANSF_t tag) { return tag.Value; }
        public static implicit operator ENTITY_t(TRANSF_t tag) { return new ENTITY_t(tag.Value); }
        public static explicit operator TRANSF_t(ENTITY_t tag) { return new TRANSF_t(tag.Value); }
        public static bool operator ==(TRANSF_t a, TRANSF_t b) { return a.Value == b.Value; }
        public static bool operator !=(TRANSF_t a, TRANSF_t b) { return a.Value != b.Value; }

        public override bool Equals(object obj) { return obj is TRANSF_t && ((TRANSF_t)obj).Value == Value; }
        public override int GetHashCode() { return Value; }
        public override string ToString() { return Value.ToString(); }
    }
}
