/*
 * Builds and draws silhouette edge lines for bodies, keeping the geometry in two cached vertex
 * array objects: one for a single highlighted entity and one for every body under a root node.
 * Each draw method rebuilds its cache only when the cache has no handle or a recompute is
 * requested. The single-entity method also rebuilds for every region entity. A rebuild gets vertex
 * data from PsUtility, turns it into VBOs and wraps the first VBO in a VAO. Drawing activates the
 * silhouette shader, sets a color, draws the elements, then resets the color to black and unbinds
 * the program. Dispose deletes both caches.
 */
using DRARINIX.MelveTor;
using DRARINIX.CoreProfileDisplayUtility;
using static DRARINIX.CoreProfileDisplayUtility.CoreProfileUtility;
using DRARINIX.Drivers;
using DRARINIX.EnSuiteUIUtility;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using System;
using System.Collections.Generic;
using System.Web.UI;

namespace DRARINIX.CybeLor
{
    public class CCEPSSilhouetteEdge
    {
        #region PRIVATE_MEMBER_FUNCTION

        /// <summary>
        /// Passed to GetBodyTransformations when collecting bodies; defaults to true.
        /// </summary>
        private bool m_bConsiderSheets = true;

        /// <summary>
        /// Cache for the all-bodies silhouette. A handle of zero or less means no geometry is held,
        /// and that forces a rebuild on the next RenderAllSilhouetteEdges call.
        /// </summary>
        private VaoDetails VaoObject;

        /// <summary>
        /// Cache for the single-entity highlight, with the same handle rule as VaoObject.
        /// </summary>
        private VaoDetails DisplayVaoObject;

        private ICCEShader SilhouetteEdgeShader;

        #endregion PRIVATE_MEMBER_FUNCTION

        #region PUBLIC_MEMBER_FUNCTION

        public bool ConsiderSheets
        {
            get
            {
                return m_bConsiderSheets;
            }
            set
            {
                m_bConsiderSheets = value;
            }
        }

        public CCEPSSilhouetteEdge(ICCEShader shader)
        {
            this.SilhouetteEdgeShader = shader;
        }

        /// <summary>
        /// Draws one entity's silhouette in the given color. A region entity is outlined from its
        /// own id, and any other entity from GetOriginalBody. For example, a region id of 5 yields
        /// NodeId 5.
        /// </summary>
        public void DisplayPSSilhouetteEdge(int id, EntityItemNode entityNode, float[] fEntityColor, Matrix4 ModelViewMatrix, bool recomputeSilhouette)
        {
            int NodeId = id;
            double[,] tranformationCum = entityNode.GetTransformation_Cum();
            List<VertexData> vertexData = new List<VertexData>();

            if (tranformationCum == null)
            {
                // With no cumulative transformation, a 4x4 identity is built. The pair below uses
                // it in place of the missing transformation.
                tranformationCum = new double[4, 4];

                for (int i = 0; i < 4; i++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        if (i == j)
                        {
                            tranformationCum[i, j] = 1;
                        }
                    }
                }
            }
            // The entity's sphere radius is passed where RenderAllSilhouetteEdges passes the
            // tolerance from GetBodyTransformations.
            double sphereRadius = entityNode.SPHERERADIUS;

