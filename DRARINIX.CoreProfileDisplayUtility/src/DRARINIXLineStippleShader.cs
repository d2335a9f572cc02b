/*
 * Three-stage line program, with vertex, fragment and geometry stages from embedded resources,
 * that adds line-stipple and viewport blocks to those of DRARINIXLineShaderBase.
 * CreateShaderProgram lets the base link the program and attach its blocks first, then adds
 * LineProperties and ViewPort. LineStipple fills the stipple block, and Dispose frees both new
 * handles before the base class frees its own.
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
    public class DRARINIXLineStippleShader : DRARINIXLineShaderBase, ICCEGeometryShader
    {
        /// <summary>
        /// Protected so subclasses such as DRARINIXFaceToLineShader inherit these blocks.
        /// </summary>
        protected CCEUBOHandle<LineProperties> m_LineProperties;
        protected CCEUBOHandle<GLVector4> m_ViewPortBuff;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iShaderProgramHandle"></param>
        public DRARINIXLineStippleShader(Int32 iShaderProgramHandle)
            : base(iShaderProgramHandle)
        {
            ShaderName = "DRARINIXLineStippleShader";
            // EntryPoint
            Assembly thisInstance = Assembly.GetExecutingAssembly();

            // Vertex Shader source code
            AddShaderFromResources("DRARINIX.CoreProfileDisplayUtility.Shaders.LineStippleVertexShader.glsl", ShaderType.VertexShader);
            // Fragment shader source code
            AddShaderFromResources("DRARINIX.CoreProfileDisplayUtility.Shaders.LineStippleFragmentShader.glsl", ShaderType.FragmentShader);
            // Geometry Shader
            AddShaderFromResources("DRARINIX.CoreProfileDisplayUtility.Shaders.LineStippleGeometryShader.glsl", ShaderType.GeometryShader);

            AddShaderAttributes();
        }

        public override bool CreateShaderProgram(ref ICCEUniformIndex currIndex, ref CCEUBOCollection UBOCollection)
        {
            // Only extends a successful base link; these handles survive repeated calls because
            // each is created only while null.
            bool bRetVal = base.CreateShaderProgram(ref currIndex, ref UBOCollection);
            if (bRetVal)
            {
                if (m_LineProperties == null)
                {
                    m_LineProperties = new CCEUBOHandle<LineProperties>(m_iShaderProgramHandle, "LineProperties", ref UBOCollection.m_LinePropUBO);
                }

                if (m_ViewPortBuff == null)
                {
                    m_ViewPortBuff = new CCEUBOHandle<GLVector4>(m_iShaderProgramHandle, "ViewPort", ref UBOCollection.m_LineViewPortUBO);
                }
            }
            return bRetVal;
        }

        /// <summary>
        /// Does nothing until CreateShaderProgram has created m_LineProperties.
        /// </summary>
        public void LineStipple(UInt32 factor, UInt32 pattern)
        {
            if (m_LineProperties == null)
            {
                return;
            }

            // The whole block is replaced on each call. Pattern 0xFFFF, all 16 bits set, leaves
            // bConsiderStipple at its constructor value, and any other pattern, such as 0x0F0F,
            // sets it true.
            LineProperties oLineProp = new LineProperties(1);
            oLineProp.Factor = factor;
            oLineProp.Pattern = pattern;
            if (pattern != ushort.MaxValue)
            {
                oLineProp.bConsiderStipple = true;
            }
            m_LineProperties.UBORef.UniformData = oLineProp;
        }

        /// <summary>
        /// Frees the two stipple-related handles, if they were created, and then the base class's
        /// handles.
        /// </summary>
        public override void Dispose()
        {
            if (m_LineProperties != null)
            {
                m_LineProperties.Dispose();
            }

            if (m_ViewPortBuff != null)
            {
                m_ViewPortBuff.Dispose();
            }

            base.Dispose();
        }
    }
}
