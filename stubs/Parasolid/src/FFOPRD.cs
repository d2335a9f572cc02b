// Stand-in for the Parasolid kernel binding: the frustrum function that opens a file for reading (UTF-8 name).
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public static unsafe class FFOPRD
    {
        public delegate void f_t(int* guise, int* format, byte* name, int* namlen, int* skiphd, int* strid, int* ifail);
    }
}
