/*
 * Lit model shader that draws geometry with position, normal and vertex colour attributes and an
 * in_ConsiderLights switch. CreateShaderProgram runs the base chain (matrix, clip plane, instance
 * data, normal matrix) and turns the lighting switch on. It then attaches handles to UBOs in the
 * passed CCEUBOCollection for top-level colour, global ambient light, light intensity, the light
 * array, the isolate factor and object colour properties. ActivateProgram makes the program
 * current and binds every buffer created so far, and the setters write new values into those UBOs.
 * Dispose releases this class's handles before the base ones.
 */
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MathUtil;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;

namespace DRARINIX.CoreProfileDisplayUtility
{
    /// <summary>
    /// Application shader utilising direct Open GL interface
    /// </summary>
    public class DRARINIXModelDisplayShader : DRARINIXModelShaderBase, ICCEModelDisplayShader, ICCEGeometryShader
    {
        /// <summary>
        /// Holds the in_ConsiderLights uniform location found by SetUniformValues; the
        /// ConsiderLights setter writes through it.
        /// </summary>
        public ShaderHandle m_ShaderAttrib;

        // UBO.
        private CCEUBOArrayHandle<CoreProfileUtility.OpticalProperties> m_OpticalPropArrBuff = null;
        private CCEUBOHandle<CoreProfileUtility.GLVector4> m_TopLevelColor = null;
        private CCEUBOHandle<CoreProfileUtility.GLVector4> m_GlobalAmbient = null;
        private CCEUBOHandle<CoreProfileUtility.GLVector4> m_LightIntensity = null;
        private CCEUBOHandle<float> m_fIsolate = null;
        private CCEUBOHandle<CoreProfileUtility.ObjectColorProp> m_ObjectColorProp = null;

        /// <summary>
        /// Constructor.
        /// Register the attributes and uniforms used by the program
        /// </summary>
        /// <param name="iShaderProgramHandle">Shader program handle</param>
        public DRARINIXModelDisplayShader(int iShaderProgramHandle) : base(iShaderProgramHandle)
        {
            AddShaderAttributes();
            AddShaderUniforms();
        }

        public override bool CreateShaderProgram(ref ICCEUniformIndex currIndex, ref CCEUBOCollection uboCollection)
        {
            // The handles below are only created when the base chain links successfully. Until
            // then ActivateProgram skips them and the null-checking setters do nothing.
            bool isCreated = base.CreateShaderProgram(ref currIndex, ref uboCollection);

            if (isCreated == true)
            {
                // Runs before any handle in this class exists, so the ActivateProgram it calls
                // binds only the base buffers.
                SetUniformValues();

                CoreProfileUtility.GLVector4 silhouetteColor = new CoreProfileUtility.GLVector4(true);
                // Each handle is tied to its named block in this program and to the matching UBO
                // field of the collection, which is passed by reference.
                m_TopLevelColor = new CCEUBOHandle<CoreProfileUtility.GLVector4>(m_iShaderProgramHandle, "TopLevelColor",
                    ref uboCollection.m_TopLevelColorUBO);

                EsVector vector = new EsVector(0.4f, 0.4f, 0.4f);
                CoreProfileUtility.GLVector4 vec4 = new CoreProfileUtility.GLVector4(vector);
                m_GlobalAmbient = new CCEUBOHandle<CoreProfileUtility.GLVector4>(m_iShaderProgramHandle, "GlobalAmbientLight",
                    ref uboCollection.m_GlobalAmbientUBO);

                CoreProfileUtility.GLVector4 lightIntensity = new CoreProfileUtility.GLVector4(true);
                m_LightIntensity = new CCEUBOHandle<CoreProfileUtility.GLVector4>(m_iShaderProgramHandle, "LightIntensity",
                    ref uboCollection.m_LightIntensityUBO);

                CoreProfileUtility.InitializeMultipleLights(out CoreProfileUtility.OpticalProperties[] lights);
                m_OpticalPropArrBuff = new CCEUBOArrayHandle<CoreProfileUtility.OpticalProperties>(m_iShaderProgramHandle, "Light",
                    ref uboCollection.m_OpticalPropArrBuffUBO);

                CoreProfileUtility.ClipPlaneInfo clipPlaneInfo = new CoreProfileUtility.ClipPlaneInfo(true);
                m_fIsolate = new CCEUBOHandle<float>(m_iShaderProgramHandle, "FIsolate", ref uboCollection.m_fIsolate);

                m_ObjectColorProp = new CCEUBOHandle<CoreProfileUtility.ObjectColorProp>(m_iShaderProgramHandle, "ObjectColorProp",
                    ref uboCollection.m_ObjectColorPropUBO);
            }

            return isCreated;
        }

