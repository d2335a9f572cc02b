// Stand-in for the Parasolid kernel binding: the tag of a conical surface, an int naming a record of the stand-in kernel.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public struct CONE_t
    {
        public int Value;

        public CONE_t(int value)
        {
            Value = value;
        }

        public static CONE_t @null
        {
            get { return new CONE_t(0); }
        }

        public static implicit operator CONE_t(int tag) { return new CONE_t(tag); }
        public static explicit operator int(CONE_t tag) { return tag.Value; }
        public static implicit operator ENTITY_t(CONE_t tag) { return new ENTITY_t(tag.Value); }
        public static explicit operator CONE_t(ENTITY_t tag) { return new CONE_t(tag.Value); }
        public static explicit operator CONE_t(SURF_t surf) { return new CONE_t(surf.Value); }
        public static bool operator ==(CONE_t a, CONE_t b) { return a.Value == b.Value; }
        public static bool operator !=(CONE_t a, CONE_t b) { return a.Value != b.Value; }

        public override bool Equals(object obj) { return obj is CONE_t && ((CONE_t)obj).Value == Value; }
        public override int GetHashCode() { return Value; }
        public override string ToString() { return Value.ToString(); }
    }
}
