namespace DRARINIX.DisplayUtility
{
    /// <summary>
    /// A pick ray in model space: the point it starts from and its unit direction. The view
    /// controls fill it from the mouse position (GlUtility.GetPickingRay,
    /// CoreProfileUtility.GetPickingRay) and the pick position code carries it into an entity's
    /// own coordinates in place.
    /// </summary>
    public class PickingRay
    {
        public double ptX;
        public double ptY;
        public double ptZ;
        public double dirX;
        public double dirY;
        public double dirZ;
    }
}
