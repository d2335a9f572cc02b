// Stand-in for the Parasolid kernel binding: the frustrum function that writes to a file.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public static unsafe class FFWRIT
    {
        public delegate void f_t(int* guise, int* strid, int* nchars, byte* buffer, int* ifail);
    }
}
