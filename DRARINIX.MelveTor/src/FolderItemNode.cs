/*
 * Wraps a folder in a display tree whose nodes share a folder data object, and pushes display,
 * bounding-box, exclusion and rendering requests down to the folder's children. Most operations
 * walk the children in order and dispatch on each child's node type, so only the listed types take
 * part in a given pass. Every folder node registers itself in the data object's TreeNodes list,
 * and deletion removes the folder data only when the last registered node goes away. Nodes under
 * an excluded file item parent skip rendering, GL data and bounding-box work and report success.
 * Render passes combine child results in one of two ways: some succeed only if every child
 * succeeds, while others succeed if any child does.
 */
using DRARINIX.EnSuiteUIUtility;
using System;
using System.Collections.Generic;
using System.Linq;
using UnifiedInterop;

namespace DRARINIX.MelveTor
{
    public class FolderItemNode : DRARINIXTreeNode, IFolderItemNode, ITreeNode, ITreeNodeInterface, ITreeNodeGLInterface
    {
        /// Create a Folder object. The folder object Will Contain all the File Nodes

        private FolderItemObject m_OrginalFolderItemObject = null;

        /// <summary>
        /// A new folder node shows the closed folder image and switches to the open folder image
        /// when expanded.
        /// </summary>
        public FolderItemNode()
        {
            Override.NodeAppearance.Image = Properties.Resources.Folder;
            Override.ExpandedNodeAppearance.Image = Properties.Resources.Folder_open;
        }
        /// <summary>
        /// Copies text, images and visibility from an existing folder node and shares its data
        /// object rather than creating a new one; with a null source the node stays blank, with no
        /// images and no data object.
        /// </summary>
        public FolderItemNode(FolderItemNode OrginalFolderItemNode)
        {
            if (OrginalFolderItemNode != null)
            {
                this.Text = OrginalFolderItemNode.Text;

                this.Override.NodeAppearance.Image = OrginalFolderItemNode.Override.NodeAppearance.Image;
                this.Override.ExpandedNodeAppearance.Image = OrginalFolderItemNode.Override.ExpandedNodeAppearance.Image;

                // Set the Original Data Object.
                this.OriginalDataObject = OrginalFolderItemNode.OriginalDataObject;
                this.Visible = OrginalFolderItemNode.Visible;
                // Registering this copy on the shared data object lets DeleteNodeData tell when
                // the last node that uses the data object is gone.
                this.OriginalDataObject.TreeNodes.Add(this);

                for (int childIndex = 0; childIndex < OrginalFolderItemNode.Nodes.Count; childIndex++)
                {
                    DRARINIXTreeNode treeNodeClone = null;
                    DRARINIXTreeNode treeNode = OrginalFolderItemNode.Nodes[childIndex] as DRARINIXTreeNode;
                    NODETYPE NodeType = treeNode.GetNodeType();

                    switch (NodeType)
                    {
                        // File node children are not copied into the new folder.
                        case NODETYPE.FILENODE:
                            continue;
                        case NODETYPE.ENTITYNODE:
                        case NODETYPE.PROPERTYSETMAPNODE:      // It is for PARTLISTNODE
                        case NODETYPE.SINGLEWIRENODE:
                        case NODETYPE.WIRENODE:
                        case NODETYPE.LAYER:
                        case NODETYPE.NAMEDLAYERNODE:
                        case NODETYPE.LAYERGROUPNODE:
                        case NODETYPE.SEGMENTNODE:
                        case NODETYPE.PROPERTYNODE:
                        case NODETYPE.BREPNODE:
                        case NODETYPE.ANNOTATIONNODE:
                        case NODETYPE.PROPERTYSETNODE:
                        case NODETYPE.SYMBOLNODE:
                        case NODETYPE.IMPORTEDEXTERNBREPNODE:
                        case NODETYPE.PARTNODE:
                        case NODETYPE.SHAPENAMEDLAYERNODE:
                        case NODETYPE.PARTCHILDNODE:
                        case NODETYPE.INSTANCE:
                        case NODETYPE.FOLDERNODE:
                            // Every other listed type is cloned through the exchange XML factory,
                            // which receives the source child as its only parameter; types not
                            // listed leave the clone null, so those children are dropped.
                            ExchangeNodeTypeXML XmlObj = ExchangeNodeTypeXML.GetNodeXMLObj();
                            object[] parameters = new object[] { treeNode };
                            treeNodeClone = XmlObj.GetExchangeNodeItem(NodeType, parameters);
                            parameters = null;
                            break;
                    }

                    if (treeNodeClone != null)
                    {
                        this.Nodes.Add(treeNodeClone);
                    }
                }
            }
        }

