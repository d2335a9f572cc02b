namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// The orthographic view of a display control: centre, zoom scale, clip half-extents and the
    /// radius of the model's bounding sphere.
    /// </summary>
    public struct ViewPortData
    {
        public double centX;
        public double centY;
        public double centZ;
        public double scale;
        public double clipX;
        public double clipY;
        public double sphereRadius;
    }
}
