/*
 * Builds a three-stage GL program, with vertex, geometry and fragment sources embedded as
 * resources, for drawing silhouette edges in a highlight colour. CreateShaderProgram links it and
 * then attaches the shared blocks from the CCEUBOCollection: MVP matrix, clip plane, line
 * properties, viewport and alpha factor. It also creates a highlight-colour buffer owned by this
 * program, starting at opaque black (0,0,0,1). ActivateProgram rebinds all these handles whenever
 * the program is made current, SetShaderColorUniform changes the colour, and DeleteShaders
 * disposes the handles before the base deletes the program.
 */
using System.Reflection;
using DRARINIX.EnSuiteUIUtility;
using OpenTK;
using OpenTK.Graphics.OpenGL;

namespace DRARINIX.CoreProfileDisplayUtility
{
    public class DRARINIXSilhouetteEdgeShader : DRARINIXShaderProgram, ICCEGeometryShader
    {
        private readonly string m_sInPosition = "in_position";
        private readonly string m_sMVPTransfMatrix = "MVPTransfMatrix";
        private CCEUBOHandle<CoreProfileUtility.LineProperties> m_LineProperties;
        private CCEUBOHandle<CoreProfileUtility.GLVector4> m_ViewPortBuff;
        readonly string m_sClipPlane = "ClipPlane";

        private CCEUBOHandle<CoreProfileUtility.ShaderMatrix> m_MVPTransMatBufferHandle;
        private CCEUBOHandle<CoreProfileUtility.ClipPlaneInfo> m_ClipPlaneUBOHandle;
        private DRARINIXUniformStructBuffer<CoreProfileUtility.GLVector4> m_HighlightColor;

        private CCEUBOHandle<float> m_fAlphaFactor;

        public DRARINIXSilhouetteEdgeShader(int iShaderProgramHandle)
            : base(iShaderProgramHandle)
        {
            ShaderName = "DRARINIXSilhouetteEdgeShader";
            Assembly _assembly = Assembly.GetExecutingAssembly();
            this.AddShaderFromResources("DRARINIX.CoreProfileDisplayUtility.Shaders.SilhouetteEdgeVertexShader.glsl", ShaderType.VertexShader);
            this.AddShaderFromResources("DRARINIX.CoreProfileDisplayUtility.Shaders.SilhouetteEdgeGeometryShader.glsl", ShaderType.GeometryShader);
            this.AddShaderFromResources("DRARINIX.CoreProfileDisplayUtility.Shaders.SilhouetteEdgeFragmentShader.glsl", ShaderType.FragmentShader);
        }

        /// <summary>
        /// Returns false with no handles created when linking fails.
        /// </summary>
        public bool CreateShaderProgram(ref ICCEUniformIndex currIndex, ref CCEUBOCollection UBOCollection)
        {
            bool bCreated = CreateAndLinkProgram();
            if (!bCreated)
            {
                return bCreated;
            }
            // No handle exists yet, so this only makes the program current and binds nothing.
            this.ActivateProgram();
            CoreProfileUtility.ShaderMatrix mvpMatrixData = new CoreProfileUtility.ShaderMatrix(true);
            m_MVPTransMatBufferHandle = new CCEUBOHandle<CoreProfileUtility.ShaderMatrix>(m_iShaderProgramHandle, this.m_sMVPTransfMatrix, ref UBOCollection.m_MVPTransMatUBO);//mvp transformation matrix
            m_ClipPlaneUBOHandle = new CCEUBOHandle<CoreProfileUtility.ClipPlaneInfo>(m_iShaderProgramHandle, this.m_sClipPlane, ref UBOCollection.m_ClipPlaneUBO);

            OpenTK.Vector4 initColor = new OpenTK.Vector4(0.0f, 0.0f, 0.0f, 1.0f);
            CoreProfileUtility.GLVector4 initData = new CoreProfileUtility.GLVector4(initColor);
            m_HighlightColor = new DRARINIXUniformStructBuffer<CoreProfileUtility.GLVector4>(m_iShaderProgramHandle, "HighlightColor", initData, ref currIndex);

            // These three handles are kept if they already exist. A second call therefore
            // recreates the MVP, clip-plane and highlight handles but reuses the line, viewport
            // and alpha-factor handles from the first call.
            if (m_LineProperties == null)
            {
                m_LineProperties = new CCEUBOHandle<CoreProfileUtility.LineProperties>(m_iShaderProgramHandle, "LineProperties", ref UBOCollection.m_LinePropUBO);
            }

            if (m_ViewPortBuff == null)
            {
                m_ViewPortBuff = new CCEUBOHandle<CoreProfileUtility.GLVector4>(m_iShaderProgramHandle, "ViewPort", ref UBOCollection.m_LineViewPortUBO);
            }

            if (m_fAlphaFactor == null)
            {
                // The "AlphaFactor" block is backed by the collection's m_fIsolate buffer.
                m_fAlphaFactor = new CCEUBOHandle<float>(m_iShaderProgramHandle, "AlphaFactor", ref UBOCollection.m_fIsolate);
            }
            return true;
        }

