// Stand-in for the Parasolid kernel binding: the frustrum function called when the kernel gives up its files.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public static unsafe class FABORT
    {
        public delegate void f_t(int* ifail);
    }
}
