// Stand-in for the Parasolid kernel binding: the frustrum function that reads from a file.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public static unsafe class FFREAD
    {
        public delegate void f_t(int* guise, int* strid, int* nmax, byte* buffer, int* nactual, int* ifail);
    }
}
