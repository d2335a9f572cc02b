// Stand-in for the Parasolid kernel binding: one UTF-16 code unit of a file name handed to the frustrum.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public struct UCHAR_t
    {
        public ushort Value;

        public UCHAR_t(ushort value)
        {
            Value = value;
        }
    }
}
