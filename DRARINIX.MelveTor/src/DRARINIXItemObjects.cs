/*
 * Stores an item's properties in an XML metadata element as "Property" elements with Name, Value
 * and VALUE_TYPE attributes. Internal properties are direct children of m_esMetadataNode, and
 * external ones sit under its "esExternalMetaNode" child. Reads find nodes by Name, taking the
 * first match for single values and every match for multi-value names. AddProperty replaces or
 * appends, and RemoveProperty deletes the first match. Missing data makes most readers return
 * null, an empty string, false, 0 or -1, but AddProperty, CopyMetaDataPropertiesTo and multi-value
 * reads dereference the metadata node directly and need it set.
 */
using UnifiedInterop;
namespace DRARINIX.MelveTor
{
    using DRARINIX.EnSuiteUIUtility;
    using System.Collections;
    using System.Collections.Specialized;
    using System.Xml;    

    public class DRARINIXItemObjects
    {
        #region Members
        /// <summary>
        /// After ClearData this is null rather than empty, so readers must test for null before
        /// indexing.
        /// </summary>
        public ArrayList TreeNodes;
        /// <summary>
        /// Internal properties are the direct "Property" children of this node, and external ones
        /// live under its "esExternalMetaNode" child.
        /// </summary>
        protected XmlNode m_esMetadataNode;

        private IGLDataObject mGLDataObject;
        /// <summary>
        /// Readable by anyone, but only this class and its subclasses can assign it.
        /// </summary>
        public IGLDataObject GLDataObject
        {
            get
            {
                return mGLDataObject;
            }

            protected set
            {
                mGLDataObject = value;
            }
        
        }
       
        public string NODENAME
        {
            get { return GetNodeNamePropertyValue(); }
        }

        /// <summary>
        /// Returns the first value of the NAME property, or null when the property is missing. The
        /// value type read back is ignored.
        /// </summary>
        protected string GetNodeNamePropertyValue()
        {
            VALUE_TYPE valueType = VALUE_TYPE.VALUE_TYPE_STRING ;
            StringCollection values = null;
            GetPropertyData(PROPERTY.NAME, ref values, ref valueType);

            string propertyValue = null;
            if (values != null && values.Count > 0)
            {
                propertyValue = values[0];
            }

            return propertyValue;
        }

        private bool m_IsModified;
        public bool ISMODIFIED
        {
            get { return m_IsModified; }
            set { m_IsModified = value; }
        }

        /// <summary>
        /// Each channel starts at -1, which marks "no color" when the COLOR property is missing or
        /// unparsed. When parsing does succeed, only the first three doubles are used, so a missing
        /// property yields (-1, -1, -1).
        /// </summary>
        public DRARINIXColor GetColorPropertyValue()
        {
            DRARINIXColor myColor = new DRARINIXColor();
            myColor.Red = -1;
            myColor.Green = -1;
            myColor.Blue = -1;

            StringCollection values = null;
            VALUE_TYPE valueType = VALUE_TYPE.VALUE_TYPE_STRING;
            GetPropertyData(PROPERTY.COLOR, ref values, ref valueType);
            double[] colors = null;
            if (values != null && values.Count > 0)
            {
                colors = XMLUtil.GetDoublesForColorString(values[0]);
            }
            
            if(colors != null)
            {
                myColor.Red = colors[0];
                myColor.Green = colors[1];
                myColor.Blue = colors[2];          
            }

            return myColor;
        }               
        #endregion Members

       #region Constructor

        public DRARINIXItemObjects()
        {
            TreeNodes = new ArrayList();
        }      

        #endregion//Constructor
        
        #region Private methods
        private void CheckForSpecialChar(ref string originalName)
        {
            if (originalName == null)
            {
                return;
            }

            int length = originalName.Length;
            for (int i = 0; i < length; i++)
            {
                if (originalName[i] <= 0 || originalName[i] > 127) //ASCII
                {
                    originalName.Insert(i, "_");
                }
            }     
        }           
     