        /// <summary>
        /// Delete Node Data.
        /// </summary>
        public void DeleteNodeData()
        {
            // Children that still hold a data object release their data first, so the whole
            // subtree is cleared before this folder drops its own link.
            for (int childIndex = 0; childIndex < this.Nodes.Count; childIndex++)
            {
                if ((this.Nodes[childIndex] as ITreeNodeInterface).OriginalDataObject != null)
                {
                    (this.Nodes[childIndex] as ITreeNodeInterface).DeleteNodeData();
                }
            }
            if (this.OriginalDataObject != null)
            {
                (this.OriginalDataObject).TreeNodes.Remove(this);
                // Only when no other tree node shares this data object is the folder removed from
                // its parent file's data and its object data deleted; while other copies remain,
                // only this node's registration is removed.
                if ((this.OriginalDataObject).TreeNodes.Count == 0)
                {
                    this.RemoveFolderInParentCollection();
                    (this.OriginalDataObject as FolderItemObject).DeleteNodeObjectData();
                }
                // Clearing the reference afterwards means a second call does nothing for this
                // node's own data.
                this.OriginalDataObject = null;
            }
        }

        /// <summary>
        /// Delete GL Data For this Folder.
        /// </summary>
        public override void DeleteGLData()
        {
            int childCount = Nodes.Count;
            for (int childIndex = 0; childIndex < childCount; childIndex++)
            {
                DRARINIXTreeNode treeNode = this.Nodes[childIndex] as DRARINIXTreeNode;
                NODETYPE NodeType = treeNode.GetNodeType();

                // Only entity and folder children are asked to free GL data; folders pass the
                // request further down.
                switch (NodeType)
                {
                    case NODETYPE.ENTITYNODE:
                    case NODETYPE.FOLDERNODE:

                        treeNode.DeleteGLData();
                        break;
                }
            }
        }

        /// <summary>
        /// Remove This from Parent Folder.
        /// </summary>
        private void RemoveFolderInParentCollection()
        {
            // The folder is removed from the file's data only when its direct parent is a file
            // item node that still has a data object; under any other parent nothing is removed.
            FileItemNode fileItemNode = this.Parent as FileItemNode;

            if (fileItemNode != null)
            {
                // It has a File Item Node.
                if (fileItemNode.OriginalDataObject != null)
                {
                    // It has a File Item Data too, Remove The Node.
                    EsDataObject EsObject = fileItemNode.GetEsDataObject();
                   (this.OriginalDataObject as FolderItemObject).RemoveFolderDataNode(EsObject);                    
                }
            }
        }

        /// <summary>
        /// Create the Display Item.
        /// </summary>
        public void CreateDisplayItem()
        {
            // Requires a data object. A non-empty NODENAME replaces the label and recolours it,
            // while an empty one keeps the current label; every child then builds its own display
            // item.
            if (!String.IsNullOrEmpty(this.m_OrginalFolderItemObject.NODENAME))
            {
                this.Text = this.m_OrginalFolderItemObject.NODENAME;
                SetNodeTextColor();
            }
            for (int childIndex = 0; childIndex < this.Nodes.Count; childIndex++)
            {
                (this.Nodes[childIndex] as ITreeNodeInterface).CreateDisplayItem();
            }
        }

        /// <summary>
        /// Display the BBox Computation node satearealy.
        /// </summary>
        public void DisplayBBoxComputationAlone()
        {
            // Forwards the request to every child, so it reaches the whole subtree.
            for (int childIndex = 0; childIndex < this.Nodes.Count; childIndex++)
            {
                (this.Nodes[childIndex] as ITreeNodeInterface).DisplayBBoxComputationAlone();
            }
        }

