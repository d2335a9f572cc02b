/*
 * Reads back a colour-id render to find which entity lies under the mouse. The pixels around the
 * cursor are decoded into uint ids, and those ids are looked up in a caller-supplied id-to-entity
 * dictionary. The centre pixel is tried first; if it gives no match, the distinct ids in the
 * aperture are collected and searched in passes that prefer edges, then vertices or axes, then any
 * entity, as the pick filter allows. Each accepted entity gets the window depth of the centre
 * pixel and is appended to the caller's list. The matrix, texture and unique-id handles are only
 * declared here; derived shaders create and use them.
 */
using System;
using System.Collections.Generic;
using OpenTK;
using DRARINIX.EnSuiteUIUtility;
using OpenTK.Graphics.OpenGL;

namespace DRARINIX.CoreProfileDisplayUtility
{
    public class DRARINIXPickShaderBase : DRARINIXShaderBase
    {
        /// <summary>
        /// This class never assigns it. Derived shaders create it and dispose it.
        /// </summary>
        protected CCEUBOHandle<DRARINIX.CoreProfileDisplayUtility.CoreProfileUtility.ShaderMatrix> m_MVPTransMatBufferHandle;
        protected DRARINIXTextureStorageHandle<OpenTK.Vector4> m_PickUniqueIdTextureHandle;
        protected double m_DepthConversion = (Math.Pow(2, 32) - 1) * 0.1;
        /// <summary>
        /// Every check below treats this value as "no entity".
        /// </summary>
        protected const uint PICKMAXID = 0xFFFFFFFF; // 4 byte max.

        protected readonly string m_sMVPTransfMatrix = "MVPTransfMatrix";

        protected DRARINIXUniformStructBuffer<CoreProfileUtility.GLVector4> m_UniqueId;

        protected readonly string m_sPickUniqueIdTexture = "PickUniqueIdTexture";

        /// <summary>
        /// Picking Shader base class
        /// </summary>
        /// <param name="iShaderProgramHandle"></param>
        public DRARINIXPickShaderBase(int iShaderProgramHandle) : base(iShaderProgramHandle)
        {
        }

        protected readonly string m_sInPosition = "in_position";
        protected readonly string m_sInEntityIdIndex = "in_entityIdIndex";

        /// <summary>
        /// These three methods are non-virtual, so a derived method with the same signature hides
        /// them. Which version runs depends on the static type of the reference used.
        /// </summary>
        public void SetUpPickMode(OpenTK.Matrix4 modelViewMatrix)
        {
            // solely for the use of shader derived classes
            ActivateShader();
        }


        public void SetPickCategory(CoreProfileUtility.SHADERPICKCATEGORY value)
        {
            //This is for derived class shaders
        }

        public void SetObjectData(ItemObjectGLDataInfo objData)
        {
            //This is for derived class shaders
        }

