// Stand-in for the Parasolid kernel binding: the tag of a cylindrical surface, an int naming a record of the stand-in kernel.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public struct CYL_t
    {
        public int Value;

        public CYL_t(int value)
        {
            Value = value;
        }

        public static CYL_t @null
        {
            get { return new CYL_t(0); }
        }

        public static implicit operator CYL_t(int tag) { return new CYL_t(tag); }
        public static explicit operator int(CYL_t tag) { return tag.Value; }
        public static implicit operator ENTITY_t(CYL_t tag) { return new ENTITY_t(tag.Value); }
        public static explicit operator CYL_t(ENTITY_t tag) { return new CYL_t(tag.Value); }
        public static explicit operator CYL_t(SURF_t surf) { return new CYL_t(surf.Value); }
        public static bool operator ==(CYL_t a, CYL_t b) { return a.Value == b.Value; }
        public static bool operator !=(CYL_t a, CYL_t b) { return a.Value != b.Value; }

        public override bool Equals(object obj) { return obj is CYL_t && ((CYL_t)obj).Value == Value; }
        public override int GetHashCode() { return Value; }
        public override string ToString() { return Value.ToString(); }
    }
}
