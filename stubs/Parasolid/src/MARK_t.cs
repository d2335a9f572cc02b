// Stand-in for the Parasolid kernel binding: the tag of a session mark, an int naming a record of the stand-in kernel.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    /// <summary>
    /// The tag of a session mark, compared and hashed by its int value, with 0 as the null mark.
    /// </summary>
    public struct MARK_t
    {
        public int Value;

        public MARK_t(int value)
        {
            Value = value;
        }

        public static MARK_t @null
        {
            get { return new MARK_t(0); }
        }

        public static implicit operator MARK_t(int tag) { return new MARK_t(tag); }
        public static explicit operator int(MARK_t tag) { return tag.Value; }
        public static implicit operator ENTITY_t(MARK_t tag) { return new ENTITY_t(tag.Value); }
        public static explicit operator MARK_t(ENTITY_t tag) { return new MARK_t(tag.Value); }
        public static bool operator ==(MARK_t a, MARK_t b) { return a.Value == b.Value; }
        public static bool operator !=(MARK_t a, MARK_t b) { return a.Value != b.Value; }

        public override bool Equals(object obj) { return obj is MARK_t && ((MARK_t)obj).Value == Value; }
        public override int GetHashCode() { return Value; }
        public override string ToString() { return Value.ToString(); }
    }
}
