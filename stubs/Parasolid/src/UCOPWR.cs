// Stand-in for the Parasolid kernel binding: the frustrum function that opens a file for writing (UTF-16 name).
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public static unsafe class UCOPWR
    {
        public delegate int f_t(int guise, int format, UCHAR_t* name, byte* pd2hdr, int* strid);
    }
}
