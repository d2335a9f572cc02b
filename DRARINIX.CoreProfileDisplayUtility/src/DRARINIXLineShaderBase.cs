/*
 * Shared base for line programs: after DRARINIXShaderBase links the program, it attaches line
 * color, isolate, entity type and object color blocks. Subclasses add their own shader sources and
 * blocks, and override CreateShaderProgram, Dispose and BindUniformBuffers by calling this class's
 * version, so each level handles its own handles around the base. SetEntityType writes 1 for
 * wireframe and 0 otherwise.
 */
using DRARINIX.EnSuiteUIUtility;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using System;
using System.Windows.Forms;
using DRARINIX.MathUtil;
using static DRARINIX.CoreProfileDisplayUtility.CoreProfileUtility;

namespace DRARINIX.CoreProfileDisplayUtility
{
    public class DRARINIXLineShaderBase : DRARINIXShaderBase
    {

        #region Member Fields

        /// <summary>
        /// UBO that holds the instance color
        /// </summary>
        protected CCEUBOHandle<GLVector4> m_InstanceColor;
        /// <summary>
        /// Attached to the collection's m_fIsolate as block FIsolate; nothing in this class writes
        /// its value.
        /// </summary>
        protected CCEUBOHandle<float> m_fIsolate;
        protected DRARINIXUniformStructBuffer<Int32> m_EntityType;
        private CCEUBOHandle<ObjectColorProp> m_ObjectColorProp;

        #endregion

        #region Constructor

        public DRARINIXLineShaderBase(Int32 iShaderProgramHandle): base(iShaderProgramHandle)
        {

        }

        #endregion

        public override bool CreateShaderProgram(ref ICCEUniformIndex currIndex, ref CCEUBOCollection UBOCollection)
        {
            // The base link result gates everything; on false no handle here is created.
            bool bRetVal = base.CreateShaderProgram(ref currIndex, ref UBOCollection);

            if (bRetVal)
            {
                // Color and isolate handles are kept across repeated calls, but the EntityType and
                // ObjectColorProp handles below are replaced on every successful call.
                if (m_InstanceColor == null)
                {
                    m_InstanceColor = new CCEUBOHandle<GLVector4>(m_iShaderProgramHandle, "LineColor", ref UBOCollection.m_LineColorUBO);
                }

                if (m_fIsolate == null)
                {
                    m_fIsolate = new CCEUBOHandle<float>(m_iShaderProgramHandle, "FIsolate", ref UBOCollection.m_fIsolate);
                }

                // Starts at 0, the non-wireframe value SetEntityType uses, and draws on currIndex
                // rather than the collection.
                m_EntityType = new DRARINIXUniformStructBuffer<Int32>(m_iShaderProgramHandle, "EntityType", 0, ref currIndex);
                m_ObjectColorProp = new CCEUBOHandle<ObjectColorProp>(m_iShaderProgramHandle, "ObjectColorProp", ref UBOCollection.m_ObjectColorPropUBO);
            }

            return bRetVal;
        }

        /// <summary>
        /// Requires a prior successful CreateShaderProgram, since m_EntityType is only assigned
        /// there.
        /// </summary>
        public void SetEntityType(bool bIsWireFrame)
        {
            if (bIsWireFrame)
            {
                m_EntityType.UniformData = 1;
            }
            else
            {
                m_EntityType.UniformData = 0;
            }
        }

        /// <summary>
        /// Virtual so subclasses can replace it; returns quietly before CreateShaderProgram has
        /// created the color handle.
        /// </summary>
        public virtual void SetShaderColorUniform(Double red, Double green, Double blue, Double dAlpha)
        {
            if (m_InstanceColor == null)
            {
                return;
            }

            Vector4 uniformColor = new Vector4((float)red, (float)green, (float)blue, (float)dAlpha);
            m_InstanceColor.UBORef.UniformData = new GLVector4(uniformColor);
        }

        protected void AddShaderAttributes()
        {
            AddShaderAttributes("in_position");
        }

        /// <summary>
        /// Releases this class's four handles, each only if it was created, before the base class
        /// disposes its own.
        /// </summary>
        public override void Dispose()
        {
            if (m_fIsolate != null)
            {
                m_fIsolate.Dispose();
            }

            if (m_InstanceColor != null)
            {
                m_InstanceColor.Dispose();
            }

            if (m_EntityType != null)
            {
                m_EntityType.Dispose();
            }

            if (m_ObjectColorProp != null)
            {
                m_ObjectColorProp.Dispose();
            }

            base.Dispose();
        }

        /// <summary>
        /// Binds this class's blocks first, skipping any not yet created, then lets the base class
        /// bind its own.
        /// </summary>
        public override void BindUniformBuffers()
        {
            if (m_fIsolate != null)
            {
                m_fIsolate.BindBuffer();
            }

            if (m_InstanceColor != null)
            {
                m_InstanceColor.BindBuffer();
            }

            if (m_EntityType != null)
            {
                m_EntityType.BindBuffer();
            }

            if (m_ObjectColorProp != null)
            {
                m_ObjectColorProp.BindBuffer();
            }
            base.BindUniformBuffers();
        }
    }
}
