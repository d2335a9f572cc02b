/*
 * The data object behind group tree nodes. It holds the group subtype, the member nodes and the
 * group's esData XML element. Members sit in a Hashtable keyed by insertion order 0..n-1, so
 * GetChildAt(i) acts as a positional lookup, and a node already present is not added again.
 * CreateESDataNode builds the element through the base class, sets esDataType to ESGroup and adds
 * an empty esDataDetailType attribute, which UpdateNodeNameinXMLs fills with a name.
 * CloneDataObject makes a new group object in another file's document, copying the subtype,
 * modified flag and metadata but not the members.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml;
using UnifiedInterop;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.MelveTor
{
    public class GroupItemObject : DRARINIXDataObjects, INodeDataObject, IDataObject
    {
        private UnifiedInterop.ESDATASUBTYPE m_ESDataSubType;

        /// <summary>
        /// Keys are the count at the time of insertion, and nothing here removes entries, so the
        /// keys stay contiguous from 0.
        /// </summary>
        private Hashtable m_aChildCollection;


        public GroupItemObject()
        {
            ISMODIFIED = false;
            m_aChildCollection = new Hashtable();
        }
        public XmlNode CreateESDataNode(XmlDocument detailinfoDoc, int nextvalue)
        {
            base.CreateESDataNode(detailinfoDoc, nextvalue);
            m_esDataNode.Attributes["esDataType"].Value = GetEsDataType().ToString();
            // Added empty here; UpdateNodeNameinXMLs writes the name into it later.
            XmlAttribute SubAttr = detailinfoDoc.CreateAttribute("esDataDetailType");
            m_esDataNode.Attributes.Append(SubAttr);
            return m_esDataNode;
        }
        protected override void UpdateNodeNameinXMLs(string sName)
        {
            if (m_esDataNode != null)
            {
                XmlAttribute SubAttr = m_esDataNode.Attributes["esDataDetailType"];
                if (SubAttr != null)
                    SubAttr.Value = sName;
            }
        }
        internal void DeleteNodeObjectData()
        {
            ClearData();
        }
        /// <summary>
        /// returns the group node type
        /// </summary>
        /// <returns>returns the node type</returns>
        public UnifiedInterop.NODETYPE GetNodeType()
        {
            return UnifiedInterop.NODETYPE.GROUP;
        }

        internal UnifiedInterop.ESDATATYPE GetEsDataType()
        {
            return UnifiedInterop.ESDATATYPE.ESGroup;
        }
        internal UnifiedInterop.ESDATASUBTYPE GetEsDataSubtype()
        {
            return m_ESDataSubType;
        }

        internal void SetEsDataSubtype(UnifiedInterop.ESDATASUBTYPE esDataType)
        {
            DataSubType = esDataType;
        }
        /// <summary>
        /// Write-only. The esDataSubType attribute is updated only when the element exists and
        /// already carries that attribute; otherwise only the field changes.
        /// </summary>
        public UnifiedInterop.ESDATASUBTYPE DataSubType
        {
            set
            {
                m_ESDataSubType = value;
                if (m_esDataNode != null && null != m_esDataNode.Attributes["esDataSubType"])
                {
                    m_esDataNode.Attributes["esDataSubType"].Value = value.ToString();
                }
            }
        }
        //dynamic group
        internal void AddChildNode(UnifiedInterop.ITreeNode pVal)
        {
            if (m_aChildCollection != null)
            {
                // ContainsValue scans every entry, so each add costs time linear in the member
                // count. The new key is the current count, so the third member gets key 2.
                if (m_aChildCollection.ContainsValue(pVal) == false)
                {
                    m_aChildCollection.Add(m_aChildCollection.Count, pVal);
                }
            }
        }
        public void GetChildCount(ref uint noChild)
        {
            // Reports 0 when the collection is null.
            noChild = 0;
            if (m_aChildCollection != null)
            {
                noChild = (uint)m_aChildCollection.Count;
            }
        }

        public UnifiedInterop.ITreeNode GetChildAt(int Index)
        {
            if (m_aChildCollection != null)
            {
                // An index outside 0..count-1 returns null rather than throwing.
                if (m_aChildCollection.ContainsKey(Index))
                {
                    return m_aChildCollection[Index] as UnifiedInterop.ITreeNode;
                }
            }
            return null;
        }
        public UnifiedInterop.ESDATASUBTYPE GetGroupType()
        {
            return GetEsDataSubtype();

        }

        public void SetGroupType(UnifiedInterop.ESDATASUBTYPE GroupType)
        {
            SetEsDataSubtype(GroupType);
        }


        public System.String GetName()
        {
            return GetNodeNamePropertyValue();
        }
        public DRARINIXDataObjects CloneDataObject(FileItemNode ParentFileNode)
        {
            EsDataObject parEsDataObject = ParentFileNode.GetEsDataObject();
            XmlDocument pXmlDoc = parEsDataObject.GetDetailInfoXMLDocument();
            //create new ESDataObject
            GroupItemObject NewgroupDataObj = new GroupItemObject();
            //create an esdata node with new es id
            int id = Convert.ToInt32(GetEsId());
            // The new element is created with this object's es id, converted to int, as its
            // nextvalue. It is then added to the target file's esData before the subtype is set,
            // so the subtype setter can reach an existing esDataSubType attribute.
            XmlNode DataNode = NewgroupDataObj.CreateESDataNode(pXmlDoc, id);
            parEsDataObject.AddesData(DataNode);
            NewgroupDataObj.SetEsDataSubtype(m_ESDataSubType);
            NewgroupDataObj.ISMODIFIED = this.ISMODIFIED;
            CopyMetaDataPropertiesTo(NewgroupDataObj);

            return NewgroupDataObj;
        }
    }
}
