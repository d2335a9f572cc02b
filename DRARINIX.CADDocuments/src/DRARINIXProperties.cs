/*
 * Builds a name/value property table for a selected tree node and hands it to the base window's
 * DisplayInfo to show. The constructor stores the active document before calling Initialize,
 * because the file and entity builders read its format version, units, display conversion factor
 * and precision. ShowProperties picks a builder by node type: file nodes get filtered and
 * relabelled metadata properties, folder nodes only their text, entity nodes geometry converted to
 * document units, and many other node types a fixed default set. Each builder reads "Property"
 * elements through GetProperties into a NameValueCollection and returns a SortedList, so rows come
 * out ordered by key.
 */
#region Using directives

using System;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

using System.ComponentModel;
using DRARINIX.LorlaLio;
using DRARINIX.MelveTor;
using DRARINIX.CybeLor;
using DRARINIX.EnSuiteUIUtility;
using NodeType = UnifiedInterop.NODETYPE;


#endregion

namespace DRARINIX.CADDocuments
{
    public class DRARINIXProperties : DRARINIXInformationWindow
    {
        /// <summary>
        /// Active document supplying format version, units, conversion factor and precision; it
        /// must be set before any property builder runs.
        /// </summary>
        private CADDocumentBase m_doc;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Constructor and Dispose

        public DRARINIXProperties(DRARINIXTreeNode node, CADDocumentBase activedoc)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            this.Location = new System.Drawing.Point(3,2);
            // Assigned before Initialize because the file and entity builders called from it
            // dereference m_doc.
            m_doc = activedoc;
            Initialize(node);
        }

        #endregion

        #region Public functions

        /// <summary>
        /// Initialize() 
        /// </summary>