        /// <summary>
        /// This function will clear the constructed tree
        /// </summary>
        protected virtual void ClearData()
        {
            // Only the reference is dropped. The node itself stays in its owning document.
            if (m_esMetadataNode != null)
            {
                m_esMetadataNode = null;
            }
                        
            if (TreeNodes != null)
            {
                TreeNodes.Clear();
            }

            // The list is released after clearing, which leaves TreeNodes null from this point on.
            TreeNodes = null;           

            return;
        }
        #endregion//Private methods
        #region Public methods

        /// <summary>
        /// The base has no entity data and returns null. Subclasses override this.
        /// </summary>
        public virtual IPickDataObject GetEntityData(int DataTag)
        {
            return null;
        }

        /// <summary>
        /// Gets the metadata xml node.
        /// </summary>
        /// <returns></returns>
        public XmlNode GetMetaDataNode()
        {
            return m_esMetadataNode;
        }

       
        /// <summary>
        /// Gets the property data.
        /// </summary>
        /// <param name="property">The property.</param>
        /// <param name="Value">The value.</param>
        /// <returns></returns>
        public bool GetPropertyData(PROPERTY property, ref StringCollection Value,ref VALUE_TYPE Value_type)
        {
            // The enum is turned into its property name, and that name decides the path. Both
            // paths report true only when at least one value was found. Value_type keeps the
            // caller's value when no VALUE_TYPE attribute is present, so the caller's initial
            // value acts as the default.
            string propertyName = DRARINIXTreeNode.PROPERTY_STR.GetPropertyStr(property);
           
            bool isMultiValueProperty = DRARINIXTreeNode.PROPERTY_STR.IsMultiValueProperty(propertyName);

            bool bRetVal = false;
            if (isMultiValueProperty)
            {
                bRetVal = GetMultivaluePropertyData(propertyName, ref Value, ref Value_type);
            }
            else
            {
                return GetSinglevaluePropertyData(propertyName, ref Value, ref Value_type);
            }

            return bRetVal;
        }
        
        /// <summary>
        /// Uses the first direct "Property" child with a matching Name, so any later duplicates are
        /// ignored. The matching node must carry a Value attribute. On success Value holds exactly
        /// one entry.
        /// </summary>
        private bool GetSinglevaluePropertyData(string propertyName, ref StringCollection Value, ref VALUE_TYPE Value_type)
        {
            XmlNode propertynode = null;
            GetPropertyNode(propertyName, ref propertynode);

            bool bRetVal = false;

            if (propertynode != null)
            {
                XmlAttributeCollection attributes = propertynode.Attributes;
                Value = new StringCollection();
                Value.Add(attributes["Value"].Value);
                XmlAttribute AttrValueType = attributes["VALUE_TYPE"];
                if (AttrValueType != null)
                {
                    Value_type = DRARINIXTreeNode.PROPERTY_STR.GetPropertyValueType(AttrValueType.Value);
                }
                bRetVal = true;
            }

            return bRetVal;
        }

        /// <summary>
        /// Collects the Value of every direct "Property" child with the given Name, in document
        /// order. Value_type ends up as the type of the last node that carries one. For example,
        /// two "Property" nodes named X with values "a" and "b" give {"a", "b"} and true. No
        /// matches leave Value null and return false.
        /// </summary>
        private bool GetMultivaluePropertyData(string propertyName, ref StringCollection Value, ref VALUE_TYPE Value_type)
        {
            bool bRetVal = false;

            Value = new StringCollection();
            string valuePath = "Property[@Name='" + propertyName + "']";
            // Unlike GetPropertyNode, this path needs m_esMetadataNode to be set.
            XmlNodeList nodes = m_esMetadataNode.SelectNodes(valuePath);
            foreach (XmlNode node in nodes)
            {
                Value.Add(node.Attributes["Value"].Value);
                XmlAttribute AttrValueType = node.Attributes["VALUE_TYPE"];
                if (AttrValueType != null)
                {
                    Value_type = DRARINIXTreeNode.PROPERTY_STR.GetPropertyValueType(AttrValueType.Value);
                }
            }

            if (Value.Count > 0)
            {
                bRetVal = true;
            }
            else
            {
                Value = null;
            }

            return bRetVal;

        }

