/*
 * Builds the GPU display data for one body. It tessellates faces (only for solids and sheets),
 * edges and vertices through PsUtility, and turns every tessellation node into its own VertexData
 * entry. It then records per-entity index ranges and pick indices before the inherited index,
 * data, pick and VAO builders consume the collected vertices. The three Process methods run in the
 * order faces, edges, vertices, and each appends to the shared m_SortedVertices,
 * m_EntityIdPickBufferIndex and m_EntityIndexDetails. Every new key is taken from the current
 * count, so numbering runs contiguously across all three. The constructor only stores the body
 * tag, sphere radius, progress object and subtype that the later calls read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using DRARINIX.Drivers;
using DRARINIX.MelveTor;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.CoreProfileDisplayUtility;
using OpenTK;
using DRARINIX.OpenGL;
using UnifiedInterop;
using DRARINIX.MathUtil;
using static UnifiedInterop.EsUtility;


namespace DRARINIX.CybeLor
{
    /// <summary>
    /// Holds all data objecsts for each body
    /// </summary>
    public class CCEPSGLDataObject : CCEGLDataObject, IGLDataObject
    {
        /// <summary>
        /// Private member
        /// Original phys store tag
        /// </summary>
        private int m_OriginalPStag;

        /// <summary>
        /// sphere radius
        /// </summary>
        private double dSphereRadius;

        /// <summary>
        /// progress
        /// </summary>
        private DRARINIXProgress progress;

        /// <summary>
        /// m_EntityType
        /// </summary>
        private ESDATASUBTYPE mEntityType;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name ="entityItemObj">Entity Item Object</param>
        /// <param name ="progressVal">Progress Object</param>
        public CCEPSGLDataObject(EntityItemObject entityItemObj,
                                 DRARINIXProgress progressVal)
        {
            // The stored tag is the body that every later PsUtility tessellation and vertex query
            // in this class is made against.
            m_OriginalPStag = entityItemObj.m_PStag;
            // Passed as the first argument to the face tessellation, so the value captured here
            // governs face tessellation for the life of this object.
            dSphereRadius = entityItemObj.SPHERERADIUS;
            progress = progressVal;
            // Kept so SetUpGLDataInfo can decide the sheet flag without needing the entity object
            // again.
            mEntityType = entityItemObj.DataSubType;
        }

        /// <summary>
        /// ReCreateDataBuffers
        /// Generates the face, edge and vertex buffers of the body
        /// and creates the index, data, pick buffers and the VAO
        /// </summary>
        /// <param name ="ItemObj">Every Node data object</param>
        public void ReCreateDataBuffers(DRARINIXItemObjects ItemObj)
        {
            // Once buffers exist the call does nothing; the flag is inherited and is not changed
            // anywhere in this method.
            if (m_bIsBufferCreated)
            {
                return;
            }

            // The result is used without a null check, so ItemObj must be an EntityItemObject.
            EntityItemObject entityItemObj = ItemObj as EntityItemObject;
            string sProcessText = "Processing for Display :";
            #region -------Modify UI element to show progress -------
            // TreeNodes[0] is cast without a null check, so the entity must have at least one tree
            // node of type DRARINIXTreeNode.
            DRARINIXTreeNode fileNode = entityItemObj.TreeNodes[0] as DRARINIXTreeNode;
            // The status text gets the file name appended only when the tree node's parent is a
            // FileItemNode.
            if (fileNode.Parent is FileItemNode)
            {
                sProcessText = sProcessText + ((FileItemNode)fileNode.Parent).GetNodeName();
            }

            // Both collections are replaced on each build, so vertex keys restart at 0 for this
            // body; the pick-index and index-detail maps are not reset here.
            m_VaoCollection = new List<CoreProfileUtility.VaoDetails>();
            m_SortedVertices = new Dictionary<int, CoreProfileUtility.VertexData>();
            #endregion
          
            //generate face buffers
            if (entityItemObj.DataSubType == ESDATASUBTYPE.Solids ||
                entityItemObj.DataSubType == ESDATASUBTYPE.Sheets)
            {
                // Wire bodies (Curves) skip this step and get only edge and vertex data.
                ProcessFaceBuffers(entityItemObj);
            }            
            // generate edge buffer
            ProcessEdgeBuffers(entityItemObj);

            // generate vertex buffer
            ProcessVertexBuffers(entityItemObj);

            // generate indices
            CreateIndexBuffers();

            // call vertex buffer creation function
            CreateDataVBO(m_SortedVertices);

            // The pick VBO is built from the same vertex set, so each vertex carries its entity's
            // pick index into it.
            CreatePickVBO(m_SortedVertices, false);

            CreateVAO();
            // The sorted vertices are released only after the data, pick and VAO builders have all
            // been called with them.
            m_SortedVertices.Clear();
            // FaceList, EdgeList and VertexList are inherited; the total is their sum, e.g. 6
            // faces, 12 edges and 8 vertices give 26.
            m_iTotalEntityCount = FaceList.Count + EdgeList.Count + VertexList.Count;
        }

        /// <summary>
        /// this function handles creation of buffers for faces
        /// </summary>
        /// <param name ="entityItemObj"></param>
        private void ProcessFaceBuffers(EntityItemObject entityItemObj)
        {
            // Passed through to the tessellator unchanged.
            bool bRequireMeshCalculationForAnalysis = entityItemObj.NeedMeshForAnalysis;
            List<float> fsVertex = new List<float>();
            List<float> fsVNormal = new List<float>();
            Dictionary<int, List<int>> TessFaceToNodesMap = new Dictionary<int, List<int>>();
            Dictionary<int, List<int>> TessNodesMap = new Dictionary<int, List<int>>();
            Dictionary<int, List<int>> TessNormalsMap = new Dictionary<int, List<int>>();
            
            // fsVertex and fsVNormal come back as flat x,y,z float lists. TessFaceToNodesMap maps
            // each face id to its strip keys, TessNodesMap maps a strip key to node indices into
            // fsVertex, and TessNormalsMap maps the same key to normal indices. A nonzero return
            // ends the method with no face data added, while the caller still builds edges and
            // vertices.
            if (PsUtility.TesselateTopologyCoreProfile(dSphereRadius,
                                                       GraphicsSettings.displayQuality,
                                                       m_OriginalPStag,
                                                       ref fsVertex,
                                                       ref fsVNormal,
                                                       ref TessNodesMap,
                                                       ref TessNormalsMap,
                                                       ref TessFaceToNodesMap,
                                                       1.0,
                                                       bRequireMeshCalculationForAnalysis) != 0)
            {
                return;
            }

            CoreProfileUtility.BufferDataType bufferDataType = CoreProfileUtility.BufferDataType.Triangles;

            // Faces are processed in the dictionary's key enumeration order, which fixes their
            // pick indices and ordinals.
            List<int> virtualFaces = TessFaceToNodesMap.Keys.ToList();
            int iVFaceCount = virtualFaces.Count;
            // Created lazily and not cleared here, so a face id already present from an earlier
            // call would make Add below throw.
            if (m_FaceOriginalIds == null)
            {
                m_FaceOriginalIds = new Dictionary<int, int>();
            }

            // Starts fully opaque and is overwritten only by a body or document transparency; a
            // face's own value below takes precedence over it.
            float alpha = 1; //if for entity transparency is there, use it otherwise use transparency from body.

            // Both this cast and the later cast of eNode.Parent to FileItemNode are used
            // unchecked, so a non-null parent must be a FileItemNode.
            EntityItemNode eNode = entityItemObj.TreeNodes[0] as EntityItemNode;
            if (eNode.Parent != null)
            {
                FileItemNode fileItemNode = eNode.Parent as FileItemNode;
                // Body or document transparency is looked up only inside non-assembly documents;
                // in assemblies every face without its own value stays at 1.
                if (fileItemNode.RootNode is FileItemNode rootFileNode && !rootFileNode.IsAssembly)                
                {
                    FindAlphaValueInBodyOrDocument(entityItemObj, ref alpha);
                }
            }

            for (int indexCount = 0; indexCount < iVFaceCount; indexCount++)
            {
                List<int> tessellationList;
                int iVFace = (int)virtualFaces[indexCount];

                #region Picking Buffer Data
                // Pick indices are dense and shared with edges and vertices: the first entity gets
                // 0 and each next one the map's current size. Add throws on a repeated id.
                int pickBufferIndex = m_EntityIdPickBufferIndex.Count;
                m_EntityIdPickBufferIndex.Add(iVFace, pickBufferIndex);
                #endregion

                //get color
                Color colItem = default(Color);
                // A color from the modeler wins; otherwise the entity's overall color is used.
                bool bHasColor = PsUtility.GetEntityColor(iVFace, ref colItem);
                bool hasAlpha = false;

                if (entityItemObj.m_FaceAlpha.ContainsKey(iVFace))
                    hasAlpha = true;

                float faceAlpha = 1;

                if (hasAlpha)
                {
                    // m_FaceAlpha holds a transparency, so opacity is its complement: a stored
                    // 0.25 gives faceAlpha 0.75.
                    faceAlpha = 1 - (float)entityItemObj.m_FaceAlpha[iVFace];
                }
                else
                {
                    faceAlpha = alpha;
                }

                CoreProfileUtility.BufferIndexDetail faceDetail = new CoreProfileUtility.BufferIndexDetail();
                DRARINIXColor cColor;

                if (bHasColor)
                {
                    // Byte channels are scaled to 0..1, e.g. R = 51 gives 0.2.
                    cColor.Red = colItem.R / 255.0;
                    cColor.Green = colItem.G / 255.0;
                    cColor.Blue = colItem.B / 255.0;
                }
                else
                {
                    cColor=entityItemObj.GetColor();
                }
                tessellationList = TessFaceToNodesMap[iVFace];

                for (int stripIndex = 0; stripIndex < tessellationList.Count; stripIndex++)
                {
                    // Read before this strip's indices are appended, so it marks where the strip
                    // begins.
                    int iStripCount = GetIndicesCount(bufferDataType);
                    int nodeListKey = tessellationList[stripIndex];

                    // Every node gets a fresh VertexData even if the same node index appears in
                    // another strip. Vertices are therefore not shared, and the vertex count
                    // equals the total node count.
                    List<int> iNodesList = TessNodesMap[nodeListKey];
                    TessNormalsMap.TryGetValue(nodeListKey, out List<int> iNormalsList);
                    List<int> iElementsList = new List<int>(iNodesList.Count);

                    for (int nodeIndex = 0; nodeIndex < iNodesList.Count; nodeIndex++)
                    {
                        int nodeIndx = iNodesList[nodeIndex];
                        // Normal indices are read by node position, so each normal list must be at
                        // least as long as its node list.
                        int normalIndx = (iNormalsList != null && iNormalsList.Count > 0) ? iNormalsList[nodeIndex] : 0;

                        CoreProfileUtility.VertexData vertexData = new CoreProfileUtility.VertexData();

                        // Node n occupies fsVertex[3n..3n+2]; node 4 reads entries 12, 13 and 14.
                        vertexData.Position = new Vector3(fsVertex[nodeIndx * 3],
                        fsVertex[nodeIndx * 3 + 1],
                        fsVertex[nodeIndx * 3 + 2]);
                        
                        // If no normal indices are given, a zero normal is used. Note that
                        // normalIndx is read above only when normal indices are present.
                        if (iNormalsList != null && iNormalsList.Count > 0)
                        {
                            vertexData.Normal = new Vector3(fsVNormal[normalIndx * 3],
                                                          fsVNormal[normalIndx * 3 + 1],
                                                          fsVNormal[normalIndx * 3 + 2]);
                        }
                        else
                        {
                            vertexData.Normal = new Vector3();
                        }

                        vertexData.Color = new Vector4((float)cColor.Red,
                                                          (float)cColor.Green,
                                                          (float)cColor.Blue,
                                                          faceAlpha);

                        vertexData.bIsStripResetObj = false;
                        vertexData.bufferElementType = bufferDataType;
                        vertexData.EntityId = iVFace;
                        vertexData.pickBufferIndex = pickBufferIndex;

                        // The key is the dictionary's current size, so keys stay 0, 1, 2 and so on
                        // across faces, edges and vertices. This lets the key double as the vertex
                        // index stored in iElementsList.
                        int iSortedVertexIndx = m_SortedVertices.Count;

                        m_SortedVertices.Add(iSortedVertexIndx, vertexData);
                        iElementsList.Add(iSortedVertexIndx);
                    }

                    // Set only inside the strip loop, so a face without strips never marks the
                    // object transparent; the flag is never reset to false here.
                    if (faceAlpha != 1)
                    {
                        m_bHasFaceTransparency = true;
                    }

                    AddToIndexList(bufferDataType, iElementsList);

                    int iTotalIndices = GetIndicesCount(bufferDataType);

                    // Arguments are the start offset, first vertex key and node count. With 15
                    // indices stored and 10 sorted vertices, a 4-node strip gets vertices 10..13
                    // and IndexParams(15, 10, 4). Reading iElementsList[0] requires every strip to
                    // have at least one node.
                    CoreProfileUtility.IndexParams indexParam =
                        new CoreProfileUtility.IndexParams(iStripCount,
                                                            iElementsList[0],
                                                            iElementsList.Count);

                    // The restart marker appended next keeps consecutive strips separate when a
                    // whole index range is drawn in one call.
                    AddToIndexDetailList(ref faceDetail, bufferDataType, indexParam);

                    //restart index to be set in indices list...
                    AddToIndexList(bufferDataType, CoreProfileUtility.mPrimitiveRestartIndex);
                }
                // One detail per face, accumulating all of that face's strips; Add throws if the
                // face id is already recorded.
                m_EntityIndexDetails.Add(iVFace, faceDetail);

                // Ordinal of the face in processing order: the first face gets 0, the second 1.
                m_FaceOriginalIds.Add(iVFace, m_FaceOriginalIds.Count);
            }

            // The temporary tessellation data are dropped now that every value has been copied
            // into VertexData.
            fsVertex.Clear();
            fsVNormal.Clear();
            TessFaceToNodesMap.Clear();
            TessNodesMap.Clear();
            TessNormalsMap.Clear();
        }

        /// <summary>
        /// Finds alpha value for document or from body.
        /// </summary>
        /// <param name ="entityItemObj"></param>
        /// <param name ="fAlpha"></param>
        private void FindAlphaValueInBodyOrDocument(EntityItemObject entityItemObj, ref float fAlpha)
        {
            double newAlpha = 0.0;

            // An entity-level value takes precedence; the document or variant value is read only
            // when this one is null or empty.
            string sTransparency = entityItemObj.GetTransparency(); // returns the transparency if set on entity

            if (!string.IsNullOrEmpty(sTransparency))
            {
                newAlpha = Convert.ToDouble(sTransparency);
                fAlpha = 1.0f - (float)(newAlpha);
            }
            else
            {
                DRARINIXTreeNode treeNode = entityItemObj.TreeNodes[0] as DRARINIXTreeNode;
                // With no parent, or when neither source has a value, fAlpha keeps whatever the
                // caller passed in.
                if (treeNode.Parent != null)
                {
                    FileItemNode fileItemNode = (treeNode.Parent as FileItemNode);
                    string sTransValue = string.Empty;

                    bool bIsVariantTransparency = false;

                    // Whether the value came from a variant is reported back but does not change
                    // the result.
                    sTransValue = fileItemNode.GetDocumentOrVariantTransparency(ref bIsVariantTransparency);

                    if (!string.IsNullOrEmpty(sTransValue))
                    {
                        newAlpha = Convert.ToDouble(sTransValue);
                        fAlpha = 1.0f - (float)(newAlpha);
                    }
                }
            }
        }

        /// <summary>
        /// this function handles creation of buffers for edges
        /// </summary>
        /// <param name ="entityItemObj"></param>
        private void ProcessEdgeBuffers(EntityItemObject entityItemObj)
        {
            //collect for all entities and create buffers. 
            bool isWireBody = false;
            CoreProfileUtility.BufferDataType bufferDataType = CoreProfileUtility.BufferDataType.WireLineStrip;

            // Curves mean a wire body, whose edges use WireLineStrip and carry the entity color.
            // All other bodies use EdgeLineStrip and leave the vertex color at its default.
            if (entityItemObj.DataSubType == ESDATASUBTYPE.Curves)
            {
                isWireBody = true;
            }
            else
            {
                bufferDataType = CoreProfileUtility.BufferDataType.EdgeLineStrip;
            }

            #region entity Colour
            DRARINIXColor entityColor = entityItemObj.GetColor();
            #endregion

            Dictionary<int, List<float>> edgePointsMap = null;

            // Each map entry is an edge id with its points as flat x,y,z floats; null or empty
            // output means the body contributes no edge data.
            PsUtility.TesselateBodyEdges(m_OriginalPStag, GraphicsSettings.displayQuality,
                ref edgePointsMap);

            if (edgePointsMap == null || edgePointsMap.Count < 1)
            {
                return;
            }

            #region edges
            //iterate over all edges from TesselateBodyEdges() call.            
            foreach (KeyValuePair<int, List<float>> pair in edgePointsMap)
            {
                // The index count before this edge is appended becomes the edge's start offset.
                int iIndicesCountEdge = GetIndicesCount(bufferDataType);

                #region Picking Buffer Data
                int entityId = pair.Key;

                int pickBufferIndex = m_EntityIdPickBufferIndex.Count;
                m_EntityIdPickBufferIndex.Add(entityId, pickBufferIndex);
                #endregion

                #region Index Details
                CoreProfileUtility.BufferIndexDetail edgeDetail = new CoreProfileUtility.BufferIndexDetail();
                #endregion

                List<float> edgePtData = pair.Value;

                List<int> iElementsList = new List<int>(edgePtData.Count);

                // Points are read three floats at a time, so each list length must be a multiple
                // of 3; 9 floats give 3 vertices.
                for (int vertexIndex = 0; vertexIndex < edgePtData.Count; vertexIndex += 3)
                {
                    CoreProfileUtility.VertexData vertexData = new CoreProfileUtility.VertexData();

                    vertexData.Position = new Vector3(edgePtData[vertexIndex],
                                                      edgePtData[vertexIndex + 1],
                                                      edgePtData[vertexIndex + 2]);

                    if (isWireBody == true)
                    {
                        // A channel of -1 marks an unset color; RGB then stay zero and only alpha
                        // is set to 1.
                        if (entityColor.Red != -1f
                            && entityColor.Blue != -1f
                            && entityColor.Green != -1f)
                        {
                            vertexData.Color = new Vector4((float)entityColor.Red,
                                                     (float)entityColor.Green,
                                                     (float)entityColor.Blue,
                                                     1.0f);
                        }
                        else
                        {
                            vertexData.Color.W = 1.0f;
                        }
                    }
                    // Edges carry no normal, so a zero vector is stored.
                    vertexData.Normal = new Vector3();
                    vertexData.bIsStripResetObj = false;

                    vertexData.EntityId = entityId;
                    vertexData.pickBufferIndex = pickBufferIndex;

                    int tempvar = m_SortedVertices.Count;
                    m_SortedVertices.Add(tempvar, vertexData);
                    iElementsList.Add(tempvar);
                }
                AddToIndexList(bufferDataType, iElementsList);

                int iTotalIndices = GetIndicesCount(bufferDataType);

                // Each edge needs at least one point for iElementsList[0]. An edge of 3 points
                // added when 20 vertices and 30 indices exist gets IndexParams(30, 20, 3).
                CoreProfileUtility.IndexParams indexParam = new CoreProfileUtility.IndexParams(iIndicesCountEdge, iElementsList[0], iElementsList.Count);
                AddToIndexDetailList(ref edgeDetail, bufferDataType, indexParam);

                //restart index to be set in indices list...
                AddToIndexList(bufferDataType, CoreProfileUtility.mPrimitiveRestartIndex);

                // Edge ids share this map and the pick map with face and vertex ids, so an id
                // already used by a face would make Add throw.
                m_EntityIndexDetails.Add(entityId, edgeDetail);

                if (m_EdgeOriginalIds == null)
                {
                    m_EdgeOriginalIds = new Dictionary<int, int>();
                }
                // Ordinal of each edge in map enumeration order, starting at 0.
                m_EdgeOriginalIds.Add(entityId, m_EdgeOriginalIds.Count);
            }
            #endregion

            if (edgePointsMap != null)
            {
                edgePointsMap.Clear();
                edgePointsMap = null;
            }
        }


        /// <summary>
        /// this function handles creation of buffers for vertices
        /// </summary>
        /// <param name ="entityItemObj"></param>
        private void ProcessVertexBuffers(EntityItemObject entityItemObj)
        {
            int iCnt = 0;
            List<int> entryList = new List<int>();

            if (m_VertexOriginalIds == null)
            {
                m_VertexOriginalIds = new Dictionary<int, int>();
            }

            //get body vertices
            PsUtility.BodyGetVertices(m_OriginalPStag, ref iCnt, ref entryList);

            // A body without vertices adds nothing here; only the list is consulted, not the count
            // returned in iCnt.
            if (entryList.Count < 1)
            {
                return;
            }

            CoreProfileUtility.BufferDataType bufferDataTypeVer = CoreProfileUtility.BufferDataType.Vertex;

            foreach (int nVertKey in entryList)
            {
                //create buffers for all the points and insert in buffer list.

                int iIndicesCount = GetIndicesCount(bufferDataTypeVer);

                // Positions arrive as doubles and are narrowed to float below.
                double[] ptPosition = PsUtility.GetVertexPosition(nVertKey);

                CoreProfileUtility.VertexData vertexData = new CoreProfileUtility.VertexData();

                vertexData.Position = new Vector3((float)ptPosition[0],
                                                  (float)ptPosition[1],
                                                  (float)ptPosition[2]);
                vertexData.bufferElementType = bufferDataTypeVer;
                vertexData.bIsStripResetObj = false;

                // Vertex ids continue the same dense pick numbering after the faces and edges.
                int pickBufferIndex = m_EntityIdPickBufferIndex.Count;
                m_EntityIdPickBufferIndex.Add(nVertKey, pickBufferIndex);
                vertexData.pickBufferIndex = pickBufferIndex;

                vertexData.EntityId = nVertKey;

                int iSortedVertexIndx = m_SortedVertices.Count;

                m_SortedVertices.Add(iSortedVertexIndx, vertexData);

                // Each point gets a single index and no restart marker is appended.
                AddToIndexList(bufferDataTypeVer, iSortedVertexIndx);

                List<int> indicesInfo = new List<int>(1);
                indicesInfo.Add(iIndicesCount);

                // The start is the index count before appending and the length is 1. The second
                // argument is that same offset, so a vertex added when 40 point indices exist gets
                // IndexParams(40, 40, 1).
                CoreProfileUtility.IndexParams indexParam = new CoreProfileUtility.IndexParams(iIndicesCount,
                                                                                                 indicesInfo[0],
                                                                                                 indicesInfo.Count);

                CoreProfileUtility.BufferIndexDetail vertexDetail = new CoreProfileUtility.BufferIndexDetail();

                AddToIndexDetailList(ref vertexDetail, CoreProfileUtility.BufferDataType.Vertex, indexParam);

                m_EntityIndexDetails.Add(nVertKey, vertexDetail);
                // Ordinal of each vertex in the order the modeler listed them.
                m_VertexOriginalIds.Add(nVertKey, m_VertexOriginalIds.Count);
            }
            return;
        }

        /// <summary>
        /// Returns BufferDataType based on stripType, nodeType and entityId
        /// </summary>
        /// <param name="stripType"></param>
        /// <param name="nodeType"></param>
        /// <param name="EntityId"></param>
        /// <returns></returns>
        private CoreProfileUtility.BufferDataType GetPSGeomType(TESSELATIONSTRIPTYPE stripType, NODETYPE nodeType, int EntityId)
        {
            // Triangles is the result for any strip type not listed and for line strips on nodes
            // that are not entity nodes.
            CoreProfileUtility.BufferDataType psType = CoreProfileUtility.BufferDataType.Triangles;

            switch (stripType)
            {
                case TESSELATIONSTRIPTYPE.TRISTRIP:
                    {
                        psType = CoreProfileUtility.BufferDataType.TriStrip;
                    }
                    break;

                case TESSELATIONSTRIPTYPE.FANSTRIP:
                    {
                        psType = CoreProfileUtility.BufferDataType.FanStrip;
                    }
                    break;

                case TESSELATIONSTRIPTYPE.POLYSTRIP:
                    {
                        psType = CoreProfileUtility.BufferDataType.PolyStrip;
                    }
                    break;

                case TESSELATIONSTRIPTYPE.LINESTRIP:
                    {
                        // Only entity-node line strips are split by whether the body with EntityId
                        // is a wire body.
                        if (nodeType == NODETYPE.ENTITYNODE)
                        {
                            if (PsUtility.IsWireBody(EntityId))
                            {
                                psType = CoreProfileUtility.BufferDataType.WireLineStrip;
                            }
                            else
                            {
                                psType = CoreProfileUtility.BufferDataType.EdgeLineStrip;
                            }
                        }
                    }
                    break;
            }

            return psType;
        }

        /// <summary>
        /// this function sets the display data selection criteria for body data object
        /// </summary>
        /// <param name ="glDataTable"></param>
        /// <param name ="bIsSheetBody"></param>
        /// <param name ="bIsTessNode"></param>
        protected override void SetUpGLDataInfo(ref ICCEGLDataTable glDataTable, bool bIsSheetBody = false, bool bIsTessNode = false)
        {
            // Both incoming flags are ignored: the sheet flag is recomputed from the subtype
            // stored at construction, and the tessellation-node flag is always passed as false.
            bool bIsBulkSheetBody = (mEntityType == ESDATASUBTYPE.Sheets);
            base.SetUpGLDataInfo(ref glDataTable, bIsBulkSheetBody, false);

        }
    }
}
