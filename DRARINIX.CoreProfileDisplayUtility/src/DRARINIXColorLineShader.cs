/*
 * Line shader program with a position and a colour for each vertex. The constructor loads the
 * colour vertex shader and the line fragment shader from embedded resources and registers both
 * attributes, but it does not link the program.
 */
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.CoreProfileDisplayUtility
{
  public class DRARINIXColorLineShader: DRARINIXLineShaderBase, ICCEGeometryShader
  {
    
    public DRARINIXColorLineShader(int iShaderProgramHandle):base (iShaderProgramHandle)
    {
      ShaderName = "DRARINIXColorLineShader";
      System.Reflection.Assembly.GetExecutingAssembly();
      AddShaderFromResources("DRARINIX.CoreProfileDisplayUtility.Shaders.LineColorVertexShader.glsl", OpenTK.Graphics.OpenGL.ShaderType.VertexShader);
      AddShaderFromResources("DRARINIX.CoreProfileDisplayUtility.Shaders.LineFragmentShader.glsl", OpenTK.Graphics.OpenGL.ShaderType.FragmentShader);
      AddShaderAttributes();
    }


    /// <summary>
    /// Registers in_position first, then in_VertexColor.
    /// </summary>
    private void AddShaderAttributes()
    {
      AddShaderAttributes("in_position");
      AddShaderAttributes("in_VertexColor");
    }
  }
}
