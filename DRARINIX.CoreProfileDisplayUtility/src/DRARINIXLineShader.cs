/*
 * Two-stage line program, with vertex and fragment stages from embedded resources, that takes all
 * its uniform blocks, color setting, binding and disposal from DRARINIXLineShaderBase.
 */
using OpenTK.Graphics.OpenGL;
using DRARINIX.EnSuiteUIUtility;
using OpenTK;
using DRARINIX.MathUtil;
using System;
using System.Reflection;
using static DRARINIX.CoreProfileDisplayUtility.CoreProfileUtility;

namespace DRARINIX.CoreProfileDisplayUtility
{
    public class DRARINIXLineShader : DRARINIXLineShaderBase, ICCEGeometryShader
    {
        public DRARINIXLineShader(Int32 iShaderProgramHandle)
            : base(iShaderProgramHandle)
        {
            ShaderName = "DRARINIXLineShader";
            // EntryPoint
            Assembly thisInstance = Assembly.GetExecutingAssembly();

            // Vertex Shader source code
            AddShaderFromResources("DRARINIX.CoreProfileDisplayUtility.Shaders.LineVertexShader.glsl", ShaderType.VertexShader);
            // Fragment shader source code
            AddShaderFromResources("DRARINIX.CoreProfileDisplayUtility.Shaders.LineFragmentShader.glsl", ShaderType.FragmentShader);

            // Registers in_position through the base helper; the program stays unlinked until the
            // inherited CreateShaderProgram runs.
            AddShaderAttributes();
        }
    }
}
