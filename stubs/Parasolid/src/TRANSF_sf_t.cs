// Stand-in for the Parasolid kernel binding: a transformation matrix: row I, column J; points are columns, the last column moves them.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public unsafe struct TRANSF_sf_t
    {
        public double matrixI0J0;
        public double matrixI0J1;
        public double matrixI0J2;
        public double matrixI0J3;
        public double matrixI1J0;
        public double matrixI1J1;
        public double matrixI1J2;
        public double matrixI1J3;
        public double matrixI2J0;
        public double matrixI2J1;
        public double matrixI2J2;
        public double matrixI2J3;
        public double matrixI3J0;
        public double matrixI3J1;
        public double matrixI3J2;
        public double matrixI3J3;
    }
}
