// Stand-in for the Parasolid kernel binding: the graphical-output function that closes a segment.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public static unsafe class GOCLSG
    {
        public delegate void f_t(int* segtyp, int* ntags, int* tags, int* ngeom, double* geom, int* nlntp, int* lntp, int* ifail);
    }
}