        /// <summary>
        /// Returns true after appending exactly one entity, or false with pickedEntityInfo
        /// unchanged.
        /// </summary>
        public bool GetPickedEntities(int mouseX, int mouseY, int pickFilter, Dictionary<uint, PickEntityDetail> PickInstanceUniqueIdDetail, ref List<PickEntityDetail> pickedEntityInfo, int iPickAperture = 5)
        {
            // Each flag is set only when all bits of its mask are present in pickFilter.
            bool VertexEdgePriority = (pickFilter & (int)DRARINIX.EnSuiteUIUtility.Picking.PickAcceptFilter.PickEdgeVertexPriority) == (int)DRARINIX.EnSuiteUIUtility.Picking.PickAcceptFilter.PickEdgeVertexPriority;
            bool StrictVertexEdge = (pickFilter & (int)DRARINIX.EnSuiteUIUtility.Picking.PickAcceptFilter.PickVertexEdgeOnly) == (int)DRARINIX.EnSuiteUIUtility.Picking.PickAcceptFilter.PickVertexEdgeOnly;

            if (VertexEdgePriority || StrictVertexEdge)
            {
                iPickAperture = 9;//Do a 9X9 pick pad search for accurate vertex edge pick
            }
            // The aperture is forced odd so that a centre pixel exists; for example, 4 becomes 5.
            // The 9 chosen for vertex or edge modes is already odd.
            if (iPickAperture % 2 == 0)
            {
                iPickAperture++; //Pick foot print has to be 2*m_iPickArea +1
            }

            // Example with aperture 5 and the mouse at (100,200): the read window starts at
            // (98,198), and pickPixel = 25/2 = 12, which is row 2, column 2, the centre of the 5x5
            // block. With aperture 9 it is 81/2 = 40, again the centre.
            int xPos = mouseX - iPickAperture / 2;
            int yPos = mouseY - iPickAperture / 2;
            int pickPixel = iPickAperture * iPickAperture / 2;
            int pickPixelUsed = pickPixel;
            int pickSquare = iPickAperture * iPickAperture;
            Byte4[] Pixel = new Byte4[pickSquare];
            GL.ReadPixels<Byte4>(xPos, yPos, iPickAperture, iPickAperture, PixelFormat.Rgba, PixelType.UnsignedByte, Pixel);
            uint pickId = Pixel[pickPixel].ToUInt32();
            // The centre pixel is rejected if it decodes to 0 or to PICKMAXID. In vertex or edge
            // mode, a centre entity of the wrong type falls through to the aperture search below.
            if (pickId < PICKMAXID && pickId > 0)
            {
                if (VertexEdgePriority || StrictVertexEdge)
                {
                    if (PickVertexEdge(pickFilter, xPos, yPos, pickId, pickSquare, pickPixelUsed, PickInstanceUniqueIdDetail, ref pickedEntityInfo, iPickAperture))
                        return true;
                }
                else if (PickInstanceUniqueIdDetail.ContainsKey(pickId))
                {
                    // The center id is used only when it has an entry in the dictionary.
                    // The fallback loops below check keys with ContainsKey as well.
                    PickEntityDetail entity = PickInstanceUniqueIdDetail[pickId];
                    entity.PickedUniqueId = pickId;
                    ReadDepth(xPos, yPos, pickSquare, pickPixelUsed, entity, ref pickedEntityInfo, iPickAperture);
                    return true;
                }
            }//give preference to vertex-edge if exist
            List<uint> PickIds;
            // Ids from the whole aperture are gathered so that thin edges or vertices near the
            // cursor can still be picked when the centre pixel misses them.
            PickIds = FilterUniqueEntityIds(Pixel, pickSquare);

            Dictionary<int, PickEntityDetail> pickDetails = CollectEntitiesOfPixels(PickIds, pickSquare, PickInstanceUniqueIdDetail);

            var en = pickDetails.GetEnumerator();
            // Strict mode first accepts an edge or an edge-vertex-text entity.
            if (StrictVertexEdge)
            {
                while (en.MoveNext())
                {
                    PickEntityDetail p = en.Current.Value;
                    pickId = p.PickedUniqueId;

                    if (StrictVertexEdge)
                    {
                        if (p.EntityType == ENTITYTYPE.EDGE || p.EntityType == ENTITYTYPE.EDGEVERTEXTEXT)
                        {
                            ReadDepth(xPos, yPos, pickSquare, pickPixelUsed, p, ref pickedEntityInfo, iPickAperture);
                            return true;
                        }
                    }
                }
            }

            en = pickDetails.GetEnumerator();
            // Priority mode accepts a vertex or a 1D axis before any other type.
            if (VertexEdgePriority)
            {
                while (en.MoveNext())
                {
                    PickEntityDetail p = en.Current.Value;
                    pickId = p.PickedUniqueId;

                    if (VertexEdgePriority)
                    {
                        if (p.EntityType == ENTITYTYPE.VERTEX || p.EntityType == ENTITYTYPE.AXIS1D)
                        {
                            ReadDepth(xPos, yPos, pickSquare, pickPixelUsed, p, ref pickedEntityInfo, iPickAperture);
                            return true;
                        }
                    }
                }
            }
            // If no entity of a preferred type is found, the first collected entity wins; in strict
            // mode only a vertex can still win here.
            en = pickDetails.GetEnumerator();
            while (en.MoveNext())// otherwise return nearest Entity present in snap shot.
            {
                PickEntityDetail p = en.Current.Value;
                if (StrictVertexEdge && p.EntityType != ENTITYTYPE.VERTEX)
                    continue;
                pickId = p.PickedUniqueId;
                ReadDepth(xPos, yPos, pickSquare, pickPixelUsed, p, ref pickedEntityInfo, iPickAperture);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the distinct ids in pixel order and drops only PICKMAXID, so 0 can appear here
        /// even though the centre check rejects it. IndexOf is a linear scan, which stays small
        /// because there are at most 81 pixels.
        /// </summary>
        private List<uint> FilterUniqueEntityIds(Byte4[] Pixel, int pixelCount)
        {
            List<uint> filteredPickId = new List<uint>();
            for (int i = 0; i < pixelCount; ++i)
            {
                uint f = Pixel[i].ToUInt32();
                if ((f < PICKMAXID) && (filteredPickId.IndexOf(f) < 0))
                    filteredPickId.Add(f);
            }
            return filteredPickId;
        }

        /// <summary>
        /// Dictionary keys are positions in the distinct-id list. Ids with no entry are skipped, so
        /// the keys can have gaps; for example, ids [0, 7, 9] with only 9 known give the single key
        /// 2.
        /// </summary>
        private Dictionary<int, PickEntityDetail> CollectEntitiesOfPixels(List<uint> pickIds, int pixelSquare, Dictionary<uint, PickEntityDetail> PickInstanceUniqueIdDetail)
        {
            Dictionary<int, PickEntityDetail> pickDetails = new Dictionary<int, PickEntityDetail>();
            for (int i = 0; i < pickIds.Count; ++i)
            {
                uint f = pickIds[i];
                if ((f < PICKMAXID) && PickInstanceUniqueIdDetail.ContainsKey(f))
                {
                    PickEntityDetail p = PickInstanceUniqueIdDetail[f];
                    p.PickedUniqueId = f;
                    pickDetails.Add(i, p);
                }
            }
            return pickDetails;
        }

        /// <summary>
        /// Accepts the centre entity only if it is a vertex under priority mode or an edge under
        /// strict mode.
        /// </summary>
        private bool PickVertexEdge(int pickFilter, int xPos, int yPos, uint pickId, int pixelSquare, int pickPixel, Dictionary<uint, PickEntityDetail> PickInstanceUniqueIdDetail, ref List<PickEntityDetail> pickedEntityInfo, int iPickAperture = 10)
        {
            bool vertexEdgePriority = (pickFilter & (int)DRARINIX.EnSuiteUIUtility.Picking.PickAcceptFilter.PickEdgeVertexPriority) == (int)DRARINIX.EnSuiteUIUtility.Picking.PickAcceptFilter.PickEdgeVertexPriority;
            bool strictVertexEdge = (pickFilter & (int)DRARINIX.EnSuiteUIUtility.Picking.PickAcceptFilter.PickVertexEdgeOnly) == (int)DRARINIX.EnSuiteUIUtility.Picking.PickAcceptFilter.PickVertexEdgeOnly;
            if (PickInstanceUniqueIdDetail.ContainsKey(pickId))
            {
                PickEntityDetail entity = PickInstanceUniqueIdDetail[pickId];
                entity.PickedUniqueId = pickId;
                if (vertexEdgePriority && entity.EntityType == ENTITYTYPE.VERTEX ||
                    (strictVertexEdge && entity.EntityType == ENTITYTYPE.EDGE))
                {
                    ReadDepth(xPos, yPos, pixelSquare, pickPixel, entity, ref pickedEntityInfo, iPickAperture);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the float depth component over the same window but keeps only the centre pixel's
        /// value. An entity found at another pixel of the aperture therefore still receives the
        /// centre depth.
        /// </summary>
        private void ReadDepth(int xPos, int yPos, int pixelSquare, int pickPixel, PickEntityDetail entity, ref List<PickEntityDetail> pickedEntityInfo, int iPickAperture = 10)
        {
            float[] depth = new float[pixelSquare];
            GL.ReadPixels<float>(xPos, yPos, iPickAperture, iPickAperture, PixelFormat.DepthComponent, PixelType.Float, depth);
            float ndepth = depth[pickPixel];
            entity.EntityDepth = ndepth;
            pickedEntityInfo.Add(entity);
        }
    }
}
