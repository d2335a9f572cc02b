using OpenTK.Graphics.OpenGL;
using DRARINIX.EnSuiteUIUtility;
using OpenTK;
using System;
using System.Collections.Generic;
using static DRARINIX.CoreProfileDisplayUtility.CoreProfileUtility;

namespace DRARINIX.CoreProfileDisplayUtility
{
    /// <summary>
    /// Colour-ID picking shader for the orientation cube. Each face is drawn with its ID encoded as
    /// a colour, and the ID is then read back.
    /// </summary>
    public class DRARINIXWorldAxesPickingShader : DRARINIXPickShaderBase, ICCEPickShader, ICCEShader
    {

        #region Public Data Members
        //Dictionary holding the shader program to shader properties relation
        public Dictionary<ShaderProgramCategory, ICCEShader> shaderAttrib;
        #endregion
        #region Private Fields
        // Shader resource names
        private readonly string m_sVertexShader = "DRARINIX.CoreProfileDisplayUtility.Shaders.WorldAxesPickingVertexShader.glsl";
        /// <summary>
        /// It shares the colour-picking fragment shader with the other pick shaders.
        /// </summary>
        private readonly string m_sFragShader = "DRARINIX.CoreProfileDisplayUtility.Shaders.ColorPickingFragmentShader.glsl";
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iShaderProgramHandle"></param>
        /// <param name="m_ModelviewMatrix"></param>
        public DRARINIXWorldAxesPickingShader(Int32 iShaderProgramHandle, Matrix4 m_ModelviewMatrix)
            : base(iShaderProgramHandle)
        {
            ShaderName = "DRARINIXWorldAxesPickingShader";

            //Vertex Shader source code
            AddShaderFromResources(m_sVertexShader, ShaderType.VertexShader);

            //Fragment shader source code
            AddShaderFromResources(m_sFragShader, ShaderType.FragmentShader);

            AddShaderAttributes();
        }

        /// <summary>
        /// Intentionally empty: this shader keeps no pick buffers of its own.
        /// </summary>
        public void ClearPickBuffers()
        {
        }

        /// <summary>
        /// Adds vertex shader attribute variables
        /// </summary>
        private void AddShaderAttributes()
        {
            AddShaderAttributes(m_sInPosition);
            AddShaderAttributes(m_sInEntityIdIndex);
        }

        /// <summary>
        /// Activates the shader program
        /// </summary>
        /// <returns>true on success</returns>
        public override bool ActivateProgram()
        {
            return (base.ActivateProgram());
        }

        public override void BindUniformBuffers()
        {
            base.BindUniformBuffers();

            if (m_MVPTransMatBufferHandle != null)
            {
                m_MVPTransMatBufferHandle.BindBuffer();
            }
        }

        public override bool CreateShaderProgram(ref ICCEUniformIndex currIndex, ref CCEUBOCollection uboCollection)
        {
            bool bRetVal = CreateAndLinkProgram();

            if (bRetVal)
            {   
                ActivateProgram();

                GLVector4 tempColor = new GLVector4(0);
                // Uses the coordinate-system MVP UBO (m_MVPCSysMatUBO), the same one the world
                // axes shader uses, so both draw the cube with one transform.
                m_MVPTransMatBufferHandle = new CCEUBOHandle<ShaderMatrix>(m_iShaderProgramHandle, m_sMVPTransfMatrix, ref uboCollection.m_MVPCSysMatUBO);
            }

            return bRetVal;
        }

        public void UpdateMatrixBuffer(Matrix4 matrixVal, Matrix4 normalMatrix_in)
        {
            ShaderMatrix uniformMatrix = new ShaderMatrix(true);
            uniformMatrix.mMatrix = matrixVal;
            // Throws if called before a successful CreateShaderProgram. normalMatrix_in is not
            // used.
            m_MVPTransMatBufferHandle.UBORef.UniformData = uniformMatrix;
        }


        /// <summary>
        /// 1. reads the color (entityNo + 1) at mouse clicked location
        /// 2. bit wise decoded the position of entity in data buffer
        /// 3. obtains the matching entity
        /// </summary>
        /// <param name="mouseX">screen position X</param>
        /// <param name="mouseY">screen position Y</param>
        /// <param name="pickedEntityInfo">picked entity details</param>
        /// <param name="faceID">if picked entity is a solid, to determine the exact face</param>
        /// <param name="iPickAperture">pick area of interest in case no unique ID picked at mouseX, mouseY</param>
        /// <returns>true if an entity was picked</returns>
        public bool GetPickedEntities(int mouseX, int mouseY, ref List<PickEntityDetail> pickedEntityInfo,
                                      ref DiceEntity faceID, int iPickAperture = 10)
        {
            // An odd aperture is forced so the window has a centre pixel. For example, 10 becomes
            // 11.
            if (iPickAperture % 2 == 0)
            {
                iPickAperture++;
            }
            // For aperture 11 at (100, 50), the window runs from (95, 45) to (105, 55). The
            // coordinates are GL window coordinates with the origin at the bottom left.
            int startX = mouseX - iPickAperture / 2;
            int startY = mouseY - iPickAperture / 2;

            //readpixels reads from a lower left corner of the screen(x,y)
            int itemIndex = iPickAperture * iPickAperture / 2;
            int count = iPickAperture * iPickAperture;
            Byte4[] pixelColors = new Byte4[count];

            // Reads the colour buffer currently bound for reading, so the pick pass must already
            // be drawn into it.
            GL.ReadPixels<Byte4>(startX, startY, iPickAperture, iPickAperture, PixelFormat.Rgba, PixelType.UnsignedByte, pixelColors);

            uint iEntityID = (pixelColors[itemIndex]).ToUInt32();

            // When the centre pixel holds no valid ID, the first valid ID in row order is used
            // instead. That is not necessarily the nearest one.
            if (iEntityID >= PICKMAXID)
            {
                for (int i = 0; i < count; i++)
                {
                    uint ID = (pixelColors[i]).ToUInt32();
                    if ((ID < PICKMAXID) && (ID > 0))
                    {
                        iEntityID = ID;
                        break;
                    }
                }
            }

            // An ID of 0 is background and PICKMAXID or higher is out of range; both mean nothing
            // was picked. Only faceID is set, and pickedEntityInfo is left untouched.
            if ((iEntityID >= PICKMAXID) || (iEntityID == 0))
            {
                return false;
            }

            faceID = (DiceEntity)iEntityID;
            return true;
        }
    }
}
