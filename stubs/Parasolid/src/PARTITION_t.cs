// Stand-in for the Parasolid kernel binding: the tag of a partition, an int naming a record of the stand-in kernel.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public struct PARTITION_t
    {
        public int Value;

        public PARTITION_t(int value)
        {
            Value = value;
        }

        public static PARTITION_t @null
        {
            get { return new PARTITION_t(0); }
        }

        public static implicit operator PARTITION_t(int tag) { return new PARTITION_t(tag); }
        public static explicit operator int(PARTITION_t tag) { return tag.Value; }
        public static implicit operator ENTITY_t(PARTITION_t tag) { return new ENTITY_t(tag.Value); }
        public static explicit operator PARTITION_t(ENTITY_t tag) { return new PARTITION_t(tag.Value); }
        public static bool operator ==(PARTITION_t a, PARTITION_t b) { return a.Value == b.Value; }
        public static bool operator !=(PARTITION_t a, PARTITION_t b) { return a.Value != b.Value; }

        public override bool Equals(object obj) { return obj is PARTITION_t && ((PARTITION_t)obj).Value == Value; }
        public override int GetHashCode() { return Value; }
        public override string ToString() { return Value.ToString(); }
    }
}
