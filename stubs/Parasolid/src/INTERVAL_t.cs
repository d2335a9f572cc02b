// Stand-in for the Parasolid kernel binding: a parameter interval of a curve.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public struct INTERVAL_t
    {
        public double low;
        public double high;
    }
}
