/*
 * Wraps a drawing sheet's data object as a tree node. Most sheet queries and transformation calls
 * pass straight to the object stored through OriginalDataObject, so that object must be assigned
 * before they are used. Rendering, GL setup and bounding-box work walk the child nodes and mostly
 * act on tessellation face, line and point sets. Each such set is paired with a transformation
 * matrix fetched by index into a short-lived unmanaged buffer. Boxes are first pushed through
 * those matrices into each tessellation data object and then merged upward into the sheet.
 * Deletion clears children first, then detaches this node from its data object, and the last node
 * sharing that object also removes the sheet from its parent drawing.
 */
using System;
using System.Runtime.InteropServices;
using UnifiedInterop;
using DRARINIX.CoreProfileDisplayUtility;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MelveTor.PMI;

namespace DRARINIX.MelveTor
{
    public class DrawingSheetNode : DRARINIXTreeNode, ITreeNode, ITreeNodeInterface, ITreeNodeGLInterface, IDrawingSheet
    {
        /// <summary>
        /// Backing store for OriginalDataObject. Every forwarding member below dereferences it, so
        /// calling them before the property is assigned fails on null. Assigning anything that is
        /// not a DrawingSheetNodeObject through the property leaves this null, because the setter
        /// uses an "as" cast.
        /// </summary>
        private DrawingSheetNodeObject m_OrgSheetNodeObject;
        /// <summary>
        /// View state saved by SetCurrentViewDetails and handed back by GetCurrentViewDetails; it
        /// stays null until the first save.
        /// </summary>
        double[] modelViewMatrix;
        double[] viewportCenter;
        /// <summary>
        /// The scale and radius default to 0 until SetCurrentViewDetails is first called.
        /// </summary>
        double viewScale;
        double sphereRadius;
        public bool bIsPreviouslyviewed = false; 

        public DrawingSheetNode() : base()
            {
            }
        #region ITreeNode
        public string GetName()
        {
            return m_OrgSheetNodeObject.GetName();
        }

        /// <summary>
        /// Writes how many doubles the matrix of the transformed entity at index_in holds. The
        /// render and box methods below use this count to size the unmanaged buffer they pass to
        /// GetTransformedEntitiesAtInternal for the same index.
        /// </summary>
        public unsafe void GetTransformationMatrixSizeAt(int index_in, int* MatrixSize_out)
        {
            m_OrgSheetNodeObject.GetTransformationMatrixSizeAt(index_in, MatrixSize_out);
        }

        public unsafe void GetTransformedEntitiesAt(int index_in, ref ITreeNode TreeNode_out, ref double* TransMat_out)
        {
            m_OrgSheetNodeObject.GetTransformedEntitiesAt(index_in,ref TreeNode_out,ref TransMat_out);
        }



		/// <summary>
        /// This method only gets the treeNodes that are filtered. It does not get any dependent treenodes
        /// This method is used while making entities from node
        /// </summary>
        /// <param name="index_in"></param>
        /// <param name="TreeNode_out"></param>
        /// <param name="TransMat_out"></param>
        public unsafe void GetTransformedEntitiesAtInternal(int index_in, ref ITreeNode TreeNode_out, ref double * TransMat_out)
        {
            m_OrgSheetNodeObject.GetTransformedEntitiesAtInternal(index_in, ref TreeNode_out, ref TransMat_out);
        }
        /// <summary>
        /// Upper bound for the index_in values accepted by the indexed transformation calls; the
        /// loops below run from 0 to this count minus one.
        /// </summary>
        public int GetTransformedEntitiesCount()
        {
            return m_OrgSheetNodeObject.GetTransformedEntitiesCount();
        }

        /// <summary>
        /// Returns whatever text the data object holds for the given property; no conversion
        /// happens here.
        /// </summary>
        public string GetValue(PROPERTY propertyName )
        {
            return m_OrgSheetNodeObject.GetValue(propertyName);
        }
        /// <summary>
        /// Passes the caller's matrix pointer through unchanged, so the pointer must stay valid for
        /// the duration of the call.
        /// </summary>
        public unsafe void TransformEntity(ITreeNode TreeNode_in, int MatrixSize_in, ref double* TransMat_in)
        {
            m_OrgSheetNodeObject.TransformEntity(TreeNode_in, MatrixSize_in, ref TransMat_in);
        }
        #endregion

        #region IDrawingSheet
        /// <summary>
        /// Sets the width of the Sheet.
        /// </summary>
        /// <param name="width">Width in inches</param>
        public void SetWidth(double width)
        {
            m_OrgSheetNodeObject.SetWidth(width);
        }

