/*
 * Wraps OpenGL uniform buffers and links them to shader programs. CCEUBO and CCEUBOArray each take
 * the next binding index from a shared ICCEUniformIndex counter. Each then allocates a DynamicDraw
 * buffer sized from the marshalled struct or array, attaches it to that index with BindBufferRange
 * and uploads the first data; assigning UniformData uploads again. The handle classes point a
 * named block in one program at a buffer's binding index and pass themselves to the buffer, so one
 * buffer can be linked into more than one program. CCEUBOCollection builds a fixed set of buffers
 * in a set order, and the DRARINIXUniformStruct classes create the buffer and link it to a program
 * in one object.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using DRARINIX.EnSuiteUIUtility;
using OpenTK.Graphics.OpenGL;

namespace DRARINIX.CoreProfileDisplayUtility
{
    using static CoreProfileUtility;

    /// <summary>
    /// Uniform buffer holding a single struct. The GL name is kept in the inherited
    /// UniformBufferHandle and the binding index is fixed at construction. The constructor, the
    /// UniformData setter and Dispose all make GL calls, so a GL context must be current for each
    /// of them.
    /// </summary>
    public class CCEUBO<T> : DRARINIXBufferObjectBase<T>, ICCEBufferObject<T> where T : struct
    {
        #region Internal Members

        /// <summary>
        /// The managed copy of the struct; BindData passes it by ref to BufferSubData, so the bytes
        /// uploaded are exactly this field.
        /// </summary>
        private T m_TUniformData;
        /// <summary>
        /// Byte size of the last upload, taken from Marshal.SizeOf in BindData.
        /// </summary>
        private Int32 m_CurrentBufferSize;
        /// <summary>
        /// Binding point taken from the shared counter; shaders reach this buffer through a block
        /// bound to this number.
        /// </summary>
        private readonly Int32 m_BufferIndex;

        #endregion

        #region Public Members

        public Int32 BufferIndex => m_BufferIndex;

        public T UniformData
        {
            get => m_TUniformData;
            set
            {
                // With the default struct Equals this compares field values, so assigning a value
                // equal to the current one skips the upload entirely.
                if (m_TUniformData.Equals(value)) return;
                m_TUniformData = value;
                UpdateData();
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// The index is taken first because CreateGLUniformBuffer reads BufferIndex for
        /// BindBufferRange. Creation only reserves storage with a null data pointer, and BindData
        /// then fills it.
        /// </summary>
        public CCEUBO(T uniformData, ref ICCEUniformIndex currIndex)
        {
            var blockNum = currIndex.GetNewIndex();
            m_BufferIndex = blockNum;

            m_TUniformData = uniformData;
            CreateGLUniformBuffer();
            BindData();
        }

        #endregion

        #region Internal Methods

        private void CreateGLUniformBuffer()
        {
            UniformBufferHandle = GL.GenBuffer();
            GL.BindBuffer(BufferTarget.UniformBuffer, UniformBufferHandle);
            // Marshal.SizeOf gives the unmanaged size of T, so T's layout must match the layout
            // the shader block expects; for example, a struct of sixteen floats gives 64 bytes.
            GL.BufferData(BufferTarget.UniformBuffer, (IntPtr)Marshal.SizeOf(m_TUniformData), IntPtr.Zero, BufferUsageHint.DynamicDraw);
            // Attaches the whole buffer, from offset zero, to the binding point, so any program
            // whose block is bound to BufferIndex reads it without any further binding.
            GL.BindBufferRange(BufferRangeTarget.UniformBuffer, BufferIndex, UniformBufferHandle, IntPtr.Zero, (IntPtr)Marshal.SizeOf(m_TUniformData));
        }
        
        // Due to problems with Spock, we are unable to figure out from where the glUseProgram is being called. Write a new method to bind buffer and 
        // call it to fix the issue
        public void BindBuffer()
        {
            // Binds the name only to the generic uniform-buffer target and leaves the indexed
            // binding set at creation untouched.
            GL.BindBuffer(BufferTarget.UniformBuffer, UniformBufferHandle);
        }

        #region Data

        /// <summary>
        /// Uploads the whole struct from offset zero and leaves the buffer bound to the generic
        /// target afterwards.
        /// </summary>
        private void BindData()
        {
            GL.BindBuffer(BufferTarget.UniformBuffer, UniformBufferHandle);
            m_CurrentBufferSize = Marshal.SizeOf(m_TUniformData);
            GL.BufferSubData(BufferTarget.UniformBuffer, (IntPtr)0, (IntPtr)m_CurrentBufferSize, ref m_TUniformData);
        }
        
        private void UpdateData()
        {
            // After Dispose the name is no longer a buffer, so setting UniformData on a disposed
            // object uploads nothing rather than writing to a deleted name.
            if (GL.IsBuffer(UniformBufferHandle) == false) return;

            BindData();
        }

        #endregion

        public override void Dispose()
        {
            // The guard means a second Dispose does not delete again; base.Dispose runs either
            // way.
            if (GL.IsBuffer(UniformBufferHandle) == true)
            {
                GL.DeleteBuffer(UniformBufferHandle);
            }
            
            base.Dispose();
        }

        #endregion
    }
    
    /// <summary>
    /// Array form of CCEUBO: the buffer holds the elements back to back, so its size is the element
    /// size times the array length.
    /// </summary>
    public class CCEUBOArray<T> : DRARINIXBufferObjectBase<T>, ICCEBufferObject<T> where T : struct
    {
        #region Internal Members

        /// <summary>
        /// Stored by reference, not copied; an array of length zero fails at index 0 in both
        /// CreateGLUniformBuffer and BindData.
        /// </summary>
        private T[] m_TUniformData;
        /// <summary>
        /// This class's own GL name, filled by GenBuffers; every GL call in this class uses this
        /// field for the buffer name.
        /// </summary>
        private Int32 m_UniformBufferHandle;
        private readonly Int32 m_BufferIndex;

        #endregion
        
        #region Public Members
        
        public Int32 BufferIndex => m_BufferIndex;

        public T[] UniformData
        {
            get => m_TUniformData;
            set
            {
                // Array Equals is reference equality. Assigning the same array after editing its
                // elements skips the upload, while a new array with the same contents uploads.
                if (m_TUniformData.Equals(value)) return;
                m_TUniformData = value;
                UpdateData();
            }
        }

        #endregion
        
        #region Constructor

        public CCEUBOArray(T[] uniformData, ref ICCEUniformIndex currIndex)
        {
            var blockNum = currIndex.GetNewIndex();
            m_BufferIndex = blockNum;

            SetUpBuffer(uniformData);
        }

        /// <summary>
        /// ToArray copies the list, so later changes to the list do not reach the buffer.
        /// </summary>
        public CCEUBOArray(List<T> uniformList, ref ICCEUniformIndex currIndex)
        {
            var blockNum = currIndex.GetNewIndex();
            m_BufferIndex = blockNum;

            var uniformData = uniformList.ToArray();
            SetUpBuffer(uniformData);
        }

        private void SetUpBuffer(T[] uniformData)
        {
            m_TUniformData = uniformData;
            CreateGLUniformBuffer();
            BindData();
        }

        #endregion

        #region Internal Methods

        private void CreateGLUniformBuffer()
        {
            var arraySize = m_TUniformData.Length;
            // Example: 8 elements of 48 bytes give 384 bytes. The first element supplies the size,
            // which is the same for every element of a struct array.
            var dataSize = Marshal.SizeOf(m_TUniformData[0]) * arraySize;
            
            GL.GenBuffers(1, out m_UniformBufferHandle);
            GL.BindBuffer(BufferTarget.UniformBuffer, m_UniformBufferHandle);
            GL.BufferData(BufferTarget.UniformBuffer, (IntPtr)dataSize, IntPtr.Zero, BufferUsageHint.DynamicDraw);
            // The buffer's size is fixed here at creation; BindData only writes into the existing
            // storage.
            GL.BindBufferRange(BufferRangeTarget.UniformBuffer, BufferIndex, m_UniformBufferHandle, IntPtr.Zero, (IntPtr)dataSize);
        }
        
        // Due to problems with Spock, we are unable to figure out from where the glUseProgram is being called. Write a new method to bind buffer and 
        // call it to fix the issue
        public void BindBuffer()
        {
            GL.BindBuffer(BufferTarget.UniformBuffer, m_UniformBufferHandle);
        }

        #region Data

        private void BindData()
        {
            GL.BindBuffer(BufferTarget.UniformBuffer, m_UniformBufferHandle);

            var arraySize = m_TUniformData.Length;
            var dataSize = Marshal.SizeOf(m_TUniformData[0]) * arraySize;

            // Passes the array itself, so the uploaded bytes are its elements in index order.
            GL.BufferSubData(BufferTarget.UniformBuffer, (IntPtr)0, (IntPtr)dataSize, m_TUniformData);
            
            // Unbinds the generic target afterwards, unlike CCEUBO.BindData; the indexed binding
            // made at creation stays in place.
            GL.BindBuffer(BufferTarget.UniformBuffer, 0);
        }
        
        private void UpdateData()
        {
            if (GL.IsBuffer(m_UniformBufferHandle) == false) return;

            BindData();
        }

        #endregion

        public override void Dispose()
        {
            if (GL.IsBuffer(m_UniformBufferHandle) == true)
            {
                GL.DeleteBuffer(m_UniformBufferHandle);
            }
            
            base.Dispose();
        }

        #endregion
    }

    /// <summary>
    /// Links one program's uniform block to a CCEUBOArray's binding index.
    /// </summary>
    public class CCEUBOArrayHandle<T> : ICCEBufferHandle<T> where T : struct
    {
        private int m_UniformBlockIndex;
        private CCEUBOArray<T> mUBORef;
        
        public CCEUBOArray<T> UBORef
        {
            get { return mUBORef; }
            set { mUBORef = value; }
        }

        public int UniformBlockIndex
        {
            get { return m_UniformBlockIndex; }
            set { m_UniformBlockIndex = value; }
        }

        public CCEUBOArrayHandle(Int32 pipelineProgHandle, string sBufferTag, ref CCEUBOArray<T> bufferObj)
        {
            string sUBOBlockName = sBufferTag;
            Int32 iPipelineProgramHandle = pipelineProgHandle;
            Int32 udColorBlockIndex = bufferObj.BufferIndex;
            // Looks the block up by name in the given program; a name that is not an active block
            // gives GL_INVALID_INDEX.
            m_UniformBlockIndex = GL.GetUniformBlockIndex(iPipelineProgramHandle, sUBOBlockName);
            // Points the program's block at the buffer's binding index. The buffer was attached to
            // that index when it was created, so no data is copied here.
            GL.UniformBlockBinding(iPipelineProgramHandle, m_UniformBlockIndex, udColorBlockIndex);

            mUBORef = bufferObj;
            // Passes this handle to the buffer's UpdateHandle; Dispose later hands it back through
            // ReleaseHandle.
            mUBORef.UpdateHandle(this);
        }

        public void BindBuffer()
        {
            if (UBORef != null)
            {
                UBORef.BindBuffer();
            }
        }
        
        /// <summary>
        /// Hands back only this handle's registration; the GL buffer belongs to the CCEUBOArray and
        /// is deleted by its own Dispose.
        /// </summary>
        public void Dispose()
        {
            if (UBORef != null)
            {
                UBORef.ReleaseHandle(this);
            }
        }
    }

    /// <summary>
    /// Fixed set of shared uniform buffers, all numbered from one counter. The fields are public so
    /// callers set UniformData and build handles on them directly.
    /// </summary>
    public class CCEUBOCollection : ICCEUBOCollection
    {
        #region Public

        public CCEUBO<ShaderMatrix> m_MVPTransMatUBO;
        public CCEUBO<ShaderMatrix> m_NormalTransMatUBO;
        public CCEUBO<ShaderMatrix> m_ModelViewMatUBO;
        public CCEUBO<ClipPlaneInfo> m_ClipPlaneUBO;
        public CCEUBO<ShaderMatrix> m_MVPCSysMatUBO;
        public CCEUBO<GLVector4> m_LineColorUBO;
        public CCEUBO<LineProperties> m_LinePropUBO;
        public CCEUBOArray<OpticalProperties> m_OpticalPropArrBuffUBO;
        public CCEUBO<MaterialProperties> m_MaterialPropBuffUBO;
        public CCEUBO<GLVector4> m_TopLevelColorUBO;
        public CCEUBO<ObjectColorProp> m_ObjectColorPropUBO;
        
        public CCEUBO<GLVector4> m_GlobalAmbientUBO;
        public CCEUBO<GLVector4> m_LightIntensityUBO;
        public CCEUBO<GLVector4> m_LineViewPortUBO;
        public CCEUBO<Int32> m_DataTypeUBO;
        public CCEUBO<float> m_fIsolate;

        #endregion

        #region Private

        /// <summary>
        /// The counter kept so that each buffer created below takes the next binding index.
        /// </summary>
        private ICCEUniformIndex m_UniformIndex;

        #endregion

        #region Constructor

        public CCEUBOCollection(ref ICCEUniformIndex currIndex)
        {
            m_UniformIndex = currIndex;
            CreateUniformMatrixBuffers();
        }
        
        public void Dispose()
        {
            DisposeUBOs();
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Each buffer is disposed and its field set to null. A second Dispose therefore does
        /// nothing, and a field that is already null is skipped.
        /// </summary>
        private void DisposeUBOs()
        {
            if (m_MVPTransMatUBO != null)
            {
                m_MVPTransMatUBO.Dispose();
                m_MVPTransMatUBO = null;
            }

            if (m_NormalTransMatUBO != null)
            {
                m_NormalTransMatUBO.Dispose();
                m_NormalTransMatUBO = null;
            }

            if (m_ModelViewMatUBO != null)
            {
                m_ModelViewMatUBO.Dispose();
                m_ModelViewMatUBO = null;
            }

            if (m_ClipPlaneUBO != null)
            {
                m_ClipPlaneUBO.Dispose();
                m_ClipPlaneUBO = null;
            }

            if (m_MVPCSysMatUBO != null)
            {
                m_MVPCSysMatUBO.Dispose();
                m_MVPCSysMatUBO = null;
            }

            if (m_LineColorUBO != null)
            {
                m_LineColorUBO.Dispose();
                m_LineColorUBO = null;
            }

            if (m_LinePropUBO != null)
            {
                m_LinePropUBO.Dispose();
                m_LinePropUBO = null;
            }

            if (m_OpticalPropArrBuffUBO != null)
            {
                m_OpticalPropArrBuffUBO.Dispose();
                m_OpticalPropArrBuffUBO = null;
            }

            if (m_MaterialPropBuffUBO != null)
            {
                m_MaterialPropBuffUBO.Dispose();
                m_MaterialPropBuffUBO = null;
            }

            if (m_TopLevelColorUBO != null)
            {
                m_TopLevelColorUBO.Dispose();
                m_TopLevelColorUBO = null;
            }

            if (m_ObjectColorPropUBO != null)
            {
                m_ObjectColorPropUBO.Dispose();
                m_ObjectColorPropUBO = null;
            }

            if (m_GlobalAmbientUBO != null)
            {
                m_GlobalAmbientUBO.Dispose();
                m_GlobalAmbientUBO = null;
            }

            if (m_LightIntensityUBO != null)
            {
                m_LightIntensityUBO.Dispose();
                m_LightIntensityUBO = null;
            }

            if (m_LineViewPortUBO != null)
            {
                m_LineViewPortUBO.Dispose();
                m_LineViewPortUBO = null;
            }

            if (m_DataTypeUBO != null)
            {
                m_DataTypeUBO.Dispose();
                m_DataTypeUBO = null;
            }

            if (m_fIsolate != null)
            {
                m_fIsolate.Dispose();
                m_fIsolate = null;
            }
        }
        
        private void CreateUniformMatrixBuffers()
        {
            //Create uniform buffers corresponding to the matrices for vertices transformations
            var initialValue = new ShaderMatrix(true);
            // Takes one index before any buffer is made, so buffer numbers start one past it; with
            // a fresh DRARINIXUniformIndex this call gets 1 and m_MVPTransMatUBO gets 2.
            var udMatrixIndex = m_UniformIndex.GetNewIndex();

            // Statement order fixes every binding index. With that fresh counter the buffers get 2
            // through 17 in order, ending with m_DataTypeUBO at 17, so the context's
            // MaxUniformBufferBindings must be at least 18.
            m_MVPTransMatUBO = new CCEUBO<ShaderMatrix>(initialValue, ref m_UniformIndex);
            m_NormalTransMatUBO = new CCEUBO<ShaderMatrix>(initialValue, ref m_UniformIndex);
            m_ModelViewMatUBO = new CCEUBO<ShaderMatrix>(initialValue, ref m_UniformIndex);
            m_MVPCSysMatUBO = new CCEUBO<ShaderMatrix>(initialValue, ref m_UniformIndex);
            var clipBlockIdI = new ClipPlaneInfo(true);
            m_ClipPlaneUBO = new CCEUBO<ClipPlaneInfo>(clipBlockIdI, ref m_UniformIndex);
            //Create uniform buffers to store line colour as it requires an unique colour per buffer rendering
            var initialLineColor = new GLVector4(0.0f);
            m_LineColorUBO = new CCEUBO<GLVector4>(initialLineColor, ref m_UniformIndex);

            var linePropI = new LineProperties(1.0);
            m_LinePropUBO = new CCEUBO<LineProperties>(linePropI, ref m_UniformIndex);


            // Starts from the same value as the line colour; the struct is copied into each
            // buffer, so the two buffers do not share data.
            m_LineViewPortUBO = new CCEUBO<GLVector4>(initialLineColor, ref m_UniformIndex);

            // Create Light Buffers
            InitializeMultipleLights(out var opticalPropI2);
            // The number of elements produced by InitializeMultipleLights sets this buffer's byte
            // size, which stays fixed for the buffer's lifetime.
            m_OpticalPropArrBuffUBO = new CCEUBOArray<OpticalProperties>(opticalPropI2, ref m_UniformIndex);

            // Create Material Properties Buffer
            var materialPropI = new MaterialProperties(true);
            m_MaterialPropBuffUBO = new CCEUBO<MaterialProperties>(materialPropI, ref m_UniformIndex);

            // Create Color Buffer
            var initialBaseColor = new GLVector4(true);
            m_TopLevelColorUBO = new CCEUBO<GLVector4>(initialBaseColor, ref m_UniformIndex);
            
            // default(ObjectColorProp) starts with every field set to zero.
            m_ObjectColorPropUBO = new CCEUBO<ObjectColorProp>(default(ObjectColorProp), ref m_UniformIndex);

            // Create the Global Ambient Buffer
            MathUtil.EsVector globalAmbient = new MathUtil.EsVector(0.4f, 0.4f, 0.4f);
            GLVector4 initialGlobalAmbient = new GLVector4(globalAmbient);
            m_GlobalAmbientUBO = new CCEUBO<GLVector4>(initialGlobalAmbient, ref m_UniformIndex);

            // Create Light Intensity Buffer
            var stL1 = new GLVector4(true);
            m_LightIntensityUBO = new CCEUBO<GLVector4>(stL1, ref m_UniformIndex);
            // A single-float block that starts at 1.0f.
            m_fIsolate = new CCEUBO<float>(1.0f, ref m_UniformIndex);

            // Create TextureBuffer Data Type
            var datatypeI = 1;
            m_DataTypeUBO = new CCEUBO<Int32>(datatypeI, ref m_UniformIndex);
        }

        #endregion
    }
    
    /// <summary>
    /// Same linking as CCEUBOArrayHandle, but for a single-struct CCEUBO.
    /// </summary>
    public class CCEUBOHandle<T> : ICCEBufferHandle<T> where T : struct
    {
        private int m_UniformBlockIndex;
        private CCEUBO<T> mUBORef;
        
        public CCEUBO<T> UBORef
        {
            get { return mUBORef; }
            set { mUBORef = value; }
        }

        public int UniformBlockIndex
        {
            get { return m_UniformBlockIndex; }
            set { m_UniformBlockIndex = value; }
        }

        public CCEUBOHandle(Int32 pipelineProgHandle, string sBufferTag, ref CCEUBO<T> bufferObj)
        {
            string sUBOBlockName = sBufferTag;
            Int32 iPipelineProgramHandle = pipelineProgHandle;
            Int32 udColorBlockIndex = bufferObj.BufferIndex;
            m_UniformBlockIndex = GL.GetUniformBlockIndex(iPipelineProgramHandle, sUBOBlockName);
            // Binds the block found by name to the buffer's index; the buffer's own binding was
            // set when it was created.
            GL.UniformBlockBinding(iPipelineProgramHandle, m_UniformBlockIndex, udColorBlockIndex);

            mUBORef = bufferObj;
            mUBORef.UpdateHandle(this);
        }

        public void BindBuffer()
        {
            if (UBORef != null)
            {
                UBORef.BindBuffer();
            }
        }
        
        /// <summary>
        /// Leaves the buffer alive and hands back only this handle's registration.
        /// </summary>
        public void Dispose()
        {
            if (UBORef != null)
            {
                UBORef.ReleaseHandle(this);
            }
        }
    }

    /// <summary>
    /// Creates the buffer and links it to a program in one object. It takes a binding index from
    /// the counter like CCEUBO, then also binds the named block of the given program to that index,
    /// so it serves that one program.
    /// </summary>
    public class DRARINIXUniformStructBuffer<T> where T : struct
    {
        #region Internal Members

        private string m_sBufferString;
        private Int32 m_iPipelineProgramHandle;
        private T m_TUniformData;
        private Int32 m_UniformHandle;
        private Int32 m_UniformBufferHandle;
        readonly private Int32 m_BufferIndex;

        #endregion

        #region Public Members

        public Int32 BufferIndex => m_BufferIndex;

        /// <summary>
        /// Holds the block index from GetUniformBlockIndex; the setter only changes the stored
        /// number, not the GL binding.
        /// </summary>
        public Int32 UniformHandle
        {
            get => m_UniformHandle;
            set => m_UniformHandle = value;
        }

        public T UniformData
        {
            get => m_TUniformData;
            // Unlike CCEUBO there is no equality test, so every assignment uploads.
            set
            {
                m_TUniformData = value;
                UpdateData();
            }
        }

        #endregion

        #region Constructor

        public DRARINIXUniformStructBuffer(Int32 pipelineProgHandle, string sBufferTag, T uniformData, ref ICCEUniformIndex currIndex)
        {
            var blockNum = currIndex.GetNewIndex();
            m_BufferIndex = blockNum;

            m_sBufferString = sBufferTag;
            m_iPipelineProgramHandle = (Int32)pipelineProgHandle;
            
            m_TUniformData = uniformData;
            CreateGLUniformBuffer();
            BindData();
        }

        #endregion

        #region Internal Methods

        private void CreateGLUniformBuffer()
        {
            GL.GenBuffers(1, out m_UniformBufferHandle);
            GL.BindBuffer(BufferTarget.UniformBuffer, m_UniformBufferHandle);
            GL.BufferData(BufferTarget.UniformBuffer, (IntPtr)Marshal.SizeOf(m_TUniformData), IntPtr.Zero, BufferUsageHint.DynamicDraw);
            GL.BindBufferRange(BufferRangeTarget.UniformBuffer, BufferIndex, m_UniformBufferHandle, IntPtr.Zero, (IntPtr)Marshal.SizeOf(m_TUniformData));

            // Linking follows BindBufferRange, so once the constructor's BindData runs, the
            // program's block reads this data.
            m_UniformHandle = GL.GetUniformBlockIndex(m_iPipelineProgramHandle, m_sBufferString);
            GL.UniformBlockBinding(m_iPipelineProgramHandle, m_UniformHandle, m_BufferIndex);
        }
        
        // Due to problems with Spock, we are unable to figure out from where the glUseProgram is being called. Write a new method to bind buffer and 
        // call it to fix the issue
        public void BindBuffer()
        {
            GL.BindBuffer(BufferTarget.UniformBuffer, m_UniformBufferHandle);
        }

        #region Data

        private void BindData()
        {
            GL.BindBuffer(BufferTarget.UniformBuffer, m_UniformBufferHandle);
            GL.BufferSubData(BufferTarget.UniformBuffer, (IntPtr)0, (IntPtr)Marshal.SizeOf(m_TUniformData), ref m_TUniformData);
        }
        
        private void UpdateData()
        {
            if (GL.IsBuffer(m_UniformBufferHandle) == false) return;

            BindData();
        }

        #endregion

        public void Dispose()
        {
            // There is no IsBuffer guard; GL ignores a name that is no longer a buffer, so a
            // repeated call has no effect.
            GL.DeleteBuffer(m_UniformBufferHandle);
        }

        #endregion
    }
    
    /// <summary>
    /// Array version of the self-linking struct buffer, bound to the binding index it is given.
    /// </summary>
    public class DRARINIXUniformStructBufferArray<T> where T : struct
    {
        #region Internal Members

        private string m_sBufferString;
        /// <summary>
        /// The program handle is stored as UInt32 and cast back to Int32 for each GL call.
        /// </summary>
        private UInt32 m_iShaderHandle;
        private T[] m_TUniformData;
        private Int32 m_UniformHandle;
        private Int32 m_UniformBufferHandle;
        readonly private Int32 m_BufferIndex;

        #endregion

        #region Public Members

        public Int32 BufferIndex => m_BufferIndex;

        public Int32 UniformHandle
        {
            get => m_UniformHandle;
            set => m_UniformHandle = value;
        }

        public T[] UniformData
        {
            get => m_TUniformData;
            set
            {
                m_TUniformData = value;
                UpdateData();
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// The shared counter is not used here. The caller must give an index no other buffer is
        /// attached to, because a later BindBufferRange at the same point replaces the earlier
        /// buffer.
        /// </summary>
        public DRARINIXUniformStructBufferArray(Int32 shaderProgHandle, string sBufferTag, T[] uniformData, Int32 bufferIndex)
        {
            m_BufferIndex = bufferIndex;
            m_sBufferString = sBufferTag;
            m_iShaderHandle = (UInt32)shaderProgHandle;

            m_TUniformData = uniformData;
            CreateGLUniformBuffer();
            BindData();
        }

        #endregion

        #region Internal Methods

        private void CreateGLUniformBuffer()
        {
            var arraySize = m_TUniformData.Length;
            // Same sizing rule as CCEUBOArray: the first element's marshalled size times the
            // length; an empty array fails at index 0.
            var dataSize = Marshal.SizeOf(m_TUniformData[0]) * arraySize;

            GL.GenBuffers(1, out m_UniformBufferHandle);
            GL.BindBuffer(BufferTarget.UniformBuffer, m_UniformBufferHandle);
            GL.BufferData(BufferTarget.UniformBuffer, (IntPtr)dataSize, IntPtr.Zero, BufferUsageHint.DynamicDraw);
            GL.BindBufferRange(BufferRangeTarget.UniformBuffer, BufferIndex, m_UniformBufferHandle, IntPtr.Zero, (IntPtr)dataSize);

            m_UniformHandle = GL.GetUniformBlockIndex((Int32)m_iShaderHandle, m_sBufferString);
            GL.UniformBlockBinding((Int32)m_iShaderHandle, m_UniformHandle, BufferIndex);
        }
        
        // Due to problems with Spock, we are unable to figure out from where the glUseProgram is being called. Write a new method to bind buffer and 
        // call it to fix the issue
        public void BindBuffer()
        {
            GL.BindBuffer(BufferTarget.UniformBuffer, m_UniformBufferHandle);
        }

        #region Data

        private void BindData()
        {
            GL.BindBuffer(BufferTarget.UniformBuffer, m_UniformBufferHandle);

            var arraySize = m_TUniformData.Length;
            var dataSize = Marshal.SizeOf(m_TUniformData[0]) * arraySize;

            GL.BufferSubData(BufferTarget.UniformBuffer, (IntPtr)0, (IntPtr)dataSize, m_TUniformData);
            
            // Unbinds the generic target afterwards; the indexed binding and block link made at
            // creation remain.
            GL.BindBuffer(BufferTarget.UniformBuffer, 0);
        }

        private void UpdateData()
        {
            if (GL.IsBuffer(m_UniformBufferHandle) == false) return;

            BindData();
        }

        #endregion

        public void Dispose()
        {
            GL.DeleteBuffer(m_UniformBufferHandle);
        }

        #endregion
    }

    /// <summary>
    /// Shared counter for binding indices. Each GetNewIndex hands out the current value and then
    /// advances it, so callers sharing one instance never get the same index.
    /// </summary>
    public class DRARINIXUniformIndex : ICCEUniformIndex
    {
        #region Public Members

        public Int32 CurrIndex => mIndexIncr;

        #endregion

        #region Internal Members

        private Int32 mIndexIncr = 1; //This starts from 1 as zero is the default value in some of the shaders

        #endregion


        #region Public Methods

        /// <summary>
        /// Returns the value held before incrementing: the first call gives 1, the second gives 2.
        /// </summary>
        public Int32 GetNewIndex()
        {
            var dIndex = mIndexIncr;
            IncrementIndex();
            return dIndex;
        }

        #endregion
        

        #region Internal Methods

        // Does not take into consideration multiple programs that use the buffer objects.
        private void IncrementIndex()
        {
            mIndexIncr += 1;

            var iMaxIndex = GL.GetInteger(GetPName.MaxUniformBufferBindings);
        }        

        #endregion
    }

    /// <summary>
    /// Links a named block in one program to the binding index of a storage buffer through the
    /// shader-storage-block calls, and registers with that buffer.
    /// </summary>
    public class CCESSBOHandle<T> : ICCEBufferHandle<T> where T : struct
    {
        private int m_UniformBlockIndex;
        private CCESSBO<T> mSSBORef;
        
        public CCESSBO<T> SSBORef
        {
            get { return mSSBORef; }
            set { mSSBORef = value; }
        }

        public int UniformBlockIndex
        {
            get { return m_UniformBlockIndex; }
            set { m_UniformBlockIndex = value; }
        }

        public CCESSBOHandle(Int32 pipelineProgHandle, string sBufferTag, ref CCESSBO<T> bufferObj)
        {
            string sUBOBlockName = sBufferTag;
            Int32 iPipelineProgramHandle = pipelineProgHandle;
            Int32 udColorBlockIndex = bufferObj.BufferIndex;
            // Storage blocks are found through the program-interface query rather than
            // GetUniformBlockIndex, and the uint result is cast to int for the binding call.
            m_UniformBlockIndex = (int)GL.GetProgramResourceIndex(iPipelineProgramHandle, ProgramInterface.ShaderStorageBlock, sUBOBlockName);
            // Points the storage block at the buffer's BufferIndex among the shader-storage
            // binding points, which GL numbers separately from the uniform ones.
            GL.ShaderStorageBlockBinding(iPipelineProgramHandle, m_UniformBlockIndex, udColorBlockIndex);

            mSSBORef = bufferObj;
            mSSBORef.UpdateHandle(this);
        }

        public void BindBuffer()
        {
            if (SSBORef != null)
            {
                SSBORef.BindBuffer();
            }
        }
        
        /// <summary>
        /// Hands back this handle's registration only; the storage buffer is left alive.
        /// </summary>
        public void Dispose()
        {
            if (SSBORef != null)
            {
                SSBORef.ReleaseHandle(this);
            }
        }
    }
}
