namespace DRARINIX.MathUtil
{
    /// <summary>
    /// A direction of unit length: the constructors scale the given parts to length 1 (a zero
    /// direction stays zero, which IsZeroVector reports).
    /// </summary>
    public class EsUnitVector : EsVector
    {
        public EsUnitVector(double i, double j, double k)
            : base(i, j, k)
        {
            Normalize();
        }

        public EsUnitVector(double[] vector)
            : base(vector)
        {
            Normalize();
        }
    }
}