        /// <summary>
        /// Sets the height of the Sheet.
        /// </summary>
        /// <param name="height">Height in inches</param>
        public void SetHeight(double height)
        {
            m_OrgSheetNodeObject.SetHeight(height);
        }

        /// <summary>
        /// This method is used to set current Sheet as active in a 2D drawing
        /// </summary>
        public void SetActive()
        {
            m_OrgSheetNodeObject.SetActive();
        }

        /// <summary>
        /// This method is used to check if current sheet is active or not in a 2D drawing
        /// </summary>
        /// <returns></returns>
        public short IsActive()
        {
            return m_OrgSheetNodeObject.IsActive();
        }

        /// <summary>
        /// This method is used to get width of sheet in inches
        /// </summary>
        /// <returns></returns>
        public double GetWidth()
        {
            return m_OrgSheetNodeObject.GetWidth();
        }
        
        /// <summary>
        /// This method is used to get height of the sheet in inches
        /// </summary>
        /// <returns></returns>
        public double GetHeight()
        {
            return m_OrgSheetNodeObject.GetHeight();
        }
        #endregion

        /// <summary>
        /// Releases GL data only for direct children whose type is DRAWING_TEXT_DATA. Deeper levels
        /// and other child types are not visited.
        /// </summary>
        public void DeleteDrawingTextData()
        {
            for (int i = 0; i < Nodes.Count; i++)
            {
                if ((this.Nodes[i] as DRARINIXTreeNode).GetNodeType() == NODETYPE.DRAWING_TEXT_DATA)
                {
                    DRARINIXTreeNode node = this.Nodes[i] as DRARINIXTreeNode;
                    if (node != null)
                        node.DeleteGLData();
                }
            }

        }
        /// <summary>
        /// Records the view used for this sheet so it can be restored later through
        /// GetCurrentViewDetails.
        /// </summary>
        public void SetCurrentViewDetails(double[] viewMatrix, double[] center, double scale, double sphereRadius_in)
        {
            if (modelViewMatrix == null)
                 modelViewMatrix = new double[16];

            if (viewportCenter == null)
                viewportCenter = new double[3];

            // The caller's arrays are kept by reference, not copied, so later edits the caller
            // makes to them are seen through GetCurrentViewDetails.
            modelViewMatrix = viewMatrix;
            viewportCenter = center;
            viewScale = scale;
            sphereRadius = sphereRadius_in;
        }
        /// <summary>
        /// Returns the very array objects stored by SetCurrentViewDetails. Before any save, both
        /// arrays come back null and both numbers come back 0.
        /// </summary>
        public void GetCurrentViewDetails(out double[] viewMatrix, out double[] center, out double scale,out double sphereRadius_out)
        {
            viewMatrix = modelViewMatrix;
            center = viewportCenter;
            scale = viewScale;
            sphereRadius_out = sphereRadius;
        }
        /// <summary>
        /// Tears down children first, then this node's link to its data object, so no child still
        /// points at sheet data that is already gone.
        /// </summary>
        public void DeleteNodeData()
        {
            for (int i = 0; i < Nodes.Count; i++)
            {
                // Only children that still hold a data object are asked to delete; children
                // already cleared are skipped.
                if ((this.Nodes[i] as ITreeNodeInterface).OriginalDataObject != null)
                    (this.Nodes[i] as ITreeNodeInterface).DeleteNodeData();
            }

            if (this.OriginalDataObject != null)
            {
                (OriginalDataObject as DrawingSheetNodeObject).TreeNodes.Remove(this);
                // Several tree nodes can share one DrawingSheetNodeObject, since this node has
                // just removed itself from that object's TreeNodes. Only when the list is now
                // empty does the sheet leave its parent collection and the object's data get
                // deleted.
                if ((OriginalDataObject as DrawingSheetNodeObject).TreeNodes.Count == 0)
                {
                    // Runs before DeleteNodeObjectData and before OriginalDataObject is cleared,
                    // because RemoveSheetInParentCollection reads OriginalDataObject to find the
                    // sheet to remove.
                    RemoveSheetInParentCollection();
                    (this.OriginalDataObject as DrawingSheetNodeObject).DeleteNodeObjectData();
                }
                // Clearing the link makes a second DeleteNodeData call skip the whole block, and
                // the parent's loop sees this child as already cleared.
                OriginalDataObject = null;
            }
        }

