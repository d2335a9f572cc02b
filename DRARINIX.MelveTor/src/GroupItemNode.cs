/*
 * A tree node for a group whose members live in a GroupItemObject. Several GroupItemNode copies
 * can share that object, and each registers itself in its TreeNodes list. Membership is stored as
 * XML: a GroupNodeCollection of GroupID elements, each with a PathId naming a file under the
 * parent file node and a DataId naming a node TAG inside it. CreateDisplayItem builds this XML
 * from the current members and passes it to the parent file's EsDataObject. AddGroupNodeChildItem
 * reads saved XML back and re-adds the matching nodes. Most other members forward to the group
 * object, while include and exclude pass on to direct children.
 */
using System;
using System.IO;
using System.Xml;
using DRARINIX.EnSuiteUIUtility;
using UnifiedInterop;


namespace DRARINIX.MelveTor
{
    public class GroupItemNode : DRARINIXTreeNode, ITreeNode, ITreeNodeInterface, ITreeNodeGLInterface, UnifiedInterop.IGroupItem
    {
        /// <summary>
        /// Shared with every copy made through the copying constructor; deleting the last copy
        /// clears its data.
        /// </summary>
        private GroupItemObject m_OriginalGroupItemObj = null;


        /// <summary>
        /// Once set, either by AddGroupNodeChildItem from saved XML or by a first
        /// CreateDisplayItem, later CreateDisplayItem calls return without rebuilding.
        /// </summary>
        private XmlNode m_GroupNode;
        public GroupItemNode()
        {



            m_OriginalGroupItemObj = null;
             ISBLANK = 0;
            Visible = false;

        }
        /// <summary>
        /// The copy shares the source's group object rather than cloning it. A null source leaves
        /// the object null, and later forwarding calls dereference it.
        /// </summary>
        public GroupItemNode(GroupItemNode groupItemNode)
        {

            if (groupItemNode != null)
            {
                Visible = false;
                this.Text = groupItemNode.Text;
                this.m_OriginalGroupItemObj = groupItemNode.m_OriginalGroupItemObj;
                this.m_OriginalGroupItemObj.TreeNodes.Add(this);
            }
        }

        /// <summary>
        /// Always reports 0 (not visible) and ignores writes.
        /// </summary>
        public override short ISVISIBILE
        {
            get { return 0; }
            set { }
        }
        public void SetGroupNode(ref XmlNode GroupNode)
        {
            m_GroupNode = GroupNode;
        }

        public XmlNode GetGroupNode()
        {
            return m_GroupNode;
        }
        /// <summary>
        /// Gets or sets the original data object.
        /// </summary>
        /// <value>The original data object.</value>
        public DRARINIXItemObjects OriginalDataObject
        {
            get
            {
                return m_OriginalGroupItemObj;
            }
            set
            {
                m_OriginalGroupItemObj = value as GroupItemObject;
            }
        }
        /// <summary>
        /// With two copies, the first delete leaves one registered node and keeps the data. The
        /// second delete empties TreeNodes and clears the object's data.
        /// </summary>
        public void DeleteNodeData()
        {
            m_OriginalGroupItemObj.TreeNodes.Remove(this);
            if (m_OriginalGroupItemObj.TreeNodes.Count == 0)
            {
                //this will clear metadata and child nodes cllection
                m_OriginalGroupItemObj.DeleteNodeObjectData();
            }
        }
        public void CreateDisplayItem()
        {
            uint iCount = 0;
            // Parent must be a FileItemNode. The parent and document lookups come before the early
            // return, so they run even when the XML is already built.
            FileItemNode parentNode = this.Parent as FileItemNode; //since in current implementatiom we assume that a group will contain entities of a file only
            EsDataObject parEsDataObject = parentNode.GetEsDataObject();
            XmlDocument doc = parEsDataObject.GetDetailInfoXMLDocument();
            if (m_GroupNode != null)
            {
                return;
            }
            ((this.OriginalDataObject as GroupItemObject)).GetChildCount(ref iCount);
            for (int ic = 0; ic < Convert.ToInt32(iCount); ic++)
            {
                ITreeNode childItemNode = ((this.OriginalDataObject as GroupItemObject)).GetChildAt(ic);
                string PathIdvalue = null;
                string DataIdValue = null;
                if (childItemNode is FileItemNode)
                {
                    // A file child is recorded by its path alone and leaves DataId empty. Any
                    // other child is recorded by its parent file's path plus its own TAG.
                    PathIdvalue = ((childItemNode as FileItemNode).GetFileItemPathID(parentNode));

                }
                else
                {
                    //Path id
                    PathIdvalue = ((((childItemNode as DRARINIXTreeNode).Parent) as FileItemNode).GetFileItemPathID(parentNode));
                    //data id
                    if ((childItemNode as DRARINIXTreeNode).TAG != null)
                    {
                        DataIdValue = (childItemNode as DRARINIXTreeNode).TAG;
                    }

                }
                //get XML
                XmlNode pathIdNode = CreateChildGroupNode(doc, PathIdvalue, DataIdValue);
                //split data
                if (m_GroupNode == null)
                {
                    // Created lazily on the first child. With zero children, m_GroupNode stays
                    // null and null is passed to AddGroupNodeCollection.
                    m_GroupNode = doc.CreateNode(XmlNodeType.Element, "GroupNodeCollection", null);
                }
                m_GroupNode.AppendChild(pathIdNode);
            }
            //pass to ES Data object so that it can stimulate the set data call
            parEsDataObject.AddGroupNodeCollection(TAG, m_GroupNode);
        }


