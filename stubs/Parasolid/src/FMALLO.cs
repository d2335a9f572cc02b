// Stand-in for the Parasolid kernel binding: the frustrum function that hands memory to the kernel.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public static unsafe class FMALLO
    {
        public delegate void f_t(int* nBytes, byte** memory, int* ifail);
    }
}
