// Stand-in for the Parasolid kernel binding: the tag of a geometric entity (surface, curve or point), an int naming a record of the stand-in kernel.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public struct GEOM_t
    {
        public int Value;

        public GEOM_t(int value)
        {
            Value = value;
        }

        public static GEOM_t @null
        {
            get { return new GEOM_t(0); }
        }

        public static implicit operator GEOM_t(int tag) { return new GEOM_t(tag); }
        public static explicit operator int(GEOM_t tag) { return tag.Value; }
        public static implicit operator ENTITY_t(GEOM_t tag) { return new ENTITY_t(tag.Value); }
        public static explicit operator GEOM_t(ENTITY_t tag) { return new GEOM_t(tag.Value); }
        public static bool operator ==(GEOM_t a, GEOM_t b) { return a.Value == b.Value; }
        public static bool operator !=(GEOM_t a, GEOM_t b) { return a.Value != b.Value; }

        public override bool Equals(object obj) { return obj is GEOM_t && ((GEOM_t)obj).Value == Value; }
        public override int GetHashCode() { return Value; }
        public override string ToString() { return Value.ToString(); }
    }
}