        /// <summary>
        /// Draws each direct child by its node type. Text data and reference points use Draw, and
        /// the PMI kinds use ReDraw. Any type not listed, including tessellation sets, is not drawn
        /// here. A child that fails its type cast is skipped.
        /// </summary>
        public void DrawDisplayNodes()
        {
            for (int i = 0; i < Nodes.Count; i++)
            {
                DRARINIXTreeNode node = this.Nodes[i] as DRARINIXTreeNode;
                NODETYPE type = node.GetNodeType();
                switch (type)
                {
                    case NODETYPE.DRAWING_TEXT_DATA:
                        IDisplayTreeNode drAnTeNode = node as IDisplayTreeNode;
                        if (drAnTeNode != null)
                            drAnTeNode.Draw();
                        break;
                    case NODETYPE.PMI_NOTE:
                        PMINote pminoteNode = node as PMINote;
                        if (pminoteNode != null)
                            pminoteNode.ReDraw();
                        break;
                    case NODETYPE.PMI_GENERIC_NONSEMANTIC_ENTITY:
                        PMIGenericNonSemanticEntity pmimetagNode = node as PMIGenericNonSemanticEntity;
                        if (pmimetagNode != null)
                            pmimetagNode.ReDraw();
                        break;
                    case NODETYPE.PMI_DATUM_FEATURE:
                        PMIDatumFeature pmiDatumFeature = node as PMIDatumFeature;
                        if (pmiDatumFeature != null)
                            pmiDatumFeature.ReDraw();
                        break;
                    case NODETYPE.PMI_DATUM_TARGET:
                        PMIDatumTarget pmiDatumTarget = node as PMIDatumTarget;
                        if (pmiDatumTarget != null)
                            pmiDatumTarget.ReDraw();
                        break;
                    case NODETYPE.PMI_ROUGHNESS_SYMBOL:
                        PMIRoughnessSymbol pmiRoughnessSymbol = node as PMIRoughnessSymbol;
                        if (pmiRoughnessSymbol != null)
                            pmiRoughnessSymbol.ReDraw();
                        break;
                    case NODETYPE.REFERENCEENTITY_POINT:
                        ReferencePointNode referencePointNode = node as ReferencePointNode;
                        if (referencePointNode != null)
                            referencePointNode.Draw();
                        break;
                    case NODETYPE.PMI:
                        PMIItemNode pmiItemNode = node as PMIItemNode;
                        if (pmiItemNode != null)
                            pmiItemNode.ReDraw();
                        break;
                }
            }
        }

        /// <summary>
        /// The child count is read once into i before the loop. Only tessellation sets and text
        /// data children release their GL data; other child types keep theirs.
        /// </summary>
        public override void DeleteGLData()
        {
            for (int i = this.Nodes.Count, j = 0; j < i; j++)
            {
                DRARINIXTreeNode node = this.Nodes[j] as DRARINIXTreeNode;
                NODETYPE type = node.GetNodeType();
                if (type == NODETYPE.TESSELATION_FACESET || type == NODETYPE.TESSELATION_LINESET || type == NODETYPE.TESSELATION_POINTSET
                    || type == NODETYPE.DRAWING_TEXT_DATA)
                    node.DeleteGLData();
            }

        }


        /// <summary>
        /// Does nothing unless the parent is a DrawingItemNode that still has a data object. Its
        /// EsDataObject identifies the collection the sheet is removed from.
        /// </summary>
        private void RemoveSheetInParentCollection()
        {
            DrawingItemNode parent = this.Parent as DrawingItemNode;
            if (parent != null && parent.OriginalDataObject != null)
            {
                EsDataObject esDataObject = parent.GetEsDataObject();
                (OriginalDataObject as DrawingSheetNodeObject).RemoveSheetDataNode(esDataObject);
            }
        }

        /// <summary>
        /// Transformed bounding boxes are written into the tessellation data objects first. Then
        /// each child builds its display item, and the sheet's own box is grown by every child's
        /// box in child order.
        /// </summary>
        public void CreateDisplayItem()
        {
            DisplayBBoxComputationAlone();
            for (int i = 0; i < Nodes.Count; i++)
            {
                (this.Nodes[i] as ITreeNodeInterface).CreateDisplayItem();
                Box3D ibox = (this.Nodes[i] as ITreeNodeInterface).GetNodeBoundingBox();
                UpdateBoundingBox(ibox);
            }
        }

