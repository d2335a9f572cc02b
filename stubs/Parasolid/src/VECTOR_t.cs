// Stand-in for the Parasolid kernel binding: a position or direction in model space.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public struct VECTOR_t
    {
        public double x;
        public double y;
        public double z;

        public VECTOR_t(double[] coord)
        {
            x = coord[0];
            y = coord[1];
            z = coord[2];
        }

        public VECTOR_t(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }
}