        /// <summary>
        /// Counts external properties only. It returns -1 when the metadata node or its
        /// "esExternalMetaNode" child is missing, which keeps "no container" apart from a container
        /// with 0 properties.
        /// </summary>
        public int GetValuesCount()
        {
            if (m_esMetadataNode != null)
            {
                XmlNodeList nodes = null;
                GetExternalPropertyNodes(ref nodes);

                if (nodes != null)
                {
                    return nodes.Count;
                }
            }
            return -1;
        }

        /// <summary>
        /// Reads the external property at a zero-based position. The outputs start as empty strings
        /// and STRING type, and each one is overwritten only when its attribute exists.
        /// </summary>
        public void GetValuesAt(int PropertyAt, out string PropertyNames_out, out string PropertyValue_out, out VALUE_TYPE PropertyValuesType_out)
        {
            PropertyNames_out = string.Empty;
            PropertyValue_out = string.Empty;
            PropertyValuesType_out = VALUE_TYPE.VALUE_TYPE_STRING;

            XmlNodeList nodes = null;
            GetExternalPropertyNodes(ref nodes);

            if (nodes != null)
            {
                XmlNode propertynode = nodes[PropertyAt];
                // An index past the end gives no node, so the outputs keep their defaults.
                if (propertynode != null)
                {
                    XmlAttributeCollection attributes = propertynode.Attributes;
                    if (attributes["Name"] != null)
                    {
                        PropertyNames_out = attributes["Name"].Value;
                    }
                    if (attributes["Value"] != null)
                    {
                        PropertyValue_out = attributes["Value"].Value;
                    }
                    if (attributes["VALUE_TYPE"] != null)
                    {
                        PropertyValuesType_out = DRARINIXTreeNode.PROPERTY_STR.GetPropertyValueType(attributes["VALUE_TYPE"].Value);
                    }
                }
            }
        }

        /// <summary>
        /// Searches only direct "Property" children, so properties under "esExternalMetaNode" are
        /// never found here. A missing metadata node yields null.
        /// </summary>
        protected void GetPropertyNode(string propertyName, ref XmlNode propertynode)
        {
            propertynode = null;
            if (m_esMetadataNode != null)
            {
                XmlNodeList nodes = m_esMetadataNode.SelectNodes("Property");
                propertynode = GetPropertyNodeFromPropertyList(propertyName, nodes);
            }
        }

        /// <summary>
        /// NodeList stays null when the metadata node or its external child is missing. Otherwise
        /// it may still be an empty list.
        /// </summary>
        public void GetExternalPropertyNodes(ref XmlNodeList NodeList)
        {
            NodeList = null;

            if (m_esMetadataNode != null)
            {
                XmlNode esExternalNode = m_esMetadataNode.SelectSingleNode("esExternalMetaNode");
                if (esExternalNode != null)
                {
                    NodeList = esExternalNode.SelectNodes("Property");
                }
            }
        }       

        
        /// <summary>
        /// A hook that does nothing in the base. AddProperty calls it with the new value before
        /// writing an internal "Name" property.
        /// </summary>
        protected virtual void UpdateNodeNameinXMLs(string sName)
        {

        }

