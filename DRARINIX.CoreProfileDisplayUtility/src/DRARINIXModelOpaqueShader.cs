/*
 * Pairs the default vertex shader with the opaque fragment shader for model drawing, loading both
 * from embedded resources; it adds no attributes and does not link the program.
 */
using OpenTK;
using OpenTK.Graphics.OpenGL;


namespace DRARINIX.CoreProfileDisplayUtility
{
  public class DRARINIXModelOpaqueShader: DRARINIXModelDisplayShader
  {

    public DRARINIXModelOpaqueShader(int iShaderProgramHandle): base(iShaderProgramHandle)
    {
      ShaderName = "DRARINIXModelOpaqueShader";
      AddShaderFromResources("DRARINIX.CoreProfileDisplayUtility.Shaders.DefaultVertexShader.glsl", ShaderType.VertexShader);
      AddShaderFromResources("DRARINIX.CoreProfileDisplayUtility.Shaders.ModelOpaqueFragmentShader.glsl", ShaderType.FragmentShader);
    }
  }
}
