// Stand-in for the Parasolid kernel binding: the tag of a partition mark, an int naming a record of the stand-in kernel.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public struct PMARK_t
    {
        public int Value;

        public PMARK_t(int value)
        {
            Value = value;
        }

        public static PMARK_t @null
        {
            get { return new PMARK_t(0); }
        }

        public static implicit operator PMARK_t(int tag) { return new PMARK_t(tag); }
        public static explicit operator int(PMARK_t tag) { return tag.Value; }
        public static implicit operator ENTITY_t(PMARK_t tag) { return new ENTITY_t(tag.Value); }
        public static explicit operator PMARK_t(ENTITY_t tag) { return new PMARK_t(tag.Value); }
        public static bool operator ==(PMARK_t a, PMARK_t b) { return a.Value == b.Value; }
        public static bool operator !=(PMARK_t a, PMARK_t b) { return a.Value != b.Value; }

        public override bool Equals(object obj) { return obj is PMARK_t && ((PMARK_t)obj).Value == Value; }
        public override int GetHashCode() { return Value; }
        public override string ToString() { return Value.ToString(); }
    }
}