        /// <summary>
        /// Adds the property.
        /// </summary>
        /// <param name="isExternal">if set to <c>true</c> [is external].</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="propertyValue">The property value.</param>
        public void AddProperty(bool isExternal,string propertyName, string propertyValue, VALUE_TYPE Value_Type)
        {
             //check if its node name property going to be modified
            if ((propertyName == "Name") && (false == isExternal))
            {
                UpdateNodeNameinXMLs(propertyValue);
            }

            // The metadata node must be set. The new nodes are created from its owner document so
            // they can be appended to it.
            XmlDocument doc = m_esMetadataNode.OwnerDocument;
          
            XmlAttribute AttrName = doc.CreateAttribute("Name");
            AttrName.Value = propertyName;

            XmlAttribute AttrValue = doc.CreateAttribute("Value");
            AttrValue.Value = propertyValue;

            XmlAttribute AttrValueType = doc.CreateAttribute("VALUE_TYPE");
            AttrValueType.Value = DRARINIXTreeNode.PROPERTY_STR.GetPropertyValueTypeAsString(Value_Type);

            XmlNode propertynode = doc.CreateNode(XmlNodeType.Element, "Property", null);            
            propertynode.Attributes.Append(AttrName);
            propertynode.Attributes.Append(AttrValue);
            propertynode.Attributes.Append(AttrValueType);

            XmlNode existingProperty = null;
            // External properties are kept to one node per name whatever the multi-value setting:
            // an existing node with the same name is replaced in place, otherwise the new node is
            // appended.
            if (isExternal == true)
            {
                XmlNode esExternalNode = m_esMetadataNode.SelectSingleNode("esExternalMetaNode");
                if (esExternalNode == null)
                {
                    esExternalNode = m_esMetadataNode.AppendChild(doc.CreateElement("esExternalMetaNode"));
                }
                GetExternalPropertyNode(propertyName, ref existingProperty);
                if (existingProperty == null)
                {
                   // The external child is created above when the metadata lacks one.
                   esExternalNode.AppendChild(propertynode);
                }
                else
                {
                    esExternalNode.ReplaceChild(propertynode, existingProperty);
                }
            }
            else
            {
                // For internal properties, a multi-value name gains one more entry each call,
                // while any other name is replaced in place, keeping its position. For example,
                // adding "Name" twice leaves one node, but adding a multi-value name twice leaves
                // two.
                GetPropertyNode(propertyName, ref existingProperty);
                if (existingProperty == null)
                {
                   m_esMetadataNode.AppendChild(propertynode);
                }
                else
                {
                    if (DRARINIXTreeNode.PROPERTY_STR.IsMultiValueProperty(propertyName))
                    {
                        m_esMetadataNode.AppendChild(propertynode);
                    }
                    else
                    {
                        m_esMetadataNode.ReplaceChild(propertynode, existingProperty);
                    }
                }
            }
        }
        
        /// <summary>
        /// Copies the meta data properties to.
        /// </summary>
        /// <param name="dataObject">The data object.</param>
        protected void CopyMetaDataPropertiesTo(DRARINIXItemObjects dataObject)
        {
            // Copies internal properties first, then external ones, through the target's
            // AddProperty, so the target's replace or append rules apply. Single-value properties
            // already on the target are overwritten, and multi-value ones accumulate. Copying an
            // internal "Name" also runs the target's UpdateNodeNameinXMLs. Both metadata nodes
            // must be set.
            XmlNodeList nodes = m_esMetadataNode.SelectNodes("Property");
            dataObject.FillProperties(false,nodes);

            XmlNode esExternalNode = m_esMetadataNode.SelectSingleNode("esExternalMetaNode");
            if (esExternalNode != null)
            {
                 nodes = esExternalNode.SelectNodes("Property");
                dataObject.FillProperties(true,nodes);
            }
        }

        /// <summary>
        /// Every node needs Name and Value attributes. A missing VALUE_TYPE falls back to string.
        /// </summary>
        private void FillProperties(bool isExternal,XmlNodeList properties)
        {
            foreach (XmlNode propertyNode in properties)
            {
                XmlAttributeCollection attributes = propertyNode.Attributes;

                //VALUE_TYPE is not always neccessary to exists, some old properties may not have it
                if (attributes["VALUE_TYPE"] != null) 
                {
                    AddProperty(isExternal,attributes["Name"].Value, attributes["Value"].Value, DRARINIXTreeNode.PROPERTY_STR.GetPropertyValueType(attributes["VALUE_TYPE"].Value));                    
                }
                else
                {
                    AddProperty(isExternal, attributes["Name"].Value, attributes["Value"].Value,VALUE_TYPE.VALUE_TYPE_STRING);
                }
            }
        }