        /// <summary>
        /// Get the ES Data Type. This Helps in identifing the Type of Node.
        /// </summary>
        public ESDATATYPE GetEsDataType()
        {
            // Every folder node reports the Folder data type.
            return ESDATATYPE.Folder;
        }

        /// <summary>
        /// Get the Node Type. This Helps in identifing the Type of Node.
        /// </summary>
        public NODETYPE GetNodeType()
        {
            return NODETYPE.FOLDERNODE;
        }

        /// <summary>
        /// Set and Get the Original Data Object.
        /// </summary>
        public DRARINIXItemObjects OriginalDataObject
        {
            get
            {
                return this.m_OrginalFolderItemObject;
            }
            set
            {
                this.m_OrginalFolderItemObject = value as FolderItemObject;
            }
        }

        /// <summary>
        /// Compute the Bounding Box of the File Item Node.
        /// </summary>
        public Box3D ComputeBoundingBox()
        {
            // Builds the union of the children's boxes, starting from an initialized box and
            // growing it with each non-empty child box.
            Box3D FolderBBox = new Box3D();
            FolderBBox.Initialize();

            for (int childIndex = 0; childIndex < this.Nodes.Count; childIndex++)
            {
                Box3D FileItemBBox = new Box3D();
                FileItemBBox.Initialize();

                NODETYPE NodeType = (this.Nodes[childIndex] as ITreeNodeInterface).GetNodeType();

                switch (NodeType)
                {
                    // Nested folders are measured recursively through this same method.
                    case NODETYPE.FOLDERNODE:
                        FileItemBBox = (this.Nodes[childIndex] as FolderItemNode).ComputeBoundingBox();
                        break;
                    case NODETYPE.ENTITYNODE:
                        {
                            // Entity children count only when their subtype is PART or ASM; other
                            // subtypes keep the initialized box.
                            ESDATASUBTYPE SubType = ESDATASUBTYPE.Not_Defined;
                            SubType = (this.Nodes[childIndex] as IEntityItem).GetEsDataSubtype();

                            if (SubType == ESDATASUBTYPE.PART || SubType == ESDATASUBTYPE.ASM)
                            {  FileItemBBox = (this.Nodes[childIndex] as ITreeNodeInterface).GetNodeBoundingBox();   }
                        }
                        break;
                    // These types supply their own node box, while types not listed here, such as
                    // file and property nodes, keep the initialized box.
                    case NODETYPE.SINGLEWIRENODE:
                    case NODETYPE.WIRENODE:
                    case NODETYPE.LAYER:
                    case NODETYPE.NAMEDLAYERNODE:
                    case NODETYPE.LAYERGROUPNODE:
                    case NODETYPE.SEGMENTNODE:
                    case NODETYPE.BREPNODE:
                    case NODETYPE.ANNOTATIONNODE:
                    case NODETYPE.SYMBOLNODE:
                    case NODETYPE.IMPORTEDEXTERNBREPNODE:
                    case NODETYPE.PARTNODE:
                    case NODETYPE.SHAPENAMEDLAYERNODE:
                    case NODETYPE.PARTCHILDNODE:
                    case NODETYPE.INSTANCE:
                        FileItemBBox = (this.Nodes[childIndex] as ITreeNodeInterface).GetNodeBoundingBox();
                        break;
                }

               // The first non-empty child box is copied outright, and later ones are merged.
               // Example: child A spans x 0..5 and child B spans x -2..3, so the folder spans x
               // -2..5.
               if(!FileItemBBox.IsEmpty)
                {
                    if (FolderBBox.IsEmpty)
                    {
                        FolderBBox.xmin = FileItemBBox.xmin;    FolderBBox.xmax = FileItemBBox.xmax;
                        FolderBBox.ymin = FileItemBBox.ymin;    FolderBBox.ymax = FileItemBBox.ymax;
                        FolderBBox.zmin = FileItemBBox.zmin;    FolderBBox.zmax = FileItemBBox.zmax;
                    }
                    else
                        UpDateComputedBoundingBox(FileItemBBox, ref FolderBBox);
                }
            }
            return FolderBBox;
        }

