// Stand-in for the Parasolid kernel binding: the tag of a topological entity (body, face, loop, edge or vertex), an int naming a record of the stand-in kernel.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public struct TOPOL_t
    {
        public int Value;

        public TOPOL_t(int value)
        {
            Value = value;
        }

        public static TOPOL_t @null
        {
            get { return new TOPOL_t(0); }
        }

        public static implicit operator TOPOL_t(int tag) { return new TOPOL_t(tag); }
        public static explicit operator int(TOPOL_t tag) { return tag.Value; }
        public static implicit operator ENTITY_t(TOPOL_t tag) { return new ENTITY_t(tag.Value); }
        public static explicit operator TOPOL_t(ENTITY_t tag) { return new TOPOL_t(tag.Value); }
        public static bool operator ==(TOPOL_t a, TOPOL_t b) { return a.Value == b.Value; }
        public static bool operator !=(TOPOL_t a, TOPOL_t b) { return a.Value != b.Value; }

        public override bool Equals(object obj) { return obj is TOPOL_t && ((TOPOL_t)obj).Value == Value; }
        public override int GetHashCode() { return Value; }
        public override string ToString() { return Value.ToString(); }
    }
}
