// Stand-in for the Parasolid kernel binding: the tag of a face, an int naming a record of the stand-in kernel.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public struct FACE_t
    {
        public int Value;

        public FACE_t(int value)
        {
            Value = value;
        }

        public static FACE_t @null
        {
            get { return new FACE_t(0); }
        }

        public static implicit operator FACE_t(int tag) { return new FACE_t(tag); }
        public static explicit operator int(FACE_t tag) { return tag.Value; }
        public static implicit operator ENTITY_t(FACE_t tag) { return new ENTITY_t(tag.Value); }
        public static explicit operator FACE_t(ENTITY_t tag) { return new FACE_t(tag.Value); }
        public static bool operator ==(FACE_t a, FACE_t b) { return a.Value == b.Value; }
        public static bool operator !=(FACE_t a, FACE_t b) { return a.Value != b.Value; }

        public override bool Equals(object obj) { return obj is FACE_t && ((FACE_t)obj).Value == Value; }
        public override int GetHashCode() { return Value; }
        public override string ToString() { return Value.ToString(); }
    }
}
