namespace DRARINIX.MathUtil
{
    /// <summary>
    /// An ellipse about basis_set.location in the plane normal to basis_set.axis, with the
    /// radius R1 along basis_set.ref_direction and R2 across it; its parameter is the angle from
    /// basis_set.ref_direction.
    /// </summary>
    public class EsEllipse
    {
        public EsBasisSet basis_set = new EsBasisSet();
        public double R1;
        public double R2;
    }
}
