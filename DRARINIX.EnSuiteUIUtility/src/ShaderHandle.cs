namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Uniform locations of a model shader program.
    /// </summary>
    public struct ShaderHandle
    {
        public int ConsiderLights;
        public int ConsiderIsolate;
    }
}