        /// <summary>
        /// Extends each of the six bounds independently, taking the smaller minimum and the larger
        /// maximum, so the result always encloses both boxes.
        /// </summary>
        private void UpDateComputedBoundingBox(Box3D FileItemBoundingBox, ref Box3D ComputedBoundingBox)
        {
            if (FileItemBoundingBox.xmin < ComputedBoundingBox.xmin)
            { ComputedBoundingBox.xmin = FileItemBoundingBox.xmin; }

            if (FileItemBoundingBox.ymin < ComputedBoundingBox.ymin)
            { ComputedBoundingBox.ymin = FileItemBoundingBox.ymin; }

            if (FileItemBoundingBox.zmin < ComputedBoundingBox.zmin)
            { ComputedBoundingBox.zmin = FileItemBoundingBox.zmin; }

            if (FileItemBoundingBox.xmax > ComputedBoundingBox.xmax)
            { ComputedBoundingBox.xmax = FileItemBoundingBox.xmax; }

            if (FileItemBoundingBox.ymax > ComputedBoundingBox.ymax)
            { ComputedBoundingBox.ymax = FileItemBoundingBox.ymax; }

            if (FileItemBoundingBox.zmax > ComputedBoundingBox.zmax)
            { ComputedBoundingBox.zmax = FileItemBoundingBox.zmax; }
        }

        /// <summary>
        /// Root method for rendering entities in the node
        /// </summary>
        public bool RenderNode(ENTITYTYPE nEntityType, float[] InstanceColor, bool bPushNodeID, bool bRenderTranspEnt)
        {
            // A node not marked for rendering, or one under an excluded file item parent, reports
            // success without drawing, so callers do not treat it as a failure.
            if(ConsiderForRender == false)
            {
                return true;
            }

            if(Parent != null)
            {
                // Only a file item parent can exclude this folder; any other parent is passed
                // over.
                if(Parent is FileItemNode && (Parent as FileItemNode).ExcludedState == true)
                {
                    return true;
                }
            }
            bool bAllNodesRendered = true;
            bool bNodeRenderingOk;
            // The loop uses the child count taken before it starts.
            int iNumNodes = Nodes.Count; // We need the child nodes count at this point.           
            NODETYPE nNodeType;

            for (int nIndex = 0; nIndex < iNumNodes; nIndex++)
            {
                bNodeRenderingOk = true;
                nNodeType = (Nodes[nIndex] as DRARINIXTreeNode).GetNodeType();

                // Only file, folder, entity, part, part child and instance children are drawn, and
                // each is asked to push its node ID. Other types count as succeeded, and the
                // result is false if any drawn child fails.
                switch (nNodeType)
                {
                    case NODETYPE.FILENODE:
                    case NODETYPE.FOLDERNODE:
                    case NODETYPE.ENTITYNODE:
                    case NODETYPE.PARTNODE:
                    case NODETYPE.PARTCHILDNODE:
                    case NODETYPE.INSTANCE:                    
                        bNodeRenderingOk = (Nodes[nIndex] as ITreeNodeInterface).RenderNode(nEntityType, InstanceColor, true, bRenderTranspEnt);
                        break;
                }
                if (bNodeRenderingOk == false)
                {
                    bAllNodesRendered = false;
                }
            }
            return bAllNodesRendered;
        }

