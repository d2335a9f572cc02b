// Stand-in for the Parasolid kernel binding: the frustrum function that closes a file.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public static unsafe class FFCLOS
    {
        public delegate void f_t(int* guise, int* strid, int* action, int* ifail);
    }
}
