/*
 * Stores and reads one design variant's properties directly in the XML element given to the
 * constructor, so every change lands in that element's document. Ordinary properties are property
 * elements under the variant's metadata child. Meta (external) properties sit under a nested
 * external-metadata child. Each property element carries name, value and value-type attributes.
 * Add methods replace an existing element with the same name instead of adding a second one, and
 * the index-based getters read the same elements back in document order. Native callers pass UTF-8
 * byte pointers, which are decoded before the shared string logic runs, while material data is
 * kept apart from the XML in an in-memory record.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using DRARINIX.EnSuiteUIUtility;


namespace DRARINIX.MelveTor
{
    /// <summary>
    /// Implements the unified interop variant interface. The variant element must have its metadata
    /// child, and for meta properties the external child under it, since the lookups dereference
    /// them without a check.
    /// </summary>
    public class DesignVariant : UnifiedInterop.IDesignVariant
    {
        /// <summary>
        /// The XML element all properties are read from and written to. It is set to null once the
        /// last file node is detached, after which the XML-backed members can no longer be used.
        /// </summary>
        private XmlNode variantNode;
        /// <summary>
        /// File nodes that share this variant. DetachFileNode removes entries from it and drops the
        /// XML element when the list empties.
        /// </summary>
        public List<FileItemNode> FileNodes;
        /// <summary>
        /// Holds the material name and property lists, filled by SetMaterial and
        /// AddMaterialProperty rather than stored in the XML.
        /// </summary>
        public MaterialInfo m_MaterialInfo;

        public DesignVariant(XmlNode VariantXMLNode)
        {
            variantNode = VariantXMLNode;
            FileNodes = new List<FileItemNode>();
        }

        #region Methos of UnifiedInterop.IDesignVariant interfaces
        public unsafe void AddVariantProperty(UnifiedInterop.PROPERTY Property_in, /*string*/sbyte* Value_in, UnifiedInterop.UNITS ValueUnit_in, UnifiedInterop.VALUE_TYPE ValueType)
        {
            // Decodes the native UTF-8 value and hands it to the string overload, so pointer and
            // managed callers share one write path.
            string propertyValue = GeneralUtility.GetStringFromUTF8EncodedBytes(Value_in);
            this.AddVariantProperty(Property_in, propertyValue, ValueUnit_in, ValueType);
            return;
        }

        public unsafe void AddVariantMetaProperty(sbyte* PropertyName, sbyte* Value_in, UnifiedInterop.UNITS ValueUnit_in, UnifiedInterop.VALUE_TYPE ValueType)
        {

            string metaPropName = GeneralUtility.GetStringFromUTF8EncodedBytes(PropertyName);
            string metaPropValue = GeneralUtility.GetStringFromUTF8EncodedBytes(Value_in);
            // New nodes and attributes are created from the variant's own document, because an
            // XmlNode created by another document cannot be appended here.
            XmlDocument xmlDoc = this.variantNode.OwnerDocument;

            //Create the attribute values
            XmlAttribute nameAttr = xmlDoc.CreateAttribute(DRARINIXTreeNode.PROPERTY_STR.NAME);
            nameAttr.Value = metaPropName;
            XmlAttribute valueAttr = xmlDoc.CreateAttribute(DRARINIXTreeNode.PROPERTY_STR.VALUE);
            valueAttr.Value = metaPropValue;
            XmlAttribute valueTypeAttr = xmlDoc.CreateAttribute(DRARINIXTreeNode.PROPERTY_STR.VALUE_TYPE);
            valueTypeAttr.Value = DRARINIXTreeNode.PROPERTY_STR.GetPropertyValueTypeAsString(ValueType);

            //Create the node
            XmlNode metaPropNode = xmlDoc.CreateNode(XmlNodeType.Element, DRARINIXTreeNode.PROPERTY_STR.S_PROPERTY, null/*no namespace*/);
            metaPropNode.Attributes.Append(nameAttr);
            metaPropNode.Attributes.Append(valueAttr);
            metaPropNode.Attributes.Append(valueTypeAttr);

            // Meta properties go into the external-metadata child of the metadata child, not into
            // the metadata child itself.
            XmlNode metaDataNode = variantNode.SelectSingleNode(DRARINIXTreeNode.PROPERTY_STR.S_esMetaData).SelectSingleNode(DRARINIXTreeNode.PROPERTY_STR.S_esExternalMetaNode);
            XmlNode oldProperty = null;

            // The lookup searches this same external container, so any node it finds is a direct
            // child of metaDataNode, as ReplaceChild requires. Replacing keeps one element per
            // name and keeps its position.
            GetExternalPropertyNode(metaPropName, ref oldProperty);

            if (oldProperty == null)
                metaDataNode.AppendChild(metaPropNode);
            else
                metaDataNode.ReplaceChild(metaPropNode, oldProperty);

            return;

        }

        /// <summary>
        /// Shared write path for ordinary properties. The enum is turned into its property name and
        /// a fresh property element is built. That element replaces the first element already
        /// carrying the name, or is appended at the end. Example: adding STATUS twice leaves one
        /// element holding the second value.
        /// </summary>
        public void AddVariantProperty(UnifiedInterop.PROPERTY Property_in, string propertyValue, UnifiedInterop.UNITS ValueUnit_in, UnifiedInterop.VALUE_TYPE ValueType)
        {

            //Get the corresponding property value
            string propertyName = DRARINIXTreeNode.PROPERTY_STR.GetPropertyStr(Property_in);
            XmlDocument xmlDoc = this.variantNode.OwnerDocument;

            //Create the attribute values
            XmlAttribute nameAttr = xmlDoc.CreateAttribute(DRARINIXTreeNode.PROPERTY_STR.NAME);
            nameAttr.Value = propertyName;
            XmlAttribute valueAttr = xmlDoc.CreateAttribute(DRARINIXTreeNode.PROPERTY_STR.VALUE);
            valueAttr.Value = propertyValue;
            XmlAttribute valueTypeAttr = xmlDoc.CreateAttribute(DRARINIXTreeNode.PROPERTY_STR.VALUE_TYPE);
            valueTypeAttr.Value = DRARINIXTreeNode.PROPERTY_STR.GetPropertyValueTypeAsString(ValueType);

            //Create the node
            XmlNode metaPropNode = xmlDoc.CreateNode(XmlNodeType.Element, DRARINIXTreeNode.PROPERTY_STR.S_PROPERTY, null/*no namespace*/);
            metaPropNode.Attributes.Append(nameAttr);
            metaPropNode.Attributes.Append(valueAttr);
            metaPropNode.Attributes.Append(valueTypeAttr);

            //Find the corresponding metaDataNode and attach the metaProperty node.
            XmlNode metaDataNode = variantNode.SelectSingleNode(DRARINIXTreeNode.PROPERTY_STR.S_esMetaData);
            XmlNode oldProperty = null;
            //check to see if the corresponding property has already been specified.
            GetVariantPropertyNode(propertyName, ref oldProperty);

            if (oldProperty == null)
                metaDataNode.AppendChild(metaPropNode);
            else
                metaDataNode.ReplaceChild(metaPropNode, oldProperty);

            return;
            
        }
        #region New methods added for the ESI Scripts redesign.

        /// <summary>
        /// Counts the external meta properties, not the ordinary ones, by going through
        /// GetPropertiesCount.
        /// </summary>
        public int GetVariantMetaPropertiesCount()
        {
            return GetPropertiesCount();
        }

        /// <summary>
        /// Reads the external meta property at the given index through GetPropertyAt.
        /// </summary>
        public void GetVariantMetaPropertyAt(int Index_in, out string PropertyName_out, out string PropertyValue_out,
            out UnifiedInterop.UNITS PropertyValueUnit_out, out UnifiedInterop.VALUE_TYPE PropertyValueType_out)
        {

            GetPropertyAt(Index_in, out PropertyName_out, out PropertyValue_out, out PropertyValueUnit_out, out PropertyValueType_out);
        }

        public string GetVariantName()
        {
            return GetName();
        }

        /// <summary>
        /// Removes the first property element whose Name matches: from the external container when
        /// isExternal is true, otherwise from the metadata child. Returns true only when such an
        /// element existed and was removed, so an absent name returns false and changes nothing.
        /// </summary>
        public bool RemoveVariantProperty(bool isExternal, string propertyName)
        {
            //Get teh corresponding xmlnode - isExternal -> externalmetadataXmlNode, else -> metadataXmlNode


            XmlNode oldProperty = null;
            bool retVal = false;
            XmlNode metaDataNode = variantNode.SelectSingleNode(DRARINIXTreeNode.PROPERTY_STR.S_esMetaData);
            if(isExternal)
            {
                GetExternalPropertyNode(propertyName, ref oldProperty);
                if (oldProperty != null)
                {
                    (metaDataNode.SelectSingleNode(DRARINIXTreeNode.PROPERTY_STR.S_esExternalMetaNode)).RemoveChild(oldProperty);
                    retVal = true;
                }
            }
            else
            {
                GetVariantPropertyNode(propertyName, ref oldProperty);
                if (oldProperty != null)
                {
                    (metaDataNode).RemoveChild(oldProperty);
                    retVal = true;
                }
            }
            return retVal;
        }
        #endregion
        #endregion

        #region Internal/Custom methods
        /// <summary>
        /// Counts ordinary property elements directly under the metadata child. Elements inside the
        /// external container are not direct children, so they are not counted.
        /// </summary>
        public int GetVariantPropertiesCount()
        {
            XmlNode metaDataNode = variantNode.SelectSingleNode(DRARINIXTreeNode.PROPERTY_STR.S_esMetaData);
            XmlNodeList propertyList = metaDataNode.SelectNodes(DRARINIXTreeNode.PROPERTY_STR.S_PROPERTY);
            return propertyList.Count;
        }

        public void GetVariantProperty(UnifiedInterop.PROPERTY Property_in, out string PropertyValue_out, out UnifiedInterop.UNITS PropertyValueUnit_out, out UnifiedInterop.VALUE_TYPE PropertyValueType_out)
        {
            GetGeneralProperty(Property_in, out PropertyValue_out, out PropertyValueUnit_out, out PropertyValueType_out);
        }

        public void GetVariantPropertyAt(int Index_in, out string PropertyName_out, out string PropertyValue_out,
            out UnifiedInterop.UNITS PropertyValueUnit_out, out UnifiedInterop.VALUE_TYPE PropertyValueType_out)
        {
            // Outputs start as empty strings, no unit and string type. An index at or past the
            // count, or a missing attribute, leaves those defaults, and the unit output is not
            // read from the element.
            PropertyName_out = String.Empty;
            PropertyValue_out = String.Empty;
            PropertyValueUnit_out = UnifiedInterop.UNITS.N_A_UNITS;
            PropertyValueType_out = UnifiedInterop.VALUE_TYPE.VALUE_TYPE_STRING;

            XmlNode metaDataNode = variantNode.SelectSingleNode(DRARINIXTreeNode.PROPERTY_STR.S_esMetaData);
            XmlNodeList propertyList = metaDataNode.SelectNodes(DRARINIXTreeNode.PROPERTY_STR.S_PROPERTY);
            if (propertyList != null)
            {
                XmlNode property = propertyList[Index_in];
                if (property != null)
                {
                    XmlAttributeCollection propAttribs = property.Attributes;
                    if (propAttribs["Name"] != null)
                    {
                        PropertyName_out = propAttribs["Name"].Value;
                    }
                    if (propAttribs["Value"] != null)
                    {
                        PropertyValue_out = propAttribs["Value"].Value;
                    }
                    if (propAttribs[DRARINIXTreeNode.PROPERTY_STR.VALUE_TYPE] != null)
                    {
                        PropertyValueType_out = DRARINIXTreeNode.PROPERTY_STR.GetPropertyValueType(propAttribs[DRARINIXTreeNode.PROPERTY_STR.VALUE_TYPE].Value);
                    }
                }
            }

        }

        /// <summary>
        /// True only when the STATUS property reads exactly "Missing", compared case-sensitively.
        /// An absent STATUS yields an empty value and therefore false.
        /// </summary>
        public bool Missing
        {
            get
            {
                string val = String.Empty;
                UnifiedInterop.UNITS unit_out = UnifiedInterop.UNITS.N_A_UNITS;
                UnifiedInterop.VALUE_TYPE valType = UnifiedInterop.VALUE_TYPE.VALUE_TYPE_STRING;
                GetVariantProperty(UnifiedInterop.PROPERTY.STATUS, out val, out unit_out, out valType);
                //if there is no property, then isMissing becomes false.
                bool isMissing = false;
                if (val == "Missing")
                {
                    isMissing = true;
                }
                return isMissing;
            }
        }

        private void GetExternalPropertyNode(string propertyName, ref XmlNode oldProperty)
        {
            XmlNode metaDataNode = variantNode.SelectSingleNode(DRARINIXTreeNode.PROPERTY_STR.S_esMetaData);
            XmlNode extPropertyNode = metaDataNode.SelectSingleNode(DRARINIXTreeNode.PROPERTY_STR.S_esExternalMetaNode);
            // The name is quoted through ToXPathLiteral so that names containing quote characters
            // still form a valid predicate. For Mass, the path is the property element name
            // followed by [@Name='Mass'].
            string extPropertyNodePath = DRARINIXTreeNode.PROPERTY_STR.S_PROPERTY + "[@Name=" + ToXPathLiteral(propertyName) + "]";

            oldProperty = extPropertyNode.SelectSingleNode(extPropertyNodePath);
        }

        
        private void GetVariantPropertyNode(string propertyName, ref XmlNode oldProperty)
        {
            XmlNode metaDataNode = variantNode.SelectSingleNode(DRARINIXTreeNode.PROPERTY_STR.S_esMetaData);

            string propertyPath = DRARINIXTreeNode.PROPERTY_STR.S_PROPERTY + "[@Name=" + ToXPathLiteral(propertyName) + "]";
            // Searches only the direct property children of the metadata child, and sets
            // oldProperty to null when no name matches.
            oldProperty = metaDataNode.SelectSingleNode(propertyPath);

        }

        /// <summary>
        /// Builds an XPath string literal for the given value, quoting it safely.
        /// </summary>
        private static string ToXPathLiteral(string value)
        {
            if (value == null)
                return "''";
            // With no single quote in the value, plain single quotes are used: Mass becomes
            // 'Mass'.
            if (!value.Contains("'"))
                return "'" + value + "'";
            // A value with a single quote but no double quote is wrapped in double quotes: it's
            // becomes "it's".
            if (!value.Contains("\""))
                return "\"" + value + "\"";
            // With both quote kinds present, each single quote is split out as its own
            // double-quoted piece: a'b"c becomes concat('a',"'",'b"c').
            return "concat('" + value.Replace("'", "',\"'\",'") + "')";
        }

        /// <summary>
        /// Gives the folder name of the variant - used to add additional files in the EXP file
        /// </summary>
        /// <returns></returns>
        public string GetVariantFolderName()
        {
            // The variant element must carry a Folder attribute. Without it the lookup gives null
            // and reading Value throws.
            XmlAttribute VariantFolderAttrib = variantNode.Attributes["Folder"];
            return VariantFolderAttrib.Value;
        }

        /// <summary>
        /// Marks this variant as the one the translator made active (IsActive attribute).
        /// </summary>
        public void SetActive()
        {
            XmlAttribute activeAttrib = variantNode.OwnerDocument.CreateAttribute("IsActive");
            activeAttrib.Value = "true";
            // SetNamedItem replaces any existing IsActive attribute, so repeated calls leave a
            // single attribute set to true.
            variantNode.Attributes.SetNamedItem(activeAttrib);
        }

        /// <summary>
        /// -1 for the active variant, 0 otherwise, as the drawing sheets report it.
        /// </summary>
        public short IsActive()
        {
            XmlAttribute activeAttrib = variantNode.Attributes["IsActive"];
            // Only the exact text true counts; an absent attribute or any other value gives 0. The
            // cast is needed because the conditional expression has type int.
            return (short)(activeAttrib != null && activeAttrib.Value == "true" ? -1 : 0);
        }

        internal void DetachFileNode(FileItemNode fNode)
        {
            // Once no file node refers to the variant, the element reference is dropped and the
            // XML-backed members stop working. Removing a node that is not in the list also clears
            // the reference if the list is already empty.
            FileNodes.Remove(fNode);
            if (FileNodes.Count == 0)
                variantNode = null;
        }
        public int GetPropertiesCount()
        {
            XmlNode metaDataNode = variantNode.SelectSingleNode(DRARINIXTreeNode.PROPERTY_STR.S_esMetaData);
            // Counts only external meta properties. An absent external container makes the chained
            // call throw.
            XmlNodeList externalNodeList = (metaDataNode.SelectSingleNode(DRARINIXTreeNode.PROPERTY_STR.S_esExternalMetaNode)).SelectNodes(DRARINIXTreeNode.PROPERTY_STR.S_PROPERTY);
            if (externalNodeList != null) return externalNodeList.Count;
            else return 0;
        }


        public void GetPropertyAt(int index, out string PropertyName_out, out string PropertyValue_out,
            out UnifiedInterop.UNITS PropertyValueUnit_out, out UnifiedInterop.VALUE_TYPE PropertyValueType_out)
        {
            PropertyName_out = String.Empty;
            PropertyValue_out = String.Empty;
            PropertyValueUnit_out = UnifiedInterop.UNITS.N_A_UNITS;
            PropertyValueType_out = UnifiedInterop.VALUE_TYPE.VALUE_TYPE_STRING;
            // Follows the same reading rules and defaults as GetVariantPropertyAt, but over the
            // external container's property elements.
            XmlNode metadata = variantNode.SelectSingleNode(DRARINIXTreeNode.PROPERTY_STR.S_esMetaData);
            XmlNode externalNode = metadata.SelectSingleNode(DRARINIXTreeNode.PROPERTY_STR.S_esExternalMetaNode);
            XmlNodeList externalNodeList = externalNode.SelectNodes(DRARINIXTreeNode.PROPERTY_STR.S_PROPERTY);
            if (externalNodeList != null)
            {
                XmlNode exNode = externalNodeList[index];
                if (exNode != null)
                {
                    XmlAttributeCollection attribColl = exNode.Attributes;
                    if (attribColl["Name"] != null)
                    {
                        PropertyName_out = attribColl["Name"].Value;
                    }
                    if (attribColl["Value"] != null)
                    {
                        PropertyValue_out = attribColl["Value"].Value;
                    }
                    if (attribColl[DRARINIXTreeNode.PROPERTY_STR.VALUE_TYPE] != null)
                    {
                        PropertyValueType_out = DRARINIXTreeNode.PROPERTY_STR.GetPropertyValueType(attribColl[DRARINIXTreeNode.PROPERTY_STR.VALUE_TYPE].Value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the name of the variant
        /// </summary>
        /// <returns></returns>
        public string GetName()
        {
            XmlAttribute nameAttrib = variantNode.Attributes[DRARINIXTreeNode.PROPERTY_STR.NAME];
            // Reads the variant element's name attribute, which must exist.
            return nameAttrib.Value;
        }

        public void GetGeneralProperty(UnifiedInterop.PROPERTY prop, out string PropertyValue_out,
            out UnifiedInterop.UNITS PropertyValueUnit_out, out UnifiedInterop.VALUE_TYPE PropertyValueType_out)
        {
            PropertyValue_out = String.Empty;
            PropertyValueUnit_out = UnifiedInterop.UNITS.N_A_UNITS;
            PropertyValueType_out = UnifiedInterop.VALUE_TYPE.VALUE_TYPE_STRING;
            // Looks the property up by the string form of the enum and copies out its value and
            // value type. The unit output stays N_A_UNITS, and an absent property leaves every
            // output at its default.
            string propertyName = DRARINIXTreeNode.PROPERTY_STR.GetPropertyStr(prop);

            XmlNode metaDataNode = variantNode.SelectSingleNode(DRARINIXTreeNode.PROPERTY_STR.S_esMetaData);
            if (metaDataNode.SelectNodes(DRARINIXTreeNode.PROPERTY_STR.S_PROPERTY) != null)
            {
                XmlNode oldProperty = null;
                GetVariantPropertyNode(propertyName, ref oldProperty);
                if (oldProperty != null)
                {
                    XmlAttributeCollection propAttribs = oldProperty.Attributes;
                    if (propAttribs[DRARINIXTreeNode.PROPERTY_STR.VALUE] != null)
                    {
                        PropertyValue_out = propAttribs[DRARINIXTreeNode.PROPERTY_STR.VALUE].Value;
                    }
                    if (propAttribs[DRARINIXTreeNode.PROPERTY_STR.VALUE_TYPE] != null)
                    {
                        PropertyValueType_out = DRARINIXTreeNode.PROPERTY_STR.GetPropertyValueType(propAttribs[DRARINIXTreeNode.PROPERTY_STR.VALUE_TYPE].Value);
                    }
                }
            }
        }

        public unsafe void SetMaterial(/*string*/sbyte* MaterialName_in)
        {
            string MaterialName = GeneralUtility.GetStringFromUTF8EncodedBytes(MaterialName_in);
            // Starts a new material: the name is set, and both property lists and the count are
            // reset, so properties added for an earlier material are discarded.
            this.m_MaterialInfo.MaterialName = MaterialName;
            //Clear any current list
            this.m_MaterialInfo.PropertiesList = new List<UnifiedInterop.MATERIAL_PROPERTY>();
            this.m_MaterialInfo.PropertyInfoList = new List<UnifiedInterop.MATERIAL_PROPERTY_INFO>();
            this.m_MaterialInfo.MaterialPropertiesCnt = 0;

        }

        public void AddMaterialProperty(UnifiedInterop.MATERIAL_PROPERTY matprop_in,
            UnifiedInterop.MATERIAL_PROPERTY_INFO MatPropInfo_in)
        {
            // Call after SetMaterial, which creates the lists appended to here. Both lists grow
            // together, so entry i of PropertiesList and of PropertyInfoList describe the same
            // property, and MaterialPropertiesCnt tracks their shared length. The stored info is a
            // new record holding the input's name, value and value type.
            this.m_MaterialInfo.PropertiesList.Add(matprop_in);
            UnifiedInterop.MATERIAL_PROPERTY_INFO propInfo = new UnifiedInterop.MATERIAL_PROPERTY_INFO();
            propInfo.m_bstrPropertyName = MatPropInfo_in.m_bstrPropertyName;
            propInfo.m_bstrPropertyValue = MatPropInfo_in.m_bstrPropertyValue;
            propInfo.m_enumValueType = MatPropInfo_in.m_enumValueType;

            this.m_MaterialInfo.PropertyInfoList.Add(propInfo);
            this.m_MaterialInfo.MaterialPropertiesCnt++;
        }

        public void SetMaterialInfo(UnifiedInterop.MATERIAL MaterialPropStruct_in)
        {
        }

        /// <summary>
        /// Returns the name of the Material wrt to the design variant.
        /// </summary>
        /// <returns></returns>
        public string GetMaterialName()
        {
            return string.Empty;
        }

        public int GetMaterialProperty(UnifiedInterop.MATERIAL_PROPERTY enumMaterialProperty_in,
            UnifiedInterop.MATERIAL_PROPERTY_INFO MaterialPropertyInfo_out)
        {
            return 0;
        }
        #endregion

        /// <summary>
        /// Explicit interface entry points forward to the public unsafe methods, so interface and
        /// class callers reach the same code.
        /// </summary>
        unsafe void UnifiedInterop.IDesignVariant.AddVariantProperty(UnifiedInterop.PROPERTY Property_in, sbyte* Value_in, UnifiedInterop.UNITS ValueUnit_in, UnifiedInterop.VALUE_TYPE ValueType)
        {
            this.AddVariantProperty(Property_in, Value_in, ValueUnit_in, ValueType);
        }

        unsafe void UnifiedInterop.IDesignVariant.AddVariantMetaProperty(sbyte* PropertyName, sbyte* Value_in, UnifiedInterop.UNITS ValueUnit_in, UnifiedInterop.VALUE_TYPE ValueType)
        {
            this.AddVariantMetaProperty(PropertyName, Value_in, ValueUnit_in, ValueType);
        }

        unsafe void UnifiedInterop.IDesignVariant.SetMaterial(sbyte* MaterialName_in)
        {
            this.SetMaterial(MaterialName_in);
        }
    }
}
