/*
 * Represents one file item (a part, assembly or drawing) in the product-structure tree. It ties
 * that item to a backing FileItemObject, which several tree nodes may share, and to a per-file
 * EsDataObject, a DesignVariant and an esComponent XML element held in the parent's component
 * document. Exclude and blank flags, the local transformation text and instance properties live in
 * that XML element. Cumulative matrices, bounding boxes, tree images and render colours are
 * derived by recursive walks over the child nodes, and cumulative matrices must be computed parent
 * first because each child multiplies its parent's cached result by its own local matrix. The root
 * node keeps state for the whole tree: a cached transparency answer and the progress index used
 * while graphics data is built. The class can also copy a subtree into another exchange, either
 * converting entities to tessellation or copying them as geometry.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;
using System.Drawing;
using Infragistics.Win.UltraWinTree;
using DRARINIX.EnSuiteUIUtility;
using System.IO;
using DRARINIX.DisplayUtility;
using UnifiedInterop;
using System.Runtime.InteropServices;
using DRARINIX.MelveTor.PMI;
using DRARINIX.MathUtil;
using System.Collections.Specialized;
using DRARINIX.MelveTor;
using DRARINIX.MelveTor.Properties;
using DRARINIX.CoreProfileDisplayUtility;
using ENTITYTYPE = DRARINIX.EnSuiteUIUtility.ENTITYTYPE;

namespace DRARINIX.MelveTor
{
    public class FileItemNode : DRARINIXTreeNode, IFileItemNode, ITreeNode, ITreeNodeInterface, ITreeNodeGLInterface, ITreeNode1, IInstanceItemNode
    {
        /// <summary>
        /// Backing object shared by every tree node listed in its TreeNodes, for example the copy
        /// made by the copy constructor and its source. Most members forward to it without a null
        /// check, so they expect it to be set; the name constructor leaves it null until
        /// OriginalDataObject is assigned.
        /// </summary>
        private FileItemObject m_OrginalFileItemObject;
        /// <summary>
        /// Per-file data object that supplies component IDs, the component and detail XML
        /// documents, the override collection and the folder paths used for preview images. The
        /// copy constructor hands the same instance to the copy, which is why DeleteNodeData counts
        /// its users before clearing it.
        /// </summary>
        protected EsDataObject esDataObject;
        /// <summary>
        /// Design variant shown by this node. Its FileNodes list records the nodes that use it, and
        /// readers such as UpdateNodeImages and GetMaterialProperty use it without a null check.
        /// </summary>
        private DesignVariant variantObject;
        /// <summary>
        /// The setter ignores its value and the getter returns a single space, so GetInstanceName
        /// reports the same text for every file item.
        /// </summary>
        public string INSTANCENAME
        {
            set { }
            get
            {
                return " ";
            }
        }
        /// <summary>
        /// Zero greys the tree text; any other value, including the -1 set by the name constructor,
        /// shows it black. HasTransparentEntities and DrawTransparentElements also test this value
        /// to skip hidden subtrees.
        /// </summary>
        public override short ISVISIBILE
        {
            set { sIsVisible = value;
                if (sIsVisible == 0)
                {
                    Override.NodeAppearance.ForeColor = Color.DarkGray;
                }
                else
                {
                    Override.NodeAppearance.ForeColor = Color.Black; 
                }
            }
            get { return sIsVisible; }
        }
        /// <summary>
        /// Set through SetTransformOverrideFlag. While it is true, LocalTransformMatrix and
        /// GetTransformation_Cum build their result from m_OverriddenTransMatrix instead of the
        /// stored matrices.
        /// </summary>
        private bool bHasTransformOverride = false;
        /// <summary>
        /// The setter writes to the backing object without a null check, while the getter reports
        /// false when there is none. Tree images, colour resolution, transparency checks and the
        /// include pass all branch on this value.
        /// </summary>
        public bool IsAssembly
        {
            set { m_OrginalFileItemObject.SetIsAssembly(value); }
            get
            {
                if (this.m_OrginalFileItemObject == null)
                    return false;
                return this.m_OrginalFileItemObject.GetIsAssembly();
            }
        }
        /// <summary>
        /// An excluded node always counts as processed; otherwise only an unblanked node (blank
        /// state 0) does.
        /// </summary>
        public bool IsNodeProcessed
        {
            get 
            {
                if (!ExcludedState)
                    return (ISBLANK == 0);
                return true;
            }
        }
        /// <summary>
        /// Writing the flag updates the XML first, then the blank state, then the tree, and does
        /// nothing when the value already matches the node's own XML flag.
        /// </summary>
        public bool ExcludedState
        {
            set 
            {
                // Compares with the node's own XML flag, not the inherited state, so a node
                // excluded only through an ancestor can still be set here.
                bool curState = GetNodeExcludeStatus();
                // Returning early stops the XML write, the blank update and the propagation to
                // other instances from repeating when the value is already stored.
                if (value == curState)
                    return;

                // The XML is written before the tree pass because ProcessInclude returns at once
                // while ExcludedState still reads true; with the flag already false, the include
                // pass can reach the children. A node under an excluded ancestor still stops
                // there, because the getter also checks ancestors.
                UpdateExcludeStatusInXML(value);
                if (value)
                {
                    // Excluding also marks the node blanked, and including clears that again, so
                    // the blank flag follows the exclude flag.
                    ISBLANK = -1;
                    ProcessExludedNode();
                }
                else
                {
                    // Clearing the blank state first matters: ProcessInclude checks ISBLANK and
                    // would drop the children instead of including them if it were still -1.
                    ISBLANK = 0;
                    ProcessIncludedNode();
                }
            }
            // A node counts as excluded when its own XML says so or when any file-item ancestor is
            // excluded; the walk stops at the first non-file-item parent.
            get
            {
                if (GetNodeExcludeStatus())
                    return true;
                else
                {
                    // The ancestor test recurses through the parent's own getter, so the whole
                    // chain of file-item parents is checked. For a tree excluded only at the top,
                    // a grandchild reads true after two recursive calls.
                    FileItemNode parentNode = this.Parent as FileItemNode;
                    if (parentNode == null)
                        return false;

                    if (parentNode.ExcludedState == true)
                        return true;
                    return parentNode.ExcludedState;
                }
            }
        }
        /// <summary>
        /// Material name and two parallel property lists, filled by SetMaterial and
        /// AddMaterialProperty and read back by GetMaetrialProperties.
        /// </summary>
        public MaterialInfo m_MaterialInfo;
        /// <summary>
        /// Running progress index for CreateGLData; only the root's copy is advanced and reset,
        /// whichever node is building.
        /// </summary>
        private int iCurrentAsmProgressIndx = 0;
        /// <summary>
        /// Transparency cache read by HasTransparency, where -1 means not yet computed. Only the
        /// root's value is ever used.
        /// </summary>
        private short sHasTransparency = -1;
        /// <summary>
        /// The root caches its answer (-1 unknown, 0 no, 1 yes) because the check walks the whole
        /// tree; other nodes recompute each time.
        /// </summary>
        public bool HasTransparency
        {
            get 
            {
                // On the root the first call walks the whole tree and stores 1 or 0. Later calls
                // return the stored answer until ResetTransparencyStatusFlag sets it back to -1.
                if (this.RootNode == this)
                {
                    bool localHasTrans = false;
                    if (sHasTransparency == -1)
                    {
                        localHasTrans = HasTransparentEntities();
                        sHasTransparency = (short)((localHasTrans == true) ? 1 : 0);
                    }
                    localHasTrans = (sHasTransparency == 1) ? true : false;
                    return localHasTrans;
                }
                else
                {
                    return HasTransparentEntities();
                }
            }
        }
        /// <summary>
        /// Clear the root's cache after anything that can change transparency, or the root keeps
        /// reporting the old answer.
        /// </summary>
        public void ResetTransparencyStatusFlag()
        {
            // Calling this on a non-root node has no effect, since only the root caches the
            // answer.
            if (this.RootNode == this)
            {
                sHasTransparency = -1;
            }
        }
	    /// <summary>
	    /// Cached world matrix (parent cumulative times local), written by
	    /// CreateFileNodeDisplayItem, DisplayBBoxComputationAlone and ComputeCummulativeMatrix.
	    /// Those passes set it only for nodes with a parent, so the root's value has to come in
	    /// through SetTransformation_Cum.
	    /// </summary>
	    private double[,] m_trans_cum;
        /// <summary>
        /// Override transformation held as 16 space-separated numbers. It is read only while
        /// bHasTransformOverride is true and is transposed when parsed.
        /// </summary>
        public string m_OverriddenTransMatrix = string.Empty;
        /// <summary>
        /// Local placement relative to the parent file item. The name constructor sets it to
        /// identity, and the LocalTransformMatrix setter keeps the component XML in step with it.
        /// </summary>
        private double[,] m_localTransformationmatrix = new double[4, 4];
        /// <summary>
        /// This node's esComponent element inside the parent's component document, holding
        /// esComponentID, esTransformation, esBlank, esExclude and esMetaData. It is null for the
        /// root, and several readers of instance properties use it without a null check.
        /// </summary>
        private XmlNode m_ComponentNode = null;
        /// <summary>
        /// Visibility state behind ISVISIBILE; zero means hidden.
        /// </summary>
        private short sIsVisible = 1;
        /// <summary>
        /// A null name leaves the local matrix unset rather than identity.
        /// </summary>
        public FileItemNode(string nodename)
        {
            if (nodename != null)
            {
                InitializeVariables();
                // Assigning through the property also sets the tree text colour; -1 is non-zero,
                // so the text is black.
                ISVISIBILE = -1;
            }
            // The backing object is attached later through OriginalDataObject; until then the
            // members that forward to it cannot be used.
            m_OrginalFileItemObject = null;
        }
        /// <summary>
        /// The copy shares the backing object and data object and registers itself in both the
        /// object's and the variant's node lists.
        /// </summary>
        public FileItemNode(FileItemNode  OrginalFileItemNode)
        {
            if (OrginalFileItemNode != null)
            {
                // The copy shares the backing object rather than cloning it, so a property set
                // through one node is seen through the other.
                m_OrginalFileItemObject = OrginalFileItemNode.m_OrginalFileItemObject;
                double[] transMat = new double[16];
                // The source's stored local matrix, not any override, is copied through a
                // 16-element buffer. This node has no component element yet, so at this point the
                // matrix is kept only in memory.
                OrginalFileItemNode.GetTransformationMatrix(ref transMat);
                SetTransformationMatrix(transMat);
                transMat = null;

                ISVISIBILE = OrginalFileItemNode.ISVISIBILE;
                // Registering here makes TreeNodes.Count exceed one, which is what lets exclusion
                // and inclusion reach every matching instance.
                m_OrginalFileItemObject.TreeNodes.Add(this);

                esDataObject = OrginalFileItemNode.esDataObject;
                variantObject = OrginalFileItemNode.variantObject;
                // The source must have a variant. The copy is added to its FileNodes so the
                // variant lists both nodes.
                variantObject.FileNodes.Add(this);
            }
        }
        
        /// <summary>
        /// Recreates the children of existingNode under this node through the node factory, copying
        /// the component element for file items, then applies exclusion to each new child.
        /// </summary>
        public void CreateInstance(FileItemNode existingNode, MelveTor exchangeObj)
        {
            // New children are appended after any this node already holds, in the same order as
            // existingNode's children.
            for (int i = 0; i < existingNode.Nodes.Count; i++)
            {
                DRARINIXTreeNode newNode = null;
                DRARINIXTreeNode child = existingNode.Nodes[i] as DRARINIXTreeNode;
                // The node factory takes its arguments as an object array holding the source
                // child.
                object[] obObj = new object[1];
                obObj[0] = child;
                NODETYPE nodeType = child.GetNodeType();

                switch (nodeType)
                {
                    case NODETYPE.FILENODE:
                        // File items are created, filled recursively and only then given the
                        // source's component element. During that recursive call the new node has
                        // no component element and no parent yet, so its own children see it as
                        // not excluded; exclusion for the branch is applied below once it is
                        // attached.
                        newNode = ExchangeNodeTypeXML.GetNodeXMLObj().GetExchangeNodeItem(nodeType, obObj);
                        // The component element set on the new node is the source's own XmlNode,
                        // not a clone, so both nodes read and write one set of exclude, blank and
                        // property values and share one TAG.
                        FileItemNode RefFineItem = child as FileItemNode;
                        (newNode as FileItemNode).CreateInstance(RefFineItem, exchangeObj);
                        (newNode as FileItemNode).SetComponentNode(RefFineItem.GetComponentNode());
                        break;
                    case NODETYPE.ENTITYNODE:
                    case NODETYPE.INSTANCE:
                    case NODETYPE.FOLDERNODE:
                    case NODETYPE.PMI:
                    case NODETYPE.PMI_DATUM_FEATURE:
                    case NODETYPE.PMI_DATUM_TARGET:
                    case NODETYPE.PMI_GENERIC_NONSEMANTIC_ENTITY:
                    case NODETYPE.PMI_NOTE:
                    case NODETYPE.PMI_ROUGHNESS_SYMBOL:
                    case NODETYPE.REFERENCEENTITY_COORDSYS:
                    case NODETYPE.REFERENCEENTITY_AXIS:
                    case NODETYPE.REFERENCEENTITY_POINT:
                    case NODETYPE.REFERENCEENTITY_PLANE:
                    case NODETYPE.NODETYPE_NURBS:
                    case NODETYPE.TESSELATION_FACESET:
                    case NODETYPE.TESSELATION_LINESET:
                    case NODETYPE.NODETYPE_IGES:
                    case NODETYPE.NODETYPE_PDB:
                        newNode = ExchangeNodeTypeXML.GetNodeXMLObj().GetExchangeNodeItem(nodeType, obObj);
                        break;
                    // Node types not listed, such as drawing sheets and feature nodes, are skipped
                    // without being copied or checked for exclusion.
                    default:
                        continue;
                }

                obObj = null;
                if (newNode != null)
                {
                    // The node is attached before the exclusion test because a non-file child
                    // reads its exclusion from its parent.
                    this.Nodes.Add(newNode);
                }
                bool excludeNode = false;
                // A file item checks its own component XML and then its ancestors; any other node
                // takes the state of its parent file item, which here is this node.
                if (newNode.GetNodeType() == NODETYPE.FILENODE)
                {
                    if ((newNode as FileItemNode).ExcludedState)
                        excludeNode = true;
                }
                else
                {
                    FileItemNode parentFileNode = newNode.Parent as FileItemNode;
                    if ((parentFileNode != null) && (parentFileNode.ExcludedState))
                        excludeNode = true;
                }
                // ProcessExclude only changes the tree display and recurses into the child's
                // subtree; the XML flags already come from the shared component element.
                if (excludeNode)
                    (newNode as ITreeNodeInterface).ProcessExclude();
            }
        }

        /// <summary>
        /// The root also creates display items for instance nodes, which the per-file pass skips.
        /// </summary>
        public void CreateDisplayItem()
        {
            // File-item display items are built for the whole tree first, so every cumulative
            // matrix exists before instance nodes are handled.
            CreateFileNodeDisplayItem();
            if (this.Parent == null)
                CreateGroupDisplayItem();
        }
        /// <summary>
        /// Walks file items recursively and calls CreateDisplayItem only on INSTANCE children, the
        /// ones UpdateChildDisplayItem leaves out.
        /// </summary>
        private void CreateGroupDisplayItem()
        {
            for (int i = 0; i < this.Nodes.Count; i++)
            {
                FileItemNode nodeInstance = this.Nodes[i] as FileItemNode;
                ITreeNodeInterface child = this.Nodes[i] as ITreeNodeInterface;
                if (child != null)
                {
                    if (nodeInstance != null)
                        nodeInstance.CreateGroupDisplayItem();
                    else if ((this.Nodes[i] as DRARINIXTreeNode).GetNodeType() == NODETYPE.INSTANCE)
                    {
                        child.CreateDisplayItem();
                    }
                }
            }
        }
        /// <summary>
        /// Updates the tree image, computes the cumulative matrix, sets the tree text and then
        /// descends. The parent of any non-root node must be a FileItemNode because of the cast
        /// below.
        /// </summary>
        public void CreateFileNodeDisplayItem()
        {
            UpdateNodeImages();
            // The root has no parent, so its cumulative matrix is left as it was set elsewhere.
            if (this.Parent != null)
            {
                // The cumulative matrix is parent cumulative * local, so parents must be processed
                // before their children; the recursion below keeps that order.
                double[,] parentMatrix = ((FileItemNode)this.Parent).GetTransformation_Cum();
                double[,] localMatrix = null;
                // Uses LocalTransformMatrix, so a transform override is honoured here, unlike the
                // bounding-box and cumulative-matrix walks that read the stored matrix directly.
                Matrix4X4.Product(parentMatrix, LocalTransformMatrix, ref localMatrix);
                // Stores the product; for example a parent at translation (10,0,0) and a local
                // translation of (0,5,0) give a cumulative translation of (10,5,0).
                SetTransformation_Cum(localMatrix);
            }

            string nativeCADName = string.Empty;
            // The native CAD name is used only when the tree-view setting asks for it; an empty or
            // null result falls back to the backing object's node name.
            if (CADSettings.m_CADSettings.TreeViewOnOff.ShowNativeCADName)
            {
                nativeCADName = GetNativeCADName(this);
            }
            if (string.IsNullOrEmpty(nativeCADName))
                nativeCADName = m_OrginalFileItemObject.NODENAME;
            this.Text = nativeCADName;
            // An excluded node keeps its children; a blanked one drops them, and both check in
            // this order.
            if (this.ExcludedState)
                UpdateChildDisplayItem();
            else if (ISBLANK == -1)
            {
                // A blanked node's children are deleted with their data, so they leave the tree
                // and release their matrices.
                ClearChildNodesFromParentandList(this);
            }
            else
                UpdateChildDisplayItem();
        }

        /// <summary>
        /// Non-file children other than instances get CreateDisplayItem here. Instance children are
        /// left for CreateGroupDisplayItem, which runs after all cumulative matrices are set.
        /// </summary>
        private void UpdateChildDisplayItem()
        {
            for (int i = 0; i < this.Nodes.Count; i++)
            {
                FileItemNode nodeInstance = this.Nodes[i] as FileItemNode;
                ITreeNodeInterface child = this.Nodes[i] as ITreeNodeInterface;
                if (child != null)
                {
                    if (nodeInstance != null)
                        nodeInstance.CreateFileNodeDisplayItem();
                    else if ((this.Nodes[i] as DRARINIXTreeNode).GetNodeType() != NODETYPE.INSTANCE)
                    {
                        child.CreateDisplayItem();
                    }
                }
            }
        }
        /// <summary>
        /// Recomputes only the cumulative matrices down the tree and lets every other child run its
        /// own DisplayBBoxComputationAlone. Unlike CreateFileNodeDisplayItem it changes no text,
        /// images or blank handling, and it recurses into all children regardless of exclusion or
        /// blank state.
        /// </summary>
        public void DisplayBBoxComputationAlone()
        {
            if (this.Parent != null)
            {
                double[,] parentMatrix = (this.Parent as FileItemNode).GetTransformation_Cum();
                double[,] localMatrix = null;
                // Reads the stored local matrix directly, so any transform override is ignored for
                // this pass.
                Matrix4X4.Product(parentMatrix, m_localTransformationmatrix, ref localMatrix);
                SetTransformation_Cum(localMatrix);
            }
            for (int i = 0; i < this.Nodes.Count; i++)
            {
                FileItemNode nodeInstance = this.Nodes[i] as FileItemNode;
                ITreeNodeInterface child = this.Nodes[i] as ITreeNodeInterface;
                if (child != null)
                {
                    if (nodeInstance != null)
                        nodeInstance.DisplayBBoxComputationAlone();
                    else
                    {
                        child.DisplayBBoxComputationAlone();
                    }
                }
            }
        }
        /// <summary>
        /// Recurses first so grandchildren release data before their parent, then empties the child
        /// list.
        /// </summary>
        private void ClearChildNodesFromParentandList(FileItemNode fileItemNode)
        {
            // A null argument does nothing. Each file-item child is emptied before its own
            // DeleteNodeData runs, and the list is cleared only after the loop so indexes stay
            // valid while iterating.
            if (fileItemNode != null)
            {
                for (int i = 0; i < fileItemNode.Nodes.Count; i++)
                {
                    DRARINIXTreeNode node = fileItemNode.Nodes[i] as DRARINIXTreeNode;
                    // Every child is cast to DRARINIXTreeNode and read without a null check, so
                    // all children must be of that type.
                    if (node.GetNodeType() == NODETYPE.FILENODE)
                        ClearChildNodesFromParentandList(node as FileItemNode);
                    ITreeNodeInterface child = node as ITreeNodeInterface;
                    if (child != null)
                        child.DeleteNodeData();
                }
                fileItemNode.Nodes.Clear();
            }
        }
        /// <summary>
        /// Recomputes cumulative matrices top-down for file items only; other children keep
        /// whatever they hold.
        /// </summary>
        public void ComputeCummulativeMatrix()
        {
            // Uses the stored local matrix, so like DisplayBBoxComputationAlone it ignores a
            // transform override; the root keeps whatever cumulative matrix it was given.
            if (this.Parent != null)
            {
                double[,] parentMatrix = ((FileItemNode)this.Parent).GetTransformation_Cum();
                double[,] localMatrix = null;
                Matrix4X4.Product(parentMatrix, m_localTransformationmatrix, ref localMatrix);
                SetTransformation_Cum(localMatrix);
            }
            for (int i = 0; i < this.Nodes.Count; i++)
            {
                if (this.Nodes[i] is FileItemNode)
                {
                    (this.Nodes[i] as FileItemNode).ComputeCummulativeMatrix();
                }
            }
        }
        /// <summary>
        /// A component element is created only once and only for non-root nodes; the root is
        /// identified without one.
        /// </summary>
        public void AddCompToParentNode()
        {
            // Without a parent there is no component list to join, and a node that already has an
            // element keeps it, so a second call changes nothing.
            if (this.Parent != null && m_ComponentNode == null)
            {
                m_ComponentNode = CreateESComponentXMLNode();
            }
        }
        /// <summary>
        /// Same as the overload above, but the new element also records the variant name and this
        /// node's variant folder.
        /// </summary>
        public void AddCompToParentNode(string strVariantName)
        {
            if (this.Parent != null && m_ComponentNode == null)
            {
                m_ComponentNode = CreateESComponentXMLNode(strVariantName);
            }
        }

        /// <summary>
        /// Exact comparison of all entries; any rounding difference counts as a different matrix.
        /// </summary>
        private bool CompareTransformationMatrix(double[] TransMatrix)
        {
            double[] localTransform = new double[16];
            // Compares against the stored local matrix, not an override, flattened to 16 values.
            GetTransformationMatrix(ref localTransform);
            for (int i = 0; i < TransMatrix.Length; i++)
            {
                if (TransMatrix[i] != localTransform[i])
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the backing object's node name, the same text CreateFileNodeDisplayItem falls
        /// back to for the tree label.
        /// </summary>
        public string GetNodeName()
        {
            return m_OrginalFileItemObject.NODENAME;
        }

        /// <summary>
        /// The first child's box seeds the result even if empty, after which empty boxes are
        /// skipped except for PMI.
        /// </summary>
        public Box3D ComputeBoundingBox()
        {
            // The result starts as an initialised box and takes the first child's box whole; every
            // later child is merged by minimum and maximum.
            Box3D localCompBBox = new Box3D();
            localCompBBox.Initialize();

            for (int i = 0; i < this.Nodes.Count; i++)
            {
                Box3D currentChildBBox = new Box3D();
                currentChildBBox.Initialize();

                // Every child must implement ITreeNodeInterface, since its node type is read
                // without a null check.
                ITreeNodeInterface node = this.Nodes[i] as ITreeNodeInterface;
                NODETYPE nodeType = node.GetNodeType();
                switch (nodeType)
                {
                    case NODETYPE.FILENODE:
                        // File items, folders and drawing sheets compute their boxes recursively
                        // from their own children.
                        currentChildBBox = (this.Nodes[i] as FileItemNode).ComputeBoundingBox();
                        break;
                    case NODETYPE.FOLDERNODE:
                        currentChildBBox = (this.Nodes[i] as FolderItemNode).ComputeBoundingBox();
                        break;
                    case NODETYPE.DRAWING_SHEET:
                        currentChildBBox = (this.Nodes[i] as DrawingSheetNode).ComputeBoundingBox();
                        break;
                    case NODETYPE.ENTITYNODE:
                        // Only curve, sheet and solid entities contribute; other subtypes keep the
                        // freshly initialised box, which the merge then treats like any other
                        // empty box.
                        ESDATASUBTYPE subType = ESDATASUBTYPE.Not_Defined;
                        subType = (this.Nodes[i] as IEntityItem).GetEsDataSubtype();
                        if ((subType == ESDATASUBTYPE.Curves) ||
                            (subType == ESDATASUBTYPE.Sheets) ||
                            (subType == ESDATASUBTYPE.Solids))
                            currentChildBBox = (this.Nodes[i] as ITreeNodeInterface).GetNodeBoundingBox();
                        break;
                    case NODETYPE.PMI:
                    case NODETYPE.PMI_DATUM_FEATURE:
                    case NODETYPE.PMI_DATUM_TARGET:
                    case NODETYPE.PMI_GENERIC_NONSEMANTIC_ENTITY:
                    case NODETYPE.PMI_NOTE:
                    case NODETYPE.PMI_ROUGHNESS_SYMBOL:
                    case NODETYPE.REFERENCEENTITY_COORDSYS:
                    case NODETYPE.REFERENCEENTITY_AXIS:
                    case NODETYPE.REFERENCEENTITY_POINT:
                    case NODETYPE.REFERENCEENTITY_PLANE:
                    case NODETYPE.NODETYPE_NURBS:
                    case NODETYPE.TESSELATION_FACESET:
                    case NODETYPE.TESSELATION_LINESET:
                    case NODETYPE.NODETYPE_IGES:
				        // PMI, reference, NURBS, tessellation and IGES children report their
				        // stored box directly.
				        currentChildBBox = (this.Nodes[i] as ITreeNodeInterface).GetNodeBoundingBox();
                        break;
                }
                // Worked example: children with x ranges [0, 2] and [-1, 1] give [0, 2] after the
                // first child and [-1, 2] after the second.
                if (localCompBBox.IsEmpty)
                {
                    localCompBBox.xmin = currentChildBBox.xmin;
                    localCompBBox.xmax = currentChildBBox.xmax;
                    localCompBBox.ymin = currentChildBBox.ymin;
                    localCompBBox.ymax = currentChildBBox.ymax;
                    localCompBBox.zmin = currentChildBBox.zmin;
                    localCompBBox.zmax = currentChildBBox.zmax;
                }
                else
                {
                    UpDateComputedBoundingBox(currentChildBBox,nodeType,ref localCompBBox);
                }
            }
            return localCompBBox;
        }

        /// <summary>
        /// Merges one child box into the running box axis by axis, lowering each minimum and
        /// raising each maximum where the child reaches further.
        /// </summary>
        private void UpDateComputedBoundingBox(Box3D FileItemBoundingBox, NODETYPE nodeType, ref Box3D ComputedBoundingBox)
        {
            // An empty box is skipped unless the child is a plain PMI node; other PMI kinds and
            // reference entities with empty boxes are skipped as well.
            if ((FileItemBoundingBox.IsEmpty) && (nodeType != NODETYPE.PMI))
                return;
            if (FileItemBoundingBox.xmin < ComputedBoundingBox.xmin)
            {
                ComputedBoundingBox.xmin = FileItemBoundingBox.xmin;
            }
            if (FileItemBoundingBox.ymin < ComputedBoundingBox.ymin)
            {
                ComputedBoundingBox.ymin = FileItemBoundingBox.ymin;
            }
            if (FileItemBoundingBox.zmin < ComputedBoundingBox.zmin)
            {
                ComputedBoundingBox.zmin = FileItemBoundingBox.zmin;
            }
            if (FileItemBoundingBox.xmax > ComputedBoundingBox.xmax)
            {
                ComputedBoundingBox.xmax = FileItemBoundingBox.xmax;
            }
            if (FileItemBoundingBox.ymax > ComputedBoundingBox.ymax)
            {
                ComputedBoundingBox.ymax = FileItemBoundingBox.ymax;
            }
            if (FileItemBoundingBox.zmax > ComputedBoundingBox.zmax)
            {
                ComputedBoundingBox.zmax = FileItemBoundingBox.zmax;
            }
        }
        /// <summary>
        /// Rebuilds the parent's box from all its children, then repeats one level up until the
        /// root.
        /// </summary>
        public void UpdateModifiedBoundingBox()
        {
            // The parent must be a FileItemNode. File-item children are merged through the
            // parent's UpdateBoundingBox, while PMI and reference children are handed their own
            // box through their own UpdateBoundingBox. Entity, folder and drawing-sheet children
            // reach the default branch and add nothing here.
            if (this.Parent != null)
            {
                Box3D newBBox = new Box3D();
                newBBox.Initialize();
                ((DRARINIXTreeNode)this.Parent).SetNodeBoundingBox(newBBox);

                for (int i = 0; i < this.Parent.Nodes.Count; i++)
                {
                    // Each child's box is read before the switch; children of the kinds grouped
                    // first are read but not merged.
                    ITreeNodeInterface currentChild = this.Parent.Nodes[i] as ITreeNodeInterface;
                    NODETYPE nodeType = currentChild.GetNodeType();
                    Box3D currentChildBox = currentChild.GetNodeBoundingBox();
                    switch (nodeType)
                    {
                        case NODETYPE.INSTANCE:
			            case NODETYPE.TESSELATION_FACESET:
                        // No bbox support from pro-e and catia and 3dx for below nodes
                        case NODETYPE.FEATURENODE:
                        case NODETYPE.NODETYPE_FEATURE_ROOT:
                        case NODETYPE.SKETCH:
                        case NODETYPE.BODY:
			            case NODETYPE.NODETYPE_NURBS:
                            break;
                        case NODETYPE.FILENODE:
                            (this.Parent as FileItemNode).UpdateBoundingBox(currentChildBox);
                            break;
                        case NODETYPE.PMI:
                            (this.Parent.Nodes[i] as PMIItemNode).UpdateBoundingBox(currentChildBox);
                            break;
				        case NODETYPE.PMI_GENERIC_NONSEMANTIC_ENTITY:
                            (this.Parent.Nodes[i] as PMIGenericNonSemanticEntity).UpdateBoundingBox(currentChildBox);
                            break;
                        case NODETYPE.PMI_NOTE:
                            (this.Parent.Nodes[i] as PMINote).UpdateBoundingBox(currentChildBox);
                            break;
                        case NODETYPE.REFERENCEENTITY_COORDSYS:
                            (this.Parent.Nodes[i] as RefCoordSysNode).UpdateBoundingBox(currentChildBox);
                            break;
                        case NODETYPE.REFERENCEENTITY_AXIS:
                            (this.Parent.Nodes[i] as RefAxisNode).UpdateBoundingBox(currentChildBox);
                            break;
                        case NODETYPE.REFERENCEENTITY_POINT:
                            (this.Parent.Nodes[i] as ReferencePointNode).UpdateBoundingBox(currentChildBox);
                            break;
                        case NODETYPE.REFERENCEENTITY_PLANE:
                            (this.Parent.Nodes[i] as RefPlaneNode).UpdateBoundingBox(currentChildBox);
                            break;
                        case NODETYPE.PMI_DATUM_TARGET:
                            (this.Parent.Nodes[i] as PMIDatumTarget).UpdateBoundingBox(currentChildBox);
                            break;
                        case NODETYPE.PMI_DATUM_FEATURE:
                            (this.Parent.Nodes[i] as PMIDatumFeature).UpdateBoundingBox(currentChildBox);                            
                            break;
                        case NODETYPE.PMI_ROUGHNESS_SYMBOL:
                            (this.Parent.Nodes[i] as PMIRoughnessSymbol).UpdateBoundingBox(currentChildBox);
                            break;
                        default:
                            break;
                    }
                }
                (this.Parent as FileItemNode).UpdateModifiedBoundingBox();
            }
        }

        public NODETYPE GetNodeType()
        {
            return m_OrginalFileItemObject.GetNodeType();
        }
        /// <summary>
        /// The component ID from the component XML; a root file item without a component node is
        /// always "1", and a child without one gets an empty string.
        /// </summary>
        public string TAG
        {
            get
            {
                string s = "";
                if (m_ComponentNode != null)
                {
                    // Reads the esComponentID child that CreateESComponentXMLNode fills from the
                    // parent data object's next ID.
                    s = m_ComponentNode.SelectSingleNode("esComponentID").InnerText;
                }
                // Root FileItemNode
                else if (this.Parent == null)
                {
                    s = "1";
                }
                return s;
            }
        }

        protected override void OnDispose()
        {
            base.OnDispose();
        }
        /// <summary>
        /// Releases this node's share of the data in order: matrices, then the data object if no
        /// other node uses it, then the backing object, the variant link and the component element
        /// reference.
        /// </summary>
        public void DeleteNodeData()
        {
            if (m_localTransformationmatrix != null)
            {
                m_localTransformationmatrix = null;
            }
            if (m_trans_cum != null)
                m_trans_cum = null;
            // The data object is cleared only when this is the last tree node still using it; the
            // count includes this node because it is still in TreeNodes at this point.
            if (GetEsDataObjectUseCount(esDataObject) == 1)
            {
                // The variant folder on disk is deleted before the in-memory data is cleared.
                esDataObject.DeleteVariantFolderAndContents(true);
                esDataObject.ClearData();
            }
            // The reference is dropped even when other nodes still use the data object.
            esDataObject = null;
            // The backing object is torn down only after its last tree node detaches, since
            // several tree nodes can share one object.
            if (m_OrginalFileItemObject != null)
            {
                // Removing this node before checking the count is what lets the last sharer tear
                // the object down.
                m_OrginalFileItemObject.TreeNodes.Remove(this);
                if (m_OrginalFileItemObject.TreeNodes.Count == 0)
                {
                    m_OrginalFileItemObject.DeleteNodeObjectData();
                    m_OrginalFileItemObject.DeleteFolderAndContents();
                }
                m_OrginalFileItemObject = null;
            }
            // The variant is told to drop this node from its list before the reference is cleared.
            if (variantObject != null)
                variantObject.DetachFileNode(this);
            variantObject = null;
            m_ComponentNode = null;
        }

        public DRARINIXItemObjects OriginalDataObject
        {
            get
            {
                return m_OrginalFileItemObject;
            }
            set
            {
                // Assigning anything that is not a FileItemObject stores null, because of the as
                // cast.
                m_OrginalFileItemObject = value as FileItemObject;
            }
        }

        /// <summary>
        /// Builds a dotted path of component TAGs from parentFileItem down to this node; for
        /// example a grandchild with TAGs 3 then 7 gives "3.7". parentFileItem must be an ancestor
        /// or this node.
        /// </summary>
        internal string GetFileItemPathID(FileItemNode parentFileItem)
        {
            if (this == parentFileItem)
                return parentFileItem.TAG;
            FileItemNode parentNode = this.Parent as FileItemNode;
            // A direct child contributes only its own TAG, so the reference node's TAG appears in
            // the path only when this node is the reference itself.
            if (parentNode == parentFileItem)
                return this.TAG;
            return (parentNode.GetFileItemPathID(parentFileItem) + "." + this.TAG);
        }
        /// <summary>
        /// Depth-first search of descendant file items for one whose unique reference equals
        /// PathValue; this node itself is not compared. The caller must pass a null
        /// selectedFileNode, since a non-null value makes the search return at once.
        /// </summary>
        public void GetGroupedNode(string PathValue, ref ITreeNode selectedFileNode)
        {
            for (int i = 0; i < this.Nodes.Count; i++)
            {
                // Once a match is set, every level sees it before its next child and unwinds
                // without searching further.
                if (selectedFileNode != null)
                    return;
                FileItemNode currentNode = this.Nodes[i] as FileItemNode; 
                if (currentNode != null)
                {
                    if (currentNode.GetUniqueRef() == PathValue)
                    {
                        selectedFileNode = currentNode;
                    }
                    else
                        currentNode.GetGroupedNode(PathValue, ref selectedFileNode);
                }
            }            
        }
        /// <summary>
        /// Returns true when nothing needs drawing (not rendered or excluded); otherwise true if at
        /// least one child reported success.
        /// </summary>
        public bool RenderNode(ENTITYTYPE nEntityType, float[] InstanceColor, bool bPushNodeID, bool bRenderTranspEnt)
        {
            // Nodes left out of rendering and excluded nodes report success, so they never count
            // as a failure for the caller.
            if (!ConsiderForRender)
                return true;
            if (ExcludedState)
                return true;
            bool bIsAllEntityRendered = false;
            for (int i = 0; i < this.Nodes.Count; i++)
            {
                bool bIsSuccessfull = false;
                DRARINIXTreeNode childNode = this.Nodes[i] as DRARINIXTreeNode;
                // File-item children are rendered with bPushNodeID false and every other child
                // with true; the incoming bPushNodeID is not passed on.
                if (childNode.GetNodeType() == NODETYPE.FILENODE)
                {
                    // Precedence for a file-item child: its own colour override, then an instance
                    // colour passed down from above, then the child's resolved colour.
                    string pOverridenValue = string.Empty;
                    // A colour override on a child file item wins over any inherited instance
                    // colour, and its alpha is always forced to 1.
                    bool hasOverriddenValues = childNode.GetOverridenPropertyValue(OVERRIDE_PROPERTY.COLOR, ref pOverridenValue);
                    if (hasOverriddenValues)
                    {
                        double[] switchColor = XMLUtil.GetDoublesForColorString(pOverridenValue);
                        float[] tempColor = new float[4];
                        tempColor[0] = (float)switchColor[0];
                        tempColor[1] = (float)switchColor[1];
                        tempColor[2] = (float)switchColor[2];
                        tempColor[3] = 1.0f;
                        bIsSuccessfull = (childNode as ITreeNodeInterface).RenderNode(nEntityType, tempColor, false, bRenderTranspEnt);
                    }
                    else if (InstanceColor == null)
                    {
                        // Worked case: a part child whose resolved colour came from an instance
                        // property has bIsDocCol false, so bAssemblyDoc becomes true and the
                        // colour is passed down. A part whose colour came from its document or
                        // variant has bIsDocCol true and is drawn with its own colour. An assembly
                        // child passes its resolved colour whenever all three channels are set.
                        bool bIsDocCol = false;
                        DRARINIXColor col = (this.Nodes[i] as FileItemNode).GetFileitemResolvedColor(ref bIsDocCol);
                        bool bResolvedColorIsNotDocColors = (this.Nodes[i] as FileItemNode).IsAssembly;// Not a doc color, then set instance color
                        bool bAssemblyDoc = false;
                        if (!bResolvedColorIsNotDocColors)
                        {
                            // A assembly document but doe does not have a docCol, but has variant color
                            if (!bIsDocCol)
                                bAssemblyDoc = true;
                        }
                        // A channel of -1 means no colour, so a partly or fully unset colour is
                        // not passed down.
                        if ((bResolvedColorIsNotDocColors || bAssemblyDoc) && (col.Red > -1) && (col.Green > -1) && (col.Blue > -1))
                        {
                            InstanceColor = new float[4];
                            InstanceColor[0] = (float)col.Red;
                            InstanceColor[1] = (float)col.Green;
                            InstanceColor[2] = (float)col.Blue;
                            InstanceColor[3] = 1.0f;
                        }
                        bIsSuccessfull = (childNode as ITreeNodeInterface).RenderNode(nEntityType,
                            InstanceColor, false, bRenderTranspEnt);
                        // The colour applies only to this child's subtree; clearing it stops it
                        // leaking to the next sibling.
                        if (InstanceColor != null)
                            InstanceColor = null;
                    }
                    else
                        bIsSuccessfull = (childNode as ITreeNodeInterface).RenderNode(nEntityType, InstanceColor, false, bRenderTranspEnt);
                }
                else if (childNode.GetNodeType() == NODETYPE.DRAWING_SHEET)
                {
                    // Only the currently selected drawing sheet is drawn; this cast assumes such
                    // children appear only under a drawing item.
                    if ((this as DrawingItemNode).GetCurrentSheetIndex() == i)
                        bIsSuccessfull = (childNode as ITreeNodeInterface).RenderNode(nEntityType, InstanceColor, true, bRenderTranspEnt);
                }
                else
                    bIsSuccessfull = (childNode as ITreeNodeInterface).RenderNode(nEntityType, InstanceColor, true, bRenderTranspEnt);
                // Once any child succeeds the result stays true, so the return value means at
                // least one success, not all.
                if (!bIsAllEntityRendered)
                    bIsAllEntityRendered = bIsSuccessfull;
            }
            return bIsAllEntityRendered;
        }
        /// <summary>
        /// The local named toHide is set false for a hidden instance, so the call below receives
        /// false to hide the node.
        /// </summary>
        public void ApplyInstanceVisibilityProperty()
        {
            // Apply Visibility
            string PropertyValue = string.Empty;
            UNITS PropertyValueUnit;
            VALUE_TYPE PropertyValueType = VALUE_TYPE.VALUE_TYPE_STRING;
            PROPERTY PropertyName = PROPERTY.VISIBILITY;
            // Reads the visibility value from the properties stored directly under esMetaData. Any
            // value other than Hidden or False, or none at all, leaves the node untouched.
            GetInstanceProperty(PropertyName, out PropertyValue, out PropertyValueUnit, out PropertyValueType);
            bool toHide = true;
            if (!string.IsNullOrEmpty(PropertyValue))
            {
                if ((string.Compare(PropertyValue, "Hidden", true) == 0) || (string.Compare(PropertyValue, "False", true) == 0))
                {
                    toHide = false;
                    OnInvokeShowOrHideMenuItem(toHide, false);
                }
            }
        }
        /// <summary>
        /// Follows the same colour rules as RenderNode, but drawing-sheet children are not filtered
        /// by the current sheet; they go through the general branch with bPushNodeID true.
        /// </summary>
        public bool RenderTransparentEntities(ENTITYTYPE nEntityType, float[] InstanceColor, bool bPushNodeID)
        {
            if (!ConsiderForRender)
                return true;
            if (ExcludedState)
                return true;
            bool bIsAllEntityRendered = false;
            for (int i = 0; i < this.Nodes.Count; i++)
            {
                bool bIsSuccessfull = false;
                DRARINIXTreeNode childNode = this.Nodes[i] as DRARINIXTreeNode;
                if (childNode.GetNodeType() == NODETYPE.FILENODE)
                {
                    string pOverridenValue = string.Empty;
                    bool hasOverriddenValues = childNode.GetOverridenPropertyValue(OVERRIDE_PROPERTY.COLOR, ref pOverridenValue);
                    if (hasOverriddenValues)
                    {
                        double[] switchColor = XMLUtil.GetDoublesForColorString(pOverridenValue);
                        float[] tempColor = new float[4];
                        tempColor[0] = (float)switchColor[0];
                        tempColor[1] = (float)switchColor[1];
                        tempColor[2] = (float)switchColor[2];
                        tempColor[3] = 1.0f;
                        bIsSuccessfull = (childNode as ITreeNodeInterface).RenderTransparentEntities(nEntityType, tempColor, false);
                    }
                    else if (InstanceColor == null)
                    {
                        bool bIsDocCol = false;
                        DRARINIXColor col = (this.Nodes[i] as FileItemNode).GetFileitemResolvedColor(ref bIsDocCol);
                        bool bResolvedColorIsNotDocColors = (this.Nodes[i] as FileItemNode).IsAssembly;// Not a doc color, then set instance color
                        bool bAssemblyDoc = false;
                        if (!bResolvedColorIsNotDocColors)
                        {
                            // A assembly document but doe does not have a docCol, but has variant color
                            if (!bIsDocCol)
                                bAssemblyDoc = true;
                        }
                        if ((bResolvedColorIsNotDocColors || bAssemblyDoc) && (col.Red > -1) && (col.Green > -1) && (col.Blue > -1))
                        {
                            InstanceColor = new float[4];
                            InstanceColor[0] = (float)col.Red;
                            InstanceColor[1] = (float)col.Green;
                            InstanceColor[2] = (float)col.Blue;
                            InstanceColor[3] = 1.0f;
                        }
                        bIsSuccessfull = (childNode as ITreeNodeInterface).RenderTransparentEntities(nEntityType, InstanceColor, false);
                        if (InstanceColor != null)
                            InstanceColor = null;
                    }
                    else
                        bIsSuccessfull = (childNode as ITreeNodeInterface).RenderTransparentEntities(nEntityType, InstanceColor, false);
                }
                else
                    bIsSuccessfull = (childNode as ITreeNodeInterface).RenderTransparentEntities(nEntityType, InstanceColor, true);
                if (!bIsAllEntityRendered)
                    bIsAllEntityRendered = bIsSuccessfull;
            }
            return bIsAllEntityRendered;
        }

        /// <summary>
        /// Reports whether any visible, non-excluded part of the subtree needs transparent drawing.
        /// </summary>
        private bool HasTransparentEntities()
        {
            // A hidden or excluded subtree never needs transparent drawing, whatever its children
            // hold.
            if (this.ISVISIBILE == 0)
                return false;
            if (this.ExcludedState == true)
                return false;
            bool bHasAnyTranspEntities = false;
            for (int i = 0; i < this.Nodes.Count; i++)
            {
                DRARINIXTreeNode childNode = this.Nodes[i] as DRARINIXTreeNode;
                bool bIsAFileItem = false;
                // Marks non-file-item children of the root's direct children, which skip the
                // override and resolved-transparency check below.
                if ((childNode != null) && 
                    childNode.Parent.Parent == null &&
                    !(childNode is FileItemNode))
                {
                    bIsAFileItem = true;
                }
                // Override and resolved-transparency checks apply only when the root is an
                // assembly; under a part root every child is simply asked for its own
                // HasTransparency.
                if ((this.RootNode != null) && (this.RootNode as FileItemNode).IsAssembly && 
                    !bIsAFileItem)
                {
                    bool bIsOverridenColor = false;
                    string pOverridenValue = string.Empty;
                    // Transparency overrides are only read for file items deeper than the root's
                    // direct children.
                    if (childNode is FileItemNode && childNode.Parent.Parent != null)
                        bIsOverridenColor = childNode.GetOverridenPropertyValue(OVERRIDE_PROPERTY.TRANSPARENCY, ref pOverridenValue);
                    if (!bIsOverridenColor && childNode is FileItemNode)
                    {
                        bool bIsDocCol = false;
                        // The document flag is not used here; only whether a transparency value
                        // exists matters.
                        pOverridenValue = (childNode as FileItemNode).GetFileItemResolvedTransparency(ref bIsDocCol);
                    }
                    // A resolved instance, document or variant transparency value counts as
                    // transparent even without an override.
                    if(!string.IsNullOrEmpty(pOverridenValue))
                        bIsOverridenColor = true;
                    if (bIsOverridenColor)
                    {
                        bHasAnyTranspEntities = true;
                    }
                    else
                        bHasAnyTranspEntities = (childNode as ITreeNodeInterface).HasTransparency;
                    if (bHasAnyTranspEntities)
                        return true;
                }
                else
                    bHasAnyTranspEntities = (childNode as ITreeNodeInterface).HasTransparency;

                if (bHasAnyTranspEntities)
                    return true;
            }
            return bHasAnyTranspEntities;
        }

        /// <summary>
        /// Always returns ET_UNKNOWN, whatever the ID.
        /// </summary>
        public ENTITYTYPE GetEntityType(int nEntityID)
        {
            return ENTITYTYPE.ET_UNKNOWN;
        }
        /// <summary>
        /// An excluded file item adds nothing; otherwise each child adds its own contribution to
        /// the same box. Visibility is not checked here.
        /// </summary>
        public void GetNodeBoundingBoxWithoutWire(ref Box3D BBoxWithoutWire)
        {
            if (ExcludedState)
                return;
            for (int i = 0; i < this.Nodes.Count; i++)
            {
                DRARINIXTreeNode childNode = this.Nodes[i] as DRARINIXTreeNode;
                (childNode as ITreeNodeInterface).GetNodeBoundingBoxWithoutWire(ref BBoxWithoutWire);
            }
        }
        /// <summary>
        /// Only the tree display changes here, the image, tree visibility and text colour, followed
        /// by each child; the exclude flag in the XML is written by the ExcludedState setter.
        /// </summary>
        public void ProcessExclude()
        {
            SetExcludedImageTonode();
            Visible = false; // For Tree view
            Override.NodeAppearance.ForeColor = Color.DarkGray;
            ProcessChildForExclude();
        }
        /// <summary>
        /// Replaces every left image with the single excluded icon for an assembly or a part.
        /// </summary>
        private void SetExcludedImageTonode()
        {
            LeftImages.Clear();
            if (IsAssembly)
                LeftImages.Add(DRARINIX.MelveTor.Properties.Resources.ExcludedAssembly);
             else
                LeftImages.Add(DRARINIX.MelveTor.Properties.Resources.ExcludedPart);
        }
        /// <summary>
        /// A missing file stops after the image update; a blanked node drops its children instead
        /// of including them.
        /// </summary>
        public void ProcessInclude()
        {
            if (ExcludedState)
                return;
            Visible = true; // For Tree view
            // A hidden node keeps the grey text it was given when excluded, even after being
            // included.
            if (ISVISIBILE != 0)
            {
                Override.NodeAppearance.ForeColor = Color.Black;
            }
            // UpdateNodeImages picks the image from the missing, exclude, blank and variant
            // states, so the flags must be up to date before this runs.
            UpdateNodeImages();
            if (this.m_OrginalFileItemObject.IsFileMissing() == -1)
                return;
            if (ISBLANK == -1)
            {
                // An assembly's children are deleted together with their data, while a part's
                // children are only removed from the list.
                if (IsAssembly)
                    ClearChildNodesFromParentandList(this);
                else
                    Nodes.Clear();
                return;
            }
            ProcessChildForInclude();
        }

        /// <summary>
        /// Every child that implements ITreeNodeInterface is excluded, whatever its type.
        /// </summary>
        private void ProcessChildForExclude()
        {
            for (int i = 0; i < this.Nodes.Count; i++)
            {
                ITreeNodeInterface child = this.Nodes[i] as ITreeNodeInterface;
                if (child != null)
                    child.ProcessExclude();
            }
        }
        private void ProcessChildForInclude()
        {
            for (int i = 0; i < this.Nodes.Count; i++)
            {
                ITreeNodeInterface child = this.Nodes[i] as ITreeNodeInterface;
                if (child != null)
                    child.ProcessInclude();
            }
        }
        /// <summary>
        /// -1 writes true and every other state writes false; a node without a component element
        /// records nothing. The esBlank child must exist, as it does on elements made by
        /// CreateESComponentXMLNode.
        /// </summary>
        protected override void UpdateBlankStatusInXML(short sBlankState)
        {
            if (m_ComponentNode != null)
            {
                XmlNode esBlank = m_ComponentNode.SelectSingleNode("esBlank");
                if (sBlankState == -1)
                {
                    esBlank.InnerText = "true";
                }
                else
                    esBlank.InnerText = "false";
            }
        }
        /// <summary>
        /// Only the exact lowercase text true counts as blanked, and a node without a component
        /// element reads 0.
        /// </summary>
        protected override short GetNodeBlankStatus()
        {
            if ((m_ComponentNode != null) && (m_ComponentNode.SelectSingleNode("esBlank").InnerText == "true"))
                return -1;
            return 0;
        }
        /// <summary>
        /// Mirrors UpdateBlankStatusInXML for esExclude; with no component element the request is
        /// dropped, so such a node cannot be excluded through the XML.
        /// </summary>
        private void UpdateExcludeStatusInXML(bool bIsExcluded)
        {
            if (m_ComponentNode != null)
            {
                XmlNode esExclude = m_ComponentNode.SelectSingleNode("esExclude");
                if (bIsExcluded)
                {
                    esExclude.InnerText = "true";
                }
                else
                    esExclude.InnerText = "false";
            }
        }
        /// <summary>
        /// Case-sensitive like the blank flag, so True or TRUE in the XML read as not excluded.
        /// </summary>
        private bool GetNodeExcludeStatus()
        {
            if ((m_ComponentNode != null) && (m_ComponentNode.SelectSingleNode("esExclude").InnerText == "true"))
                return true;
            return false;
        }
        /// <summary>
        /// Image order of precedence: missing file, excluded, blanked, missing variant, then
        /// assembly or part.
        /// </summary>
        private void UpdateNodeImages()
        {
            // Exactly one image is added each call, chosen by the first state that applies.
            LeftImages.Clear();
            // IsFileMissing returns -1 for a missing file.
            if (this.m_OrginalFileItemObject.IsFileMissing() == -1)
            {
                LeftImages.Add(DRARINIX.MelveTor.Properties.Resources.MissingPart);
                return;
            }
            if (GetNodeExcludeStatus())
            {
                if (IsAssembly)
                    LeftImages.Add(DRARINIX.MelveTor.Properties.Resources.ExcludedAssembly);
                else
                    LeftImages.Add(DRARINIX.MelveTor.Properties.Resources.ExcludedPart);
                return;
            }
            if (ISBLANK == -1)
            {
                if (IsAssembly)
                    LeftImages.Add(DRARINIX.MelveTor.Properties.Resources.BlankedAssembly);
                else
                    LeftImages.Add(DRARINIX.MelveTor.Properties.Resources.BlankedPart);
                return;
            }
            // The variant must be set by this point, since its Missing flag is read directly.
            if (variantObject.Missing)
            {
                LeftImages.Add(Resources.MissingPart);
                return;
            }
            if (IsAssembly)
                LeftImages.Add(Resources.Assembly);
            else
                LeftImages.Add(Resources.Part);
        }
        /// <summary>
        /// Expects at least 16 space-separated numbers, read row by row into the 4x4 matrix.
        /// </summary>
        public double[,] GetTransformationMatrixFromXmlNode(XmlNode TransNode)
        {
            // Values are read row by row, so the first four numbers fill row 0; with the text 1 0
            // 0 5 0 1 0 0 0 0 1 0 0 0 0 1 the entry at row 0, column 3 is 5. Values after the
            // sixteenth are ignored.
            System.Collections.ArrayList m_LocalTransfMatrix = XMLUtil.ParseStringToValues((TransNode.SelectSingleNode("esTransformation").InnerText), ' ', TypeCode.Double);
            int count = 0;
            double[,] localTransformationmatrix = new double[4, 4];
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    localTransformationmatrix[i, j] = (double)m_LocalTransfMatrix[count];
                    count++;
                }
            }
            return localTransformationmatrix;
        }
        /// <summary>
        /// Same parsing as GetTransformationMatrixFromXmlNode, applied to a bare string;
        /// GetOverridenTransformation uses it and then transposes the result.
        /// </summary>
        public double[,] GetTransformationMatrixFromString(string strMatrix)
        {
            System.Collections.ArrayList m_LocalTransfMatrix = XMLUtil.ParseStringToValues(strMatrix, ' ', TypeCode.Double);
            int count = 0;
            double[,] localTransformationmatrix = new double[4, 4];
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    localTransformationmatrix[i, j] = (double)m_LocalTransfMatrix[count];
                    count++;
                }
            }
            return localTransformationmatrix;
        }
        /// <summary>
        /// Marks the parent's backing object modified, so this expects a file-item parent; the root
        /// itself has none.
        /// </summary>
        private void DoExclude(FileItemNode SelectedNode)
        {
            SelectedNode.ProcessExclude();
            (SelectedNode.Parent as FileItemNode).m_OrginalFileItemObject.ISMODIFIED = true;
        }
        /// <summary>
        /// Include counterpart of DoExclude, which also needs a file-item parent.
        /// </summary>
        private void DoInclude(FileItemNode SelectedNode)
        {
            SelectedNode.ProcessInclude();
            (SelectedNode.Parent as FileItemNode).m_OrginalFileItemObject.ISMODIFIED = true;
        }

        /// <summary>
        /// When one file item object backs several tree nodes, every matching instance under equal
        /// parents is excluded together so the copies stay in step.
        /// </summary>
        private void ProcessExludedNode()
        {
            // More than one tree node means the backing object is placed several times, so the
            // matching instances are looked up; otherwise only this node is processed.
            if (OriginalDataObject.TreeNodes.Count > 1)
            {
                // The list includes this node, since it is one of the TreeNodes and matches its
                // own parent, variant and TAG. Copies made by CreateInstance share one component
                // element, so the XML flag written earlier already covers them; this pass brings
                // their tree display into line.
                List<FileItemNode> nodeCollCon = GetNodeInstances();
                if (nodeCollCon.Count > 0)
                {
                    foreach (FileItemNode node in nodeCollCon)
                    {
                        DoExclude(node);
                    }
                }
                nodeCollCon.Clear();
                nodeCollCon = null;
            }
            else
                DoExclude(this);
        }

        private void ProcessIncludedNode()
        {
            // Include counterpart of ProcessExludedNode, using the same instance lookup.
            if (OriginalDataObject.TreeNodes.Count > 1)
            {
                List<FileItemNode> nodeCollCon = GetNodeInstances();
                if (nodeCollCon.Count > 0)
                {
                    foreach (FileItemNode node in nodeCollCon)
                    {
                        DoInclude(node);
                    }
                }
                nodeCollCon.Clear();
                nodeCollCon = null;
            }
            else
                DoInclude(this);
        }
        /// <summary>
        /// Finds the tree nodes that are the same placement: same backing object, parents backed by
        /// the same object with the same variant name, and the same component TAG. The root is its
        /// own only instance.
        /// </summary>
        public List<FileItemNode> GetNodeInstances()
        {
            // Capacity is sized for every tree node of the backing object, the most that can
            // match.
            List<FileItemNode> instances = new List<FileItemNode>(OriginalDataObject.TreeNodes.Count);
            // The root has no parent to compare against, so it is returned alone.
            if (this == RootNode)
            {
                instances.Add(this);
                return instances;
            }
            FileItemNode parentInstance = this.Parent as FileItemNode;
            // Example: part P is placed with TAG 5 inside sub-assembly S, which appears twice, and
            // P is also placed directly under the root with TAG 5. Asked from one copy inside S,
            // both P nodes under S match, but the P under the root does not, because its parent is
            // backed by the root's object rather than S's.
            foreach (object obj in OriginalDataObject.TreeNodes)
            {
                FileItemNode node = obj as FileItemNode;
                if (node != null)
                {
                    // Nodes whose parent is not a file item, for example ones inside folders, are
                    // never matched.
                    FileItemNode grandParent = node.Parent as FileItemNode;
                    if (grandParent != null)
                    {
                        // Parents are matched by backing object and variant name rather than by
                        // identity, so the same sub-assembly placed twice yields one instance per
                        // placement.
                        if (grandParent.OriginalDataObject == parentInstance.OriginalDataObject)
                        {
                            // Variant names are compared exactly, and both parents must have a
                            // variant.
                            string designVariantName1 = grandParent.GetVariant().GetVariantName();
                            string designVariantName2 = parentInstance.GetVariant().GetVariantName();
                            if ((designVariantName1 == designVariantName2)
                                && (string.Compare(this.TAG, node.TAG) == 0))
                            {
                                instances.Add(node);
                            }
                        }
                    }
                }
            }
            return instances;
        }

        internal void CreateAndAddESDataNode(DRARINIXTreeNode childNode)
        {
            // Both helpers forward to this node's data object, which must exist before children
            // are added through them.
            esDataObject.CreateAndAddESDataNode(childNode);
        }

        internal void CreateAndAddFolderDataNode(DRARINIXTreeNode childNode, string NodeName, ITreeNode ParentNode)
        {
            esDataObject.CreateAndAddFolderDataNode(childNode, NodeName, ParentNode);
        }

        /// <summary>
        /// Counts how many tree nodes of the same backing object share the given data object.
        /// </summary>
        public long GetEsDataObjectUseCount(EsDataObject myEsDataObject)
        {
            // Compares references, not contents, over every tree node of the backing object. Each
            // entry is cast without a null check, so TreeNodes must hold only FileItemNodes.
            long useCount = 0;
            int iArrayCount = m_OrginalFileItemObject.TreeNodes.Count;
            for (int i = 0; i < iArrayCount; i++)
            {
                FileItemNode pFileItemNode = m_OrginalFileItemObject.TreeNodes[i] as FileItemNode;
                if (myEsDataObject == pFileItemNode.esDataObject)
                    useCount++;
            }
            return useCount;
        }

        /// <summary>
        /// Here a child file item takes its document colour, or failing that its variant colour,
        /// with no instance colour or assembly check, unlike the other render passes.
        /// </summary>
        public bool DrawTransparentElements(ENTITYTYPE nEntityType, Dictionary<ShaderProgramCategory, ICCEShader> shaderList,
                    float[] InstanceColor)
        {
            // Unlike RenderNode this checks ISVISIBILE rather than ConsiderForRender; hidden and
            // excluded nodes report success.
            if (ISVISIBILE == 0)
                return true;
            if (ExcludedState)
                return true;
            bool bIsAllEntityRendered = false;
            for (int i = 0; i < this.Nodes.Count; i++)
            {
                bool bIsSuccessfull = false;
                DRARINIXTreeNode childNode = this.Nodes[i] as DRARINIXTreeNode;
                // A child whose data object is gone is skipped, and later children are still
                // drawn.
                if (childNode.OriginalDataObject == null)
                    continue;
                if (childNode.GetNodeType() == NODETYPE.FILENODE)
                {
                    if (InstanceColor == null)
                    {
                        FileItemNode childFileNode = (this.Nodes[i] as FileItemNode);
                        if (childFileNode == null)
                            continue;
                        if (childFileNode.OriginalDataObject == null)
                            continue;
                        bool bIsDocCol = false;
                        // A complete document colour, or failing that a parsed variant colour, is
                        // passed to the child; if any channel stays -1 the child receives null and
                        // applies its own rules.
                        DRARINIXColor col = childFileNode.GetDocumentOrVariantColor(ref bIsDocCol);
                        if ((col.Red > -1) && (col.Green > -1) && (col.Blue > -1))
                        {
                            InstanceColor = new float[4];
                            InstanceColor[0] = (float)col.Red;
                            InstanceColor[1] = (float)col.Green;
                            InstanceColor[2] = (float)col.Blue;
                            InstanceColor[3] = 1.0f;
                        }
                        bIsSuccessfull = (childNode as ITreeNodeInterface).DrawTransparentElements(nEntityType,
                            shaderList, InstanceColor);
                        if (InstanceColor != null)
                            InstanceColor = null;
                    }
                    else
                        bIsSuccessfull = (childNode as ITreeNodeInterface).DrawTransparentElements(nEntityType, shaderList, InstanceColor);
                }
                else
                    bIsSuccessfull = (childNode as ITreeNodeInterface).DrawTransparentElements(nEntityType, shaderList, InstanceColor);
                if (!bIsAllEntityRendered)
                    bIsAllEntityRendered = bIsSuccessfull;
            }
            return bIsAllEntityRendered;
        }


        /// <summary>
        /// Progress is reported per child of this level, and the final call reports the count
        /// against itself so the bar reaches its end. The result is true when at least one child
        /// succeeded.
        /// </summary>
        public bool AddVaosToRenderer(DRARINIXProgress progress, ref CCEGLRenderData glDataTable)
        {
            bool bIsAllChildGlDataCreated = false;

            for (int i = 0; i < this.Nodes.Count; i++)
            {
                if (progress != null)
                    progress.CustomizeStatusMessage("Preparing for display", i, this.Nodes.Count);
                bool bCurrentChildSuccess = false;
                DRARINIXTreeNode childNode = this.Nodes[i] as DRARINIXTreeNode;
                // Children without a data object are skipped and leave the result unchanged.
                if (childNode.OriginalDataObject == null)
                    continue;
                bCurrentChildSuccess = (childNode as ITreeNodeInterface).AddVaosToRenderer(progress, ref glDataTable);
                if (!bIsAllChildGlDataCreated)
                    bIsAllChildGlDataCreated = bCurrentChildSuccess;
            }
            if (progress != null)
                progress.CustomizeStatusMessage("Preparing for display", this.Nodes.Count, this.Nodes.Count);
            return bIsAllChildGlDataCreated;
        }

        /// <summary>
        /// Same structure as AddVaosToRenderer, asking each child to create its buffers instead.
        /// </summary>
        public bool CreateDataBuffers(DRARINIXProgress progress)
        {
            bool bIsAllChildGlDataCreated = false;

            for (int i = 0; i < this.Nodes.Count; i++)
            {
                if (progress != null)
                    progress.CustomizeStatusMessage("Preparing for display", i, this.Nodes.Count);
                bool bCurrentChildSuccess = false;
                DRARINIXTreeNode childNode = this.Nodes[i] as DRARINIXTreeNode;
                if (childNode.OriginalDataObject == null)
                    continue;
                bCurrentChildSuccess = (childNode as ITreeNodeInterface).CreateDataBuffers(progress);
                if (!bIsAllChildGlDataCreated)
                    bIsAllChildGlDataCreated = bCurrentChildSuccess;
            }
            if (progress != null)
                progress.CustomizeStatusMessage("Preparing for display", this.Nodes.Count, this.Nodes.Count);
            return bIsAllChildGlDataCreated;
        }
        public bool CreateGLData(DRARINIXProgress progress, Dictionary<ShaderProgramCategory, ICCEShader> shaderList,
                    ICCEShader activeShader, ref CCEGLRenderData glDataTable,
                    float[] InstanceColor)
        {
            bool bIsAllChildGlDataCreated = false;
            
            // The total count of file nodes under the root drives a single progress bar shared by
            // the whole assembly, so nested calls report against one running index kept on the
            // root rather than per level.
            int iFileNodesCount = (RootNode as FileItemNode).GetTotalFileNodesCount();
            // Each level recounts the file nodes from the root, so the total is the same at every
            // depth.
            for (int i = 0; i < this.Nodes.Count; i++)
            {
                bool bCurrentChildSuccess = false;
                DRARINIXTreeNode childNode = this.Nodes[i] as DRARINIXTreeNode;
                // Children without a data object are skipped before any progress is reported for
                // them.
                if (childNode.OriginalDataObject == null)
                    continue;
                // When the tree holds no file nodes at all, progress falls back to this level's
                // child index against its child count.
                if (iFileNodesCount == 0 && progress != null)
                    progress.CustomizeStatusMessage("Preparing for display", i,this.Nodes.Count);
                // Colour precedence matches RenderNode: the child's colour override, then an
                // incoming instance colour, then the child's resolved colour under the same part
                // and assembly rules.
                if (childNode.GetNodeType() == NODETYPE.FILENODE)
                {
                    string pOverridenValue = string.Empty;
                    bool hasOverriddenValues = childNode.GetOverridenPropertyValue(OVERRIDE_PROPERTY.COLOR, ref pOverridenValue);
                    // The index lives on the root node and is post-incremented here, so every file
                    // item at any depth advances the same counter; with 5 file nodes in total the
                    // bar runs 0..4 against a maximum of 4.
                    if(progress != null)
                        progress.CustomizeStatusMessage("Preparing for display", (RootNode as FileItemNode).iCurrentAsmProgressIndx++, iFileNodesCount - 1);
                    double[] assemblyColor;
                    if (hasOverriddenValues)
                    {
                        assemblyColor = XMLUtil.GetDoublesForColorString(pOverridenValue);
                        float[] tempColor = new float[4];
                        tempColor[0] = (float)assemblyColor[0];
                        tempColor[1] = (float)assemblyColor[1];
                        tempColor[2] = (float)assemblyColor[2];
                        tempColor[3] = 1.0f;
                        bCurrentChildSuccess = (childNode as ITreeNodeInterface).CreateGLData(progress,
                            shaderList, activeShader, ref glDataTable, tempColor);
                    }
                    else if (InstanceColor == null)
                    {
                        bool bIsDocCol = false;
                        DRARINIXColor col = (this.Nodes[i] as FileItemNode).GetFileitemResolvedColor(ref bIsDocCol);
                        bool bResolvedColorIsNotDocColors = (this.Nodes[i] as FileItemNode).IsAssembly;// Not a doc color, then set instance color
                        bool bAssemblyDoc = false;
                        if (!bResolvedColorIsNotDocColors)
                        {
                            // An assembly document but does not have a docCol, but has variant color
                            if (!bIsDocCol)
                                bAssemblyDoc = true;
                        }
                        if ((bResolvedColorIsNotDocColors || bAssemblyDoc) && (col.Red > -1) && (col.Green > -1) && (col.Blue > -1))
                        {
                            InstanceColor = new float[4];
                            InstanceColor[0] = (float)col.Red;
                            InstanceColor[1] = (float)col.Green;
                            InstanceColor[2] = (float)col.Blue;
                            InstanceColor[3] = 1.0f;
                        }
                        bCurrentChildSuccess = (childNode as ITreeNodeInterface).CreateGLData(progress,
                            shaderList, activeShader, ref glDataTable, InstanceColor);
                        if (InstanceColor != null)
                            InstanceColor = null;
                    }
                    else
                        bCurrentChildSuccess = (childNode as ITreeNodeInterface).CreateGLData(progress, 
                                                shaderList, activeShader, ref glDataTable, InstanceColor);
                }
                else
                    bCurrentChildSuccess = (childNode as ITreeNodeInterface).CreateGLData(progress,
                                                shaderList, activeShader, ref glDataTable, InstanceColor);
                if (!bIsAllChildGlDataCreated)
                    bIsAllChildGlDataCreated = bCurrentChildSuccess;
            }
            // Only the root resets the shared counter, after the whole recursion has finished, so
            // the next full build starts again from zero.
            if (this == RootNode)
                iCurrentAsmProgressIndx = 0;
            return bIsAllChildGlDataCreated;
        }

        /// <summary>
        /// Unlike RenderNode there is no exclusion check; only ConsiderForRender stops the walk.
        /// </summary>
        public bool SetInstanceGLData(DRARINIXProgress progress, Dictionary<ShaderProgramCategory, ICCEShader> shaderList,
            ICCEShader activeShader, ref CCEGLRenderData glDataTable, float[] InstanceColor)
        {
            if (!ConsiderForRender)
                return true;
            bool bIsAllEntityRendered = false;
            for (int i = 0; i < this.Nodes.Count; i++)
            {
                bool bIsSuccessfull = false;
                DRARINIXTreeNode childNode = this.Nodes[i] as DRARINIXTreeNode;
                if (childNode.OriginalDataObject == null)
                    continue;
                if (childNode.GetNodeType() == NODETYPE.FILENODE)
                {
                    string pOverridenValue = string.Empty;
                    bool hasOverriddenValues = childNode.GetOverridenPropertyValue(OVERRIDE_PROPERTY.COLOR, ref pOverridenValue);
                    if (hasOverriddenValues)
                    {
                        double[] switchColor = XMLUtil.GetDoublesForColorString(pOverridenValue);
                        float[] tempColor = new float[4];
                        tempColor[0] = (float)switchColor[0];
                        tempColor[1] = (float)switchColor[1];
                        tempColor[2] = (float)switchColor[2];
                        tempColor[3] = 1.0f;
                        bIsSuccessfull = (childNode as ITreeNodeInterface).SetInstanceGLData(progress, shaderList, 
                            activeShader, ref glDataTable, tempColor);
                    }
                    else if (InstanceColor == null)
                    {
                        bool bIsDocCol = false;
                        DRARINIXColor col = (this.Nodes[i] as FileItemNode).GetFileitemResolvedColor(ref bIsDocCol);
                        bool bResolvedColorIsNotDocColors = (this.Nodes[i] as FileItemNode).IsAssembly;// Not a doc color, then set instance color
                        bool bAssemblyDoc = false;
                        if (!bResolvedColorIsNotDocColors)
                        {
                            // A assembly document but does not have a docCol, but has variant color
                            if (!bIsDocCol)
                                bAssemblyDoc = true;
                        }
                        if ((bResolvedColorIsNotDocColors || bAssemblyDoc) && (col.Red > -1) && (col.Green > -1) && (col.Blue > -1))
                        {
                            InstanceColor = new float[4];
                            InstanceColor[0] = (float)col.Red;
                            InstanceColor[1] = (float)col.Green;
                            InstanceColor[2] = (float)col.Blue;
                            InstanceColor[3] = 1.0f;
                        }
                        bIsSuccessfull = (childNode as ITreeNodeInterface).SetInstanceGLData(progress, shaderList, 
                            activeShader, ref glDataTable, InstanceColor);
                        if (InstanceColor != null)
                            InstanceColor = null;
                    }
                    else
                        bIsSuccessfull = (childNode as ITreeNodeInterface).SetInstanceGLData(progress, shaderList, 
                            activeShader, ref glDataTable, InstanceColor);
                }
                else if (childNode.GetNodeType() == NODETYPE.DRAWING_SHEET)
                {
                    // Drawing sheets other than the current one are skipped entirely and do not
                    // affect the result.
                    if ((this as DrawingItemNode).GetCurrentSheetIndex() == i)
                    {
                        bIsSuccessfull = (childNode as ITreeNodeInterface).SetInstanceGLData(progress, shaderList, 
                            activeShader, ref glDataTable, InstanceColor);
                    }
                    else
                        continue;
                }
                else
                    bIsSuccessfull = (childNode as ITreeNodeInterface).SetInstanceGLData(progress, shaderList, 
                        activeShader, ref glDataTable, InstanceColor);
                if (!bIsAllEntityRendered)
                    bIsAllEntityRendered = bIsSuccessfull;
            }
            return bIsAllEntityRendered;
        }
        /// <summary>
        /// Returns an existing variant of the same name without attaching this node to it; only a
        /// newly added variant gets this node recorded.
        /// </summary>
        public unsafe UnifiedInterop.IDesignVariant AddVariant(sbyte* variantName)
        {
            // The name arrives as UTF-8 bytes and is decoded before the lookup, which compares
            // each variant's own name rather than the dictionary key.
            string designVariantName = GeneralUtility.GetStringFromUTF8EncodedBytes(variantName);
            int designVariantCount = 0;
            DesignVariant designVariant = null;
            if (m_OrginalFileItemObject.m_DesignVariants != null)
            {
                designVariantCount = m_OrginalFileItemObject.m_DesignVariants.Count;
                foreach (KeyValuePair<string, DesignVariant> designVariantItem in m_OrginalFileItemObject.m_DesignVariants)
                {
                    if (designVariantItem.Value.GetVariantName() == designVariantName)
                    {
                        designVariant = designVariantItem.Value;
                        return designVariant;
                    }
                }
            }
            // A new variant's folder is named from the current count plus one, for example "dv3"
            // when two variants exist.
            ++designVariantCount;
            string designVariantFolderName = "dv" + designVariantCount.ToString();
            designVariant = m_OrginalFileItemObject.AddVariant(designVariantName,
                designVariantFolderName, true, false);
            // A null result leaves the current variant and its node list unchanged.
            if (designVariant != null)
            {
                variantObject = designVariant;
                variantObject.FileNodes.Add(this);
            }
            return designVariant;
        }
        /// <summary>
        /// Unlike the pointer overload, this neither looks for an existing variant of the same name
        /// nor derives the folder name, and it attaches this node to whatever variant the backing
        /// object returns.
        /// </summary>
        public UnifiedInterop.IDesignVariant AddVariant(string variantName, string folder)
        {
            DesignVariant designVariant = m_OrginalFileItemObject.AddVariant(variantName,
                folder, true, true);
            variantObject = designVariant;
            variantObject.FileNodes.Add(this);
            return designVariant;
        }
        public IDesignVariant GetVariant()
        {
            return Variant;
        }
        public DesignVariant Variant
        {
            get { return variantObject; }
            set { variantObject = value; }
        }
        public int GetDocumentPropertiesCount()
        {
            return m_OrginalFileItemObject.GetDocumentPropertiesCount();
        }
        public DOCUMENT_TYPE GetDocumentType()
        {
            // The document type text is compared without regard to case; any text other than part,
            // assembly or drawing gives UNKNOWN.
            string doctype = m_OrginalFileItemObject.GetDocType();
            DOCUMENT_TYPE docType = DOCUMENT_TYPE.UNKNOWN;
            switch (doctype.ToLower())
            {
                case "part":
                    docType = DOCUMENT_TYPE.PART;
                    break;
                case "assembly":
                    docType = DOCUMENT_TYPE.ASSEMBLY;
                    break;
                case "drawing":
                    docType = DOCUMENT_TYPE.DRAWING;
                    break;
            }
            return docType;
        }
        public void GetDocumentPropertyAt(int index, out string PropertyName_out, out string PropertyValue_out, out UnifiedInterop.UNITS PropertyValueUnit_out, out UnifiedInterop.VALUE_TYPE PropertyValueType_out)
        {
            m_OrginalFileItemObject.GetDocumentPropertyAt(index, out PropertyName_out, out PropertyValue_out,
                out PropertyValueUnit_out, out PropertyValueType_out);
        }
        public void GetDocumentGeneralProperty(PROPERTY prop, out string PropertyValue_out, out UnifiedInterop.UNITS PropertyValueUnit_out, out UnifiedInterop.VALUE_TYPE PropertyValueType_out)
        {
            m_OrginalFileItemObject.GetDocumentGeneralProperty(prop, out PropertyValue_out,
                out PropertyValueUnit_out, out PropertyValueType_out);
        }
        public UnifiedInterop.IInstanceItemNode GetInstanceNode()
        {
            return this;
        }
        /// <summary>
        /// Counts properties under esMetaData/esExternalMetaNode only; properties stored directly
        /// under esMetaData are not counted.
        /// </summary>
        public int GetInstancePropertiesCount()
        {
            int retVal = 0;
            // Needs a component element, so it applies to non-root nodes; the XPath finds
            // esExternalMetaNode at any depth below esMetaData.
            XmlNode esExternalMetaNode = m_ComponentNode.SelectSingleNode("esMetaData//esExternalMetaNode");
            if (esExternalMetaNode != null)
            {
                XmlNodeList propertyNodeMeta = esExternalMetaNode.SelectNodes("Property");
                if (propertyNodeMeta != null)
                    retVal = propertyNodeMeta.Count;
            }
            return retVal;
        }

        /// <summary>
        /// Returns 0 for "Hidden" or "False" in any letter case and -1 for any other value or none.
        /// </summary>
        public short IsInstanceVisible()
        {
            string PropertyValue = string.Empty;
            short bIsVisible = -1;
            UNITS PropertyValueUnit;
            VALUE_TYPE PropertyValueType = VALUE_TYPE.VALUE_TYPE_STRING;

            PROPERTY PropertyName = PROPERTY.VISIBILITY;
            GetInstanceGeneralProperty(PropertyName, out PropertyValue, out PropertyValueUnit, out PropertyValueType);
            if (!string.IsNullOrEmpty(PropertyValue))
            {
                if ((string.Compare(PropertyValue, "Hidden", true) == 0) || (string.Compare(PropertyValue, "False", true) == 0))
                {
                    bIsVisible = 0;
                }
                else
                    bIsVisible = -1;
            }
            return bIsVisible;
        }
        public short IsInstanceSuppressed()
        {
            // Suppression is the blank flag from the component XML: -1 when blanked, 0 otherwise.
            return GetNodeBlankStatus();
        }
        public DRARINIXColor GetColor()
        {
            // Every channel starts at -1, meaning no colour, and stays so when the instance has no
            // colour property or the parser returns nothing.
            DRARINIXColor retCol;
            retCol.Red = -1;
            retCol.Green = -1;
            retCol.Blue = -1;
            string PropertyValue = string.Empty;
            VALUE_TYPE PropertyValueType = VALUE_TYPE.VALUE_TYPE_STRING;
            UNITS PropertyValueUnit = UNITS.N_A_UNITS;

            PROPERTY PropertyName = PROPERTY.COLOR;
            GetInstanceProperty(PropertyName, out PropertyValue, out PropertyValueUnit, out PropertyValueType);
            double[] tempCol = null;
            if (!string.IsNullOrEmpty(PropertyValue))
            {
                tempCol = XMLUtil.GetDoublesForColorString(PropertyValue);
            }
            if (tempCol != null)
            {
                retCol.Red = tempCol[0];
                retCol.Green = tempCol[1];
                retCol.Blue = tempCol[2];
            }
            return retCol;
        }
        public void GetInstancePropertyAt(int index, out string PropertyName, out string PropertyValue,
            out UnifiedInterop.UNITS PropertyValueUnit, out UnifiedInterop.VALUE_TYPE PropertyValueType, 
            out UnifiedInterop.CAD_MODULE CADModuleType)
        {
            // Outputs start at defaults; the unit and CAD module are never read from the XML and
            // come back as these defaults.
            PropertyName = string.Empty;
            PropertyValue = string.Empty;
            PropertyValueUnit = UNITS.N_A_UNITS;
            PropertyValueType = VALUE_TYPE.VALUE_TYPE_STRING;
            CADModuleType = CAD_MODULE.GENERIC;

            XmlNode esExternalMetaNode = m_ComponentNode.SelectSingleNode("esMetaData//esExternalMetaNode");
            if (esExternalMetaNode != null)
            {
                XmlNodeList propertyNodeMeta = esExternalMetaNode.SelectNodes("Property");
                if (propertyNodeMeta != null)
                {
                    // An index past the end yields no node and leaves the outputs at their
                    // defaults.
                    XmlNode propNode = propertyNodeMeta[index];
                    if (propNode != null)
                    {
                        XmlAttributeCollection propNodeAttributes = propNode.Attributes;
                        // The Name, Value and VALUE_TYPE attributes must all be present on the
                        // Property element.
                        PropertyName = propNodeAttributes["Name"].Value;
                        PropertyValue = propNodeAttributes["Value"].Value;
                        string valueType = propNodeAttributes["VALUE_TYPE"].Value;
                        // The VALUE_TYPE text is mapped back to the enum, the reverse of the text
                        // form AddInstanceProperty writes.
                        PropertyValueType = DRARINIXTreeNode.PROPERTY_STR.GetPropertyValueType(valueType);
                    }
                }
            }
        }
        /// <summary>
        /// Get property with help of the passed enum PROPERTY value. This method will internally convert this enum into a string and retrieve 
        /// the property value from the meta data
        /// </summary>
        public void GetInstanceGeneralProperty(UnifiedInterop.PROPERTY Property, out string PropertyValue, 
                                            out UnifiedInterop.UNITS PropertyValueUnit, out UnifiedInterop.VALUE_TYPE PropertyValueType)
        {
            // Reads only properties stored directly under esMetaData, so external meta properties
            // are never found here; the value stays null when absent.
            PropertyValue = null;
            PropertyValueType = VALUE_TYPE.VALUE_TYPE_STRING;
            PropertyValueUnit = UNITS.N_A_UNITS;
            // m_ComponentNode is read without a null check, so this expects a component element.
            XmlNode instanceMetaNode = m_ComponentNode.SelectSingleNode("esMetaData");
            if (instanceMetaNode != null)
            {
                XmlNodeList propertyNodeMeta = instanceMetaNode.SelectNodes("Property");
                if (propertyNodeMeta != null)
                {
                    string propertyName = PROPERTY_STR.GetPropertyStr(Property);
                    XmlNode matchingPropertyNode = GetPropertyNodeFromPropertyList(propertyName, propertyNodeMeta);
                    if(matchingPropertyNode != null)
                    {
                        XmlAttributeCollection propNodeAttributes = matchingPropertyNode.Attributes;
                        PropertyValue = propNodeAttributes["Value"].Value;
                        string valueType = propNodeAttributes["VALUE_TYPE"].Value;
                        PropertyValueType = DRARINIXTreeNode.PROPERTY_STR.GetPropertyValueType(valueType);
                        PropertyValueUnit = UNITS.N_A_UNITS;
                    }
                }
            }
        }
        public unsafe void SetMaterial(sbyte* MaterialName_in)
        {
            string MaterialName = GeneralUtility.GetStringFromUTF8EncodedBytes(MaterialName_in);
            // Starting a material replaces both lists and resets the count, so properties added
            // for an earlier material are dropped.
            m_MaterialInfo.MaterialName = MaterialName;
            m_MaterialInfo.PropertiesList = new List<MATERIAL_PROPERTY>();
            m_MaterialInfo.PropertyInfoList = new List<MATERIAL_PROPERTY_INFO>();
            m_MaterialInfo.MaterialPropertiesCnt = 0;
        }
        /// <summary>
        /// SetMaterial must run first, because it creates the lists this appends to.
        /// </summary>
        public void AddMaterialProperty(MATERIAL_PROPERTY matprop_in, MATERIAL_PROPERTY_INFO MatPropInfo_in)
        {
            // The two lists grow together, so one index refers to the same property in each, and
            // the count tracks their length.
            m_MaterialInfo.PropertiesList.Add(matprop_in);
            MATERIAL_PROPERTY_INFO MatPropInfo;
            // The stored info is rebuilt field by field from the three members copied here.
            MatPropInfo.m_bstrPropertyName = MatPropInfo_in.m_bstrPropertyName;
            MatPropInfo.m_bstrPropertyValue = MatPropInfo_in.m_bstrPropertyValue;
            MatPropInfo.m_enumValueType = MatPropInfo_in.m_enumValueType;
            m_MaterialInfo.PropertyInfoList.Add(MatPropInfo);
            m_MaterialInfo.MaterialPropertiesCnt++;
        }
        /// <summary>
        /// Adds to the caller's dictionary, so a material property key already present there makes
        /// Add throw.
        /// </summary>
        public string GetMaetrialProperties(ref Dictionary<MATERIAL_PROPERTY, MATERIAL_PROPERTY_INFO> MaterialProperties)
        {
            // Walks up to the stored count; an unset material name comes back as an empty string
            // rather than null.
            int PropertiesCount = m_MaterialInfo.MaterialPropertiesCnt;
            string MaterialName = string.Empty;
            if(!string.IsNullOrEmpty(m_MaterialInfo.MaterialName))
                MaterialName = m_MaterialInfo.MaterialName;
            for (int i = 0; i < PropertiesCount; i++)
            {
                MATERIAL_PROPERTY_INFO materialProperty = m_MaterialInfo.PropertyInfoList[i];
                MaterialProperties.Add(m_MaterialInfo.PropertiesList[i],materialProperty);
            }
            return MaterialName;
        }
        public int GetTotalFileNodesCount()
        {
            // Counts from the root whichever node it is called on, passing true to the collector.
            List<NODETYPE> nodeType = new List<NODETYPE>(1);
            nodeType.Add(NODETYPE.FILENODE); 

            Dictionary<DRARINIXTreeNode, NODETYPE> fileNodes = new Dictionary<DRARINIXTreeNode, NODETYPE>();

            (RootNode as FileItemNode).GetAllNodesOfTypes(nodeType, true, ref fileNodes);

            return fileNodes.Count;
        }
        private void SetRelativeComponentPath(string LastReferencedPath_in)
        {
            // Appends a new esRelativeCompPath element to the component element on each call, so
            // it needs a component element.
            XmlNode pathNode = m_ComponentNode.OwnerDocument.CreateNode(XmlNodeType.Element, "esRelativeCompPath", null);
            pathNode.InnerText = LastReferencedPath_in;
            m_ComponentNode.AppendChild(pathNode);
        }
        public unsafe void SetRelativeComponentPath(sbyte* LastReferencedPath_in)
        {
            string GeometryPath = GeneralUtility.GetStringFromUTF8EncodedBytes(LastReferencedPath_in);
            SetRelativeComponentPath(GeometryPath);
        }
        public string GetRelativeComponentPath()
        {
            // Returns an empty string, not null, when there is no component element or no stored
            // path.
            if (m_ComponentNode == null)
                return "";
            XmlNode pathNode = m_ComponentNode.SelectSingleNode("esRelativeCompPath");
            if (pathNode == null)
                return "";
            return pathNode.InnerText;
        }
        /// <summary>
        /// Always returns null; no feature is created.
        /// </summary>
        public IFeature CreateFeature(FEATURE_TYPE type_in)
        {
            return null;
        }
        /// <summary>
        /// With a transform override set, reads come from the override string while writes still go
        /// to the stored local matrix and the component XML; the two can differ until the flag is
        /// cleared.
        /// </summary>
        public double[,] LocalTransformMatrix
        {
            get 
            {
                // Without an override the stored array itself is returned, not a copy, so writing
                // into it changes the node's matrix without updating the component XML.
                if (!bHasTransformOverride)
                    return m_localTransformationmatrix;
                else
                {
                    double[,] LocalTransformMatrix = new double[4, 4];
                    LocalTransformMatrix = GetOverridenTransformation();
                    return LocalTransformMatrix;
                }
            }
            set 
            {
                // The caller's array is stored as is, so later changes to that array reach this
                // node.
                m_localTransformationmatrix = value;
                // Keeps the esTransformation element of the component XML in step with the
                // in-memory matrix; a node without a component node keeps the matrix only in
                // memory.
                if (m_ComponentNode != null)
                {
                    XmlNode esTransformation = m_ComponentNode.SelectSingleNode("esTransformation");
                    esTransformation.InnerText = GetStringForTransMatrixArray(m_localTransformationmatrix);
                }
            }
        }

        public void SetMaterialProperty(string appliedMaterial)
        {
            m_OrginalFileItemObject.SetMaterialProperty(appliedMaterial);
        }

        /// <summary>
        /// A material value that is not the default text and contains no "//" is mapped to its
        /// attribute name; with no variant value the file-level material is used.
        /// </summary>
        public string GetMaterialProperty()
        {
            // Example: a variant value of Steel is passed to GetMaterialAttributeName for mapping,
            // while Not Set or a value containing // is returned as read.
            string matDefaultVal = "Not Set";
            string matPropertyValue = string.Empty;
            UNITS tempPropertyValueUnit = new UNITS();
            VALUE_TYPE propValueType = VALUE_TYPE.VALUE_TYPE_STRING;
            Variant.GetVariantProperty(PROPERTY.MATERIALTYPE, 
                out matPropertyValue, out tempPropertyValueUnit, out propValueType);

            string matNameStr = null;
            if (!string.IsNullOrEmpty(matPropertyValue))
            {
                matNameStr = matPropertyValue;
                if ((matNameStr != matDefaultVal) && !matNameStr.Contains("//"))
                {
                    m_OrginalFileItemObject.GetMaterialAttributeName(ref matNameStr);
                }
                return matNameStr;
            }
            // Default file level
            return m_OrginalFileItemObject.GetMaterialProperty();
        }

        public string GetMaterialDensity()
        {
            // The density is looked up for the material name resolved above, so a variant material
            // takes precedence over the file-level one.
            string materialName = GetMaterialProperty();
            return m_OrginalFileItemObject.GetMaterialDensity ( materialName );
        }

        public void SetMaterialDensity ( string appliedMaterial, string density )
        {
            m_OrginalFileItemObject.SetMaterialDensity ( appliedMaterial, density );
        }

        /// <summary>
        /// The preview sits in the variant folder as Preview.jpg; null when that file does not
        /// exist.
        /// </summary>
        public string GetPreviewImage()
        {
            // Builds the path from the data object's folder and its variant folder name, the same
            // place SetPreviewImage writes to.
            string itemPath = esDataObject.GetFileItemObjectFolderPath();
            string variantFolderName = esDataObject.GetVariantFolderName();
            string GetPreviewImagePath = Path.Combine(itemPath, variantFolderName, "Preview.jpg");
            if (File.Exists(GetPreviewImagePath))
                return GetPreviewImagePath;
            return null;
        }
        /// <summary>
        /// An existing preview is kept and the source file is left where it is; a failed move is
        /// ignored.
        /// </summary>
        public void SetPreviewImage(string PreviewImagePath)
        {
            if (!File.Exists(PreviewImagePath))
                return;
            string itemPath = esDataObject.GetFileItemObjectFolderPath();
            string variantFolderName = esDataObject.GetVariantFolderName();
            // The target path matches GetPreviewImage, so a moved file is found there afterwards.
            string GetPreviewImagePath = Path.Combine(itemPath, variantFolderName, "Preview.jpg");
            if (File.Exists(GetPreviewImagePath))
            {
                return;
            }
            try
            {
                // The move takes the source file away from its old location.
                File.Move(PreviewImagePath, GetPreviewImagePath);
            }
            catch
            {}
        }
        public unsafe void SetPreviewImage(sbyte* utf8Bytes_in)
        {
            // Decodes the UTF-8 path and hands it to the string overload.
            string PreviewImagePath = GeneralUtility.GetStringFromUTF8EncodedBytes(utf8Bytes_in);
            SetPreviewImage(PreviewImagePath);
            PreviewImagePath = null;
        }
        /// <summary>
        /// The preview is first copied to a temp file because setting it moves the file, and the
        /// original must stay.
        /// </summary>
        public void CopyPreviewImageFrom(FileItemNode existingFileNode)
        {
            string PreviewImagePath = existingFileNode.GetPreviewImage();
            if (string.IsNullOrEmpty(PreviewImagePath))
                return;
            // A random name in the temp folder gives a separate file that can be moved without
            // touching the source preview.
            string destFileName = Path.GetRandomFileName();
            destFileName = Path.Combine(Path.GetTempPath(), destFileName);
            // File.Copy is called without overwrite, so it throws if the temp name already exists.
            File.Copy(PreviewImagePath, destFileName);
            SetPreviewImage(destFileName);
        }


        /// <summary>
        /// Only -1 means assembly; any other value, including 1, means part.
        /// </summary>
        public void SetIsAssembly(short isassembly)
        {
            if (isassembly == -1)
                IsAssembly = true;
            else
                IsAssembly = false;
        }
        /// <summary>
        /// Maps the boolean to the interop convention of -1 for true and 0 for false.
        /// </summary>
        public short GetIsAssembly()
        {
            // For example Convert.ToInt16(true) is 1, and 1 times -1 gives -1; false gives 0.
            return Convert.ToInt16(Convert.ToInt16(m_OrginalFileItemObject.GetIsAssembly()) * -1);
        }
        public string GetDocType()
        {
            return m_OrginalFileItemObject.GetDocType();
        }
        public void SetLocation(string location)
        {
            m_OrginalFileItemObject.SetLocation(location);
        }
        public string GetLocation()
        {
            return m_OrginalFileItemObject.GetLocation();
        }
        public void SetTimeStamp(string timestamp)
        {
            m_OrginalFileItemObject.SetTimeStamp(timestamp);
        }

        private void SetSize(string filesize)
        {
            m_OrginalFileItemObject.SetSize(filesize);
        }
        public unsafe void SetOverrides(ITreeNode OverridenTreeNode_in, OVERRIDE_PROPERTY Property_in, sbyte* Value_in, UNITS ValueUnits_in, VALUE_TYPE ValueType)
        {
        }
        public int GetOverridesCount()
        {
            // Counts the overrides held in this node's data object.
            return esDataObject.GetOverridesCount();
        }

        public void GetOverrideAt(int Index_in, ref ITreeNode OverridenTreeNode_out, out OVERRIDE_PROPERTY OverridePropertyType_out, out string OverridePropertyValue_out, out UNITS OverridePropertyValueUnit_out, out VALUE_TYPE OverridePropertyValuesType_out)
        {
            // The stored path and data IDs are resolved through GetNodeFromPathIdAndOrDataId
            // relative to this node, and the result is cast to ITreeNode.
            OverridenTreeNode_out = null;

            string pathID;
            string dataID;
            esDataObject.GetOverrideAt(Index_in, out pathID, out dataID, out OverridePropertyType_out, out OverridePropertyValue_out, out OverridePropertyValueUnit_out, out OverridePropertyValuesType_out);
            OverridenTreeNode_out = GetNodeFromPathIdAndOrDataId(pathID, dataID) as ITreeNode;
        }

        /// <summary>
        /// A zero size or null pointer clears the stored local matrix instead of keeping the old
        /// one.
        /// </summary>
        public unsafe void SetTransformationMatrix(int MatrixSize, ref double* transmatrix)
        {
            // Copies MatrixSize values into a managed array before converting, so the caller's
            // buffer is not kept.
            if ((MatrixSize > 0) && ((IntPtr)(transmatrix) != IntPtr.Zero))
            {
                double[] localTransfMatrix = new double[MatrixSize];

                for (int i = 0; i < MatrixSize; i++)
                {
                    localTransfMatrix[i] = transmatrix[i];
                }
                SetTransformationMatrix(localTransfMatrix);
            }
            else
                m_localTransformationmatrix = null;
        }

        public void SetTransformationMatrix(double[] transmatrix)
        {
            double[,] localTransfMatrix = new double[4, 4];
            // Goes through SetTransformation_local, so the component XML is updated too when this
            // node has an element.
            GlUtility.ConvertOneDimToTwoDim(transmatrix, ref localTransfMatrix);
            SetTransformation_local(localTransfMatrix);
        }

        public unsafe void GetTransformationMatrix(ref int MatrixSize, ref double* transmatrix)
        {
            double[] localTransfMatrix = new double[16];
            GlUtility.ConvertTwoDimToOneDim(m_localTransformationmatrix, ref localTransfMatrix);
            // MatrixSize is always 16, the flattened 4x4 matrix.
            MatrixSize = localTransfMatrix.Length;
            if ((IntPtr)(transmatrix) != IntPtr.Zero)
                transmatrix = null;
            // The returned buffer comes from unmanaged memory of 16 doubles (8 bytes each) and the
            // caller must free it.
            transmatrix = (double*)Marshal.AllocHGlobal(8 * localTransfMatrix.Length).ToPointer();
            for (int i = 0; i < localTransfMatrix.Length; i++)
            {
                transmatrix[i] = localTransfMatrix[i];
            }
            localTransfMatrix = null;
        }

        public void GetTransformationMatrix(ref double[] transmatrix)
        {
            // A fresh 16-element array is always allocated, so the caller's original array is
            // never written; the stored matrix is read, not an override.
            if (transmatrix != null)
                transmatrix = null;
            transmatrix= new double[16];
            GlUtility.ConvertTwoDimToOneDim(m_localTransformationmatrix, ref transmatrix);
        }

        public string GetName()
        {
            return m_OrginalFileItemObject.GetName();
        }
        public void SetName(string name)
        {
            // Names come from the backing object; this setter always throws.
            throw new Exception("Setting name is not allowed");
        }

        public CCEUNITS GetFileUnit()
        {
            return m_OrginalFileItemObject.GetFileUnit();
        }

        public string GetUnit()
        {
            return m_OrginalFileItemObject.GetUnit();
        }
        /// <summary>
        /// "NotSet" is replaced by the configured default unit before storing.
        /// </summary>
        public void SetUnit(string unit)
        {
            // NotSet is converted to the text of the default unit chosen in the settings before
            // storing; any other text is stored as given.
            if (unit == "NotSet")
                unit = GeneralUtility.ConvertDRARINIXUnitToString((CCEUNITS)CADSettings.m_CADSettings.units.defaultUnitIdx);
            m_OrginalFileItemObject.SetUnit(unit);
        }
        public unsafe void SetUnit(sbyte* utf8Unit_in)
        {
            string unit = GeneralUtility.GetStringFromUTF8EncodedBytes(utf8Unit_in);
            SetUnit(unit);
            unit = null;
        }
        public void SetUnit(CCEUNITS unit)
        {
            m_OrginalFileItemObject.SetUnit(unit);
        }
        public short IsFileMissing()
        {
            return m_OrginalFileItemObject.IsFileMissing();
        }

        public bool IsVisible()
        {
            return m_OrginalFileItemObject.IsVisible();
        }
        public void SetVisible(bool visiblity)
        {
            m_OrginalFileItemObject.SetVisible(visiblity);
        }
        public DRARINIXColor GetDocumentColor()
        {
            return m_OrginalFileItemObject.GetColor();
        }
        /// <summary>
        /// Document colour first; when any channel is -1, the variant colour property is tried, and
        /// an unparseable or missing value leaves the -1 channels.
        /// </summary>
        public DRARINIXColor GetDocumentOrVariantColor(ref bool bIsDocColor)
        {
            // The initial value is replaced at once by the document colour.
            DRARINIXColor col = new DRARINIXColor();
            col = m_OrginalFileItemObject.GetColor();
            // All three channels must be set for the document colour to be used; otherwise the
            // variant is tried.
            if (col.Red > -1 && col.Green > -1 && col.Blue > -1)
            {
                bIsDocColor = true;
                return col;
            }

            string PropertyValue = string.Empty;
            UNITS PropertyValueUnit = UNITS.N_A_UNITS;
            VALUE_TYPE PropertyValuesType = VALUE_TYPE.VALUE_TYPE_STRING;

            // On this path bIsDocColor is not written, so it keeps whatever the caller passed in.
            Variant.GetVariantProperty(PROPERTY.COLOR, out PropertyValue, out PropertyValueUnit, out PropertyValuesType);
            if (!string.IsNullOrEmpty(PropertyValue))
            {
                // The same colour-string parser as the instance lookups is used, with red, green
                // and blue taken from the first three values.
                double[] tempCol = null;
                tempCol = XMLUtil.GetDoublesForColorString(PropertyValue);
                if (tempCol != null)
                {
                    col.Red = tempCol[0];
                    col.Green = tempCol[1];
                    col.Blue = tempCol[2];
                }
            }
            return col;
        }

        /// <summary>
        /// Inside an assembly, a child's instance colour property wins and is flagged as not a
        /// document colour; without one it falls back to the document or variant colour.
        /// </summary>
        public DRARINIXColor GetFileitemResolvedColor(ref bool bIsDocColor)
        {
            // The flag starts true, and only an instance colour found inside an assembly sets it
            // false. For example a part child with an instance colour returns that colour with
            // false, while one without returns its document or variant colour with true.
            bIsDocColor = true;
            if (RootNode != null)
            if ((RootNode as FileItemNode).IsAssembly && (this != (RootNode as FileItemNode)))
            {
                string PropertyValue = string.Empty;
                UNITS PropertyValueUnit = UNITS.N_A_UNITS;
                VALUE_TYPE PropertyValuesType = VALUE_TYPE.VALUE_TYPE_STRING;
                PROPERTY PropertyName = PROPERTY.COLOR;
                // Reads the colour from the properties stored directly under this node's
                // esMetaData.
                GetInstanceProperty(PropertyName, out PropertyValue, out PropertyValueUnit, out PropertyValuesType);
                bool bResult = true;
                if (string.IsNullOrEmpty(PropertyValue))
                    bResult = false;
                if (!bResult)
                {
                    DRARINIXColor col;
                    col = new DRARINIXColor();
                    col = GetDocumentOrVariantColor(ref bIsDocColor);
                    // A document or variant colour found this way is reported as a document
                    // colour, whichever source supplied it.
                    if (col.Red > -1 && col.Green > -1 && col.Blue > -1)
                    {
                        bIsDocColor = true;
                        return col;
                    }
                }
                else
                {
                    DRARINIXColor col = new DRARINIXColor();
                    col.Red = -1;
                    col.Green = -1;
                    col.Blue = -1;
                    double[] tempCol = null;
                    tempCol = XMLUtil.GetDoublesForColorString(PropertyValue);
                    if (tempCol != null)
                    {
                        col.Red = tempCol[0];
                        col.Green = tempCol[1];
                        col.Blue = tempCol[2];
                    }
                    bIsDocColor = false;
                    return col;
                }
            }
            else
                return GetDocumentOrVariantColor(ref bIsDocColor);
            // Reached inside an assembly when there is no instance colour and the
            // document-or-variant colour is incomplete; the lookup runs again and returns that
            // incomplete result.
            return GetDocumentOrVariantColor(ref bIsDocColor);
        }
        /// <summary>
        /// Inside an assembly a non-root node prefers its instance transparency; otherwise the
        /// document value, then the variant value.
        /// </summary>
        public string GetFileItemResolvedTransparency(ref bool bIsDocTrans)
        {
            string PropertyValue = string.Empty;
            UNITS PropertyValueUnit = UNITS.N_A_UNITS;
            VALUE_TYPE PropertyValuesType = VALUE_TYPE.VALUE_TYPE_STRING;
            PROPERTY PropertyName = PROPERTY.TRANSPARENCY;
            // Example: inside an assembly, a child with an instance transparency returns it
            // directly, while a child without one, or the root itself, falls back to the document
            // value and then the variant value.
            if ((RootNode as FileItemNode).IsAssembly && (this != (RootNode as FileItemNode)))
            {
                GetInstanceProperty(PropertyName, out PropertyValue, out PropertyValueUnit, out PropertyValuesType);

                if (string.IsNullOrEmpty(PropertyValue))
                    PropertyValue = GetDocumentOrVariantTransparency(ref bIsDocTrans);
                else
                    return PropertyValue;
            }
            else
                return GetDocumentOrVariantTransparency(ref bIsDocTrans);

            return PropertyValue;
        }
        /// <summary>
        /// bIsDocTrans is set only when the variant supplied the value; a document value leaves the
        /// flag unchanged.
        /// </summary>
        public string GetDocumentOrVariantTransparency(ref bool bIsDocTrans)
        {
            string PropertyValue = string.Empty;
            UNITS PropertyValueUnit = UNITS.N_A_UNITS;
            VALUE_TYPE PropertyValuesType = VALUE_TYPE.VALUE_TYPE_STRING;
            
            // The document value comes first through GetValue, which takes the first entry of the
            // property's value collection.
            PropertyValue = GetValue(PROPERTY.TRANSPARENCY);
            if (string.IsNullOrEmpty(PropertyValue))
            {
                // The variant is read only when the document has no transparency value.
                Variant.GetVariantProperty(PROPERTY.TRANSPARENCY, out PropertyValue, out PropertyValueUnit, 
                    out PropertyValuesType);
                if (!string.IsNullOrEmpty(PropertyValue))
                {
                    bIsDocTrans = true;
                    return PropertyValue;
                }
            }
            return PropertyValue;
        }
        public void SetColor(DRARINIXColor color)
        {
            m_OrginalFileItemObject.SetColor(color);
        }
        /// <summary>
        /// Returns the first value of the document property, or null when it has none.
        /// </summary>
        public string GetValue(PROPERTY propertyname)
        {
            string val = null;
            VALUE_TYPE val_type = VALUE_TYPE.VALUE_TYPE_STRING;

            StringCollection str_collection = null;
            // The backing object fills the collection; a null or empty collection leaves the
            // result null.
            m_OrginalFileItemObject.GetPropertyData(propertyname, ref str_collection, ref val_type);

            if (str_collection != null && str_collection.Count > 0)
            {
                val = str_collection[0];
            }
            return val;
        }
        /// <summary>
        /// Compares by location when this node has one, otherwise by name; the argument must be a
        /// FileItemNode.
        /// </summary>
        public bool Equals(IFileItemNode node)
        {
            // When this node has a location, equality depends only on the locations; names are
            // compared only when it has none.
            if (GetLocation() != null)
            {
                if (GetLocation().Equals(((FileItemNode)node).GetLocation()))
                    return true;
            }
            else if (GetName().Equals(((FileItemNode)node).GetName()))
                    return true;
            return false;

        }
        public unsafe void AddInstanceProperty(UnifiedInterop.PROPERTY Property_in, sbyte* Value_in, UnifiedInterop.UNITS ValueUnits_in, UnifiedInterop.VALUE_TYPE ValueType)
        {
            // Decodes the UTF-8 value and stores it through the string overload.
            string propertyValue = GeneralUtility.GetStringFromUTF8EncodedBytes(Value_in);
            AddInstanceProperty(Property_in,propertyValue, ValueUnits_in, ValueType);
        }
        /// <summary>
        /// A property of the same name under esMetaData is replaced in place; otherwise the new one
        /// is appended, so names stay unique.
        /// </summary>
        public void AddInstanceProperty(UnifiedInterop.PROPERTY Property_in, string propertyValue, UnifiedInterop.UNITS ValueUnits_in, UnifiedInterop.VALUE_TYPE ValueType)
        {
            // Needs a component element; the new Property element is built in its owner document
            // before the existing one is looked up.
            XmlDocument doc = m_ComponentNode.OwnerDocument;
            string propertyName = PROPERTY_STR.GetPropertyStr(Property_in);
            XmlAttribute nameAttr = doc.CreateAttribute("Name");
            nameAttr.Value = propertyName;
        
            XmlAttribute valueAttr = doc.CreateAttribute("Value");
            valueAttr.Value = propertyValue;

            XmlAttribute valueTypeAttr = doc.CreateAttribute("VALUE_TYPE");

            // The value type is stored in its text form so GetInstanceGeneralProperty can map it
            // back.
            string propertyValueType = PROPERTY_STR.GetPropertyValueTypeAsString(ValueType);
            valueTypeAttr.Value = propertyValueType;

            XmlNode propertyNode = doc.CreateNode(XmlNodeType.Element, "Property", null);
            propertyNode.Attributes.Append(nameAttr);
            propertyNode.Attributes.Append(valueAttr);
            propertyNode.Attributes.Append(valueTypeAttr);

            XmlNode instanceMetaNode = m_ComponentNode.SelectSingleNode("esMetaData");
            // If esMetaData is missing, the new element is built but never attached, and the call
            // changes nothing.
            if (instanceMetaNode != null)
            {
                XmlNodeList propertyNodeMeta = instanceMetaNode.SelectNodes("Property");
                XmlNode propNodeCont = GetPropertyNodeFromPropertyList(propertyName, propertyNodeMeta);
                if (propNodeCont == null)
                    instanceMetaNode.AppendChild(propertyNode);
                else
                    instanceMetaNode.ReplaceChild(propertyNode, propNodeCont);
            }
        }

        public void RemoveInstanceProperty(PROPERTY Property_in)
        {
            // A node without a component element has nothing to remove, and a property that is not
            // present is left alone.
            if (m_ComponentNode == null)
                return;
            XmlDocument doc = m_ComponentNode.OwnerDocument;
            string propertyName = PROPERTY_STR.GetPropertyStr(Property_in);

            XmlNode instanceMetaNode = m_ComponentNode.SelectSingleNode("esMetaData");
            // esMetaData must exist on the element, as it is read without a null check.
            XmlNodeList propertyNodeMeta = instanceMetaNode.SelectNodes("Property");
            XmlNode propNodeCont = GetPropertyNodeFromPropertyList(propertyName, propertyNodeMeta);
            if (propNodeCont != null)
                instanceMetaNode.RemoveChild(propNodeCont);
        }

        public void GetInstanceProperty(PROPERTY PropertyName_in, out string PropertyValue_out, out UNITS PropertyValuesUnit_out, out VALUE_TYPE PropertyValuesType_out)
        {
            GetInstanceGeneralProperty(PropertyName_in, out PropertyValue_out, out PropertyValuesUnit_out, out PropertyValuesType_out);
        }
        /// <summary>
        /// Returns the first property whose Name attribute matches exactly, or null.
        /// </summary>
        private XmlNode GetPropertyNodeFromPropertyList(string propertyName, XmlNodeList propNodes)
        {
            XmlNode propNodeObj = null;
            foreach (XmlNode propNode in propNodes)
            {
                // Each Property element must carry a Name attribute, and the comparison is
                // case-sensitive.
                if (propNode.Attributes["Name"].Value == propertyName)
                {
                    propNodeObj = propNode;
                    break;
                }
            }
            return propNodeObj;
        }
        public string GetASCIIName()
        {
            return m_OrginalFileItemObject.GetASCIIName();
        }
        public string GetInstanceName()
        {
            return INSTANCENAME;
        }
        public string GetUniqueName()
        {
            // The backing object's OBJECTNAME, which is also the key under which copies are added
            // to a new exchange.
            return m_OrginalFileItemObject.OBJECTNAME;
        }
        public int GetVariantsCount()
        {
            return m_OrginalFileItemObject.m_DesignVariants.Count;
        }

        /// <summary>
        /// Dictionary enumeration order decides which variant an index maps to.
        /// </summary>
        public IDesignVariant GetVariantAt(int index)
        {
            IDesignVariant designVariant = null;
            // Out-of-range indexes, including negatives, give null. For example index 1 returns
            // the second entry the dictionary enumerates.
            if ((index >= 0) && (index < m_OrginalFileItemObject.m_DesignVariants.Count))
            {
                int count = 0;
                Dictionary<string, DesignVariant>.Enumerator enumerator = m_OrginalFileItemObject.m_DesignVariants.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    if (count == index)
                    {
                        designVariant = enumerator.Current.Value;
                        break;
                    }
                    count++;
                }
            }
            return designVariant;
        }

        public int GetComponentID()
        {
            // This is the backing object's number, not the esComponentID text that TAG reads from
            // the XML.
            return m_OrginalFileItemObject.GetObjectNumber();
        }

        public void InitializeVariables()
        {
            // Sets the stored local matrix to identity: ones on the diagonal and zeros elsewhere.
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    m_localTransformationmatrix[i, j] = (i == j) ? 1 : 0;
                }
            }
        }
        /// <summary>
        /// Builds the component element with a fresh ID from the parent's data object, the current
        /// local matrix, blank and exclude both false and empty metadata, and adds it to the
        /// parent's component list.
        /// </summary>
        private XmlNode CreateESComponentXMLNode()
        {
            // The parent must be a FileItemNode with a data object, and each call asks that data
            // object for the next component ID.
            EsDataObject pEsDataObj = (Parent as FileItemNode).GetEsDataObject();
            XmlDocument doc = pEsDataObj.GetComponentInfoXMLDocument();

            XmlNode ComponentCollection = doc.CreateNode(XmlNodeType.Element, "esComponent", "");
            XmlAttribute nameAttribute = doc.CreateAttribute("esName");
            // esName takes the backing object's OBJECTNAME and esDataLocation its folder name,
            // tying the element to the data on disk.
            nameAttribute.Value = m_OrginalFileItemObject.OBJECTNAME;
        
            XmlAttribute locAttribute = doc.CreateAttribute("esDataLocation");
            locAttribute.Value = m_OrginalFileItemObject.GetObjectFolderName();

            ComponentCollection.Attributes.Append(nameAttribute);
            ComponentCollection.Attributes.Append(locAttribute);

            XmlNode cmpTag = doc.CreateNode(XmlNodeType.Element, "esComponentID", "");
            // The ID is written as decimal text, which TAG reads back unchanged.
            cmpTag.InnerText = pEsDataObj.GetComponentNextID().ToString();
            ComponentCollection.AppendChild(cmpTag);

            XmlNode transformationXmlNode = doc.CreateNode(XmlNodeType.Element, "esTransformation", "");
            // Writes the current local matrix; later changes still reach this element through the
            // LocalTransformMatrix setter once m_ComponentNode holds it.
            transformationXmlNode.InnerText = GetStringForTransMatrixArray(m_localTransformationmatrix);
            ComponentCollection.AppendChild(transformationXmlNode);

            XmlNode esBlank = doc.CreateNode(XmlNodeType.Element, "esBlank", "");
            esBlank.InnerText = "false";
            ComponentCollection.AppendChild(esBlank);

            XmlNode esExclude = doc.CreateNode(XmlNodeType.Element, "esExclude", "");
            esExclude.InnerText = "false";
            ComponentCollection.AppendChild(esExclude);

            // Instance properties are stored directly under esMetaData, and meta properties under
            // the empty esExternalMetaNode created here.
            XmlNode esMetaData = doc.CreateNode(XmlNodeType.Element, "esMetaData", "");
            XmlNode esExternalMetaNode = doc.CreateNode(XmlNodeType.Element, "esExternalMetaNode", "");
            esMetaData.AppendChild(esExternalMetaNode);
            
            ComponentCollection.AppendChild(esMetaData);

            pEsDataObj.AddComponentNodeToComponentListNode(ComponentCollection);


            return ComponentCollection;
        }

        /// <summary>
        /// Adds the variant name and this node's variant folder on top of the base element, so
        /// esDataObject must be set before this is called.
        /// </summary>
        private XmlNode CreateESComponentXMLNode(string VariantName)
        {
            XmlNode ComponentCollection = CreateESComponentXMLNode();
            // The attributes are created in the parent's component document, the same one that
            // owns the base element.
            XmlDocument doc = (Parent as FileItemNode).GetEsDataObject().GetComponentInfoXMLDocument();

            XmlAttribute variantNameAttribute = doc.CreateAttribute("VariantName");
            variantNameAttribute.Value = VariantName;
            ComponentCollection.Attributes.Append(variantNameAttribute);
            
            XmlAttribute variantFolderNameAttribute = doc.CreateAttribute("VariantLocation");
            // The folder name comes from this node's own data object, not the parent's.
            variantFolderNameAttribute.Value = esDataObject.GetVariantFolderName();
            ComponentCollection.Attributes.Append(variantFolderNameAttribute);

            return ComponentCollection;
        }
        /// <summary>
        /// The size reported is always 16, the length of the flattened 4x4 matrix.
        /// </summary>
        public unsafe void GetTransformationMatrixSize(int* MatrixSize)
        {
            double[] localTransfMatrix = new double[16];
            GlUtility.ConvertTwoDimToOneDim(m_localTransformationmatrix, ref localTransfMatrix);
            *MatrixSize = localTransfMatrix.Length;
            localTransfMatrix = null;
        }

        /// <summary>
        /// The caller's buffer must hold at least 16 doubles.
        /// </summary>
        public unsafe void GetTransformationMatrixValue(ref double* transmatrix)
        {
            // Copies the stored local matrix, not an override, into the caller's buffer.
            double[] localTransfMatrix = new double[16];
            GlUtility.ConvertTwoDimToOneDim(m_localTransformationmatrix, ref localTransfMatrix);
            for (int i = 0; i < localTransfMatrix.Length; i++)
                transmatrix[i] = localTransfMatrix[i];
            localTransfMatrix = null;
        }
        /// <summary>
        /// Builds a copy of this subtree holding tessellation in place of entities, either in a new
        /// exchange that owns a clone of the backing object or inside the given one.
        /// </summary>
        public void GetAssociatedTessFileNode(short IsEdgeTesselationReq, 
                    IDataExchange CurrentDataExchange, ref IDataExchange TessDataExchange, 
                    ref IFileItemNode TesselationTree)
        {
            bool bIsEdgeTessReqd = false;
            // Only the value 1 requests edge tessellation; any other value leaves it off.
            if (IsEdgeTesselationReq == 1)
                bIsEdgeTessReqd = true;

            FileItemNode fileNode = this;
            string FileName = fileNode.OriginalDataObject.NODENAME;
            string docPath = fileNode.GetLocation();
            // Name, location and source are captured so the copy can carry them as internal
            // properties when it joins an existing exchange.
            string sFileType = fileNode.GetValue(PROPERTY.SOURCE);
            FileItemNode fileNodeTess1 = null;
            string ArtworkExpVariant = (fileNode.OriginalDataObject as FileItemObject).OBJECTNAME;

            // Without a data exchange, create a new one holding a copy of this file item object
            if (TessDataExchange == null)
            {
                // Create the new Dataexchange
                TessDataExchange = new MelveTor(null);
                // The clone's TreeNodes are cleared so it backs only the new node, leaving the
                // original object's list untouched.
                FileItemObject testFileItemObj = this.m_OrginalFileItemObject.Clone();
                // The name constructor gives the copy an identity local matrix.
                fileNodeTess1 = new FileItemNode(FileName);

                testFileItemObj.TreeNodes.Clear();
                testFileItemObj.TreeNodes.Add(fileNodeTess1);
                fileNodeTess1.OriginalDataObject = testFileItemObj;
                // Also add the dataobject to exchange object
                (TessDataExchange as MelveTor).AddDataObject(ArtworkExpVariant, testFileItemObj);
            }
            else
            {
                // Reuse the same data exchange and add the fileitemnode to it.
                bool bisNewNodeCreated_out = false;
                bool bisNewDocObject_out = false;
                // An existing exchange creates the node through its own factory, keyed by the
                // object name and variant name.
                fileNodeTess1 = (TessDataExchange as MelveTor).CreateNewFileNode(ArtworkExpVariant,
                    this.Variant.GetVariantName(), ref bisNewNodeCreated_out, ref bisNewDocObject_out) as FileItemNode;
                fileNodeTess1.AddInternalProperty(PROPERTY.NAME, FileName, UNITS.N_A_UNITS, VALUE_TYPE.VALUE_TYPE_STRING);
                fileNodeTess1.AddInternalProperty(PROPERTY.LOCATION, docPath, UNITS.N_A_UNITS, VALUE_TYPE.VALUE_TYPE_STRING);
                fileNodeTess1.AddInternalProperty(PROPERTY.SOURCE,sFileType, UNITS.N_A_UNITS, VALUE_TYPE.VALUE_TYPE_STRING);
            }
            //Set Boundingbox to this fileitem node
            fileNodeTess1.SetNodeBoundingBox(fileNode.GetNodeBoundingBox());
            // The copy takes this node's bounding box, assembly flag and file unit text.
            fileNodeTess1.IsAssembly = fileNode.IsAssembly;
            fileNodeTess1.SetUnit(GeneralUtility.ConvertDRARINIXUnitToString(fileNode.GetFileUnit()));
            
            DRARINIXColor col;
            col.Red = -1;
            col.Green = -1;
            col.Blue = -1;

            // The document colour is read from the backing object's property data; when present,
            // its first value becomes the copy's colour.
            StringCollection strCol = null;
            VALUE_TYPE propValueType = VALUE_TYPE.VALUE_TYPE_STRING;
            UNITS tempPropertyValueUnit = new UNITS();
            string strColorProperty = string.Empty;
            (this.OriginalDataObject as FileItemObject).GetPropertyData(PROPERTY.COLOR, ref strCol, ref propValueType);
            // The document colour wins; the variant colour is copied only when the document has
            // none.
            if (strCol != null)
            {
                fileNodeTess1.AddInternalProperty(PROPERTY.COLOR, strCol[0], UNITS.N_A_UNITS, VALUE_TYPE.VALUE_TYPE_STRING);
            }
            else
            {
                Variant.GetVariantProperty(PROPERTY.COLOR, out strColorProperty,
                    out tempPropertyValueUnit, out propValueType);
                // The copy may have no variant yet, for example when it was built with the name
                // constructor, so one named after this node's variant is added with folder dv1
                // before the colour is stored.
                if (fileNodeTess1.Variant == null)
                {
                    string variantName = Variant.GetName();
                    fileNodeTess1.AddVariant(variantName, "dv1");
                }
                if (!string.IsNullOrEmpty(strColorProperty))
                    fileNodeTess1.Variant.AddVariantProperty(PROPERTY.COLOR, strColorProperty,
                        tempPropertyValueUnit, propValueType);
            }

            // Recursively form the tesselation trees at each level for each given node.
            FormTesselationTree(fileNode, fileNodeTess1, TessDataExchange as MelveTor, bIsEdgeTessReqd);

            // Overrides are copied after the subtree exists, from this node's data object into the
            // copy's detail document.
            EsDataObject parentEsDataObj = fileNode.GetEsDataObject();
            if (parentEsDataObj != null)
            {
                // The overrides are imported into the copy's own document so they can live in a
                // different XML document.
                XmlNode parentXMLNode = parentEsDataObj.GetOverrideNode();

                EsDataObject fileNodeTess1EsDataobj = fileNodeTess1.GetEsDataObject();
                if (fileNodeTess1EsDataobj != null)
                {
                    XmlNode testFileNodeDetailInfoXmlNode = fileNodeTess1EsDataobj.GetDetailInfoXMLDocument().ImportNode(parentXMLNode, true);
                    if (testFileNodeDetailInfoXmlNode != null)
                    {
                        fileNodeTess1EsDataobj.m_OverridesNode = testFileNodeDetailInfoXmlNode;
                    }
                }
            }

            if ((fileNodeTess1 as FileItemNode) != null)
               TesselationTree = fileNodeTess1 as FileItemNode;            
        }
        /// <summary>
        /// Form the tesselation trees for each subassembly or part. 
        /// </summary>
        /// <param name="PSTreeNode">Source node from which the tesselated nodes are generated</param>
        /// <param name="TessTreeNode">Target node which is the root node for the current tessellation tree</param>
        /// <param name="ExchangeObj">The dataexchange object</param>
        /// <param name="IsEdgeTessReqd_in">Flag indicating whether edge tesselation is required</param>
        private static int FormTesselationTree(DRARINIXTreeNode PSTreeNode, DRARINIXTreeNode TessTreeNode, MelveTor ExchangeObj, bool IsEdgeTessReqd_in)
        {
            // Return value
            int RetVal = 1;

            // RetVal stays 1 unless a file-item recursion or entity conversion sets it, so it
            // holds the result of the last such call.
            int ChildNodesCnt = PSTreeNode.GetChildCount();
            for (int t_tag = 0; t_tag < ChildNodesCnt; t_tag++)
            {
                // Each child is cast to DRARINIXTreeNode and its blank state read before anything
                // else.
                DRARINIXTreeNode DRARINIXTreeNodePSTag = PSTreeNode.GetChild(t_tag) as DRARINIXTreeNode;
                
                // if the child node is not suppressed
                if (DRARINIXTreeNodePSTag.IsBlank() != -1)
                {
                    // Get the node type
                    NODETYPE currentNodeType = DRARINIXTreeNodePSTag.GetNodeType();
                    // The box is read once and used both for the filter below and for the new
                    // nodes.
                    Box3D currBBox = DRARINIXTreeNodePSTag.GetNodeBoundingBox();
                    // Blanked children and children with an empty box are left out, except
                    // folders, which are kept so their contents can be visited.
                    if (!currBBox.IsEmpty || DRARINIXTreeNodePSTag.GetNodeType () == NODETYPE.FOLDERNODE)
                    {
                        // ADD ChildNode based on the Node TYPE.
                        switch (currentNodeType)
                        {
                            // For a sub assembly / part
                            case NODETYPE.FILENODE:

                                // The new file item is keyed by the source's object name and
                                // variant name and created under TessTreeNode.
                                string ArtworkExpVariant = (DRARINIXTreeNodePSTag.OriginalDataObject as FileItemObject).OBJECTNAME;
                                double[] TransMatPSTag = null;
                                // The source child must have a variant, as its name keys the new
                                // node.
                                string psVariantName = (DRARINIXTreeNodePSTag as FileItemNode).Variant.GetVariantName();
                                string FileName = DRARINIXTreeNodePSTag.OriginalDataObject.NODENAME;
                                bool bisNewNodeCreated_out = false;
                                bool bisNewDocObject_out = false;
                                FileItemNode fileNodeTessTag = ExchangeObj.CreateNewFileNode(
                                    TessTreeNode as ITreeNode, ArtworkExpVariant,
                                    psVariantName, ref bisNewNodeCreated_out, ref bisNewDocObject_out) as FileItemNode;
                                fileNodeTessTag.AddInternalProperty(PROPERTY.NAME, FileName, UNITS.N_A_UNITS, VALUE_TYPE.VALUE_TYPE_STRING);

                                // Instance color
                                string instanceColor = string.Empty;
                                // The source's instance colour, read from its esMetaData, is
                                // copied as an instance property of the new node when present.
                                UNITS instanceColorUnit = UNITS.N_A_UNITS;
                                VALUE_TYPE instanceColorType = VALUE_TYPE.VALUE_TYPE_STRING;
                                DRARINIXColor col;
                                col.Red = -1;
                                col.Green = -1;
                                col.Blue = -1;
                                (DRARINIXTreeNodePSTag as FileItemNode).GetInstanceProperty(PROPERTY.COLOR, out instanceColor, out instanceColorUnit, out instanceColorType);
                                bool bHasInstanceColor = true;
                                if (string.IsNullOrEmpty(instanceColor))
                                    bHasInstanceColor = false;
                                if (bHasInstanceColor)
                                    fileNodeTessTag.AddInstanceProperty(PROPERTY.COLOR, instanceColor, UNITS.N_A_UNITS, VALUE_TYPE.VALUE_TYPE_STRING);

                                // Document or variant color
                                string strColor = string.Empty;
                                StringCollection strCol = null;
                                VALUE_TYPE propValueType = VALUE_TYPE.VALUE_TYPE_STRING;
                                UNITS tempPropertyValueUnit = new UNITS();
                                ((DRARINIXTreeNodePSTag as FileItemNode).OriginalDataObject as FileItemObject).GetPropertyData(PROPERTY.COLOR, ref strCol, ref propValueType);
                                // As at the top level, a document colour wins and a variant colour
                                // is copied only when the document has none.
                                if (strCol != null)
                                {
                                    fileNodeTessTag.AddInternalProperty(PROPERTY.COLOR, strCol[0], UNITS.N_A_UNITS, VALUE_TYPE.VALUE_TYPE_STRING);
                                }
                                else
                                {
                                    (DRARINIXTreeNodePSTag as FileItemNode).Variant.GetVariantProperty(PROPERTY.COLOR, out strColor,
                                        out tempPropertyValueUnit, out propValueType);
                                    if (!string.IsNullOrEmpty(strColor))
                                        fileNodeTessTag.Variant.AddVariantProperty(PROPERTY.COLOR, strColor,
                                            tempPropertyValueUnit, propValueType);
                                }

                                // Overrides are imported into the new node's detail document so
                                // they belong to that document.
                                EsDataObject pParentEsDataObj = (DRARINIXTreeNodePSTag as FileItemNode).GetEsDataObject();
                                if (pParentEsDataObj != null)
                                {
                                    XmlNode pParentXMLNode = pParentEsDataObj.GetOverrideNode();

                                    EsDataObject pTestFileNodeEsDataObj = fileNodeTessTag.GetEsDataObject();
                                    if (pTestFileNodeEsDataObj != null)
                                    {
                                        XmlNode testFileNodeDetailInfoXmlNode = pTestFileNodeEsDataObj.
                                            GetDetailInfoXMLDocument().ImportNode(pParentXMLNode, true);
                                        if (testFileNodeDetailInfoXmlNode != null)
                                        {
                                            pTestFileNodeEsDataObj.m_OverridesNode = testFileNodeDetailInfoXmlNode;
                                        } 
                                    }
                                }

                                // The new node then takes the source's component element itself,
                                // so the copy shares the source's TAG, flags and instance
                                // properties.
                                XmlNode psComponentNode = (DRARINIXTreeNodePSTag as FileItemNode).GetComponentNode();
                                fileNodeTessTag.SetComponentNode(psComponentNode);
                                // Assembly flag, unit, box and visibility are copied from the
                                // source child.
                                fileNodeTessTag.IsAssembly = (DRARINIXTreeNodePSTag as FileItemNode).IsAssembly;
                                fileNodeTessTag.SetUnit(GeneralUtility.ConvertDRARINIXUnitToString((DRARINIXTreeNodePSTag as FileItemNode).GetFileUnit()));
                                fileNodeTessTag.SetNodeBoundingBox(currBBox);
                                (fileNodeTessTag as DRARINIXTreeNode).SetVisible(DRARINIXTreeNodePSTag.IsVisible());
                                (DRARINIXTreeNodePSTag as FileItemNode).GetTransformationMatrix(ref TransMatPSTag);
                                // The source's stored local matrix goes through
                                // SetUpdatedTransformtionMatrix, whose scale of 1 leaves it
                                // unchanged.
                                SetUpdatedTransformtionMatrix(fileNodeTessTag, TransMatPSTag);

                                // Recurse only into an already existing file node
                                if (!bisNewNodeCreated_out)
                                    RetVal = FormTesselationTree(DRARINIXTreeNodePSTag, fileNodeTessTag, ExchangeObj, IsEdgeTessReqd_in);

                                TransMatPSTag = null;
                                break;

                            // For an entity node
                            case NODETYPE.ENTITYNODE:

                                // The entity's XML data is fetched first so it can be imported
                                // under the new parent.
                                IEntityItem pEntity = DRARINIXTreeNodePSTag as IEntityItem;
                                XmlNode esData = null;
                                (DRARINIXTreeNodePSTag.OriginalDataObject as DRARINIXDataObjects).GetEsDataXMLNode(ref esData);
                                // Check the ESDataSubtype.
                                ESDATASUBTYPE pTempESDataSubtype = ESDATASUBTYPE.Not_Defined;
                                if (pEntity != null)
                                {
                                    pTempESDataSubtype = pEntity.GetEsDataSubtype();
                                }

                                bool bIsNodeCreated = false;
                                TesselationItemNode pTempPdbNode = null;

                                // Solids become a face set named Body, sheets a face set named
                                // Sheet and curves a line set named Curve; any other subtype
                                // creates nothing and the entity is skipped.
                                if (pTempESDataSubtype == ESDATASUBTYPE.Solids)
                                {
			                        pTempPdbNode = ExchangeObj.CreateNewNode(NODETYPE.TESSELATION_FACESET, "Body", ref bIsNodeCreated) as TesselationItemNode;
                                }
                                else if (pTempESDataSubtype == ESDATASUBTYPE.Sheets)
                                {
                                    pTempPdbNode = ExchangeObj.CreateNewNode(NODETYPE.TESSELATION_FACESET, "Sheet", ref bIsNodeCreated) as TesselationItemNode;
                                }
                                else if (pTempESDataSubtype == ESDATASUBTYPE.Curves)
                                {
			                        pTempPdbNode = ExchangeObj.CreateNewNode(NODETYPE.TESSELATION_LINESET, 
                                        "Curve", ref bIsNodeCreated) as TesselationItemNode;
                                    // Once a curve is met, edge tessellation stays requested for
                                    // the rest of this level.
                                    IsEdgeTessReqd_in = true;
                                }

                                if (pTempPdbNode == null)
                                    break;

                                // The node must be added before its parent's data object is read
                                // below.
                                TessTreeNode.Nodes.Add(pTempPdbNode);
                                // The new node takes the source entity's bounding box.
                                pTempPdbNode.SetNodeBoundingBox(currBBox);

                                // The imported copy of the entity data belongs to the new parent's
                                // detail document; without a data object the source XML node is
                                // used directly.
                                EsDataObject pEsDataObj = (pTempPdbNode.Parent as FileItemNode).GetEsDataObject();
                                if (pEsDataObj != null)
                                {
                                    XmlNode clonedEsDataXmlNode = pEsDataObj.GetDetailInfoXMLDocument().ImportNode(esData, true);
                                    (pTempPdbNode.OriginalDataObject as TesselationItemObject).SetEsDataXMLNode(clonedEsDataXmlNode); 
                                }
                                else
                                {
                                    (pTempPdbNode.OriginalDataObject as TesselationItemObject).SetEsDataXMLNode(esData);
                                }
                                // The entity fills the new node with tessellation, and its return
                                // value becomes RetVal.
                                RetVal = (DRARINIXTreeNodePSTag as IEntityItem).ConvertToTesselationData(IsEdgeTessReqd_in, ref pTempPdbNode);
                                break;

                            // For a tessellation node
                            case NODETYPE.TESSELATION_FACESET:

                                bool bIsTessNodeCreated = false;
                                XmlNode tessData = null;
                                (DRARINIXTreeNodePSTag.OriginalDataObject as DRARINIXDataObjects).GetEsDataXMLNode(ref tessData);
                                // An existing face set is copied rather than regenerated: its XML,
                                // visibility and box, followed by CloneCommonCode from the source
                                // object onto the new one.
                                TesselationItemNode tessNode = ExchangeObj.CreateNewNode(NODETYPE.TESSELATION_FACESET, "Body",
                                    ref bIsTessNodeCreated) as TesselationItemNode;
                                TessTreeNode.Nodes.Add(tessNode);
                                EsDataObject tessEsDataObj = (tessNode.Parent as FileItemNode).GetEsDataObject();
                                if (tessEsDataObj != null)
                                {
                                    XmlNode clonedEsDataXmlNode = tessEsDataObj.GetDetailInfoXMLDocument().ImportNode(tessData, true);
                                    (tessNode.OriginalDataObject as TesselationItemObject).SetEsDataXMLNode(clonedEsDataXmlNode);
                                }
                                else
                                {
                                    (tessNode.OriginalDataObject as TesselationItemObject).SetEsDataXMLNode(tessData);
                                }
                                // Visibility is copied for existing face sets but not for
                                // converted entities.
                                tessNode.SetVisible((DRARINIXTreeNodePSTag as TesselationItemNode).IsVisible());
                                tessNode.SetNodeBoundingBox(currBBox);
                                TesselationItemObject sourceTessObj = (DRARINIXTreeNodePSTag as TesselationItemNode).OriginalDataObject as TesselationItemObject;
                                sourceTessObj.CloneCommonCode(tessNode.OriginalDataObject as TesselationItemObject);
                                break;

                            // For a Simple folder
                            case NODETYPE.FOLDERNODE:

                                // The folder keeps the source's text as its name and a clone of
                                // its folder data, then its children are copied into it; the
                                // recursion's return value is not used.
                                FolderItemNode fldrNodeTag = null;
                                bool bIsFldrNodeCreated = false;
                                fldrNodeTag = ExchangeObj.CreateNewNode(NODETYPE.FOLDERNODE,
                                    DRARINIXTreeNodePSTag.Text, ref bIsFldrNodeCreated) as FolderItemNode;
                                TessTreeNode.Nodes.Add(fldrNodeTag);
                                XmlNode folderDataNode = (DRARINIXTreeNodePSTag.OriginalDataObject as FolderItemObject).
                                    GetFolderDataNode().Clone();
                                (fldrNodeTag.OriginalDataObject as FolderItemObject).SetFolderDataNode(folderDataNode);
                                // Populate for the next level
                                FormTesselationTree(DRARINIXTreeNodePSTag, fldrNodeTag, ExchangeObj, IsEdgeTessReqd_in);

                                break;

                            // For PMIGENERICNONSEMANTIC ENTITIES
                            case NODETYPE.PMI_GENERIC_NONSEMANTIC_ENTITY:

                                // Each PMI and reference-entity kind below follows one pattern:
                                // fetch the source XML, create a node of the same type with a
                                // fixed name, attach it under TessTreeNode, then import the XML
                                // into the new parent's detail document when it has a data object.
                                // These nodes get no bounding box here.
                                bool bIsGenericNodeCreated = false;
                                XmlNode pmiData = null;
                                (DRARINIXTreeNodePSTag.OriginalDataObject as DRARINIXDataObjects).GetEsDataXMLNode(ref pmiData);
                                PMIGenericNonSemanticEntity pmiGenericNode = null;
                                pmiGenericNode = ExchangeObj.CreateNewNode(
                                    NODETYPE.PMI_GENERIC_NONSEMANTIC_ENTITY, "PMIGenericNonSemanticEntity",
                                    ref bIsGenericNodeCreated) as PMIGenericNonSemanticEntity;
                                TessTreeNode.Nodes.Add(pmiGenericNode);
                                EsDataObject pmiGenericEsDataObj = (pmiGenericNode.Parent as FileItemNode).GetEsDataObject();
                                if (pmiGenericEsDataObj != null)
                                {
                                    XmlNode clonedEsDataXmlNode = pmiGenericEsDataObj.GetDetailInfoXMLDocument().ImportNode(pmiData, true);
                                    (pmiGenericNode.OriginalDataObject as PMIGenericNonSemanticEntityObject).SetEsDataXMLNode(clonedEsDataXmlNode);
                                }
                                else
                                {
                                    (pmiGenericNode.OriginalDataObject as PMIGenericNonSemanticEntityObject).SetEsDataXMLNode(pmiData);
                                }
                                break;

                            // For a PMINOTE
                            case NODETYPE.PMI_NOTE:

                                // PMI notes follow the same pattern under the fixed name PMINote.
                                bool bIsPMINoteCreated = false;
                                XmlNode pmiDataNote = null;
                                (DRARINIXTreeNodePSTag.OriginalDataObject as DRARINIXDataObjects).GetEsDataXMLNode(ref pmiDataNote);
                                PMINote pmiNoteGeneric = null;
                                pmiNoteGeneric = ExchangeObj.CreateNewNode(NODETYPE.PMI_NOTE, "PMINote", 
                                    ref bIsPMINoteCreated) as PMINote;
                                TessTreeNode.Nodes.Add(pmiNoteGeneric);
                                EsDataObject pmiEsDataObj = (pmiNoteGeneric.Parent as FileItemNode).GetEsDataObject();
                                if (pmiEsDataObj != null)
                                {
                                    XmlNode clonedEsDataXmlNode = pmiEsDataObj.GetDetailInfoXMLDocument().ImportNode(pmiDataNote, true);
                                    (pmiNoteGeneric.OriginalDataObject as PMINoteObject).SetEsDataXMLNode(clonedEsDataXmlNode);                                            
                                }
                                else
                                {
                                    (pmiNoteGeneric.OriginalDataObject as PMINoteObject).SetEsDataXMLNode(pmiDataNote);                                           
                                }
                                break;

                            // For PMIROUGHNESSSYMBOL 
                            case NODETYPE.PMI_ROUGHNESS_SYMBOL:
                                // Roughness symbols likewise, under the fixed name
                                // PMIRoughnessSymbol.
                                bool bIsPMIRoughNodeCreated = false;
                                XmlNode pmiDatarough = null;
                                (DRARINIXTreeNodePSTag.OriginalDataObject as DRARINIXDataObjects).GetEsDataXMLNode(ref pmiDatarough);
                                PMIRoughnessSymbol pmiRoughnessNode = null;
                                pmiRoughnessNode = ExchangeObj.CreateNewNode(NODETYPE.PMI_ROUGHNESS_SYMBOL, "PMIRoughnessSymbol", 
                                    ref bIsPMIRoughNodeCreated) as PMIRoughnessSymbol;
                                TessTreeNode.Nodes.Add(pmiRoughnessNode);
                                EsDataObject pmiRoughEsDataObj = (pmiRoughnessNode.Parent as FileItemNode).GetEsDataObject();
                                if (pmiRoughEsDataObj != null)
                                {
                                    XmlNode clonedEsDataXmlNode = pmiRoughEsDataObj.GetDetailInfoXMLDocument().ImportNode(pmiDatarough, true);
                                    (pmiRoughnessNode.OriginalDataObject as PMIRoughnessSymbolObject).SetEsDataXMLNode(clonedEsDataXmlNode);
                                }
                                else
                                {
                                    (pmiRoughnessNode.OriginalDataObject as PMIRoughnessSymbolObject).SetEsDataXMLNode(pmiDatarough);
                                }
                                break;

                            // PMIDATUMFEATURE
                            case NODETYPE.PMI_DATUM_FEATURE:
                                bool bIsDatumNodeCreated = false;
                                XmlNode pmiDataDatum = null;
                                (DRARINIXTreeNodePSTag.OriginalDataObject as DRARINIXDataObjects).GetEsDataXMLNode(ref pmiDataDatum);
                                PMIDatumFeature pmiDatumFeatureNode = null;
                                pmiDatumFeatureNode = ExchangeObj.CreateNewNode(NODETYPE.PMI_DATUM_FEATURE, 
                                    "PMIDatumFeature", ref bIsDatumNodeCreated) as PMIDatumFeature;
                                TessTreeNode.Nodes.Add(pmiDatumFeatureNode);
                                EsDataObject pmiDatumFeatureEsDataObj = (pmiDatumFeatureNode.Parent as FileItemNode).GetEsDataObject();
                                if (pmiDatumFeatureEsDataObj != null)
                                {
                                    XmlNode clonedEsDataXmlNode = pmiDatumFeatureEsDataObj.GetDetailInfoXMLDocument().ImportNode(pmiDataDatum, true);
                                    (pmiDatumFeatureNode.OriginalDataObject as PMIDatumFeatureObject).SetEsDataXMLNode(clonedEsDataXmlNode);
                                }
                                else
                                {
                                    (pmiDatumFeatureNode.OriginalDataObject as PMIDatumFeatureObject).SetEsDataXMLNode(pmiDataDatum);                                            
                                }
                                break;

                            // For PMIDATUMTARGET
                            case NODETYPE.PMI_DATUM_TARGET:
                                bool bIsDatumTargetNodeCreated = false;
                                XmlNode pmiDataDatumTarget = null;
                                (DRARINIXTreeNodePSTag.OriginalDataObject as DRARINIXDataObjects).GetEsDataXMLNode(ref pmiDataDatumTarget);
                                PMIDatumTarget pmiDatumNode = null;
                                pmiDatumNode = ExchangeObj.CreateNewNode(NODETYPE.PMI_DATUM_TARGET, "PMIDatumTarget", 
                                    ref bIsDatumTargetNodeCreated) as PMIDatumTarget;
                                TessTreeNode.Nodes.Add(pmiDatumNode);
                                EsDataObject pmiDatumTargetEsDataObj = (pmiDatumNode.Parent as FileItemNode).GetEsDataObject();
                                if (pmiDatumTargetEsDataObj != null)
                                {
                                    XmlNode clonedEsDataXmlNode = pmiDatumTargetEsDataObj.GetDetailInfoXMLDocument().ImportNode(pmiDataDatumTarget, true);
                                    (pmiDatumNode.OriginalDataObject as PMIDatumTargetObject).SetEsDataXMLNode(clonedEsDataXmlNode);
                                }
                                else
                                {
                                    (pmiDatumNode.OriginalDataObject as PMIDatumTargetObject).SetEsDataXMLNode(pmiDataDatumTarget);
                                }
                                break;

                            // FOR PMI
                            case NODETYPE.PMI:
                                bool bIsPMINodeCreated = false;
                                XmlNode pmiDataa = null;
                                (DRARINIXTreeNodePSTag.OriginalDataObject as DRARINIXDataObjects).GetEsDataXMLNode(ref pmiDataa);
                                PMIItemNode pmi = null;
                                pmi = ExchangeObj.CreateNewNode(NODETYPE.PMI, "PMI", ref bIsPMINodeCreated) as PMIItemNode;
                                TessTreeNode.Nodes.Add(pmi);
                                EsDataObject pmiItemEsDataObj = (pmi.Parent as FileItemNode).GetEsDataObject();
                                if (pmiItemEsDataObj != null)
                                {
                                    XmlNode clonedEsDataXmlNode = pmiItemEsDataObj.GetDetailInfoXMLDocument().ImportNode(pmiDataa, true);
                                    (pmi.OriginalDataObject as PMIItemObject).SetEsDataXMLNode(clonedEsDataXmlNode);
                                }
                                else
                                {
                                    (pmi.OriginalDataObject as PMIItemObject).SetEsDataXMLNode(pmiDataa);
                                }
                                break;

                            // Reference PLANE
                            case NODETYPE.REFERENCEENTITY_PLANE:
                                bool bIsRefPlaneCreated = false;
                                XmlNode RefPlaneData = null;
                                (DRARINIXTreeNodePSTag.OriginalDataObject as DRARINIXDataObjects).GetEsDataXMLNode(ref RefPlaneData);
                                RefPlaneNode refPlaneNode = null;
                                // Reference entities are named by kind, such as Plane here, rather
                                // than after the source node.
                                refPlaneNode = ExchangeObj.CreateNewNode(NODETYPE.REFERENCEENTITY_PLANE, "Plane", 
                                    ref bIsRefPlaneCreated) as RefPlaneNode;
                                TessTreeNode.Nodes.Add(refPlaneNode);
                                EsDataObject refPlaneEsDataObj = (refPlaneNode.Parent as FileItemNode).GetEsDataObject();
                                if (refPlaneEsDataObj != null)
                                {
                                    XmlNode clonedEsDataXmlNode = refPlaneEsDataObj.GetDetailInfoXMLDocument().ImportNode(RefPlaneData, true);
                                    (refPlaneNode.OriginalDataObject as RefPlaneObject).SetEsDataXMLNode(clonedEsDataXmlNode);
                                }
                                else
                                {
                                    (refPlaneNode.OriginalDataObject as RefPlaneObject).SetEsDataXMLNode(RefPlaneData);
                                }

                                break;

                            // REFERENCE AXIS
                            case NODETYPE.REFERENCEENTITY_AXIS:

                                bool bIsRefAxisNodeCreated = false;
                                XmlNode RefAxisData = null;
                                (DRARINIXTreeNodePSTag.OriginalDataObject as DRARINIXDataObjects).GetEsDataXMLNode(ref RefAxisData);
                                RefAxisNode refAxisNode = null;
                                refAxisNode = ExchangeObj.CreateNewNode(NODETYPE.REFERENCEENTITY_AXIS, "Axis", 
                                    ref bIsRefAxisNodeCreated) as RefAxisNode;
                                TessTreeNode.Nodes.Add(refAxisNode);
                                EsDataObject refAxisEsDataObj = (refAxisNode.Parent as FileItemNode).GetEsDataObject();
                                if (refAxisEsDataObj != null)
                                {
                                    XmlNode clonedEsDataXmlNode = refAxisEsDataObj.GetDetailInfoXMLDocument().ImportNode(RefAxisData, true);
                                    (refAxisNode.OriginalDataObject as RefAxisObject).SetEsDataXMLNode(clonedEsDataXmlNode);
                                }
                                else
                                {
                                    (refAxisNode.OriginalDataObject as RefAxisObject).SetEsDataXMLNode(RefAxisData);
                                }

                                break;

                            //REFCOORDSYS REferenceCoordSysNode
                            case NODETYPE.REFERENCEENTITY_COORDSYS:
                                bool bIsRefCSysCreated = false;
                                XmlNode RefCSysData = null;
                                (DRARINIXTreeNodePSTag.OriginalDataObject as DRARINIXDataObjects).GetEsDataXMLNode(ref RefCSysData);
                                RefCoordSysNode refCoordSysNode = null;
                                refCoordSysNode = ExchangeObj.CreateNewNode(NODETYPE.REFERENCEENTITY_COORDSYS, "CSys", 
                                    ref bIsRefCSysCreated) as RefCoordSysNode;
                                TessTreeNode.Nodes.Add(refCoordSysNode);
                                EsDataObject refCoordSysEsDataObj = (refCoordSysNode.Parent as FileItemNode).GetEsDataObject();
                                if (refCoordSysEsDataObj != null)
                                {
                                    XmlNode clonedEsDataXmlNode = refCoordSysEsDataObj.GetDetailInfoXMLDocument().ImportNode(RefCSysData, true);
                                    (refCoordSysNode.OriginalDataObject as RefCoordSysObject).SetEsDataXMLNode(clonedEsDataXmlNode);
                                }
                                else
                                {
                                    (refCoordSysNode.OriginalDataObject as RefCoordSysObject).SetEsDataXMLNode(RefCSysData);
                                }

                                break;

                            // ReferencePointNode
                            case NODETYPE.REFERENCEENTITY_POINT:

                                bool bIsRefPointCreated = false;
                                XmlNode RefPointData = null;
                                (DRARINIXTreeNodePSTag.OriginalDataObject as DRARINIXDataObjects).GetEsDataXMLNode(ref RefPointData);
                                ReferencePointNode refPointNode = null;
                                refPointNode = ExchangeObj.CreateNewNode(NODETYPE.REFERENCEENTITY_POINT, "Point", 
                                    ref bIsRefPointCreated) as ReferencePointNode;
                                TessTreeNode.Nodes.Add(refPointNode);
                                EsDataObject pEsDataObj2 = (refPointNode.Parent as FileItemNode).GetEsDataObject();
                                if (pEsDataObj2 != null)
                                {
                                    XmlNode clonedEsDataXmlNode = pEsDataObj2.GetDetailInfoXMLDocument().ImportNode(RefPointData, true);
                                    (refPointNode.OriginalDataObject as ReferencePointObject).SetEsDataXMLNode(clonedEsDataXmlNode);
                                }
                                else
                                {
                                    (refPointNode.OriginalDataObject as ReferencePointObject).SetEsDataXMLNode(RefPointData);
                                }

                                break;

                        }
                    }
                }
                
            }
            return RetVal;
        }

        public void GetAssociatedGeometryNode(ref IDataExchange GeomDataExchange, ref IFileItemNode GeomTree)
        {
            // Same overall steps as GetAssociatedTessFileNode, except that FormGeomTree copies
            // entities as entities instead of converting them.
            string nodeName = OriginalDataObject.NODENAME;
            string location = GetLocation();
            string title = GetValue(PROPERTY.SOURCE);
            string objectName = (OriginalDataObject as FileItemObject).OBJECTNAME;
            FileItemNode geomFileNode = null;

            if (GeomDataExchange == null)
            {
                // A new data exchange holding a copy of this file item object
                GeomDataExchange = new MelveTor(null);
                // The clone backs only the new node, as in the tessellation copy.
                FileItemObject geomFileItemObj = m_OrginalFileItemObject.Clone();
                geomFileNode = new FileItemNode(nodeName);
                geomFileItemObj.TreeNodes.Clear();
                geomFileItemObj.TreeNodes.Add(geomFileNode);
                geomFileNode.OriginalDataObject = geomFileItemObj;
                (GeomDataExchange as MelveTor).AddDataObject(objectName, geomFileItemObj);
            }
            else
            {
                // An existing exchange gets a new node keyed by object and variant name, with
                // name, location and source stored as internal properties.
                bool bIsNewNodeCreated = false;
                bool bIsNewDocObject = false;
                geomFileNode = (GeomDataExchange as MelveTor).CreateNewFileNode(objectName,
                    Variant.GetVariantName(), ref bIsNewNodeCreated, ref bIsNewDocObject) as FileItemNode;
                geomFileNode.AddInternalProperty(PROPERTY.NAME, nodeName, UNITS.N_A_UNITS, VALUE_TYPE.VALUE_TYPE_STRING);
                geomFileNode.AddInternalProperty(PROPERTY.LOCATION, location, UNITS.N_A_UNITS, VALUE_TYPE.VALUE_TYPE_STRING);
                geomFileNode.AddInternalProperty(PROPERTY.SOURCE, title, UNITS.N_A_UNITS, VALUE_TYPE.VALUE_TYPE_STRING);
            }
            geomFileNode.SetNodeBoundingBox(GetNodeBoundingBox());
            geomFileNode.IsAssembly = IsAssembly;
            geomFileNode.SetUnit(GeneralUtility.ConvertDRARINIXUnitToString(GetFileUnit()));

            StringCollection docColor = null;
            VALUE_TYPE colorType = VALUE_TYPE.VALUE_TYPE_STRING;
            UNITS colorUnit = UNITS.N_A_UNITS;
            string variantColor = string.Empty;
            (OriginalDataObject as FileItemObject).GetPropertyData(PROPERTY.COLOR, ref docColor, ref colorType);
            // Document colour first; otherwise the variant colour is stored, after the copy is
            // given a dv1 variant if it has none.
            if (docColor != null)
            {
                geomFileNode.AddInternalProperty(PROPERTY.COLOR, docColor[0], UNITS.N_A_UNITS, VALUE_TYPE.VALUE_TYPE_STRING);
            }
            else
            {
                Variant.GetVariantProperty(PROPERTY.COLOR, out variantColor, out colorUnit, out colorType);
                if (geomFileNode.Variant == null)
                    geomFileNode.AddVariant(Variant.GetName(), "dv1");
                if (!string.IsNullOrEmpty(variantColor))
                    geomFileNode.Variant.AddVariantProperty(PROPERTY.COLOR, variantColor, colorUnit, colorType);
            }

            FormGeomTree(this, geomFileNode, GeomDataExchange as MelveTor);

            // Overrides are imported last, after the geometry tree has been built.
            EsDataObject sourceEsDataObj = GetEsDataObject();
            if (sourceEsDataObj != null)
            {
                XmlNode overrideNode = sourceEsDataObj.GetOverrideNode();
                EsDataObject geomEsDataObj = geomFileNode.GetEsDataObject();
                if (geomEsDataObj != null)
                {
                    XmlNode importedNode = geomEsDataObj.GetDetailInfoXMLDocument().ImportNode(overrideNode, true);
                    if (importedNode != null)
                        geomEsDataObj.m_OverridesNode = importedNode;
                }
            }

            // GeomTree is set only once the copy and its overrides are complete.
            if (geomFileNode != null)
                GeomTree = geomFileNode;
        }

        /// <summary>
        /// Same rules as the tessellation copy, but entities are copied as entities with their tag
        /// instead of being converted.
        /// </summary>
        private static int FormGeomTree(DRARINIXTreeNode PSTreeNode, DRARINIXTreeNode GeomTreeNode, MelveTor ExchangeObj)
        {
            int retVal = 1;
            int childCount = PSTreeNode.GetChildCount();
            for (int index = 0; index < childCount; index++)
            {
                DRARINIXTreeNode childNode = PSTreeNode.GetChild(index) as DRARINIXTreeNode;
                // Blanked children are skipped, as are children with an empty box unless they are
                // folders.
                if (childNode.IsBlank() == -1)
                    continue;

                NODETYPE childType = childNode.GetNodeType();
                Box3D childBBox = childNode.GetNodeBoundingBox();
                if (childBBox.IsEmpty && childNode.GetNodeType() != NODETYPE.FOLDERNODE)
                    continue;

                // Unlike the tessellation copy, every new node is named after the source node.
                string nodeName = childNode.OriginalDataObject.NODENAME;
                switch (childType)
                {
                    case NODETYPE.FILENODE:
                    {
                        FileItemNode childFileNode = childNode as FileItemNode;
                        double[] transMatrix = null;
                        string childVariantName = childFileNode.Variant.GetVariantName();
                        bool bIsNewNodeCreated = false;
                        bool bIsNewDocObject = false;
                        // The new file item is created under GeomTreeNode with the child's variant
                        // name.
                        FileItemNode geomFileNode = ExchangeObj.CreateNewFileNode(GeomTreeNode as ITreeNode, nodeName,
                            childVariantName, ref bIsNewNodeCreated, ref bIsNewDocObject) as FileItemNode;
                        geomFileNode.AddInternalProperty(PROPERTY.NAME, nodeName, UNITS.N_A_UNITS, VALUE_TYPE.VALUE_TYPE_STRING);

                        string instanceColor = string.Empty;
                        UNITS instanceColorUnit = UNITS.N_A_UNITS;
                        VALUE_TYPE instanceColorType = VALUE_TYPE.VALUE_TYPE_STRING;
                        // Instance colour, document or variant colour and overrides are copied in
                        // the same order as in FormTesselationTree.
                        childFileNode.GetInstanceProperty(PROPERTY.COLOR, out instanceColor, out instanceColorUnit, out instanceColorType);
                        if (!string.IsNullOrEmpty(instanceColor))
                            geomFileNode.AddInstanceProperty(PROPERTY.COLOR, instanceColor, UNITS.N_A_UNITS, VALUE_TYPE.VALUE_TYPE_STRING);

                        StringCollection docColor = null;
                        VALUE_TYPE colorType = VALUE_TYPE.VALUE_TYPE_STRING;
                        UNITS colorUnit = UNITS.N_A_UNITS;
                        string variantColor = string.Empty;
                        (childFileNode.OriginalDataObject as FileItemObject).GetPropertyData(PROPERTY.COLOR, ref docColor, ref colorType);
                        if (docColor != null)
                        {
                            geomFileNode.AddInternalProperty(PROPERTY.COLOR, docColor[0], UNITS.N_A_UNITS, VALUE_TYPE.VALUE_TYPE_STRING);
                        }
                        else
                        {
                            childFileNode.Variant.GetVariantProperty(PROPERTY.COLOR, out variantColor, out colorUnit, out colorType);
                            if (!string.IsNullOrEmpty(variantColor))
                                geomFileNode.Variant.AddVariantProperty(PROPERTY.COLOR, variantColor, colorUnit, colorType);
                        }

                        EsDataObject childEsDataObj = childFileNode.GetEsDataObject();
                        if (childEsDataObj != null)
                        {
                            XmlNode overrideNode = childEsDataObj.GetOverrideNode();
                            EsDataObject geomEsDataObj = geomFileNode.GetEsDataObject();
                            if (geomEsDataObj != null)
                            {
                                XmlNode importedNode = geomEsDataObj.GetDetailInfoXMLDocument().ImportNode(overrideNode, true);
                                if (importedNode != null)
                                    geomEsDataObj.m_OverridesNode = importedNode;
                            }
                        }

                        // The copy shares the source's component element, so TAG-based lookups
                        // give the same paths in both trees.
                        geomFileNode.SetComponentNode(childFileNode.GetComponentNode());
                        geomFileNode.IsAssembly = childFileNode.IsAssembly;
                        geomFileNode.SetUnit(GeneralUtility.ConvertDRARINIXUnitToString(childFileNode.GetFileUnit()));
                        geomFileNode.SetNodeBoundingBox(childBBox);
                        (geomFileNode as DRARINIXTreeNode).SetVisible(childNode.IsVisible());
                        childFileNode.GetTransformationMatrix(ref transMatrix);
                        SetUpdatedTransformtionMatrix(geomFileNode, transMatrix);
                        // Recursion happens only when the factory reports that no new node was
                        // created, the same rule as in the tessellation copy.
                        if (!bIsNewNodeCreated)
                            retVal = FormGeomTree(childNode, geomFileNode, ExchangeObj);
                        transMatrix = null;
                        break;
                    }
                    case NODETYPE.ENTITYNODE:
                    {
                        IEntityItem entityItem = childNode as IEntityItem;
                        XmlNode entityData = null;
                        (childNode.OriginalDataObject as DRARINIXDataObjects).GetEsDataXMLNode(ref entityData);
                        ESDATASUBTYPE entitySubType = ESDATASUBTYPE.Not_Defined;
                        if (entityItem != null)
                            entitySubType = entityItem.GetEsDataSubtype();

                        bool bIsEntityNodeCreated = false;
                        // The entity is recreated as an entity node carrying the source's name,
                        // subtype and tag.
                        DRARINIXTreeNode entityNode = ExchangeObj.CreateNewNode(NODETYPE.ENTITYNODE, nodeName, ref bIsEntityNodeCreated) as DRARINIXTreeNode;
                        if (entityNode == null)
                            break;
                        GeomTreeNode.Nodes.Add(entityNode);
                        // The entity's tag is looked up from its XML through the source parent's
                        // data object and added to the new node as an unsigned value.
                        int psTag = (childNode.Parent as FileItemNode).GetEsDataObject().GetPSTag(entityData);
                        entityNode.SetNodeBoundingBox(childBBox);
                        (entityNode as IEntityItemNode).SetEsDataSubtype(entitySubType);
                        (entityNode as IEntityItemNode).AddEntity((uint)psTag);
                        EsDataObject entityEsDataObj = (entityNode.Parent as FileItemNode).GetEsDataObject();
                        if (entityEsDataObj != null)
                        {
                            XmlNode importedNode = entityEsDataObj.GetDetailInfoXMLDocument().ImportNode(entityData, true);
                            (entityNode.OriginalDataObject as DRARINIXDataObjects).SetEsDataXMLNode(importedNode);
                        }
                        else
                            (entityNode.OriginalDataObject as DRARINIXDataObjects).SetEsDataXMLNode(entityData);
                        break;
                    }
                    case NODETYPE.TESSELATION_FACESET:
                    {
                        bool bIsTessNodeCreated = false;
                        XmlNode tessData = null;
                        (childNode.OriginalDataObject as DRARINIXDataObjects).GetEsDataXMLNode(ref tessData);
                        // An existing face set is copied with its data, visibility and box, then
                        // CloneCommonCode runs from the source object onto the new one.
                        TesselationItemNode tessNode = ExchangeObj.CreateNewNode(NODETYPE.TESSELATION_FACESET, nodeName, ref bIsTessNodeCreated) as TesselationItemNode;
                        GeomTreeNode.Nodes.Add(tessNode);
                        EsDataObject tessEsDataObj = (tessNode.Parent as FileItemNode).GetEsDataObject();
                        if (tessEsDataObj != null)
                        {
                            XmlNode importedNode = tessEsDataObj.GetDetailInfoXMLDocument().ImportNode(tessData, true);
                            (tessNode.OriginalDataObject as TesselationItemObject).SetEsDataXMLNode(importedNode);
                        }
                        else
                            (tessNode.OriginalDataObject as TesselationItemObject).SetEsDataXMLNode(tessData);
                        tessNode.SetVisible((childNode as TesselationItemNode).IsVisible());
                        tessNode.SetNodeBoundingBox(childBBox);
                        TesselationItemObject sourceTessObj = (childNode as TesselationItemNode).OriginalDataObject as TesselationItemObject;
                        sourceTessObj.CloneCommonCode(tessNode.OriginalDataObject as TesselationItemObject);
                        break;
                    }
                    case NODETYPE.FOLDERNODE:
                    {
                        bool bIsFolderCreated = false;
                        // Folders keep their text as the name and receive a clone of the folder
                        // data before their children are copied.
                        FolderItemNode folderNode = ExchangeObj.CreateNewNode(NODETYPE.FOLDERNODE, childNode.Text, ref bIsFolderCreated) as FolderItemNode;
                        GeomTreeNode.Nodes.Add(folderNode);
                        XmlNode folderData = (childNode.OriginalDataObject as FolderItemObject).GetFolderDataNode().Clone();
                        (folderNode.OriginalDataObject as FolderItemObject).SetFolderDataNode(folderData);
                        FormGeomTree(childNode, folderNode, ExchangeObj);
                        break;
                    }
                    case NODETYPE.PMI_GENERIC_NONSEMANTIC_ENTITY:
                    {
                        bool bIsGenericNodeCreated = false;
                        XmlNode genericData = null;
                        (childNode.OriginalDataObject as DRARINIXDataObjects).GetEsDataXMLNode(ref genericData);
                        PMIGenericNonSemanticEntity sourceGeneric = childNode as PMIGenericNonSemanticEntity;
                        bool bSemanticNodeAdded = false;
                        // When a generic PMI entity has semantic data, the semantic node is added
                        // in its place and the generic copy is skipped.
                        if (sourceGeneric.bIsSemanticPMIDataExists())
                        {
                            DRARINIXTreeNode semanticNode = sourceGeneric.GetPMISemanticEntityNode();
                            // If no semantic node comes back, the generic entity is copied as
                            // usual.
                            if (semanticNode != null)
                            {
                                semanticNode.AddInternalProperty(PROPERTY.NAME, nodeName, UNITS.N_A_UNITS, VALUE_TYPE.VALUE_TYPE_STRING);
                                GeomTreeNode.Nodes.Add(semanticNode);
                                bSemanticNodeAdded = true;
                            }
                        }
                        if (bSemanticNodeAdded)
                            break;
                        // Without a semantic node, the generic entity is copied with its imported
                        // XML.
                        PMIGenericNonSemanticEntity genericNode = ExchangeObj.CreateNewNode(NODETYPE.PMI_GENERIC_NONSEMANTIC_ENTITY,
                            nodeName, ref bIsGenericNodeCreated) as PMIGenericNonSemanticEntity;
                        GeomTreeNode.Nodes.Add(genericNode);
                        EsDataObject genericEsDataObj = (genericNode.Parent as FileItemNode).GetEsDataObject();
                        if (genericEsDataObj != null)
                        {
                            XmlNode importedNode = genericEsDataObj.GetDetailInfoXMLDocument().ImportNode(genericData, true);
                            (genericNode.OriginalDataObject as PMIGenericNonSemanticEntityObject).SetEsDataXMLNode(importedNode);
                        }
                        else
                            (genericNode.OriginalDataObject as PMIGenericNonSemanticEntityObject).SetEsDataXMLNode(genericData);
                        break;
                    }
                    case NODETYPE.PMI_NOTE:
                    {
                        // The remaining PMI and reference cases repeat the import pattern and keep
                        // the source's name.
                        bool bIsNoteCreated = false;
                        XmlNode noteData = null;
                        (childNode.OriginalDataObject as DRARINIXDataObjects).GetEsDataXMLNode(ref noteData);
                        PMINote noteNode = ExchangeObj.CreateNewNode(NODETYPE.PMI_NOTE, nodeName, ref bIsNoteCreated) as PMINote;
                        GeomTreeNode.Nodes.Add(noteNode);
                        EsDataObject noteEsDataObj = (noteNode.Parent as FileItemNode).GetEsDataObject();
                        if (noteEsDataObj != null)
                        {
                            XmlNode importedNode = noteEsDataObj.GetDetailInfoXMLDocument().ImportNode(noteData, true);
                            (noteNode.OriginalDataObject as PMINoteObject).SetEsDataXMLNode(importedNode);
                        }
                        else
                            (noteNode.OriginalDataObject as PMINoteObject).SetEsDataXMLNode(noteData);
                        break;
                    }
                    case NODETYPE.PMI_ROUGHNESS_SYMBOL:
                    {
                        bool bIsRoughnessCreated = false;
                        XmlNode roughnessData = null;
                        (childNode.OriginalDataObject as DRARINIXDataObjects).GetEsDataXMLNode(ref roughnessData);
                        PMIRoughnessSymbol roughnessNode = ExchangeObj.CreateNewNode(NODETYPE.PMI_ROUGHNESS_SYMBOL, nodeName, ref bIsRoughnessCreated) as PMIRoughnessSymbol;
                        GeomTreeNode.Nodes.Add(roughnessNode);
                        EsDataObject roughnessEsDataObj = (roughnessNode.Parent as FileItemNode).GetEsDataObject();
                        if (roughnessEsDataObj != null)
                        {
                            XmlNode importedNode = roughnessEsDataObj.GetDetailInfoXMLDocument().ImportNode(roughnessData, true);
                            (roughnessNode.OriginalDataObject as PMIRoughnessSymbolObject).SetEsDataXMLNode(importedNode);
                        }
                        else
                            (roughnessNode.OriginalDataObject as PMIRoughnessSymbolObject).SetEsDataXMLNode(roughnessData);
                        break;
                    }
                    case NODETYPE.PMI_DATUM_FEATURE:
                    {
                        bool bIsDatumFeatureCreated = false;
                        XmlNode datumFeatureData = null;
                        (childNode.OriginalDataObject as DRARINIXDataObjects).GetEsDataXMLNode(ref datumFeatureData);
                        PMIDatumFeature datumFeatureNode = ExchangeObj.CreateNewNode(NODETYPE.PMI_DATUM_FEATURE, nodeName, ref bIsDatumFeatureCreated) as PMIDatumFeature;
                        GeomTreeNode.Nodes.Add(datumFeatureNode);
                        EsDataObject datumFeatureEsDataObj = (datumFeatureNode.Parent as FileItemNode).GetEsDataObject();
                        if (datumFeatureEsDataObj != null)
                        {
                            XmlNode importedNode = datumFeatureEsDataObj.GetDetailInfoXMLDocument().ImportNode(datumFeatureData, true);
                            (datumFeatureNode.OriginalDataObject as PMIDatumFeatureObject).SetEsDataXMLNode(importedNode);
                        }
                        else
                            (datumFeatureNode.OriginalDataObject as PMIDatumFeatureObject).SetEsDataXMLNode(datumFeatureData);
                        break;
                    }
                    case NODETYPE.PMI_DATUM_TARGET:
                    {
                        bool bIsDatumTargetCreated = false;
                        XmlNode datumTargetData = null;
                        (childNode.OriginalDataObject as DRARINIXDataObjects).GetEsDataXMLNode(ref datumTargetData);
                        PMIDatumTarget datumTargetNode = ExchangeObj.CreateNewNode(NODETYPE.PMI_DATUM_TARGET, nodeName, ref bIsDatumTargetCreated) as PMIDatumTarget;
                        GeomTreeNode.Nodes.Add(datumTargetNode);
                        EsDataObject datumTargetEsDataObj = (datumTargetNode.Parent as FileItemNode).GetEsDataObject();
                        if (datumTargetEsDataObj != null)
                        {
                            XmlNode importedNode = datumTargetEsDataObj.GetDetailInfoXMLDocument().ImportNode(datumTargetData, true);
                            (datumTargetNode.OriginalDataObject as PMIDatumTargetObject).SetEsDataXMLNode(importedNode);
                        }
                        else
                            (datumTargetNode.OriginalDataObject as PMIDatumTargetObject).SetEsDataXMLNode(datumTargetData);
                        break;
                    }
                    case NODETYPE.PMI:
                    {
                        bool bIsPmiCreated = false;
                        XmlNode pmiData = null;
                        (childNode.OriginalDataObject as DRARINIXDataObjects).GetEsDataXMLNode(ref pmiData);
                        PMIItemNode pmiNode = ExchangeObj.CreateNewNode(NODETYPE.PMI, nodeName, ref bIsPmiCreated) as PMIItemNode;
                        GeomTreeNode.Nodes.Add(pmiNode);
                        EsDataObject pmiEsDataObj = (pmiNode.Parent as FileItemNode).GetEsDataObject();
                        if (pmiEsDataObj != null)
                        {
                            XmlNode importedNode = pmiEsDataObj.GetDetailInfoXMLDocument().ImportNode(pmiData, true);
                            (pmiNode.OriginalDataObject as PMIItemObject).SetEsDataXMLNode(importedNode);
                        }
                        else
                            (pmiNode.OriginalDataObject as PMIItemObject).SetEsDataXMLNode(pmiData);
                        break;
                    }
                    case NODETYPE.REFERENCEENTITY_PLANE:
                    {
                        bool bIsPlaneCreated = false;
                        XmlNode planeData = null;
                        (childNode.OriginalDataObject as DRARINIXDataObjects).GetEsDataXMLNode(ref planeData);
                        RefPlaneNode planeNode = ExchangeObj.CreateNewNode(NODETYPE.REFERENCEENTITY_PLANE, nodeName, ref bIsPlaneCreated) as RefPlaneNode;
                        GeomTreeNode.Nodes.Add(planeNode);
                        EsDataObject planeEsDataObj = (planeNode.Parent as FileItemNode).GetEsDataObject();
                        if (planeEsDataObj != null)
                        {
                            XmlNode importedNode = planeEsDataObj.GetDetailInfoXMLDocument().ImportNode(planeData, true);
                            (planeNode.OriginalDataObject as RefPlaneObject).SetEsDataXMLNode(importedNode);
                        }
                        else
                            (planeNode.OriginalDataObject as RefPlaneObject).SetEsDataXMLNode(planeData);
                        break;
                    }
                    case NODETYPE.REFERENCEENTITY_AXIS:
                    {
                        bool bIsAxisCreated = false;
                        XmlNode axisData = null;
                        (childNode.OriginalDataObject as DRARINIXDataObjects).GetEsDataXMLNode(ref axisData);
                        RefAxisNode axisNode = ExchangeObj.CreateNewNode(NODETYPE.REFERENCEENTITY_AXIS, nodeName, ref bIsAxisCreated) as RefAxisNode;
                        GeomTreeNode.Nodes.Add(axisNode);
                        EsDataObject axisEsDataObj = (axisNode.Parent as FileItemNode).GetEsDataObject();
                        if (axisEsDataObj != null)
                        {
                            XmlNode importedNode = axisEsDataObj.GetDetailInfoXMLDocument().ImportNode(axisData, true);
                            (axisNode.OriginalDataObject as RefAxisObject).SetEsDataXMLNode(importedNode);
                        }
                        else
                            (axisNode.OriginalDataObject as RefAxisObject).SetEsDataXMLNode(axisData);
                        break;
                    }
                    case NODETYPE.REFERENCEENTITY_COORDSYS:
                    {
                        bool bIsCoordSysCreated = false;
                        XmlNode coordSysData = null;
                        (childNode.OriginalDataObject as DRARINIXDataObjects).GetEsDataXMLNode(ref coordSysData);
                        RefCoordSysNode coordSysNode = ExchangeObj.CreateNewNode(NODETYPE.REFERENCEENTITY_COORDSYS, nodeName, ref bIsCoordSysCreated) as RefCoordSysNode;
                        GeomTreeNode.Nodes.Add(coordSysNode);
                        EsDataObject coordSysEsDataObj = (coordSysNode.Parent as FileItemNode).GetEsDataObject();
                        if (coordSysEsDataObj != null)
                        {
                            XmlNode importedNode = coordSysEsDataObj.GetDetailInfoXMLDocument().ImportNode(coordSysData, true);
                            (coordSysNode.OriginalDataObject as RefCoordSysObject).SetEsDataXMLNode(importedNode);
                        }
                        else
                            (coordSysNode.OriginalDataObject as RefCoordSysObject).SetEsDataXMLNode(coordSysData);
                        break;
                    }
                    case NODETYPE.REFERENCEENTITY_POINT:
                    {
                        bool bIsPointCreated = false;
                        XmlNode pointData = null;
                        (childNode.OriginalDataObject as DRARINIXDataObjects).GetEsDataXMLNode(ref pointData);
                        ReferencePointNode pointNode = ExchangeObj.CreateNewNode(NODETYPE.REFERENCEENTITY_POINT, nodeName, ref bIsPointCreated) as ReferencePointNode;
                        GeomTreeNode.Nodes.Add(pointNode);
                        EsDataObject pointEsDataObj = (pointNode.Parent as FileItemNode).GetEsDataObject();
                        if (pointEsDataObj != null)
                        {
                            XmlNode importedNode = pointEsDataObj.GetDetailInfoXMLDocument().ImportNode(pointData, true);
                            (pointNode.OriginalDataObject as ReferencePointObject).SetEsDataXMLNode(importedNode);
                        }
                        else
                            (pointNode.OriginalDataObject as ReferencePointObject).SetEsDataXMLNode(pointData);
                        break;
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// The scale factor is 1, so the translation column is left unchanged and the matrix is
        /// copied as is.
        /// </summary>
        public static void SetUpdatedTransformtionMatrix(FileItemNode TessTreeFileItemNode, double[] OriginalTransMatPSTag)
        {
            double[,] localTransformationmatrix = new double[4, 4];
            // The translation column (column 3, rows 0 to 2) is multiplied by this factor; with 1
            // the values stay as they are, so a translation of 25 remains 25.
            float additive = 1.0f;
            GlUtility.ConvertOneDimToTwoDim(OriginalTransMatPSTag, ref localTransformationmatrix);
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    if ((j == 3) && (i != 3))
                    {
                        localTransformationmatrix[i, j] *= additive;
                    }
                }
            }
            GlUtility.ConvertTwoDimToOneDim(localTransformationmatrix, ref OriginalTransMatPSTag);
            // The array is handed to SetTransformationMatrix, which also writes the component XML
            // when the target has an element.
            TessTreeFileItemNode.SetTransformationMatrix(OriginalTransMatPSTag);
            localTransformationmatrix = null;
        }
        public void GetMfgInfo(out string MfgInfoPath_out)
        {
            m_OrginalFileItemObject.GetMfgInfo(out MfgInfoPath_out);
        }
        public void SetMfgInfo(string MfgInfoPath_in)
        {
            m_OrginalFileItemObject.SetMfgInfo(MfgInfoPath_in);
        }
        public unsafe IViews AddViewData(sbyte* Text_in)
        {
            // Always returns null; no view data is stored.
            return null;
        }

        public unsafe void AddInstanceMetaProperty(sbyte* Property_in, sbyte* Value_in, UnifiedInterop.UNITS ValueUnits_in, UnifiedInterop.VALUE_TYPE ValueType, CAD_MODULE ModuleType_in)
        {
            // The name and value arrive as UTF-8; the unit and CAD module arguments are not
            // stored.
            string propertyName = GeneralUtility.GetStringFromUTF8EncodedBytes(Property_in);
            string value = GeneralUtility.GetStringFromUTF8EncodedBytes(Value_in);

            // Needs a component element; the Property element is built in its owner document.
            XmlDocument doc = m_ComponentNode.OwnerDocument;
            XmlAttribute nameAttr = doc.CreateAttribute("Name");
            nameAttr.Value = propertyName;

            XmlAttribute valueAttr = doc.CreateAttribute("Value");
            valueAttr.Value = value;

            XmlAttribute valueTypeAttr = doc.CreateAttribute("VALUE_TYPE");

            string propertyValueType = PROPERTY_STR.GetPropertyValueTypeAsString(ValueType);
            valueTypeAttr.Value = propertyValueType;

            XmlNode propertyNode = doc.CreateNode(XmlNodeType.Element, "Property", null);
            propertyNode.Attributes.Append(nameAttr);
            propertyNode.Attributes.Append(valueAttr);
            propertyNode.Attributes.Append(valueTypeAttr);

            // Meta properties go under esExternalMetaNode, with the same replace-or-append rule by
            // name.
            XmlNode instanceMetaNode = m_ComponentNode.SelectSingleNode("esMetaData//esExternalMetaNode");
            // A missing esExternalMetaNode leaves the new element unattached.
            if (instanceMetaNode != null)
            {
                XmlNodeList propertyNodeMeta = instanceMetaNode.SelectNodes("Property");
                XmlNode propNodeCont = GetPropertyNodeFromPropertyList(propertyName, propertyNodeMeta);
                if (propNodeCont == null)
                    instanceMetaNode.AppendChild(propertyNode);
                else
                    instanceMetaNode.ReplaceChild(propertyNode, propNodeCont);
            }
        }
        public int GetInstanceMetaPropertiesCount()
        {
            // Meta properties are the ones under esExternalMetaNode, which
            // GetInstancePropertiesCount counts.
            return GetInstancePropertiesCount();
        }
        public void GetInstanceMetaPropertyAt(int Index_in, out string PropertyNames_out, out string PropertyValue_out, out UNITS PropertyValueUnit_out, out VALUE_TYPE PropertyValueType_out, out UnifiedInterop.CAD_MODULE CADModuleType_out)
        {
            GetInstancePropertyAt(Index_in, out PropertyNames_out, out PropertyValue_out, out PropertyValueUnit_out, out PropertyValueType_out, out CADModuleType_out);
        }
        /// <summary>
        /// The override set applied is picked by this node's position among the tree nodes sharing
        /// the backing object.
        /// </summary>
        public void ApplyOverrides()
        {
            // IndexOf gives -1 when this node is not registered in TreeNodes, and that index is
            // passed on as is.
            int indexVal = m_OrginalFileItemObject.TreeNodes.IndexOf(this);
            m_OrginalFileItemObject.ApplyOverrides(indexVal);
         
        
        }
        /// <summary>
        /// An empty dataId looks up a file item by path, an empty pathId looks up a data child of
        /// this node, and both together look the data child up under the path's node.
        /// </summary>
        public DRARINIXTreeNode GetNodeFromPathIdAndOrDataId(string pathId, string dataId)
        {
            DRARINIXTreeNode resultNode = null;

            // With both IDs empty the path branch runs with an empty path, which returns this node
            // unless a child file item has an empty TAG.
            if (string.IsNullOrEmpty(dataId))
            {
                resultNode = GetNodeFromPathId(pathId);
            }
            else if (string.IsNullOrEmpty(pathId))
            {
                resultNode = GetNodeFromDataId(dataId);
            }
            else if (!string.IsNullOrEmpty(pathId) && !string.IsNullOrEmpty(dataId))
            {
                FileItemNode pathIdNode = GetNodeFromPathId(pathId);
                if (pathIdNode != null)
                    resultNode = pathIdNode.GetNodeFromDataId(dataId);
            }

            return resultNode;
        }

        /// <summary>
        /// Follows a dotted TAG path downward one level per segment; a segment with no matching
        /// child leaves the current node in place and the next segment is tried from there.
        /// </summary>
        private FileItemNode GetNodeFromPathId(string pathId)
        {
            char[] splitIds = { '.' };
            string[] splittedIds = pathId.Split(splitIds);
            if (splittedIds.Length == 0)
                return null;
            FileItemNode fileItemNode = this;
            // Example: 2.5 moves to the child file item with TAG 2 and then to its child with TAG
            // 5; if no child has TAG 2, the search for 5 starts from this node instead.
            for (int i = 0; i < splittedIds.Length; i++)
            {
                foreach (DRARINIXTreeNode node in fileItemNode.Nodes)
                {
                    // Only file-item children are considered, and the first one whose TAG matches
                    // wins.
                    if (node is FileItemNode && string.Compare(node.TAG, splittedIds[i]) == 0)
                    {
                        fileItemNode = node as FileItemNode;
                        break;
                    }
                }
            }
            splittedIds = null;
            return fileItemNode;
        }

        /// <summary>
        /// Searches direct data children and descends into folders, but never into child file
        /// items, so data IDs are local to one file item.
        /// </summary>
        public DRARINIXTreeNode GetNodeFromDataId(string dataId)
        {
            // The first match wins; a folder's search result is taken as soon as it is non-null.
            DRARINIXTreeNode resultNode = null;
            foreach (DRARINIXTreeNode node in this.Nodes)
            {
                if (node is FileItemNode)
                {
                    continue;
                }
                else if (node is FolderItemNode)
                {
                    resultNode = (node as FolderItemNode).GetNodeFromDataId(dataId);
                    if (resultNode == null)
                        continue;
                    else
                        break;
                }
                else if (node.TAG == dataId)
                {
                    resultNode = node;
                    break;
                }
            }
            return resultNode;
        }

        /// <summary>
        /// File items are addressed by their unique reference alone; any other node by its parent's
        /// reference plus its own TAG.
        /// </summary>
        public void SetOverrides(ITreeNode OverridenTreeNode_in, OVERRIDE_PROPERTY Property_in, string Value_in, UNITS ValueUnits_in, VALUE_TYPE ValueType)
        {
            string toatlPathId = string.Empty;
            string toatlDataId = string.Empty;

            // The key pair is built the same way in RemoveOverrides, so an override can be removed
            // with the same node and property.
            if (OverridenTreeNode_in is FileItemNode)
            {
                toatlPathId = (OverridenTreeNode_in as DRARINIXTreeNode).GetUniqueRef();
            }
            else
            {
                DRARINIXTreeNode node = OverridenTreeNode_in as DRARINIXTreeNode;

                // The parent of a non-file node must be a DRARINIXTreeNode; its unique reference
                // becomes the path part of the key.
                toatlPathId = (node.Parent as DRARINIXTreeNode).GetUniqueRef();
                toatlDataId = node.TAG;
            }
            // The override is stored in this node's data object, whichever node is being
            // overridden.
            esDataObject.AddToOverriddenPropCollection(toatlPathId, toatlDataId, Property_in, Value_in, ValueType);
        }

        public void RemoveOverrides(ITreeNode OverridenTreeNode_in, OVERRIDE_PROPERTY Property_in)
        {
            string toatlPathId = string.Empty;
            string toatlDataId = string.Empty;

            if (OverridenTreeNode_in is FileItemNode)
            {
                toatlPathId = (OverridenTreeNode_in as DRARINIXTreeNode).GetUniqueRef();
            }
            else
            {
                DRARINIXTreeNode node = OverridenTreeNode_in as DRARINIXTreeNode;

                toatlPathId = (node.Parent as DRARINIXTreeNode).GetUniqueRef();
                toatlDataId = node.TAG;
            }
            esDataObject.RemoveOverriddenPropFromOverridenCollection(toatlPathId, toatlDataId, Property_in);
        }
        public void SetComponentNode(System.Xml.XmlNode compNode)
        {
            // The element is stored by reference, so nodes given the same element share its flags,
            // TAG and properties.
            m_ComponentNode = compNode;
        }
        public System.Xml.XmlNode GetComponentNode()
        {
            return m_ComponentNode;
        }

        public void SetTransformation_Cum(double[,] trans)
        {
            // The array is kept by reference, so the caller should not change it afterwards.
            m_trans_cum = trans;
        }
        public void SetTransformation_local(double[,] trans)
        {
                // Goes through the LocalTransformMatrix setter, which also writes the component
                // XML.
                LocalTransformMatrix = trans;
        }
        public void UpdateLocalMatrix(double[,] matrix)
        {
            // The given matrix is applied on the left of the stored local matrix (not an
            // override), and the product replaces it through the setter. Cumulative matrices are
            // not refreshed; ComputeCummulativeMatrix has to run afterwards for them to follow.
            double[,] result = null;
            Matrix4X4.Product(matrix, m_localTransformationmatrix, ref result);
            LocalTransformMatrix = result;
        }
        /// <summary>
        /// Computes the placement of this node relative to refFileNode, not the world; returns
        /// false and leaves resultMatrix untouched when refFileNode is null or not an ancestor.
        /// </summary>
        public bool ComputeCummulativeMatrix(FileItemNode refFileNode, ref EsTransfMatrix resultMatrix)
        {
            // identifying if this node is a descendent of the node barring which matrix is computed.
            if ((refFileNode == null) || (refFileNode.IsAncestorOf(this) == false))
                return false;

            // Since we prepare the cumilative matrix starting with the parent of this node, need to store it locally
            FileItemNode parentNode = this.Parent as FileItemNode;

            // intializing resultMatrix (it may have stale values)
            resultMatrix = new EsTransfMatrix(this.LocalTransformMatrix);
            // Walks up from the parent and stops before refFileNode, so the reference node's own
            // placement is left out; each parent matrix is multiplied on the left, giving parent *
            // ... * local.
            for (; (parentNode != null) && (parentNode != refFileNode);
                    parentNode = parentNode.Parent as FileItemNode)
            {
                // Uses LocalTransformMatrix, so overrides are honoured. Example: with refFileNode
                // R and the chain R, A, B, calling on B gives A.local * B.local.
                EsTransfMatrix localMatrix = new EsTransfMatrix(parentNode.LocalTransformMatrix);
                resultMatrix = localMatrix * resultMatrix;
                localMatrix = null;
            }
            return true;
        }

        /// <summary>
        /// Returns a copy of the cached cumulative matrix so callers cannot change the cache; with
        /// a transform override it is rebuilt from the parent instead of read from the cache.
        /// </summary>
        public double[,] GetTransformation_Cum()
        {
            // A null cache means the cumulative matrix has not been computed yet, and the override
            // path is not tried either.
            if (m_trans_cum == null)
                return null;
            if (!bHasTransformOverride)
                return (double[,])m_trans_cum.Clone();
            else
            {
                double[,] LocalTransformMatrix = new double[4, 4];
                LocalTransformMatrix = GetOverridenTransformation();
                // With an override the result is parent cumulative * overridden local; a root node
                // with an override yields null here.
                if (this.Parent != null)
                {
                    double[,] parentMatrix = ((FileItemNode)this.Parent).GetTransformation_Cum();
                    double[,] localMatrix = new double[4, 4];
                    // Worked case: a parent cumulative translation of (10,0,0) with an overridden
                    // local translation of (0,0,3) gives (10,0,3).
                    Matrix4X4.Product(parentMatrix, LocalTransformMatrix, ref localMatrix);
                    return localMatrix;
                }
                return null;
            }
        }

        /// <summary>
        /// The overridden matrix is stored as a space-separated string of 16 values and transposed
        /// after parsing, so the string holds the matrix in the opposite row/column order from the
        /// local matrix.
        /// </summary>
        private double[,] GetOverridenTransformation()
        {
            string strMatrix;
            strMatrix = m_OverriddenTransMatrix;
            if (strMatrix != null)
            {
                EsTransfMatrix overrideMat = new EsTransfMatrix(GetTransformationMatrixFromString(strMatrix));
                overrideMat.Transpose();
                return overrideMat.MATRIX;
            }
            return null;
        }
        /// <summary>
        /// Collects body, sheet, curve and unknown entities found under this node; returns false
        /// when none are found.
        /// </summary>
        public bool CollectEntityNodes(ref List<IEntityItemNode> EntityNodes)
        {
            // Collects ENTITYNODE descendants, passing true to the collector, then keeps those
            // with a listed subtype.
            List<NODETYPE> nodetypes_in = new List<NODETYPE>(1);
            nodetypes_in.Add(NODETYPE.ENTITYNODE);

            Dictionary<DRARINIXTreeNode, NODETYPE> entityNodes;
            entityNodes = new Dictionary<DRARINIXTreeNode, NODETYPE>();

            GetNodesOfTypes(nodetypes_in, true, ref entityNodes);
            nodetypes_in.Clear();
            if (entityNodes.Count < 1)
                return false;

            // An existing list is appended to, not cleared, so the result is true whenever the
            // list ends non-empty, counting entries the caller supplied.
            if (EntityNodes == null)
                EntityNodes = new List<IEntityItemNode>(entityNodes.Count);

            Dictionary<DRARINIXTreeNode, NODETYPE>.Enumerator enumerator = entityNodes.GetEnumerator();
            while (enumerator.MoveNext())
            { 
                IEntityItemNode node = enumerator.Current.Key as IEntityItemNode;
                // The if condition is written again to exclude EDGE and GRAPHIC entities which may exist in future.
                ESDATASUBTYPE entitySubType = node.GetEsDataSubtype();

                if (entitySubType == ESDATASUBTYPE.Solids ||
                    entitySubType == ESDATASUBTYPE.Sheets ||
                    entitySubType == ESDATASUBTYPE.Curves ||
                    entitySubType == ESDATASUBTYPE.Not_Defined)
                {
                    EntityNodes.Add(node);
                }
            }
            entityNodes.Clear();
            return (EntityNodes.Count > 0);
        }

        /// <summary>
        /// Only entity, folder and drawing-sheet children release graphics data here; child file
        /// items are not visited.
        /// </summary>
        public override void DeleteGLData()
        {
            int treeNodesCnt = Nodes.Count;

            for (int i = 0; i < treeNodesCnt; i++)
            {
                DRARINIXTreeNode node = Nodes[i] as DRARINIXTreeNode;
                NODETYPE nodeType = node.GetNodeType();
                switch (nodeType)
                {
                    case NODETYPE.ENTITYNODE:
                    case NODETYPE.FOLDERNODE:
                    case NODETYPE.DRAWING_SHEET:
                        (node).DeleteGLData();
                        break;
                }
            }
        }

        public void CreateEsDataObject(bool isVariant)
        {
            // The data object's documents come from the backing object's product info XML.
            string fileParentFolder = m_OrginalFileItemObject.GetObjectFolderPath();
            XmlDocument productInfoXMLDoc = m_OrginalFileItemObject.GetProductInfoXMLDoc();
            if (isVariant == true)
            {
                // The new variant folder is numbered from the existing subfolder count plus one,
                // so with two subfolders it becomes "dv3".
                int variantFolderCount = Directory.GetDirectories(fileParentFolder).Length + 1;
                string fileFolder = String.Format("dv{0}", variantFolderCount++);
                string fileFoldePath = Path.Combine(fileParentFolder, fileFolder);
                Directory.CreateDirectory(fileFoldePath);
                // A variant data object lives in its own new subfolder and is marked IsAVariant.
                esDataObject = new EsDataObject(productInfoXMLDoc, fileFolder, fileFoldePath, false);
                esDataObject.IsAVariant = true;
            }
            else
            {
                string fileFolder = m_OrginalFileItemObject.GetObjectFolderName();
                // A non-variant data object uses the backing object's own folder name under the
                // same parent path.
                esDataObject = new EsDataObject(productInfoXMLDoc, fileFolder, fileParentFolder, false);
            }
        }
        public EsDataObject GetEsDataObject()
        {
            return esDataObject;
        }
        public void SetEsDataObject(EsDataObject esDataObj)
        {
            esDataObject = esDataObj;
        }
        
        public void SetTransformOverrideFlag(bool bTransformAvailable)
        {
            // Turning the flag on changes only reads; the stored matrix and the XML are not
            // touched.
            bHasTransformOverride = bTransformAvailable;
        }
        /// <summary>
        /// The explicit interface members below forward pointer-based calls to the public overloads
        /// of the same names.
        /// </summary>
        unsafe void IFileItemNode.SetTransformationMatrix(int MatrixSize_in, ref double* TransMat_in)
        {
            SetTransformationMatrix(MatrixSize_in, ref TransMat_in);
        }

        unsafe void IFileItemNode.SetUnit(sbyte* Unit_in)
        {
            SetUnit(Unit_in);
        }

        unsafe void IFileItemNode.SetPreviewImage(sbyte* PreviewImagePath_in)
        {
            SetPreviewImage(PreviewImagePath_in);
        }

        unsafe void IFileItemNode.GetTransformationMatrixSize(int* MatrixSize_out)
        {
            GetTransformationMatrixSize(MatrixSize_out);
        }

        unsafe void IFileItemNode.AddInstanceProperty(UnifiedInterop.PROPERTY Property_in, sbyte* Value_in, UNITS ValueUnits_in, UnifiedInterop.VALUE_TYPE ValueType)
        {
            AddInstanceProperty(Property_in, Value_in, ValueUnits_in, ValueType);
        }

        unsafe void IFileItemNode.SetOverrides(ITreeNode OverridenTreeNode_in, OVERRIDE_PROPERTY Property_in, sbyte* Value_in, UNITS ValueUnits_in, VALUE_TYPE ValueType)
        {
            SetOverrides(OverridenTreeNode_in, Property_in, Value_in, ValueUnits_in, ValueType);
        }

        unsafe void IFileItemNode.AddInstanceMetaProperty(sbyte* Property_in, sbyte* Value_in, UnifiedInterop.UNITS ValueUnits_in, VALUE_TYPE ValueType, CAD_MODULE ModuleType_in)
        {
            AddInstanceMetaProperty(Property_in, Value_in, ValueUnits_in, ValueType, ModuleType_in);
        }

        unsafe void IFileItemNode.SetMaterial(sbyte* MaterialName_in)
        {
            SetMaterial(MaterialName_in);
        }

        unsafe IDesignVariant IFileItemNode.AddVariant(sbyte* VariantName_in)
        {
            return AddVariant(VariantName_in);
        }

        unsafe IViews IFileItemNode.AddViewData(sbyte* Text_in)
        {
            return AddViewData(Text_in);
        }

        /// <summary>
        /// These ITreeNode members forward to the inherited implementations.
        /// </summary>
        unsafe void ITreeNode.AddMetaProperty(sbyte* Property_in, sbyte* Value_in, UNITS ValueUnits_in, VALUE_TYPE ValueType)
        {
            AddMetaProperty(Property_in, Value_in, ValueUnits_in, ValueType);
        }

        unsafe void ITreeNode.AddInternalProperty(PROPERTY Property_in, sbyte* Value_in, UNITS ValueUnits_in, UnifiedInterop.VALUE_TYPE ValueType)
        {
            AddInternalProperty(Property_in, Value_in, ValueUnits_in, ValueType);
        }

        unsafe void ITreeNode.SetSourceID(sbyte* SourceID_in)
        {
            SetSourceID(SourceID_in);
        }

        /// <summary>
        /// Both IInstanceItemNode members reuse the public overloads above.
        /// </summary>
        unsafe void IInstanceItemNode.GetTransformationMatrixSize(int* MatrixSize_out)
        {
            GetTransformationMatrixSize(MatrixSize_out);
        }

        unsafe void IInstanceItemNode.SetRelativeComponentPath(sbyte* LastReferencedPath_in)
        {
            SetRelativeComponentPath(LastReferencedPath_in);
        }
    }
}
