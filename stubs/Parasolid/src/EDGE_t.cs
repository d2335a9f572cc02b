// Stand-in for the Parasolid kernel binding: the tag of an edge, an int naming a record of the stand-in kernel.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public struct EDGE_t
    {
        public int Value;

        public EDGE_t(int value)
        {
            Value = value;
        }

        public static EDGE_t @null
        {
            get { return new EDGE_t(0); }
        }

        public static implicit operator EDGE_t(int tag) { return new EDGE_t(tag); }
        public static explicit operator int(EDGE_t tag) { return tag.Value; }
        public static implicit operator ENTITY_t(EDGE_t tag) { return new ENTITY_t(tag.Value); }
        public static explicit operator EDGE_t(ENTITY_t tag) { return new EDGE_t(tag.Value); }
        public static bool operator ==(EDGE_t a, EDGE_t b) { return a.Value == b.Value; }
        public static bool operator !=(EDGE_t a, EDGE_t b) { return a.Value != b.Value; }

        public override bool Equals(object obj) { return obj is EDGE_t && ((EDGE_t)obj).Value == Value; }
        public override int GetHashCode() { return Value; }
        public override string ToString() { return Value.ToString(); }
    }
}
