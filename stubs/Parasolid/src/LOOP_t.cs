// Stand-in for the Parasolid kernel binding: the tag of a loop of a face, an int naming a record of the stand-in kernel.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public struct LOOP_t
    {
        public int Value;

        public LOOP_t(int value)
        {
            Value = value;
        }

        public static LOOP_t @null
        {
            get { return new LOOP_t(0); }
        }

        public static implicit operator LOOP_t(int tag) { return new LOOP_t(tag); }
        public static explicit operator int(LOOP_t tag) { return tag.Value; }
        public static implicit operator ENTITY_t(LOOP_t tag) { return new ENTITY_t(tag.Value); }
        public static explicit operator LOOP_t(ENTITY_t tag) { return new LOOP_t(tag.Value); }
        public static bool operator ==(LOOP_t a, LOOP_t b) { return a.Value == b.Value; }
        public static bool operator !=(LOOP_t a, LOOP_t b) { return a.Value != b.Value; }

        public override bool Equals(object obj) { return obj is LOOP_t && ((LOOP_t)obj).Value == Value; }
        public override int GetHashCode() { return Value; }
        public override string ToString() { return Value.ToString(); }
    }
}
