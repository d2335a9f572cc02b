// Stand-in for the Parasolid kernel binding: the graphical-output function that takes one segment of lines or facets.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public static unsafe class GOSGMT
    {
        public delegate void f_t(int* segtyp, int* ntags, int* tags, int* ngeom, double* geom, int* nlntp, int* lntp, int* ifail);
    }
}
