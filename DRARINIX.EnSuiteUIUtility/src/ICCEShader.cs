namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// A linked shader program (implemented in the core-profile display utility).
    /// </summary>
    public interface ICCEShader
    {
        bool ActivateProgram();

        void DeleteShaders();
    }
}
