/*
 * Compiles a selection-drawing GL program from vertex and fragment GLSL sources embedded as
 * resources, and manages the uniform data those shaders read. The constructor registers the
 * sources, the vertex attributes in_position and in_VertexColor, and the uniform names
 * in_ConsiderIsolate and in_ConsiderLights. CreateShaderProgram must run next: it links the
 * program, attaches the shared blocks held by the CCEUBOCollection, and allocates the
 * cumulative-matrix and selection-colour buffers from currIndex. After that, ActivateProgram
 * rebinds the per-draw buffers, the setters write colour, matrix and flag values, and
 * DeleteShaders disposes every handle before the base deletes the program.
 */
using System.Reflection;
using DRARINIX.MathUtil;
using DRARINIX.EnSuiteUIUtility;
using OpenTK;
using OpenTK.Graphics.OpenGL;

namespace DRARINIX.CoreProfileDisplayUtility
{
    public class DRARINIXModelSelectionShader : DRARINIXShaderProgram, ICCEGeometryShader
    {
        public DRARINIX.EnSuiteUIUtility.ShaderHandle m_ShaderAttrib;
        private DRARINIXUniformStructBuffer<CoreProfileUtility.ShaderMatrix> m_CumulativeModelTransfBuff;
        private CCEUBOHandle<CoreProfileUtility.ClipPlaneInfo> m_ClipPlaneInfo;
        protected CCEUBOHandle<DRARINIX.CoreProfileDisplayUtility.CoreProfileUtility.ShaderMatrix> m_MVPTransMatBufferHandle;
        private DRARINIXUniformStructBuffer<CoreProfileUtility.GLVector4> m_SelectionColor;
        protected CCEUBOHandle<DRARINIX.CoreProfileDisplayUtility.CoreProfileUtility.ShaderMatrix> m_NormalTransfMatrixBufferHandle;
        private CCEUBOHandle<CoreProfileUtility.ObjectColorProp> m_ObjectColorProp;

        private CCEUBOArrayHandle<CoreProfileUtility.OpticalProperties> m_OpticalPropArrBuff;
        private CCEUBOHandle<CoreProfileUtility.GLVector4> m_GlobalAmbient;
        private CCEUBOHandle<CoreProfileUtility.GLVector4> m_LightIntensity;


        /// <summary>
        /// Stays null until CreateShaderProgram has linked successfully.
        /// </summary>
        public DRARINIXUniformStructBuffer<CoreProfileUtility.ShaderMatrix> CumulativeModelTransfBuff
        {
            get
            {
                return m_CumulativeModelTransfBuff;
            }
        }


        readonly string m_sCumulativeModelTransfMatrix = "CumulativeModelTransfMatrix";
        readonly string m_sClipPlaneStr = "ClipPlane";
        protected readonly string m_sMVPTransfMatrix = "MVPTransfMatrix";
        readonly string m_sSelectionColor = "SelectionColor";
        readonly string m_sNormalTransfMatrix = "NormalTransfMatrix";

        public DRARINIXModelSelectionShader(int iShaderProgramHandle) : base(iShaderProgramHandle)
        {
            ShaderName = "DRARINIXModelSelectionShader";
            Assembly _assembly = Assembly.GetCallingAssembly();
            this.AddShaderFromResources("DRARINIX.CoreProfileDisplayUtility.Shaders.SelectionVertexShader.glsl", ShaderType.VertexShader);
            this.AddShaderFromResources("DRARINIX.CoreProfileDisplayUtility.Shaders.SelectionFragmentShader.glsl", ShaderType.FragmentShader);
            this.AddShaderAttributes();
            this.AddShaderUniforms();
        }       

