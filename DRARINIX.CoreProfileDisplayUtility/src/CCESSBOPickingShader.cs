/*
 * Draws entities into picking buffers and reads back what was hit. The program is built from the
 * embedded picking sources with in_position and in_entityId attributes. CreateShaderProgram first
 * runs the base setup, then adds an ObjectId uniform, a shader storage array of PICK_LIMIT
 * GLVector4 entries and an atomic counter, each taking an index from currIndex. During a pick pass
 * SetObjectData stamps each drawn object's GL id into ObjectId. Afterwards GetPickedEntities reads
 * the counter and pulls back that many entries, and ClearPickBuffers resets the array and the
 * counter.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MathUtil;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using static DRARINIX.CoreProfileDisplayUtility.CoreProfileUtility;

namespace DRARINIX.CoreProfileDisplayUtility
{
    public class CCESSBOPickingShader : DRARINIXShaderBase, ICCEPickShader
    {
        public Dictionary<ShaderProgramCategory, ICCEShader> shaderAttrib = null;
        private int pickBuffer;
        #region pick creation Properties

        private CCESSBOArray<CoreProfileUtility.GLVector4> m_EntityPropSSBO;
        private int counterBuffer;
        private readonly string m_sVertexShader = "DRARINIX.CoreProfileDisplayUtility.Shaders.PickingVertexShader.glsl";
        private readonly string m_sFragShader = "DRARINIX.CoreProfileDisplayUtility.Shaders.PickingFragmentShader.glsl";
        private readonly string m_sInPosition = "in_position";
        private readonly string m_sInEntityId = "in_entityId";
        protected readonly string m_sObjectId = "ObjectId";
        protected DRARINIXUniformStructBuffer<CoreProfileUtility.GLVector4> m_ObjectIdUniform = null;
        private DRARINIXAtomicCounter m_AtomicCounterBuffer;
        /// <summary>
        /// Read once from LoadSettings when the shader is constructed, so it fixes the storage
        /// array size for this instance; later changes to the setting don't resize it.
        /// </summary>
        private readonly int PICK_LIMIT = DRARINIX.EnSuiteUIUtility.LoadSettings.PickableEntitiesCount;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        public CCESSBOPickingShader(int iShaderProgramHandle, Matrix4 m_ModelviewMatrix)
            : base(iShaderProgramHandle)
        {
            ShaderName = "CCESSBOPickingShader";
            Assembly myAssembly = Assembly.GetExecutingAssembly();
            AddShaderFromResources(m_sVertexShader, ShaderType.VertexShader);
            AddShaderFromResources(m_sFragShader, ShaderType.FragmentShader);
            AddShaderAttributes();
        }
        #endregion

        #region Support Functions
        private void SetUniformValues()
        {
        }
        public override bool ActivateProgram()
        {
            return base.ActivateProgram();
        }
        /// <summary>
        /// The DRARINIXShaderBase buffers (MVP, clip plane, instance offset, instance texture, data
        /// type) are bound first, then the picking-specific ones. Each buffer is skipped while it
        /// is still null.
        /// </summary>
        public override void BindUniformBuffers()
        {
            base.BindUniformBuffers();
            if(m_ObjectIdUniform != null)
            {
                m_ObjectIdUniform.BindBuffer();
            }

            if (m_AtomicCounterBuffer != null)
            {
                m_AtomicCounterBuffer.BindBuffer();
            }

            // Bind the SSBO
            if (m_EntityPropSSBO != null)
            {
                m_EntityPropSSBO.BindBuffer();
            }
        }
        #endregion Support Functions

        #region Public Support Functions
        public override bool CreateShaderProgram(ref ICCEUniformIndex currIndex, ref CCEUBOCollection UBOCollection)
        {
            bool bRet = base.CreateShaderProgram(ref currIndex, ref UBOCollection);
            if (bRet == true)
            {
                SetUniformValues();
                GLVector4 vec4 = new GLVector4(true);
                // ObjectId starts from a default GLVector4 and is overwritten per object by
                // SetObjectData.
                m_ObjectIdUniform = new DRARINIXUniformStructBuffer<GLVector4>(m_iShaderProgramHandle, m_sObjectId, vec4, ref currIndex);
                // Sized to PICK_LIMIT entries, which is also the most that GetPickedEntities will
                // read back.
                m_EntityPropSSBO =
                    new CCESSBOArray<GLVector4>(ref currIndex, (uint)PICK_LIMIT, 1);
                m_AtomicCounterBuffer = new DRARINIXAtomicCounter(ref currIndex);
                CoreProfileUtility.UnBindBuffers();
            }

            return bRet;
        }

        private void AddShaderAttributes()
        {
            AddShaderAttributes(m_sInPosition);
            AddShaderAttributes(m_sInEntityId);
        }

        /// <summary>
        /// The matrix argument is not used; only the shader is activated.
        /// </summary>
        public void SetUpPickMode(Matrix4 modelViewMatrix)
        {
            ActivateShader();
        }

        public void SetObjectData(ItemObjectGLDataInfo glObj)
        {
            // The item's GL id is wrapped in a GLVector4. This must follow a successful
            // CreateShaderProgram, because the uniform is null before that.
            m_ObjectIdUniform.UniformData = new GLVector4(glObj.iItemObjectGLId);
        }

        public void SetPickCategory(SHADERPICKCATEGORY value)
        {
        }

        #region Read and Convert pick file data to Entity Details
        /// <summary>
        /// Method to read back the entity data written by the picking pass
        /// </summary>
        /// <param name="mouseX">Mouse cursor X Position</param>
        /// <param name="mouseY">Mouse cursor Y Position</param>
        /// <param name="PickInstanceUniqueIdDetail">Entity Assembly level path detail</param>
        /// <param name="pickedEntityInfo">Entity Details</param>
        public bool GetPickedEntities(int mouseX, int mouseY,int pickFilter, Dictionary<uint, PickEntityDetail> PickInstanceUniqueIdDetail,
            ref List<PickEntityDetail> pickedEntityInfo, int iPickAperture = 10)
        {
            // Null until CreateShaderProgram succeeds. The counter is created in the same step, so
            // this check also guards the counter read below.
            if(m_EntityPropSSBO == null)
            {
                // no SSBO set
                return false;
            }

            uint count = m_AtomicCounterBuffer.GetAtomicCount();
            // A zero count means nothing was recorded, so nothing is read back. When data is read,
            // the entry count is capped: e.g. with PICK_LIMIT 100 and a count of 130, 100 entries
            // are retrieved.
            if (count < 1)
            {
                return false;
            }

            // Only the first count entries are read back, and no more than the buffer holds, as
            // the counter also counts the entries past PICK_LIMIT that were not written.
            m_EntityPropSSBO.RetrieveData(Math.Min(count, (uint)PICK_LIMIT));
            return true;
        }
        
        /// <summary>
        /// Resets the storage array and the counter that GetPickedEntities reads. Both are
        /// dereferenced without checks, so this requires a successful CreateShaderProgram.
        /// </summary>
        public void ClearPickBuffers()
        {
            m_EntityPropSSBO.ClearBuffer();
            m_AtomicCounterBuffer.ClearCounterBuffer();
        }
        #endregion
        #endregion Public Support Functions

        public void Dispose()
        {
            // Base handles are released first, then the picking buffers. The null checks let this
            // run after a failed or skipped creation.
            base.Dispose();
            if( m_ObjectIdUniform != null)
            {
                m_ObjectIdUniform.Dispose();
            }

            if (m_AtomicCounterBuffer != null)
            {
                m_AtomicCounterBuffer.Dispose();
            }

            if (m_EntityPropSSBO != null)
            {
                m_EntityPropSSBO.Dispose();
            }
        }
    }
}
