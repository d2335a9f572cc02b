using System.Windows.Forms;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MelveTor;
using UnifiedInterop;

namespace DRARINIX.CADDocuments
{
    public sealed class SkeletonBoxUtil
    {
        #region Constructor

        public SkeletonBoxUtil(DRARINIX.MelveTor.FileItemNode rootFileNode)
        {
            ApplyDataLoadStates(rootFileNode);
        }

        #endregion Constructor

        #region Member Methods
        /// <summary>
        /// Walks the file hierarchy depth first and descends only into FileItemNode children,
        /// skipping other node kinds.
        /// </summary>
        private void ApplyDataLoadStates(DRARINIX.MelveTor.FileItemNode fileNode)
        {
            foreach (DRARINIX.MelveTor.DRARINIXTreeNode nodeNext in fileNode.Nodes)
            {
                if (nodeNext is DRARINIX.MelveTor.FileItemNode)
                {
                    this.ApplyDataLoadStates(nodeNext as DRARINIX.MelveTor.FileItemNode);
                }
            }
        }
        #endregion Member Methods

        #region Static Methods

        /// <summary>
        /// Copies the six extents of an imported bounding box into a Box3D. With dMul at 1 the
        /// values pass through unchanged, so an XMax of 250.0 stays 250.0; a larger divisor would
        /// rescale every extent equally.
        /// </summary>
        public static DRARINIX.EnSuiteUIUtility.Box3D GetBoxFrom(UnifiedInterop.BoundingBox BoundingBox)
        {
            DRARINIX.EnSuiteUIUtility.Box3D mBoundingBox = new DRARINIX.EnSuiteUIUtility.Box3D();
            double dMul = 1;

            mBoundingBox.xmax = BoundingBox.XMax / dMul;
            mBoundingBox.xmin = BoundingBox.XMin / dMul;
            mBoundingBox.ymax = BoundingBox.YMax / dMul;
            mBoundingBox.ymin = BoundingBox.YMin / dMul;
            mBoundingBox.zmax = BoundingBox.ZMax / dMul;
            mBoundingBox.zmin = BoundingBox.ZMin / dMul;

            return mBoundingBox;
        }

        /// <summary>
        /// This function expands the current bounding box so that it also encloses the box of a new node.
        /// </summary>
        /// <param name="mBoundingBox">Current Bounding box</param>
        /// <param name="entityBBox">Box of the new node</param>
        public static void BoxTessNodes(ref DRARINIX.EnSuiteUIUtility.Box3D mBoundingBox, DRARINIX.EnSuiteUIUtility.Box3D entityBBox)
        {
            // An empty box has no valid extents to compare against, so it is replaced outright by
            // the incoming box rather than merged with it.
            if (mBoundingBox.IsEmpty == true)
            {
                mBoundingBox = entityBBox;
                return;
            }
            // Each axis is widened on its own. Merging [0,10] with [-5,4] on X gives [-5,10]: the
            // min comes from the new box and the max is kept from the current one.
            if (entityBBox.xmin < mBoundingBox.xmin)
            {
                mBoundingBox.xmin = entityBBox.xmin;
            }
            if (entityBBox.ymin < mBoundingBox.ymin)
            {
                mBoundingBox.ymin = entityBBox.ymin;
            }
            if (entityBBox.zmin < mBoundingBox.zmin)
            {
                mBoundingBox.zmin = entityBBox.zmin;
            }

            if (entityBBox.xmax > mBoundingBox.xmax)
            {
                mBoundingBox.xmax = entityBBox.xmax;
            }
            if (entityBBox.ymax > mBoundingBox.ymax)
            {
                mBoundingBox.ymax = entityBBox.ymax;
            }
            if (entityBBox.zmax > mBoundingBox.zmax)
            {
                mBoundingBox.zmax = entityBBox.zmax;
            }
        }
        /// <summary>
        /// This function is used to hide all the child nodes to the specified node in the model tree recursively.
        /// </summary>
        /// <param name="node">Node under which the child nodes are to be hidden</param>
        public static void HideChildNodesInModelTree(DRARINIX.MelveTor.DRARINIXTreeNode node)
        {
            for (int i = 0; i < node.Nodes.Count; i++)
            {
                // The "as" cast yields null for a child that is not a DRARINIXTreeNode, and the
                // next line would then throw.
                DRARINIX.MelveTor.DRARINIXTreeNode fileNode = node.Nodes[i] as DRARINIX.MelveTor.DRARINIXTreeNode;
                // Container nodes are never hidden themselves; only their non-container
                // descendants are, at any depth.
                if (fileNode.GetNodeType() == UnifiedInterop.NODETYPE.FILENODE)
                {
                    //Handle the Container node
                    HideChildNodesInModelTree(fileNode);
                    continue;
                }

                //Hide the node - Non Container Node
                fileNode.Visible = false;
            }
        }
        #endregion Static Methods
    }
}
