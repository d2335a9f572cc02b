/*
 * Draws the zoom-area rubber band on a core-profile OpenGL display: each DrawRubberBand computes
 * the rectangle's four corners from m_Origin and the current mouse point, writes them into a
 * vertex buffer, and hands the vertex array to the CoreProfileGLControl to draw. The buffers and
 * vertex array are created on the first draw and only rewritten after that, and Dispose deletes
 * them. m_displayControl must be a CoreProfileGLControl.
 */
using DRARINIX.CoreProfileDisplayUtility;
using DRARINIX.DisplayUtility;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MathUtil;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DRARINIX.DisplayComponent
{
    /// <summary>
    /// Overrides the functionality of zoom area for core profile display controls.
    /// </summary>
    public class ZoomAreaCoreProfile : ZoomArea, IMouseEvents
    {
        #region Private/Protected Data Members

        /// <summary>
        /// Holds the corner position buffer and the index buffer; created on the first draw.
        /// </summary>
        private CoreProfileUtility.VboDetails mBandVBO;

        /// <summary>
        /// Built from mBandVBO once its buffers exist; replaced at that point.
        /// </summary>
        private CoreProfileUtility.VaoDetails mBandVAO;

        #endregion // Private/Protected Data Members

        #region Constructors

        /// <summary>
        /// Creates a new instance of CoreProfileZoomArea.
        /// </summary>
        /// <param name="parent">Parent Window Where this information display </param>
        public ZoomAreaCoreProfile(Control parent)
            : base(parent)
        {
            // These start without generated GL objects; SetUpRubberBandBuffer creates them on
            // first use.
            mBandVBO = new CoreProfileUtility.VboDetails();
            mBandVAO = new CoreProfileUtility.VaoDetails();
        }
        #endregion // Constructors

        #region Protected Methods

        /// <summary>
        /// Draw the Zoom Area Rubber Band.
        /// </summary>
        /// <param name="currentPoint">Current Mouse position.</param>
        protected override void DrawRubberBand(EsPoint currentPoint)
        {
            SetUpRubberBandBuffer(currentPoint);

            (m_displayControl as CoreProfileGLControl).DrawRubberBand(mBandVAO);
        }

        /// <summary>
        /// Set Up VBO for Rubber band.
        /// </summary>
        /// <param name="currentPoint">Current Mouse position.</param>
        private void SetUpRubberBandBuffer(EsPoint currentPoint)
        {
            // Calculate Points.
            List<Vector3> position = ComputeRubberBandPoints(currentPoint);

            // The first call, when the handle is not yet a buffer, generates every GL object;
            // later calls only overwrite the positions.
            if (!GL.IsBuffer(mBandVBO.m_DataHandles.m_iPositionVboHandle))
            {
                //Generate a VBO buffer for position, normal and color.
                mBandVBO.m_DataHandles.m_iPositionVboHandle = CoreProfileUtility.GenerateBuffer(position);

                // Indices 0,1,2,3,0 drawn as a line strip trace the four edges and return to the
                // first corner, closing the rectangle.
                List<int> indices = new List<int>(5);
                indices.Add(0);
                indices.Add(1);
                indices.Add(2);
                indices.Add(3);
                indices.Add(0);

                mBandVBO.m_iIndexHandle = CoreProfileUtility.GenerateIndexBuffer(indices);

                mBandVBO.m_iIndicesCount = indices.Count;
                mBandVBO.bufferElementType = CoreProfileUtility.BufferDataType.EdgeLineStrip;

                // Created last so the vertex array captures the position buffer, index buffer and
                // count set above.
                mBandVAO = CoreProfileUtility.CreateVAO(mBandVBO);
            }
            else
            {
                // The corner count stays at four, so rewriting the positions from offset 0 lets
                // the index buffer and vertex array be reused unchanged.
                CoreProfileUtility.ModifyVBO(mBandVBO.m_DataHandles.m_iPositionVboHandle, 0, position);
            }
        }

        /// <summary>
        /// Computes band points.
        /// </summary>
        /// <param name="currentPoint">Current Mouse position.</param>
        /// <returns>Rubber Band  4 Points.</returns>
        private List<Vector3> ComputeRubberBandPoints(EsPoint currentPoint)
        {
            // The viewport spans the whole display control.
            Vector4 viewPort = new Vector4(0, 0, m_displayControl.Width, m_displayControl.Height);

            EsPoint start = new EsPoint((float)m_Origin.X, (float)m_Origin.Y, 1f);
            // Window Y grows downward while OpenGL Y grows upward, so Y is flipped; with a height
            // of 400, a mouse Y of 100 becomes 300.
            start.Y = viewPort[3] - start.Y;

            EsPoint current = new EsPoint((float)currentPoint.X, (float)currentPoint.Y, 1f);
            current.Y = viewPort[3] - current.Y;

            // An identity matrix, passed as both matrices, so no model or camera transform enters
            // the conversion.
            Matrix4 projMat = new Matrix4();
            projMat.M11 = projMat.M22 = projMat.M33 = projMat.M44 = 1;

            // Corners go around the rectangle; origin (10,20) and current (110,80), after the
            // flip, give (10,20), (110,20), (110,80), (10,80).
            Vector3 p0 = new Vector3((float)start.X, (float)start.Y, (float)start.Z);
            Vector3 p1 = new Vector3((float)current.X, (float)start.Y, 1);
            Vector3 p2 = new Vector3((float)current.X, (float)current.Y, 1);
            Vector3 p3 = new Vector3((float)start.X, (float)current.Y, 1);

            Vector3 p0Proj = CoreProfileUtility.ConvertScreenPntToGlPnt(projMat, projMat, viewPort, p0);
            Vector3 p1Proj = CoreProfileUtility.ConvertScreenPntToGlPnt(projMat, projMat, viewPort, p1);
            Vector3 p2Proj = CoreProfileUtility.ConvertScreenPntToGlPnt(projMat, projMat, viewPort, p2);
            Vector3 p3Proj = CoreProfileUtility.ConvertScreenPntToGlPnt(projMat, projMat, viewPort, p3);

            List<Vector3> result = new List<Vector3>(4) { p0Proj, p1Proj, p2Proj, p3Proj };

            return result;
        }

        #endregion Protected/Priavte Methods

        #region Public Method

        /// <summary>
        /// Releases VBOs.
        /// </summary>
        public void Dispose()
        {
            // Deletes both buffers and the vertex array; the display control's OpenGL context must
            // be current for these names to refer to its objects.
            GL.DeleteBuffer(mBandVBO.m_DataHandles.m_iPositionVboHandle);
            GL.DeleteBuffer(mBandVBO.m_iIndexHandle);

            GL.DeleteVertexArray(mBandVAO.vaoHandle);
        }

        #endregion // Protected/Piirvate Methods

    }
}
