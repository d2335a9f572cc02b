/*
 * Holds one node's GL render data: its VAO details grouped by entity type, a transformation
 * matrix, an instance color and render flags. Dispose clears and drops the VAO map and the matrix.
 */
using OpenTK;
using DRARINIX.MathUtil;
using System.Collections.Generic;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.CoreProfileDisplayUtility
{
    public class NodeGLDataHandle
    {
        // This is node sequence id
        public uint iNodeId;
        public bool bRenderState;
        public ShaderProgramCategory shaderProgType;
        public bool bIsTransparentElement;
        /// <summary>
        /// Appends to the existing list for the entity type or creates a one-element list;
        /// duplicates are kept. Calling it after Dispose throws because NodeVao is then null.
        /// </summary>
        public void AddVaoDetails(ENTITYTYPE entType, CoreProfileUtility.VaoDetails vaoDetail)
        {
            if(NodeVao.ContainsKey(entType))
            {
                NodeVao[entType].Add(vaoDetail);
            }
            else
            {
                List<CoreProfileUtility.VaoDetails> vaolist = new List<CoreProfileUtility.VaoDetails>(1);
                vaolist.Add(vaoDetail);
                NodeVao.Add(entType, vaolist);
            }
        }

        public Dictionary<ENTITYTYPE, List<CoreProfileUtility.VaoDetails>> NodeVao = new Dictionary<ENTITYTYPE, List<CoreProfileUtility.VaoDetails>>(); 
        
        public EsTransfMatrix mTransformationMatrix = new EsTransfMatrix();
        public Vector4 mInstanceColor = new Vector4(-1, -1, -1, -1);
        public void Dispose()
        {
            if(NodeVao!=null)
            {
                NodeVao.Clear();
                NodeVao = null;
            }
            mTransformationMatrix = null;
        }
    }
}
