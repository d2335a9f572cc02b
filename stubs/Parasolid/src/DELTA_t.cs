// Stand-in for the Parasolid kernel binding: the tag of a rollback delta handed to the delta frustrum, an int naming a record of the stand-in kernel.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public struct DELTA_t
    {
        public int Value;

        public DELTA_t(int value)
        {
            Value = value;
        }

        public static DELTA_t @null
        {
            get { return new DELTA_t(0); }
        }

        public static implicit operator DELTA_t(int tag) { return new DELTA_t(tag); }
        public static explicit operator int(DELTA_t tag) { return tag.Value; }
        public static implicit operator ENTITY_t(DELTA_t tag) { return new ENTITY_t(tag.Value); }
        public static explicit operator DELTA_t(ENTITY_t tag) { return new DELTA_t(tag.Value); }
        public static bool operator ==(DELTA_t a, DELTA_t b) { return a.Value == b.Value; }
        public static bool operator !=(DELTA_t a, DELTA_t b) { return a.Value != b.Value; }

        public override bool Equals(object obj) { return obj is DELTA_t && ((DELTA_t)obj).Value == Value; }
        public override int GetHashCode() { return Value; }
        public override string ToString() { return Value.ToString(); }
    }
}
