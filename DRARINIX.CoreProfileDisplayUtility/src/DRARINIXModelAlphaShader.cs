/*
 * Pairs the default vertex shader with the alpha fragment shader for model drawing, loading both
 * from embedded resources; it adds no attributes and does not link the program.
 */
using OpenTK;
using OpenTK.Graphics.OpenGL;


namespace DRARINIX.CoreProfileDisplayUtility
{
  public class DRARINIXModelAlphaShader: DRARINIXModelDisplayShader
  {

    public DRARINIXModelAlphaShader(int iShaderProgramHandle): base (iShaderProgramHandle)
    {
      ShaderName = "DRARINIXModelAlphaShader";

      AddShaderFromResources("DRARINIX.CoreProfileDisplayUtility.Shaders.DefaultVertexShader.glsl", ShaderType.VertexShader);
      AddShaderFromResources("DRARINIX.CoreProfileDisplayUtility.Shaders.ModelAlphaFragmentShader.glsl", ShaderType.FragmentShader);
    }
  }
}