        /// <summary>
        /// This function take care of computing Bounding Box of the tesselation Item by considering the transformation matrix of the item.
        /// </summary>
        public unsafe void DisplayBBoxComputationAlone()
        {

            // One pass per transformed entity. For each index, the matrix size is fetched, a
            // buffer of that many doubles is allocated, the entity and matrix are read into it,
            // the buffer is used, and then it is freed.
            int count = GetTransformedEntitiesCount();
            for (int i = 0; i < count; ++i)
            {
                ITreeNode pTreeNode = null;
                double* transMatrix=null;
                int matrixSize = 0;
                GetTransformationMatrixSizeAt(i, &matrixSize);
                // Unmanaged memory sized from matrixSize, such as 16 doubles, which is 128 bytes.
                // It is freed at the end of the same iteration, so nothing outlives the loop body.
                IntPtr allocMatrix = Marshal.AllocHGlobal(sizeof(double) * matrixSize);
                transMatrix = (double*)allocMatrix;
                GetTransformedEntitiesAtInternal(i, ref pTreeNode, ref transMatrix);
                if (pTreeNode != null)
                {
                    NODETYPE type = pTreeNode.GetNodeType();
                    if (type == NODETYPE.TESSELATION_FACESET || type == NODETYPE.TESSELATION_LINESET || type == NODETYPE.TESSELATION_POINTSET)
                    {
                        // Reads the first 16 values row by row into a 4x4 array, so index 3 lands
                        // at row 0, column 3. This assumes the entity's matrix holds at least 16
                        // doubles.
                        double[,] transformMatrix = new double[4, 4] {
                        {  transMatrix[0],transMatrix[1], transMatrix[2], transMatrix[3]   },
                        {  transMatrix[4],transMatrix[5], transMatrix[6], transMatrix[7]    },
                        {  transMatrix[8],transMatrix[9], transMatrix[10], transMatrix[11] },
                        {  transMatrix[12],transMatrix[13], transMatrix[14], transMatrix[15] }
                     };
                        (pTreeNode as TesselationItemNode).TransformBoundingBox(transformMatrix);
                        // After TransformBoundingBox, the node's box reflects the transformed
                        // geometry. That box is what gets copied into the data object below.
                        Box3D itemBox = (pTreeNode as ITreeNodeInterface).GetNodeBoundingBox( );

                        // Box3D uses lowercase fields and BoundingBox uses properties, so the six
                        // extents are copied one by one before being stored with the false flag.
                        BoundingBox bbox = new BoundingBox();
                        bbox.XMax = itemBox.xmax; bbox.XMin = itemBox.xmin; bbox.YMax = itemBox.ymax;
                        bbox.YMin = itemBox.ymin; bbox.ZMax = itemBox.zmax; bbox.ZMin = itemBox.zmin;
                        (((pTreeNode as TesselationItemNode).OriginalDataObject) as TesselationItemObject).SetBoundingBox(bbox, false);
                    }
                }
                // Freed for every index, including entities that are null or not tessellation
                // sets.
                Marshal.FreeHGlobal(allocMatrix);
            }
        }

        public ESDATATYPE GetEsDataType()
        {
            return ESDATATYPE.DrawingSheet;
        }

        public NODETYPE GetNodeType()
        {
            return NODETYPE.DRAWING_SHEET;
        }

        /// <summary>
        /// The getter exposes the sheet object typed as the general base. The setter accepts only
        /// DrawingSheetNodeObject values; other values become null.
        /// </summary>
        public DRARINIXItemObjects OriginalDataObject
        {
            get
            {
                return m_OrgSheetNodeObject;
            }

            set
            {
                m_OrgSheetNodeObject = value as DrawingSheetNodeObject;
            }
        }