        /// <summary>
        /// Root method for rendering transparent entities in the node
        /// </summary>
        public bool RenderTransparentEntities(ENTITYTYPE nEntityType, float[] InstanceColor, bool bPushNodeID)
        {
            // A hidden folder reports success without drawing.
            if (ISVISIBILE == 0)
            {
                return true;
            }

            // Unlike RenderNode, this result starts false and turns true once any child reports
            // success, so it is false for a folder with no children.
            bool bAllNodeTranspEntRendered = false;
            bool bNodeRenderingOk;
            int iNumNodes = Nodes.Count; // We need the child nodes count at this point.           
            DRARINIXTreeNode currNode;

            for (int nIndex = 0; nIndex < iNumNodes; nIndex++)
            {
                bNodeRenderingOk = false;
                currNode = (Nodes[nIndex] as DRARINIXTreeNode);
                ENTITYTYPE currEntityType = nEntityType;

                if (currNode.GetNodeType() == NODETYPE.FILENODE)
                {
                    // With no colour supplied, the file item's resolved colour is used only if all
                    // three components are above -1, with alpha fixed at 1. The colour is cleared
                    // after the call so the next file child resolves its own colour.
                    if(InstanceColor==null)
                    {
                        bool isResolvedRed = false;
                        DRARINIXColor fileitemColor = (Nodes[nIndex] as FileItemNode).GetFileitemResolvedColor(ref isResolvedRed);
                        if (fileitemColor.Red > -1 && fileitemColor.Green > -1 && fileitemColor.Blue > -1)
                        {
                            InstanceColor = new float[4];
                            InstanceColor[0] = (float)fileitemColor.Red;
                            InstanceColor[1] = (float)fileitemColor.Green;
                            InstanceColor[2] = (float)fileitemColor.Blue;
                            InstanceColor[3] = 1.0f;
                        }
                        bNodeRenderingOk = (currNode as ITreeNodeInterface).RenderTransparentEntities(currEntityType, InstanceColor, false);
                        if(InstanceColor!=null)
                        {
                            InstanceColor = null;
                        }
                    }
                    else
                    {
                        // File children are called without pushing a node ID, and all other
                        // children with it.
                        bNodeRenderingOk = (currNode as ITreeNodeInterface).RenderTransparentEntities(currEntityType, InstanceColor, false);
                    }
                }
                else
                    bNodeRenderingOk = (currNode as ITreeNodeInterface).RenderTransparentEntities(currEntityType, InstanceColor, true);     

                if(!bAllNodeTranspEntRendered)
                {
                    bAllNodeTranspEntRendered = bNodeRenderingOk;
                }
            }
            return bAllNodeTranspEntRendered;
        }

        /// <summary>
        /// Method to return the entity type of a node
        /// </summary>
        /// <param name="nEntityID"> Not used</param>
        public ENTITYTYPE GetEntityType(int nEntityID)
        {
            // Folders hold no entities of their own, so every ID gives the unknown type.
            return ENTITYTYPE.ET_UNKNOWN;
        }

        /// <summary>
        /// Methods to recursively compute the bounding box
        /// </summary>
        public void GetNodeBoundingBoxWithoutWire(ref Box3D BBoxWithoutWire)
        {
            // Under an excluded file item parent the box passed in is left unchanged.
            if (Parent != null)
            {
                if (Parent is FileItemNode && (Parent as FileItemNode).ExcludedState == true)
                {
                    return;
                }
            }

            int nChildNodes = Nodes.Count;
            DRARINIXTreeNode currNode;
            
            // Every child adds into the same box passed by reference, so the caller's starting box
            // is only enlarged.
            for (int nIndex = 0; nIndex < nChildNodes; ++nIndex)
            {
                currNode = Nodes[nIndex] as DRARINIXTreeNode;
                (currNode as ITreeNodeInterface).GetNodeBoundingBoxWithoutWire(ref BBoxWithoutWire);                
            }
        }

        /// <summary>
        /// Process Exclude
        /// </summary>
        public void ProcessExclude()
        {
            // Exclusion does not change this folder's own visibility; it is passed to each child
            // that implements ITreeNodeInterface.
            ProcessChildForExclude();
        }

		private void ProcessChildForExclude()
		{
			for (int nIndex = 0; nIndex < this.Nodes.Count; nIndex++)
			{
				ITreeNodeInterface treeNode = this.Nodes[nIndex] as ITreeNodeInterface;

				if (treeNode != null)
				{
					treeNode.ProcessExclude();
				}
			}
		}

        /// <summary>
        /// Process Include
        /// </summary>
        public void ProcessInclude()
        {
            // Including a folder makes it visible first and then includes every child that
            // implements ITreeNodeInterface.
            Visible = true;
            ProcessChildForInclude();
        }

