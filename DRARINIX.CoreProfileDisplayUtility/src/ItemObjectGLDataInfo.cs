/*
 * Holds the GL-side drawing data for one item: its VAOs grouped by entity type, and its
 * per-instance records keyed by node id. Each added instance also gets a sequential GL instance
 * index in insertion order, which GetInstanceNodeID maps back to the node id. Adding an instance
 * recounts the visible instances and recomputes whether any instance colour overrides
 * transparency. HasTransparentElement combines that with the face transparency flag.
 */
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MathUtil;
using System.Collections.Generic;
using System;
using static DRARINIX.CoreProfileDisplayUtility.CoreProfileUtility;

namespace DRARINIX.CoreProfileDisplayUtility
{
    public class ItemObjectInstanceData
    {
        public uint iNodeId;
        public bool bRenderState = true;        
        public ShaderMatrix mTransformationMatrix;
        /// <summary>
        /// A negative colour alpha means no colour override. An alpha from 0 up to but below 1
        /// marks the instance as transparent.
        /// </summary>
        public GLVector4 mInstanceColor = new GLVector4(-1);
        public GLVector4 mInstanceType = new GLVector4(-1);
    }

    public class ItemObjectGLDataInfo 
    {
        #region Properties
        Dictionary<uint, ItemObjectInstanceData> instanceDetails = new Dictionary<uint, ItemObjectInstanceData>();

        Dictionary<uint, uint> instanceIdIndexDetails = new Dictionary<uint, uint>();

        public Dictionary<ENTITYTYPE, List<VaoDetails>> NodeVao = new Dictionary<ENTITYTYPE, List<VaoDetails>>();
        public int iEntityCount = -1;
        public int iPickDataBaseOffset = -1;

        public ObjectColorProp objColorOverrides = new ObjectColorProp(true);

        public Dictionary<uint, ItemObjectInstanceData> InstanceDetails
        {
            get { return instanceDetails; }
            private set { instanceDetails = value; }
        }

        public bool bIsFaceTransparent;
        private bool bIsOverrideTransp;
        public bool HasTransparentElement
        {
            get
            {
                if (bIsFaceTransparent)
                    return true;

                if (bIsOverrideTransp)
                    return true;

                return false;
            }
        }

        public bool bRenderBothSides;
        public bool bIsTessNode;
        public ShaderProgramCategory shaderProgType;
        public uint verticesCount;
        public int iItemObjectGLId;
        public int iInstanceCount;
        public int iInstanceDataOffset;
        public DRAWCATEGORY m_EntityDrawCategory;
        #endregion

        #region Methods
        public void AddVaoDetails(ENTITYTYPE entType, VaoDetails vaoDetail)
        {
            if (NodeVao.ContainsKey(entType))
                this.NodeVao[entType].Add(vaoDetail);
            else
            {
                List<VaoDetails> vaoChild = new List<VaoDetails>(1);
                vaoChild.Add(vaoDetail);
                NodeVao.Add(entType,vaoChild);
            }
        }

        public void AddItemObjectInstanceData(ItemObjectInstanceData objInstInfo)
        {           
            // The key is the count before insertion, so the first instance gets index 0, the
            // second 1, and so on. A node id that is already present makes the second Add throw
            // ArgumentException.
            instanceIdIndexDetails.Add((uint)instanceDetails.Count,objInstInfo.iNodeId);
            instanceDetails.Add(objInstInfo.iNodeId, objInstInfo);
            UpdateInstanceCount();
        }

        private void UpdateInstanceCount()
        {
            // Only instances with bRenderState set are counted. This runs only when an instance is
            // added, so later changes to bRenderState or colours show up only after the next add.
            this.iInstanceCount = 0;
            if (this.instanceDetails.Count < 1)
                return;
            //Color prop will decide
            this.bIsOverrideTransp = false;
            foreach (KeyValuePair<uint, ItemObjectInstanceData> entry in this.instanceDetails)
            {
                if (entry.Value.bRenderState)
                {
                    this.iInstanceCount++;
                    // Example: alpha -1 is skipped, 1.0 is opaque, and 0.5 sets the override.
                    if (!bIsOverrideTransp && entry.Value.mInstanceColor.mVector.W >= 0)
                        if (entry.Value.mInstanceColor.mVector.W < 1.0)
                            this.bIsOverrideTransp = true;
                }
            }
        }

        public bool NodeHasTransparencyOverride(uint nodeId)
        {
            if (!this.instanceDetails.ContainsKey(nodeId))
                return false;

            // Uses the same alpha range as UpdateInstanceCount, but for a single node and
            // regardless of bRenderState.
            if (this.instanceDetails[nodeId].mInstanceColor.mVector.W < 1.0 && this.instanceDetails[nodeId].mInstanceColor.mVector.W >= 0)
                return true;

            return false;
        }

        public void ModifyInstanceProperties(uint nodeID, EsTransfMatrix transfMat)
        {
            if (this.instanceDetails.ContainsKey(nodeID))
            {
                // Unknown node ids are ignored. Only the matrix changes; colour and render state
                // stay as they were.
                this.instanceDetails[nodeID].mTransformationMatrix.mMatrix = ToMatrix4(transfMat);
            }
        }

        public int GetInstanceNodeID(uint glInstanceId)
        {
            if (this.instanceIdIndexDetails.ContainsKey(glInstanceId))
                return (int)this.instanceIdIndexDetails[glInstanceId];

            return -1;
        }

        public void Dispose()
        {
            instanceDetails.Clear();
            NodeVao.Clear();
        }
        #endregion
    }
}