        /// <summary>
        /// This function computres the Bounding Box of the sheet by iterating through all its childs and getting the bounding box of each
        /// child node.
        /// </summary>
        /// <returns></returns>
        public Box3D ComputeBoundingBox()
        {
            // Merges the boxes of tessellation and text-data children, and recurses into nested
            // sheets. Children of other types contribute nothing and are skipped by the default
            // case.
            Box3D BInstance = new Box3D();

            for (int i = 0; i < Nodes.Count; i++)
            {
                Box3D BChildInst = new Box3D();
                NODETYPE type = (this.Nodes[i] as ITreeNodeInterface).GetNodeType();
                switch (type)
                {

                    case NODETYPE.TESSELATION_FACESET:
                    case NODETYPE.TESSELATION_LINESET:
                    case NODETYPE.TESSELATION_POINTSET:
                        BChildInst = (this.Nodes[i] as ITreeNodeInterface).GetNodeBoundingBox();
                        break;
                    case NODETYPE.DRAWING_SHEET:
                        BChildInst = (this.Nodes[i] as DrawingSheetNode).ComputeBoundingBox();
                        break;
                    case NODETYPE.DRAWING_TEXT_DATA:
                        BChildInst = (this.Nodes[i] as ITreeNodeInterface).GetNodeBoundingBox();
                        break;
                    default:
                        break;
                }
                // Update BoundingBox of the instance with respect to the child boundingbox
                if (!BChildInst.IsEmpty)
                {
                    // The first non-empty child box is copied directly, so the starting extents of
                    // the fresh Box3D never enter the union. Each later non-empty box is merged
                    // with UpDateComputedBoundingBox.
                    if (BInstance.IsEmpty)
                    {
                        BInstance.xmin = BChildInst.xmin;
                        BInstance.xmax = BChildInst.xmax;
                        BInstance.ymin = BChildInst.ymin;
                        BInstance.ymax = BChildInst.ymax;
                        BInstance.zmin = BChildInst.zmin;
                        BInstance.zmax = BChildInst.zmax;
                    }
                    else
                    {
                        UpDateComputedBoundingBox(BChildInst, ref BInstance);
                    }
                }
            }
            // Returns an empty box when the sheet has no child with a non-empty box.
            return BInstance;
        }

        /// <summary>
        /// Widens ComputedBoundingBox so it encloses ItemBoundingBox on each axis. For example, x
        /// [0,5] merged with item x [-2,3] becomes [-2,5], and y [1,4] with item y [2,6] becomes
        /// [1,6].
        /// </summary>
        private void UpDateComputedBoundingBox(Box3D ItemBoundingBox, ref Box3D ComputedBoundingBox)
        {
            if (ItemBoundingBox.xmin < ComputedBoundingBox.xmin)
            {
                ComputedBoundingBox.xmin = ItemBoundingBox.xmin;
            }

            if (ItemBoundingBox.ymin < ComputedBoundingBox.ymin)
            {
                ComputedBoundingBox.ymin = ItemBoundingBox.ymin;
            }

            if (ItemBoundingBox.zmin < ComputedBoundingBox.zmin)
            {
                ComputedBoundingBox.zmin = ItemBoundingBox.zmin;
            }
            if (ItemBoundingBox.xmax > ComputedBoundingBox.xmax)
            {
                ComputedBoundingBox.xmax = ItemBoundingBox.xmax;
            }

            if (ItemBoundingBox.ymax > ComputedBoundingBox.ymax)
            {
                ComputedBoundingBox.ymax = ItemBoundingBox.ymax;
            }

            if (ItemBoundingBox.zmax > ComputedBoundingBox.zmax)
            {
                ComputedBoundingBox.zmax = ItemBoundingBox.zmax;
            }

        }
        /// <summary>
        /// Renders the tessellation items of the sheet, applying the matching transformation where one exists.
        /// </summary>
        /// <param name="nEntityType"></param>
        /// <param name="bPushNodeID"></param>
        public unsafe bool RenderNode(ENTITYTYPE nEntityType, float[] InstanceColor, bool bPushNodeID, bool bRenderTranspEnt )
        {

            // A sheet that is not to be rendered, or whose parent file is excluded, reports true
            // without drawing anything.
            if (!this.ConsiderForRender)
                return true;

            if (this.Parent != null && (this.Parent as FileItemNode).ExcludedState)
                return true;
            // Becomes true once any tessellation child renders successfully, whether through a
            // matching transformation or directly.
            bool bRetVal = false;

            // Fetched once and reused for every child, since the transformed entity list does not
            // change inside this method.
            int nTransformCount = GetTransformedEntitiesCount();

            for (int p = 0; p < this.Nodes.Count; p++)
            {
                NODETYPE type = (this.Nodes[p] as DRARINIXTreeNode).GetNodeType();
                if(type == NODETYPE.TESSELATION_FACESET ||  type == NODETYPE.TESSELATION_LINESET || type == NODETYPE.TESSELATION_POINTSET )
                {
                    bool bRenderedSubEntity = false;

                    //Find the transformation related the currenly processed tesselation item 
                    string nodeEsId = ((this.Nodes[p] as TesselationItemNode).OriginalDataObject as TesselationItemObject).GetEsId();

                    // Scans the transformed entities for the first tessellation entity whose EsId
                    // equals the child's. Each probe allocates and fills its own matrix buffer.
                    for (int i = 0; i < nTransformCount; i++)
                    {
                        ITreeNode pTreeNode = null;
                        double* transVec2 = null;
                        int         matrixSize = 0;
                        GetTransformationMatrixSizeAt(i, &matrixSize);
                        IntPtr allocVec = Marshal.AllocHGlobal(sizeof(double) * matrixSize);
                        transVec2 = (double*)allocVec;
                        GetTransformedEntitiesAtInternal(i, ref pTreeNode, ref transVec2);

                        if (pTreeNode != null)
                        {
                            NODETYPE type2 = pTreeNode.GetNodeType();
                            if (type2 == NODETYPE.TESSELATION_FACESET || type2 == NODETYPE.TESSELATION_LINESET || type2 == NODETYPE.TESSELATION_POINTSET)
                            {
                                string nodeToRenderEsId = ((pTreeNode as TesselationItemNode).OriginalDataObject as TesselationItemObject).GetEsId();

                                // Equal ids mean this transformation belongs to the child, so the
                                // child is drawn through the matrix. The scan then stops at the
                                // first match.
                                if (String.Compare(nodeEsId, nodeToRenderEsId) == 0)
                                {
                                    //Indicate that there is a node and a corresponding transformation when it comes to render
                                    bRenderedSubEntity = true;
                                        bool bRendered = RenderTransformedEntity(nEntityType, InstanceColor, bPushNodeID, pTreeNode, transVec2);
                                        // The buffer is freed here because both the failure break
                                        // and the success break leave the loop before the free at
                                        // the bottom runs. Each iteration therefore frees exactly
                                        // once.
                                        Marshal.FreeHGlobal(allocVec);
                                        // A failed transformed render still counts as handled. The
                                        // child is not drawn again untransformed, and bRetVal
                                        // keeps its previous value.
                                        if (bRendered == false)
                                            break;
                                        bRetVal = true;
                                    break;
                                }
                            }
                        }
                        // Reached only for entities that did not match, freeing this probe's
                        // buffer.
                        Marshal.FreeHGlobal(allocVec);
                    }
                    // No matching transformation was found, so the child renders itself. Node ID
                    // pushing is always forced on for this direct render.
                    if (bRenderedSubEntity == false)
                    {
                        //This node does not have any transformation then process it receuresively as it needs to be rendered
                        if ((this.Nodes[p] as ITreeNodeInterface).RenderNode(nEntityType, InstanceColor, true, bRenderTranspEnt) == true)
                            bRetVal = true;
                    }
                }
            }
            return bRetVal;
        }

