/*
 * Turns a tessellated item's faces and edges into vertex records and index lists, then builds the
 * OpenGL buffers that draw and pick them. ReCreateDataBuffers drives the work. Face data is
 * gathered first and edge data second, and both append to the shared m_SortedVertices dictionary,
 * whose keys are running insertion positions. Each drawn entity also gets a pick-buffer slot in
 * m_EntityIdPickBufferIndex and an index detail in m_EntityIndexDetails. Once everything is
 * gathered, the index buffers, data and pick VBOs and VAO are built from those vertices, and the
 * vertex dictionary is emptied.
 */
using DRARINIX.CoreProfileDisplayUtility;
using DRARINIX.EnSuiteUIUtility;
using System;
using System.Collections.Generic;
using System.Linq;
using UnifiedInterop;

namespace DRARINIX.MelveTor
{
    public class CCEGLTessDataObject : CCEGLDataObject, IGLDataObject
    {
        public CCEGLTessDataObject() : base()
        {
            mGLObjectId = UniqueIDGenerator.GetUniqueTag();
        }
        #region TesellatedData
        /// <summary>
        /// Faces must run before edges because vertex keys and pick slots are both taken from
        /// running counts, so faces get the lower numbers. The buffer-building calls read
        /// m_SortedVertices, so they must follow the data gathering. Clearing the dictionary
        /// afterwards makes the next rebuild number vertices from 0 again.
        /// </summary>
        public void ReCreateDataBuffers(DRARINIXItemObjects itemObj)
        {
            // itemObj must be a TesselationItemObject. Otherwise the cast yields null and the face
            // step throws on its first call.
            TesselationItemObject TessObj = itemObj as TesselationItemObject;
            ReCreateFaceData(TessObj);
            ReCreateEdgeData(TessObj);
            CreateIndexBuffers();
            CreateDataVBO(m_SortedVertices);
            CreatePickVBO(m_SortedVertices);
            CreateVAO();

            m_SortedVertices.Clear();
            // Every edge key counts here, including edges that are not line strips and so got no
            // geometry.
            m_iTotalEntityCount = FaceList.Count + TessObj.m_EdgeIds.Count;
        }

        /// <summary>
        /// Appends one vertex per strip point for each line-strip edge, in the edge collection's
        /// enumeration order, and records the edge's draw range and pick slot.
        /// </summary>
        private void ReCreateEdgeData(TesselationItemObject TessObj)
        {
            List<float> relevantvertices;
            List<float> relevantnormals;
            GetVertexNormalData(TessObj, out relevantvertices, out relevantnormals);

            var edgeEnumerator = TessObj.m_EdgeIds.GetEnumerator();

            NODETYPE nodeType = TessObj.GetNodeType();

            // Maps each edge key to its ordinal. For example, keys 17 and 42 enumerated in that
            // order map to 0 and 1. Non-line-strip edges are numbered too.
            m_EdgeOriginalIds = new Dictionary<int, int>(TessObj.m_EdgeIds.Count);
            while (edgeEnumerator.MoveNext())
            {
                var currEdge = edgeEnumerator.Current.Value;

                int uid = (int)edgeEnumerator.Current.Key;
                m_EdgeOriginalIds.Add(uid , m_EdgeOriginalIds.Count);

                // Only line-strip edges are turned into drawable geometry.
                if (currEdge.GetTesselationStripType() == TESSELATIONSTRIPTYPE.LINESTRIP)
                {
                    // The slot continues after the faces. With 3 faces registered, the first edge
                    // gets slot 3.
                    int pickBufferIndex = m_EntityIdPickBufferIndex.Count;
                    m_EntityIdPickBufferIndex.Add(uid, pickBufferIndex);

                    CoreProfileUtility.BufferIndexDetail lDetail = new CoreProfileUtility.BufferIndexDetail();
                    TesselationStrip tempStrip = currEdge as TesselationStrip;
                    CoreProfileUtility.BufferDataType geomType = GetGeomType(currEdge.GetTesselationStripType(), nodeType);
                    List<int> V_RVertices = null;
                    List<int> N_Normals = null;
                    tempStrip.GetVertexNormalIndices(ref V_RVertices, ref N_Normals);

                    var color = currEdge.GetColor();

                    int CountToBeDrawn = GetIndicesCount(geomType);

                    List<int> tempIndexList = new List<int>(V_RVertices.Count + 1);

                    for (int i = 0; i < V_RVertices.Count; i++)
                    {
                        CoreProfileUtility.VertexData v_Data = new CoreProfileUtility.VertexData();
                        // Vertex index k selects floats 3k, 3k+1 and 3k+2 of the flat position
                        // list. Index 2, for example, reads elements 6, 7 and 8.
                        v_Data.Position = new OpenTK.Vector3(relevantvertices[V_RVertices[i] * 3], relevantvertices[V_RVertices[i] * 3 + 1], relevantvertices[V_RVertices[i] * 3 + 2]);

                        // A red value of -1 marks an edge with no colour of its own, which is
                        // drawn opaque black. Otherwise its RGB is used with its transparency as
                        // alpha.
                        if (color.Red != -1)
                        {
                            v_Data.Color = new OpenTK.Vector4((float)color.Red, (float)color.Green, (float)color.Blue, (float)currEdge.GetTransparency());
                        }
                        else
                        {
                            v_Data.Color = new OpenTK.Vector4(0, 0, 0, 1);
                        }

                        v_Data.EntityId = uid;
                        v_Data.bIsEdgeVertex = true;
                        v_Data.pickBufferIndex = pickBufferIndex;
                        // The key equals the count before insertion, so keys stay consecutive
                        // across faces and edges, and the same number goes into the index list.
                        int CurrBufferCount = m_SortedVertices.Count;
                        m_SortedVertices.Add(CurrBufferCount, v_Data);
                        tempIndexList.Add(CurrBufferCount);
                    }

                    // The range starts at the strip's first vertex key and spans its point count.
                    // An empty strip would make tempIndexList[0] throw.
                    CoreProfileUtility.IndexParams lActIndexes = new CoreProfileUtility.IndexParams(CountToBeDrawn, tempIndexList[0], tempIndexList.Count);
                    AddToIndexDetailList(ref lDetail, geomType, lActIndexes);
                    AddToIndexList(geomType, tempIndexList);
                    // The restart index after each strip lets many strips share one index list
                    // while OpenGL draws them as separate primitives.
                    AddToIndexList(geomType, CoreProfileUtility.mPrimitiveRestartIndex);
                    m_EntityIndexDetails.Add(uid, lDetail);
                }
            }
        }

