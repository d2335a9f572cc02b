namespace DRARINIX.MathUtil
{
    /// <summary>
    /// The placement of a curve: its location, its axis (the direction of a line, the plane
    /// normal of a circle or ellipse) and the reference direction where a conic's parameter
    /// starts.
    /// </summary>
    public class EsBasisSet
    {
        public EsPoint location = new EsPoint();
        public EsVector axis = new EsVector();
        public EsVector ref_direction = new EsVector();
    }
}