        /// <summary>
        /// The transformation matrix is then used by respective items to create a transformation matrix which shall be used for rendering the object.
        /// to use this function we need to allocate 16 double pointer for transformations.
        /// </summary>
        public unsafe bool RenderTransformedEntites(ENTITYTYPE nEntityType, float[] InstanceColor, bool bPushNodeID)
        {
            // Renders every transformed entity whatever its position among the children.
            // RenderTransformedEntity casts each one to TesselationItemNode.
            bool bRetVal = false;
            //This function is used to enumerate the transformed entitied. In enumarating the transformed entities. 
            //The outer loop should get count of the transofrmed entitied. In inner loop it should call the Transformed Entities accordingly.
            int nTransformCount = GetTransformedEntitiesCount();
            for (int i = 0; i < nTransformCount; i++)
            {
                ITreeNode pTreeNode = null;
                double* transVec2 = null;
                int     matrixSize = 0;
                GetTransformationMatrixSizeAt(i, &matrixSize);
                IntPtr allocVec = Marshal.AllocHGlobal(sizeof(double) * matrixSize);
                transVec2 = (double*)allocVec;
                GetTransformedEntitiesAtInternal(i, ref pTreeNode, ref transVec2);
                // Overwritten on each pass, so the result reflects only the last index. A null
                // entity there gives false, and a zero count leaves false.
                bRetVal = pTreeNode != null && RenderTransformedEntity(nEntityType, InstanceColor, bPushNodeID, pTreeNode, transVec2);
                Marshal.FreeHGlobal(allocVec);
            }
            return bRetVal;
        }