        protected void GetExternalPropertyNode(string propertyName, ref XmlNode propertynode)
        {
            XmlNodeList nodes = null;
            GetExternalPropertyNodes( ref nodes);
            // Without an external property list there is no match, so the result is null.
            propertynode = (nodes == null) ? null : GetPropertyNodeFromPropertyList(propertyName, nodes);
        }

        /// <summary>
        /// Returns the first node whose Name matches under ordinal, case-sensitive string equality.
        /// Every node scanned must carry a Name attribute.
        /// </summary>
        private XmlNode GetPropertyNodeFromPropertyList(string propertyName, XmlNodeList propNodes)
        {
            XmlNode propertynode = null;
            foreach (XmlNode node in propNodes)
            {
                if (node.Attributes["Name"].Value == propertyName)
                {
                    propertynode = node;
                    break;
                }
            }
            return propertynode;
        }

        /// <summary>
        /// Removes only the first node with a matching name, so a multi-value internal property
        /// with three entries needs three calls. Returns false when nothing matches or the metadata
        /// node is missing.
        /// </summary>
        public bool RemoveProperty(bool isExternal,string propertyName)
        {
            bool bRetVal = false;

            XmlNode existingProperty = null;
            if (isExternal == true)
            {
                GetExternalPropertyNode(propertyName, ref existingProperty);
                if (existingProperty != null)
                {
                    // This selects the same first "esExternalMetaNode" that
                    // GetExternalPropertyNode searched, so the property found is one of its
                    // children.
                    XmlNode esExternalNode = m_esMetadataNode.SelectSingleNode("esExternalMetaNode");
                    esExternalNode.RemoveChild(existingProperty);
                    bRetVal = true;
                }
            }
            else
            {
                GetPropertyNode(propertyName, ref existingProperty);
                if (existingProperty != null)
                {
                    m_esMetadataNode.RemoveChild(existingProperty);
                    bRetVal = true;
                }
            }

            return bRetVal;
        }

        #region operation for internal properties
        /// <summary>
        /// this will get the internal properties of the object
        /// </summary>
        private void GetInternalProperyNodes( ref XmlNodeList propNodeList)
        {
            // When the metadata node is missing, propNodeList is left as passed in, and callers
            // pass null.
            if (m_esMetadataNode != null)
            {
                propNodeList = m_esMetadataNode.SelectNodes("Property");
            }
        }

        /// <summary>
        /// Returns 0 when there is no metadata, where the external count returns -1.
        /// </summary>
        internal int GetInternalPropertiesCount()
        {
            int propcount = 0;

            XmlNodeList allproperties = null;
            GetInternalProperyNodes( ref allproperties);

            if (allproperties != null)
            {
                propcount = allproperties.Count;
            }

            return propcount;
        }

        /// <summary>
        /// Works like GetValuesAt, but over the direct internal "Property" children. An
        /// out-of-range index leaves the default outputs.
        /// </summary>
        internal void GetInternalPropertyAt(int PropertyAt, out string PropertyNames_out, out string PropertyValue_out, out VALUE_TYPE PropertyValuesType_out)
        {
            PropertyNames_out = string.Empty;
            PropertyValue_out = string.Empty;
            PropertyValuesType_out = VALUE_TYPE.VALUE_TYPE_STRING;

            XmlNodeList nodes = null;
            GetInternalProperyNodes(ref nodes);

            if (nodes != null)
            {
                XmlNode propertynode = nodes[PropertyAt];
                if (propertynode != null)
                {
                    XmlAttributeCollection attributes = propertynode.Attributes;
                    if (attributes["Name"] != null)
                    {
                        PropertyNames_out = attributes["Name"].Value;
                    }
                    if (attributes["Value"] != null)
                    {
                        PropertyValue_out = attributes["Value"].Value;
                    }
                    if (attributes["VALUE_TYPE"] != null)
                    {
                        PropertyValuesType_out = DRARINIXTreeNode.PROPERTY_STR.GetPropertyValueType(attributes["VALUE_TYPE"].Value);
                    }
                }
            }
        }
        #endregion

        #endregion//Public methods
    }
}
