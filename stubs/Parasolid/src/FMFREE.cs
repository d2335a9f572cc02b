// Stand-in for the Parasolid kernel binding: the frustrum function that takes memory back from the kernel.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public static unsafe class FMFREE
    {
        public delegate void f_t(int* nBytes, byte** memory, int* ifail);
    }
}
