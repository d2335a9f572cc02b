// Stand-in for the Parasolid kernel binding: the tag of an attribute definition, an int naming a record of the stand-in kernel.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public struct ATTDEF_t
    {
        public int Value;

        public ATTDEF_t(int value)
        {
            Value = value;
        }

        public static ATTDEF_t @null
        {
            get { return new ATTDEF_t(0); }
        }

        public static implicit operator ATTDEF_t(int tag) { return new ATTDEF_t(tag); }
        public static explicit operator int(ATTDEF_t tag) { return tag.Value; }
        public static implicit operator ENTITY_t(ATTDEF_t tag) { return new ENTITY_t(tag.Value); }
        public static explicit operator ATTDEF_t(ENTITY_t tag) { return new ATTDEF_t(tag.Value); }
        public static bool operator ==(ATTDEF_t a, ATTDEF_t b) { return a.Value == b.Value; }
        public static bool operator !=(ATTDEF_t a, ATTDEF_t b) { return a.Value != b.Value; }

        public override bool Equals(object obj) { return obj is ATTDEF_t && ((ATTDEF_t)obj).Value == Value; }
        public override int GetHashCode() { return Value; }
        public override string ToString() { return Value.ToString(); }
    }
}