            if ((DisplayVaoObject.vaoHandle <= 0 || entityNode.GetEntityType(id) == ENTITYTYPE.ENTITYTYPE_REGION) || recomputeSilhouette)
            {
                // The old highlight buffers are deleted before the new ones are built. If a later
                // check returns early, nothing is drawn, and the next call rebuilds because the
                // handle is now zero.
                ClearHighlightBuffers();
                if (entityNode.GetEntityType(id) == ENTITYTYPE.ENTITYTYPE_REGION)
                {
                    NodeId = id;
                }
                else
                {
                    NodeId = entityNode.GetOriginalBody();
                }

                // A zero body id returns before any buffers are built.
                if (NodeId == 0)
                {
                    return;
                }

                List<Pair> obodyList = new List<Pair>(1);
                Pair tempPair = new Pair(NodeId, tranformationCum);
                obodyList.Add(tempPair);

                List<VboDetails> bodyVboDetails = new List<VboDetails>();
                List<VaoDetails> lVaoObject = new List<VaoDetails>();

                // A single body is sent in wireframe mode, whatever the current shading.
                PsUtility.CreateSilhouetteEdgeDisplayBuffers(obodyList, ShadeMode.WireFrame, sphereRadius, null, ModelViewMatrix, ref vertexData);

                obodyList.Clear();

                // With no vertices, the handle stays zero, so the next call tries again.
                if (vertexData.Count <= 0)
                {
                    return;
                }
                CoreProfileUtility.CreateVBOs(ref vertexData, ref bodyVboDetails);
                vertexData.Clear();
                // Only the first VBO becomes the VAO.
                if (bodyVboDetails.Count > 0)
                {
                    DisplayVaoObject = CoreProfileUtility.CreateVAO(bodyVboDetails[0]);
                }
            }
            if (DisplayVaoObject.vaoHandle > 0)
            {
                DRARINIXSilhouetteEdgeShader shader = SilhouetteEdgeShader as DRARINIXSilhouetteEdgeShader;
                shader.ActivateProgram();
                shader.SetShaderColorUniform(fEntityColor[0], fEntityColor[1], fEntityColor[2], fEntityColor[3]);

                GL.BindVertexArray(DisplayVaoObject.vaoHandle);
                // The line width and smoothing set here are restored after the draw.
                GL.LineWidth(1.4f);
                CoreProfileUtility.LineSmooth_ON();

                // Blending is switched on just for this draw. SilhouetteSettingsOFF then passes
                // Gequal to BlendOFF.
                SilhouetteSettingsON();
                CoreProfileUtility.DrawElements(DisplayVaoObject);
                SilhouetteSettingsOFF();

                CoreProfileUtility.LineSmooth_OFF();
                GL.LineWidth(1);
                shader.SetShaderColorUniform(0, 0, 0, 1);//Revert to Original Color Black
                GL.UseProgram(0);
            }
        }

        /// <summary>
        /// Returns false if body transformations cannot be gathered or no vertices result. In
        /// either case the cache is cleared and nothing is drawn. If buffer creation reports false
        /// but still yields vertices, the edges are drawn and false is returned.
        /// </summary>
        public bool RenderAllSilhouetteEdges(ShadeMode shademode, Matrix4 ModelViewMatrix, FileItemNode RootNode, bool recomputeSilhouette, ref CCEUBOCollection UBOCollection)
        {
            bool bStatus = true;
            List<VertexData> vertexData;

            List<Pair> obodyList;
            double tolerance;
            if (VaoObject.vaoHandle <= 0 || recomputeSilhouette) //To avoid regeneration of buffers during image rendering
            {
                obodyList = null;
                tolerance = 1.0;

                // The out tolerance replaces the default of 1.0 and is passed on as the buffer
                // tolerance.
                bStatus = CAD3DDisplayUtilities.GetBodyTransformations(RootNode, out obodyList, out tolerance, ConsiderSheets);

                if (!bStatus)
                {
                    ClearSilhouetteBuffers();
                    return bStatus;
                }
                vertexData = null;
                bStatus = PsUtility.CreateSilhouetteEdgeDisplayBuffers(obodyList, shademode, tolerance, null, ModelViewMatrix, ref vertexData);

                obodyList.Clear();
                obodyList = null;

                // The cached VAO is deleted, so a stale silhouette is never drawn.
                if (vertexData.Count <= 0)
                {
                    ClearSilhouetteBuffers();
                    return false;
                }
                CreateSilhouetteVAO(vertexData);
            }
            DRARINIXSilhouetteEdgeShader shader = SilhouetteEdgeShader as DRARINIXSilhouetteEdgeShader;
            shader.ActivateProgram();
            shader.SetShaderColorUniform(0, 0, 0, 1);

            // Hidden-line-in-gray draws the edges twice. The first pass uses a stippled pattern
            // through DrawHiddenLineGrey. The second pass below uses unstippled lines.
            if (shademode == ShadeMode.HiddenLineInGray)
            {
                LineProperties linePro = new LineProperties(1.5f);
                linePro.Factor = 1;
                linePro.bConsiderStipple = true;
                linePro.Pattern = (uint)37449;
                UBOCollection.m_LinePropUBO.UniformData = linePro;
                DrawHiddenLineGrey();
            }
            // The unstippled line properties are written into the UBO before the final draw in
            // every mode.
            LineProperties LineProp = new LineProperties(1.5f);
            LineProp.Factor = 1;
            LineProp.bConsiderStipple = false;
            LineProp.Pattern = (uint)65535;
            UBOCollection.m_LinePropUBO.UniformData = LineProp;
            if (shademode == ShadeMode.ShadedWithEdges || shademode == ShadeMode.HiddenLineInGray)
            {
                GL.DepthFunc(DepthFunction.Gequal);//Need to Revert Back at caling place
            }
            CoreProfileUtility.DrawElements(VaoObject);

            shader.SetShaderColorUniform(0, 0, 0, 1);//Revert to Original Color Black
            GL.UseProgram(0);
            return bStatus;
        }