        /// <summary>
        /// When linking fails this returns false before any handle is created. ActivateProgram,
        /// SetShaderColorUniform and Dispose null-check their handles, so they still work;
        /// SetCumulativeMatrix does not.
        /// </summary>
        public bool CreateShaderProgram(ref ICCEUniformIndex currIndex, ref CCEUBOCollection UBOCollection)
        {
            bool bCreated = CreateAndLinkProgram();
            if (!bCreated)
            {
                return bCreated;
            }
            // The lighting handles are attached first. The activation inside the following call
            // binds nothing yet, because every buffer that ActivateProgram binds is still null at
            // that point.
            this.SetUniformValues(ref UBOCollection);
            this.SetUniformValues();
            // The MVP, clip-plane and object-colour handles wrap blocks owned by the collection,
            // so several programs can share one matrix and clip state. The cumulative-matrix and
            // selection-colour buffers belong to this program and take a binding index from
            // currIndex.
            this.m_MVPTransMatBufferHandle = new CCEUBOHandle<CoreProfileUtility.ShaderMatrix>(m_iShaderProgramHandle, m_sMVPTransfMatrix, ref UBOCollection.m_MVPTransMatUBO);
            CoreProfileUtility.ShaderMatrix cummulativeModelMatInit = new CoreProfileUtility.ShaderMatrix(true);
            m_CumulativeModelTransfBuff = new DRARINIXUniformStructBuffer<CoreProfileUtility.ShaderMatrix>(m_iShaderProgramHandle, m_sCumulativeModelTransfMatrix, cummulativeModelMatInit, ref currIndex);
            m_ClipPlaneInfo = new CCEUBOHandle<CoreProfileUtility.ClipPlaneInfo>(m_iShaderProgramHandle, m_sClipPlaneStr, ref UBOCollection.m_ClipPlaneUBO);

            CoreProfileUtility.GLVector4 gSelectionColor = new CoreProfileUtility.GLVector4();
            m_SelectionColor = new DRARINIXUniformStructBuffer<CoreProfileUtility.GLVector4>(m_iShaderProgramHandle, m_sSelectionColor, gSelectionColor, ref currIndex);
            m_ObjectColorProp = new CCEUBOHandle<CoreProfileUtility.ObjectColorProp>(m_iShaderProgramHandle, "ObjectColorProp", ref UBOCollection.m_ObjectColorPropUBO);
            return true;
        }

        /// <summary>
        /// Requires a successful CreateShaderProgram, because the buffer is written here without a
        /// null check.
        /// </summary>
        public void SetCumulativeMatrix(OpenTK.Matrix4 cumTransMat)
        {
            CoreProfileUtility.ShaderMatrix shaderCumulativeMatrix = new CoreProfileUtility.ShaderMatrix();
            shaderCumulativeMatrix.mMatrix = cumTransMat;
            m_CumulativeModelTransfBuff.UniformData = shaderCumulativeMatrix;
        }
      
        /// <summary>
        /// Any positive value sends 1.0 and anything else sends 0.0; for example, 0.3 becomes 1.0
        /// and -2 becomes 0.0. GL.Uniform1 writes to whichever program is current, so this program
        /// must be active first. The location is looked up again on every set.
        /// </summary>
        public float ConsiderLights
        {
            set
            {
                this.m_ShaderAttrib.ConsiderLights = GetUniformLocHandle("in_ConsiderLights");
                if (value > 0)
                    GL.Uniform1(this.m_ShaderAttrib.ConsiderLights, 1.0f);
                else
                    GL.Uniform1(this.m_ShaderAttrib.ConsiderLights, 0.0f);
            }
        }
        /// <summary>
        /// Unlike ConsiderLights, the value is passed to the shader unchanged. It likewise needs
        /// this program to be current.
        /// </summary>
        public float ConsiderIsolate
        {
            set
            {
                this.m_ShaderAttrib.ConsiderIsolate = GetUniformLocHandle("in_ConsiderIsolate");
                GL.Uniform1(this.m_ShaderAttrib.ConsiderIsolate, value);
            }
        }