        /// <summary>
        /// Fetches flat xyz position and normal lists from the item. The larger of their point
        /// counts only sizes m_SortedVertices when the dictionary does not exist yet. Later calls,
        /// from the other path or after the Clear in ReCreateDataBuffers, reuse the existing
        /// dictionary.
        /// </summary>
        private void GetVertexNormalData(TesselationItemObject TessObj,out List<float> relevantVertices, out  List<float> relevantNormals)
        {
            relevantVertices = new List<float>();
            relevantNormals = new List<float>();
            TessObj.GetTesselatedVertexAndNormal(ref relevantVertices, ref relevantNormals);

            int vCount = 0;
            if (relevantVertices != null)
            {
                vCount = relevantVertices.Count / 3;
            }

            int nCount = 0;
            if (relevantNormals != null)
            {
                nCount = relevantNormals.Count / 3;
            }

            // Example: 30 position floats and 24 normal floats give 10 and 8 points, so the
            // capacity is 10.
            int ptCount = (vCount > nCount) ? vCount : nCount;


            if (m_SortedVertices == null)
            {
                m_SortedVertices = new Dictionary<int, CoreProfileUtility.VertexData>(ptCount);
            }
        }

        /// <summary>
        /// Builds one pickable entity per face from the non-line strips in the face's shape range.
        /// A face's colour falls back to the document or variant colour, and then to blue.
        /// </summary>
        private void ReCreateFaceData(TesselationItemObject TessObj)
        {
            List<ESTesselationFace> faces = TessObj.GetFaceArray();
            // ReCreate only if atleast 1 face is present
            if (faces.Count < 1)
                return;
            List<float> relevantvertices;
            List<float> relevantnormals;
            GetVertexNormalData(TessObj, out relevantvertices, out relevantnormals);

            m_FaceOriginalIds = new Dictionary<int, int>(faces.Count);
            // Requires at least one tree node whose parent is a FileItemNode. That node supplies
            // the fallback colour.
            var node = (TessObj.TreeNodes[0] as DRARINIXTreeNode).Parent as FileItemNode;
            DRARINIXColor ParentColor;
            bool success = false;
            ParentColor = node.GetDocumentOrVariantColor(ref success);

            for (int i = 0; i < faces.Count; i++)
            {
                // Each rebuild assigns every face a fresh tag, and m_FaceOriginalIds maps the tag
                // back to the face's position in the face array.
                int faceUid = UniqueIDGenerator.GetUniqueTag();
                m_FaceOriginalIds.Add(faceUid, i);
                int pickBufferIndex = m_EntityIdPickBufferIndex.Count;
                m_EntityIdPickBufferIndex.Add(faceUid, pickBufferIndex);

                int startInd = 0;
                int endInd = 0;
                // The face owns shapes from startInd up to, but not including, endInd.
                faces[i].GetFaceIndicies(ref startInd, ref endInd);

                CoreProfileUtility.BufferIndexDetail lDetail2= new CoreProfileUtility.BufferIndexDetail();
                for (int count = startInd; count < endInd; count++)
                {
                    ITesselationShape currShape = TessObj.GetShapeAtIndex(count);
                    TESSELATIONSTRIPTYPE stripType = currShape.GetTesselationStripType();



                    // Line strips inside a face are skipped here. Edges are built by
                    // ReCreateEdgeData.
                    if (currShape.GetTesselationStripType() != TESSELATIONSTRIPTYPE.LINESTRIP)
                    {
                        CoreProfileUtility.BufferDataType geomType = GetGeomType(stripType, TessObj.GetNodeType());
                        int CountToBeDrawn = GetIndicesCount(geomType);

                        TesselationStrip tempStrip = currShape as TesselationStrip;
                        List<int> V_RVertices = null;
                        List<int> N_Normals = null;
                        tempStrip.GetVertexNormalIndices(ref V_RVertices, ref N_Normals);

                        var color = currShape.GetColor();

                        // A shape counts as uncoloured only when all three channels are -1. It
                        // then takes the parent colour, and if that is also unset, pure blue (0,
                        // 0, 1).
                        if (color.Red == -1 && color.Green == -1 && color.Blue == -1)
                        {
                            color = ParentColor;
                            if (color.Red == -1 && color.Green == -1 && color.Blue == -1)
                            {
                                color.Red = 0.0;
                                color.Green = 0.0;
                                color.Blue = 1.0;
                            }
                        }

                        List<int> tempIndexList = new List<int>(V_RVertices.Count + 1);

                        for (int i2 = 0; i2 < V_RVertices.Count; i2++)
                        {
                            CoreProfileUtility.VertexData v_Data= new CoreProfileUtility.VertexData();
                            v_Data.Position = new OpenTK.Vector3(relevantvertices[V_RVertices[i2] * 3], relevantvertices[V_RVertices[i2] * 3 + 1], relevantvertices[V_RVertices[i2] * 3 + 2]);

                            // Normals are read through the normal index list when one exists.
                            // Otherwise the vertex gets a zero normal.
                            if (relevantnormals != null && N_Normals !=null && N_Normals.Count > 0)
                            {
                                v_Data.Normal = new OpenTK.Vector3(relevantnormals[N_Normals[i2] * 3], relevantnormals[N_Normals[i2] * 3 + 1], relevantnormals[N_Normals[i2] * 3 + 2]);
                            }
                            else
                            {
                                v_Data.Normal = new OpenTK.Vector3();
                            }

                            v_Data.Color = new OpenTK.Vector4((float)color.Red, (float)color.Green, (float)color.Blue, 1);
                            v_Data.EntityId = faceUid;
                            v_Data.pickBufferIndex = pickBufferIndex;
                            int CurrBufferCount = m_SortedVertices.Count;
                            m_SortedVertices.Add(CurrBufferCount, v_Data);
                            tempIndexList.Add(CurrBufferCount);
                        }
                        AddToIndexList(geomType, tempIndexList);
                        CoreProfileUtility.IndexParams lActIndexes= new CoreProfileUtility.IndexParams(CountToBeDrawn, tempIndexList[0], tempIndexList.Count);
                        AddToIndexDetailList(ref lDetail2, geomType, lActIndexes);
                        AddToIndexList(geomType, CoreProfileUtility.mPrimitiveRestartIndex);
                    }
                }
                // One detail per face collects the ranges of all its strips. A face with no
                // drawable strips still gets an entry.
                m_EntityIndexDetails.Add(faceUid, lDetail2);
            }
        }
        #endregion TesellatedData


        /// <summary>
        /// Always passes true for both flags to the base setup, whatever the caller supplied.
        /// </summary>
        protected override void SetUpGLDataInfo(ref ICCEGLDataTable glDataTable, bool bIsSheetBody = false, bool bIsTessNode = false)
        {
            base.SetUpGLDataInfo(ref glDataTable, true, true);
        }
    }
}