        /// <summary>
        /// Deletes the highlight and silhouette GPU buffers.
        /// </summary>
        public void Dispose()
        {
            ClearBuffers();
        }
        #endregion PUBLIC_MEMBER_FUNCTION

        #region PRIVATE_MEMBER_FUNCTION

        /// <summary>
        /// Draws the cached silhouette with a Less depth test, then calls SilhouetteSettingsOFF,
        /// which passes Gequal to BlendOFF.
        /// </summary>
        private void DrawHiddenLineGrey()
        {
            GL.DepthFunc(DepthFunction.Less);
            CoreProfileUtility.DrawElements(VaoObject);
            SilhouetteSettingsOFF();
        }

        private void SilhouetteSettingsON()
        {
            CoreProfileUtility.BlendON();
        }

        private void SilhouetteSettingsOFF()
        {
            CoreProfileUtility.BlendOFF(DepthFunction.Gequal);
        }

        /// <summary>
        /// Deletes any existing silhouette buffers before creating new ones. It reads
        /// bodyVboDetails[0], so CreateVBOs must produce at least one VBO. The new VAO is left
        /// bound.
        /// </summary>
        private void CreateSilhouetteVAO(List<VertexData> vertexData)
        {
            ClearSilhouetteBuffers();
            List<VboDetails> bodyVboDetails = new List<VboDetails>();
            List<VaoDetails> lVaoObject = new List<VaoDetails>();
            CoreProfileUtility.CreateVBOs(ref vertexData, ref bodyVboDetails);
            VaoObject = CoreProfileUtility.CreateVAO(bodyVboDetails[0]);
            GL.BindVertexArray(VaoObject.vaoHandle);
            vertexData.Clear();
        }

        private void ClearBuffers()
        {
            ClearHighlightBuffers();
            ClearSilhouetteBuffers();
        }

        private void ClearSilhouetteBuffers()
        {
            // A handle of zero or less means nothing is held, so repeated calls do nothing.
            if (VaoObject.vaoHandle <= 0)
            {
                return;
            }
            CoreProfileUtility.DeleteBuffer(VaoObject.vboDetail);
            GL.DeleteVertexArray(VaoObject.vaoHandle);
            // Zeroing the handle tells RenderAllSilhouetteEdges to rebuild.
            VaoObject.vaoHandle = 0;
        }
        private void ClearHighlightBuffers()
        {
            if (DisplayVaoObject.vaoHandle <= 0)
            {
                return;
            }
            CoreProfileUtility.DeleteBuffer(DisplayVaoObject.vboDetail);
            GL.DeleteVertexArray(DisplayVaoObject.vaoHandle);
            // Zeroing the handle makes DisplayPSSilhouetteEdge rebuild on its next call.
            DisplayVaoObject.vaoHandle = 0;
        }
        #endregion PRIVATE_MEMBER_FUNCTION
    }
}
