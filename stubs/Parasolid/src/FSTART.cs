// Stand-in for the Parasolid kernel binding: the frustrum function called when the session starts.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public static unsafe class FSTART
    {
        public delegate void f_t(int* ifail);
    }
}
