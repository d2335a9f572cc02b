// Stand-in for the Parasolid kernel binding: the tag of a curve, an int naming a record of the stand-in kernel.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public struct CURVE_t
    {
        public int Value;

        public CURVE_t(int value)
        {
            Value = value;
        }

        public static CURVE_t @null
        {
            get { return new CURVE_t(0); }
        }

        public static implicit operator CURVE_t(int tag) { return new CURVE_t(tag); }
        public static explicit operator int(CURVE_t tag) { return tag.Value; }
        public static implicit operator ENTITY_t(CURVE_t tag) { return new ENTITY_t(tag.Value); }
        public static explicit operator CURVE_t(ENTITY_t tag) { return new CURVE_t(tag.Value); }
        public static bool operator ==(CURVE_t a, CURVE_t b) { return a.Value == b.Value; }
        public static bool operator !=(CURVE_t a, CURVE_t b) { return a.Value != b.Value; }

        public override bool Equals(object obj) { return obj is CURVE_t && ((CURVE_t)obj).Value == Value; }
        public override int GetHashCode() { return Value; }
        public override string ToString() { return Value.ToString(); }
    }
}
