// Stand-in for the Parasolid kernel binding: the tag of a vertex, an int naming a record of the stand-in kernel.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public struct VERTEX_t
    {
        public int Value;

        public VERTEX_t(int value)
        {
            Value = value;
        }

        public static VERTEX_t @null
        {
            get { return new VERTEX_t(0); }
        }

        public static implicit operator VERTEX_t(int tag) { return new VERTEX_t(tag); }
        public static explicit operator int(VERTEX_t tag) { return tag.Value; }
        public static implicit operator ENTITY_t(VERTEX_t tag) { return new ENTITY_t(tag.Value); }
        public static explicit operator VERTEX_t(ENTITY_t tag) { return new VERTEX_t(tag.Value); }
        public static bool operator ==(VERTEX_t a, VERTEX_t b) { return a.Value == b.Value; }
        public static bool operator !=(VERTEX_t a, VERTEX_t b) { return a.Value != b.Value; }

        public override bool Equals(object obj) { return obj is VERTEX_t && ((VERTEX_t)obj).Value == Value; }
        public override int GetHashCode() { return Value; }
        public override string ToString() { return Value.ToString(); }
    }
}
