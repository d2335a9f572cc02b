namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// The lit model shader.
    /// </summary>
    public interface ICCEModelDisplayShader
    {
        float ConsiderLights { set; }

        void SetShaderTopLevelColor(double red, double green, double blue, double dAlpha);
    }
}