        private void AddShaderUniforms()
        {
            this.AddShaderUniforms("in_ConsiderIsolate");
            this.AddShaderUniforms("in_ConsiderLights");

        }
        private void AddShaderAttributes()
        {
            this.AddShaderAttributes("in_position");
            this.AddShaderAttributes("in_VertexColor");
        }
        /// <summary>
        /// Attaches the shared lighting blocks: global ambient, light intensity and the "Light"
        /// optical-property array. The normal matrix is attached only when the collection already
        /// holds one. ActivateProgram does not rebind any of these lighting handles.
        /// </summary>
        private void SetUniformValues(ref CCEUBOCollection uboCollection)
        {
            CoreProfileUtility.GLVector4 ambient = new CoreProfileUtility.GLVector4(true);
            EsVector vambient = new EsVector(0.5d, 0.5d, 0.5d);
            ambient = new CoreProfileUtility.GLVector4(vambient);
            m_GlobalAmbient = new CCEUBOHandle<CoreProfileUtility.GLVector4>(m_iShaderProgramHandle, "GlobalAmbientLight", ref uboCollection.m_GlobalAmbientUBO);

            CoreProfileUtility.GLVector4 lightintensity = new CoreProfileUtility.GLVector4(true);
            m_LightIntensity = new CCEUBOHandle<CoreProfileUtility.GLVector4>(m_iShaderProgramHandle, "LightIntensity", ref uboCollection.m_LightIntensityUBO);

            CoreProfileUtility.OpticalProperties[] mOpticalProperty;

            CoreProfileUtility.InitializeMultipleLights(out mOpticalProperty);
            m_OpticalPropArrBuff = new CCEUBOArrayHandle<CoreProfileUtility.OpticalProperties>(m_iShaderProgramHandle, "Light", ref uboCollection.m_OpticalPropArrBuffUBO);

            if (uboCollection.m_NormalTransMatUBO != null)
            {
               
                this.m_NormalTransfMatrixBufferHandle = new CCEUBOHandle<CoreProfileUtility.ShaderMatrix>(m_iShaderProgramHandle, m_sNormalTransfMatrix, ref uboCollection.m_NormalTransMatUBO);
            }

            
        }
        /// <summary>
        /// Runs only after linking, because uniform locations exist only then. It activates the
        /// program and starts isolation at 0.0 so the flag has a defined value before any draw.
        /// </summary>
        private void SetUniformValues()
        {
            this.ActivateProgram();
            this.m_ShaderAttrib.ConsiderIsolate = this.GetUniformLocHandle("in_ConsiderIsolate");
            GL.Uniform1(this.m_ShaderAttrib.ConsiderIsolate, 0.0f);
        }


        /// <summary>
        /// Handles are disposed before the base deletes the program they were bound to.
        /// </summary>
        public override void DeleteShaders()
        {
            Dispose();
            base.DeleteShaders();
        }

        /// <summary>
        /// Each handle is checked for null, so this also works after a failed or partial
        /// CreateShaderProgram. Fields are not cleared afterwards.
        /// </summary>
        private void Dispose()
        {
            if (m_CumulativeModelTransfBuff != null)
            {
                m_CumulativeModelTransfBuff.Dispose();
            }
            if (m_MVPTransMatBufferHandle != null)
            {
                this.m_MVPTransMatBufferHandle.Dispose();
            }
            if (m_NormalTransfMatrixBufferHandle != null)
            {
                this.m_NormalTransfMatrixBufferHandle.Dispose();
            }
            if (m_SelectionColor != null)
            {
                m_SelectionColor.Dispose();
            }
            if (this.m_GlobalAmbient != null)
            {
                this.m_GlobalAmbient.Dispose();
            }
            if (this.m_LightIntensity != null)
            {
                this.m_LightIntensity.Dispose();
            }
            if (this.m_OpticalPropArrBuff != null)
            {
                this.m_OpticalPropArrBuff.Dispose();
            }
            if (m_ClipPlaneInfo != null)
            {
                m_ClipPlaneInfo.Dispose();
            }
            if (m_ObjectColorProp != null)
            {
                m_ObjectColorProp.Dispose();
            }
        }

        /// <summary>
        /// The buffers are bound even when the base activation returns false. Each one is bound
        /// only if it already exists, which lets this run during CreateShaderProgram.
        /// </summary>
        public override bool ActivateProgram()
        {
            bool bActiveProgram = base.ActivateProgram();
            if (m_MVPTransMatBufferHandle != null)
            {
                m_MVPTransMatBufferHandle.BindBuffer();
            }
            if (m_CumulativeModelTransfBuff != null)
            {
                m_CumulativeModelTransfBuff.BindBuffer();
            }
            if (m_SelectionColor != null)
            {
                m_SelectionColor.BindBuffer();
            }
            if (m_ClipPlaneInfo != null)
            {
                m_ClipPlaneInfo.BindBuffer();
            }
            if (m_ObjectColorProp != null)
            {
                m_ObjectColorProp.BindBuffer();
            }
            return bActiveProgram;
        }

        /// <summary>
        /// The double components are narrowed to float. Before CreateShaderProgram the colour
        /// buffer is null and the call does nothing.
        /// </summary>
        public void SetShaderColorUniform(double red, double green, double blue, double dAlpha)
        {
            OpenTK.Vector4 selectionClr = new OpenTK.Vector4((float)red, (float)green, (float)blue, (float)dAlpha);
            if (m_SelectionColor != null)
            {
                m_SelectionColor.UniformData = new CoreProfileUtility.GLVector4(selectionClr);
            }
        }
    }
}
