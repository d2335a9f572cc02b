/*
 * Draws a vertical two-colour gradient behind a scene. A rectangle spanning -Width..Width and
 * -Height..Height is stored as six coloured vertices plus an index buffer, and an orthographic
 * projection with the same extents makes it fill the view exactly. The constructor compiles and
 * links the shader pair, then creates the projection uniform buffer and the GL buffers; all of
 * that is skipped if linking fails. Size changes rewrite the vertex buffer and the projection,
 * colour changes rewrite only the colour buffer, and DrawBackGround uploads the projection again
 * before each draw. DeleteShaders releases the uniform buffer, the program, the buffers and the
 * VAO.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DRARINIX.EnSuiteUIUtility;
using OpenTK;
using OpenTK.Graphics.OpenGL;

namespace DRARINIX.CoreProfileDisplayUtility
{
  public class DRARINIXBackGroundShader : DRARINIXShaderProgram
  {
    /// <summary>
    /// Holds the position, colour and index buffer names; CreateBufferObjects fills them and the
    /// update methods write into the same buffers.
    /// </summary>
    private CoreProfileUtility.VboDetails backGroundVbo = new CoreProfileUtility.VboDetails();
    /// <summary>
    /// Built from backGroundVbo in CreateBufferObjects, where its index count is set to 6.
    /// </summary>
    private CoreProfileUtility.VaoDetails backGroundVao;
    private string postionAttribName = "in_WindowPosition";
    private string colorAttribName = "in_BackgroundColor";
    private int mProjectionMatrixLocation;
    private string projMatUniformName = "ProjectionMatrix";
    /// <summary>
    /// Half-extents: the quad spans -m_Width..m_Width and -m_Height..m_Height, and m_Depth gives a
    /// near plane of m_Depth and a far plane of -m_Depth, so the z=0 vertices lie between them.
    /// </summary>
    private int m_Width;
    private int m_Height;
    private double m_Depth;
    private DRARINIXUniformStructBuffer<CoreProfileUtility.ShaderMatrix> m_ProjectionMartrixBuff;
    private Color m_backgroundTopColor;
    private Color m_backgroundBottomColor;

    /// <summary>
    /// Setting either colour rewrites the whole colour buffer; the colour's alpha is not used
    /// because FillColorData forces it to 1.0.
    /// </summary>
    public Color TopColor
    {
      set
      {
        m_backgroundTopColor = value;
        UpdateColorBuffer();
      }
      get
      {
        return m_backgroundTopColor;
      }
    }
    public Color BottomColor
    {
      set
      {
        m_backgroundBottomColor = value;
        UpdateColorBuffer();
      }
      get
      {
        return m_backgroundBottomColor;
      }
    }


    public int VAOHandle
    {
      get
      {
        return backGroundVao.vaoHandle;
      }
    }
    /// <summary>
    /// Each size setter rebuilds the vertices and projection only when the value changes;
    /// SetBackgroundDimensions changes several values with a single rebuild.
    /// </summary>
    public int ControlWidth
    {
      set
      {
        if (value != m_Width)
        {
          m_Width = value;
          UpdateVertexBufferData();
        }
      }
      get
      {
        return m_Width;
      }

    }
    public int ControlHeight
    {
      set
      {
        if (value != m_Height)
        {
          m_Height = value;
          UpdateVertexBufferData();
        }
      }
      get
      {
        return m_Height;
      }
    }
    public double ControlDepth
    {
      set
      {
        if (value != m_Depth)
        {
          m_Depth = value;
          UpdateVertexBufferData();
        }
      }
      get
      {
        return m_Depth;
      }
    }


    /// <summary>
    /// Height comes before Width here, but after it in SetBackgroundDimensions.
    /// </summary>
    public DRARINIXBackGroundShader(ref ICCEUniformIndex currIndex, int iShaderProgramHandle, Color topColor, Color bottomColor, int Height, int Width, double depth) : base(iShaderProgramHandle)
    {
      ShaderName = "DRARINIXBackGroundShader";
      System.Reflection.Assembly.GetExecutingAssembly();
      AddShaderFromResources("DRARINIX.CoreProfileDisplayUtility.Shaders.BackGroundVertexShader.glsl", ShaderType.VertexShader);
      AddShaderFromResources("DRARINIX.CoreProfileDisplayUtility.Shaders.BackGroundFragmentShader.glsl", ShaderType.FragmentShader);
      AddShaderAttributes(postionAttribName);
      AddShaderAttributes(colorAttribName);

      // Colours and sizes are written to the fields rather than the properties, so
      // UpdateColorBuffer and UpdateVertexBufferData do not run before the buffers exist.
      if (CreateAndLinkProgram())
      {
        CoreProfileUtility.ShaderMatrix projMatrix = new CoreProfileUtility.ShaderMatrix(true);
        // Example: Width 400, Height 300 and depth 10 give x -400..400, y -300..300, near 10 and
        // far -10, which exactly covers the quad.
        Matrix4 mProjectionMatrix = Matrix4.CreateOrthographicOffCenter(-Width, Width, -Height, Height, (float)depth, (float)-depth);
        projMatrix.mMatrix = mProjectionMatrix;
        m_ProjectionMartrixBuff = new DRARINIXUniformStructBuffer<CoreProfileUtility.ShaderMatrix>(m_iShaderProgramHandle, projMatUniformName, projMatrix, ref currIndex);
        m_backgroundBottomColor = bottomColor;
        m_backgroundTopColor = topColor;

        m_Height = Height;
        m_Width = Width;
        m_Depth = depth;
        CreateBufferObjects();
      }
    }

    /// <summary>
    /// Releases the projection uniform buffer first, then the program through the base class, then
    /// the three buffers and the VAO.
    /// </summary>
    public override void DeleteShaders()
    {
      Dispose();
      base.DeleteShaders();
      CoreProfileUtility.DeleteBuffer(backGroundVbo);
      GL.DeleteVertexArray(backGroundVao.vaoHandle);
    }
    public void Dispose()
    {
      if (m_ProjectionMartrixBuff != null)
        m_ProjectionMartrixBuff.Dispose();
    }

    /// <summary>
    /// Compares each value with the stored one and calls UpdateVertexBufferData at most once. For
    /// example, a resize that changes only Width still rebuilds both the projection and the
    /// vertices.
    /// </summary>
    public void SetBackgroundDimensions(int Width, int Height, double Depth)
    {
      bool needUpdate = false;
      if(Width != m_Width)
      {
        m_Width = Width;
        needUpdate = true;
      }

      if(Height != m_Height)
      {
        m_Height = Height;
        needUpdate = true;
      }
      if(Depth != m_Depth)
      {
        m_Depth = Depth;
        needUpdate = true;
      }

      if(needUpdate)
        UpdateVertexBufferData();
    }
    

    /// <summary>
    /// Recomputes the projection from the current size on every call, then draws the six indexed
    /// vertices as two triangles.
    /// </summary>
    public void DrawBackGround()
    {
      ActivateShader();

      CoreProfileUtility.ShaderMatrix projMatrix = new CoreProfileUtility.ShaderMatrix(true);
      projMatrix.mMatrix = Matrix4.CreateOrthographicOffCenter(-ControlWidth, ControlWidth, -ControlHeight, ControlHeight, (float)ControlDepth, (float)-ControlDepth);
      m_ProjectionMartrixBuff.UniformData = projMatrix;
      CoreProfileUtility.DrawElements(backGroundVao);
    }

    /// <summary>
    /// The indices are simply 0..5 because the six vertices are already laid out as two separate
    /// triangles, with no shared corners.
    /// </summary>
    private void CreateBufferObjects()
    {
      List<Vector3> vertexdata = FillVertexData();
      List<Vector4> colordata = FillColorData();
      backGroundVbo.m_iPositionVboHandle = GL.GenBuffer();
      GL.BindBuffer(BufferTarget.ArrayBuffer, backGroundVbo.m_iPositionVboHandle);
      GL.BufferData(BufferTarget.ArrayBuffer, new IntPtr(vertexdata.Count * Vector3.SizeInBytes), vertexdata.ToArray(), BufferUsageHint.StaticDraw);
      backGroundVbo.m_iColorBufferID = GL.GenBuffer();
      GL.BindBuffer(BufferTarget.ArrayBuffer, backGroundVbo.m_iColorBufferID);
      GL.BufferData(BufferTarget.ArrayBuffer, new IntPtr(colordata.Count * Vector4.SizeInBytes), colordata.ToArray(), BufferUsageHint.StaticDraw);
      backGroundVbo.m_iIndexHandle = GL.GenBuffer();
      List<Int32> indices = new List<Int32> (6);
      indices.Add(0);indices.Add(1);indices.Add(2);indices.Add(3);indices.Add(4);indices.Add(5);
      GL.BindBuffer(BufferTarget.ElementArrayBuffer, backGroundVbo.m_iIndexHandle);
      GL.BufferData(BufferTarget.ElementArrayBuffer, new IntPtr(sizeof(Int32) * indices.Count), indices.ToArray(), BufferUsageHint.StaticDraw);

      backGroundVbo.bufferElementType = CoreProfileUtility.BufferDataType.Triangles;
      backGroundVao = CoreProfileUtility.CreateVAO(backGroundVbo);
      backGroundVao.indicesCount = indices.Count;
      CoreProfileUtility.UnBindBuffers();

    }

    private void UpdateColorBuffer()
    {
      // GL buffer names start at 1, so an ID of zero means CreateBufferObjects has not run, for
      // example after a failed link.
      if (backGroundVbo.m_iColorBufferID < 1) return;     //No buffer to update
      List<Vector4> colordata = FillColorData();
      GL.BindBuffer(BufferTarget.ArrayBuffer, backGroundVbo.m_iColorBufferID);
      GL.BufferData(BufferTarget.ArrayBuffer, new IntPtr(colordata.Count * Vector4.SizeInBytes), colordata.ToArray(), BufferUsageHint.StaticDraw);
      CoreProfileUtility.UnBindBuffers();
    }

    /// <summary>
    /// Uploads new position data to the existing position buffer; the index buffer is uploaded
    /// again with the same 0..5 values.
    /// </summary>
    private void UpdateBufferObjects()
    {
      List<Vector3> vertexdata = FillVertexData();
      
      GL.BindBuffer(BufferTarget.ArrayBuffer, backGroundVbo.m_iPositionVboHandle);
      GL.BufferData(BufferTarget.ArrayBuffer, new IntPtr(vertexdata.Count * Vector3.SizeInBytes), vertexdata.ToArray(), BufferUsageHint.StaticDraw);

      List<Int32> indices = new List<Int32>(6);
      indices.Add(0); indices.Add(1); indices.Add(2); indices.Add(3); indices.Add(4); indices.Add(5);
      GL.BindBuffer(BufferTarget.ElementArrayBuffer, backGroundVbo.m_iIndexHandle);
      GL.BufferData(BufferTarget.ElementArrayBuffer, new IntPtr(sizeof(Int32) * indices.Count), indices.ToArray(), BufferUsageHint.StaticDraw);

      CoreProfileUtility.UnBindBuffers();
    }

    /// <summary>
    /// Triangle one is bottom-left, bottom-right, top-left; triangle two is top-right, top-left,
    /// bottom-right. FillColorData must follow this same order.
    /// </summary>
    private List<Vector3> FillVertexData()
    {
      
      List<Vector3> retvalue = new List<Vector3>(6);
      retvalue.Add(new Vector3(-m_Width, -m_Height, 0));
      retvalue.Add(new Vector3(m_Width, -m_Height, 0));
      retvalue.Add(new Vector3(-m_Width, m_Height, 0));
      retvalue.Add(new Vector3(m_Width, m_Height, 0));
      retvalue.Add(new Vector3(-m_Width, m_Height, 0));
      retvalue.Add(new Vector3(m_Width, -m_Height, 0));
      return retvalue;
    }

    /// <summary>
    /// Colours follow the vertex heights: the bottom vertices (0, 1 and 5) get BottomColor and the
    /// top vertices (2, 3 and 4) get TopColor, so interpolation yields a vertical gradient.
    /// Channels are scaled to 0..1, so R 128 becomes about 0.502; alpha is always 1.
    /// </summary>
    private List<Vector4> FillColorData()
    {
      List<Vector4> retvalue = new List<Vector4>(6);

      retvalue.Add(new Vector4((float)BottomColor.R / 255.0f, (float)BottomColor.G / 255.0f, (float)BottomColor.B / 255.0f, 1.0f));
      retvalue.Add(new Vector4((float)BottomColor.R / 255.0f, (float)BottomColor.G / 255.0f, (float)BottomColor.B / 255.0f, 1.0f));
      retvalue.Add(new Vector4((float)TopColor.R / 255.0f, (float)TopColor.G / 255.0f, (float)TopColor.B / 255.0f, 1.0f));
      retvalue.Add(new Vector4((float)TopColor.R / 255.0f, (float)TopColor.G / 255.0f, (float)TopColor.B / 255.0f, 1.0f));
      retvalue.Add(new Vector4((float)TopColor.R / 255.0f, (float)TopColor.G / 255.0f, (float)TopColor.B / 255.0f, 1.0f));
      retvalue.Add(new Vector4((float)BottomColor.R / 255.0f, (float)BottomColor.G / 255.0f, (float)BottomColor.B / 255.0f, 1.0f));
      return retvalue;
    }
    
    private void UpdateVertexBufferData()
    {
      CoreProfileUtility.UnBindBuffers();
      CoreProfileUtility.ShaderMatrix projMatrix = new CoreProfileUtility.ShaderMatrix(true);
      projMatrix.mMatrix = Matrix4.CreateOrthographicOffCenter(-ControlWidth, ControlWidth, -ControlHeight, ControlHeight, (float)ControlDepth, (float)-ControlDepth);
      // Relies on the uniform buffer created by the constructor.
      m_ProjectionMartrixBuff.UniformData = projMatrix;
      UpdateBufferObjects();
    }

  }
}
