/*
 * Builds the Properties panel for one selected tree node and links grid row selection to
 * highlighting in the document's view. The constructor stores the document, then Initialize calls
 * ShowProperties, which picks a gathering method by node type. Most of these methods read the
 * "Property" child elements of the node's metadata XML into a NameValueCollection through
 * GetProperties, then filter, rename or format the values into a SortedList that is passed to the
 * base DisplayInfo. Feature nodes get extra row edits and unit factors. ShowProperties stores the
 * node in selectedNode, and PropertiesGrid_SelectionChanged later reads it. When a feature's
 * reference row is selected, the handler resolves the referenced faces or display nodes and
 * selects them through m_doc.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Xml;
using System.Windows.Controls;
using System.Web.UI;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MelveTor;
using DRARINIX.CybeLor;
using DRARINIX.LorlaLio;
using DRARINIX.Drivers;
using Infragistics.Win.UltraWinTree;
using DRARINIX.MathUtil;

namespace DRARINIX.CADDocuments
{
    public class WPFProperties : WPFInformationWindow
    {

        /// <summary>
        /// The document supplies unit factors, precision, format version, the tree and the
        /// selection calls. It must be set before Initialize runs, because every gathering path
        /// reads it.
        /// </summary>
        private CADDocumentBase m_doc;
        /// <summary>
        /// Set by ShowProperties so the grid selection handler knows which node's rows are on
        /// screen. It stays null until Initialize receives a non-null node.
        /// </summary>
        DRARINIXTreeNode selectedNode = null;
        public WPFProperties(DRARINIXTreeNode node, CADDocumentBase activedoc)
        {
            InitializeComponent();
            this.Location = new System.Drawing.Point(3, 2);
            // Assigned before Initialize on purpose: ShowProperties and its helpers call methods
            // on m_doc.
            m_doc = activedoc;
            Initialize(node);
        }

        /// <summary>
        /// A null node leaves the panel without content and without the selection handler attached.
        /// </summary>
        public void Initialize(DRARINIXTreeNode node)
        {
            if (node != null)
                ShowProperties(node);
            else
                return;

        }

        /// <summary>
        /// Returns null when the node or its metadata element is missing. Otherwise it returns the
        /// file's properties keyed by display name; SortedList orders those keys alphabetically,
        /// not in XML order.
        /// </summary>
        System.Collections.SortedList GetFileItemProperty(FileItemNode node)
        {
            if (node == null)
                return null;

            XmlNode nd = node.GetMetaDataNode();
            if (nd == null)
                return null;

            string location = string.Empty;
            string fs = string.Empty;
            string phyFile = string.Empty;

            #region  V7 IMAGE FORMAT
            // Decides where location and document type come from. When the global major image
            // format version is greater than the document's version, they are read from
            // esObjectData children of the metadata node's parent. Otherwise the node's own
            // accessors supply them. Convert.ToInt16 throws if the document's version text is not
            // a number.
            if (GeneralUtility.m_MajorEsImageFormatVersion > Convert.ToInt16(m_doc.GetES3DMajorFormatVersion()))
            {
                XmlNode sourceNode = nd.ParentNode.SelectSingleNode("esObjectData/esSource");
                XmlNode docTypeNode = nd.ParentNode.SelectSingleNode("esObjectData/esDocType");
                XmlNode filesystemNode = nd.ParentNode.SelectSingleNode("esObjectData/esLocation");
                if (sourceNode != null)
                    fs = sourceNode.InnerText;
                if (docTypeNode != null)
                    phyFile = docTypeNode.InnerText;
                if (filesystemNode != null)
                    location = filesystemNode.InnerText;
            }
            #endregion
            #region OLD IMAGE FORMAT
            else
            {
                location = node.GetLocation();
                phyFile = node.GetDocType();
            }
            #endregion

            // SortedList.Add throws on a duplicate key. The keys taken from pTable below are
            // distinct, because NameValueCollection indexes each name once.
            SortedList list = new SortedList();
           
            XmlNodeList propList = nd.SelectNodes("Property");
            NameValueCollection pTable = new NameValueCollection();
            // pTable.Get(i) joins the values of a multi-valued name with commas. For example,
            // stored values "A" and "B" come out as "A,B".
            GetProperties(propList, ref pTable);
            for (int i = 0; i < pTable.Count; i++)
            {
                string key ;
                string value ;
                key = pTable.GetKey(i);
                value = pTable.Get(i);

                switch (key)
                {

                    // These three properties are never displayed.
                    case "Document_UUID":
                        break;
                    case "Doc_Saved_TimeStamp":
                        break;
                    case "Persistantid_Primary":
                        break;

                    // These four are shown only when non-empty. Names not listed here fall to the
                    // default case, which adds them even when their value is empty.
                    case "Name":
                    case "Status":
                    case "Source":
                    case "Units":
                        if (!string.IsNullOrEmpty(value))
                        list.Add(key, value);
                        break;
                    // Converts a byte count to whole kilobytes, rounding halves away from zero.
                    // For example, "1536" gives 1.5, which becomes "2 KB", and "500" gives about
                    // 0.49, which becomes "0 KB". Int32.Parse throws on text that is not an
                    // integer or that exceeds Int32 range.
                    case "Size":
                        if (string.IsNullOrEmpty(value))
                            break;
                        int newValue = (int)Math.Round(((Int32.Parse(value)) / 1024.0), MidpointRounding.AwayFromZero);
                        string valueInKB  = newValue.ToString() + " KB";
                        list.Add(key, valueInKB);
                        break;
                    case "Color":
                        if (string.IsNullOrEmpty(value))
                                break;
                        // A colour whose text is exactly RGB(-1,-1,-1) is left out. Any other
                        // non-empty colour text is shown unchanged.
                        if (!value.Equals("RGB(-1,-1,-1)"))
                            list.Add("Color", value);
                        break;
                    case "_Material_Type_":
                        // Material is skipped for assemblies, for empty values and for the exact
                        // text "Not Set". string.Compare is case-sensitive here, so "not set"
                        // would still be shown.
                        if (node.IsAssembly || string.IsNullOrEmpty(value) || string.Compare(value, "Not Set") == 0)
                            break;

                        // The key keeps its trailing spaces. The part override below writes to the
                        // same "Material   " key, so the two literals must match exactly.
                        list.Add("Material   ", value);
                        break;
                    case "_Part_Number_":
                        if (string.IsNullOrEmpty(value))
                            break;
                        list.Add("Part Number  ", value);
                        break;
                    default:
                        list.Add(key, value);
                        break;

                }


            }



            // For parts, the material read from the node's variant replaces the XML value. The
            // SortedList indexer adds the key when it is missing, so a part with no XML material
            // can still get the row.
            if (!node.IsAssembly)//for parts
            {
                string materialType = string.Empty;
                UnifiedInterop.UNITS units = UnifiedInterop.UNITS.N_A_UNITS;
                UnifiedInterop.VALUE_TYPE type = UnifiedInterop.VALUE_TYPE.VALUE_TYPE_STRING;
                node.Variant.GetVariantProperty(UnifiedInterop.PROPERTY.MATERIALTYPE, out materialType, out units, out type);
                if (!string.IsNullOrEmpty(materialType))
                    list["Material   "] = materialType;
            }

            // The folder location is added only when it is non-empty and no property named
            // Location already exists.
            if (!string.IsNullOrEmpty(location) && !list.ContainsKey("Location"))
                list.Add("Location", location);

            //bring CreatedBy to the end
            int tbi = -1;
            // Finds the first key whose lower-case form is "createdby". The removal waits until
            // after the loop, because changing the SortedList during foreach would invalidate the
            // enumerator.
            foreach (DictionaryEntry item in list)
            {
                string key = item.Key.ToString();
                if (key.ToLower() == "createdby")
                {
                    tbi = list.IndexOfKey(item.Key);
                    break;
                }
            }
            if (tbi != -1)
            {
                // The value is re-keyed from its original spelling to "Created By". For example,
                // "CreatedBy" becomes "Created By", and the SortedList places it by that new key.
                string val = list.GetByIndex(tbi).ToString();
                list.RemoveAt(tbi);
                list.Add("Created By", val);
            }
            return list;
        }
        /// <summary>
        /// Handles the generic node types. Properties of the external meta node are merged after
        /// the node's own properties: a single-valued name takes the external value, and a
        /// multi-valued name gains any external value it does not already hold. Passing a null type
        /// selects the default set of shown names. Unlike the file path, this method does not
        /// null-check node.
        /// </summary>
        SortedList GetNodeProperties(DRARINIXTreeNode node)
        {
            XmlNode nd = node.GetMetaDataNode();
            if (nd == null)
                return null;
            XmlNodeList props = nd.SelectNodes("Property");
            NameValueCollection pTable = new NameValueCollection();
            GetProperties(props, ref pTable);
            XmlNode externalNode = nd.SelectSingleNode("esExternalMetaNode");
            if (externalNode != null)
            {
                props = externalNode.SelectNodes("Property");
                GetProperties(props, ref pTable);
            }
            SortedList sl = GetPropertiesToShow(pTable, null);
            // The returned SortedList already holds the strings it needs, so the working
            // collection can be emptied.
            pTable.Clear();
            return sl;
        }

        /// <summary>
        /// Formats geometric values of a curve or entity using the document's display conversion
        /// factor and precision. It then merges external metadata, which stays unconverted because
        /// it is added after the conversion loop. Finally it keeps only the names listed for the
        /// entity's Curve_Type.
        /// </summary>
        SortedList GetEntityItemProperty(EntityItemNode node)
        {

            XmlNode nd = node.GetMetaDataNode();
            if (nd == null)
                return null;
            string strUnit = UnitConvert.GetUnitAsString(m_doc.DOCUMENTUNIT);
            double conFactor = m_doc.GetDisplayConverFactor();
            NameValueCollection pTable = new NameValueCollection();
            XmlNodeList propList = nd.SelectNodes("Property");
            GetProperties(propList, ref pTable);
            for (int i = 0; i < pTable.Count; i++)
            {
                string key = pTable.GetKey(i);
                string value = pTable.Get(i);
                string newValue = string.Empty;
                switch (key)
                {
                    case "Angle":
                    case "Start_Angle":
                    case "End_Angle":

                        // Angles are rounded but not scaled, and get a " rad" suffix. double.Parse
                        // uses the current culture and throws on non-numeric text.
                        newValue = UnitConvert.GetRoundedValueAsString(double.Parse(value), m_doc.GetDocumentPrecession()) + " rad";
                        break;
                    case "Radius":
                    case "Major_Radius":
                    case "Minor_Radius":
                    case "Focal_distance":
                        // Lengths are scaled and then rounded. For example, "2.5" with a factor of
                        // 10 becomes 25, rounded to the document precision, followed by a space
                        // and the unit name.
                        newValue = UnitConvert.GetRoundedValueAsString((double.Parse(value) * conFactor), m_doc.GetDocumentPrecession()) + " " + strUnit;
                        break;
                    case "Start_Point":
                    case "End_Point":
                    case "Center":
                    case "Origin":
                    case "Normal":
                    case "Reference_Direction":
                        {
                            // Expects three numbers separated by single spaces, "x y z". For
                            // example, "1 2 3" with a factor of 2 gives "2 4 6 " (each rounded,
                            // with a trailing space). Normal and Reference_Direction are scaled
                            // the same way as points. If there are fewer than two spaces, an index
                            // is -1 and Substring throws.
                            int index = value.IndexOf(" ");
                            int index1 = value.IndexOf(" ", index + 1);
                            string x = value.Substring(0, index);
                            string y = value.Substring(index + 1, index1 - index - 1);
                            string z = value.Substring(index1 + 1);
                            double[] point = new double[] { double.Parse(x) * conFactor, double.Parse(y) * conFactor, double.Parse(z) * conFactor };
                            for (int j = 0; j < 3; j++)
                            {
                                newValue += UnitConvert.GetRoundedValueAsString(point[j], m_doc.GetDocumentPrecession()) + " ";
                            }
                        }
                        break;
                }
                // Only names converted above are overwritten. Set replaces every stored value of
                // that name with the single formatted string.
                if(newValue != string.Empty)
                    pTable.Set(key, newValue);
            }
            XmlNode externalNode = nd.SelectSingleNode("esExternalMetaNode");

            if (externalNode != null)
            {
                propList = externalNode.SelectNodes("Property");
                GetProperties(propList, ref pTable);
            }
            // A missing Curve_Type yields null, and a multi-valued one yields comma-joined text.
            // Neither matches a named case, so both fall to the default name list.
            string cureType = pTable.Get("Curve_Type");
            SortedList list = GetPropertiesToShow(pTable, cureType);
            pTable.Clear();
            return list;
        }

        /// <summary>
        /// Reads the Name and Value attributes of each element into the table, so each element must
        /// carry both attributes. Nodes without an attribute collection are skipped. Multi-valued
        /// names collect distinct values, so two "A" entries store one "A". Any other name keeps
        /// only the last value seen.
        /// </summary>
        private void GetProperties(XmlNodeList propNodes, ref NameValueCollection propertyTable)
        {
            for (int i = 0; i < propNodes.Count; i++)
            {
                XmlAttributeCollection att = (propNodes[i]).Attributes;

                if (att == null)
                    continue;
                string name = att["Name"].Value;
                string val = att["Value"].Value;
                if (DRARINIXTreeNode.PROPERTY_STR.IsMultiValueProperty(name))
                {
                    string[] props = propertyTable.GetValues(name);
                    bool isAlreadyExist = false;

                    if (props != null)
                    {
                        for (int j = 0; j < props.Length; j++)
                        {
                            if (props[j].Equals(val))
                            { isAlreadyExist = true; break; }
                        }
                    }
                    if (!isAlreadyExist)
                        propertyTable.Add(name, val);
                }
                else
                    propertyTable.Set(name, val);

            }
        }


        /// <summary>
        /// To display only selected properties to be shown for a given entity type / any other
        /// </summary>
        /// <param name="Entity_type"></param>
        /// <returns></returns>
        StringCollection GetPropertiesToBeShownForAGivenType(string Entity_type)
        {
            // Lists the names to keep for a curve type. A null or unknown type falls to default,
            // because a C# string switch sends null to default. NameValueCollection lookups ignore
            // case by default, so "Focal_Distance" here finds a stored "Focal_distance".
            StringCollection propertyNameList = new StringCollection();
            switch (Entity_type)
            {
                case "Line":
                    propertyNameList.Add("Name");
                    propertyNameList.Add("Curve_Type");
                    propertyNameList.Add("Color");
                    propertyNameList.Add("Layer");
                    propertyNameList.Add("Visibility");
                    propertyNameList.Add("Start_Point");
                    propertyNameList.Add("End_Point");
                    break;
                case "Arc":
                    propertyNameList.Add("Name");
                    propertyNameList.Add("Curve_Type");
                    propertyNameList.Add("Color");
                    propertyNameList.Add("Layer");
                    propertyNameList.Add("Visibility");
                    propertyNameList.Add("Center");
                    propertyNameList.Add("Radius");
                    propertyNameList.Add("Start_Angle");
                    propertyNameList.Add("End_Angle");
                    propertyNameList.Add("Reference_Direction");
                    propertyNameList.Add("Normal");
                    break;
                case "Ellipse":
                    propertyNameList.Add("Name");
                    propertyNameList.Add("Curve_Type");
                    propertyNameList.Add("Color");
                    propertyNameList.Add("Layer");
                    propertyNameList.Add("Visibility");
                    propertyNameList.Add("Center");
                    propertyNameList.Add("Major_Radius");
                    propertyNameList.Add("Minor_Radius");
                    propertyNameList.Add("Start_Angle");
                    propertyNameList.Add("End_Angle");
                    propertyNameList.Add("Reference_Direction");
                    propertyNameList.Add("Normal");
                    break;
                case "Parabola":
                case "Hyperbola":
                    propertyNameList.Add("Name");
                    propertyNameList.Add("Curve_Type");
                    propertyNameList.Add("Color");
                    propertyNameList.Add("Layer");
                    propertyNameList.Add("Visibility");
                    propertyNameList.Add("Focal_Point");
                    propertyNameList.Add("Focal_Distance");
                    propertyNameList.Add("Angle");
                    propertyNameList.Add("Start_Param");
                    propertyNameList.Add("End_Param");
                    propertyNameList.Add("Reference_Direction");
                    propertyNameList.Add("Normal");
                    break;
                // Splines show only the shared attributes and no geometry.
                case "Spline":              
                    propertyNameList.Add("Name");
                    propertyNameList.Add("Curve_Type");
                    propertyNameList.Add("Color");
                    propertyNameList.Add("Layer");
                    propertyNameList.Add("Visibility");
                    break;
                // Used for every non-curve entity and for all generic nodes, which pass a null
                // type.
                default:
                    propertyNameList.Add("Name");
                    propertyNameList.Add("Total number of points");
                    propertyNameList.Add("Color");
                    propertyNameList.Add("Position");
                    propertyNameList.Add("Layer");
                    propertyNameList.Add("Visibility");
                    break;
            }
            return propertyNameList;
        }

        /// <summary>
        /// Fills a treeNodeProperties for the node and passes it to the base window. Node types
        /// with no case here leave propertiesList unset. The selection handler is attached after
        /// the display is built.
        /// </summary>
        private void ShowProperties(DRARINIXTreeNode node)
        {

            treeNodeProperties nodeProperties = new treeNodeProperties();
            nodeProperties.strPropWndTitle = "Properties";
            selectedNode = node;
            UnifiedInterop.NODETYPE ntype = node.GetNodeType();
            switch (ntype)
            {
                case UnifiedInterop.NODETYPE.FILENODE:

                    // The "as" casts give null when the object is not of the expected class.
                    // GetFileItemProperty then returns null, while the entity and folder paths
                    // would throw.
                    nodeProperties.propertiesList = GetFileItemProperty(node as FileItemNode);
                    break;
                case UnifiedInterop.NODETYPE.FOLDERNODE:
                    nodeProperties.propertiesList = new SortedList();
                    // Folders show only their tree text, under "Name".
                    nodeProperties.propertiesList.Add("Name", (node as FolderItemNode).Text);
                    break;
                case UnifiedInterop.NODETYPE.ENTITYNODE:
                    nodeProperties.propertiesList = GetEntityItemProperty(node as EntityItemNode);
                    break;
                case UnifiedInterop.NODETYPE.FEATURENODE:
                    {
                        nodeProperties.bIsFeatureNode = true;
                        FeatureItemNode featNode = node as FeatureItemNode;
                        // PrepareFeatureInfoForDisplay then edits this same SortedList in place.
                        // Its renames and removals are therefore already in the list when
                        // DisplayInfo runs.
                        nodeProperties.propertiesList = featNode.GetPropertiesAsList();
                        PrepareFeatureInfoForDisplay(featNode, nodeProperties);
                    }
                    break;
                case UnifiedInterop.NODETYPE.DT_ASSEMBLY_FOLDER:
                case UnifiedInterop.NODETYPE.DT_ES_PART_FOLDER:
                case UnifiedInterop.NODETYPE.DT_ASM_INSTANCE_FOLDER:
                case UnifiedInterop.NODETYPE.DT_ASM_ROOT_INSTANCE_FOLDER:
                case UnifiedInterop.NODETYPE.DISPLAYNODE:
                case UnifiedInterop.NODETYPE.DT_ASM_DISPLAY_LINE:
                case UnifiedInterop.NODETYPE.DT_ASM_DISPLAY_LOOP:
                case UnifiedInterop.NODETYPE.DT_ASM_DISPLAY_FACE:
                case UnifiedInterop.NODETYPE.DT_ASM_DISPLAY_SOLID:
                case UnifiedInterop.NODETYPE.DT_ASM_INSTANCE_NODE:
                case UnifiedInterop.NODETYPE.NODETYPE_ASSEMBLY:
                case UnifiedInterop.NODETYPE.DT_ES_FAMILYOFPARTS:
                case UnifiedInterop.NODETYPE.PARTNODE:
                case UnifiedInterop.NODETYPE.DT_ES_SELECTION_GROUP:
                case UnifiedInterop.NODETYPE.DT_ES_3DANNOTATION:
                    nodeProperties.propertiesList = GetNodeProperties(node);
                    break;
                
            }
            // From here on, selection events use selectedNode, which was set above.
            base.DisplayInfo(nodeProperties);
            this.propertiesGrid.SelectionChanged += new SelectionChangedEventHandler(PropertiesGrid_SelectionChanged);

        }


        /// <summary>
        /// Hooking on the user event for a selection change on the grid
        /// for feature object.
        /// Selecting a reference row highlights the corresponding reference 
        /// entities in the 3D view 
        /// </summary>
        /// <param name="sender">event source</param>
        /// <param name="e">The parameter gives information on the selection change</param>
        private void PropertiesGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only feature nodes react. Each feature type maps to lower-case fragments of the row
            // names that trigger highlighting. Other feature types get an empty array, so a
            // selection neither highlights nor clears anything.
            if (selectedNode.GetNodeType() == UnifiedInterop.NODETYPE.FEATURENODE)
            {
                FeatureItemNode featNode = selectedNode as FeatureItemNode;
                string featType = featNode.GetFeatureType();
                string[] selectNodeName = new string[] { };
                if (featType.ToLower() == "hole")
                {
                    selectNodeName = new string[] { "extent type" };
                }
                else if (featType.ToLower() == "pocket")
                {
                    selectNodeName = new string[] { "first limit type", "second limit type" };
                }
                else if (featType.ToLower() == "slot")
                {
                    selectNodeName = new string[] { "center profile type", "slot type" };
                }
                else if (featType.ToLower() == "pattern")
                {
                    selectNodeName = new string[] { "seed feature" };
                }

                // SelectedItem is null when the selection is cleared, and then nothing changes.
                PropertiesList item = (sender as WPFDataGrid).SelectedItem as PropertiesList;
                if (item == null)
                    return;
                foreach (string nodeName in selectNodeName)
                {
                    


                    // Matches a fragment inside the lower-cased row name, so "First Limit Type"
                    // matches "first limit type". A fragment that does not match clears the
                    // selection and redraws. For a pocket's "Second Limit Type" row, the first
                    // fragment clears and the second then highlights.
                    if (item.Name.ToLower().Contains(nodeName))
                    {
                        // Assumes the feature hangs under an entity node and that the tree's first
                        // root is the file node used to resolve reference ids.
                        EntityItemNode currentEntNode = featNode.OriginalParent as EntityItemNode;
                        FileItemNode fileNode = m_doc.GetTree().Nodes[0] as FileItemNode;

                        // For a pattern's seed row, the row's value is taken as the seed feature's
                        // id. Faces are added through that feature, and the method returns without
                        // clearing or refreshing.
                        if (featType.ToLower() == "pattern" && nodeName == "seed feature")
                        {
                            HighlightReferenceSeedFeature(currentEntNode, item.Value);
                            return;
                        }
                        //get refDetailForUIList
                        List<XmlNode> refDetailForUIList = featNode.GetReferenceEntityXmlNodes();
                        //list of entity node and corresponding entity 
                        //face id refnode attribute list
                        Dictionary<DRARINIXTreeNode, List<int>> refEntityNodeDict = new Dictionary<DRARINIXTreeNode, List<int>>();

                        // Each reference element is resolved to a tree node by PathID and/or
                        // DataID. When both are empty, or nothing is found, the feature's own
                        // entity is used. Face ids are grouped per node, so two references to one
                        // entity with FaceID 4 and 7 give a single entry of [4, 7].
                        // Convert.ToInt32 throws if FaceID is not numeric.
                        foreach (XmlNode refEntityXmlNode in refDetailForUIList)
                        {
                            //get pathid attribute value list
                            string pathId = string.Empty;
                            //get dataid attribute value list
                            string dataId = string.Empty;
                            //get faceid attribute value list
                            string faceId = string.Empty;
                            if (refEntityXmlNode.Attributes["PathID"] != null)
                                pathId = refEntityXmlNode.Attributes["PathID"].Value;
                            if (refEntityXmlNode.Attributes["DataID"] != null)
                                dataId = refEntityXmlNode.Attributes["DataID"].Value;

                            DRARINIXTreeNode selectedRefEntity = null;

                            if (!string.IsNullOrEmpty(pathId) || !string.IsNullOrEmpty(dataId))
                            {
                                selectedRefEntity = fileNode.GetNodeFromPathIdAndOrDataId(pathId, dataId);
                            }

                            if (selectedRefEntity == null)
                            {
                                selectedRefEntity = currentEntNode;
                            }

                            if (refEntityXmlNode.Attributes["FaceID"] != null)
                                faceId = refEntityXmlNode.Attributes["FaceID"].Value;
                            List<int> faceIdList = new List<int>();
                            if (refEntityNodeDict.ContainsKey(selectedRefEntity))
                            {
                                faceIdList = refEntityNodeDict[selectedRefEntity];
                            }
                            if (!string.IsNullOrEmpty(faceId))
                            {
                                int id = Convert.ToInt32(faceId);
                                faceIdList.Add(id);
                            }
                            // The list is the same object already stored, so removing and
                            // re-adding simply makes sure the entry exists.
                            if (refEntityNodeDict.ContainsKey(selectedRefEntity))
                                refEntityNodeDict.Remove(selectedRefEntity);
                            refEntityNodeDict.Add(selectedRefEntity, faceIdList);
                        }
                        List<Pair> highLightEntity = new List<Pair>();
                        if (refEntityNodeDict.Count > 0)
                            CollectRefEntitiesToHighlight(refEntityNodeDict, ref highLightEntity);
                        // The current selection is replaced only when at least one item was
                        // collected. Otherwise the previous highlight stays.
                        if (highLightEntity.Count > 0)
                        {
                            m_doc.ClearSelectedEntities();
                            m_doc.AddSelectedEntity(highLightEntity);
                            highLightEntity.Clear();
                            m_doc.RefreshDisplay();
                        }
                        // Stops after the first matching fragment, so one row triggers a single
                        // highlight.
                        break;
                    }
                    else
                    {
                        m_doc.ClearSelectedEntities();
                        m_doc.RefreshDisplay();
                    }

                }
            }

        }


        /// <summary>
        /// Turns resolved reference nodes into (id, node) pairs. Entity nodes contribute matching
        /// faces, display nodes contribute their own node id, and other node types are ignored.
        /// Dictionary order is unspecified, so the order of the pairs is too.
        /// </summary>
        private void CollectRefEntitiesToHighlight(Dictionary<DRARINIXTreeNode, List<int>> refEntityNodeDict, ref List<Pair> highLightEntity)
        {

            Dictionary<DRARINIXTreeNode, List<int>>.Enumerator E = refEntityNodeDict.GetEnumerator();
            while (E.MoveNext())
            {
                DRARINIXTreeNode curKey = E.Current.Key;
                {
                    switch (curKey.GetNodeType())
                    {
                        case UnifiedInterop.NODETYPE.ENTITYNODE:
                            {
                                EntityItemNode entIem = curKey as EntityItemNode;
                                List<int> faceIds = E.Current.Value;
                                CollectRefEntFacesToHighlight(entIem, faceIds, ref highLightEntity);
                            }
                            break;
                        case UnifiedInterop.NODETYPE.DISPLAYNODE:
                        case UnifiedInterop.NODETYPE.DT_ASM_DISPLAY_LINE:
                        case UnifiedInterop.NODETYPE.DT_ASM_DISPLAY_LOOP:
                        case UnifiedInterop.NODETYPE.DT_ASM_DISPLAY_FACE:
                            {
                                // m_NodeID is converted with Convert.ToInt32, which throws if it
                                // cannot be read as an integer.
                                int _pNodeId = Convert.ToInt32((curKey as DisplayItemNode).m_NodeID);
                                highLightEntity.Add(new Pair(_pNodeId, curKey));
                            }
                            break;
                    }
                }
            }


        }

        /// <summary>
        /// Does nothing for a null entity. For a solid or sheet body, it adds each face whose
        /// feature face attribute is in faceIdsList, so an empty list adds no faces. Any other body
        /// is treated as a curve or surface, and the whole entity is added by its node id.
        /// </summary>
        void CollectRefEntFacesToHighlight(EntityItemNode entityNode, List<int> faceIdsList, ref List<Pair> highLightEntity)
        {

            if (entityNode != null)
            {
                //all body
                int currentbody = entityNode.GetOriginalBody();

                if (PsUtility.IsSolidBody(currentbody) || PsUtility.IsSheetBody(currentbody))
                {
                    List<int> currentBodyfaceList = new List<int>();

                    PsUtility.GetFaceList(currentbody, ref currentBodyfaceList);
                    foreach (int curface in currentBodyfaceList)
                    {
                        string faceId = string.Empty;
                        if (PsUtility.GetFeatureFaceAttribute(curface, ref faceId))
                        {
                            // Convert.ToInt32 throws if the face attribute text is not numeric.
                            if (faceIdsList.Contains(Convert.ToInt32(faceId)))
                                highLightEntity.Add(new Pair(curface, entityNode));
                        }
                    }
                }
                //curve or surface
                else
                {
                    highLightEntity.Add(new Pair(entityNode.m_NodeID, entityNode));
                }
            }


        }

        /// <summary>
        /// Scans only the entity's direct children. Every feature whose id text exactly equals
        /// seedFeatureId (case-sensitive) adds its faces and bodies to the selection. The method
        /// does not clear the old selection or redraw.
        /// </summary>
        void HighlightReferenceSeedFeature(EntityItemNode entNode, string seedFeatureId)
        {
            int childCnt = entNode.GetChildCount();
            for (int i = 0; i < childCnt; i++)
            {
                FeatureItemNode featNode = entNode.Nodes[i] as FeatureItemNode;
                if (featNode != null)
                {
                    if (string.Compare(featNode.GetFeatureIDProperty(), seedFeatureId) == 0)
                    {
                        List<int> faceIds = new List<int>();
                        List<int> bodyIds = new List<int>();
                        featNode.GetFaceAndBodyIDs(ref faceIds, ref bodyIds);
                        if (faceIds.Count > 0)
                        {
                            m_doc.AddFeaturefacesToSelection(featNode, faceIds, bodyIds);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Edits the feature's property list in place before display. It sets the window title,
        /// renames or removes rows, replaces hole position and direction with transformed values,
        /// and passes unit factors and precision to the base window.
        /// </summary>
        private void PrepareFeatureInfoForDisplay(FeatureItemNode featNode, treeNodeProperties tNodeproperties)
        {
            SortedList list = tNodeproperties.propertiesList;
            #region TITLE
            if (list.Contains("Feature Type"))
            {
                // "Hole" becomes the title "Hole details". A null value gives " details". The row
                // is then removed so the type appears only in the title.
                tNodeproperties.strPropWndTitle = list["Feature Type"]?.ToString()+ " details";
                list.Remove("Feature Type");
            }
            #endregion
            if (list.Contains("Left Side Threaded"))
            {
                string left = "Left Side Threaded";
                string val = list[left].ToString();
                list.Remove(left);
                // Only the key changes. The SortedList places the row by its new name.
                list.Add("Thread Left Side", val);

            }
            List<string> propertiesToRemove = new List<string>() { "Threaded", "ID", "Technological Result", "Sketch Plane Origin", "Sketch Plane X-Axis", "Sketch Plane Y-Axis", "Thread Description" };

            foreach (string removeProp in propertiesToRemove)
            {
                if (list.Contains(removeProp))
                {
                    // Technological Result and Thread Description are removed only when their
                    // value is "no" or "no standard" (ignoring case). The other listed rows are
                    // always removed.
                    if ((removeProp == "Technological Result")
                     || (removeProp == "Thread Description"))
                    {
                        if ((list[removeProp].ToString().ToLower() == "no")
                         || (list[removeProp].ToString().ToLower() == "no standard"))
                        {
                            list.Remove(removeProp);
                        }
                    }
                    else
                    {
                        list.Remove(removeProp);
                    }
                }
            }

            if (list.Contains("Hole Position"))
            {
                string point = GetHoleCenter3DPointAsString(featNode);
                // Replaced by the hole centre in the file's cumulative frame.
                list["Hole Position"] = point;
            }
            if (list.Contains("Hole Direction"))
            {
                // The direction is transformed only in assembly documents. Part documents keep the
                // stored direction text.
                if (m_doc.IsAssembly())
                {
                    string direction = this.GetTransformedHoleDirection(featNode);
                    list["Hole Direction"] = direction;
                }
            }
            //transfer to properties the necessary conversion and display factors
            tNodeproperties.linearConvFactor = CCECADDocumentUtilities.GetLinearUnitConversionFactor(m_doc);
            tNodeproperties.DisplayLinearConvFactor = m_doc.GetDisplayConverFactor();
            tNodeproperties.DisplayAngularConvfactor = m_doc.GetAngularDisplayConverFactor();

            string strDisplayPropUnits = m_doc.GetDocumentDisplayUnitAsString();
            string strDisplayWndAngular = m_doc.GetDocumentDisplayAngularUnitAsString();
            int precision = m_doc.GetDocumentPrecession();

            base.CustomizeForFeatureInfoDisplay(strDisplayPropUnits, strDisplayWndAngular, precision);
        }

        /// <summary>
        /// Applies the file node's cumulative transformation to the hole direction. The components
        /// are rounded to document precision and joined with spaces, ending with a trailing space.
        /// No display unit factor is applied.
        /// </summary>
        private string GetTransformedHoleDirection(FeatureItemNode m_FeatNode)
        {
            //use the parent file node's transformation matrix
            double[] holedirection = m_FeatNode.GetHoleDirection();
            // Assumes the chain feature, then entity, then file. A different parent type yields
            // null here.
            FileItemNode fileNode = ((m_FeatNode.OriginalParent as EntityItemNode).Parent as FileItemNode);

            double[,] fileTransf = fileNode.GetTransformation_Cum();
            EsTransfMatrix transf = new EsTransfMatrix(fileTransf);

            holedirection = transf.TransformVector(holedirection);

            int precision = m_doc.GetDocumentPrecession();
            string holeDirValue = string.Empty;
            foreach (double val in holedirection)
            {
                holeDirValue = holeDirValue + UnitConvert.GetRoundedValueAsString(val, precision) + " ";
            }

            return holeDirValue;
        }

        /// <summary>
        /// Combines the file's cumulative matrix with the feature's plane matrix, in that order,
        /// then transforms the hole centre. The centre is first divided by the linear conversion
        /// factor; for example, (10, 0, 0) with a factor of 10 becomes (1, 0, 0). Unlike the
        /// direction, the output uses default ToString with no rounding.
        /// </summary>
        private string GetHoleCenter3DPointAsString(FeatureItemNode m_FeatNode)
        {
            double[,] fileMatrix = ((m_FeatNode.OriginalParent as EntityItemNode).Parent as FileItemNode).
                                               GetTransformation_Cum();
            double[,] planeMatrix = new double[4, 4];
            double conversion_factor = CCECADDocumentUtilities.GetLinearUnitConversionFactor(m_doc);
            m_FeatNode.GetPlaneMatrix(ref planeMatrix, conversion_factor);

            double[,] transformedMatrix = new double[4, 4];
            Matrix4X4.Product(fileMatrix, planeMatrix, ref transformedMatrix);
            EsTransfMatrix transform = new EsTransfMatrix(transformedMatrix);

            double[] holecenter = m_FeatNode.GetHoleCenter();
            holecenter[0] = holecenter[0] / conversion_factor;
            holecenter[1] = holecenter[1] / conversion_factor;
            holecenter[2] = holecenter[2] / conversion_factor;
            double[] transformedPoint = transform.TransformPoint(holecenter);
            string strPoint = string.Empty;
            foreach (double val in transformedPoint)
            {
                strPoint = strPoint + val.ToString() + " ";
            }

            return strPoint;

        }
        /// <summary>
        /// Copies the allowed names that have a non-empty value. Multi-valued names come out
        /// comma-joined. The SortedList re-sorts the rows alphabetically, so the order of the name
        /// list does not set the display order.
        /// </summary>
        SortedList GetPropertiesToShow(NameValueCollection propertyValues, string entityType)
        {
            SortedList list = new SortedList();

            StringCollection propNames = GetPropertiesToBeShownForAGivenType(entityType);
            for (int i = 0; i < propNames.Count; i++)
            {
                string val = propertyValues.Get(propNames[i]);
                if (!string.IsNullOrEmpty(val))
                {
                    list.Add(propNames[i], val);
                }
            }
            return list;
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only when disposing from code, then lets the base
            // class clean up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Nothing in this class assigns a container, so this stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // WPFProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "WPFProperties";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
