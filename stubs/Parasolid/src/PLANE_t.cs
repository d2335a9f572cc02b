// Stand-in for the Parasolid kernel binding: the tag of a plane, an int naming a record of the stand-in kernel.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public struct PLANE_t
    {
        public int Value;

        public PLANE_t(int value)
        {
            Value = value;
        }

        public static PLANE_t @null
        {
            get { return new PLANE_t(0); }
        }

        public static implicit operator PLANE_t(int tag) { return new PLANE_t(tag); }
        public static explicit operator int(PLANE_t tag) { return tag.Value; }
        public static implicit operator ENTITY_t(PLANE_t tag) { return new ENTITY_t(tag.Value); }
        public static explicit operator PLANE_t(ENTITY_t tag) { return new PLANE_t(tag.Value); }
        public static explicit operator PLANE_t(SURF_t surf) { return new PLANE_t(surf.Value); }
        public static bool operator ==(PLANE_t a, PLANE_t b) { return a.Value == b.Value; }
        public static bool operator !=(PLANE_t a, PLANE_t b) { return a.Value != b.Value; }

        public override bool Equals(object obj) { return obj is PLANE_t && ((PLANE_t)obj).Value == Value; }
        public override int GetHashCode() { return Value; }
        public override string ToString() { return Value.ToString(); }
    }
}
