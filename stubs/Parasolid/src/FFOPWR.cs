// Stand-in for the Parasolid kernel binding: the frustrum function that opens a file for writing (UTF-8 name).
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public static unsafe class FFOPWR
    {
        public delegate void f_t(int* guise, int* format, byte* name, int* namlen, byte* pd2hdr, int* pd2len, int* strid, int* ifail);
    }
}
