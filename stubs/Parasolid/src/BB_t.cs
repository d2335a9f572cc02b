// Stand-in for the Parasolid kernel binding: the tag of a bulletin board, an int naming a record of the stand-in kernel.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public struct BB_t
    {
        public int Value;

        public BB_t(int value)
        {
            Value = value;
        }

        public static BB_t @null
        {
            get { return new BB_t(0); }
        }

        public static implicit operator BB_t(int tag) { return new BB_t(tag); }
        public static explicit operator int(BB_t tag) { return tag.Value; }
        public static implicit operator ENTITY_t(BB_t tag) { return new ENTITY_t(tag.Value); }
        public static explicit operator BB_t(ENTITY_t tag) { return new BB_t(tag.Value); }
        public static bool operator ==(BB_t a, BB_t b) { return a.Value == b.Value; }
        public static bool operator !=(BB_t a, BB_t b) { return a.Value != b.Value; }

        public override bool Equals(object obj) { return obj is BB_t && ((BB_t)obj).Value == Value; }
        public override int GetHashCode() { return Value; }
        public override string ToString() { return Value.ToString(); }
    }
}
