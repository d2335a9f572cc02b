/*
 * Builds the GPU buffers that draw a point cloud and let it be picked. The constructor tags the
 * object with a unique GL id. ReCreateDataBuffers turns each point of the item into a
 * position-only vertex with a zero normal and a zero color, and gives it a fresh pick tag. The
 * item's entity id is mapped to that tag both ways. The index buffers are then built, followed by
 * the data and pick VBOs and the VAO. Finally the temporary vertex map is emptied and the item's
 * own point count is stored.
 */
namespace DRARINIX.MelveTor
{
    using DRARINIX.CoreProfileDisplayUtility;
    using static DRARINIX.CoreProfileDisplayUtility.CoreProfileUtility;
    using DRARINIX.EnSuiteUIUtility;
    using OpenTK;
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    public class CCEGLPointCloudDataObject : CCEGLDataObject, IGLDataObject
    {    
        #region Constructor 
        public CCEGLPointCloudDataObject() : base()
        {
            mGLObjectId = UniqueIDGenerator.GetUniqueTag();
        }
        #endregion Constructor

        #region Public Methods
        public void ReCreateDataBuffers(DRARINIXItemObjects itemObject)
        {         
            PointcloudItemObject ltemObject = itemObject as PointcloudItemObject;

            List<Point_Coordinate> aPointCoords=ltemObject.GetPointCloudData();

            m_SortedVertices = new Dictionary<int, VertexData>();

            int i = 0;
            BufferDataType bufferType = BufferDataType.Point_Cloud;
            foreach (Point_Coordinate PCoords in aPointCoords)
            {
                VertexData tempVertexData = new VertexData();
                tempVertexData.Position = new Vector3((float)PCoords.x, (float)PCoords.y, (float)PCoords.z);                
                tempVertexData.bufferElementType = bufferType;
                tempVertexData.bIsStripResetObj = false;
                tempVertexData.Normal = new Vector3();
                tempVertexData.Color = new Vector4();

                tempVertexData.pickBufferIndex = UniqueIDGenerator.GetUniqueTag();
                // i walks POINT_UNIQUE_IDS in step with the point list, so the id array needs at
                // least as many entries as there are points.
                int UID = ltemObject.POINT_UNIQUE_IDS[i];
                m_EntityIdPickBufferIndex.Add(UID, tempVertexData.pickBufferIndex);
                tempVertexData.EntityId = UID;
                i++;

                // Keys run 0, 1, 2 in insertion order, and the index passed on the next line is
                // the key just added.
                m_SortedVertices.Add(m_SortedVertices.Count, tempVertexData);
                // The index list only stores positions into m_SortedVertices, so the vertex must
                // be added before its index.
                AddToIndexList(bufferType, m_SortedVertices.Count - 1);

                GetIndicesCount(BufferDataType.Point_Cloud);

                //map buffer index to vertexid
                m_VertexOriginalIds.Add(tempVertexData.pickBufferIndex, UID);
            }

            // The index buffers are built before the VBOs and the VAO. The VAO comes last so it
            // can bind buffers that already exist.
            CreateIndexBuffers();

            CreateDataVBO(m_SortedVertices);
            CreatePickVBO(m_SortedVertices, true);
            CreateVAO();
			
		    m_SortedVertices.Clear();

            uint iCount = 0;
            ltemObject.GetPointCloudCount(ref iCount);

		    // The total comes from the item's own count, not from the number of points looped
		    // above.
		    m_iTotalEntityCount = (int)iCount;
        }
        #endregion Public Methods      
    }
}