        /// <summary>
        /// creates a child node of the group object
        /// </summary>
        /// <param name="detailinfodoc">xml document object of the parent file</param>
        /// <param name="PathID">Path Id of the node</param>
        /// <param name="DataID">Data id of node1</param>
        /// <returns>child node of a group node</returns>
        private XmlNode CreateChildGroupNode(XmlDocument detailinfodoc, string PathID, string DataID)
        {
            // Null IDs become empty elements. A file member therefore yields a GroupID with its
            // PathId text and an empty DataId, which AddGroupNodeChildItem treats as the
            // whole-file case.
            XmlNode tempNode = detailinfodoc.CreateNode(XmlNodeType.Element, "GroupID", null);
            if (tempNode != null)
            {
                XmlNode pathNode = detailinfodoc.CreateNode(XmlNodeType.Element, "PathId", null);
                if (PathID != null)
                {
                    pathNode.InnerText = PathID;
                }
                else
                {
                    pathNode.InnerText = "";
                }
                tempNode.AppendChild(pathNode);
                XmlNode DataNode = detailinfodoc.CreateNode(XmlNodeType.Element, "DataId", null);
                if (DataID != null)
                {
                    DataNode.InnerText = DataID;
                }
                else
                {
                    DataNode.InnerText = "";
                }
                tempNode.AppendChild(DataNode);
            }
            return tempNode;
        }

        public void DisplayBBoxComputationAlone()
        {

        }

        private void DrawGroupItem()
        {
            short bIsVisible = ISVISIBILE;
        }



        public void SetEsDataSubtype(UnifiedInterop.ESDATASUBTYPE esDataType)
        {
            m_OriginalGroupItemObj.SetEsDataSubtype(esDataType);
        }
        public UnifiedInterop.NODETYPE GetNodeType()
        {
            return m_OriginalGroupItemObj.GetNodeType();
        }

        public UnifiedInterop.ESDATATYPE GetEsDataType()
        {
            return m_OriginalGroupItemObj.GetEsDataType();
        }
        public UnifiedInterop.ESDATASUBTYPE GetEsDataSubType()
        {
            return m_OriginalGroupItemObj.GetEsDataSubtype();
        }
        public void GetChildCount(ref uint noChild)
        {
            m_OriginalGroupItemObj.GetChildCount(ref noChild);
        }
        public UnifiedInterop.ITreeNode GetChildAt(int Index)
        {
            return m_OriginalGroupItemObj.GetChildAt(Index);
        }

        //dynamic group
        public UnifiedInterop.ESDATASUBTYPE GetGroupType()
        {
            return m_OriginalGroupItemObj.GetEsDataSubtype();
        }

        public void SetGroupType(UnifiedInterop.ESDATASUBTYPE GroupType)
        {
            m_OriginalGroupItemObj.SetEsDataSubtype(GroupType);
        }

        public string GetName()
        {
            return m_OriginalGroupItemObj.GetName();
        }
        /// <summary>
        /// AddChildNode skips a node already in the group, so adding it twice leaves one entry.
        /// </summary>
        public void put_ChildItem(ref UnifiedInterop.ITreeNode pVal)
        {
            if (this != null)
            {
                m_OriginalGroupItemObj.AddChildNode(pVal);
            }
        }