        private void ProcessChildForInclude()
        {
            for (int nIndex = 0; nIndex < this.Nodes.Count; nIndex++)
            {
                ITreeNodeInterface treeNode = this.Nodes[nIndex] as ITreeNodeInterface;

                if (treeNode != null)
                {
                    treeNode.ProcessInclude();
                }
            }
        }

        /// <summary>
        /// Both ID lookups read the folder data object, so one must be set.
        /// </summary>
        internal string GetFolderID()
        {
            return this.m_OrginalFolderItemObject.GetFolderID();
        }

        internal string GetParentFolderID()
        {
            return this.m_OrginalFolderItemObject.GetParentFolderID();
        }
        public bool HasTransparency
        {
            get
            {
                return HasTransparentEntities();
            }
        }

        /// <summary>
        /// Returns true at the first child that reports transparency and false when none do,
        /// including when there are no children.
        /// </summary>
        private bool HasTransparentEntities()
        {
            bool bAllNodesHaveTrans = false;
            for (int nIndex = 0; nIndex < this.Nodes.Count; nIndex++)
            {
                bAllNodesHaveTrans = (this.Nodes[nIndex] as ITreeNodeInterface).HasTransparency;
                if (bAllNodesHaveTrans)
                {
                   return true;
                }
            }
            return bAllNodesHaveTrans;
        }
        /// <summary>
        /// Draw Transparent entitities
        /// </summary>
        public bool DrawTransparentElements(ENTITYTYPE nEntityType, Dictionary<ShaderProgramCategory, ICCEShader> ShaderProgColl, float[] InstanceColor)
        {
            // Uses the same visibility, exclusion and child-type checks as RenderNode, but draws
            // with the given shader collection; it returns false if any drawn child fails.
            if (ISVISIBILE == 0)
            {
                return true;
            }

            if (Parent != null)
            {
                if (Parent is FileItemNode && (Parent as FileItemNode).ExcludedState == true)
                {
                    return true;
                }
            }

            bool bAllNodeTranspEntRendered = true;
            bool bNodeRenderingOk;
            int iNumNodes = Nodes.Count; // We need the child nodes count at this point.      
            NODETYPE nNodeType;

            for (int nIndex = 0; nIndex < iNumNodes; nIndex++)
            {
                bNodeRenderingOk = true;
                nNodeType = (Nodes[nIndex] as DRARINIXTreeNode).GetNodeType();

                switch (nNodeType)
                {
                    case NODETYPE.FILENODE:
                    case NODETYPE.FOLDERNODE:
                    case NODETYPE.ENTITYNODE:
                    case NODETYPE.PARTNODE:
                    case NODETYPE.PARTCHILDNODE:
                    case NODETYPE.INSTANCE:                   
                        bNodeRenderingOk = (Nodes[nIndex] as ITreeNodeInterface).DrawTransparentElements(nEntityType, ShaderProgColl, InstanceColor);
                        break;
                }
                if (bNodeRenderingOk == false)
                {
                    bAllNodeTranspEntRendered = false;
                }
            }
            return bAllNodeTranspEntRendered;
        }

        /// <summary>
        /// Adds the VAOs to the glDataTable dictionary through GLTK caller
        /// </summary>
        public bool AddVaosToRenderer(DRARINIXProgress progress, ref CoreProfileDisplayUtility.CCEGLRenderData glDataTable)
        {
            // The result becomes true once any child adds its VAOs, so it is false if every child
            // fails or is skipped.
            bool bAllVaoAdded = false;

            for (int i = 0; i < Nodes.Count; ++i)
            {
                if(progress != null)
                {
                    // Progress is reported as the index of the current child out of the child
                    // count.
                    progress.CustomizeStatusMessage("Preparing for display", i, Nodes.Count);
                }

                bool bVaoAdded = false;
                DRARINIXTreeNode currNode = Nodes[i] as DRARINIXTreeNode;

                // A child with no data object is skipped, and later siblings are still
                // processed.
                if (currNode.OriginalDataObject == null)
                    continue;

                // The render data is passed by reference, so each child adds to the same table.
                bVaoAdded = (currNode as ITreeNodeInterface).AddVaosToRenderer(progress, ref glDataTable);
                if (!bAllVaoAdded)
                {
                    bAllVaoAdded = bVaoAdded;
                }
            }

            if (progress != null)
            {
                // Sets the progress to complete once the loop ends.
                progress.CustomizeStatusMessage("Preparing for display", Nodes.Count, Nodes.Count);
            }

            return bAllVaoAdded;
        }

