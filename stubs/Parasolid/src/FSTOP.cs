// Stand-in for the Parasolid kernel binding: the frustrum function called when the session stops.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public static unsafe class FSTOP
    {
        public delegate void f_t(int* ifail);
    }
}
