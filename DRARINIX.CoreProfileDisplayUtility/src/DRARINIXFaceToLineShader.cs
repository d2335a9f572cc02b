using OpenTK.Graphics.OpenGL;
using DRARINIX.EnSuiteUIUtility;
using OpenTK;
using DRARINIX.MathUtil;
using System;
using System.Reflection;
using static DRARINIX.CoreProfileDisplayUtility.CoreProfileUtility;

namespace DRARINIX.CoreProfileDisplayUtility
{
    // Class to process geometry shader to draw line segments of a triangle Face.
    /*
     * Geometry shader can convert the triangle face data into a line segment that 
     * can be used to identify the shared edges as triangles are computed and 
     * stored.
     * */
    public class DRARINIXFaceToLineShader : DRARINIXLineStippleShader, ICCEGeometryShader
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iShaderProgramHandle"></param>
        public DRARINIXFaceToLineShader(Int32 iShaderProgramHandle)
            : base(iShaderProgramHandle)
        {
            // Same vertex and fragment stages as the stipple shader. Only the geometry stage is
            // swapped, turning triangles into line segments.
            ShaderName = "DRARINIXFaceToLineShader";
            // EntryPoint
            Assembly thisInstance = Assembly.GetExecutingAssembly();

            // Vertex Shader source code
            AddShaderFromResources("DRARINIX.CoreProfileDisplayUtility.Shaders.LineStippleVertexShader.glsl", ShaderType.VertexShader);
            // Geometry Shader
            AddShaderFromResources("DRARINIX.CoreProfileDisplayUtility.Shaders.FaceToLineGeometryShader.glsl", ShaderType.GeometryShader);
            // Fragment shader source code
            AddShaderFromResources("DRARINIX.CoreProfileDisplayUtility.Shaders.LineStippleFragmentShader.glsl", ShaderType.FragmentShader);

            // Attributes are registered by the base constructor as well as here, so the base
            // shader files are compiled alongside these ones.
            AddShaderAttributes();

        }

    }
}
