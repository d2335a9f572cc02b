// Stand-in for the Parasolid kernel binding: the kernel's true/false value.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    /// <summary>
    /// A kernel true/false byte; any nonzero byte counts as true for bool conversion, equality and
    /// hashing.
    /// </summary>
    public struct LOGICAL_t
    {
        public byte Value;

        public LOGICAL_t(byte value)
        {
            Value = value;
        }

        public static LOGICAL_t @true
        {
            get { return new LOGICAL_t(1); }
        }

        public static LOGICAL_t @false
        {
            get { return new LOGICAL_t(0); }
        }

        public static explicit operator LOGICAL_t(bool value) { return new LOGICAL_t(value ? (byte)1 : (byte)0); }
        public static explicit operator bool(LOGICAL_t value) { return value.Value != 0; }
        public static explicit operator byte(LOGICAL_t value) { return value.Value; }
        public static bool operator ==(LOGICAL_t a, LOGICAL_t b) { return (a.Value != 0) == (b.Value != 0); }
        public static bool operator !=(LOGICAL_t a, LOGICAL_t b) { return !(a == b); }

        public override bool Equals(object obj) { return obj is LOGICAL_t && (LOGICAL_t)obj == this; }
        public override int GetHashCode() { return Value != 0 ? 1 : 0; }
    }
}
