/*
 * Wraps a three-stage GLSL program (vertex, geometry and fragment stages loaded from embedded
 * resources) for drawing edges. The constructor only queues the shader sources.
 * CreateShaderProgram must run next to link the program and attach four uniform-block handles
 * built on fields of the caller's CCEUBOCollection. SetShaderColorUniform and LineStipple then
 * write new values into those blocks, and do nothing if called before a successful
 * CreateShaderProgram.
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
    /// <summary>
    /// This shader is to be used for drawing the edge elements only
    /// </summary>
    public class DRARINIXDisplayEdgeShader : DRARINIXShaderProgram, ICCEGeometryShader
    {
        #region Member Fields
        // Uniform buffer handles
        private CCEUBOHandle<LineProperties> m_LineProperties;
        /// <summary>
        /// Built on the collection's m_LineViewPortUBO, the same field the line stipple shader uses
        /// for its ViewPort block.
        /// </summary>
        private CCEUBOHandle<GLVector4> m_ViewPortBuff;
        private CCEUBOHandle<ShaderMatrix> m_MVPTransMatBufferHandle;
        private CCEUBOHandle<GLVector4> m_InstanceColor;
        #endregion

        #region Private Fields
        // Attribute name strings
        private readonly string m_sInPosition = "in_position";
        private readonly string m_sInVertexColor = "in_VertexColor";

        // Uniform name strings
        private readonly string m_sMVPTransfMatrix = "MVPTransfMatrix";
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iShaderProgramHandle">identifier to provide access to shader program created</param>
        public DRARINIXDisplayEdgeShader(Int32 iShaderProgramHandle)
            : base(iShaderProgramHandle)
        {
            // Queues the three stage sources by resource name; nothing is compiled until
            // CreateShaderProgram calls CreateAndLinkProgram.
            ShaderName = "DRARINIXDisplayEdgeShader";
            // EntryPoint
            Assembly thisInstance = Assembly.GetExecutingAssembly();
            // Vertex Shader source code
            AddShaderFromResources("DRARINIX.CoreProfileDisplayUtility.Shaders.DisplayEdgeVertexShader.glsl", ShaderType.VertexShader);
            // GeometryShader Shader source code
            AddShaderFromResources("DRARINIX.CoreProfileDisplayUtility.Shaders.DisplayEdgeGeometryShader.glsl", ShaderType.GeometryShader);
            // Fragment shader source code
            AddShaderFromResources("DRARINIX.CoreProfileDisplayUtility.Shaders.DisplayEdgeFragmentShader.glsl", ShaderType.FragmentShader);
        }

        /// <summary>
        /// Creates and links the shaders to program
        /// </summary>
        /// <param name="UBOCollection"></param>
        /// <returns></returns>
        public bool CreateShaderProgram(ref CCEUBOCollection UBOCollection)
        {
            bool bRetVal = CreateAndLinkProgram();
            if (bRetVal)
            {
                ActivateProgram();

                // Each handle is created only while null, so calling this again after a relink
                // keeps the existing handles instead of building new ones.
                if (m_MVPTransMatBufferHandle == null)
                {
                    // Uses the collection's m_MVPTransMatUBO, the same field the face and point
                    // cloud shaders attach MVPTransfMatrix to.
                    m_MVPTransMatBufferHandle = new CCEUBOHandle<ShaderMatrix>(m_iShaderProgramHandle, m_sMVPTransfMatrix, ref UBOCollection.m_MVPTransMatUBO);
                }

                if (m_InstanceColor == null)
                {
                    // Block LineColor on m_LineColorUBO, the same collection field
                    // DRARINIXLineShaderBase binds its LineColor block to.
                    m_InstanceColor = new CCEUBOHandle<GLVector4>(m_iShaderProgramHandle, "LineColor", ref UBOCollection.m_LineColorUBO);
                }

                if (m_ViewPortBuff == null)
                {
                    m_ViewPortBuff = new CCEUBOHandle<GLVector4>(m_iShaderProgramHandle, "ViewPort", ref UBOCollection.m_LineViewPortUBO);
                }

                if (m_LineProperties == null)
                {
                    m_LineProperties = new CCEUBOHandle<LineProperties>(m_iShaderProgramHandle, "LineProperties", ref UBOCollection.m_LinePropUBO);
                }
            }
            // False means linking failed and this call created no handle, so the setters below
            // stay no-ops if none existed before.
            return bRetVal;
        }

        /// <summary>
        /// Adds vertex shader attribute variables
        /// </summary>
        private void AddShaderAttributes()
        {
            // Registers position, then per-vertex color, as vertex attribute names.
            AddShaderAttributes(m_sInPosition);
            AddShaderAttributes(m_sInVertexColor);
        }

        /// <summary>
        /// Sets the uniform color on shader
        /// </summary>
        /// <param name="red">R</param>
        /// <param name="green">G</param>
        /// <param name="blue">B</param>
        /// <param name="alpha">Alpha</param>
        public void SetShaderColorUniform(Double red, Double green, Double blue, Double dAlpha)
        {
            if (m_InstanceColor == null)
            {
                return;
            }

            // Each double channel is narrowed to float and passed through without clamping, so
            // values outside 0 to 1 reach the block unchanged.
            Vector4 uniformColor = new Vector4((float)red, (float)green, (float)blue, (float)dAlpha);
            m_InstanceColor.UBORef.UniformData = new GLVector4(uniformColor);
        }

        public void LineStipple(UInt32 factor, UInt32 pattern)
        {
            if (m_LineProperties == null)
            {
                return;
            }

            // A fresh LineProperties replaces the whole block on each call, so any field not set
            // below takes the value LineProperties(1) gives it.
            LineProperties oLineProp = new LineProperties(1);
            oLineProp.Factor = factor;
            oLineProp.Pattern = pattern;
            // 0xFFFF, every bit of a 16-bit pattern set, leaves bConsiderStipple as the
            // constructor set it. Any other value, such as 0x00FF, turns stippling on, as do
            // values above 0xFFFF, because pattern is a UInt32.
            if (pattern != ushort.MaxValue)
            {
                oLineProp.bConsiderStipple = true;
            }
            m_LineProperties.UBORef.UniformData = oLineProp;
        }
    }
}
