namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// A shader that draws geometry in one uniform colour.
    /// </summary>
    public interface ICCEGeometryShader
    {
        void SetShaderColorUniform(double red, double green, double blue, double dAlpha);
    }
}
