// Stand-in for the Parasolid kernel binding: the graphical-output function that opens a segment (a body or a face).
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public static unsafe class GOOPSG
    {
        public delegate void f_t(int* segtyp, int* ntags, int* tags, int* ngeom, double* geom, int* nlntp, int* lntp, int* ifail);
    }
}
