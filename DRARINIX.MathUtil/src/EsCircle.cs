namespace DRARINIX.MathUtil
{
    /// <summary>
    /// A circle about basis_set.location in the plane normal to basis_set.axis; its parameter
    /// is the angle from basis_set.ref_direction.
    /// </summary>
    public class EsCircle
    {
        public EsBasisSet basis_set = new EsBasisSet();
        public double radius;
    }
}
