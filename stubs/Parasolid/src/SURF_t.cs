// Stand-in for the Parasolid kernel binding: the tag of a surface, an int naming a record of the stand-in kernel.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public struct SURF_t
    {
        public int Value;

        public SURF_t(int value)
        {
            Value = value;
        }

        public static SURF_t @null
        {
            get { return new SURF_t(0); }
        }

        public static implicit operator SURF_t(int tag) { return new SURF_t(tag); }
        public static explicit operator int(SURF_t tag) { return tag.Value; }
        public static implicit operator ENTITY_t(SURF_t tag) { return new ENTITY_t(tag.Value); }
        public static explicit operator SURF_t(ENTITY_t tag) { return new SURF_t(tag.Value); }
        public static bool operator ==(SURF_t a, SURF_t b) { return a.Value == b.Value; }
        public static bool operator !=(SURF_t a, SURF_t b) { return a.Value != b.Value; }

        public override bool Equals(object obj) { return obj is SURF_t && ((SURF_t)obj).Value == Value; }
        public override int GetHashCode() { return Value; }
        public override string ToString() { return Value.ToString(); }
    }
}