        public void Initialize(DRARINIXTreeNode node)
        {
            // With a null node no builder runs and DisplayInfo is not called at all.
            if (node != null)
            {
                ShowProperties(node);
            }

            node = null;
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// Reads the file node's metadata properties, drops internal identifiers, keeps some only
        /// when non-empty, turns Size from bytes into KB and relabels material and part number. It
        /// then overrides material from the node's variant, adds Location and relabels a created-by
        /// key. Returns null when the node or its metadata node is missing, which ShowProperties
        /// passes on to DisplayInfo.
        /// </summary>
        private SortedList GetFileItemProperty(FileItemNode node)
        {
            if (node == null)
            {
                return null;
            }

            XmlNode metaDataNode = ((DRARINIXTreeNode)node).GetMetaDataNode();

            if (metaDataNode == null)
            {
                return null;
            }

            string locationString = string.Empty ;

            // When the application's major format version is greater than the document's, location
            // comes from esObjectData/esLocation under the metadata node's parent; otherwise the
            // node supplies it. Convert.ToInt16 throws FormatException if the version text is not
            // a number.
            if (GeneralUtility.m_MajorEsImageFormatVersion > Convert.ToInt16(m_doc.GetES3DMajorFormatVersion()))
            {
                XmlNode locationNode = metaDataNode.ParentNode.SelectSingleNode("esObjectData/esLocation");
                if (locationNode != null)
                    locationString = locationNode.InnerText;
            }
            else
            {
                locationString = node.GetLocation();
            }

            SortedList retval = new SortedList();
            XmlNodeList infoNodes = metaDataNode.SelectNodes("Property");

            NameValueCollection propTable = new NameValueCollection();

            // For multi-value keys the collection may hold several values, and Get(i) below
            // returns them joined with commas.
            GetProperties(infoNodes, ref propTable);

            for (int i = 0; i < propTable.Count; i++)
            {
                string propname = propTable.GetKey(i);
                string propvalue = propTable.Get(i);
                string dispName = propname, dispValue = propvalue;
                switch (propname)
                {
                    // These keys are skipped entirely and never reach the table.
                    case "Document_UUID":
                    case "Doc_Saved_TimeStamp":
                    case "Persistantid_Primary":
                        {
                            continue;
                        }
                    // The keys listed here are added only when non-empty, while keys reaching the
                    // default branch are added even with an empty value.
                    case "Name":
                    case "Status":
                    case "Source":
                    case "Units":
                        if (!String.IsNullOrEmpty(dispValue))
                        {
                            retval.Add(dispName, dispValue);
                        }
                        break;
                    case "Size":
                        if (!String.IsNullOrEmpty(dispValue))
                        {
                            // Division is in double, then rounded away from zero. For example,
                            // 1536 gives 1.5, shown as "2 KB"; 512 gives 0.5, shown as "1 KB"; 100
                            // gives about 0.098, shown as "0 KB". Text that is not an integer
                            // makes int.Parse throw.
                            int size = (int)Math.Round(((double)(int.Parse(dispValue) / 1024.0)), MidpointRounding.AwayFromZero);
                            string sizeStr = size.ToString() + " KB";
                            retval.Add(dispName, sizeStr);
                        }
                        break;
                    case "Color":
                        // A value exactly equal to "RGB(-1,-1,-1)" is left out, just like an empty
                        // one.
                        if (!String.IsNullOrEmpty(dispValue) && dispValue != "RGB(-1,-1,-1)")
                        {
                            retval.Add("Color", dispValue);
                        }
                        break;
                    case "_Material_Type_":
                        // Material is shown only for non-assemblies, and the culture-sensitive,
                        // case-sensitive compare drops a value equal to "Not Set".
                        if (!node.IsAssembly && !String.IsNullOrEmpty(dispValue) && String.Compare(dispValue, "Not Set") != 0)
                        {
                            retval.Add("Material   ", dispValue); // Add extra space in "Material" to show before "Part Number"
                        }
                        break;
                    case "_Part_Number_":
                        if (!String.IsNullOrEmpty(dispValue))
                        {
                            retval.Add("Part Number  ", dispValue); // Add extra spaces in "Part Number" to show after "Material"
                        }
                        break;
                    default:
                        retval.Add(dispName, dispValue);
                        break;
                }
            }

            // For a non-assembly, a non-empty MATERIALTYPE from the node's variant wins. The
            // indexer adds the key if metadata gave none or overwrites it otherwise, where Add
            // would throw on an existing key.
            if (!node.IsAssembly)
            {
                string materialType = string.Empty;
                UnifiedInterop.UNITS nUnit = default(UnifiedInterop.UNITS);
                UnifiedInterop.VALUE_TYPE nType = UnifiedInterop.VALUE_TYPE.VARIANT;
                node.Variant.GetVariantProperty(UnifiedInterop.PROPERTY.MATERIALTYPE, out materialType, out nUnit, out nType);

                if (!String.IsNullOrEmpty(materialType))
                {
                    // Add extra space in "Material" to show before "Part Number"
                    retval["Material   "] = materialType;
                }
            }

            // A "Location" property from metadata takes precedence over the location found above.
            if (!String.IsNullOrEmpty(locationString) && !retval.ContainsKey("Location"))
            {
                retval.Add("Location", locationString);
            }

            // The created-by key is matched case-insensitively, so "CreatedBy" and "createdby"
            // both qualify, and only the first match is used. The loop breaks before the list is
            // changed, because modifying a SortedList while enumerating it throws.
            int createdByIndex = -1;

            foreach (DictionaryEntry item in retval)
            {
                if (item.Key.ToString().ToLower() == "createdby")
                {
                    createdByIndex = retval.IndexOfKey(item.Key);
                    break;
                }
            }

            if (createdByIndex != -1)
            {
                string createdByValue = retval.GetByIndex(createdByIndex).ToString();
                retval.RemoveAt(createdByIndex);
                // Re-added under the display label, so it sorts by "Created By" rather than by the
                // metadata spelling.
                retval.Add("Created By", createdByValue);
            }

            return retval;
        }

        /// <summary>
        /// Merges the node's own Property elements with those under esExternalMetaNode; external
        /// values replace single-valued duplicates and add distinct values for multi-value keys.
        /// The null entity type then selects the default key list: Name, Total number of points,
        /// Color, Position, Layer and Visibility.
        /// </summary>
        private SortedList GetNodeProperties(DRARINIXTreeNode node)
        {
            XmlNode metaDataNode = node.GetMetaDataNode();

            if (metaDataNode == null)
            {
                return null;
            }

            XmlNodeList infoNodes = metaDataNode.SelectNodes("Property");

            NameValueCollection propertyValues = new NameValueCollection();
            GetProperties(infoNodes, ref propertyValues);

            XmlNode externalMetadataNode = metaDataNode.SelectSingleNode("esExternalMetaNode");

            if (externalMetadataNode != null)
            {
                infoNodes = externalMetadataNode.SelectNodes("Property");
                GetProperties(infoNodes, ref propertyValues);
            }

            SortedList retVal = GetPropertiesToShow(propertyValues, null);

            propertyValues.Clear();
            propertyValues = null;

            return retVal;
        }

        /// <summary>
        /// Formats the entity's geometric properties in document units before merging external
        /// metadata, so external values are shown as stored. The merged Curve_Type then decides
        /// which keys are kept.
        /// </summary>
        private SortedList GetEntityItemProperty(EntityItemNode node)
        {
            XmlNode metaDataNode = ((DRARINIXTreeNode)node).GetMetaDataNode();

            if (metaDataNode == null)
            {
                return null;
            }

            string msrUnit = UnitConvert.GetUnitAsString(m_doc.DOCUMENTUNIT);
            // Scale applied to lengths and coordinates; with a factor of 2, a Radius of "10" is
            // formatted from 20 and followed by the unit name.
            double factor = m_doc.GetDisplayConverFactor();

            NameValueCollection propertyValues = new NameValueCollection();
            XmlNodeList infoNodes = metaDataNode.SelectNodes("Property");
            GetProperties(infoNodes, ref propertyValues);

            for (int i = 0; i < propertyValues.Count; i++)
            {
                string propname = propertyValues.GetKey(i);
                string propvalue = propertyValues.Get(i);
                string dispValue = string.Empty;

                switch (propname)
                {
                    case "Angle":
                    case "Start_Angle":
                    case "End_Angle":
                        // Angles are only rounded to document precision and tagged " rad"; the
                        // length factor is not applied.
                        dispValue = UnitConvert.GetRoundedValueAsString(double.Parse(propvalue), m_doc.GetDocumentPrecession()) + " rad";
                        break;
                    case "Radius":
                    case "Major_Radius":
                    case "Minor_Radius":
                    case "Focal_distance":
                        dispValue = UnitConvert.GetRoundedValueAsString(double.Parse(propvalue) * factor, m_doc.GetDocumentPrecession()) + " " + msrUnit;
                        break;
                    case "Start_Point":
                    case "End_Point":
                    case "Center":
                    case "Origin":
                    case "Normal":
                    case "Reference_Direction":
                        // The value must be three numbers separated by single spaces. For "1 2 3",
                        // ind1=1 and ind2=3, giving x="1", y="2", z="3". With fewer than two
                        // spaces IndexOf returns -1 and Substring throws. All six keys above,
                        // directions included, are scaled by the factor.
                        int ind1 = propvalue.IndexOf(" ");
                        int ind2 = propvalue.IndexOf(" ", ind1 + 1);
                        string x = propvalue.Substring(0, ind1);
                        string y = propvalue.Substring(ind1 + 1, ind2 - ind1 - 1);
                        string z = propvalue.Substring(ind2 + 1);
                        double[] values = new double[3];
                        values[0] = double.Parse(x) * factor;
                        values[1] = double.Parse(y) * factor;
                        values[2] = double.Parse(z) * factor;

                        for (int j = 0; j < 3; j++)
                        {
                            // Each coordinate is followed by a space, so with factor 2 the text
                            // becomes "2 4 6 " with a trailing space.
                            dispValue += UnitConvert.GetRoundedValueAsString(values[j], m_doc.GetDocumentPrecession()) + " ";
                        }
                        break;
                }

                // Keys not handled above keep their raw text. Set replaces every value of the key
                // with the single formatted string.
                if (dispValue != string.Empty)
                {
                    propertyValues.Set(propname, dispValue);
                }
            }

            XmlNode externalMetaDataNode = metaDataNode.SelectSingleNode("esExternalMetaNode");

            if (externalMetaDataNode != null)
            {
                infoNodes = externalMetaDataNode.SelectNodes("Property");
                GetProperties(infoNodes, ref propertyValues);
            }

            // A missing Curve_Type yields null and thus the default key list; several values would
            // arrive comma-joined and also fall to the default list.
            string entityType = propertyValues.Get("Curve_Type");
            SortedList retVal = GetPropertiesToShow(propertyValues, entityType);

            propertyValues.Clear();
            propertyValues = null;

            return retVal;
        }

        /// <summary>
        /// Copies each Property element's Name and Value attributes into the table. For names that
        /// PROPERTY_STR reports as multi-value, a value is added only if an exactly equal one is
        /// not already there. Other names are overwritten, so the last occurrence wins. Both
        /// attributes must exist; a missing one yields null and reading its Value throws.
        /// </summary>
        private void GetProperties(XmlNodeList propNodes, ref NameValueCollection propertyTable)
        {
            for (int i = 0; i < propNodes.Count; i++)
            {
                XmlAttributeCollection keyValueCollection = propNodes[i].Attributes;

                // Nodes without attributes, such as text or comment nodes, are skipped.
                if (keyValueCollection != null)
                {
                    string name = keyValueCollection["Name"].Value;
                    string value = keyValueCollection["Value"].Value;
                    if (DRARINIXTreeNode.PROPERTY_STR.IsMultiValueProperty(name))
                    {
                        bool alreadyExist = false;
                        string[] values = propertyTable.GetValues(name);
                        if (values != null)
                        {
                            for (int j = 0; j < values.Length; j++)
                            {
                                if (values[j].Equals(value))
                                {
                                    alreadyExist = true;
                                    break;
                                }
                            }
                        }

                        if (!alreadyExist)
                        {
                            propertyTable.Add(name, value);
                        }
                    }
                    else
                    {
                        propertyTable.Set(name, value);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the keys allowed for a curve type. Display order does not follow this list,
        /// because GetPropertiesToShow stores the results in a SortedList keyed by name. Spline
        /// gets only the five common keys, and null or unknown types fall to the default list with
        /// "Total number of points" and "Position".
        /// </summary>
        private StringCollection GetPropertiesToBeShownForAGivenType(string Entity_type)
        {
            StringCollection retVal = new StringCollection();

            switch (Entity_type)
            {
                case "Line":
                    {
                        retVal.Add("Name");
                        retVal.Add("Curve_Type");
                        retVal.Add("Color");
                        retVal.Add("Layer");
                        retVal.Add("Visibility");
                        retVal.Add("Start_Point");
                        retVal.Add("End_Point");
                        break;
                    }
                case "Arc":
                    {
                        retVal.Add("Name");
                        retVal.Add("Curve_Type");
                        retVal.Add("Color");
                        retVal.Add("Layer");
                        retVal.Add("Visibility");
                        retVal.Add("Center");
                        retVal.Add("Radius");
                        retVal.Add("Start_Angle");
                        retVal.Add("End_Angle");
                        retVal.Add("Reference_Direction");
                        retVal.Add("Normal");
                        break;
                    }
                case "Ellipse":
                    {
                        retVal.Add("Name");
                        retVal.Add("Curve_Type");
                        retVal.Add("Color");
                        retVal.Add("Layer");
                        retVal.Add("Visibility");
                        retVal.Add("Center");
                        retVal.Add("Major_Radius");
                        retVal.Add("Minor_Radius");
                        retVal.Add("Start_Angle");
                        retVal.Add("End_Angle");
                        retVal.Add("Reference_Direction");
                        retVal.Add("Normal");
                        break;
                    }
                case "Parabola":
                    {
                        retVal.Add("Name");
                        retVal.Add("Curve_Type");
                        retVal.Add("Color");
                        retVal.Add("Layer");
                        retVal.Add("Visibility");
                        retVal.Add("Focal_Point");
                        retVal.Add("Focal_Distance");
                        retVal.Add("Angle");
                        retVal.Add("Start_Param");
                        retVal.Add("End_Param");
                        retVal.Add("Reference_Direction");
                        retVal.Add("Normal");
                        break;
                    }
                case "Hyperbola":
                    {
                        retVal.Add("Name");
                        retVal.Add("Curve_Type");
                        retVal.Add("Color");
                        retVal.Add("Layer");
                        retVal.Add("Visibility");
                        retVal.Add("Focal_Point");
                        retVal.Add("Focal_Distance");
                        retVal.Add("Angle");
                        retVal.Add("Start_Param");
                        retVal.Add("End_Param");
                        retVal.Add("Reference_Direction");
                        retVal.Add("Normal");
                        break;
                    }
                case "Spline":
                    {
                        retVal.Add("Name");
                        retVal.Add("Curve_Type");
                        retVal.Add("Color");
                        retVal.Add("Layer");
                        retVal.Add("Visibility");
                        break;
                    }

                default:
                    {
                        retVal.Add("Name");
                        retVal.Add("Total number of points");
                        retVal.Add("Color");
                        retVal.Add("Position");
                        retVal.Add("Layer");
                        retVal.Add("Visibility");
                        break;
                    }
            }

            return retVal;
        }

        /// <summary>
        /// Chooses a builder by node type and always calls DisplayInfo with the node's text as the
        /// heading. Node types not listed leave the table null.
        /// </summary>
        private void ShowProperties(DRARINIXTreeNode node)
        {
            SortedList _properties = null;

            switch (node.GetNodeType())
            {
                case NodeType.FILENODE:
                    // The as-casts yield null when the node object is not of the expected class;
                    // GetFileItemProperty then returns null.
                    _properties = GetFileItemProperty(node as FileItemNode);
                    break;

                case NodeType.FOLDERNODE:
                    _properties = new SortedList();
                    // Folders show only their tree text, with no metadata lookup.
                    _properties.Add("Name", (node as FolderItemNode).Text);
                    break;

                case NodeType.ENTITYNODE:
                    _properties = GetEntityItemProperty(node as EntityItemNode);
                    break;

                case NodeType.TYPE_FILE_REFERENCE_TO_PART:
                case NodeType.TYPE_FILE_REFERENCE_TO_ASSEMBLY:
                case NodeType.PARTNODE:
                case NodeType.TYPE_PART_BODY:
                case NodeType.TYPE_PART_BODY_INSTANCE:
                case NodeType.TYPE_PART_UNDERIVED_BODY:
                case NodeType.NODETYPE_ASSEMBLY:
                case NodeType.TYPE_ASSEMBLY_REFERENCE_TO_PART:
                case NodeType.TYPE_ASSEMBLY_REFERENCE_TO_ASSEMBLY:
                case NodeType.TYPE_REFFERENCE:
                case NodeType.TYPE_FEATURE:
                case NodeType.INSTANCE:
                case NodeType.TYPE_MESH_CONTAINER:
                case NodeType.TYPE_MESH:
                case NodeType.ANNOTATIONNODE:
                case NodeType.TYPE_ASSOCIATIVE_TEXT:
                case NodeType.TYPE_COMMON_NODE:
                    // All these node types share the metadata-plus-external merge and the default
                    // key list.
                    _properties = GetNodeProperties(node);
                    break;

                default:
                    break;
            }

            base.DisplayInfo(null, "Properties", node.Text, "Name", "Value", _properties);
        }

        /// <summary>
        /// Keeps only the allowed keys whose value is non-null and non-empty. Keys absent from the
        /// collection are skipped. Add cannot meet a duplicate, because each list returned above
        /// holds distinct names.
        /// </summary>
        private SortedList GetPropertiesToShow(NameValueCollection propertyValues, string entityType)
        {
            SortedList retVal = new SortedList();
            StringCollection propListToBeShown = GetPropertiesToBeShownForAGivenType(entityType);

            for (int i = 0; i < propListToBeShown.Count; i++)
            {
                string propValue = propertyValues.Get(propListToBeShown[i]);
                if (!string.IsNullOrEmpty(propValue))
                {
                    retVal.Add(propListToBeShown[i], propValue);
                }
            }

            return retVal;
        }
        #endregion Private Functions


        #region Component Designer generated code



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit dispose, not during finalization;
            // the base class is disposed in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DRARINIXProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.Name = "DRARINIXProperties";
            this.ResumeLayout(false);

        }
        #endregion
    }

}