        /// <summary>
        /// called at the creation of a group node
        /// to add group saved in document XML
        /// </summary>
        public void AddGroupNodeChildItem()
        {
            XmlNode partInfoNode = null;
            // Reads this group's stored esData XML; without it, nothing is restored.
            m_OriginalGroupItemObj.GetEsDataXMLNode(ref partInfoNode);

            if (partInfoNode != null)
            {
                string tagValue = null;
                string pathValue = null;
                //next node to create from child node collections in data base info
                m_GroupNode = partInfoNode.SelectSingleNode("GroupNodeCollection");
                //check if it will have multiple copies of group node with same path?
                //check if child has same path, create another child group node under current parent
                // when different path, child will create new group node under the parent
                XmlNodeList listOfGroup = partInfoNode.SelectNodes("GroupNodeCollection/GroupID");
                {
                    // Each GroupID falls into one of three cases: empty PathId, empty DataId, or
                    // both filled. The first branch also takes the case where both are empty.
                    for (int i = 0; i < listOfGroup.Count; i++)
                    {
                        XmlNode groupItem = listOfGroup[i];
                        pathValue = groupItem.SelectSingleNode("PathId").InnerText.ToString();
                        tagValue = groupItem.SelectSingleNode("DataId").InnerText.ToString();
                        //simple case: group of files isn also possible
                        //ISAM nodes can be created separately
                        if (String.IsNullOrEmpty(pathValue))
                        {
                            // An empty PathId searches only the parent file's direct children by
                            // TAG. String.Compare treats null and "" as different, so an empty
                            // DataId matches only TAGs that are exactly "".
                            for (int count = 0; count < ((this.Parent as FileItemNode).Nodes.Count); count++)
                            {
                                DRARINIXTreeNode cdNode = (this.Parent as FileItemNode).Nodes[count] as DRARINIXTreeNode;
                                if (String.Compare(cdNode.TAG, tagValue) == 0)
                                {
                                    m_OriginalGroupItemObj.AddChildNode(cdNode as ITreeNode);
                                }
                            }
                        }
                        else if (String.IsNullOrEmpty(tagValue)) //simple case: file     
                        {
                            // An empty DataId means the member is the file node that
                            // GetGroupedNode finds for the path.
                            ITreeNode Node = GetGroupChildItemNode(pathValue);
                            if (Node != null)
                            {
                                m_OriginalGroupItemObj.AddChildNode(Node);
                            }
                        }//complex case where part of it is file node and part o0f it is child
                        else if (!String.IsNullOrEmpty(pathValue) && !String.IsNullOrEmpty(tagValue))
                        {   //Get parent first
                            // Both values set means the file is found first, then its direct
                            // children whose TAG equals DataId are added; children with a null TAG
                            // are skipped.
                            ITreeNode Node = GetGroupChildItemNode(pathValue);
                            if (Node != null)
                            {
                                //add this child to the parent
                                for (int prCount = 0; prCount < ((Node as FileItemNode).Nodes.Count); prCount++)
                                {
                                    DRARINIXTreeNode cNode = (Node as FileItemNode).Nodes[prCount] as DRARINIXTreeNode;
                                    if (cNode.TAG != null && String.Compare(cNode.TAG, tagValue) == 0)
                                    {
                                        m_OriginalGroupItemObj.AddChildNode(cNode as ITreeNode);
                                    }
                                }
                            }


                        }

                    }
                }

            }
        }

        /// <summary>
        /// Returns null when there is no ITreeNode parent. Otherwise it assumes the parent is a
        /// FileItemNode and lets GetGroupedNode fill the result.
        /// </summary>
        private ITreeNode GetGroupChildItemNode(string PathValue)
        {
            GroupItemNode groupNode = this as GroupItemNode;
            ITreeNode fileNode = groupNode.Parent as ITreeNode;
            if (fileNode == null)
            {
                return fileNode;
            }

            ITreeNode retNode = null; ;
            (fileNode as FileItemNode).GetGroupedNode(PathValue, ref retNode);
            return retNode;
        }
        public bool RenderNode(ENTITYTYPE nEntityType, Single[] InstanceColor, bool bPushNodeID, bool bRenderTranspEnt)
        {

            // Draws nothing and reports success for every entity type.
            return true;
        }
        public ENTITYTYPE GetEntityType(int nEntityID)
        {
            // Reports kVirtualNode for every entity id.
            return ENTITYTYPE.kVirtualNode;
        }
        public void GetNodeBoundingBoxWithoutWire(ref Box3D BBoxWithoutWire)
        {
        }
        public void ProcessExclude()
        {
            this.ProcessChildForExclude();
        }

        private void ProcessChildForExclude()
        {
            // Reaches only direct children that implement ITreeNodeInterface; deeper levels are
            // covered only if those children pass the call on.
            for (int iCount = 0; iCount < this.Nodes.Count; iCount++)
            {
                ITreeNodeInterface childNode = this.Nodes[iCount] as ITreeNodeInterface;
                if (childNode != null)
                {
                    childNode.ProcessExclude();
                }
            }
        }
        public void ProcessInclude()
        {
            this.ProcessChildForInclude();
        }

        private void ProcessChildForInclude()
        {
            for (int iCount = 0; iCount < this.Nodes.Count; iCount++)
            {
                ITreeNodeInterface childNode = this.Nodes[iCount] as ITreeNodeInterface;
                if (childNode != null)
                {
                    childNode.ProcessInclude();
                }
            }
        }
        /// <summary>
        /// These explicit interface members pass the raw pointers unchanged to the class's own
        /// methods of the same name.
        /// </summary>
        unsafe void ITreeNode.AddMetaProperty(sbyte* Property_in, sbyte* Value_in, UnifiedInterop.UNITS ValueUnits_in, VALUE_TYPE ValueType)
        {
            this.AddMetaProperty(Property_in, Value_in, ValueUnits_in, ValueType);
        }
        unsafe void ITreeNode.AddInternalProperty(UnifiedInterop.PROPERTY Property_in, sbyte* Value_in, UnifiedInterop.UNITS ValueUnits_in, VALUE_TYPE ValueType)
        {
            this.AddInternalProperty(Property_in, Value_in, ValueUnits_in, ValueType);
        }

        unsafe void ITreeNode.SetSourceID(sbyte* SourceID_in)
        {
            this.SetSourceID(SourceID_in);
        }
    }

}
