// Stand-in for the Parasolid kernel binding: the frustrum function that opens a file for reading (UTF-16 name).
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public static unsafe class UCOPRD
    {
        public delegate int f_t(int guise, int format, UCHAR_t* name, LOGICAL_t skiphd, int* strid);
    }
}