        private void AddShaderUniforms()
        {
            AddShaderUniforms("in_ConsiderLights");
        }

        private void AddShaderAttributes()
        {
            AddShaderAttributes("in_position");
            AddShaderAttributes("in_normal");
            AddShaderAttributes("in_VertexColor");
        }

        private void SetUniformValues()
        {
            // GL.Uniform1 writes to the program currently in use, so the program is activated
            // before the location is looked up and set.
            ActivateProgram();
            m_ShaderAttrib.ConsiderLights = GetUniformLocHandle("in_ConsiderLights");
            // Lighting starts enabled (1.0).
            GL.Uniform1(m_ShaderAttrib.ConsiderLights, 1.0f);
        }

        /// <summary>
        /// Alternate shaders by calling
        /// Issue glUseProgram()
        /// </summary>
        public override bool ActivateProgram()
        {
            bool bReturnVal = base.ActivateProgram();
            // Calls DRARINIXModelShaderBase's binding, which binds the DRARINIXShaderBase buffers
            // and then the normal matrix, before this class's UBOs are bound.
            base.BindUniformBuffers();

            if (m_OpticalPropArrBuff != null)
            {
                m_OpticalPropArrBuff.BindBuffer();
            }

            if (m_GlobalAmbient != null)
            {
                m_GlobalAmbient.BindBuffer();
            }

            if (m_LightIntensity != null)
            {
                m_LightIntensity.BindBuffer();
            }

            if (m_TopLevelColor != null)
            {
                m_TopLevelColor.BindBuffer();
            }

            if (m_fIsolate != null)
            {
                m_fIsolate.BindBuffer();
            }

            if (m_ObjectColorProp != null)
            {
                m_ObjectColorProp.BindBuffer();
            }
            return bReturnVal;
        }

        public void SetShaderColorUniform(double red, double green, double blue, double dAlpha)
        {
        }

        public void SetShaderIsolateFactor(float isolateval)
        {
            // No null check: calling this before a successful CreateShaderProgram throws.
            m_fIsolate.UBORef.UniformData = isolateval;
        }

        public void SetShaderTopLevelColor(double red, double green, double blue, double dAlpha)
        {
            Vector4 vec4 = new Vector4((float)red, (float)green, (float)blue, (float)dAlpha);

            // The call is silently ignored until the top-level colour handle exists.
            if (m_TopLevelColor != null)
            {
                m_TopLevelColor.UBORef.UniformData = new CoreProfileUtility.GLVector4(vec4);
            }
        }

        /// <summary>
        /// Maps any positive value to 1.0 and anything else, including 0 and NaN, to 0.0; e.g. 0.3
        /// sends 1.0 and -2 sends 0.0. GL.Uniform1 targets the current program, so this program
        /// must be active when the value is set.
        /// </summary>
        public float ConsiderLights
        {
            set
            {
                if (value > 0.0)
                {
                    GL.Uniform1(m_ShaderAttrib.ConsiderLights, 1.0f);
                }
                else
                {
                    GL.Uniform1(m_ShaderAttrib.ConsiderLights, 0.0f);
                }
            }
        }

        public override void DeleteShaders()
        {
            Dispose();
            base.DeleteShaders();
        }

        /// <summary>
        /// Releases this class's UBO handles, then the normal matrix and base handles through
        /// base.Dispose.
        /// </summary>
        public override void Dispose()
        {
            if (m_OpticalPropArrBuff != null)
            {
                m_OpticalPropArrBuff.Dispose();
            }

            if (m_GlobalAmbient != null)
            {
                m_GlobalAmbient.Dispose();
            }

            if (m_LightIntensity != null)
            {
                m_LightIntensity.Dispose();
            }

            if (m_TopLevelColor != null)
            {
                m_TopLevelColor.Dispose();
            }
            if (m_ObjectColorProp != null)
            {
                m_ObjectColorProp.Dispose();
            }
            if (m_fIsolate != null)
            {
                m_fIsolate.Dispose();
            }
            base.Dispose();
        }
    }
}