        public unsafe bool RenderTransformedEntity(ENTITYTYPE nEntityType, float[] InstanceColor, bool bPushNodeID, ITreeNode treeNode, double* transMatrix)
        {
            bool bRetVal = false;
            // Takes the pointer's first 16 doubles as a row-major 4x4 matrix.
            double[,] mat = new double[4, 4] { 
                   { *transMatrix, transMatrix[1], transMatrix[2], transMatrix[3]  },
                 {  transMatrix[4],transMatrix[5],transMatrix[6],transMatrix[7]  },
                 {  transMatrix[8],transMatrix[9],transMatrix[10],transMatrix[11]  },
                 {  transMatrix[12],transMatrix[13],transMatrix[14], transMatrix[15]}   };

            // Written column by column. With j as the column and l as the row, the output holds
            // transMatrix 0, 4, 8, 12, then 1, 5, 9, 13, and so on, which is the transpose of the
            // input order. For example, input index 3 ends at output index 12.
            double[] m_matrix = new double[16];
            int k = 0;
            for (int j = 0; j < 4; j++)
            {
                for (int l = 0; l < 4; l++)
                {
                    m_matrix[k++] = mat[l, j];
                }
            }

            // The tree node must be a TesselationItemNode. The reordered 16 values are passed as
            // its rendering matrix.
            if ((treeNode as TesselationItemNode).RenderNodeNew(nEntityType, InstanceColor, bPushNodeID, m_matrix) == true)
                bRetVal = true;

            return bRetVal;
        }

        /// <summary>
        /// Reports the sheet entity type for any ID; nEntityType is not read.
        /// </summary>
        public ENTITYTYPE GetEntityType(int nEntityID)
        {
            return ENTITYTYPE.DRAWING_SHEET;
        }

        /// <summary>
        /// Does nothing for a sheet, so the caller's box keeps the value it had.
        /// </summary>
        public void GetNodeBoundingBoxWithoutWire(ref Box3D BBoxWithoutWire)
        {
        }

        public void ProcessExclude()
        {

        }

        public void ProcessInclude()
        {

        }

        internal string GetSheetID()
        {
            return m_OrgSheetNodeObject.GetSheetID();
        }

        /// <summary>
        /// Forwards VAO setup to each child while reporting progress as the child index out of the
        /// child count. The result is true if any child returned true, and it stays true once set.
        /// </summary>
        public bool AddVaosToRenderer(DRARINIXProgress progress, ref CCEGLRenderData glDataTable)
        {
            bool bRetVal = false;

            for (int i = 0; i < Nodes.Count; i++)
            {
                if(progress != null)
                    progress.CustomizeStatusMessage("Preparing for display", i, Nodes.Count);

                bool tempRetVal = false;

                DRARINIXTreeNode treeNode = Nodes[i] as DRARINIXTreeNode;
                // A child without a data object is skipped, and children after it are still
                // prepared. The final progress message is still sent.
                if (treeNode.OriginalDataObject == null)
                    continue;

                tempRetVal = (treeNode as ITreeNodeInterface).AddVaosToRenderer(progress,ref glDataTable);
                if (bRetVal == false)
                    bRetVal = tempRetVal;
            }
            // Sends a final count out of count message, so progress ends complete even when the
            // last children were skipped.
            if(progress != null)
                progress.CustomizeStatusMessage("Preparing for display", Nodes.Count, Nodes.Count);

            return bRetVal;
        }

        /// <summary>
        /// Returns true at once when the parent file is excluded. Otherwise only tessellation
        /// children are processed, and the result starts true and turns false once any child's
        /// CreateGLData returns true.
        /// </summary>
        public bool CreateGLData(DRARINIXProgress progress, System.Collections.Generic.Dictionary<DRARINIX.EnSuiteUIUtility.ShaderProgramCategory, DRARINIX.EnSuiteUIUtility.ICCEShader> shaderList, DRARINIX.EnSuiteUIUtility.ICCEShader activeShader, ref CCEGLRenderData glDataTable, float[] InstanceColor)
        {
            if (this.Parent != null && (this.Parent as FileItemNode).ExcludedState)
                return true;

            bool bRetVal = true;
            for (int p = 0; p < this.Nodes.Count; p++)
            {
                NODETYPE type = (this.Nodes[p] as DRARINIXTreeNode).GetNodeType();
                if (type == NODETYPE.TESSELATION_FACESET || type == NODETYPE.TESSELATION_LINESET || type == NODETYPE.TESSELATION_POINTSET)
                {
                    if ((this.Nodes[p] as ITreeNodeInterface).CreateGLData(progress, shaderList, activeShader, ref glDataTable, InstanceColor) == true)
                        bRetVal = false;
                }
            }
            return bRetVal;
        }