        private void AddShaderAttributes()
        {
            this.AddShaderAttributes(m_sInPosition);
        }

        /// <summary>
        /// Buffers are rebound only when the base reports a successful activation.
        /// </summary>
        public override bool ActivateProgram()
        {
            bool bActivateProgram = base.ActivateProgram();
            if (bActivateProgram)
                this.BindUniformBuffers();

            return bActivateProgram;
        }

        private void BindUniformBuffers()
        {
            if (m_MVPTransMatBufferHandle != null)
            {
                this.m_MVPTransMatBufferHandle.BindBuffer();
            }
            if (this.m_LineProperties != null)
            {
                this.m_LineProperties.BindBuffer();
            }
            if (this.m_ViewPortBuff != null)
            {
                this.m_ViewPortBuff.BindBuffer();
            }
            if (this.m_ClipPlaneUBOHandle != null)
            {
                this.m_ClipPlaneUBOHandle.BindBuffer();
            }
            if (m_HighlightColor != null)
            {
                m_HighlightColor.BindBuffer();
            }
            if (m_fAlphaFactor != null)
            {
                m_fAlphaFactor.BindBuffer();
            }
        }

        /// <summary>
        /// Handles are released before the base deletes the program.
        /// </summary>
        public override void DeleteShaders()
        {
            Dispose();
            base.DeleteShaders();
        }
        /// <summary>
        /// Each handle is checked for null, so a failed or partial CreateShaderProgram is handled.
        /// Fields are not cleared afterwards.
        /// </summary>
        private void Dispose()
        {
            if (m_MVPTransMatBufferHandle != null)
            {
                m_MVPTransMatBufferHandle.Dispose();
            }
            if (this.m_LineProperties != null)
            {
                this.m_LineProperties.Dispose();
            }
            if (m_ViewPortBuff != null)
            {
                this.m_ViewPortBuff.Dispose();
            }
            if (m_ClipPlaneUBOHandle != null)
            {
                m_ClipPlaneUBOHandle.Dispose();
            }
            if (m_HighlightColor != null)
            {
                this.m_HighlightColor.Dispose();
            }
            if (m_fAlphaFactor != null)
            {
                this.m_fAlphaFactor.Dispose();
            }
        }

        /// <summary>
        /// Does nothing before CreateShaderProgram has created the buffer. The double components
        /// are narrowed to float; for example, 1.0 becomes 1.0f.
        /// </summary>
        public void SetShaderColorUniform(double red, double green, double blue, double dAlpha)
        {
            if (m_HighlightColor == null)
                return;

            OpenTK.Vector4 selectionClr = new OpenTK.Vector4((float)red, (float)green, (float)blue, (float)dAlpha);
            m_HighlightColor.UniformData = new CoreProfileUtility.GLVector4(selectionClr);
        }
    }
}