        /// <summary>
        /// Creates DRARINIXDataBuffer for every leaf node.
        /// </summary>
        public bool CreateDataBuffers(DRARINIXProgress progress)
		{
            // Data buffers are built for a wider set of child types than RenderNode draws, also
            // covering B-rep, wire, layer and named layer nodes; any failing child makes the
            // result false.
            if (Parent != null)
            {
                if (Parent is FileItemNode && (Parent as FileItemNode).ExcludedState == true)
                {
                    return true;
                }
            }

            bool bAllNodesRendered = true;
			bool bNodeRenderingOk;
			int iNumNodes = Nodes.Count; // We need the child nodes count at this point.           
			NODETYPE nNodeType;

			for (int nIndex = 0; nIndex < iNumNodes; nIndex++)
			{
				bNodeRenderingOk = true;
				nNodeType = (Nodes[nIndex] as DRARINIXTreeNode).GetNodeType();

				switch (nNodeType)
				{
					case NODETYPE.FILENODE:
					case NODETYPE.FOLDERNODE:
					case NODETYPE.ENTITYNODE:
					case NODETYPE.PARTNODE:
					case NODETYPE.PARTCHILDNODE:
					case NODETYPE.INSTANCE:
					case NODETYPE.BREPNODE:
					case NODETYPE.WIRENODE:
					case NODETYPE.LAYER:
					case NODETYPE.NAMEDLAYERNODE:
						bNodeRenderingOk = (Nodes[nIndex] as ITreeNodeInterface).CreateDataBuffers(progress);
						break;
				}

				if (bNodeRenderingOk == false)
				{
					bAllNodesRendered = false;
				}
			}

			return bAllNodesRendered;
		}