        /// <summary>
        /// Follows the same pattern as CreateGLData. It also returns true at once when the sheet is
        /// not to be rendered, and it processes only tessellation children.
        /// </summary>
        public bool SetInstanceGLData(DRARINIXProgress progress, System.Collections.Generic.Dictionary<DRARINIX.EnSuiteUIUtility.ShaderProgramCategory, DRARINIX.EnSuiteUIUtility.ICCEShader> shaderList, DRARINIX.EnSuiteUIUtility.ICCEShader activeShader, ref CCEGLRenderData glDataTable, float[] InstanceColor)
        {
            if (ConsiderForRender == false)
                return true;

            if (this.Parent != null && (this.Parent as FileItemNode).ExcludedState)
                return true;

            bool bRetVal = true;
            for (int p = 0; p < this.Nodes.Count; p++)
            {
                NODETYPE type = (this.Nodes[p] as DRARINIXTreeNode).GetNodeType();
                int nTransformCount = GetTransformedEntitiesCount();
                if (type == NODETYPE.TESSELATION_FACESET || type == NODETYPE.TESSELATION_LINESET || type == NODETYPE.TESSELATION_POINTSET)
                {
                    if ((this.Nodes[p] as ITreeNodeInterface).SetInstanceGLData(progress, shaderList, activeShader, ref glDataTable, InstanceColor) == true)
                        bRetVal = false;
                }
            }
            return bRetVal;
        }

        #region IDrawingSheet
        /// <summary>
        /// Ignores the given path and does not read the pointer.
        /// </summary>
        public unsafe void SetImage(sbyte* PreviewImagePath_in)
        {
        }
        #endregion

        #region IDrawingSheetNode
        /// <summary>
        /// Returns null when the parent is not a DrawingItemNode, and an empty string when the
        /// sheet has no image name. Otherwise it returns the file item folder, the variant folder
        /// and the image name joined by backslashes, as in folder\variant\image.
        /// </summary>
        public string GetImage()
        {
            string imageName = string.Empty;
            string fullPathName = string.Empty;

            DrawingItemNode driItemNode = this.Parent as DrawingItemNode;
            if (driItemNode != null)
            {

                EsDataObject esDat = driItemNode.GetEsDataObject();
                imageName = (OriginalDataObject as DrawingSheetNodeObject).GetImageName();
                if (imageName != string.Empty)
                {
                    fullPathName = esDat.GetFileItemObjectFolderPath() + @"\" + esDat.GetVariantFolderName() + @"\" + imageName;
                }
                return fullPathName;
            }
            return null;

        }
        #endregion

        public DrawingDataSource GetDrawingDataSource()
        {
            return m_OrgSheetNodeObject.GetDrawingDataSource();
        }

        #region Explicit Interfaces Declarations IndrawingSheet
        /// <summary>
        /// This method declares explicit interface declaration of ITreeNode
        /// </summary>
        unsafe void ITreeNode.AddMetaProperty(sbyte* Property_in, sbyte* Value_in, UnifiedInterop.UNITS ValueUnits_in, VALUE_TYPE ValueType)
        {
            // Forwards to the member of the same name reachable on this class, so ITreeNode
            // callers get the same behavior as direct callers.
            AddMetaProperty(Property_in, Value_in, ValueUnits_in, ValueType);
        }

        /// <summary>
        /// This method declares explicit interface declaration of ITreeNode
        /// </summary>
        unsafe void ITreeNode.AddInternalProperty(PROPERTY Property_in, sbyte* Value_in, UnifiedInterop.UNITS ValueUnits_in, VALUE_TYPE ValueType)
        {
            // Forwards unchanged, with the property, value, units and value type passed through as
            // given.
            AddInternalProperty(Property_in, Value_in,ValueUnits_in, ValueType);
        }

        /// <summary>
        /// This method declares explicit interface declaration of ITreeNode
        /// </summary>
        unsafe void ITreeNode.SetSourceID(sbyte* SourceID_in)
        {
            // Forwards the raw source ID pointer unchanged.
            SetSourceID(SourceID_in);
        }
        unsafe void IDrawingSheet.TransformEntity(ITreeNode TreeNode_in, int MatrixSize_in, ref double* TransMat_in)
        {
            // Reaches the public TransformEntity, which passes the call on to the sheet data
            // object.
            TransformEntity(TreeNode_in, MatrixSize_in, ref TransMat_in);
        }

        unsafe void IDrawingSheet.GetTransformationMatrixSizeAt(int index_in, int* MatrixSize_out)
        {
            // Reaches the public method, so the size still comes from the sheet data object.
            GetTransformationMatrixSizeAt( index_in, MatrixSize_out);
        }

        /// <summary>
        /// This method declares explicit interface declaration of IDrawingSheet
        /// </summary>
        unsafe void IDrawingSheet.SetImage(sbyte* PreviewImagePath_in)
        {
            // Reaches the empty SetImage, so calls through IDrawingSheet also leave the sheet
            // unchanged.
            SetImage(PreviewImagePath_in);
        }
        #endregion

    }
}
