// Stand-in for the Parasolid kernel binding: the tag of any entity, an int naming a record of the stand-in kernel;
// every other tag converts to it.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public struct ENTITY_t
    {
        public int Value;

        public ENTITY_t(int value)
        {
            Value = value;
        }

        public static ENTITY_t @null
        {
            get { return new ENTITY_t(0); }
        }

        public static implicit operator ENTITY_t(int tag) { return new ENTITY_t(tag); }
        public static explicit operator int(ENTITY_t tag) { return tag.Value; }
        public static bool operator ==(ENTITY_t a, ENTITY_t b) { return a.Value == b.Value; }
        public static bool operator !=(ENTITY_t a, ENTITY_t b) { return a.Value != b.Value; }

        public override bool Equals(object obj) { return obj is ENTITY_t && ((ENTITY_t)obj).Value == Value; }
        public override int GetHashCode() { return Value; }
        public override string ToString() { return Value.ToString(); }
    }
}