        /// <summary>
        /// Prepares the GL Data for the file item node
        /// </summary>
        public bool CreateGLData(DRARINIXProgress progress, Dictionary<ShaderProgramCategory, ICCEShader> shaderList, ICCEShader activeShader, ref CoreProfileDisplayUtility.CCEGLRenderData glDataTable, float[] InstanceColor)
        {
            // The same child types as CreateDataBuffers receive the shader list, active shader,
            // shared render data and instance colour; an excluded file item parent makes this
            // report success at once.
            if (Parent != null)
            {
                if (Parent is FileItemNode && (Parent as FileItemNode).ExcludedState == true)
                {
                    return true;
                }
            }

            bool bAllNodesRendered = true;
            bool bNodeRenderingOk;
            int iNumNodes = Nodes.Count; // We need the child nodes count at this point.           
            NODETYPE nNodeType;

            for (int nIndex = 0; nIndex < iNumNodes; nIndex++)
            {
                bNodeRenderingOk = true;
                nNodeType = (Nodes[nIndex] as DRARINIXTreeNode).GetNodeType();

                switch (nNodeType)
                {
                    case NODETYPE.FILENODE:
                    case NODETYPE.FOLDERNODE:
                    case NODETYPE.ENTITYNODE:
                    case NODETYPE.PARTNODE:
                    case NODETYPE.PARTCHILDNODE:
                    case NODETYPE.INSTANCE:
                    case NODETYPE.BREPNODE:
                    case NODETYPE.WIRENODE:
                    case NODETYPE.LAYER:
                    case NODETYPE.NAMEDLAYERNODE:
                        bNodeRenderingOk = (Nodes[nIndex] as ITreeNodeInterface).CreateGLData(progress, shaderList, activeShader, ref glDataTable, InstanceColor);
                        break;
                }
                if (bNodeRenderingOk == false)
                {
                    bAllNodesRendered = false;
                }
            }
            return bAllNodesRendered;
        }
        /// <summary>
        /// Renders the application instance file item node using to supplied shader
        /// </summary>
        public bool SetInstanceGLData(DRARINIXProgress progress, Dictionary<ShaderProgramCategory, ICCEShader> shaderList, ICCEShader activeShader, ref CoreProfileDisplayUtility.CCEGLRenderData glDataTable, float[] InstanceColor)
        {
            // Like CreateGLData, but a node not marked for rendering is also skipped and reported
            // as succeeded.
            if(ConsiderForRender == false)
            {
                return true;
            }
            if(Parent!=null)
            {
                if (Parent is FileItemNode && (Parent as FileItemNode).ExcludedState==true)
                {
                    return true;
                }
            }
            bool bAllNodesRendered = true;
            bool bNodeRenderingOk;
            int iNumNodes = Nodes.Count; // We need the child nodes count at this point.           
            NODETYPE nNodeType;

            for (int nIndex = 0; nIndex < iNumNodes; nIndex++)
            {
                bNodeRenderingOk = true;
                nNodeType = (Nodes[nIndex] as DRARINIXTreeNode).GetNodeType();

                switch (nNodeType)
                {
                    case NODETYPE.FILENODE:
                    case NODETYPE.FOLDERNODE:
                    case NODETYPE.ENTITYNODE:
                    case NODETYPE.PARTNODE:
                    case NODETYPE.PARTCHILDNODE:
                    case NODETYPE.INSTANCE:
                    case NODETYPE.BREPNODE:
                    case NODETYPE.WIRENODE:
                    case NODETYPE.LAYER:
                    case NODETYPE.NAMEDLAYERNODE:
                        bNodeRenderingOk = (Nodes[nIndex] as ITreeNodeInterface).SetInstanceGLData(progress, shaderList, activeShader, ref glDataTable, InstanceColor);                        
                        break;
                }
                if (bNodeRenderingOk == false)
                {
                    bAllNodesRendered = false;
                }
            }
            return bAllNodesRendered;
        }

        /// <summary>
        /// Depth-first search by TAG that returns the first match or null. Nested folders are
        /// searched but their own TAG is never compared, and a folder with no match lets the search
        /// go on to later siblings.
        /// </summary>
        internal DRARINIXTreeNode GetNodeFromDataId(string dataId)
        {
            DRARINIXTreeNode nodeFound = null;
            foreach(DRARINIXTreeNode node in this.Nodes)
            {
                if (node is FolderItemNode)
                {
                    nodeFound = ((FolderItemNode)node).GetNodeFromDataId(dataId);
                    if (nodeFound == null)
                        continue;
                    break;
                }
                else if (node.TAG == dataId)
                {
                    nodeFound = node;
                    break;
                }
            }

            return nodeFound;
        }

        /// <summary>
        /// The folder type is stored on the data object, so both accessors need one to be set.
        /// </summary>
        public void SetFolderType(FOLDERTYPE FolderType_in)
        {
            this.m_OrginalFolderItemObject.SetFolderType(FolderType_in);
        }
        public FOLDERTYPE GetFolderType()
        {
            return this.m_OrginalFolderItemObject.GetFolderType();
        }

        #region Folder Item Node Interop.
        /// <summary>
        /// These explicit ITreeNode members pass each raw native string pointer unchanged to the
        /// node's own method of the same name.
        /// </summary>
        unsafe void ITreeNode.AddMetaProperty(sbyte* Property_in, sbyte* Value_in, UNITS ValueUnits_in, VALUE_TYPE ValueType)
        {
            this.AddMetaProperty(Property_in, Value_in, ValueUnits_in, ValueType);
        }

        unsafe void ITreeNode.AddInternalProperty(PROPERTY Property_in, sbyte* Value_in, UNITS ValueUnits_in, VALUE_TYPE ValueType)
        {
            this.AddInternalProperty(Property_in, Value_in, ValueUnits_in, ValueType);
        }

        unsafe void ITreeNode.SetSourceID(sbyte* SourceID_in)
        {
            this.SetSourceID(SourceID_in);
        }
        #endregion Folder Item Node Interop.
    }
}
