using System.Collections.Generic;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// A display control that draws with the OpenGL core profile and shaders.
    /// </summary>
    public interface ICoreProfileDisplayControl
    {
        ICCEUniformIndex UniformIndex { get; }

        ICCEUBOCollection UBOCollection { get; }

        Dictionary<ShaderProgramCategory, ICCEShader> ShaderList { get; }

        void GetCurrentTransformation(ref double[] x, ref double[] y, ref double[] z);

        void SetUpInstanceUBOHandles(ICCEGLDataTable glDataTable);

        void UpdateViewPortData();
    }
}
