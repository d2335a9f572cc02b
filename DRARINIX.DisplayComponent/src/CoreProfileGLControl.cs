/*
 * Hosts an OpenTK forward-compatible OpenGL context in a WinForms control and draws a CAD scene
 * through shader programs that share uniform buffer objects (UBOs). CreateContext builds the
 * context, then SetUpGL sets GL state and creates the UBOs and shaders. Each paint draws the
 * background, then the coordinate-system dice, then Draw3D. Draw3D uploads matrices, draws the
 * section cap, isolated and regular geometry, section-plane graphics, selection and highlight
 * overlays, and display nodes. View tools only change m_ViewportData and ModelViewMatrix and then
 * refresh; the matrix setters flag the UBO upload for the next frame. Picking redraws with picking
 * shaders and reads hits back, and nodes without core-profile support fall back to immediate mode.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;
using OpenTK;
using OpenTK.Platform;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using DRARINIX.DisplayUtility;
using DRARINIX.MathUtil;
using Infragistics.Shared;
using Infragistics.Win.UltraWinToolbars;
using System.IO;
using DRARINIX.CoreProfileDisplayUtility;
using static DRARINIX.CoreProfileDisplayUtility.CoreProfileUtility;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MelveTor;
using System.Web.UI;
using DRARINIX.LorlaLio;
using UnifiedInterop;

namespace DRARINIX.DisplayComponent
{
/// <summary>
/// Represents a user <see cref="System.Windows.Forms.Control"/> that contains an OpenGL surface
/// and provides update/render notifications.
/// </summary>
public class CoreProfileGLControl : OpenGlDisplayControl, IDisplayControlBase, ICADDisplayControlBase, ICoreProfileDisplayControl
{
    #region Public  Methods

    /// <summary>
    /// Constructs a new instance with the default GraphicsMode.
    /// </summary>
    public CoreProfileGLControl()
        : this(OpenTK.Graphics.GraphicsMode.Default)
    {
    }

    /// <summary>
    /// Constructs a new instance with the specified GraphicsMode.
    /// <param name="mode">
    /// A System.Drawing.Graphics mode that embodies desirable capabilities of the new
    /// GLControl instance.
    /// </param> 
    /// </summary>
    public CoreProfileGLControl(OpenTK.Graphics.GraphicsMode mode)
        : this(mode, OpenTK.Graphics.GraphicsContextFlags.ForwardCompatible)
    {
    }

    #endregion
    
    #region Public  Members

    #region CurrentPlane

    /// <summary>
    /// Plane type for which the section arrow was last set up. DrawSectionArrow compares it with
    /// the incoming plane's type to decide whether to call CreateSectionArrowList.
    /// ClearSectionArrow resets it to None, so the next plane takes that path again.
    /// </summary>
    DRARINIX.EnSuiteUIUtility.ClipPlane.PlaneType currentPlane= EnSuiteUIUtility.ClipPlane.PlaneType.None;

    #endregion

    #region Constructors

    /// <summary>
    /// Constructs a new instance with the specified GraphicsMode and GraphicsContextFlags.
    /// <param name="modeArg">
    /// A System.Drawing.Graphics mode that embodies desirable capabilities of the new
    /// GLControl instance.
    /// </param> 
    /// <param name="flags">
    /// Creation flags for the underlying OpenGL context.
    /// </param>
    /// </summary>
    public CoreProfileGLControl(OpenTK.Graphics.GraphicsMode modeArg, OpenTK.Graphics.GraphicsContextFlags flags)
    {
        // The mode is checked first because its ColorFormat and Depth are read just below.
        if (modeArg == null)
            throw new ArgumentNullException("mode");

        // Keeps the caller's colour format and depth but asks for 8 stencil bits and no
        // multisampling; the arguments are colour, depth, stencil and samples. The stencil bits
        // are what DrawSectionCap counts into when it builds the cap mask.
        GraphicsMode modeGrphics=new GraphicsMode(modeArg.ColorFormat, modeArg.Depth, 8, 0);

        // Selects OpenTK's native platform backend. This runs here, before CreateContext asks the
        // factory for a platform control and context.
        Toolkit.Init(new ToolkitOptions
        {
            Backend = PlatformBackend.PreferNative
        });

        // Opaque, UserPaint and AllPaintingInWmPaint stop WinForms from erasing the background
        // with GDI and confine painting to WM_PAINT, so nothing overwrites the GL frame between
        // swaps. WinForms double buffering is off; frames are presented by the GL context in
        // SwapBuffers instead.
        SetStyle(ControlStyles.Opaque, true);
        SetStyle(ControlStyles.UserPaint, true);
        SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        DoubleBuffered = false;

        // The adjusted mode and the context flags are only stored here. CreateContext passes the
        // mode to GLControlFactory and the flags to the context creation call.
        this.format = modeGrphics;
        this.flags = flags;


        // DesignMode is not yet reliable inside a constructor, so the license manager's usage mode
        // is checked too. When design_mode is set, CreateContext uses DummyGLControl and skips
        // loading GL entry points.
        design_mode = DesignMode || LicenseManager.UsageMode == LicenseUsageMode.Designtime;

        InitializeComponent();

        // Runs the override below after the base setup; it puts ZoomAreaCoreProfile in place of
        // the inherited zoom-area operation.
        InitializeUI();
    }

    #endregion

    #region Private members

    /// <summary>
    /// Has three states. It is -1 until BeginDrawSetUpImmediateMode first runs, and that first run
    /// also enables lighting and sets up the lights. It is 1 while inside a Begin/End bracket, so a
    /// nested Begin returns at once, and 0 after EndDrawSetUpImmediateMode. IsImmediateModelSetUp
    /// reports only state 1.
    /// </summary>
    int m_bIsImmediateModelSetUp = -1;
    /// <summary>
    /// VBOs made by CreateClipPlaneVAO. They are kept here because that method returns only the
    /// VAOs, and DrawClipPlane deletes them right after drawing.
    /// </summary>
    private List<VboDetails> m_ClipPlaneVboCollection;
    /// <summary>
    /// Maps a GL buffer object id (GLOBJECTID) to the node ids drawn from that buffer.
    /// AddToIsolateNodesList fills it, and RenderIsolatedEntities hands it to DrawNodes.
    /// </summary>
    private Dictionary<int, List<int>> m_IsolateNodes = new Dictionary<int, List<int>>();

    #region GLControl methods

    /// <summary>
    /// Fills the line-property, MVP and line-colour UBOs that the edge and line programs read.
    /// DrawDottedLine passes true for a stippled line and DrawClipBorder passes false for a solid
    /// one. LineshaderSettingsOff resets the property and colour UBOs afterwards.
    /// </summary>
    private void LineshaderSettingsOn(bool considerStipple)
    {
        LineProperties LinePropObj = new LineProperties(1.5);
        // Stippled lines use factor 2 with pattern 0xAAAA, which sets every other bit of the
        // 16-bit pattern. Solid lines use factor 1 with 0xFFFF, which sets all sixteen bits, and
        // turn the stipple flag off.
        if (considerStipple)
        {
            LinePropObj.Factor=2;
            LinePropObj.bConsiderStipple = true;
            LinePropObj.Pattern=0xAAAA;
        }
        else
        {
            LinePropObj.Factor=1;
            LinePropObj.bConsiderStipple = false;
            LinePropObj.Pattern=0xFFFF;

        }
        m_UBOCollection.m_LinePropUBO.UniformData = LinePropObj;
   
        // OpenTK multiplies row vectors, so in translation * ModelView * Projection the left
        // factor acts first. Points are shifted so the view centre sits at the origin, then
        // rotated, then projected; with centX = 10, a point at x = 10 lands on the origin before
        // rotation. UpdateMatrixBuffers, the clip-plane drawing methods and UpdateClipUBO build
        // their MVP the same way.
        Matrix4 centerTrance = Matrix4.CreateTranslation((float)-m_ViewportData.centX, (float)-m_ViewportData.centY, (float)-m_ViewportData.centZ);

        ShaderMatrix mVPMatrix = new ShaderMatrix(centerTrance*ModelViewMatrix*ProjectionMatrix);
        m_UBOCollection.m_MVPTransMatUBO.UniformData = mVPMatrix;

        GLVector4 LineColor=new GLVector4(true);
        ClipPlane lastAppliedClip = (ClipPlane)m_ClipInfoFromTool[0];
        // While UpdateClipInfoData has switched clipping on, the line colour is set to the same
        // RGBA as the clip border vertices. Otherwise it keeps the value GLVector4(true) was
        // constructed with.
        if (m_ClipPlaneInfo.mEnableClipping == 1.0f)
            LineColor.mVector = new Vector4(1, 0.67f, 0.02f, 0.75f);

        m_UBOCollection.m_LineColorUBO.UniformData = LineColor;            
    }

    /// <summary>
    /// Puts a default-constructed colour and a property object built with 1 back into the line
    /// UBOs, so lines drawn later do not inherit the stipple or colour. The MVP UBO keeps the value
    /// LineshaderSettingsOn wrote.
    /// </summary>
    private void LineshaderSettingsOff()
    {
        LineProperties LinePropObj = new LineProperties(1);
        GLVector4 LineColor=new GLVector4();
        LineProperties OldLinePropObj = new LineProperties(1);
        m_UBOCollection.m_LineColorUBO.UniformData =LineColor ;
        m_UBOCollection.m_LinePropUBO.UniformData = LinePropObj;
    }

    /// <summary>
    /// Draw DottedLine    
    /// </summary>
    private void DrawDottedLine(ref Vector3 startPoint, ref Vector3 endPoint)
    {
        ClipPlane lastAppliedClip = (ClipPlane)m_ClipInfoFromTool[0];
      
        // Builds a two-vertex line strip from scratch on every call and draws it with the edge
        // program, stippled settings and blending. The VBO and VAO are deleted before returning,
        // so nothing is kept between frames. DrawClipPlane calls this twice per frame, once for
        // each centre line of the plane.
        List<VboDetails> vboCollection = new List<VboDetails>();
        List<VertexData> Vertices = new List<VertexData>();

        // Both vertices carry a zero normal, the clip-line RGBA with alpha 0.75, and the
        // EdgeLineStrip element type with no strip reset. CreateVBOs receives these together with
        // the positions.
        VertexData VertexData0 = new VertexData();
        VertexData0.Position = startPoint;
        VertexData0.Normal = Vector3.Zero;
        VertexData0.Color = new Vector4(1, 0.67f, 0.02f, 0.75f);
        VertexData0.bufferElementType = BufferDataType.EdgeLineStrip;
        VertexData0.bIsStripResetObj = false;
        Vertices.Add(VertexData0);

        VertexData VertexData1 = new VertexData();
        VertexData1.Position = endPoint;
        VertexData1.Normal = Vector3.Zero;
        VertexData1.Color = new Vector4(1, 0.67f, 0.02f, 0.75f);
        VertexData1.bufferElementType = BufferDataType.EdgeLineStrip;
        VertexData1.bIsStripResetObj = false;
        Vertices.Add(VertexData1);



        // CreateVBOs fills vboCollection from the vertex list. The list is then cleared, and only
        // the first VBO is wrapped in a VAO and drawn.
        CoreProfileUtility.CreateVBOs(ref Vertices, ref vboCollection);
        Vertices.Clear();
        VaoDetails vaoCollection = CoreProfileUtility.CreateVAO(vboCollection[0]);

        //shader Activate
        ((m_ShaderList[ShaderProgramCategory.EDGE] as DRARINIXDisplayEdgeShader) as DRARINIXShaderProgram).ActivateProgram();

        // Bind VAO
        GL.BindVertexArray(vaoCollection.vaoHandle);

        // The line UBO values are written after the program and VAO are bound and before
        // DrawElements. The draw therefore sees the stippled pattern and the centre-translated
        // MVP.
        LineshaderSettingsOn(true);
        //Enable Blending
        CoreProfileUtility.BlendSettingsOn();

        //draw Edge
        CoreProfileUtility.DrawElements(vaoCollection);
        // The temporary buffers are deleted right after the draw call, and the blend and line
        // settings are then restored for later draws.
        CoreProfileUtility.DeleteBuffer(vboCollection);
        CoreProfileUtility.DeleteVertexArray(new List<VaoDetails> { vaoCollection });

        //disable blending 
        CoreProfileUtility.BlendSettingsOff();

        LineshaderSettingsOff();
    }

    /// <summary>
    /// Draws the X and Y labels with arrows across the current section plane, using GlUtility's
    /// immediate-mode text. One label goes along the bottom-to-top middle line and one along the
    /// left-to-right middle line. It runs inside the legacy matrix state that
    /// DrawClipPlaneArrowsImmediateMode sets up.
    /// </summary>
    private void DrawClipPlaneArrowDirs()
    {
        // Nothing is drawn without a clip plane; the first list entry is the plane currently
        // applied.
        if (m_ClipInfoFromTool.Count < 1)
            return;
        GlUtility.GlSettingsON();

        ClipPlane lastAppliedClip = (ClipPlane)m_ClipInfoFromTool[0];
       

        // Top-middle minus bottom-middle gives the plane's vertical extent. If the two points
        // coincide, the plane is degenerate and no arrows are drawn.
        EsVector AbsZDir = (lastAppliedClip.m_ClipPlaneTopMiddle - lastAppliedClip.m_ClipPlaneBottomMiddle);
        if (AbsZDir.IsZeroVector())
            return;
        AbsZDir.Normalize();

        EsVector ZDir = AbsZDir.GetReversedVector();
        if (ZDir.IsZeroVector())
            return;

        EsVector VerticalDir = (lastAppliedClip.m_ClipPlaneRightMiddle -
           lastAppliedClip.m_ClipPlaneLeftMiddle);
        VerticalDir.Normalize();
       
        EsVector HorizontalDir = VerticalDir.GetReversedVector();
        double oldWidth = 0;
        // GlUtility's 3D text width is global, so the current value is saved here and restored at
        // the end. Only a positive m_TextSize on the plane changes it for these labels; otherwise
        // the existing size is used.
        oldWidth = GlUtility.GL3DTextWidth;

        double size = 13.0;
        if (lastAppliedClip.m_TextSize > 0)
        {
            size = lastAppliedClip.m_TextSize;
            GlUtility.SetGlTextSize(size);
        }        

        string text = "X";
        string textY = "Y";
       
        float[] Red = { 1.0f, 0.0f, 0.0f, 1.0f };
        float[] Green = { 0.0f, 1.0f, 0.0f, 1.0f };
        
        // Labels and colours are passed by reference, so GetDirectionText may replace the defaults
        // before they are drawn.
        GetDirectionText(ref text, ref textY, ref Red, ref Green);

        // Whichever middle line is parallel to the plane's X direction gets the red X label, and
        // the other one gets the green Y label. For example, with m_ClipPlaneXDir along (1,0,0), a
        // top-to-bottom line along (0,1,0) is labelled Y and a left-to-right line along (1,0,0) is
        // labelled X.
        if (MathUtility.IsParallel(ZDir, lastAppliedClip.m_ClipPlaneXDir))
        {
            DrawSectionPlaneTextArrows(lastAppliedClip.m_ClipPlaneBottomMiddle, lastAppliedClip.m_ClipPlaneTopMiddle,
                                       ZDir, AbsZDir, text, Red);
        }
        else
        {
            DrawSectionPlaneTextArrows(lastAppliedClip.m_ClipPlaneBottomMiddle, lastAppliedClip.m_ClipPlaneTopMiddle,
                                       ZDir, AbsZDir, textY, Green);
        }

        if (MathUtility.IsParallel(HorizontalDir, lastAppliedClip.m_ClipPlaneXDir))
        {
            DrawSectionPlaneTextArrows(lastAppliedClip.m_ClipPlaneLeftMiddle, lastAppliedClip.m_ClipPlaneRightMiddle,
                                        HorizontalDir, VerticalDir, text, Red);
        }
        else
        {
            DrawSectionPlaneTextArrows(lastAppliedClip.m_ClipPlaneLeftMiddle, lastAppliedClip.m_ClipPlaneRightMiddle,
                                        HorizontalDir, VerticalDir, textY, Green);
        }

        // Restores the saved text width and the GL settings switched on at the start.
        GlUtility.SetGlTextSize(oldWidth);
        GlUtility.GLSettingsOFF();

    }

    private void DrawClipBorder()
    {
        // Draws the plane's outline as a closed line strip through its four m_ClipPlan* corners.
        // It requires m_ClipInfoFromTool to hold at least one entry. Within this class,
        // DrawClipPlane, its only caller, is reached from DrawSectionEntities only after that
        // count check.
        ClipPlane lastAppliedClip = (ClipPlane)m_ClipInfoFromTool[0];
           
        List<VboDetails> vboCollection = new List<VboDetails>();
        List<VertexData> vertices = new List<VertexData>();


        ((ICCEShader)(m_ShaderList[ShaderProgramCategory.CC_DISPLAYLINE_SHADERPROGRAM] as DRARINIXColorLineShader)).ActivateProgram();
        // Solid-line settings: pattern 0xFFFF with stippling off, with the MVP and colour UBOs
        // filled.
        LineshaderSettingsOn(false);

        // The corners go top-left, bottom-left, bottom-right, top-right, and each vertex carries
        // the plane normal and the clip-line RGBA.
        VertexData VertexData0 = new VertexData();
        VertexData0.Position=new Vector3((float)lastAppliedClip.m_ClipPlanTopLeft[0], (float)lastAppliedClip.m_ClipPlanTopLeft[1], (float)lastAppliedClip.m_ClipPlanTopLeft[2]);
        VertexData0.Normal=new Vector3((float)lastAppliedClip.m_PlaneNormal[0], (float)lastAppliedClip.m_PlaneNormal[1], (float)lastAppliedClip.m_PlaneNormal[2]);
        VertexData0.Color = new Vector4(1, 0.67f, 0.02f, 0.75f);
        VertexData0.bufferElementType = BufferDataType.EdgeLineStrip;
        VertexData0.bIsStripResetObj=false;
            
        vertices.Add(VertexData0);

        VertexData VertexData1 = new VertexData();
        VertexData1.Position=new Vector3((float)lastAppliedClip.m_ClipPlanBottomLeft[0], (float)lastAppliedClip.m_ClipPlanBottomLeft[1], (float)lastAppliedClip.m_ClipPlanBottomLeft[2]);
        VertexData1.Normal=new Vector3((float)lastAppliedClip.m_PlaneNormal[0], (float)lastAppliedClip.m_PlaneNormal[1], (float)lastAppliedClip.m_PlaneNormal[2]);
        VertexData1.Color = new Vector4(1, 0.67f, 0.02f, 0.75f);
        VertexData1.bufferElementType = BufferDataType.EdgeLineStrip;
        VertexData1.bIsStripResetObj=false;
        vertices.Add(VertexData1);

        VertexData VertexData2 = new VertexData();
        VertexData2.Position=new Vector3((float)lastAppliedClip.m_ClipPlanBottomRight[0], (float)lastAppliedClip.m_ClipPlanBottomRight[1], (float)lastAppliedClip.m_ClipPlanBottomRight[2]);
        VertexData2.Normal=new Vector3((float)lastAppliedClip.m_PlaneNormal[0], (float)lastAppliedClip.m_PlaneNormal[1], (float)lastAppliedClip.m_PlaneNormal[2]);
        VertexData2.Color = new Vector4(1, 0.67f, 0.02f, 0.75f);
        VertexData2.bufferElementType = BufferDataType.EdgeLineStrip;
        VertexData2.bIsStripResetObj=false;
        vertices.Add(VertexData2);

        VertexData VertexData3 = new VertexData();
        VertexData3.Position=new Vector3((float)lastAppliedClip.m_ClipPlanTopRight[0], (float)lastAppliedClip.m_ClipPlanTopRight[1], (float)lastAppliedClip.m_ClipPlanTopRight[2]);
        VertexData3.Normal=new Vector3((float)lastAppliedClip.m_PlaneNormal[0], (float)lastAppliedClip.m_PlaneNormal[1], (float)lastAppliedClip.m_PlaneNormal[2]);
        VertexData3.Color = new Vector4(1, 0.67f, 0.02f, 0.75f);
        VertexData3.bufferElementType = BufferDataType.EdgeLineStrip;
        VertexData3.bIsStripResetObj=false;
        vertices.Add(VertexData3);

        // Top-left again, so the five-point strip closes the rectangle.
        VertexData VertexData4 = new VertexData();
        VertexData4.Position=new Vector3((float)lastAppliedClip.m_ClipPlanTopLeft[0], (float)lastAppliedClip.m_ClipPlanTopLeft[1], (float)lastAppliedClip.m_ClipPlanTopLeft[2]);
        VertexData4.Normal=new Vector3((float)lastAppliedClip.m_PlaneNormal[0], (float)lastAppliedClip.m_PlaneNormal[1], (float)lastAppliedClip.m_PlaneNormal[2]);
        VertexData4.Color = new Vector4(1, 0.67f, 0.02f, 0.75f);
        VertexData4.bufferElementType = BufferDataType.EdgeLineStrip;
        VertexData4.bIsStripResetObj=false;
        vertices.Add(VertexData4);

        CoreProfileUtility.CreateVBOs(ref vertices, ref vboCollection);
        vertices.Clear();
        VaoDetails vaoCollection = CoreProfileUtility.CreateVAO(vboCollection[0]);

        //FOR EDGE DISPLAY
        // Enable shader program
        ((m_ShaderList[ShaderProgramCategory.EDGE] as DRARINIXDisplayEdgeShader) as DRARINIXShaderProgram).ActivateProgram();
        // Bind VAO
        GL.BindVertexArray(vaoCollection.vaoHandle);
        // Border lines are drawn 1.5 pixels wide, and the width is set back to 1 after the draw.
        GL.LineWidth(1.5f);
        // The MVP UBO is written again right before DrawElements, after the edge program is
        // active, with the centre translation applied first.
        Matrix4 currentModelViewTranslation = Matrix4.CreateTranslation((float)-m_ViewportData.centX, (float)-m_ViewportData.centY, (float)-m_ViewportData.centZ);

        ShaderMatrix mVPMatrix = new ShaderMatrix(currentModelViewTranslation * ModelViewMatrix * ProjectionMatrix);
        m_UBOCollection.m_MVPTransMatUBO.UniformData = mVPMatrix;
               
        CoreProfileUtility.DrawElements(vaoCollection);
     
        GL.LineWidth(1);
        LineshaderSettingsOff();
        // The VBO and VAO are built for this frame only and are released here.
        CoreProfileUtility.DeleteBuffer(vboCollection);
        CoreProfileUtility.DeleteVertexArray(new List<VaoDetails> { vaoCollection });
       
    }
    #endregion

    #region CoreProfile changes for Section Plane display

    /// <param name="VaoCollection"></param>
    private void DrawClipPlaneVao(List<VaoDetails> VaoCollection)
    {  
        // Expects the list from CreateClipPlaneVAO and draws only its first VAO. Blending is on so
        // the fill's alpha of 0.15 leaves the model visible through the plane.
        GL.BindVertexArray(VaoCollection[0].vaoHandle);            
        CoreProfileUtility.BlendSettingsOn();

        Matrix4 currentModelViewTranslation = Matrix4.CreateTranslation((float)-m_ViewportData.centX, (float)-m_ViewportData.centY, (float)-m_ViewportData.centZ);

        DRARINIXDisplayFaceShader m_FaceShader = m_ShaderList[ShaderProgramCategory.FACE] as DRARINIXDisplayFaceShader;
        (m_FaceShader as DRARINIXShaderProgram).ActivateProgram();
        // Replaces the m_MVPMatrix that DrawClipPlane loaded into this program. m_MVPMatrix lacks
        // the view-centre translation that UpdateMatrixBuffers applies to the model, and the plane
        // must line up with the model.
        m_FaceShader.UpdateMatrixBuffer(currentModelViewTranslation * ModelViewMatrix * ProjectionMatrix);
        m_FaceShader.BindUniformBuffers();
        CoreProfileUtility.DrawElements(VaoCollection[0]);    
        CoreProfileUtility.BlendSettingsOff();

    }

    /// <summary>
    /// Builds the translucent plane fill as a four-vertex triangle strip in the order top-left,
    /// bottom-left, top-right, bottom-right. This yields the triangles (TL, BL, TR) and (BL, TR,
    /// BR), which cover the rectangle. The VAOs are returned and the VBOs are kept in
    /// m_ClipPlaneVboCollection; the caller must delete both.
    /// </summary>
    private List<VaoDetails> CreateClipPlaneVAO()
    {
        ClipPlane lastAppliedClip = (ClipPlane)m_ClipInfoFromTool[0];
        
        List<VaoDetails> VaoCollection = new List<VaoDetails>();
        List<VboDetails> vboCollection = new List<VboDetails>();
        List<VertexData> vertices = new List<VertexData>();

        VertexData VertexData0 = new VertexData();
        VertexData0.Position = new Vector3((float)lastAppliedClip.m_ClipPlanTopLeft[0], (float)lastAppliedClip.m_ClipPlanTopLeft[1], (float)lastAppliedClip.m_ClipPlanTopLeft[2]);
        VertexData0.Normal = new Vector3((float)lastAppliedClip.m_PlaneNormal[0], (float)lastAppliedClip.m_PlaneNormal[1], (float)lastAppliedClip.m_PlaneNormal[2]);
        VertexData0.Color = new Vector4(1, 0.67f, 0.02f, 0.15f);
        VertexData0.bufferElementType = BufferDataType.TriStrip;
        VertexData0.bIsStripResetObj = false;
        vertices.Add(VertexData0);

        VertexData VertexData1 = new VertexData();
        VertexData1.Position = new Vector3((float)lastAppliedClip.m_ClipPlanBottomLeft[0], (float)lastAppliedClip.m_ClipPlanBottomLeft[1], (float)lastAppliedClip.m_ClipPlanBottomLeft[2]);
        VertexData1.Normal = new Vector3((float)lastAppliedClip.m_PlaneNormal[0], (float)lastAppliedClip.m_PlaneNormal[1], (float)lastAppliedClip.m_PlaneNormal[2]);
        VertexData1.Color = new Vector4(1, 0.67f, 0.02f, 0.15f);
        VertexData1.bufferElementType = BufferDataType.TriStrip;
        VertexData1.bIsStripResetObj = false;
        vertices.Add(VertexData1);

        VertexData VertexData2 = new VertexData();
        VertexData2.Position = new Vector3((float)lastAppliedClip.m_ClipPlanTopRight[0], (float)lastAppliedClip.m_ClipPlanTopRight[1], (float)lastAppliedClip.m_ClipPlanTopRight[2]);
        VertexData2.Normal = new Vector3((float)lastAppliedClip.m_PlaneNormal[0], (float)lastAppliedClip.m_PlaneNormal[1], (float)lastAppliedClip.m_PlaneNormal[2]);
        VertexData2.Color = new Vector4(1, 0.67f, 0.02f, 0.15f);
        VertexData2.bufferElementType = BufferDataType.TriStrip;
        VertexData2.bIsStripResetObj = false;
        vertices.Add(VertexData2);

        VertexData VertexData3 = new VertexData();
        VertexData3.Position = new Vector3((float)lastAppliedClip.m_ClipPlanBottomRight[0], (float)lastAppliedClip.m_ClipPlanBottomRight[1], (float)lastAppliedClip.m_ClipPlanBottomRight[2]);
        VertexData3.Normal = new Vector3((float)lastAppliedClip.m_PlaneNormal[0], (float)lastAppliedClip.m_PlaneNormal[1], (float)lastAppliedClip.m_PlaneNormal[2]);
        VertexData3.Color = new Vector4(1, 0.67f, 0.02f, 0.15f);
        VertexData3.bufferElementType = BufferDataType.TriStrip;
        VertexData3.bIsStripResetObj = false;
        vertices.Add(VertexData3);

        CoreProfileUtility.CreateVBOs(ref vertices, ref vboCollection);
        vertices.Clear();
        VaoCollection = new List<VaoDetails>();
        // CreateVAOs fills a fresh list from the VBOs, and DrawClipPlaneVao later draws only its
        // first entry.
        CoreProfileUtility.CreateVAOs(vboCollection, ref VaoCollection);

        m_ClipPlaneVboCollection = vboCollection;
        return VaoCollection;
    }

    #endregion

    /// <summary>
    /// Draws the clip plane direction arrows in immediate mode.
    /// </summary>
    private void DrawClipPlaneArrowsImmediateMode()
    {
        //Unbind shader 
        GL.UseProgram(0);
        // The program is unbound first because the immediate-mode text calls need the
        // fixed-function pipeline. SetViewVolumeImmediateMode then loads the same orthographic
        // projection and model view into the legacy matrix stacks.
        SetViewVolumeImmediateMode();

        // The view-centre translation is pushed onto the model-view stack and popped after the
        // arrows, so it does not accumulate across frames.
        GL.PushMatrix();

        GL.Translate(-m_ViewportData.centX,
                     -m_ViewportData.centY,
                     -m_ViewportData.centZ
                    );
        // With lighting scheme 2, filled polygons get the polygon offset (-1, -1), as in Draw3D
        // and BeginDrawSetUpImmediateMode.
        if (LoadSettings.m_LoadSettings.displayQuality.lightingScheme == 2)
        {
            GL.Enable(EnableCap.PolygonOffsetFill);
            GL.PolygonOffset(-1.0f, -1.0f);
        }
        DrawClipPlaneArrowDirs();
        GL.PopMatrix();
    }

    /// <param name="planeInfo"></param>
    private void DrawSectionArrow(ClipPlane planeInfo)
    {
        // The arrow is placed at the plane's point and oriented by its normal plus two unit edge
        // directions: top-left to bottom-left and top-left to top-right.
        double[] location = planeInfo.m_PointOnPlane;
        double[] orientation = planeInfo.m_PlaneNormal;
        double[] refDirection1 = new double[3];

        Vector.FindUnitVector(planeInfo.m_TopLeft, planeInfo.m_BottomLeft, refDirection1);

        double[] refDirection2 = new double[3];
        Vector.FindUnitVector(planeInfo.m_TopLeft, planeInfo.m_TopRight, refDirection2);

        // A change of plane type calls CreateSectionArrowList, which builds an arrow only when
        // none exists. An existing arrow is kept and just moved by the call at the end.
        if (currentPlane != planeInfo.m_PlaneType)
        {
            currentPlane = planeInfo.m_PlaneType;
            CreateSectionArrowList(location, orientation, refDirection1, refDirection2);
        }

        // For planes of type None, the arrow is removed when the normal is all zero and is
        // otherwise created if missing.
        if (currentPlane == EnSuiteUIUtility.ClipPlane.PlaneType.None)
        {
            if (planeInfo.m_PlaneNormal[0] == 0 && planeInfo.m_PlaneNormal[1] == 0 && planeInfo.m_PlaneNormal[2] == 0)
            {
                ClearSectionArrow();
            }
            else
            {
                CreateSectionArrowList(location, orientation, refDirection1, refDirection2);
            }
        }
        // Runs on every call, so the arrow follows the plane as it moves.
        SetDraggerArrowTransMatrix(location, orientation, refDirection1, refDirection2);                     
    }

    /// <summary>
    /// Creates the section-arrow PMI node once and registers it for display; later calls do nothing
    /// while m_pmiSectionArrow is set. The node is linked both ways with a new PMIItemObject,
    /// tagged SectionArrow so DrawSectionPlaneEntities and DrawDisplayNodesForPick can find it, and
    /// hidden. Its transform is set before the display item and instanced GL data are created. It
    /// then joins the first root node of the document tree and m_DisplayNodes, and
    /// ClearSectionArrow undoes each step.
    /// </summary>
    private void CreateSectionArrowList(double[] draggerLocation, double[] draggerDirection, double[] refDirection1, double[] refDirection2)
    {
        if (m_pmiSectionArrow == null)
        {
            m_pmiSectionArrow = new PMIItemNode();

            PMIItemObject Object = new PMIItemObject();
            m_pmiSectionArrow.OriginalDataObject = Object;
                        
            Object.TreeNodes.Add(m_pmiSectionArrow);
            
            m_pmiSectionArrow.SetEsDataSubtype(UnifiedInterop.ESDATASUBTYPE.SectionArrow);
            m_pmiSectionArrow.Visible = false;

            SetDraggerArrowTransMatrix(draggerLocation, draggerDirection, refDirection1, refDirection2);

            m_pmiSectionArrow.CreateDisplayItem();
            CCEGLRenderData GLRenderDate = RenderOperationObj.DocumentGLRenderTable as CCEGLRenderData;
            // The instance GL data uses the default instance-model program and black RGBA (0, 0,
            // 0, 1); the render table is passed by reference.
            m_pmiSectionArrow.SetInstanceGLData(null, m_ShaderList, m_ShaderList[ShaderProgramCategory.SHADERCATEGORY_DEFINSTANCEMODEL], ref GLRenderDate, new float[] { 0.0f, 0.0f, 0.0f, 1.0f });
            m_pmiSectionArrow.m_MoveCompPlane = null;

            ((this.CADDOCUMENT.GetDocumentTree() as DRARINIXTree)).Nodes[0].Nodes.Add(m_pmiSectionArrow);
            this.m_DisplayNodes.Add(m_pmiSectionArrow);
        }
    }

    /// <summary>
    /// Undoes CreateSectionArrowList. The node is removed from m_DisplayNodes and the document tree
    /// if present, and a highlight containing it triggers ClearHighLightedEntities. Its data is
    /// deleted and the field is nulled, so the next CreateSectionArrowList builds a new one.
    /// currentPlane is reset to None, and the selection is cleared whenever an arrow existed.
    /// </summary>
    protected void ClearSectionArrow()
    {
        if (m_pmiSectionArrow != null)
        {
            currentPlane = EnSuiteUIUtility.ClipPlane.PlaneType.None;
            DRARINIXTree DocTree = (this.CADDOCUMENT.GetDocumentTree() as DRARINIXTree);
            if (m_DisplayNodes.Contains(m_pmiSectionArrow))
                this.m_DisplayNodes.Remove(m_pmiSectionArrow);
            if (DocTree.Nodes[0].Nodes.Contains(m_pmiSectionArrow))
                (DocTree).Nodes[0].Nodes.Remove(m_pmiSectionArrow);

            // The highlight list holds (node id, node) pairs, so a pair of the same shape is built
            // for the lookup.
            Pair a_pairData = new Pair(m_pmiSectionArrow.m_NodeID, m_pmiSectionArrow);
            if (DRARINIXPair.Contains(m_HighlightList, a_pairData))
                ClearHighLightedEntities();

            m_pmiSectionArrow.DeleteNodeData();
            m_pmiSectionArrow = null;
            ClearSelectedEntities();
        }
    }

    /// <summary>
    /// Same teardown as ClearSectionArrow, applied to the global coordinate-system cube. Because
    /// the field ends up null, the next DrawCSys call recreates the cube through
    /// CreateGlobalCSysCube.
    /// </summary>
    protected void ClearGlobalCSysCube()
    {
        if (mGlobalCSysCube != null)
        {
            DRARINIXTree DocTree = (this.CADDOCUMENT.GetDocumentTree() as DRARINIXTree);
            if (m_DisplayNodes.Contains(mGlobalCSysCube))
                this.m_DisplayNodes.Remove(mGlobalCSysCube);
            if (DocTree.Nodes[0].Nodes.Contains(mGlobalCSysCube))
                (DocTree).Nodes[0].Nodes.Remove(mGlobalCSysCube);

            Pair a_pairData = new Pair(mGlobalCSysCube.m_NodeID, mGlobalCSysCube);
            if (DRARINIXPair.Contains(m_HighlightList, a_pairData))
                ClearHighLightedEntities();

            mGlobalCSysCube.DeleteNodeData();
            mGlobalCSysCube = null;
            ClearSelectedEntities();
        }
    }


    #region Section Cap

    /// <summary>
    /// Draws the section-cap quad from the plane's m_TopLeft, m_BottomLeft, m_TopRight and
    /// m_BottomRight corners as a triangle strip. It uses the plane colour with alpha 0.15, the
    /// face program and the centre-translated MVP, then deletes its buffers. DrawSectionCap calls
    /// it twice: once with colour writes off and once through the stencil mask.
    /// </summary>
    private void DrawCapPlane()
    {
        ClipPlane lastAppliedClip = (ClipPlane)m_ClipInfoFromTool[0];
        DRARINIXDisplayFaceShader m_FaceShader = m_ShaderList[ShaderProgramCategory.FACE] as DRARINIXDisplayFaceShader;
        (m_FaceShader as DRARINIXShaderProgram).ActivateProgram();

        List<VaoDetails> VaoCollection = new List<VaoDetails>();
        List<VboDetails> vboCollection = new List<VboDetails>();
        List<VertexData> vertices = new List<VertexData>();

        VertexData VertexData0 = new VertexData();
        VertexData0.Position = new Vector3((float)lastAppliedClip.m_TopLeft[0], (float)lastAppliedClip.m_TopLeft[1], (float)lastAppliedClip.m_TopLeft[2]);
        VertexData0.Normal = new Vector3((float)lastAppliedClip.m_PlaneNormal[0], (float)lastAppliedClip.m_PlaneNormal[1], (float)lastAppliedClip.m_PlaneNormal[2]);
        VertexData0.Color = new Vector4((float)lastAppliedClip.m_PlaneColorRGB[0], (float)lastAppliedClip.m_PlaneColorRGB[1], (float)lastAppliedClip.m_PlaneColorRGB[2], 0.15f);
        VertexData0.bufferElementType = BufferDataType.TriStrip;
        VertexData0.bIsStripResetObj = false;
        vertices.Add(VertexData0);

        VertexData VertexData1 = new VertexData();
        VertexData1.Position = new Vector3((float)lastAppliedClip.m_BottomLeft[0], (float)lastAppliedClip.m_BottomLeft[1], (float)lastAppliedClip.m_BottomLeft[2]);
        VertexData1.Normal = new Vector3((float)lastAppliedClip.m_PlaneNormal[0], (float)lastAppliedClip.m_PlaneNormal[1], (float)lastAppliedClip.m_PlaneNormal[2]);
        VertexData1.Color = new Vector4((float)lastAppliedClip.m_PlaneColorRGB[0], (float)lastAppliedClip.m_PlaneColorRGB[1], (float)lastAppliedClip.m_PlaneColorRGB[2], 0.15f);
        VertexData1.bufferElementType = BufferDataType.TriStrip;
        VertexData1.bIsStripResetObj = false;
        vertices.Add(VertexData1);

        VertexData VertexData2 = new VertexData();
        VertexData2.Position = new Vector3((float)lastAppliedClip.m_TopRight[0], (float)lastAppliedClip.m_TopRight[1], (float)lastAppliedClip.m_TopRight[2]);
        VertexData2.Normal = new Vector3((float)lastAppliedClip.m_PlaneNormal[0], (float)lastAppliedClip.m_PlaneNormal[1], (float)lastAppliedClip.m_PlaneNormal[2]);
        VertexData2.Color = new Vector4((float)lastAppliedClip.m_PlaneColorRGB[0], (float)lastAppliedClip.m_PlaneColorRGB[1], (float)lastAppliedClip.m_PlaneColorRGB[2], 0.15f);
        VertexData2.bufferElementType = BufferDataType.TriStrip;
        VertexData2.bIsStripResetObj = false;
        vertices.Add(VertexData2);

        VertexData VertexData3 = new VertexData();
        VertexData3.Position = new Vector3((float)lastAppliedClip.m_BottomRight[0], (float)lastAppliedClip.m_BottomRight[1], (float)lastAppliedClip.m_BottomRight[2]);
        VertexData3.Normal = new Vector3((float)lastAppliedClip.m_PlaneNormal[0], (float)lastAppliedClip.m_PlaneNormal[1], (float)lastAppliedClip.m_PlaneNormal[2]);
        VertexData3.Color = new Vector4((float)lastAppliedClip.m_PlaneColorRGB[0], (float)lastAppliedClip.m_PlaneColorRGB[1], (float)lastAppliedClip.m_PlaneColorRGB[2], 0.15f);
        VertexData3.bufferElementType = BufferDataType.TriStrip;
        VertexData3.bIsStripResetObj = false;
        vertices.Add(VertexData3);

        CoreProfileUtility.CreateVBOs(ref vertices, ref vboCollection);
        vertices.Clear();
        VaoCollection = new List<VaoDetails>();
        CoreProfileUtility.CreateVAOs(vboCollection, ref VaoCollection);

        GL.BindVertexArray(VaoCollection[0].vaoHandle);
        Matrix4 currentModelViewTranslation = Matrix4.CreateTranslation((float)-m_ViewportData.centX, (float)-m_ViewportData.centY, (float)-m_ViewportData.centZ);

        m_FaceShader.UpdateMatrixBuffer(currentModelViewTranslation * ModelViewMatrix * ProjectionMatrix);
        
        CoreProfileUtility.DrawElements(VaoCollection[0]);
        CoreProfileUtility.DeleteBuffer(vboCollection);
        CoreProfileUtility.DeleteVertexArray(VaoCollection);
    }

    /// <summary>
    /// Draws the section cap for no enhanced lighting.
    /// </summary>
    private void DrawSectionCap()
    {
        // Runs only when a clip plane exists and asks for a cap, and uses stencil counting. The
        // cap quad is drawn into depth only; then the model is drawn twice with depth writes off,
        // front faces adding one to the stencil where they pass the depth test and back faces
        // subtracting one. Depth is then cleared and the cap is drawn in colour only where the low
        // stencil bit is 1. A pixel where one front face and no back face pass ends at 1 and is
        // capped; one of each ends at 0 and is not.
        if (m_ClipInfoFromTool.Count > 0
            && ((ClipPlane)m_ClipInfoFromTool[0]).m_bNeedSecCap)
        {
            // The render table's flag is raised for the two model passes and lowered after the cap
            // is drawn.
            RenderOperationObj.DocumentGLRenderTable.IsSectionCapDraw = true;

            // Clip distance 0 is turned off so the model passes draw the whole model rather than
            // only the kept half, and the stencil buffer starts cleared for the count.
            GL.Disable(EnableCap.ClipDistance0);
            GL.Disable(EnableCap.CullFace);
            GL.Clear(ClearBufferMask.StencilBufferBit);
            GL.Disable(EnableCap.PolygonOffsetFill);
            GL.ColorMask(false, false, false, false);
            DrawCapPlane();
            GL.DepthMask(false);
            GL.Enable(EnableCap.StencilTest);
            GL.StencilFunc(StencilFunction.Always, 1, 1);
            // The third argument is the depth-pass action, so only fragments that pass the depth
            // test change the stencil.
            GL.StencilOp(OpenTK.Graphics.OpenGL.StencilOp.Keep, OpenTK.Graphics.OpenGL.StencilOp.Keep, OpenTK.Graphics.OpenGL.StencilOp.Incr);
            GL.CullFace(CullFaceMode.Back);
            GL.Enable(EnableCap.CullFace);
            RenderOperationObj.DisplayInstancedBufferData(ShadeMode.Shaded, 0.0f, DRAWCATEGORY.CC_REGULARRENDER);
            GL.StencilOp(OpenTK.Graphics.OpenGL.StencilOp.Keep, OpenTK.Graphics.OpenGL.StencilOp.Keep, OpenTK.Graphics.OpenGL.StencilOp.Decr);
            GL.CullFace(CullFaceMode.Front);
            RenderOperationObj.DisplayInstancedBufferData(ShadeMode.Shaded, 0.0f, DRAWCATEGORY.CC_REGULARRENDER);
            GL.Disable(EnableCap.CullFace);
            GL.DepthMask(true);
            GL.Clear(ClearBufferMask.DepthBufferBit);
            GL.ColorMask(true, true, true, true);
            // StencilFunc compares (ref & mask) with (stencil & mask). With ref and mask both 1,
            // only odd counts pass, so a count of 3 also shows the cap.
            GL.StencilFunc(StencilFunction.Equal, 1, 1);
            DrawCapPlane();

            RenderOperationObj.DocumentGLRenderTable.IsSectionCapDraw = false;
            
            // Culling, polygon offset and clip distance 0 are switched back on, and the stencil
            // test off, for the drawing that follows.
            GL.CullFace(CullFaceMode.Back);
            GL.Enable(EnableCap.CullFace);
            GL.Enable(EnableCap.PolygonOffsetFill);
            GL.Disable(EnableCap.StencilTest);
            GL.Enable(EnableCap.ClipDistance0);
        }
    }

    /// <summary>
    /// True when no clip plane is applied or when the plane asks for a section cap. A clip without
    /// a cap returns false, matching DrawClipCap, which turns culling off in that case. Callers
    /// check it before enabling culling again.
    /// </summary>
    private bool IsfaceCullRequired()
    {
        if (m_ClipInfoFromTool.Count == 0)
            return true;
        if (((ClipPlane)m_ClipInfoFromTool[0]).m_bNeedSecCap)
            return true;
        return false;
    }
    #endregion

    /// <summary>
    /// Runs at the start of each 3D frame when a clip plane exists. It draws the cap if one is
    /// asked for, then turns shader clipping on for the model passes that follow.
    /// </summary>
    private void DrawClipCap(Matrix4 translationMatrix)
    {
        if (m_ClipInfoFromTool.Count < 1)
            return;
        ClipPlane lastAppliedClip = (ClipPlane)m_ClipInfoFromTool[0];
        // The cap pass switches clip distance 0 off and back on by itself, so it runs before the
        // enable below.
        DrawSectionCap();

        // Make sure this remains active always.
        GL.Enable(EnableCap.ClipDistance0);

        // Uploads the plane in clip coordinates with clipping enabled for the model draw.
        UpdateClipUBO();

        // Without section cap, face culling is switched off.
        if (!lastAppliedClip.m_bNeedSecCap)
            GL.Disable(EnableCap.CullFace);
    }

    /// <summary>
    /// Draws the section plane's visible parts in this order: translucent fill, X/Y arrow labels in
    /// immediate mode, solid border, and two stippled centre lines. Each part builds and deletes
    /// its own temporary buffers.
    /// </summary>
    protected override void DrawClipPlane()
    {    
        // The face program is activated with m_MVPMatrix and its uniform buffers are bound.
        // DrawClipPlaneVao replaces the matrix with the centre-translated one before drawing.
        DRARINIXDisplayFaceShader m_FaceShader = m_ShaderList[ShaderProgramCategory.FACE] as DRARINIXDisplayFaceShader;
        (m_FaceShader as DRARINIXShaderProgram).ActivateProgram();
        m_FaceShader.UpdateMatrixBuffer(m_MVPMatrix);
        m_FaceShader.BindUniformBuffers();          
        List<VaoDetails> VaoCollection = CreateClipPlaneVAO();
        
        DrawClipPlaneVao(VaoCollection);
        // The VBOs come back through m_ClipPlaneVboCollection, so they are deleted from there once
        // the fill is drawn.
        CoreProfileUtility.DeleteBuffer(m_ClipPlaneVboCollection);
        CoreProfileUtility.DeleteVertexArray(VaoCollection);
        DrawClipPlaneArrowsImmediateMode();

        ClipPlane lastAppliedClip = (ClipPlane)m_ClipInfoFromTool[0];
        DrawClipBorder();

        // The two dotted lines join the midpoints of opposite edges, top to bottom and left to
        // right, so they cross over the plane.
        Vector3 startPoint = new Vector3((float)lastAppliedClip.m_ClipPlaneTopMiddle.coord[0], (float)lastAppliedClip.m_ClipPlaneTopMiddle.coord[1], (float)lastAppliedClip.m_ClipPlaneTopMiddle.coord[2]);
        Vector3 endPoint = new Vector3((float)lastAppliedClip.m_ClipPlaneBottomMiddle.coord[0], (float)lastAppliedClip.m_ClipPlaneBottomMiddle.coord[1], (float)lastAppliedClip.m_ClipPlaneBottomMiddle.coord[2]);
        DrawDottedLine(ref startPoint, ref endPoint);

        Vector3 leftPoint = new Vector3((float)lastAppliedClip.m_ClipPlaneLeftMiddle.coord[0], (float)lastAppliedClip.m_ClipPlaneLeftMiddle.coord[1], (float)lastAppliedClip.m_ClipPlaneLeftMiddle.coord[2]);
        Vector3 rightPoint = new Vector3((float)lastAppliedClip.m_ClipPlaneRightMiddle.coord[0], (float)lastAppliedClip.m_ClipPlaneRightMiddle.coord[1], (float)lastAppliedClip.m_ClipPlaneRightMiddle.coord[2]);
        DrawDottedLine(ref leftPoint, ref rightPoint);
    }
    /// <summary>
    /// When a clip plane exists and a redraw is asked for, draws the plane with culling off and
    /// then the section arrow. It then uploads the clip plane with clipping disabled so later
    /// overlays are not clipped, and turns culling back on. In any other case the section arrow is
    /// removed. Both calls in this class pass true.
    /// </summary>
    protected override void DrawSectionEntities(bool bNeedRedrawSecArrow)
    {
        if (m_ClipInfoFromTool.Count > 0)
        {
            if (bNeedRedrawSecArrow)
            {
                ClipPlane lastAppliedClip = (ClipPlane)m_ClipInfoFromTool[0];
                ClipPlaneInfo ClipInfoObj = new ClipPlaneInfo(true);

                if (lastAppliedClip != null)
                {
                    if (lastAppliedClip.m_bNeedClipPlane)
                    {
                        GL.Disable(EnableCap.CullFace);
                        DrawClipPlane();
                    }
                    DrawSectionPlaneEntities(lastAppliedClip, bNeedRedrawSecArrow);
                    UpdateClipUBO(false);
                }
                GL.Enable(EnableCap.CullFace);
                return;
            }
        }        
        ClearSectionArrow();
    }

    /// <summary>
    /// When the plane shows its section arrow, positions or creates the arrow and redraws only the
    /// SectionArrow PMI node in the stipple category with fresh GL parameters. Otherwise the arrow
    /// is removed.
    /// </summary>
    private void DrawSectionPlaneEntities(ClipPlane planeInfo, bool bNeedRedrawSecArrow)
    {
        if (planeInfo.m_ShowSecArrow)
        {
            DrawSectionArrow(planeInfo);

            ShaderInputs ShaderAttributes = new ShaderInputs();
            ShaderAttributes.mvpMat = m_MVPMatrix;
            ShaderAttributes.shaderList = this.ShaderList;
            // The viewport vector is the control's Location and size, the same form passed to
            // display nodes elsewhere in this class.
            ShaderAttributes.viewport = new Vector4(this.Location.X, this.Location.Y, this.Width, this.Height);

            if (bNeedRedrawSecArrow)
            {
                // Only the section-arrow node is redrawn here; DrawDisplayNodesCoreProfile draws
                // the other display nodes later.
                for (int i = 0; i < m_DisplayNodes.Count; i++)
                {
                    IDisplayTreeNode obj = m_DisplayNodes[i] as IDisplayTreeNode;

                    if (obj != null)
                    {
                        PMIItemNode node = obj as PMIItemNode;
                        if (node != null)
                        {
                            if (node.GetEsDataSubType() == UnifiedInterop.ESDATASUBTYPE.SectionArrow)
                            {
                                obj.UpdateGLParams(ShaderAttributes, scrTransforms);
                                node.DrawCoreProfile(DRAWCATEGORY.CC_LINESTIPPLE);
                            }
                        }
                    }
                }
            }
            return;
        }
        ClearSectionArrow();

    }

#endregion

    /// <summary>
    /// Copies the four plane-equation coefficients into m_ClipPlaneInfo as floats, index 0 to 3
    /// into X to W, keeps the first three in mDummy and flags clipping on. UpdateClipUBO reads this
    /// world-space plane each time it uploads.
    /// </summary>
    private void UpdateClipInfoData(ClipPlane ClipInfo)
    {
        m_ClipPlaneInfo.mEnableClipping = 1.0f;
     
        m_ClipPlaneInfo.mPlaneCoefficient.X = (float)ClipInfo.m_Coefficent[0];
        m_ClipPlaneInfo.mPlaneCoefficient.Y = (float)ClipInfo.m_Coefficent[1];
        m_ClipPlaneInfo.mPlaneCoefficient.Z = (float)ClipInfo.m_Coefficent[2];
        m_ClipPlaneInfo.mPlaneCoefficient.W = (float)ClipInfo.m_Coefficent[3];
        m_ClipPlaneInfo.mDummy = m_ClipPlaneInfo.mPlaneCoefficient.Xyz;
    }

    /// <summary>
    /// Uploads the clip plane for the shaders. With no plane, a default ClipPlaneInfo(true) is
    /// sent. Otherwise the enable flag is set from the argument and the stored plane is moved into
    /// clip coordinates.
    /// </summary>
    private void UpdateClipUBO(bool bEnableClipping = true)
    {
        ClipPlane ClipInfo = null;
        if (m_ClipInfoFromTool!=null && m_ClipInfoFromTool.Count>0)
            ClipInfo = (ClipPlane)m_ClipInfoFromTool[0];
        
        ClipPlaneInfo ClipInfoObj = new ClipPlaneInfo(true);
        if (ClipInfo == null)
        {
            m_UBOCollection.m_ClipPlaneUBO.UniformData = ClipInfoObj;
            return;
        }

        ClipInfoObj.mEnableClipping = bEnableClipping ? 1.0f : 0.0f;

        Matrix4 currentModelViewTranslation = Matrix4.CreateTranslation((float)-m_ViewportData.centX, (float)-m_ViewportData.centY, (float)-m_ViewportData.centZ);

        // OpenTK uses row vectors, so clip = world * M with M = translation * ModelView *
        // Projection. A world point v satisfies p · v = 0 exactly when its clip coordinates c
        // satisfy q · c = 0 with q = M⁻¹ p, taking p as a column; the four sums below compute
        // this. If M only scaled x, y and z by 2, p = (0, 0, 1, -5) would become q = (0, 0, 0.5,
        // -5): world z = 5 gives clip z = 10, and 0.5·10 - 5 = 0.
        Matrix4 INVERTED_MODELMATRIX =(currentModelViewTranslation * ModelViewMatrix * ProjectionMatrix);
        Matrix4 Inverted_matrix = INVERTED_MODELMATRIX.Inverted();

        ClipInfoObj.mPlaneCoefficient.X = Inverted_matrix[0, 0] * m_ClipPlaneInfo.mPlaneCoefficient.X +
                             Inverted_matrix[0, 1] * m_ClipPlaneInfo.mPlaneCoefficient.Y +
                             Inverted_matrix[0, 2] * m_ClipPlaneInfo.mPlaneCoefficient.Z +
                             Inverted_matrix[0, 3] * m_ClipPlaneInfo.mPlaneCoefficient.W;
        ClipInfoObj.mPlaneCoefficient.Y = Inverted_matrix[1, 0] * m_ClipPlaneInfo.mPlaneCoefficient.X +
                             Inverted_matrix[1, 1] * m_ClipPlaneInfo.mPlaneCoefficient.Y +
                             Inverted_matrix[1, 2] * m_ClipPlaneInfo.mPlaneCoefficient.Z +
                             Inverted_matrix[1, 3] * m_ClipPlaneInfo.mPlaneCoefficient.W;
        ClipInfoObj.mPlaneCoefficient.Z = Inverted_matrix[2, 0] * m_ClipPlaneInfo.mPlaneCoefficient.X +
                             Inverted_matrix[2, 1] * m_ClipPlaneInfo.mPlaneCoefficient.Y +
                             Inverted_matrix[2, 2] * m_ClipPlaneInfo.mPlaneCoefficient.Z +
                             Inverted_matrix[2, 3] * m_ClipPlaneInfo.mPlaneCoefficient.W;
        ClipInfoObj.mPlaneCoefficient.W = Inverted_matrix[3, 0] * m_ClipPlaneInfo.mPlaneCoefficient.X +
                             Inverted_matrix[3, 1] * m_ClipPlaneInfo.mPlaneCoefficient.Y +
                             Inverted_matrix[3, 2] * m_ClipPlaneInfo.mPlaneCoefficient.Z +
                             Inverted_matrix[3, 3] * m_ClipPlaneInfo.mPlaneCoefficient.W;

        m_UBOCollection.m_ClipPlaneUBO.UniformData = ClipInfoObj;
    }

    #region Class and Interface Implementation
    /// <summary>
    /// Returns the platform control created in CreateContext; callers use it to reach WindowInfo
    /// for context updates.
    /// </summary>
    private IGLControl Implementation
    {
        get
        {
            ValidateState();
            return implementation;
        }
    }
    [Conditional("DEBUG")]
    private void ValidateContext(string message)
    {
        if (m_renderingContext != null && (m_renderingContext.IsCurrent == false))
        { }
    }

    /// <summary>
    /// Returns true only when the control has a live handle, a parent, a visible state, a platform
    /// control and an undisposed context. SwapBuffers and DrawEntities do nothing when it returns
    /// false.
    /// </summary>
    private bool ValidateState()
    {
        // A control that is not shown in a window (not yet placed in its document, or in a
        // document not shown yet) has nothing to draw on; Mono paints it on Update all the same,
        // before the document has given it a model.
        if (IsDisposed || !IsHandleCreated || implementation == null || Parent == null || !Visible
            || m_renderingContext == null || m_renderingContext.IsDisposed)
            return false;
        else
            return true;
    }
    /// <summary>
    /// On Windows, the window class gets horizontal and vertical redraw and a private device
    /// context. A private DC keeps its pixel format selection for the window's lifetime, which a GL
    /// context on Windows relies on.
    /// </summary>
    protected override CreateParams CreateParams
    {
        get
        {
            CreateParams cp = base.CreateParams;
            if (OpenTK.Configuration.RunningOnWindows)
                cp.ClassStyle |= 0x1 | 0x2 | 0x20; // CS_VREDRAW | CS_HREDRAW | CS_OWNDC

            return cp;
        }
    }

    /// <summary>
    /// A resize that arrived before the handle existed was only recorded by OnResize. It is
    /// replayed here once, so the context and viewport match the control's size when its window
    /// appears.
    /// </summary>
    protected override void OnHandleCreated(EventArgs e)
    {
        base.OnHandleCreated(e);

        if (resize_event_suppressed)
        {
            OnResize(EventArgs.Empty);
            resize_event_suppressed = false;
        }
    }

    private void OnHandleDestroyed_UnUsed(EventArgs e)
    {
        if (Context != null)
        {
            Context.Dispose();
            Context = null;
        }

        if (implementation != null)
        {
            implementation.WindowInfo.Dispose();
            implementation = null;
        }

        base.OnHandleDestroyed(e);
    }

    private void OnPaint_Unused(PaintEventArgs e)
    {
        ValidateState();

        if (design_mode)
            e.Graphics.Clear(BackColor);

        base.OnPaint(e);
    }
    
    /// <summary>
    /// Without a handle, only a flag is set, and OnHandleCreated replays the resize later. On macOS
    /// the context update is posted with BeginInvoke to run later on the UI thread; elsewhere it
    /// runs at once. The background program and viewport are then resized to the new client size.
    /// </summary>
    protected override void OnResize(EventArgs e)
    {
        if (!IsHandleCreated)
        {
            resize_event_suppressed = true;
            return;
        }

        if (OpenTK.Configuration.RunningOnMacOS)
        {
            DelayUpdate updateHandler = new DelayUpdate(PerformContextUpdate);
            BeginInvoke(updateHandler);
        }
        else if (Context != null)
        {
            Context.Update(Implementation.WindowInfo);
        }

        UpdateBackgroundShader();
        ViewportSetup(this.Width, this.Height, 0, 0);
        base.OnResize(e);
    }

   /// <summary>
   /// Target of the DelayUpdate delegate that OnResize posts on macOS. The context may be gone by
   /// the time it runs, hence the null check.
   /// </summary>
   public void PerformContextUpdate()
    {
        if (Context != null)
            Context.Update(Implementation.WindowInfo);
    }


    /// <summary>
    /// Moving to a new parent can change the native window the context draws into, so the context
    /// is refreshed with the window info before the base event runs.
    /// </summary>
    protected override void OnParentChanged(EventArgs e)
    {
        if (Context != null)
            Context.Update(Implementation.WindowInfo);
        base.OnParentChanged(e);
    }
    #endregion

    #region --- Public Methods ---
    /// <summary>
    /// Exchanges front and back buffers, presenting the current frame.
    /// </summary>
    public void SwapBuffers()
    {
        // Does nothing unless ValidateState passes, so no frame is swapped on a hidden or
        // half-built control.
        if (!ValidateState())
            return;
        Context.SwapBuffers();
    }

    /// <summary>
    /// Makes the underlying context current.
    /// </summary>
    public void MakeCurrent()
    {
        // Any exception while making the context current is caught and dropped, so callers
        // continue either way. The context is switched only when it is not already current.
        try
        {
            ValidateState();

            if ((Context != null) && (Context.IsCurrent == false))
                Context.MakeCurrent(Implementation.WindowInfo);
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Accesses an optimised GLControl instance for OpenTK apps rendered directly to the display.
    /// This property may temporarily return false to prevent forced updates for external Invoke calls.
    /// </summary>
    [Browsable(false)]
    public bool IsIdle
    {
        get
        {
            ValidateState();
            return Implementation.IsIdle;
        }
    }

    /// <summary>
    /// Gets/Sets the rendering context of this control.
    /// </summary>
    [Browsable(false)]
    private IGraphicsContext Context
    {
        get
        {
            return m_renderingContext;
        }
        set
        {
            m_renderingContext = value;
        }
    }

    /// <summary>
    /// Gets the aspect ratio of the client area of this control.
    /// </summary>
    [Description("The aspect ratio of the client area of this GLControl.")]
    public float AspectRatio
    {
        get
        {
            ValidateState();
            // Float division, so a height of 0 gives infinity, or NaN for 0 by 0, instead of an
            // exception. An 800 by 600 client area gives about 1.333.
            return ClientSize.Width / (float)ClientSize.Height;
        }
    }

    /// <summary>
    /// Gets/Sets whether updates are synced to the monitor's refresh rate.
    /// </summary>
    [Description("Indicates whether GLControl updates are synced to the monitor's refresh rate.")]
    public bool VSync
    {
        get
        {
            // Before the handle exists, the value lives in initial_vsync_value, which counts as
            // true if never set. CreateContext applies it as the swap interval and clears it.
            // Afterwards, any non-zero swap interval counts as on.
            if (!IsHandleCreated)
                return initial_vsync_value.HasValue ? initial_vsync_value.Value : true;

            ValidateState();
            return Context.SwapInterval != 0;
        }
        set
        {
            if (!IsHandleCreated)
            {
                initial_vsync_value = value;
                return;
            }

            ValidateState();
            // On maps to a swap interval of 1 and off to 0.
            Context.SwapInterval = value ? 1 : 0;
        }
    }

    /// <summary>
    /// Gets the GraphicsMode of the underlying context.
    /// </summary>
    public GraphicsMode GraphicsMode
    {
        get
        {
            ValidateState();
            return Context.GraphicsMode;
        }
    }

    /// <summary>
    /// Gets the window information of this control.
    /// </summary>
    public IWindowInfo WindowInfo
    {
        get
        {
            // Reads the platform control directly; DOCUMENTCURRENTDC uses this to get a device
            // context.
            return implementation.WindowInfo;
        }
    }

    /// <summary>
    /// Grabs a screenshot of the frontbuffer contents.
    /// </summary>
    [Obsolete("This method will not work correctly with OpenGL|ES. Please use GL.ReadPixels to capture the contents of the framebuffer (refer to http://www.opentk.com/doc/graphics/save-opengl-rendering-to-disk for more information).")]
    public Bitmap GrabScreenshot()
    {
        // Reads the client area as 24-bit BGR straight into the locked bitmap. GDI+ pads 24bpp
        // rows to a multiple of 4 bytes, which matches GL's default pack alignment of 4. GL rows
        // start at the bottom, so the bitmap is flipped vertically before it is returned.
        ValidateState();

        Bitmap bmp = new Bitmap(this.ClientSize.Width, this.ClientSize.Height);
        BitmapData data = bmp.LockBits(this.ClientRectangle, ImageLockMode.WriteOnly,
                                       System.Drawing.Imaging.PixelFormat.Format24bppRgb);
        GL.ReadPixels(0, 0, this.ClientSize.Width, this.ClientSize.Height,
                      OpenTK.Graphics.OpenGL.PixelFormat.Bgr, PixelType.UnsignedByte, data.Scan0);
        bmp.UnlockBits(data);
        bmp.RotateFlip(RotateFlipType.RotateNoneFlipY);
        return bmp;
    }

    #endregion

    #region --- Private Fields ---
    /// <summary>
    /// Platform GL control created by CreateContext (DummyGLControl in the designer) and released
    /// by DeleteGLObjects.
    /// </summary>
    private IGLControl implementation;
    /// <summary>
    /// World-space clip plane and enable flag written by UpdateClipInfoData. UpdateClipUBO
    /// transforms it on every upload, and LineshaderSettingsOn reads its flag.
    /// </summary>
    private ClipPlaneInfo m_ClipPlaneInfo;
    private OpenTK.Graphics.GraphicsMode format;
    private OpenTK.Graphics.GraphicsContextFlags flags;
    /// <summary>
    /// VSync choice made before the handle existed; it is null once applied.
    /// </summary>
    private bool? initial_vsync_value;
    /// <summary>
    /// Set by OnResize when no handle exists yet; OnHandleCreated replays the resize and clears it.
    /// </summary>
    bool resize_event_suppressed;
    readonly bool design_mode;
    #endregion

    #region Protected members

    #region Fields

    #region Shader
    /// <summary>
    /// Every program, keyed by category. CreateShaders fills it after the UBO collection exists,
    /// and most draw methods look programs up here by category.
    /// </summary>
    public Dictionary<ShaderProgramCategory, ICCEShader> m_ShaderList;
    /// <summary>
    /// Set by CreateShaders when at least one program was added; DrawEntities draws nothing until
    /// it is true.
    /// </summary>
    protected bool m_bShaderCreated = false;
    #endregion

    /// <summary>
    /// Created in SetUpGL before the UBO collection and the shaders, which all receive it by
    /// reference.
    /// </summary>
    protected ICCEUniformIndex m_UniformIndex;
    /// <summary>
    /// Uniform buffers shared by all programs: MVP, normal matrix, line properties, line colour,
    /// viewport and clip plane. Draw methods change shared shader state just by assigning
    /// UniformData.
    /// </summary>
    protected CCEUBOCollection m_UBOCollection;

    /// <summary>
    /// Holds/stores the program handle of GL program.
    /// </summary>
    protected int m_iShaderProgramHandle;

    /// <summary>
    /// Projection Matrix for current view.
    /// </summary>
    Matrix4 m_ProjectionMatrix;

    /// <summary>
    /// Projection Matrix for the coordinate system display.
    /// </summary>
    Matrix4 m_CsysProjectionMatrix;
    
    /// <summary>
    /// Model view matrix for current view.
    /// </summary>
    Matrix4 m_ModelviewMatrix;

    /// <summary>
    /// MvpMatrix of the coordinate system display.
    /// </summary>
    Matrix4 m_CsysMVPMatrix;

    /// <summary>
    /// Model view matrix of the coordinate system display.
    /// </summary>
    Matrix4 m_CsysModelViewMatrix;

    /// <summary>
    /// MvpMatrix shared between components.
    /// </summary>
    protected Matrix4 m_MVPMatrix;

    /// <summary>
    /// Copy of the model view, written by UpdateNormalMatrix whenever ModelViewMatrix changes.
    /// </summary>
    Matrix4 m_NormalMatrix;

    /// <summary>
    /// When true, UpdateViewPortData keeps the current zoom scale instead of resetting it to 1.
    /// </summary>
    bool bStopViewPortScale;
    
    /// <summary>
    /// Raised by the ProjectionMatrix and ModelViewMatrix setters and cleared by
    /// UpdateMatrixBuffers after it uploads the MVP and normal UBOs.
    /// </summary>
    bool m_bIsMatrixModified;

    /// <summary>
    /// Holds max depth 
    /// </summary>
    private double maxDepth;
    #endregion

    /// <summary>
    /// Designer container created in InitializeComponent and disposed in Dispose.
    /// </summary>
    private IContainer components = null;
    /// <summary>
    /// Builds the matrices that place the coordinate-system dice in a screen corner. Only the
    /// rotation of the model view is used, so the dice turns with the model but ignores pan and
    /// zoom. The dice is then moved to a corner of the CSys view volume.
    /// </summary>
    private void UpdateCSysMatrix()
    {
      
        // Reads the clip extents that CSysSetViewVolume set just before, in DrawCSys; a quarter of
        // the smaller extent is the inset from the corner. For clipX 100 and clipY 80, min is 20.
        // The offsets are (-80, -60) with a left-docked toolbar, putting the dice bottom-left, and
        // (80, 60) otherwise, putting it top-right.
        double min = Math.Min(CurrentViewPortData.clipX, CurrentViewPortData.clipY) / 4.0;
        Matrix4 CSysTranslation;
        #region Display CSys based on style initially
        if (CameratoolbarDockStyle == TOOLBAR_DOCK_STYLE.LEFT)
        {
             // A z of 49 sphere radii keeps the dice just inside the ±50-radius depth range that
             // CSysSetViewVolume sets, on the side that wins the Greater depth test.
             CSysTranslation = Matrix4.CreateTranslation(
                                                                (float)-(this.CurrentViewPortData.clipX - min),
                                                                -(float)(this.CurrentViewPortData.clipY - min),
                                                                (float)((this.CurrentViewPortData.sphereRadius)*49)
                                                                );
        }
        else
        {
             CSysTranslation = Matrix4.CreateTranslation(
                                                                (float)(this.CurrentViewPortData.clipX - min),
                                                                (float)(this.CurrentViewPortData.clipY - min),
                                                                (float)((this.CurrentViewPortData.sphereRadius)*49)
                                                                );
        }
        #endregion

        Matrix4 modelViewMatrix = m_ModelviewMatrix;

        // ExtractRotation drops translation and scale, so only the orientation of the model view
        // reaches the dice.
        Matrix4 rotationalMatrix = Matrix4.CreateFromQuaternion(modelViewMatrix.ExtractRotation());

        // The dice's model view and MVP are kept for PickCSysFaces, which builds its pick ray from
        // them.
        m_CsysModelViewMatrix = rotationalMatrix * CSysTranslation ;

        rotationalMatrix = rotationalMatrix * CSysTranslation * m_CsysProjectionMatrix;
        m_CsysMVPMatrix = rotationalMatrix;

        Vector4 viewPort = new Vector4(this.Location.X, this.Location.Y, this.Width, this.Height);
        // The cube may not exist yet, so both updates are guarded.
        if (mGlobalCSysCube != null)
            mGlobalCSysCube.SetMatrices(rotationalMatrix, rotationalMatrix, viewPort);
                
        ShaderInputs ShaderAttributes = new ShaderInputs();
        ShaderAttributes.mvpMat = rotationalMatrix;
        ShaderAttributes.shaderList = this.ShaderList;
        ShaderAttributes.viewport = new Vector4(this.Location.X, this.Location.Y, this.Width, this.Height);
        if (mGlobalCSysCube != null)
            mGlobalCSysCube.UpdateGLParams(ShaderAttributes, scrTransforms);
       
    }

    private void UpdateNormalMatrix()
    {
        m_NormalMatrix = ModelViewMatrix;
    }

    private void UpdateModelViewMatrix()
    {
    }

    /// <summary>
    /// m_MVPMatrix has no view-centre translation; passes that need one build their own product
    /// with the translation first. m_MVPMatrix is what display nodes and the clip-plane program
    /// setup receive.
    /// </summary>
    private void UpdateModelViewProjectionMatrix()
    {
        m_MVPMatrix = ModelViewMatrix * ProjectionMatrix;
    }
    #endregion

    #endregion

    #region Properties
    public bool BStopViewPortScale
    {
        set
        {
            bStopViewPortScale = value;
        }
    }

    public ICCEUniformIndex UniformIndex
    {
        get
        {
            return m_UniformIndex;
        }
    }

    public ICCEUBOCollection UBOCollection
    {
        get
        {
            return m_UBOCollection;
        }
    }
    /// <summary>
    /// Returns a dictionary of shader program Objects of all "shaderProgram" name string.
    /// </summary>
    public Dictionary<ShaderProgramCategory, ICCEShader> ShaderList
    {
        set
        {
            m_ShaderList = value;
        }
        get
        {
            return m_ShaderList;            
        }
    }

    /// <summary>
    /// Null when no renderer is set or the renderer does not implement ICADGL4Operations;
    /// ProcessGeometryCoreProfile returns early in that case.
    /// </summary>
    protected ICADGL4Operations RenderOperationObj
    {
        get
        {
            return (m_CADRenderer as ICADGL4Operations);
        }
    }

    /// <summary>
    /// Set/Get the Projection Matrix.
    /// </summary>
    public Matrix4 ProjectionMatrix
    {
        set
        {
            // Assigning an equal matrix changes nothing: no flag is raised and the MVP is not
            // recomputed.
            if (!m_ProjectionMatrix.Equals(value))
            {
                m_ProjectionMatrix = value;
                m_bIsMatrixModified = true; // this will affect the MVP + model view matrix transfer, update at next draw call
                UpdateModelViewProjectionMatrix();

            }
        }
        get
        {
            return m_ProjectionMatrix;
        }
    }

    public bool IsImmediateModelSetUp
    {
        get
        {
            // True only while inside a BeginDrawSetUpImmediateMode/EndDrawSetUpImmediateMode
            // bracket.
            return m_bIsImmediateModelSetUp == 1;
        }
    }

    /// <summary>
    /// Set/Get the Model view Matrix.
    /// </summary>
    public Matrix4 ModelViewMatrix
    {
        set
        {
            // Same change test as ProjectionMatrix; a change also refreshes m_MVPMatrix and the
            // normal matrix.
            if (!m_ModelviewMatrix.Equals(value))
            {
                m_ModelviewMatrix = value;    
                m_bIsMatrixModified = true; // this will affect the MVP + model view matrix transfer, update at next draw call
                UpdateModelViewProjectionMatrix();
                UpdateNormalMatrix();
             
            }
        }
        get
        {
            return m_ModelviewMatrix;
        }
    }
    #endregion

    #region OK    

    protected override void InitializeUI()
    {
        base.InitializeUI();

        // The inherited zoom-area operation is removed first because Add fails on a key that is
        // already present.
        if (m_OperationObjList.ContainsKey(DRARINIXOperations.ZOOM_AREA))
            m_OperationObjList.Remove(DRARINIXOperations.ZOOM_AREA);

        this.m_OperationObjList.Add(DRARINIXOperations.ZOOM_AREA, new ZoomAreaCoreProfile(this));

    }

    /// <summary>
    /// Set View based upon the picked up CSys Non Standard Views
    /// </summary>
    /// <param name="pickedFace"></param>
    public override void SetNonStandardViews(DiceEntity pickedFace)
    {    
        // The picked dice entity sets the orientation, then FitWindow recentres the view on the
        // model.
        HandleCSysDicePickForNonStdView(pickedFace);
        FitWindow();
    }

    /// <summary>
    /// Handles Dice Pick for Non Standard Views
    /// Set View based upon the picked up CSys Entity. 
    /// </summary>
    private void HandleCSysDicePickForNonStdView(DiceEntity Face)
    {
        // Turns the view so the picked dice entity faces the viewer, keeping the screen roll as
        // close as possible to the current one. Corner picks and face or edge picks choose the new
        // screen axes differently. Both produce horizontal and vertical axes that form the new
        // model view together with the face normal.
        if (mGlobalCSysCube == null)
            return;

        FaceAxisDetails FaceDetails = mGlobalCSysCube.getNormalForAFace(Face);

        // The face's normal and vertical come in dice space and are rotated into model space by
        // frontRotationMat.
        Vector3 NormalDir = Vector3.TransformPosition(FaceDetails.NormalDir, CoreProfileUtility.ToMatrix4(frontRotationMat));
        NormalDir.Normalize();
        Vector3 VerticalDir = Vector3.TransformPosition(FaceDetails.VerticalDir, CoreProfileUtility.ToMatrix4(frontRotationMat));
        VerticalDir.Normalize();
            
        double[] CurrentHorizontalDir = new double[3];
        double[] CurrentVerticalDir = new double[3];
        double[] CurrentNormalDir = new double[3];
        // The current screen axes come from GlUtility's shared screen transforms, which
        // ComputeScreenXYZAxesTransform keeps up to date.
        GlUtility.GetCurrentTransformation(ref CurrentHorizontalDir, ref CurrentVerticalDir, ref CurrentNormalDir);
            
        Vector3 currentHorizontalDir = new Vector3((float)CurrentHorizontalDir[0],
                                                    (float)CurrentHorizontalDir[1],
                                                    (float)CurrentHorizontalDir[2]);
        Vector3 CurrentVerticaDir = new Vector3((float)CurrentVerticalDir[0],
                                                (float)CurrentVerticalDir[1],
                                                (float)CurrentVerticalDir[2]);

        double DotV2CV = Vector3.Dot(VerticalDir, CurrentVerticaDir);
        double DotV2CH = Vector3.Dot(VerticalDir, currentHorizontalDir);

        Vector3 newVertical = new Vector3();
        Vector3 newHorizontal = new Vector3();

        // Copy of the current model view; its fourth row and column survive, and only the upper 3
        // by 3 is replaced.
        OpenTK.Matrix4 ModelViewMatrixTmp = new OpenTK.Matrix4(ModelViewMatrix.Row0, ModelViewMatrix.Row1, ModelViewMatrix.Row2, ModelViewMatrix.Row3);

        // The range test relies on every corner value of DiceEntity lying between
        // LEFT_FRONT_BOTTOM and RIGHT_TOP in declaration order.
        if (Face >= DiceEntity.LEFT_FRONT_BOTTOM && Face <= DiceEntity.RIGHT_TOP)
            ProcessDiceVertexPick(CurrentNormalDir, NormalDir, currentHorizontalDir,
                                                    CurrentVerticaDir, 
                                                    ref newVertical,
                                                    ref newHorizontal);
        else
            ProcessDiceFaceAndEdgePick(DotV2CH, DotV2CV, VerticalDir,
                                       NormalDir,
                                       ref newVertical,
                                       ref newHorizontal);
        newVertical.Normalize();
        newHorizontal.Normalize();

        // The new axes are written as rows and then transposed, so they end up as columns. With
        // OpenTK's row vectors, v * M then yields a point's coordinates along the horizontal,
        // vertical and normal axes.
        ModelViewMatrixTmp.Row0.Xyz = newHorizontal;
        ModelViewMatrixTmp.Row1.Xyz = newVertical;
        ModelViewMatrixTmp.Row2.Xyz = NormalDir;
        ModelViewMatrixTmp.Transpose();
        // Setting the property raises the matrix flag. The screen axes, display edges and the view
        // menu's checked item are then brought in line with the new view.
        ModelViewMatrix = ModelViewMatrixTmp;
        ComputeScreenXYZAxesTransform();
        RegenerateDisplayEdgesForthisView();
        ResetViewPopupMenuCheckedTool();         
    }
       

    /// <summary>
    /// Process Dice Pick for Face and Edges
    /// </summary>
    private void ProcessDiceFaceAndEdgePick(double DotV2CH, double DotV2CV, Vector3 VerticalDir, Vector3 NormalDir, ref Vector3 newVertical, ref Vector3 newHorizontal)
    {
        // The face's vertical goes to whichever current screen axis it lines up with best by
        // absolute dot product, reversed if needed to keep a non-negative dot. The other axis
        // comes from a cross product with the normal, and both branches give a right-handed frame
        // (horizontal × vertical = normal). For example, DotV2CV = 0.2 and DotV2CH = -0.9 choose
        // the horizontal branch, and the new horizontal is the reversed vertical direction.
        if (Math.Abs( DotV2CV) < Math.Abs(DotV2CH))
        {
            if (DotV2CH >= 0)
                newHorizontal = VerticalDir;
            else
                newHorizontal = Vector3.Multiply(VerticalDir, -1);
            newVertical = Vector3.Cross(NormalDir, newHorizontal);
        }
        else
        {
            if (DotV2CV >= 0)
                newVertical = VerticalDir;
            else
                newVertical = Vector3.Multiply(VerticalDir, -1);
            newHorizontal = Vector3.Cross(newVertical, NormalDir);
        }
    }

    /// <summary>
    /// Process Dice Pick for Corner Vertices 
    /// </summary>
    private void ProcessDiceVertexPick(double[] zDir, Vector3 NormalDir,Vector3 currentHorizontalDir,Vector3 CurrentVerticalDir, ref Vector3 newVertical, ref Vector3 newHorizontal)
    {        
        // For corner picks, each world axis, weighted by minus the matching component of the new
        // normal, is tested as a screen axis. AxisDir keeps its projection onto the new screen
        // plane. AxisDirLine keeps its projection onto the current screen plane (perpendicular to
        // zDir), which is compared with the current vertical and horizontal.
        Vector3[] AxisDirLine = new Vector3[3];
        AxisDirLine[0] = new Vector3();
        AxisDirLine[0].X = -NormalDir[0]; AxisDirLine[0].Y = 0; AxisDirLine[0].Z = 0;
        AxisDirLine[1] = new Vector3();
        AxisDirLine[1].X = 0; AxisDirLine[1].Y = -NormalDir[1]; AxisDirLine[1].Z = 0;
        AxisDirLine[2] = new Vector3();
        AxisDirLine[2].X = 0; AxisDirLine[2].Y = 0; AxisDirLine[2].Z = -NormalDir[2];
        
        Vector3[] AxisDir = new Vector3[] { new Vector3(AxisDirLine[0]), new Vector3(AxisDirLine[1]), new Vector3(AxisDirLine[2]) };
        bool IsGoingRight = true;
        bool IsHorizontal=false;
        int Index = 0;

        double maxDotProduct = double.MinValue;

        Vector3 DirLine=new Vector3();
        for (int i = 0; i < 3; i++)
        {
            double dotProduct = Vector3.Dot(AxisDir[i], NormalDir);
            DirLine = Vector3.Multiply(NormalDir, (float) -dotProduct);

            AxisDir[i] = Vector3.Add(AxisDir[i], DirLine);
            AxisDir[i].Normalize();

            DirLine.X = (float) zDir[0];
            DirLine.Y = (float) zDir[1];
            DirLine.Z = (float)zDir[2];
            dotProduct = Vector3.Dot(AxisDirLine[i], DirLine);
            DirLine = Vector3.Multiply(DirLine, (float) -dotProduct);

            AxisDirLine[i] = Vector3.Add(AxisDirLine[i], DirLine);
            AxisDirLine[i].Normalize();

            double DotVectorV = Vector3.Dot(AxisDirLine[i], CurrentVerticalDir);
            double DotVectorH = Vector3.Dot(AxisDirLine[i], currentHorizontalDir);

            // The axis with the largest absolute dot product wins, recording whether it matched
            // the horizontal or the vertical and with which sign. The horizontal test runs first,
            // so the vertical replaces it only when strictly larger.
            if (Math.Abs(DotVectorH) > maxDotProduct)
            {
                Index = i;
                maxDotProduct = Math.Abs(DotVectorH);
                IsHorizontal = true;
                if (DotVectorH < 0)
                    IsGoingRight = false;
                else
                    IsGoingRight = true;

            }
            if (Math.Abs(DotVectorV) > maxDotProduct)
            {
                Index = i;
                maxDotProduct = Math.Abs(DotVectorV);
                IsHorizontal = false;
                if (DotVectorV < 0)
                    IsGoingRight = false;
                else
                    IsGoingRight = true;
            }
        }

        DirLine.X = (float)zDir[0];
        DirLine.Y = (float)zDir[1];
        DirLine.Z = (float)zDir[2];
        // When the current view direction and the new normal point the same way, the sign is kept;
        // when they point opposite ways, it is reversed. When they are perpendicular, the result
        // is false.
        if (0 < Vector3.Dot(DirLine, NormalDir) & IsGoingRight == true)
            IsGoingRight = true;
        else if (0 > Vector3.Dot(DirLine, NormalDir) & IsGoingRight == false)
            IsGoingRight = true;
        else
            IsGoingRight = false;

        // The chosen axis, reversed if needed, becomes the horizontal or the vertical. The other
        // axis follows from the same cross products used for faces and edges.
        if (IsHorizontal)
        {
            if (IsGoingRight)
            {
                newHorizontal.X = AxisDir[Index].X;
                newHorizontal.Y = AxisDir[Index].Y;
                newHorizontal.Z = AxisDir[Index].Z;
            }
            else
            {
                newHorizontal.X = -AxisDir[Index].X;
                newHorizontal.Y = -AxisDir[Index].Y;
                newHorizontal.Z = -AxisDir[Index].Z;
            }
            newVertical = Vector3.Cross(NormalDir, newHorizontal);
        }
        else
        {
            if (IsGoingRight)
            {
                newVertical.X = AxisDir[Index].X;
                newVertical.Y = AxisDir[Index].Y;
                newVertical.Z = AxisDir[Index].Z;
            }
            else
            {
                newVertical.X = -AxisDir[Index].X;
                newVertical.Y = -AxisDir[Index].Y;
                newVertical.Z = -AxisDir[Index].Z;
            }
            newHorizontal = Vector3.Cross(newVertical, NormalDir);
        }
    }
    #endregion

    #region Functions

    #region Context  

    /// <summary>
    /// Creates or recreates the platform control and GL context, then prepares GL state. Any
    /// previous context and window info are disposed first. The context is made current and,
    /// outside the designer, its entry points are loaded before any GL call. SetUpGL runs last
    /// because it needs that current context.
    /// </summary>
    public override void CreateContext()
    {
        // Message for both failures below: a GL version that is not valid, and a context the
        // platform control could not create.
        string exception_message = "OpenGL context '" +DRARINIXOpenGLVersionIdentifier.MajorGLVersionPreferred
+ "." + DRARINIXOpenGLVersionIdentifier.MinorGLVersionPreferred + "' creation failed";

       
        if (!DRARINIXOpenGLVersionIdentifier.IsValidGLVersion)
            throw new Exception(exception_message);

        if (Context != null)
            Context.Dispose();
                
        if (implementation != null)
            implementation.WindowInfo.Dispose();
       
        if (design_mode)
            implementation = new DummyGLControl();
        else
        {
            GLControlFactory factory = new GLControlFactory();
            implementation = factory.CreateGLControl(format, this);
        }

        Context = implementation.CreateContext(DRARINIXOpenGLVersionIdentifier.MajorGLVersionSupported,
                                               DRARINIXOpenGLVersionIdentifier.MinorGLVersionSupported,
                                               flags);

        if (Context == null)
            throw new Exception(exception_message);

        MakeCurrent();
        if (!design_mode)
            ((IGraphicsContextInternal)Context).LoadAll();

        // A VSync value set before the handle existed is applied now and then forgotten.
        if (initial_vsync_value.HasValue)
        {
            Context.SwapInterval = initial_vsync_value.Value ? 1 : 0;
            initial_vsync_value = null;
        }
   
        SetUpGL();

    }

    /// <summary>
    /// Gets Document current DC (for normal OpenGL only) 
    /// </summary>
    public override int DOCUMENTCURRENTDC
    {
        get
        {
            // Returns 0 when there is no window info; otherwise a device context is fetched for
            // the window handle.
            if (WindowInfo == null)
                return 0;
            return DRARINIX.OpenGL.Windows.GetDC(WindowInfo.Handle.ToInt32());
        }
    }

    protected void CreateSharedUniforms(int shaderProgHandle)
    {
    }

    /// <summary>
    /// GL objects are deleted while the context still exists, then the context is disposed and the
    /// platform window info released. Without a context, only the window info is released.
    /// </summary>
    public override void DeleteGLObjects()
    {
        if (Context != null)
        {
            DeleteShaders();
            DisposeUBOs();

            if (m_CADRenderer != null)
                m_CADRenderer = null;
            if (mGlobalCSysCube != null)
            {
                mGlobalCSysCube.Dispose();
                mGlobalCSysCube = null;
            }
            Context.Dispose();
            Context = null;
        }

        if (implementation != null)
        {
            implementation.WindowInfo.Dispose();
            implementation = null;
        }
    }
    #endregion

    #region DocumentDisplay

    /// <summary>
    /// DrawEntities renders the frame and SwapBuffers presents it; both return at once on a control
    /// that fails ValidateState.
    /// </summary>
    protected override void DrawScene()
    {    
      
        DrawEntities();
        SwapBuffers();
    }

    private void DrawEntities()
    {
        // Nothing is drawn on an invalid control or before the shaders exist.
        if (!ValidateState())
            return;
        if (!m_bShaderCreated)
            return;

        if (!Context.IsCurrent)
            MakeCurrent();

        // Colour, depth and stencil are cleared on every frame, using the clear values set in
        // SetUpGL.
        GL.Clear(ClearBufferMask.ColorBufferBit | ClearBufferMask.DepthBufferBit | ClearBufferMask.StencilBufferBit);
        ViewportSetup(this.Width, this.Height);
        
        // The background is drawn with depth testing off, so it neither tests against nor blocks
        // anything drawn later.
        GL.Disable(EnableCap.DepthTest);
        DrawBackground();
        GL.Enable(EnableCap.DepthTest);

        // The dice is drawn before Draw3D. CSysSetViewVolume overwrites the clip extents in
        // m_ViewportData, and SetViewVolume in Draw3D recomputes them for the model.
        DrawCSys();

        Draw3D();

        base.DrawScene();

        //  Flush to instruct the drawing to start
        GL.Flush();
    }
    
    private void DrawCSys()
    {
        // CreateGlobalCSysCube builds the cube only once. CSysSetViewVolume must run before
        // DrawCSysDice because UpdateCSysMatrix reads the extents and projection it sets.
        if (CsysRenderNeeded)
        {
            CreateGlobalCSysCube();
            CSysSetViewVolume();
            DrawCSysDice();
        }
    }
    private void DrawCSysDice()
    {        
        if (CsysRenderNeeded)
        {
            // Dice size 
            double dSize = 0.0004; // relative to pixel sizes 

            // The dice size is 0.0004 times a sixth of the smaller clip extent; extents of 120 by
            // 90 give 15 and a size of 0.006.
            double min = Math.Min(CurrentViewPortData.clipX, CurrentViewPortData.clipY) / 6.0;

            UpdateCSysMatrix();            
            
            if (mGlobalCSysCube != null)
                mGlobalCSysCube.SetCSysSize(dSize * min);
            {
                 if (mGlobalCSysCube != null)
                 mGlobalCSysCube.DrawCSys();
            }
        }

        // Unbind the shader program to avoid global impact.
        GL.UseProgram(0);
    }

    /// <summary>
    /// Builds the global coordinate-system cube once, the same way CreateSectionArrowList builds
    /// the arrow. It is linked both ways with a new PMIItemObject, given GL parameters from
    /// m_MVPMatrix, tagged WorldAxes and made visible. It then gets its display item and GL buffer,
    /// is flagged global and is added to m_DisplayNodes. It is not added to the document tree, and
    /// DrawDisplayNodesCoreProfile skips it because DrawCSysDice draws it.
    /// </summary>
    private void CreateGlobalCSysCube()
    {
        if (mGlobalCSysCube == null)
        {
            mGlobalCSysCube = new GlobalCSysItem(this.frontRotationMat);
        
            PMIItemObject Object = new PMIItemObject();
            mGlobalCSysCube.OriginalDataObject = Object;

            Object.TreeNodes.Add(mGlobalCSysCube);

            ShaderInputs ShaderAttributes = new ShaderInputs();
            ShaderAttributes.mvpMat = m_MVPMatrix;
            ShaderAttributes.shaderList = this.ShaderList;
            ShaderAttributes.viewport = new Vector4(this.Location.X, this.Location.Y, this.Width, this.Height);
            mGlobalCSysCube.UpdateGLParams(ShaderAttributes, scrTransforms);
           
            mGlobalCSysCube.SetEsDataSubtype(UnifiedInterop.ESDATASUBTYPE.WorldAxes);
            mGlobalCSysCube.Visible = true;
            
           mGlobalCSysCube.CreateDisplayItem();
           mGlobalCSysCube.SetupGLBuffer();
           mGlobalCSysCube.IsGlobalCsys = true;
            
           this.m_DisplayNodes.Add(mGlobalCSysCube);
        }
    }

    /// <summary>
    /// This method leaves at most one plane in the list: the list is emptied and the new plane
    /// added, so index 0 is the applied plane. Null closes the section view instead, and the view
    /// is repainted either way.
    /// </summary>
    public override void UpdateSectionviewData(ClipPlane ClipInfo)
    {
        m_ClipInfoFromTool.Clear();
        if (ClipInfo != null)
        {
            UpdateClipInfoData(ClipInfo);
            m_ClipInfoFromTool.Add(ClipInfo);
        }
        else
        {
            //Clear Sec arrow
            CloseSectionView();
        }
        RefreshDisplay();       
    }

   /// <summary>
   /// Drops the applied plane's outline list and switches off clip distance 0. It then empties the
   /// clip list, clears the stored plane definition and corners, and shows hidden geometry again.
   /// </summary>
   public override void CloseSectionView()
   {
       if (m_ClipInfoFromTool.Count > 0)
       {
           ClearOutlineGlList((ClipPlane)m_ClipInfoFromTool[0]);
           ClipPlane planeInfo = (ClipPlane)m_ClipInfoFromTool[0];
           double[] Coefficent = planeInfo.m_Coefficent;
           GL.Disable(EnableCap.ClipDistance0);
       }
       if(m_ClipInfoFromTool!=null)
        m_ClipInfoFromTool.Clear();

           m_ClipPlaneDef = null;
           m_SecPlanTopleft = null;
           m_SecPlanDownleft = null;
           m_SecPlanTopRight = null;
           m_SecplanDownRight = null;
           HIDEGEOMENTITY = false;
   }

    protected void DisplayIsolatedEntitiesCoreProfile()
    {
        // With isolation active (transparency below 1 and a non-empty selection), the isolated
        // nodes are drawn first with transparency off. Transparency is then switched on for the
        // rest of the model, and culling is turned back on afterwards when IsfaceCullRequired
        // allows it.
        if (TRANSPERENCY < 1.0 && m_SelectedList.Count > 0)
        {
            CoreProfileUtility.SetupTransparency(false);

            RenderIsolatedEntities();

            CoreProfileUtility.SetupTransparency(true);

            if (IsfaceCullRequired())
                GL.Enable(EnableCap.CullFace);
        }
    }

    /// <summary>
    /// For drawing Instanced Rendered Entities.
    /// </summary>
    /// <returns> Translation Matrix</returns>
    private Matrix4 SetUpDraw()
    {
        // Unbinds any buffer from the generic uniform-buffer target before the programs are set
        // up.
        GL.BindBuffer(BufferTarget.UniformBuffer, 0);

        if (m_ModelShader != null)
            m_ModelShader.ActivateProgram();

        // The default model program dims by TRANSPERENCY while isolating and uses a factor of 1
        // otherwise.
        if (TRANSPERENCY < 1.0 && m_SelectedList.Count > 0)
            (m_ShaderList[ShaderProgramCategory.SHADERCATEGORY_DEFINSTANCEMODEL] as DRARINIXModelDisplayShader).SetShaderIsolateFactor(TRANSPERENCY);
        else
            (m_ShaderList[ShaderProgramCategory.SHADERCATEGORY_DEFINSTANCEMODEL] as DRARINIXModelDisplayShader).SetShaderIsolateFactor(1.0f);


        Matrix4 currentModelViewTranslation = Matrix4.CreateTranslation((float)-m_ViewportData.centX, (float)-m_ViewportData.centY, (float)-m_ViewportData.centZ);

        // Uploads the MVP and normal UBOs when a matrix has changed, and returns the centre
        // translation used.
        UpdateMatrixBuffers(currentModelViewTranslation);

        return currentModelViewTranslation;
    }

    /// <summary>
    /// 3D entity draw setup.
    /// </summary>
    protected void Draw3D()
    {
        // Frame order for 3D: projection from the current extents, then program and UBO setup,
        // then the section cap and clip enable. Polygon offset follows for lighting scheme 2, then
        // isolated entities before the regular model.
        SetViewVolume();

        Matrix4 currentModelViewTranslation = SetUpDraw();

        DrawClipCap(currentModelViewTranslation);

        if (LoadSettings.m_LoadSettings.displayQuality.lightingScheme == 2)
        {
            GL.Enable(EnableCap.PolygonOffsetFill);
            GL.PolygonOffset(-1.0f, -1.0f);
        }
        // The redraw request raised by zoom, pan, spin and view changes is consumed here.
        if (NedDrawDisplyNode)
            NedDrawDisplyNode = false;

        DisplayIsolatedEntitiesCoreProfile();
        ProcessEntitiesCoreProfile();

    }

    #region Draw Geometry Entities
    private void RenderGeometryBuffers()
    {
        // Documents that are not IDocument are treated as CAD3D.
        short documentType = DOCUMENTTYPE.CAD3D;
        if (CADDOCUMENT is IDocument)
          documentType=(CADDOCUMENT as IDocument).GetDocumentType();

        if (documentType == DOCUMENTTYPE.POINTCLOUD)
        {
            m_ShaderList[ShaderProgramCategory.POINTCLOUD_SHADERPROGRAM].ActivateProgram();
            // Point-cloud documents draw points 2 pixels wide with their own program, and the
            // point size is set back to 1 afterwards.
            GL.PointSize(2);
            RenderOperationObj.DisplayPointCloudData();
            GL.PointSize(1);
        }
        else
        {
            if (!(RenderOperationObj is ICADModelCompareGL4Operations))
                RenderOperationObj.DisplayInstancedBufferData(m_displayType, TRANSPERENCY, DRAWCATEGORY.CC_REGULARRENDER);
        }

        // Display modes other than Shaded and ShadedWithEdges regenerate their display edges on
        // every frame.
        if (DisplayType != ShadeMode.ShadedWithEdges && DisplayType != ShadeMode.Shaded)
                RegenerateDisplayEdgesForthisView();
    }
    #endregion Draw Geometry Entities

    private void ProcessGeometryCoreProfile()
    {
        // The view is painted while its document is still being built, before it has a renderer.
        if (RenderOperationObj == null)
            return;
        // The renderer records the model program as its active shader; UpdateBackgroundShader
        // makes that program current again after touching the background program.
        RenderOperationObj.ActiveShader = m_ModelShader;

        m_ModelShader.ActivateProgram();

        // With transparency below 1, culling is switched on here when IsfaceCullRequired allows
        // it.
        if (TRANSPERENCY < 1.0 && IsfaceCullRequired())
            GL.Enable(EnableCap.CullFace);

        RenderGeometryBuffers();
        
        #region Display SectionView Entities
        // Section-plane graphics are drawn after the model, so the translucent plane blends over
        // it.
        DrawSectionEntities(true);
        #endregion

        if (LoadSettings.m_LoadSettings.displayQuality.lightingScheme == 2)
            GL.Disable(EnableCap.PolygonOffsetFill);
        
        if (TRANSPERENCY < 1.0 && m_SelectedList.Count > 0)
            CoreProfileUtility.SetupTransparency(false);
        
        // UnBind the shader that we are using
        GL.UseProgram(0);
        // Selection and highlight overlays and display nodes come last, after the program is
        // unbound.
        RenderSelecAndHighlightEntys();
    }

    /// <summary>
    /// Display the Entities
    /// </summary>
    private void ProcessEntitiesCoreProfile()
    {
        // With geometry hidden, only the section-plane graphics are drawn; the model path draws
        // them too, so they appear in both cases.
        if (HIDEGEOMENTITY)        
            DrawSectionEntities(true);
        else
            ProcessGeometryCoreProfile();
    }

    /// <summary>
    /// Projectipon matrix shared by all the shader programs requiring 3d display.
    /// MVP matric is shared per LoD.
    /// </summary>    
    private void UpdateMatrixBuffers(Matrix4 translationMatrix)
    {
        // Uploads only after a matrix setter has raised the flag. SetViewVolume assigns Identity
        // and then the orthographic matrix, so the flag is raised on each frame unless that matrix
        // equals Identity. View-centre changes from Pan therefore also reach the UBO.
        if (m_bIsMatrixModified)
        {
            Matrix4 MVPMatrix = translationMatrix * ModelViewMatrix * ProjectionMatrix;
            m_bIsMatrixModified = false;

            // Culling is enabled whenever the matrices are uploaded; DrawClipCap later turns it
            // off for a clip without a cap.
            GL.Enable(EnableCap.CullFace);

            m_UBOCollection.m_MVPTransMatUBO.UniformData = new ShaderMatrix(MVPMatrix);
            // The normal UBO gets the plain model view, without the centre translation.
            m_UBOCollection.m_NormalTransMatUBO.UniformData = new ShaderMatrix(ModelViewMatrix);
        }

    }

    private void RenderIsolatedEntities()
    {
        // Isolated nodes are drawn by the selection program with ConsiderIsolate set to 1. It
        // draws the faces, edges and wire edges of every buffer listed in m_IsolateNodes, using
        // the program's cumulative transform buffer.
        DRARINIXModelSelectionShader selectionProg = m_ShaderList[ShaderProgramCategory.CC_SELECT_SHADERPROGRAM] as DRARINIXModelSelectionShader;
        selectionProg.ActivateProgram();

        selectionProg.ConsiderIsolate = 1.0f;
        DRARINIXUniformStructBuffer<ShaderMatrix> trannformationMatrixBuff = selectionProg.CumulativeModelTransfBuff;

        (RenderOperationObj.DocumentGLRenderTable as CCEGLRenderData).DrawNodes(ENTITYTYPE.FACE, 
                                                                                            m_IsolateNodes, 
                                                                                            trannformationMatrixBuff);
        (RenderOperationObj.DocumentGLRenderTable as CCEGLRenderData).DrawNodes(ENTITYTYPE.EDGE, 
                                                                                            m_IsolateNodes,
                                                                                            trannformationMatrixBuff);
        (RenderOperationObj.DocumentGLRenderTable as CCEGLRenderData).DrawNodes(ENTITYTYPE.ENT_WIRE_EDGE, 
                                                                                            m_IsolateNodes,
                                                                                            trannformationMatrixBuff);
    }

    /// <summary>
    /// RefAxis, PMIText are drawn in Immediate mode
    /// </summary>
    private void DrawDisplayNodesCoreProfile()
    {
        // Draws every display node except the global CSys cube. Reference entities first get fresh
        // GL parameters and reference axes get the line-property UBO. Each node draws through its
        // core-profile path when it supports one, and through Draw otherwise.
        if (m_DisplayNodes == null || m_DisplayNodes.Count < 1)
            return;

        ShaderInputs ShaderAttributes = new ShaderInputs();
        ShaderAttributes.mvpMat = m_MVPMatrix;
        ShaderAttributes.shaderList = this.ShaderList;
        ShaderAttributes.viewport = new Vector4(this.Location.X, this.Location.Y, this.Width, this.Height);

        for (int i = 0; i < m_DisplayNodes.Count; i++)
        {
            IDisplayTreeNode obj = m_DisplayNodes[i] as IDisplayTreeNode;
            
            if (m_DisplayNodes[i] is IReferenceEntity)            
                obj.UpdateGLParams(ShaderAttributes, scrTransforms);

            if(obj.GetDisplayNodeType()== UnifiedInterop.NODETYPE.REFERENCEENTITY_AXIS)
                (obj as RefAxisNode).setLinepropUBO( m_UBOCollection.m_LinePropUBO);

            if (!(obj is GlobalCSysItem) && obj != null)
            {
                if (obj.IsSupportedinCoreProfile())
                    obj.DrawCoreProfile(DRAWCATEGORY.CC_LINESTIPPLE);
                else
                    obj.Draw();
            }
        }
    }

    private void RenderSelecAndHighlightEntys()
    {
        // An Equal depth test lets overlays paint only where the same geometry already wrote its
        // depth in this frame.
        GL.DepthFunc(DepthFunction.Equal);
        RenderCsysHighlightFace();

        // Clipping stays on for the overlays, so they match the clipped model.
        UpdateClipUBO();           

        DRARINIXModelSelectionShader selectionProg = m_ShaderList[ShaderProgramCategory.CC_SELECT_SHADERPROGRAM] as DRARINIXModelSelectionShader;
        (selectionProg as DRARINIXShaderProgram).ActivateProgram();

        // Selected entities are drawn with RGBA (1, 0, 0, 1) only when nothing is isolated.
        // Highlights follow with (1, 1, 0, 1). While isolating, ConsiderIsolate is 0 for the
        // highlight pass and set back to 1 afterwards.
        selectionProg.SetShaderColorUniform(1, 0, 0, 1);
        RenderOperationObj.ActiveShader = selectionProg;

        if (TRANSPERENCY == 1.0f)
            DisplaySelectedEntity(m_SelectedList);

        (selectionProg as DRARINIXShaderProgram).ActivateProgram();
        if (TRANSPERENCY < 1.0f)
            selectionProg.ConsiderIsolate = 0.0f;

        selectionProg.SetShaderColorUniform(1, 1, 0, 1);
        DisplayHighlightEntity(m_HighlightList);

        // The normal depth test is restored, then clipping is turned off for display nodes and
        // reference overlays.
        GL.DepthFunc(DepthFunction.Greater);

        if (TRANSPERENCY < 1.0f)
            selectionProg.ConsiderIsolate = 1.0f;
              
        UpdateClipUBO(false);
              
        // Immediate-mode display nodes are drawn before the core-profile ones, then selected and
        // highlighted reference entities are drawn on top.
        RedrawDisplayNodesImmediateMode(false);

        DrawDisplayNodesCoreProfile();
        
        DisplaySelectionRefEntity(m_SelectedList);
        DisplayHighlightRefEntity(m_HighlightList);
        GL.UseProgram(0);

    }

    private void RenderCsysHighlightFace()
    {       
            if (CsysRenderNeeded)
            {
                if (mGlobalCSysCube != null)
                    mGlobalCSysCube.HighlightPickedFace();
            }
    }   

    /// <summary>
    /// Collects nodes without core-profile support, only pickable ones when pick is true, and
    /// redraws them inside one immediate-mode bracket. The legacy state is thus set up once for all
    /// of them.
    /// </summary>
    private void RedrawDisplayNodesImmediateMode(bool pick)
    {
        if (m_DisplayNodes == null || m_DisplayNodes.Count == 0)
            return;        
        List<IDisplayTreeNode> dispNodeList = new List<IDisplayTreeNode>(m_DisplayNodes.Count);

        for (int i = 0; i < m_DisplayNodes.Count; i++)
        {
            IDisplayTreeNode obj = m_DisplayNodes[i] as IDisplayTreeNode;
            if (obj != null)
            {
                if (!(obj.IsSupportedinCoreProfile()))
                {
                    if (obj.IsPickable() || !pick)
                        dispNodeList.Add(obj);
                }
            }
        }

        if (dispNodeList.Count > 0)
        {
            this.BeginDrawSetUpImmediateMode();
            foreach (IDisplayTreeNode obj in dispNodeList)
            {
                obj.ReDraw();
            }
            this.EndDrawSetUpImmediateMode();

            dispNodeList.Clear();
            dispNodeList = null;
        }
    }
    
    #endregion

    #region Document Overrides

    #region Function Overrides
    private void ViewportSetup(int width, int height, int x =0, int y = 0)
    {
        if (Context == null)
            return;
        // A height of 0, for example from a minimised window, becomes 1.
        if (height == 0)
            height = 1;

        GL.Viewport(x, y, width, height);

        // Line programs get the viewport through the viewport UBO. CreateShaders creates the UBO
        // collection before adding programs, so a non-empty shader list means the collection
        // exists.
        if (m_ShaderList != null && m_ShaderList.Count > 0)
        {
            Vector4 vp = new Vector4(x, y, width, height);
            GLVector4 VPUboData = new GLVector4(vp);            
            m_UBOCollection.m_LineViewPortUBO.UniformData = VPUboData;
        }
    }

    /// <summary>
    /// Shrinks the viewport to a small square at the mouse for picking: 10 by 10 pixels for
    /// select-other, otherwise a PickRadius square. Window y grows downward and GL y upward, so y
    /// is flipped using the viewport height; in a 600-pixel viewport, a click at y = 100 becomes
    /// 500.
    /// </summary>
    private void PickViewPortSetup(bool isSelectother, int x, int y)
    {
        int[] viewport = new int[4];
        GL.GetInteger(GetPName.Viewport, viewport);

        if (isSelectother)
        {
            ViewportSetup(10, 10, x, viewport[3] - y);
        }
        else
        {
            ViewportSetup(PickRadius, PickRadius, x, viewport[3] - y);
        }
    }
    
   
    /// <summary>
    /// Loads the same orthographic volume as SetViewVolume into the legacy projection stack, and
    /// the model view into the model-view stack, for immediate-mode drawing. It also rewrites clipX
    /// and clipY with the same values.
    /// </summary>
    private void SetViewVolumeImmediateMode()
    {
        
        double smallerOfTheDims = Math.Min(this.Width, this.Height);
        double xWidth = this.Width / smallerOfTheDims;
        double yWidth = this.Height / smallerOfTheDims;
        
        double depth = m_ViewportData.sphereRadius * 50.0;

        DRARINIX.OpenGL.gl.MatrixMode(DRARINIX.OpenGL.gl.PROJECTION);
        DRARINIX.OpenGL.gl.LoadIdentity();
        m_ViewportData.clipX = (xWidth * m_ViewportData.sphereRadius)* m_ViewportData.scale * mfactor;
        m_ViewportData.clipY = (yWidth * m_ViewportData.sphereRadius) * m_ViewportData.scale * mfactor;
        DRARINIX.OpenGL.gl.Ortho(-(m_ViewportData.clipX), m_ViewportData.clipX,
                            -(m_ViewportData.clipY), m_ViewportData.clipY,
                            depth, -depth);

        DRARINIX.OpenGL.gl.MatrixMode(DRARINIX.OpenGL.gl.MODELVIEW);
        DRARINIX.OpenGL.gl.LoadIdentity();
        DRARINIX.OpenGL.gl.MultMatrixd(CoreProfileUtility.To1DMatrix(ModelViewMatrix));
    }

    /// <summary>
    /// Sets up the fixed function pipeline for nodes drawn in immediate mode.
    /// </summary>
    public void BeginDrawSetUpImmediateMode()
    {
        // Sets up fixed-function state for immediate-mode nodes and must be paired with
        // EndDrawSetUpImmediateMode, which pops the matrix pushed here. A call inside an open
        // bracket returns at once. Lighting and lights are set up only on the very first call,
        // while the state is still -1.
        if (m_bIsImmediateModelSetUp == 1)
            return;

        GL.UseProgram(0);
        SetViewVolumeImmediateMode();

        GL.PushMatrix();
        GL.Translate(-m_ViewportData.centX,
                     -m_ViewportData.centY,
                     -m_ViewportData.centZ);

        if (LoadSettings.m_LoadSettings.displayQuality.lightingScheme == 2)
        {
            GL.Enable(EnableCap.PolygonOffsetFill);
            GL.PolygonOffset(-1.0f, -1.0f);
        }

        if (m_bIsImmediateModelSetUp == -1)
        {
            GL.Enable(EnableCap.Lighting);
            SetUpMultipleLights();
        }

        GL.Enable(EnableCap.DepthTest);
        // Greater matches the depth convention of the core-profile passes.
        GL.DepthFunc(DepthFunction.Greater);

        if (NedDrawDisplyNode)
            NedDrawDisplyNode = false;

        m_bIsImmediateModelSetUp = 1;
    }

    /// <summary>
    /// Restores the state set up by BeginDrawSetUpImmediateMode.
    /// </summary>
    public void EndDrawSetUpImmediateMode()
    {
        // Undoes the polygon offset and matrix push from BeginDrawSetUpImmediateMode and marks the
        // bracket closed. A later Begin then sets the state up again but leaves lighting alone.
        if (LoadSettings.m_LoadSettings.displayQuality.lightingScheme == 2)
            GL.Disable(EnableCap.PolygonOffsetFill);

        GL.PopMatrix();
        m_bIsImmediateModelSetUp = 0;
    }

    private void SetupTransparency(bool bTransparent)
    {
        if (bTransparent)
        {
            GL.Disable(EnableCap.CullFace);
            GL.DepthMask(false);
            GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);
            GL.Enable(EnableCap.Blend);
        }
        else
        {
            GL.DepthMask(true);
            GL.Disable(EnableCap.Blend);
        }
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
    }
    #endregion

    #region View manipulation
    /// <summary>
    /// Zooms to the screen area spanned by the two points.
    /// </summary>
    public void ZoomArea(Point startPt, Point endPt)
    {
        // Zero-width or zero-height rectangles are ignored. The rectangle's centre becomes the
        // view centre, and the scale shrinks by the larger of the width and height fractions so
        // the whole rectangle fits. For an 800 by 600 viewport with corners (100, 100) and (300,
        // 250): dx = 400 and panX = 0.5·clipX, and both fractions are 0.25, so the scale is
        // multiplied by 0.25.
        if (startPt.X != endPt.X && startPt.Y != endPt.Y)
        {
            int[] viewport = new int[4];
            GL.GetInteger(GetPName.Viewport, viewport);

            double dx = viewport[2] - (startPt.X + endPt.X);
            double dy = viewport[3] - (startPt.Y + endPt.Y);
            // A pixel offset becomes a model offset scaled by the clip extents; Y is negated
            // because screen y grows downward.
            double panX = dx / viewport[2] * m_ViewportData.clipX;
            double panY = -dy / viewport[3] * m_ViewportData.clipY;

            // With OpenTK's row vectors, the first and second columns of the model view are the
            // screen X and Y axes in model space. This therefore turns the screen offset into a
            // model-space move of the view centre.
            m_ViewportData.centX -= ModelViewMatrix.M11 * panX + ModelViewMatrix.M12 * panY;
            m_ViewportData.centY -= ModelViewMatrix.M21 * panX + ModelViewMatrix.M22 * panY;
            m_ViewportData.centZ -= ModelViewMatrix.M31 * panX + ModelViewMatrix.M32 * panY;

            double scaleX = Math.Abs((double)(startPt.X - endPt.X)) / viewport[2];
            double scaleY = Math.Abs((double)(startPt.Y - endPt.Y)) / viewport[3];
            m_ViewportData.scale *= (scaleX > scaleY) ? scaleX : scaleY;

            NedDrawDisplyNode = true;
            RefreshDisplay();
        }
    }

    /// <summary>
    /// Zooms in or out by the vertical mouse movement.
    /// </summary>
    public void ZoomInOut(Point startPt, Point endPt)
    {
        // Each pixel of vertical drag changes the scale by 0.003, and a change that would make the
        // scale zero or negative is ignored. Dragging 100 pixels down adds 0.3, which widens the
        // clip extents and zooms out.
        double delta = (endPt.Y - startPt.Y) * 0.003;
        if (m_ViewportData.scale + delta > 0)
            m_ViewportData.scale = m_ViewportData.scale + delta;

        NedDrawDisplyNode = true;
        RefreshDisplay();
    }

    public override void RefreshDisplay()
    {
        this.Refresh();
    }

    /// <summary>
    /// Zooms at the mouse position by the mouse wheel.
    /// </summary>
    public void ZoomWheel(int NumOfPixels, Point MousePostion)
    {
        // Values below 1 zoom in; 1 and above zoom out.
        if (NumOfPixels < 1)
            ZoomAtMousePos(MousePostion, true);
        else
            ZoomAtMousePos(MousePostion, false);
    }

    /// <summary>
    /// Zooms by 0.8 to zoom in or 1.25 to zoom out, keeping the point under the mouse fixed on
    /// screen. The view centre moves toward that point by (1 - factor) of its offset. Zooming in at
    /// the right edge moves the centre right by 0.2·clipX and shrinks clipX to 0.8·clipX, so the
    /// right edge stays at the old centre plus clipX.
    /// </summary>
    private void ZoomAtMousePos(Point MousePoint, bool bIsZoomIn)
    {
        double zoomFactor = 0.8;
        if (!bIsZoomIn)
            zoomFactor = 1.0 / zoomFactor;

        int[] viewport = new int[4];
        GL.GetInteger(GetPName.Viewport, viewport);

        double panX = viewport[2] / 2.0 - MousePoint.X;
        double panY = viewport[3] / 2.0 - MousePoint.Y;
        panX = panX / viewport[2] * m_ViewportData.clipX * 2.0;
        panY = -panY / viewport[3] * m_ViewportData.clipY * 2.0;
        panX *= 1.0 - zoomFactor;
        panY *= 1.0 - zoomFactor;

        m_ViewportData.centX -= ModelViewMatrix.M11 * panX + ModelViewMatrix.M12 * panY;
        m_ViewportData.centY -= ModelViewMatrix.M21 * panX + ModelViewMatrix.M22 * panY;
        m_ViewportData.centZ -= ModelViewMatrix.M31 * panX + ModelViewMatrix.M32 * panY;
        m_ViewportData.scale *= zoomFactor;

        NedDrawDisplyNode = true;
        RefreshDisplay();
    }

    /// <summary>
    /// Pans the view by the mouse movement.
    /// </summary>
    public void Pan(Point startPt, Point endPt)
    {
        // The drag difference in pixels becomes a move of the view centre, with the full control
        // width spanning 2·clipX. Dragging right by half the width gives panX = clipX, which moves
        // the centre the opposite way along the screen X axis, so the model follows the mouse.
        Point delta = new Point(startPt.X - endPt.X, startPt.Y - endPt.Y);
        double panX = -(double)delta.X / this.Width * 2.0 * m_ViewportData.clipX;
        double panY = (double)delta.Y / (double)this.Height * 2.0 * m_ViewportData.clipY;

        m_ViewportData.centX -= (float)(ModelViewMatrix.M11 * panX + ModelViewMatrix.M12 * panY);
        m_ViewportData.centY -= (float)(ModelViewMatrix.M21 * panX + ModelViewMatrix.M22 * panY);
        m_ViewportData.centZ -= (float)(ModelViewMatrix.M31 * panX + ModelViewMatrix.M32 * panY);
        RefreshDisplay();
    }

    /// <summary>
    /// Rotates the view by the mouse movement.
    /// </summary>
    public override void Rotate(Point startPt, Point endPt)
    {
        // Spin is disabled while rotating. Vertical drag turns about the screen X axis and
        // horizontal drag about the screen Y axis, at 0.008 radians per pixel; 100 pixels is 0.8
        // radians, about 46 degrees. Multiplying on the right applies the turn after the current
        // view, so it happens about screen axes.
        ToolbarUtility.SetToolEnableState(cameraToolbarsManager, "Spin", false);

        int deltaX = startPt.X - endPt.X;
        double angleX = (startPt.Y - endPt.Y) * 0.008;
        double angleY = deltaX * 0.008;

        if (SpinCenterPoint == null)
        {
            ModelViewMatrix *= Matrix4.CreateRotationX((float)angleX);
            ModelViewMatrix *= Matrix4.CreateRotationY((float)angleY);
        }
        else
        {
            // With a spin centre set, the rotation pivots about that point instead of the view
            // centre.
            RotateWithSpinCenter(angleX, angleY);
        }

        ComputeScreenXYZAxesTransform();
        this.Refresh();

        if (resetToolbar != null)
            resetToolbar.Invoke();
    }

    /// <summary>
    /// Gets the current screen axes.
    /// </summary>
    public void GetCurrentTransformation(ref Vector3 x, ref Vector3 y, ref Vector3 z)
    {
        // Copies the cached screen axes from scrTransforms, which ComputeScreenXYZAxesTransform
        // refreshes.
        for (int i = 0; i < 3; i++)
        {
            x[i] = (float)scrTransforms.screenX[i];
            y[i] = (float)scrTransforms.screenY[i];
            z[i] = (float)scrTransforms.screenZ[i];
        }
    }

    /// <summary>
    /// Shifts by the spin centre's offset from the view centre and lets ComputeSpinCenterRotate
    /// apply the two angles to that matrix. It then shifts back by the negated offset, so the turn
    /// pivots about the spin centre.
    /// </summary>
    private void RotateWithSpinCenter(double angleX, double angleY)
    {
        double offsetX = SpinCenterPoint.X - m_ViewportData.centX;
        double offsetY = SpinCenterPoint.Y - m_ViewportData.centY;
        double offsetZ = SpinCenterPoint.Z - m_ViewportData.centZ;

        Matrix4 translation = Matrix4.CreateTranslation((float)offsetX, (float)offsetY, (float)offsetZ);
        Matrix4 rotatedMatrix = ModelViewMatrix;
        rotatedMatrix = translation * rotatedMatrix;

        double[] matrix1D = CoreProfileUtility.ToMatrix1D(rotatedMatrix);
        rotatedMatrix = CoreProfileUtility.ToMatrix4(ComputeSpinCenterRotate(matrix1D, angleY, angleX));
        rotatedMatrix = Matrix4.CreateTranslation((float)-offsetX, (float)-offsetY, (float)-offsetZ) * rotatedMatrix;
        ModelViewMatrix = rotatedMatrix;
    }

    /// <summary>
    /// Spins the view around the screen normal through the spin center.
    /// </summary>
    public void Spin(Point startPt, Point endPt)
    {
        // Runs only while the Spin tool is checked. The pivot is the bounding-box centre unless a
        // spin centre is set, and it is projected to the screen. The angle between the directions
        // from the pivot to the start and end mouse points becomes a turn about the screen Z axis,
        // signed by the z part of their cross product.
        if (!ToolbarUtility.GetToolCheckedState(cameraToolbarsManager, "Spin"))
            return;

        Box3D bBox = BoundingBox;
        double[] spinCenter = new double[] { (bBox.xmax + bBox.xmin) / 2.0, (bBox.ymax + bBox.ymin) / 2.0, (bBox.zmax + bBox.zmin) / 2.0 };
        if (SpinCenterPoint != null)
        {
            spinCenter[0] = SpinCenterPoint.X;
            spinCenter[1] = SpinCenterPoint.Y;
            spinCenter[2] = SpinCenterPoint.Z;
        }

        Matrix4 translation = Matrix4.CreateTranslation((float)-m_ViewportData.centX, (float)-m_ViewportData.centY, (float)-m_ViewportData.centZ);
        // The view-centre translation is applied only to project the pivot, and it is taken off
        // again right after.
        ModelViewMatrix = translation * ModelViewMatrix;

        Vector4 viewport = new Vector4(0, 0, this.Width, this.Height);
        Vector3 centerPoint = new Vector3((float)spinCenter[0], (float)spinCenter[1], (float)spinCenter[2]);
        Vector3 screenCenter = CoreProfileUtility.ConvertGlPntToScreenPnt(ModelViewMatrix, ProjectionMatrix, viewport, centerPoint);

        translation = Matrix4.CreateTranslation((float)m_ViewportData.centX, (float)m_ViewportData.centY, (float)m_ViewportData.centZ);
        ModelViewMatrix = translation * ModelViewMatrix;

        double[] screenPoint = new double[] { screenCenter.X, screenCenter.Y, screenCenter.Z };
        // Projected y is measured from the bottom and mouse y from the top, so it is flipped; z is
        // then dropped for the 2D angle.
        screenPoint[1] = this.Height - screenPoint[1];

        EsPoint centerPnt = new EsPoint(screenPoint[0], screenPoint[1], screenPoint[2]) { Z = 0 };
        EsPoint startPnt = new EsPoint(startPt.X, startPt.Y, 0.0);
        EsPoint endPnt = new EsPoint(endPt.X, endPt.Y, 0.0);

        EsUnitVector startDir = (centerPnt - startPnt).GetUnitVector();
        EsUnitVector endDir = (centerPnt - endPnt).GetUnitVector();
        EsUnitVector crossDir = ((EsVector)startDir * (EsVector)endDir).GetUnitVector();

        double angle = 0;
        double direction = -1.0 * crossDir.k;
        MathUtility.EsAngleBetweenUnitVectors(startDir, endDir, ref angle);

        double offsetX = m_ViewportData.centX - spinCenter[0];
        double offsetY = m_ViewportData.centY - spinCenter[1];
        double offsetZ = m_ViewportData.centZ - spinCenter[2];

        // Translate, rotate about the screen Z axis, translate back: the pivot stays in place
        // while the view turns around it. Each assignment raises the matrix flag.
        translation = Matrix4.CreateTranslation((float)-offsetX, (float)-offsetY, (float)-offsetZ);
        ModelViewMatrix = translation * ModelViewMatrix;

        double[] screenX = new double[3];
        double[] screenY = new double[3];
        double[] screenZ = new double[3];
        base.GetCurrentTransformation(ref screenX, ref screenY, ref screenZ);

        Matrix4 rotation = CoreProfileUtility.ToMatrix4(EsTransfMatrix.CreateRotationAboutOrigin(screenZ, direction * -angle));
        ModelViewMatrix = rotation * ModelViewMatrix;

        translation = Matrix4.CreateTranslation((float)offsetX, (float)offsetY, (float)offsetZ);
        ModelViewMatrix = translation * ModelViewMatrix;

        ComputeScreenXYZAxesTransform();
        NedDrawDisplyNode = true;
        RefreshDisplay();
        UpdateSharedControlsMatrix();

        if (resetToolbar != null)
            resetToolbar.Invoke();
    }

    public override void Fit()
    {
        FitWindow();
        RefreshDisplay();
    }

    /// <summary>
    /// Recentres on the bounding box and strips the translation from the model view, so only
    /// m_ViewportData positions the model.
    /// </summary>
    protected override void FitWindow()
    {
        UpdateViewPortData();
        RemoveModelViewMatrixTranslation();
    }

    private void RemoveModelViewMatrixTranslation()
    {
        Matrix4 modelView = ModelViewMatrix;
        // OpenTK keeps translation in the fourth row (M41 to M43). The fourth column is zeroed as
        // well, leaving only the 3 by 3 rotation and M44.
        modelView.M14 = modelView.M24 = modelView.M34 = 0f;
        modelView.M41 = modelView.M42 = modelView.M43 = 0f;
        ModelViewMatrix = modelView;
    }
    #endregion

    #region Convert screen to world 
    /// <param name="modeViewMatrix"></param>
    protected override void SetModelViewMatrix(double[] modeViewMatrix)
    {
        this.ModelViewMatrix = CoreProfileUtility.ToMatrix4(modeViewMatrix);
    }
    #endregion

    #region Mouse events
    /// <param name="pt"></param>
    /// <param name="mousebutton"></param>
    public void OnDisplayMouseMove(Point pt, MouseButtons mousebutton)
    {
        
    }

    /// <summary>
    /// Mouse Down
    /// </summary>
    /// <param name="pt"></param>
    /// <param name="mousebutton"></param>
    public void OnDisplayMouseDown(Point pt, MouseButtons mousebutton)
    {
        // When a handler is set, a middle-button press swaps the active mouse handler for the drag
        // and keeps the old one in temp until the middle-button release. Shift alone zooms, Ctrl
        // alone pans, and anything else rotates.
        if (mousebutton == MouseButtons.Middle && MouseEventInterface != null)
        {
            Microsoft.VisualBasic.Devices.Keyboard keyboardObj = new Microsoft.VisualBasic.Devices.Keyboard();
            //MouseEvents Bypass
            temp = MouseEventInterface;       
        
            if ((keyboardObj.CtrlKeyDown == false) && (keyboardObj.ShiftKeyDown == true))
                MouseEventInterface = m_OperationObjList[DRARINIXOperations.ZOOMINOUTON] as IMouseEvents;
            else if (!(keyboardObj.ShiftKeyDown) && keyboardObj.CtrlKeyDown)
                MouseEventInterface = m_OperationObjList[DRARINIXOperations.PAN] as IMouseEvents;
            else
                MouseEventInterface = m_OperationObjList[DRARINIXOperations.ROTATE] as IMouseEvents;

            if(keyboardObj!= null)
                keyboardObj = null;
        }
    }

    /// <summary>
    /// Mouse Up
    /// </summary>
    /// <param name="pt"></param>
    /// <param name="mousebutton"></param>
    public virtual void OnDisplayMouseUp(Point pt, MouseButtons mousebutton)
    {
        //MouseEvents Bypass
        if (mousebutton == MouseButtons.Middle)
        {
            // The handler saved on the middle-button press is restored on its release.
            this.MouseEventInterface = temp;
            temp = null;
        }                    
    }

    /// <param name="pt"></param>
    /// <param name="mousebutton"></param>
    public void OnDisplayMouseWheel(Point pt, MouseButtons mousebutton)
    {
       
    }
    #endregion

    /// <param name="cursor"></param>
    public void SetCursor(System.Windows.Forms.Cursor cursor)
    {
      
    }

    #region Object Picking Functions
    protected virtual PickEntInfo FetchEntityInfo
        (PickEntityDetail PickEntyInfoCol)
    {
        PickEntInfo pickObj = new PickEntInfo();

        // Copies the picked id, the parent node id and the depth from the shader's callback
        // record.
        pickObj.DataTagID = (int)PickEntyInfoCol.PickedUniqueId;
        pickObj.ParentID = PickEntyInfoCol.NodeId;
        pickObj.EntityDepth = PickEntyInfoCol.EntityDepth;

        return pickObj;

    }

    /// <summary>
    /// Get Picked ID List
    /// </summary>
    /// <param name="pt"></param>
    /// <param name="pickFilter"></param>
    /// <param name="isselOther"></param>
    /// <returns></returns>
    public HybridDictionary GetPickedIDs(Point pt, int pickFilter, bool isselOther)
    {
        
        //This contains the final result
	    HybridDictionary ReturnTag	= new HybridDictionary();
	
        // Temporary arraylist that contains the pick info for each node that we pick
        ArrayList aPickInfo = new ArrayList();

        //Temporary support structure that holds the call back data passed by shader
        List<PickEntityDetail> retTag	=	new List<PickEntityDetail>();

        //Preparing the buffers for picking
        DRARINIX.DisplayUtility.PickingRay currentPickRay;
        // Runs the pick, dice first and then the model, and resolves each hit. Each parent id is
        // looked up in the document tree by its string key, and GetOriginalPickedId maps the data
        // id and may also swap the node. A 3D position is computed for every hit except dice hits.
        // Dice hits go to the cube, listed node types add themselves, other node types add
        // nothing, and hits without a node go to AddOtherPickedData.
        OpenGlEntitySelect(pt.X, pt.Y, isselOther, pickFilter, out currentPickRay, ref retTag);
       
        DRARINIXTree DocumentTree = (this.CADDOCUMENT.GetDocumentTree() as DRARINIXTree);

        for (int i = 0; i < retTag.Count; i++)
	    {
            PickEntInfo pickEntityData = FetchEntityInfo(retTag[i]);
            
            // Starts as the screen point with z 0 and stays that way when no 3D position is
            // computed.
            double[] projectedPoint = new double[3] { (double)pt.X, (double)pt.Y, 0.0 };
            DRARINIXTreeNode targetPickNode = null;

            if (DocumentTree != null)
                targetPickNode = DocumentTree.GetNodeByKey(pickEntityData.ParentID.ToString()) as DRARINIXTreeNode;
            pickEntityData.DataTagID = GetOriginalPickedId(pickEntityData, ref targetPickNode);

            if (mGlobalCSysCube == null
                || pickEntityData.ParentID != (long)(mGlobalCSysCube.m_NodeID))
                PickPositionOnEntity(currentPickRay, pickEntityData.DataTagID, targetPickNode, (float)(pickEntityData.EntityDepth), ref projectedPoint);

            EsPoint esPnt = new EsPoint(projectedPoint);
            pickEntityData.EntityInterSecPoint = esPnt;

            if (mGlobalCSysCube != null && pickEntityData.ParentID == (long)(mGlobalCSysCube.m_NodeID))
                mGlobalCSysCube.AddPickedDataToList(pickEntityData.DataTagID, pickFilter, ref ReturnTag, esPnt, isselOther);
            
           

            if (targetPickNode != null)
            {
                switch (targetPickNode.GetNodeType())
                {
                    case UnifiedInterop.NODETYPE.BODY:
                        (targetPickNode as ITreeNodeInterface).AddPickedDataToList(pickEntityData.DataTagID, pickFilter, ref ReturnTag, esPnt, isselOther);
                        break;
                    case UnifiedInterop.NODETYPE.REFERENCEENTITY_AXIS:
                        (targetPickNode as RefAxisNode).AddPickedDataToList(pickEntityData.DataTagID, pickFilter, ref ReturnTag, esPnt, isselOther);
                        break;
                    case UnifiedInterop.NODETYPE.REFDISTLINEAR:
                        (targetPickNode as ITreeNodeInterface).AddPickedDataToList(pickEntityData.DataTagID, pickFilter, ref ReturnTag, esPnt, isselOther);
                        break;
                    case UnifiedInterop.NODETYPE.REFNOTE:
                        (targetPickNode as ITreeNodeInterface).AddPickedDataToList(pickEntityData.DataTagID, pickFilter, ref ReturnTag, esPnt, isselOther);
                        break;
                    case UnifiedInterop.NODETYPE.REFDATUMPOINT:
                        (targetPickNode as ITreeNodeInterface).AddPickedDataToList(pickEntityData.DataTagID, pickFilter, ref ReturnTag, esPnt, isselOther);
                        break;
                    case UnifiedInterop.NODETYPE.REFCOORD:
                        (targetPickNode as ITreeNodeInterface).AddPickedDataToList(pickEntityData.DataTagID, pickFilter, ref ReturnTag, esPnt, isselOther);
                        break;
                    case UnifiedInterop.NODETYPE.REFDIMANGLE:
                        (targetPickNode as ITreeNodeInterface).AddPickedDataToList(pickEntityData.DataTagID, pickFilter, ref ReturnTag, esPnt, isselOther);
                        break;
                    case UnifiedInterop.NODETYPE.REFDSTTABLE:
                        (targetPickNode as ITreeNodeInterface).AddPickedDataToList(pickEntityData.DataTagID, pickFilter, ref ReturnTag, esPnt, isselOther);
                        break;
                    case UnifiedInterop.NODETYPE.REFCOORDTABLE:
                        (targetPickNode as ITreeNodeInterface).AddPickedDataToList(pickEntityData.DataTagID, pickFilter, ref ReturnTag, esPnt, isselOther);
                        break;
                    default:
                        break;
                }
            }
            else
                AddOtherPickedData(pickEntityData.DataTagID, pickFilter, ref ReturnTag, esPnt, isselOther);        
	    }
        aPickInfo.Clear();

	    return ReturnTag;
    }


    protected void OpenGlEntitySelect(int x, int y, bool isSelectother, int Pickfilter, out DRARINIX.DisplayUtility.PickingRay ray, ref List<PickEntityDetail> retTag)
    {
        // A hit on the coordinate-system dice ends the pick there, and its ray is the one
        // returned.
        if (PickCSysFaces(x, y, isSelectother, Pickfilter, out ray, ref retTag))
            return;
            
        int[] viewport = new int[4];
        GL.GetInteger(GetPName.Viewport, viewport);
        Vector4 vp = new Vector4(viewport[0], viewport[1], viewport[2], viewport[3]);

        SetUpForPick(x, y, Pickfilter, isSelectother);

        // Model buffers and pickable display nodes are drawn with the picking shaders. The hit
        // under the flipped y is then read back and the state restored.
        RenderOperationObj.DrawBufferForPick(Pickfilter);

        DrawDisplayNodesForPick(Pickfilter);  

        // Window y runs downward and GL y upward, so y is flipped using the viewport height.
        Point pt = new Point(x, viewport[3] - y);         

        CoreProfileUtility.GetPickingRay(ModelViewMatrix, ProjectionMatrix, vp, pt, out ray, new double[3] { CurrentViewPortData.centX,CurrentViewPortData.centY, CurrentViewPortData.centZ});
        RenderOperationObj.GetPickedInfo(pt, Pickfilter, ref retTag, isSelectother);

        RestoreAfterPick(isSelectother);
    }

    /// <summary>
    /// Draws the dice with the picking shaders and reads the hit under the mouse, building the ray
    /// from the dice's own model view and projection. Returns false without drawing the dice when
    /// the cube does not exist.
    /// </summary>
    private bool PickCSysFaces(int x, int y, bool isSelectother, int Pickfilter, out DRARINIX.DisplayUtility.PickingRay ray, ref List<PickEntityDetail> retTag)
    {
        int[] viewport = new int[4];
        GL.GetInteger(GetPName.Viewport, viewport);

        Vector4 vp = new Vector4(viewport[0], viewport[1], viewport[2], viewport[3]);
        SetUpForPick(x, y, Pickfilter, isSelectother);

        Point pt = new Point(x, viewport[3] - y);
        bool isCSysPicked=false;
        ray = null;
        if (mGlobalCSysCube == null)
            return isCSysPicked;            
        DrawCSysForPick();
        Vector4 viewPort = new Vector4(this.Location.X, this.Location.Y, this.Width, this.Height);
      
        CoreProfileUtility.GetPickingRay(m_CsysModelViewMatrix, m_CsysProjectionMatrix, viewPort, pt, out ray, new double[] { CurrentViewPortData.centX, CurrentViewPortData.centY, CurrentViewPortData.centZ });        
        isCSysPicked= mGlobalCSysCube.GetPickedInfo(this.ShaderList, pt, Pickfilter, ref retTag, isSelectother);
        RestoreAfterPick(isSelectother);
        return isCSysPicked;
    }    

    /// <summary>
    /// Setup for Picking entities
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <param name="pickFilter"></param>
    /// <param name="isselOther"></param>
    private void SetUpForPick(int x, int y, int pickFilter, bool isselOther)
    {
        // Pick passes clear colour and depth and use the Greater depth test at full viewport.
        // Clipping stays on, so geometry removed by a section plane cannot be picked.
        GL.Enable(EnableCap.DepthTest);
        GL.DepthFunc(DepthFunction.Greater);

        GL.Clear(ClearBufferMask.ColorBufferBit | ClearBufferMask.DepthBufferBit);
        GL.DepthRange(0, 1);
        
        ViewportSetup(this.Width, this.Height);            

        UpdateClipUBO(true);

        EnablePickShader();
    }

    private void RestoreAfterPick(bool isselOther)
    {
        // After select-other, or when a clip plane exists, culling is turned on and the clip plane
        // is uploaded with clipping off. The depth range and viewport are then restored and
        // pending commands flushed.
        if (isselOther ||m_ClipInfoFromTool.Count!=0)
        {
            //Draw actual entity.
            GL.Enable(EnableCap.CullFace);
            UpdateClipUBO(false);
        }
        GL.DepthRange(0.0, 1.0);
        GL.Flush();
        ViewportSetup(this.Width, this.Height);       
    }

    private void DrawCSysForPick()
    {
        if (mGlobalCSysCube != null)
            mGlobalCSysCube.DrawForPick();
    }

    /// <summary>
    /// Project pick ray and intersection plane and find the intersection
    /// </summary>
    /// <param name="Entity"></param>
    /// <param name="ProjectedPoint"></param>
    public virtual void PickPositionOnEntity(DRARINIX.DisplayUtility.PickingRay PickRay, int Entity, DRARINIXTreeNode node, float depth, ref double[] ProjectedPoint)
    {
        // Skips the depth-based position when PICK_TYPE is NONE. Otherwise a pick projection
        // around the point is built, and GetGl3dPickPosition fills ProjectedPoint from the ray's
        // screen point and the hit depth.
        if (GlUtility.PICK_POSITION.NONE == PICK_TYPE)        
            return;          
           
        Vector4 viewMatrix;
        GL.GetFloat(GetPName.Viewport, out viewMatrix);

        Matrix4 PickPrj = CoreProfileUtility.ToMatrix4(this.CreatePickProjectionMatrix(ProjectedPoint[0], ProjectedPoint[1], viewMatrix));
        CoreProfileUtility.GetGl3dPickPosition(ModelViewMatrix, PickPrj, viewMatrix, (int)PickRay.ptX, (int)PickRay.ptY, depth, new double[3] { m_ViewportData.centX,m_ViewportData.centY, m_ViewportData.centZ }, ref ProjectedPoint);
    }

    /// <summary>
    /// Builds a pick projection on the legacy projection stack: gluPickMatrix around (x, height -
    /// y) with a PickRadius box, multiplied by an orthographic volume, read back as 16 doubles and
    /// popped. Depth is scaled by the zoom scale. It also writes clipX and clipY into
    /// m_ViewportData without mfactor, and the next SetViewVolume call recomputes them.
    /// </summary>
    private double[] CreatePickProjectionMatrix(double x, double y, Vector4 viewPort)
    {
        double depth = CurrentViewPortData.sphereRadius * 50.0;

        GL.MatrixMode(MatrixMode.Projection);
        GL.PushMatrix();
        GL.LoadIdentity();
        
        int[] viewport = new int[] {(int) viewPort[0], (int) viewPort[1], (int) viewPort[2], (int) viewPort[3] };
        DRARINIX.OpenGL.glu.PickMatrix(x, viewport[3] - y, PickRadius, PickRadius, viewport);
        
        double smallerOfTheDims = Math.Min(this.Width, this.Height);
        double xWidth = this.Width / smallerOfTheDims;
        double yWidth = this.Height / smallerOfTheDims;

        m_ViewportData.clipX = xWidth * m_ViewportData.sphereRadius * m_ViewportData.scale;
        m_ViewportData.clipY = yWidth * m_ViewportData.sphereRadius * m_ViewportData.scale;

        double left = -CurrentViewPortData.clipX;
        double right = CurrentViewPortData.clipX;
        double low = -CurrentViewPortData.clipY;
        double high = CurrentViewPortData.clipY;

        float depth_ = (float)(depth * m_ViewportData.scale);
        GL.Ortho(left, right, low, high, depth_, -depth_);

        double[] pickingProjectionMatrix = new double[16];
        GL.GetDouble(GetPName.ProjectionMatrix, pickingProjectionMatrix);
        GL.PopMatrix();

        return pickingProjectionMatrix;
    }

    #endregion

    #region SetUPState
    /// <param name="RootFileItemNode"></param>
    /// <param name="CadDocumentSubtype"></param>
    public virtual void CreateGLOperationsObject(ITreeItem RootFileItemNode, CADDOCSUBTYPE CadDocumentSubtype)
    {
        // Creates the tessellated-model renderer for the given root node and document subtype;
        // RenderOperationObj exposes it through ICADGL4Operations.
        this.CADRenderer = new DRARINIXTessGL4Operations(RootFileItemNode, this, CadDocumentSubtype);
    }

    public override void SetUIProperties()
    {
        base.SetUIProperties();
        CreateGLObjects();
    }

    protected override void OpenGLSetup()
    {
        base.OpenGLSetup();
    }

    private void SetGLLogFilePath()
    {
        // GetTempPath returns a path ending with a directory separator, so the file name is
        // appended directly.
        String FilePath = System.IO.Path.GetTempPath() + "CCEGLLog.txt";        
        LoadSettings.m_LoadSettings.EnableLogging.mGLLogFilePath = FilePath;
    }

    private void SetGLLogInfo()
    {
    }

    #region Initialise OPENGL

    /// <summary>
    /// Runs from CreateContext once the context is current. It sets fixed state, the depth
    /// convention and primitive restart, creates the UBOs and shaders, and builds the text display
    /// lists.
    /// </summary>
    private void SetUpGL()
    {
        SetGLLogInfo();
       
        m_UniformIndex = new DRARINIXUniformIndex();
        m_iShaderProgramHandle = 0;

        GL.ClearColor(Color.White);
        CoreProfileUtility.SetSolidFaceProperty();

        // Larger depth wins throughout this class. With the reversed near and far planes of
        // SetViewVolume, that means the side with larger view z.
        GL.DepthFunc(DepthFunction.Greater);
        GL.Enable(EnableCap.DepthTest);
        
        // Polygon offset is set here for lighting scheme 0; other passes add it for scheme 2.
        if (LoadSettings.m_LoadSettings.displayQuality.lightingScheme == 0)
        {
            GL.Enable(EnableCap.PolygonOffsetFill);
            GL.PolygonOffset(-1.0f, -1.0f);
        }

        // glClearDepth clamps its argument to [0, 1], so -10 clears depth to 0, the lowest value,
        // which fits the Greater test.
        GL.ClearDepth(-10);
        // Primitive restart lets one draw call hold several strips, split at
        // CoreProfileUtility.mPrimitiveRestartIndex.
        GL.PrimitiveRestartIndex(CoreProfileUtility.mPrimitiveRestartIndex);
        GL.Enable(EnableCap.PrimitiveRestart);

        // The flag gates all drawing in DrawEntities.
        m_bShaderCreated = CreateShaders();
        
        GL.UseProgram(0);
        SetUp3DText();
    }

    private void SetUp3DText()
    {
        // 256 list ids are reserved only while the shared list base is still 0 and are reused
        // afterwards. The text lists are set up again with this control's device context on every
        // call.
        if (GlUtility.GL_2D_LISTBASE == 0)
            GlUtility.GL_2D_LISTBASE = UniqueIDGenerator.GetUniqueTags(256);

        GlUtility.Setup2DText(this.DOCUMENTCURRENTDC);

        if (GlUtility.GL_3D_LISTBASE == 0)
            GlUtility.GL_3D_LISTBASE = UniqueIDGenerator.GetUniqueTags(256);

        GlUtility.Setup3DText(this.DOCUMENTCURRENTDC);
    }
    #endregion

    /// <summary>
    /// Compute Screen XYZ axes transformed by current modelview matrix
    /// </summary>
    public override void ComputeScreenXYZAxesTransform()
    {
        // The screen axes are recomputed from the model view and stored both in scrTransforms and
        // in GlUtility's shared copy, which HandleCSysDicePickForNonStdView reads.
        GlUtility.ComputeScreenXYZAxesTransform(CoreProfileUtility.ToMatrix1D(ModelViewMatrix),
                                                ref this.scrTransforms.screenX,
                                                ref this.scrTransforms.screenY,
                                                ref this.scrTransforms.screenZ);
        GlUtility.SetScreenTransforms(this.scrTransforms.screenX,
                                      this.scrTransforms.screenY,
                                      this.scrTransforms.screenZ);
    }

    /// <param name="l_dFaceNormal"></param>
    public override void SetView(double[] l_dFaceNormal)
    {
        // Computes an axis and angle from the identity transform's array to the requested normal
        // and makes that rotation the model view. It then recentres the view and marks display
        // nodes for redraw.
        EsTransfMatrix oReverseTransform = new EsTransfMatrix();        
        double[] dCurrentAxis = oReverseTransform.MATRIX1D;

        EsVector rotationVector = new EsVector();
        double rotationAngle = 0;
        MathUtility.ComputeRotateAngle(dCurrentAxis, l_dFaceNormal, 
                                        ref rotationVector, out rotationAngle);
        oReverseTransform = new EsTransfMatrix(MathUtility.CreateRotationAboutOrigin(rotationVector.coord, rotationAngle));
        this.ModelViewMatrix =  CoreProfileUtility.ToMatrix4(oReverseTransform);
        this.FitWindow();
        this.NedDrawDisplyNode = true;
        this.UpdateSharedControlsMatrix();
    }
    #endregion

    public override void SetUpPickingObject()
    {
        // Registers the core-profile picking operation under SELECT and makes it the current mouse
        // handler.
        PickingCoreProfile mOpenTKPickingObject = new PickingCoreProfile(this);
        m_OperationObjList.Add(DRARINIXOperations.SELECT, mOpenTKPickingObject);
        this.MouseEventInterface = mOpenTKPickingObject;
    }

    public override void MakeRenderingContextCurrent()
    {
        MakeCurrent();
    }

    #region Shader Functions

    protected DRARINIXShaderProgram m_ModelShader
    {
        get
        {
            // Null when shaders have not been created yet or the default instance-model program is
            // missing.
            if (ShaderList == null || ShaderList.Count < 1
                || !ShaderList.ContainsKey(ShaderProgramCategory.SHADERCATEGORY_DEFINSTANCEMODEL))
                return null;
            return m_ShaderList[ShaderProgramCategory.SHADERCATEGORY_DEFINSTANCEMODEL] as DRARINIXShaderProgram;
        }
    }
    public void CreateGLObjects()
    {
    }

    #region CreateShaders
    /// <summary>
    /// Create all shader programs of interest. These include 1)edge display 
    /// 2)model display 3)preselect display 4) selection 
     /// 5) rubber band 7)select other 8) multi value text 9) background
    /// </summary>
        public virtual bool CreateShaders()
        {
            // The context is made current and the UBO collection created first, because each
            // program is created against m_UBOCollection by reference. Each helper adds one
            // category, and Dictionary.Add throws on a category added twice.
            MakeCurrent();
            CreateUniformMatrixBuffers();

            ShaderList = new Dictionary<ShaderProgramCategory, ICCEShader>();

                CreateBackgroundShader();
                CreateWorldAxesShader();
                CreateModelDisplayShader();
                CreateColorLineShader();
                CreateLineStippleShader();
                CreatePMIShader();
                CreatePointCloudShader();
                CreateFaceToLineShader();
                CreateFaceDisplayShader();                
                CreateEdgeDisplayShader();                
                CreateHighlightShader();
                CreateColorPickingShader();
                CreateWorldAxesColorPickingShader();
                           
            GL.UseProgram(0);           
            // Success means at least one program was registered; the field and the return value
            // agree.
            var m_bShaderCreated = (ShaderList.Count > 0);

            this.m_bShaderCreated = m_bShaderCreated;
            return m_bShaderCreated;
        }

    private void CreateEdgeDisplayShader()
        {
            // EDGE is the program that DrawDottedLine, DrawClipBorder and DrawRubberBand draw
            // with.
            DRARINIXDisplayEdgeShader shader = new DRARINIXDisplayEdgeShader(m_iShaderProgramHandle);
            shader.CreateShaderProgram(ref m_UBOCollection);
            ShaderList.Add(ShaderProgramCategory.EDGE, shader);

        }

    private void CreateFaceDisplayShader()
        {
            // FACE draws the section-plane fill and the cap quad.
            DRARINIXDisplayFaceShader shader = new DRARINIXDisplayFaceShader(m_iShaderProgramHandle);
            shader.CreateShaderProgram(ref m_UBOCollection);
            ShaderList.Add(ShaderProgramCategory.FACE, shader);
        }

        /// <summary>
        /// Called when we change between tessellated BREP to solid model.
        /// </summary>
        public void SetUpInstanceUBOHandles(ICCEGLDataTable glDataTable)
        {
            // With no instance-properties buffer, nothing is wired. Otherwise every model program
            // gets the instance-properties buffer, and every colour-picking program also gets the
            // pick unique-id buffer.
            CCEGLRenderData GLRenderData = (glDataTable as CCEGLRenderData);
            if (GLRenderData.mInstancePropertiesBuffer == null)
                return;               

            var iter = ShaderList.GetEnumerator();
            while (iter.MoveNext())
            {
                ICCEModelShaderBase modelShader = (iter.Current.Value as ICCEModelShaderBase);
                if (modelShader != null)
                {
                    ICCEBufferObject<Vector4> InstanceBuffer = GLRenderData.mInstancePropertiesBuffer;
                    modelShader.SetUpInstancePropertiesTextureHandle(ref InstanceBuffer);
                }
                if (iter.Current.Value is DRARINIXColorPickingShader)
                {
                    DRARINIXColorPickingShader PickShader = (iter.Current.Value as DRARINIXColorPickingShader);
                    ICCEBufferObject<Vector4> UniqueIdBuffer = GLRenderData.mPickColorUniqueIdBuffer;
                    PickShader.SetUpPickUniqueIdTextureHandle(ref UniqueIdBuffer);
                }
            }
        }      

        private void CreateModelDisplayShader()
        {
            // The opaque program goes under the default instance-model category, used by
            // m_ModelShader and SetUpDraw, and the alpha program under the transparency category.
            CreateModelOpaqueShader();
            CreateModelAlphaShader();
        }

        private void CreateModelOpaqueShader()
        {
            DRARINIXModelOpaqueShader shader = new DRARINIXModelOpaqueShader(m_iShaderProgramHandle);
            shader.CreateShaderProgram(ref m_UniformIndex, ref m_UBOCollection);
            ShaderList.Add(ShaderProgramCategory.SHADERCATEGORY_DEFINSTANCEMODEL, shader);
        }

        private void CreateModelAlphaShader()
        {
            DRARINIXModelAlphaShader shader = new DRARINIXModelAlphaShader(m_iShaderProgramHandle);
            shader.CreateShaderProgram(ref m_UniformIndex, ref m_UBOCollection);
            ShaderList.Add(ShaderProgramCategory.SHADERCATEGORY_DEFTRANSPARENCYDISPLAY, shader);
        }

        private void CreateLineShader()
        {
            DRARINIXLineShader Lineshader = new DRARINIXLineShader(m_iShaderProgramHandle);
            Lineshader.CreateShaderProgram(ref m_UniformIndex, ref m_UBOCollection);
            ShaderList.Add(ShaderProgramCategory.SHADERCATEGORY_DEFLINE, Lineshader);        
        }

        private void CreateColorLineShader()
        {
            DRARINIXColorLineShader Colorlineshader = new DRARINIXColorLineShader(m_iShaderProgramHandle);
            Colorlineshader.CreateShaderProgram(ref m_UniformIndex, ref m_UBOCollection);
            // CC_DISPLAYLINE draws tessellated wire bodies and selected tessellation edges.
            ShaderList.Add(ShaderProgramCategory.CC_DISPLAYLINE_SHADERPROGRAM, Colorlineshader);
        }

        private void CreateLineStippleShader()
        {
            DRARINIXLineStippleShader Linestippleshader = new DRARINIXLineStippleShader(m_iShaderProgramHandle);
            Linestippleshader.CreateShaderProgram(ref m_UniformIndex, ref m_UBOCollection);
            ShaderList.Add(ShaderProgramCategory.SHADERCATEGORY_DEFSTIPPLEDLINE, Linestippleshader);
        }

        private void CreatePMIShader()
        {
            CCEPMIShader PMIshader = new CCEPMIShader(m_iShaderProgramHandle);
            PMIshader.CreateShaderProgram(ref m_UniformIndex, ref m_UBOCollection);
            ShaderList.Add(ShaderProgramCategory.CC_PMI_SHADERPROGRAM, PMIshader);
        }
        private void CreateWorldAxesShader()
        {
            DRARINIXWorldAxesShader WAShader = new DRARINIXWorldAxesShader(m_iShaderProgramHandle);
            WAShader.CreateShaderProgram(ref m_UniformIndex, ref m_UBOCollection);
            ShaderList.Add(ShaderProgramCategory.CC_WORLD_AXES_SHADER, WAShader);
        }

        private void CreatePointCloudShader()
        {
            DRARINIXPointCloudShader PointCloudProgram = new DRARINIXPointCloudShader(m_iShaderProgramHandle);
            PointCloudProgram.CreateShaderProgram(ref m_UniformIndex, ref m_UBOCollection);
            // POINTCLOUD draws point-cloud documents and selected or highlighted single vertices.
            ShaderList.Add(ShaderProgramCategory.POINTCLOUD_SHADERPROGRAM, PointCloudProgram);
        }

        private void CreateFaceToLineShader()
    {
            DRARINIXFaceToLineShader faceToLineProgram = new DRARINIXFaceToLineShader(m_iShaderProgramHandle);
            faceToLineProgram.CreateShaderProgram(ref m_UniformIndex, ref m_UBOCollection);
            ShaderList.Add(ShaderProgramCategory.SHADERCATEGORY_LINESTOFRONTFACE, faceToLineProgram);
        }
        
        /// <summary>
        /// Delete shaders
        /// </summary>
        private void DeleteShaders()
        {
            // The context must be current for program deletion to reach the right GL objects.
            MakeCurrent();

            if (ShaderList != null && ShaderList.Count > 0)
            {
                var shaderIter = ShaderList.GetEnumerator();

                while (shaderIter.MoveNext())
                {
                    shaderIter.Current.Value.DeleteShaders();
                }
            }
        }

        private void DisposeUBOs()
        {
            m_UBOCollection.Dispose();
        }

        /// <summary>
        /// Create Uniform matrix buffers.
        /// </summary>
        private void CreateUniformMatrixBuffers()
        {
            // Built against m_UniformIndex, which SetUpGL creates first.
            m_UBOCollection = new CCEUBOCollection(ref m_UniformIndex); 
        }

        #endregion

        #region SetViewParams
    /// <summary>
    /// Projection for the dice, with extents from the aspect ratio and sphere radius only, without
    /// zoom scale or mfactor, so the dice keeps its size while the user zooms. It overwrites clipX
    /// and clipY in m_ViewportData. UpdateCSysMatrix reads them right after, and SetViewVolume
    /// recomputes them for the model.
    /// </summary>
    public void CSysSetViewVolume()
    {
        double smallerOfTheDims = Math.Min(this.Width, this.Height);
        double xWidth = this.Width / smallerOfTheDims;
        double yWidth = this.Height / smallerOfTheDims;

        double depth = m_ViewportData.sphereRadius * 50.0;          
            
        m_ViewportData.clipX = xWidth * m_ViewportData.sphereRadius;
        m_ViewportData.clipY = yWidth * m_ViewportData.sphereRadius;

        m_CsysProjectionMatrix = Matrix4.CreateOrthographicOffCenter(-(float)m_ViewportData.clipX,
                                                                     (float)m_ViewportData.clipX,
                                                                    -(float)m_ViewportData.clipY,
                                                                     (float)m_ViewportData.clipY,
                                                                     (float)depth,
                                                                     -(float)depth);
    }


    /// <summary>
    /// Model projection: the smaller control side maps to sphereRadius · scale · mfactor, and the
    /// other side grows by the aspect ratio. For 800 by 600 with radius 10, scale 1 and mfactor 1,
    /// clipX ≈ 13.33 and clipY = 10. Near is +50 radii and far -50, so OpenTK maps view z to
    /// z/depth. Points with larger z get larger depth, which the Greater test keeps.
    /// </summary>
    public override void SetViewVolume()
    {
        double smallerOfTheDims = Math.Min(this.Width, this.Height);
        double xWidth = this.Width / smallerOfTheDims;
        double yWidth = this.Height / smallerOfTheDims;

        double depth = m_ViewportData.sphereRadius * 50.0;

        // Assigning Identity first makes the next assignment differ, so the setter raises the
        // matrix flag and recomputes m_MVPMatrix unless the new matrix equals Identity.
        ProjectionMatrix = Matrix4.Identity;

        m_ViewportData.clipX = (xWidth * m_ViewportData.sphereRadius) * m_ViewportData.scale * mfactor;
        m_ViewportData.clipY = (yWidth * m_ViewportData.sphereRadius) * m_ViewportData.scale * mfactor;

        float depth_ = (float)depth;
        ProjectionMatrix = Matrix4.CreateOrthographicOffCenter(-(float)m_ViewportData.clipX,
                                                               (float)m_ViewportData.clipX,
                                                              -(float)m_ViewportData.clipY,
                                                               (float)m_ViewportData.clipY,
                                                               depth_,
                                                               -depth_);
    }
   
    /// <summary>
    /// Fits the view to the bounding box, working on a copy so the original is untouched; an empty
    /// box becomes ±1 on each axis. The centre is the box midpoint and the sphere radius is half
    /// the diagonal, so a box from (0, 0, 0) to (2, 4, 4) gives centre (1, 2, 2) and radius 3. The
    /// scale resets to 1 unless BStopViewPortScale was set.
    /// </summary>
    public void UpdateViewPortData()
    {        
        Box3D modBBox=null;
        if (BoundingBox != null)
            modBBox = new Box3D(BoundingBox);
        else
            modBBox = new Box3D();
        
        if (modBBox.IsEmpty)
        {
            modBBox.xmax = 1.0;
            modBBox.ymax = 1.0;
            modBBox.zmax = 1.0;

            modBBox.xmin = -1.0f;
            modBBox.ymin = -1.0f;
            modBBox.zmin = -1.0f;
        }
        
        m_ViewportData.centX = (modBBox.xmin + modBBox.xmax) * 0.5;
        m_ViewportData.centY = (modBBox.ymin + modBBox.ymax) * 0.5;
        m_ViewportData.centZ = (modBBox.zmin + modBBox.zmax) * 0.5;

        if (!bStopViewPortScale)
            m_ViewportData.scale = 1;

        double xRange = modBBox.xmax - modBBox.xmin;
        double yRange = modBBox.ymax - modBBox.ymin;
        double zRange = modBBox.zmax - modBBox.zmin;

        m_ViewportData.sphereRadius = Math.Sqrt(xRange * xRange + yRange * yRange + zRange * zRange) / 2.0;

        // A single-point box would give radius 0; it falls back to sqrt(0.0003) / 2, about 0.0087.
        if (m_ViewportData.sphereRadius == 0.0)
        {
            xRange = 0.0001;
            yRange = 0.0001;
            zRange = 0.0001;
            m_ViewportData.sphereRadius = Math.Sqrt(xRange + yRange + zRange) / 2.0;
        }
        else if (m_ViewportData.sphereRadius < 0.000001)
        {
            xRange = modBBox.xmax ;
            yRange = modBBox.ymax ;
            zRange = modBBox.zmax;
            m_ViewportData.sphereRadius = Math.Sqrt(xRange + yRange + zRange) / 2.0;
            
        }
    }

    protected override void UpdateViewPortData(Box3D l_bBoundingBox)
    {
        // Replaces CurrentViewPortData with a fresh fit of the given box.
        this.CurrentViewPortData=GetViewPortFromBBox(l_bBoundingBox);
    }

    /// <summary>
    /// Same fit as UpdateViewPortData, for an explicit box, returned as new data with scale 1. Its
    /// clip extents are aspect · radius · 50, so 800 by 600 with radius 2 gives clipX ≈ 133.3 and
    /// clipY = 100.
    /// </summary>
    protected ViewPortData GetViewPortFromBBox(Box3D l_bBoundingBox)
    {
        ViewPortData ViewPortDataObj = new ViewPortData();

        ViewPortDataObj.centX = (float)((l_bBoundingBox.xmin + l_bBoundingBox.xmax) * 0.5);
        ViewPortDataObj.centY = (float)((l_bBoundingBox.ymin + l_bBoundingBox.ymax) * 0.5);
        ViewPortDataObj.centZ = (float)((l_bBoundingBox.zmin + l_bBoundingBox.zmax) * 0.5);

        ViewPortDataObj.scale = 1;

        double xRange = l_bBoundingBox.xmax - l_bBoundingBox.xmin;
        double yRange = l_bBoundingBox.ymax - l_bBoundingBox.ymin;
        double zRange = l_bBoundingBox.zmax - l_bBoundingBox.zmin;

        double sphereRadius = Math.Sqrt(xRange * xRange + yRange * yRange + zRange * zRange) / 2.0;
        ViewPortDataObj.sphereRadius = sphereRadius;

        if (sphereRadius == 0.0)
        {
            xRange = 0.0001;
            yRange = 0.0001;
            zRange = 0.0001;
            ViewPortDataObj.sphereRadius = Math.Sqrt(xRange + yRange + zRange) / 2.0;
        }
        else if (sphereRadius < 0.000001)
        {
            xRange = l_bBoundingBox.xmax;
            yRange = l_bBoundingBox.ymax;
            zRange = l_bBoundingBox.zmax;
            ViewPortDataObj.sphereRadius = Math.Sqrt(xRange + yRange + zRange) / 2.0;
        }
        else
            ViewPortDataObj.sphereRadius = sphereRadius;

        double smallerOfTheDims = Math.Min((double)this.Width, (double)this.Height);
        double xWidth = (double)this.Width / smallerOfTheDims;
        double yWidth = (double)this.Height / smallerOfTheDims;
        
        ViewPortDataObj.clipX = (float)xWidth * ViewPortDataObj.sphereRadius * 50.0;
        ViewPortDataObj.clipY = (float)yWidth * ViewPortDataObj.sphereRadius * 50.0;
        
        return ViewPortDataObj;
    }

    /// <param name="viewMatrix"></param>
    /// <param name="viewCenter"></param>
    /// <param name="viewScale"></param>
    public override void GetCurrentViewDetails(out double[] viewMatrix, out double[] viewCenter, out double viewScale)
    {
        // The model view as 16 doubles, plus the view centre and scale, which is what SetNamedView
        // takes to restore the view.
        viewMatrix = CoreProfileUtility.ToMatrix1D(m_ModelviewMatrix);

        viewCenter = new double[3];
        viewCenter[0] = m_ViewportData.centX;
        viewCenter[1] = m_ViewportData.centY;
        viewCenter[2] = m_ViewportData.centZ;

        viewScale = m_ViewportData.scale;
    }

    /// <summary>
    /// Get View Matrix , View center, View Scale and Sphere Radius of current view
    /// </summary>
    /// <param name="viewMatrix"></param>
    /// <param name="viewCenter"></param>
    /// <param name="viewScale"></param>
    /// <param name="sphereRadius"></param>
    public override void GetCurrentViewDetails(out double[] viewMatrix, out double[] viewCenter, out double viewScale, out double sphereRadius)
    {
        viewMatrix = CoreProfileUtility.ToMatrix1D(m_ModelviewMatrix);

        viewCenter = new double[3];
        viewCenter[0] = m_ViewportData.centX;
        viewCenter[1] = m_ViewportData.centY;
        viewCenter[2] = m_ViewportData.centZ;

        viewScale = m_ViewportData.scale;
        sphereRadius = m_ViewportData.sphereRadius;
    }


    /// <param name="viewMatrix"></param>
    /// <param name="viewCenter"></param>
    /// <param name="scale"></param>
    /// <param name="sphereRadius"></param>
    public override void SetCurrentViewDetails(double[] viewMatrix, double[] viewCenter, double scale, double sphereRadius)
    {
        // Restores a view saved by GetCurrentViewDetails. The matrix is set first, then the
        // centre, scale and sphere radius. Display nodes are then marked for redraw, display edges
        // regenerated, and shared controls and screen axes updated.
        Matrix4 TmpViewMatrix = CoreProfileUtility.ToMatrix4(viewMatrix);
        this.ModelViewMatrix = TmpViewMatrix;
        UpdateModelViewMatrix();
    
        m_ViewportData.centX = viewCenter[0];
        m_ViewportData.centY = viewCenter[1];
        m_ViewportData.centZ = viewCenter[2];

        m_ViewportData.scale = scale;
        m_ViewportData.sphereRadius = sphereRadius;

        NedDrawDisplyNode = true;
        RegenerateDisplayEdgesForthisView();

        UpdateSharedControlsMatrix();
        ComputeScreenXYZAxesTransform();
    }

    public override void SetNamedView(double[] viewMatrix, double[] viewCenter, double scale)
    {
        // Same as SetCurrentViewDetails, but the current sphere radius is kept.
        Matrix4 TmpViewMatrix = CoreProfileUtility.ToMatrix4(viewMatrix);
        this.ModelViewMatrix = TmpViewMatrix;
        UpdateModelViewMatrix();

        m_ViewportData.centX = viewCenter[0];
        m_ViewportData.centY = viewCenter[1];
        m_ViewportData.centZ = viewCenter[2];

        m_ViewportData.scale = scale;  
        NedDrawDisplyNode = true;
        //regenrate each time refreshed.
        RegenerateDisplayEdgesForthisView();

        UpdateSharedControlsMatrix();
        ComputeScreenXYZAxesTransform();
    }
    #endregion

    internal string GetFromResources(string resourceName)
    {
        // GetManifestResourceStream returns null for a missing name, and the StreamReader
        // constructor then throws; the exception is rethrown with the resource name. A using
        // statement on a null stream skips disposal.
        using (Stream stream = this.GetType().Assembly.
        GetManifestResourceStream(resourceName))
        {
            try
            {
                using (StreamReader sr = new StreamReader(stream))
                { return sr.ReadToEnd(); }
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("Error retrieving from Resources. Tried '" + resourceName + "'\r\n" + ex.ToString());
            }
        }
    }

    public override DISPLAYCONTROLPROFILE DisplayControlProfileType
    {
        get
        {
            return DISPLAYCONTROLPROFILE.COREPROFILE;
        }
    }

    #region Toolbar
    public virtual void ProcessSelectionChange()
    {
        // The Normal To tool is unchecked and disabled on every selection change, then enabled
        // only when a face normal is available.
        this.SetToolStatesInSelChange();
        string normalToTool = "Normal To";
        ToolbarUtility.SetToolCheckState(cameraToolbarsManager, normalToTool, false);
        ToolbarUtility.SetToolEnableState(cameraToolbarsManager, normalToTool, false);
        bool bEnable = IsFaceNormalAvailable();            
        ToolbarUtility.SetToolEnableState(cameraToolbarsManager, normalToTool, bEnable);
    }

    #endregion
    #region Background display functions
    /// <summary>
    /// Gets/Sets Background bottom display Color
    /// </summary>
    public override Color BACKGROUND_COLOR_BOTTOM
    {
        get
        {
            return m_backgroundBottomColor;
        }

        set
        {
            // Setting the same colour does not touch the shader. Before the shaders exist, the
            // colour is only stored, and CreateBackgroundShader picks it up.
            if (m_backgroundBottomColor == value)
                return;

            m_backgroundBottomColor = value;

            if (ShaderList != null && ShaderList.ContainsKey(ShaderProgramCategory.CC_BACKGROUND_SHADERPROGRAM))
                (ShaderList[ShaderProgramCategory.CC_BACKGROUND_SHADERPROGRAM] as DRARINIXBackGroundShader).BottomColor = m_backgroundBottomColor;
        }
    }

    /// <summary>
    /// Gets/Sets Background top display Color
    /// </summary>
    public override Color BACKGROUND_COLOR_TOP
    {
        get
        {
            return m_backgroundTopColor;
        }

        set
        {
            // Same rules as the bottom colour.
            if (m_backgroundTopColor == value)
                return;

            m_backgroundTopColor = value;

            if (ShaderList != null && ShaderList.ContainsKey(ShaderProgramCategory.CC_BACKGROUND_SHADERPROGRAM))
                (ShaderList[ShaderProgramCategory.CC_BACKGROUND_SHADERPROGRAM] as DRARINIXBackGroundShader).TopColor = m_backgroundTopColor;
        }
    }

    private void CreateBackgroundShader()
    {
        // Built with both colours, the control size and the sphere radius; it is the first program
        // CreateShaders adds. The radius passes through float, so it loses double precision.
        DRARINIXBackGroundShader Program = new DRARINIXBackGroundShader( ref m_UniformIndex,
                                                                     this.m_iShaderProgramHandle,
                                                                     this.m_backgroundTopColor,
                                                                     this.m_backgroundBottomColor,
                                                                     this.Height,
                                                                     this.Width,
                                                                     (double)(float)m_ViewportData.sphereRadius);
        ShaderList.Add(ShaderProgramCategory.CC_BACKGROUND_SHADERPROGRAM, Program);
    }

    private void DrawBackground()
    {
        // Skipped when the background program is missing.
        if (ShaderList.ContainsKey(ShaderProgramCategory.CC_BACKGROUND_SHADERPROGRAM))
            (ShaderList[ShaderProgramCategory.CC_BACKGROUND_SHADERPROGRAM] as DRARINIXBackGroundShader).DrawBackGround();
    }

    private void UpdateBackgroundShader()
    {
        // Called from OnResize; does nothing before a context exists or while the sphere radius is
        // not positive. The background program is made current to take the new size. The
        // renderer's active program is then made current again, so later draws keep using it.
        if (Context == null)
            return;

        if (ShaderList != null && ShaderList.ContainsKey(ShaderProgramCategory.CC_BACKGROUND_SHADERPROGRAM))
        {
            DRARINIXBackGroundShader Program = ShaderList[ShaderProgramCategory.CC_BACKGROUND_SHADERPROGRAM] as DRARINIXBackGroundShader;
            if(Program != null && m_ViewportData.sphereRadius>0.0)
            { 
                (Program as DRARINIXShaderProgram).ActivateShader();
                Program.SetBackgroundDimensions(this.Width,  this.Height, m_ViewportData.sphereRadius);
                if (RenderOperationObj != null && RenderOperationObj.ActiveShader != null)
                    RenderOperationObj.ActiveShader.ActivateProgram();
            }
        }
    }
    #endregion   

    #region Highlight/Select Shader Functions

    private void CreateHighlightShader()
    {
        // One program serves the selection and highlight overlays and isolated drawing; only its
        // colour uniform and ConsiderIsolate change between uses.
        DRARINIXModelSelectionShader HighLightProg = new DRARINIXModelSelectionShader(m_iShaderProgramHandle);
        HighLightProg.CreateShaderProgram(ref m_UniformIndex, ref m_UBOCollection);
        ShaderList.Add(ShaderProgramCategory.CC_SELECT_SHADERPROGRAM, HighLightProg);
    }

    private void EnableHighlightShader()
    {
        if (ShaderList.ContainsKey(ShaderProgramCategory.CC_SELECT_SHADERPROGRAM))
        {
            DRARINIXModelSelectionShader HighLightProgram = ShaderList[ShaderProgramCategory.CC_SELECT_SHADERPROGRAM] as DRARINIXModelSelectionShader;
            HighLightProgram.SetShaderColorUniform(1.0, 0.0, 0.0, 1);
            ((HighLightProgram) as DRARINIXShaderProgram).ActivateProgram();
        }
    }


    protected void SetHighlightTransformationMatrix(Matrix4 matrix)
    {
        // Sets a tessellated node's cumulative transform on the selection program before its
        // overlay is drawn.
        if (ShaderList.ContainsKey(ShaderProgramCategory.CC_SELECT_SHADERPROGRAM))
        {
            DRARINIXModelSelectionShader HighLightProgram = ShaderList[ShaderProgramCategory.CC_SELECT_SHADERPROGRAM] as DRARINIXModelSelectionShader;
            HighLightProgram.SetCumulativeMatrix(matrix);
        }
    }

    private void EnableSelectionShader(Matrix4 cumulativeMatrix)
    {
        if (ShaderList.ContainsKey(ShaderProgramCategory.CC_SELECT_SHADERPROGRAM))
        {
            DRARINIXModelSelectionShader SelectionProgram = ShaderList[ShaderProgramCategory.CC_SELECT_SHADERPROGRAM] as DRARINIXModelSelectionShader;
            SelectionProgram.SetShaderColorUniform(1.0, 1.0, 0.0, 1);
            SelectionProgram.SetCumulativeMatrix(cumulativeMatrix);
            ((SelectionProgram) as DRARINIXShaderProgram).ActivateProgram();
        }
    }

    #endregion

    #region Pick(Preselect) Shader Functions
    private void CreateColorPickingShader()
    {
        // Picking programs receive the model view at creation, and EnablePickShader refreshes it
        // before each pick.
        DRARINIXColorPickingShader PickProg = new DRARINIXColorPickingShader(m_iShaderProgramHandle, ModelViewMatrix);
        PickProg.CreateShaderProgram(ref m_UniformIndex, ref m_UBOCollection);
        ShaderList.Add(ShaderProgramCategory.CC_PICK_SHADERPROGRAM, PickProg);
    }

    private void CreateWorldAxesColorPickingShader()
    {
        DRARINIXWorldAxesPickingShader PickProg = new DRARINIXWorldAxesPickingShader(m_iShaderProgramHandle, ModelViewMatrix);
        PickProg.CreateShaderProgram(ref m_UniformIndex, ref m_UBOCollection);
        ShaderList.Add(ShaderProgramCategory.WORLD_AXES_PICK_SHADERPROGRAM, PickProg);
    }

    private void EnablePickShader()
    {
        
        if (ShaderList.ContainsKey(ShaderProgramCategory.CC_PICK_SHADERPROGRAM))
        {
            (ShaderList[ShaderProgramCategory.CC_PICK_SHADERPROGRAM] as ICCEPickShader).SetUpPickMode(ModelViewMatrix);
        }
    }

    /// <summary> 
    /// Draw Displaynodes for pick
    /// </summary>
    /// <param name="Pickfilter"></param>
    private void DrawDisplayNodesForPick(int Pickfilter)
    {
        // Runs only when the filter has any of the bits 1, 32, 64 or 128 set. Only the
        // section-arrow PMI node and reference entities are drawn into the pick buffer; other
        // display nodes are skipped.
        if ((Pickfilter & 32) == 32 || (Pickfilter & 1) == 1 || (Pickfilter & 64) == 64 || (Pickfilter & 128) == 128)
        {
            bool IsVisualisation = false;
            EnablePickShader();
            (ShaderList[ShaderProgramCategory.CC_PICK_SHADERPROGRAM] as ICCEPickShader as ICCEShader).ActivateProgram();

            ShaderInputs ShaderAttributes = new ShaderInputs();
            ShaderAttributes.mvpMat = m_MVPMatrix;
            ShaderAttributes.shaderList = this.ShaderList;
            ShaderAttributes.viewport = new Vector4(this.Location.X, this.Location.Y, this.Width, this.Height);

            for (int i = 0; i < m_DisplayNodes.Count; i++)
            {
                IsVisualisation = false;
                IDisplayTreeNode obj = m_DisplayNodes[i] as IDisplayTreeNode;                
                NODETYPE nodeType = obj.GetDisplayNodeType();

                IPMIItem pmiObj = m_DisplayNodes[i] as IPMIItem;
                if (pmiObj != null && pmiObj.GetEsDataSubType() == UnifiedInterop.ESDATASUBTYPE.SectionArrow)
                    IsVisualisation = true;

                if (obj is IReferenceEntity)
                    IsVisualisation = true;

                if (IsVisualisation)
                    obj.DrawCoreProfile(DRAWCATEGORY.isPICK);
            }

        }
    }
    #endregion

    #region Isolate

    public bool CheckSupportForGLExtensions() 
    {
        return true;
    }

    /// <summary>
    /// Add the node of isolation
    /// </summary>
    private void AddToIsolateNodesList(ITreeNodeInterface bodyNode)
    {
        // Node ids are grouped by the GL object id of their buffer; for example, two bodies in
        // buffer 7 give {7: [id1, id2]}.
        int bufferID = bodyNode.OriginalDataObject.GLDataObject.GLOBJECTID;
        int nodeID = (int)((ITreeNodeGLInterface)bodyNode).NodeID;

        if (m_IsolateNodes.ContainsKey(bufferID))
        {
            m_IsolateNodes[bufferID].Add(nodeID);
        }
        else
        {
            List<int> objId = new List<int>();
            objId.Add(nodeID);
            m_IsolateNodes.Add(bufferID, objId);
        }
    }

    /// <summary>
    /// Clear isolatinon list
    /// </summary>
    private void ClearIsolateList()
    {
        m_IsolateNodes.Clear();
    }

    /// <summary>
    /// Update the isolation property
    /// </summary>
    /// <param name="l_aSelObject"></param>
    private void UpdateIsolateProperty(object l_aSelObject)
    {
        // Bodies and tessellated sets go into the isolate map. File and component nodes recurse
        // into each child with data id -1, and other node types are ignored.
        ITreeNodeInterface iTreeNodeObj = (l_aSelObject as Pair).Second as ITreeNodeInterface;
        if (iTreeNodeObj == null)
            return;
        NODETYPE NodeType = iTreeNodeObj.GetNodeType();
        switch (NodeType)
        {
            case NODETYPE.BODY:
            case NODETYPE.TESSELATION_FACESET:
            case NODETYPE.TESSELATION_LINESET:
            case NODETYPE.TESSELATION_POINTSET:
                AddToIsolateNodesList(iTreeNodeObj);
                break;
            case NODETYPE.FILENODE:
            case NODETYPE.COMPONENT:
                DRARINIXTreeNode aNode = iTreeNodeObj as DRARINIXTreeNode;
                for (int i = 0; i < aNode.Nodes.Count; i++)
                    UpdateIsolateProperty(new Pair(-1, aNode.Nodes[i]));
                break;
            default:
                break;
        }
      
     }

    /// <param name="l_aSelObject"></param>
    public override void UpdateIsolateEntities(List<Pair> l_aSelObject)
    {
        //clear existing isolate list
        m_IsolateNodes.Clear();
        // Isolation factor sent to the selection program: 1 when isolating and 0 after an empty
        // selection. A single PMI item or reference entity turns isolation off by setting
        // TRANSPERENCY to 1, and the method returns before the program is touched.
        float isolateFact = 1.0f;
        //set new 
        if (l_aSelObject != null && l_aSelObject.Count >= 1)
        {
            if (l_aSelObject.Count == 1)
            {
                Pair a_PairData = l_aSelObject[0];
                PMIItemNode pmiNode = a_PairData.Second as PMIItemNode;
                IReferenceEntity refEnt = a_PairData.Second as IReferenceEntity;
                if (pmiNode != null|| refEnt !=null)
                {
                    TRANSPERENCY = 1.0f; //disable isolate
                    return;
                }
            }
            for (int i = 0; i < l_aSelObject.Count; i++)
            {

                UpdateIsolateProperty(l_aSelObject[i]);
            }
        }
        else
        {
            TRANSPERENCY = 1.0f;
            isolateFact = 0.0f;
        }

        DRARINIXModelSelectionShader selectionProg = m_ShaderList[ShaderProgramCategory.CC_SELECT_SHADERPROGRAM] as DRARINIXModelSelectionShader;
        (selectionProg as DRARINIXShaderProgram).ActivateProgram();
        selectionProg.ConsiderIsolate = isolateFact;

        GL.UseProgram(0);
    }

    public virtual void DisplaySelectedEntity(List<Pair> selectedList)
    {
        // Nothing is drawn for an empty list.
        if (selectedList.Count < 1)
            return;

        foreach(Pair a_pairData in selectedList)
            DisplaySelectedEntity(a_pairData);
        
    }

    /// <param name="pair"></param>
    protected void DisplaySelectedEntity(Pair pair)
    {
        // Draw selected entity for all geometric entities.
        int l_iDataID = 0;
        // First holds the data id inside the node, or -1 for the node as a whole; Second is the
        // tree node.
        l_iDataID = Convert.ToInt32(pair.First);
        ITreeNodeInterface iTreeNodeObj = pair.Second as ITreeNodeInterface;
        DRARINIXTreeNode Node = iTreeNodeObj as DRARINIXTreeNode;

        //Descion making on how to process based on node type.
        // For Components or model nodes go deep inside and pick all details
        NODETYPE NodeType = iTreeNodeObj.GetNodeType();
        switch (NodeType)
        {
            case NODETYPE.FILENODE:
                // Excluded files draw nothing. Otherwise each child is drawn as a whole with data
                // id -1, and components always recurse the same way.
                if ((iTreeNodeObj as FileItemNode).ExcludedState != true)
                {

                    l_iDataID = -1;
                    // go deep
                    for (int i = 0; i < Node.Nodes.Count; i++)
                    {
                        List<Pair> childSelectionPair = new List<Pair>(1);
                        childSelectionPair.Add(new Pair(l_iDataID, Node.Nodes[i]));
                        DisplaySelectedEntity(childSelectionPair);
                    }
                }
                return;

            case NODETYPE.COMPONENT:
                l_iDataID = -1;
                // go deep
                for (int i = 0; i < Node.Nodes.Count; i++)
                {
                    List<Pair> childSelectionPair = new List<Pair>(1);
                    childSelectionPair.Add(new Pair(l_iDataID, Node.Nodes[i]));
                    DisplaySelectedEntity(childSelectionPair);
                }
                return;

            case NODETYPE.SINGLEVERT:
                // A single vertex is drawn only for a specific point id. The point is fetched from
                // the node's data object and drawn by the point-cloud program in SELECTED mode,
                // and the program then returns to regular rendering.
                if (l_iDataID != -1)
                {
                    CoreProfileUtility.ApplyVertexBeginProperty();
                   
                    CoreProfileUtility.ApplyVertexSelectedColor();
                    DRARINIX_CLDPointData pointData = ((iTreeNodeObj.OriginalDataObject as INodeDataObject).GetEntityData(l_iDataID)) as DRARINIX_CLDPointData;

                    DRARINIXPointCloudShader shader = ShaderList[ShaderProgramCategory.POINTCLOUD_SHADERPROGRAM] as DRARINIXPointCloudShader;


                    // Activate the program.
                    (shader as DRARINIXShaderProgram).ActivateProgram();

                    shader.SetRenderMode(DRAWCATEGORY.SELECTED);
                    Vector4 selectedPoint = new Vector4((float)pointData.Pnt.x, (float)pointData.Pnt.y, (float)pointData.Pnt.z, 1);
                    DrawSelectedPoint(selectedPoint);
              
                    // Reset back to regular rendering
                    shader.SetRenderMode(DRAWCATEGORY.CC_REGULARRENDER);
                    CoreProfileUtility.ApplyVertexEndProperty();
                }
                break;
            case NODETYPE.TESSELATION_FACESET:
            case NODETYPE.TESSELATION_LINESET:
            case NODETYPE.TESSELATION_POINTSET:

                // The node's cumulative transform goes to the selection program before its overlay
                // is drawn. A data id of -1 selects the whole body; any other id uses the entity
                // type of that id.
                Matrix4 transform = CoreProfileUtility.ToMatrix4(new EsTransfMatrix((iTreeNodeObj.GetTransformation_Cum())));
                this.SetHighlightTransformationMatrix(transform);

                ENTITYTYPE l_eEntityToHiglight = ENTITYTYPE.MODELBODY;
                if (l_iDataID != -1)
                    l_eEntityToHiglight = iTreeNodeObj.GetEntityType(l_iDataID);

                switch (l_eEntityToHiglight)
                {
                    case ENTITYTYPE.FACE:
                        DisplaySeltdHighltdTessEnity(pair, new float[] { 1.0f, 0.0f, 0.0f, 1.0f });
                        break;
                    case ENTITYTYPE.EDGE:
                        DisplaySelectedTessEdge(pair);
                        break;
                    case ENTITYTYPE.MODELBODY:
                        DisplaySelHighLightTessBody(pair, new float[] { 1.0f, 0.0f, 0.0f, 1.0f });
                        break;
                    default:
                        break;
                }
                break;
            default:
                break;
        }
    }

    /// <param name="selectedPoint"></param>
    private void DrawSelectedPoint(Vector4 selectedPoint)
    {
        // A one-point VBO and VAO are built, drawn and deleted on each call.
        var vertices = new List<VertexData>(1);
        
        var vertData = new VertexData();

        vertData.bufferElementType = BufferDataType.Point;
        vertData.Position = selectedPoint.Xyz;
        vertices.Add(vertData);

        List<VboDetails> VBO = new List<VboDetails>();

        CoreProfileUtility.CreateVBOs(ref vertices, ref VBO);
        List<VaoDetails> VAO = new List<VaoDetails>();
        CoreProfileUtility.CreateVAOs(VBO, ref VAO);
        
        CoreProfileUtility.DrawElements(VAO[0]);

        CoreProfileUtility.DeleteBuffer(VBO);
        CoreProfileUtility.DeleteVertexArray(VAO);
    }

    /// <param name="highLightList"></param>
    public virtual void DisplayHighlightEntity(List<Pair> highLightList)
    {
        foreach(Pair a_pairData in highLightList)
            DisplayHighlightEntity(a_pairData);
    }

    /// <param name="pair"></param>
    protected void DisplayHighlightEntity(Pair pair)
    {
        // Highlight counterpart of DisplaySelectedEntity, using the HIGHLIGHT render mode and RGBA
        // (1, 1, 0, 1) for faces and bodies.
        int l_iDataID = 0;
        l_iDataID = Convert.ToInt32(pair.First);
        ITreeNodeInterface iTreeNodeObj = pair.Second as ITreeNodeInterface;
        DRARINIXTreeNode Node;
         NODETYPE NodeType = iTreeNodeObj.GetNodeType();
        switch (NodeType)
        {
            case NODETYPE.FILENODE:
                FileItemNode aNode = (iTreeNodeObj as FileItemNode);
                if (aNode.ExcludedState == true)
                    break;
                l_iDataID = -1;
                // go deep
                for (int i = 0; i < aNode.Nodes.Count; i++)
                {
                    List<Pair> childSelectionPair = new List<Pair>(1);
                    childSelectionPair.Add(new Pair(l_iDataID, aNode.Nodes[i]));
                    DisplayHighlightEntity(childSelectionPair);
                    childSelectionPair.Clear();
                    childSelectionPair = null;
                }
                return;

            case NODETYPE.COMPONENT:
                Node = (iTreeNodeObj as DRARINIXTreeNode);
                l_iDataID = -1;
                // go deep
                for (int i = 0; i < Node.Nodes.Count; i++)
                {
                    List<Pair> childSelectionPair = new List<Pair>(1);
                    childSelectionPair.Add(new Pair(l_iDataID, Node.Nodes[i]));
                    DisplayHighlightEntity(childSelectionPair);
                }
                return;

            case NODETYPE.SINGLEVERT:
                if (l_iDataID == -1)
                    break;
                CoreProfileUtility.ApplyVertexBeginProperty();

                DRARINIX_CLDPointData pointData = ((iTreeNodeObj.OriginalDataObject as INodeDataObject).GetEntityData(l_iDataID)) as DRARINIX_CLDPointData;

                DRARINIXPointCloudShader shader = ShaderList[ShaderProgramCategory.POINTCLOUD_SHADERPROGRAM] as DRARINIXPointCloudShader;


                // Activate the program.
                (shader as DRARINIXShaderProgram).ActivateProgram();

                shader.SetRenderMode(DRAWCATEGORY.HIGHLIGHT);

                Vector4 selectedPoint = new Vector4((float)pointData.Pnt.x, (float)pointData.Pnt.y, (float)pointData.Pnt.z,1);
                DrawSelectedPoint(selectedPoint);
           

                // Reset back to regular rendering
                shader.SetRenderMode(DRAWCATEGORY.CC_REGULARRENDER);

                CoreProfileUtility.ApplyVertexEndProperty();
                break;

            case NODETYPE.TESSELATION_FACESET:
            case NODETYPE.TESSELATION_LINESET:
            case NODETYPE.TESSELATION_POINTSET:

                Matrix4 transform = CoreProfileUtility.ToMatrix4(new EsTransfMatrix((iTreeNodeObj.GetTransformation_Cum())));
                this.SetHighlightTransformationMatrix(transform);

                switch (iTreeNodeObj.GetEntityType(l_iDataID))
                {
                    case ENTITYTYPE.FACE:
                        DisplaySeltdHighltdTessEnity(pair, new float[] { 1.0f, 1.0f, 0.0f, 1.0f });
                        break;
                    case ENTITYTYPE.EDGE:
                        DisplayHighlightTessEdge(pair);
                        break;
                    case ENTITYTYPE.MODELBODY:
                        DisplaySelHighLightTessBody(pair, new float[] { 1.0f, 1.0f, 0.0f, 1.0f }); 
                        break;
                    default:
                        break;
                }
                break;
            default:
                break;
        }
    }

    private void DisplaySelHighLightTessBody(Pair TessPairNode, float[] Color)
    {
        // Draws only in shaded modes or while isolating. In isolation the depth test is Greater;
        // otherwise it is Equal with culling off, so the overlay lands only on the body's already
        // drawn surface. Face sets draw every triangle, strip and fan buffer, line sets draw their
        // wire body, and point sets draw nothing. Culling is on again afterwards.
        if (DisplayType == ShadeMode.ShadedWithEdges || DisplayType == ShadeMode.Shaded || TRANSPERENCY < 1.0)
        {
            TesselationItemNode tessNode = TessPairNode.Second as TesselationItemNode;

            if (TRANSPERENCY < 1.0)
                OpenTK.Graphics.OpenGL.GL.DepthFunc(OpenTK.Graphics.OpenGL.DepthFunction.Greater);
            else
            {
                OpenTK.Graphics.OpenGL.GL.DepthFunc(OpenTK.Graphics.OpenGL.DepthFunction.Equal);
                OpenTK.Graphics.OpenGL.GL.Disable(OpenTK.Graphics.OpenGL.EnableCap.CullFace);

            }

            switch (tessNode.GetNodeType())
            {
                case NODETYPE.TESSELATION_FACESET:
                    SortedList<BufferDataType, bool> triangularArrayTypes = new SortedList<BufferDataType,bool>(3);
                    triangularArrayTypes.Add(BufferDataType.Triangles,true);
                    triangularArrayTypes.Add(BufferDataType.TriStrip,true);
                    triangularArrayTypes.Add(BufferDataType.FanStrip,true);
                    tessNode.OriginalDataObject.GLDataObject.DrawAllEntitiesOfBufferType(triangularArrayTypes);
                    triangularArrayTypes.Clear();
                    break;

                case NODETYPE.TESSELATION_LINESET:
                    DisplaySelectedTessWireBody(tessNode);
                    break;

                case NODETYPE.TESSELATION_POINTSET:
                    break;

            }
            
            OpenTK.Graphics.OpenGL.GL.Enable(OpenTK.Graphics.OpenGL.EnableCap.CullFace);
        }
    }

    private void DisplaySelectedTessWireBody(TesselationItemNode TessNode)
    {
        ICCEShader edgeProg = m_ShaderList[ShaderProgramCategory.CC_DISPLAYLINE_SHADERPROGRAM];
        if (edgeProg == null)
            return;

        // Edge state is applied only when not isolating. The wire body is drawn 1.4 pixels wide in
        // RGBA (1, 0.7, 0, 1) under the node's key.
        if (TRANSPERENCY == 1.0f)
            CoreProfileUtility.ApplyEdgeBeginProperty();

        (edgeProg as ICCEGeometryShader).SetShaderColorUniform(1, 0.7, 0, 1);
        ICCEGeometryShader edgeShader = (edgeProg as ICCEGeometryShader);
        OpenTK.Graphics.OpenGL.GL.LineWidth(1.4f);
        UInt32 key = Convert.ToUInt32(((KeyedSubObjectBase)TessNode).Key);
        TessNode.RenderAllTesselationEdge(key);
        CoreProfileUtility.ApplyEdgeEndProperty(edgeShader);
    }

    private void DisplaySelectedTessEdge(Pair TessPairNode)
    {
        ICCEShader edgeProg = m_ShaderList[ShaderProgramCategory.CC_DISPLAYLINE_SHADERPROGRAM];
        if (edgeProg == null)
            return;

        if (TessPairNode.Second is TesselationItemNode)
        {
            TesselationItemNode tessNode = TessPairNode.Second as TesselationItemNode;
            UInt32 selectedEdgeKey = Convert.ToUInt32(TessPairNode.First);
            // Draws only when the key is one of the node's tessellated edges, 2 pixels wide with
            // RGBA (0, 0, 0, 1), then resets the width to 1.
            if (tessNode.TESSELATED_EDGELIST.Contains(selectedEdgeKey))
            {
                SortedList<BufferDataType, bool> StripType = CoreProfileUtility.GetStripTypesForEntity(ENTITYTYPE.EDGE);

                if (TRANSPERENCY == 1.0f)
                    CoreProfileUtility.ApplyEdgeBeginProperty();

                (edgeProg as ICCEGeometryShader).SetShaderColorUniform(0, 0, 0, 1);
                ICCEGeometryShader edgeShader = (edgeProg as ICCEGeometryShader);

                GL.LineWidth(2);
                tessNode.RenderCoreProfileEntity(Convert.ToUInt32(TessPairNode.First), StripType);
                GL.LineWidth(1);
                CoreProfileUtility.ApplyEdgeEndProperty(edgeShader);
            }
        }
    }

    private void DisplayHighlightTessEdge(Pair TessPairNode)
    {
        DRARINIXModelSelectionShader selectionProg = m_ShaderList[ShaderProgramCategory.CC_SELECT_SHADERPROGRAM] as DRARINIXModelSelectionShader;

        if (TessPairNode.Second is TesselationItemNode)
        {
            TesselationItemNode tessNode = TessPairNode.Second as TesselationItemNode;
            UInt32 selectedEdgeKey = Convert.ToUInt32(TessPairNode.First);
            // Same as DisplaySelectedTessEdge, but through the selection program with RGBA (1, 0,
            // 0, 1).
            if (tessNode.TESSELATED_EDGELIST.Contains(selectedEdgeKey))
            {
                SortedList<BufferDataType, bool> StripType = CoreProfileUtility.GetStripTypesForEntity(ENTITYTYPE.EDGE);

                if (TRANSPERENCY == 1.0f)
                    CoreProfileUtility.ApplyEdgeBeginProperty();

                selectionProg.SetShaderColorUniform(1, 0, 0, 1);

                GL.LineWidth(2);
                tessNode.RenderCoreProfileEntity(Convert.ToUInt32(TessPairNode.First), StripType);
                GL.LineWidth(1);
                CoreProfileUtility.ApplyEdgeEndProperty(selectionProg);
            }
        }
    }

    private void DisplayHighlightRefEntity(List<Pair> higlightedList)
    {
        DRARINIXModelSelectionShader selectionProg = m_ShaderList[ShaderProgramCategory.CC_SELECT_SHADERPROGRAM] as DRARINIXModelSelectionShader;

        // Reference entities with core-profile support are drawn in HIGHLIGHT mode, 2 pixels wide;
        // the others are left out here.
        if (TRANSPERENCY == 1.0f)
            CoreProfileUtility.ApplyEdgeBeginProperty();

        selectionProg.SetShaderColorUniform(1, 0, 0, 1);

        GL.LineWidth(2);
        foreach (Pair selPair in higlightedList)
        {
            Pair pair = (Pair)selPair;
            Convert.ToInt32(pair.First);

            IDisplayTreeNode iTreeNodeObj = pair.Second as IDisplayTreeNode;
            if (iTreeNodeObj != null && iTreeNodeObj.IsSupportedinCoreProfile())
            { 
                iTreeNodeObj.DrawCoreProfile(DRAWCATEGORY.HIGHLIGHT);
            }            
        }

        GL.DepthFunc(DepthFunction.Greater);

        GL.LineWidth(1);
        CoreProfileUtility.ApplyEdgeEndProperty(selectionProg);

        GL.DepthFunc(DepthFunction.Greater);
    }

    private void DisplaySelectionRefEntity(List<Pair> selectedList)
    {
        if (selectedList == null || selectedList.Count < 1)
            return;

        DRARINIXModelSelectionShader selectionProg = m_ShaderList[ShaderProgramCategory.CC_SELECT_SHADERPROGRAM] as DRARINIXModelSelectionShader;

        if (TRANSPERENCY == 1.0f)
            CoreProfileUtility.ApplyEdgeBeginProperty();

        selectionProg.SetShaderColorUniform(1, 0, 0, 1);

        GL.LineWidth(2.0f);
        // Reference entities without core-profile support are collected and drawn afterwards,
        // inside a single immediate-mode bracket, through their display lists.
        List<IDisplayTreeNode> remainingNodes = new List<IDisplayTreeNode>(selectedList.Count);
        foreach (Pair selPair in selectedList)
        {
            Pair pair = (Pair)selPair;
            int l_iDataID = Convert.ToInt32(pair.First);
    
            IDisplayTreeNode iTreeNodeObj = pair.Second as IDisplayTreeNode;
            if (iTreeNodeObj != null )
            {
                if(iTreeNodeObj.IsSupportedinCoreProfile())
                { 
                    iTreeNodeObj.DrawCoreProfile(DRAWCATEGORY.SELECTED);
                }
                else
                {
                    remainingNodes.Add(iTreeNodeObj);
                }
            }               
    
        }

        // these nodes are drawn in immediate mode.
        if (remainingNodes.Count > 0)
        {
                this.BeginDrawSetUpImmediateMode();
                foreach (IDisplayTreeNode iTreeNodeObj in remainingNodes)
                {
                        DisplayHighSelNode(iTreeNodeObj, new float[] { 1.0f, 0.0f, 0.0f, 1.0f });
                }
                this.EndDrawSetUpImmediateMode();
                remainingNodes.Clear();
                remainingNodes = null;
        }
        GL.LineWidth(1.0f);
        CoreProfileUtility.ApplyEdgeEndProperty(selectionProg);
        GL.DepthFunc(DepthFunction.Greater);

    }

    protected void DisplaySeltdHighltdTessEnity(Pair TessPairNode, float[] Color)
    {
        if (DisplayType == ShadeMode.ShadedWithEdges || DisplayType == ShadeMode.Shaded || TRANSPERENCY < 1.0)
        {
            if (TessPairNode.Second is TesselationItemNode)
            {
                TesselationItemNode tessNode = TessPairNode.Second as TesselationItemNode;
                List<UInt32> FaceIds = tessNode.GetFacesIDs();
                // A data id equal to the node's GL object id stands for the whole face set, drawn
                // from every triangle, strip and fan buffer. Otherwise the id must be one of the
                // node's face ids, and only that face is drawn. Depth is left at Equal for the
                // remaining overlays, and RenderSelecAndHighlightEntys sets Greater afterwards.
                if (Convert.ToInt32(TessPairNode.First) == tessNode.OriginalDataObject.GLDataObject.GLOBJECTID)
                {
                    if (TRANSPERENCY < 1.0)
                        OpenTK.Graphics.OpenGL.GL.DepthFunc(OpenTK.Graphics.OpenGL.DepthFunction.Greater);
                    else
                    {
                        OpenTK.Graphics.OpenGL.GL.DepthFunc(OpenTK.Graphics.OpenGL.DepthFunction.Equal);
                    }
                    OpenTK.Graphics.OpenGL.GL.Disable(OpenTK.Graphics.OpenGL.EnableCap.CullFace);
                    SortedList<BufferDataType,bool> allStrips= new SortedList<BufferDataType,bool>(3);
                    allStrips.Add(BufferDataType.Triangles,true);
                    allStrips.Add(BufferDataType.TriStrip,true);
                    allStrips.Add(BufferDataType.FanStrip,true);
                    tessNode.OriginalDataObject.GLDataObject.DrawAllEntitiesOfBufferType(allStrips);
                    allStrips.Clear();
                    OpenTK.Graphics.OpenGL.GL.Enable(OpenTK.Graphics.OpenGL.EnableCap.CullFace);
                    OpenTK.Graphics.OpenGL.GL.DepthFunc(OpenTK.Graphics.OpenGL.DepthFunction.Equal);
                    return;
                }

                if (FaceIds.Contains((UInt32)((int)TessPairNode.First)))
                {
                    SortedList<BufferDataType, bool> StripType = CoreProfileUtility.GetStripTypesForEntity(ENTITYTYPE.FACE );
                    if (TRANSPERENCY < 1.0)
                        OpenTK.Graphics.OpenGL.GL.DepthFunc(OpenTK.Graphics.OpenGL.DepthFunction.Greater);
                    else
                    {
                        OpenTK.Graphics.OpenGL.GL.DepthFunc(OpenTK.Graphics.OpenGL.DepthFunction.Equal);
                        OpenTK.Graphics.OpenGL.GL.Disable(OpenTK.Graphics.OpenGL.EnableCap.CullFace);
                    }

                    tessNode.RenderCoreProfileEntity(Convert.ToUInt32(TessPairNode.First), StripType);

                    OpenTK.Graphics.OpenGL.GL.Enable(OpenTK.Graphics.OpenGL.EnableCap.CullFace);
                    OpenTK.Graphics.OpenGL.GL.DepthFunc(OpenTK.Graphics.OpenGL.DepthFunction.Equal);
                }
            }

        }

    }

    /// <summary>
    /// Display highlight and selection in immediate mode - for nodes which are not suported in core profile.
    /// </summary>
    /// <param name="dispNode"></param>
    /// <param name="Color"></param>
    private void DisplayHighSelNode(IDisplayTreeNode dispNode, float[] Color)
    {
        // Replays the node's display list with the colour as front-and-back ambient material,
        // 5-pixel points, blending and line smoothing; all of these are restored afterwards.
        if (dispNode == null)
            return;
        CoreProfileUtility.BlendON();
        CoreProfileUtility.LineSmooth_ON();
        
        GL.PointSize(5);
        
        GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Ambient, Color);
        GL.CallList(dispNode.NODE_DRAW_GLLIST);
        CoreProfileUtility.BlendOFF();
        CoreProfileUtility.LineSmooth_OFF();
        GL.PointSize(1);
    }

    /// <summary>
    /// Clear isolate entities
    /// </summary>
    public override void ClearIsolateEntities()
    {
        // Turns isolation off in the selection program, restores full opacity and empties the
        // isolate map.
        DRARINIXModelSelectionShader selectionProg = m_ShaderList[ShaderProgramCategory.CC_SELECT_SHADERPROGRAM] as DRARINIXModelSelectionShader;
        (selectionProg as DRARINIXShaderProgram).ActivateProgram();
                                    
        selectionProg.ConsiderIsolate = 0;

        GL.UseProgram(0);

        TRANSPERENCY = 1.0f;
        m_IsolateNodes.Clear();
    }
    #endregion

    /// <summary>
    /// Draw Zoom rubber band
    /// </summary>
    /// <param name="vao"></param>
    internal void DrawRubberBand(VaoDetails vao)
    {
        // Clear earlier buffer.
        DrawEntities();

        // The scene is first redrawn without being presented, since DrawEntities does not swap,
        // which keeps earlier band outlines off screen. The band is then drawn over it with a
        // solid pattern and the control's width and height in the viewport UBO, and SwapBuffers
        // presents the frame.
        ICCEShader edgeProg = m_ShaderList[ShaderProgramCategory.EDGE];
        if (edgeProg != null)
        {
            (edgeProg as DRARINIXDisplayEdgeShader).LineStipple(1, 0xFFFF);

            // Activate the program.
            (edgeProg as ICCEShader).ActivateProgram();

            // Frame centered around current screen by default.
            m_UBOCollection.m_MVPTransMatUBO.UniformData= new ShaderMatrix( true);

            GLVector4 DataVector4 = new GLVector4();
            DataVector4.mVector.Z = this.Width;
            DataVector4.mVector.W = this.Height;
            m_UBOCollection.m_LineViewPortUBO.UniformData = DataVector4;

            //sreen is mapped from 0 to width in X and 0 to height in Y
            CoreProfileUtility.DrawElements(vao);
        }
        SwapBuffers();
    }
    #endregion

    #endregion

    #endregion

    #region Designer

    protected override void Dispose(bool disposing)
    {
        // Designer components are released first, then the base control releases the rest.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates the container that Dispose releases and sets font-based auto scaling.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    }

    #endregion

    /// <summary>
    /// Explicit interface member that forwards to the base class's shared control list.
    /// </summary>
    ArrayList IDisplayControlBase.SharedControls
    {
        get
        {
            return base.SharedControls;
        }
    }

    /// <summary>
    /// Delegate type that OnResize posts through BeginInvoke, so PerformContextUpdate runs later on
    /// the UI thread.
    /// </summary>
    public delegate void DelayUpdate();
    }
}
