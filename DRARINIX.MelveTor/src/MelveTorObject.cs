/*
 * Wraps one feature's XML element for the feature tree. FeatureItemObject keeps only that node,
 * and on every call turns its Property children into a Name-to-Value SortedList, from which typed
 * getters read strings, invariant-culture doubles and space-separated three-component vectors.
 * Other methods walk named child elements to collect integer FaceID and DataID values into
 * caller-owned lists, or return the reference-entity elements listed for the feature's type. The
 * hole and slot classes are plain field holders: each static factory takes such a property table,
 * fills the shared fields through a protected helper, then reads the keys of its own type.
 * SetFeatureDataNode must be called before any query that reads the node.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Win.UltraWinTree;
using System.Collections;
using System.Xml;
using System.Globalization;
using UnifiedInterop;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.MelveTor
{
    /// <summary>
    /// Data behind a feature tree entry. Every property query re-reads the feature's XML node, so
    /// changes to that node show up on the next call without any caching.
    /// </summary>
    public class FeatureItemObject : DRARINIXItemObjects, INodeDataObject
    {
        /// <summary>
        /// The only state of the object. Every reader below goes through SelectNodes or
        /// SelectSingleNode on it, so while it is null every method except GetNodeType and
        /// GetFeatureDataNode throws NullReferenceException. GetFeatureName is included, because
        /// its null check only skips the name loop and then GetFeatureType dereferences the node
        /// anyway.
        /// </summary>
        private XmlNode m_featDataNode = null;

        /// <summary>
        /// Names of the child elements that may hold reference entities for each feature type.
        /// GetReferenceEntityXmlNodes checks them in array order, so this order sets the order of
        /// the returned list.
        /// </summary>
        string[] HolefeatureRefEntStrings = { "HoleSide1Reference", "HoleSide2Reference", "Reference", 
                                              "LinearHolePlacementPrimaryRefItem", "LinearHolePlacementSecondaryRefItem1", "LinearHolePlacementSecondaryRefItem2", "LinearHolePlacementDirectionRefItem", 
                                              "RadialHoleOnPlanePlacementPrimaryRefItem", "RadialHoleOnPlanePlacementAxisRefItem", "RadialHoleOnPlanePlacementPlaneRefItem", 
                                              "RadialHoleOnConicPlacementPrimaryRefItem", "RadialHoleOnConicPlacementPlaneRefItemAngular", 
                                              "Co-axialHolePlacementPrimaryRefItem", "Co-axialHolePlacementRefItem","OnPointHolePlacementPrimaryRefItem" };

        /// <summary>
        /// The names are XPath steps relative to the feature node, so each one matches only direct
        /// child elements with exactly that name, case included. Pocket and slot share Profile and
        /// PlacementEntities, but only one table is searched per feature, so a shared name is never
        /// added twice to one result.
        /// </summary>
        string[] PocketfeatureRefEntStrings = { "Profile", "Reference1", "Reference2", "DirectionReference", "PlacementEntities" };

        string[] SlotfeatureRefEntStrings = { "Profile", "CenterCurve", "ReferenceSurface", "PlacementEntities" };

        /// <summary>
        /// If a pattern node has both FirstDirectionReference and Direction1Reference children,
        /// both are returned, with FirstDirectionReference first because of the array order.
        /// </summary>
        string[] PatternfeatureRefEntStrings = { "FirstDirectionReference", "SecondDirectionReference", "AxialDirectionReference", "CrownDirectionReference", "Direction1Reference", "Direction2Reference" };

        /// <summary>
        /// This table includes SupportFace, StartEntity, BottomLimit and ThreadSurface, which the
        /// thread id methods read with a first-present fallback. GetReferenceEntityXmlNodes has no
        /// fallback and returns every one of them that is present.
        /// </summary>
        string[] ThreadfeatureRefEntStrings = { "SupportFace", "StartEntity", "BottomLimit", "ThreadOffsetReference", "ThreadSurface", "UpToRefItem" };

        /// <summary>
        /// Leaves m_featDataNode null, so SetFeatureDataNode has to follow before any property or
        /// reference query.
        /// </summary>
        public FeatureItemObject()
        {

        }
        /// <summary>
        /// Reports FEATURENODE for every instance, whatever the node holds; it does not read the
        /// XML.
        /// </summary>
        public UnifiedInterop.NODETYPE GetNodeType()
        {
            return UnifiedInterop.NODETYPE.FEATURENODE;
        }

        /// <summary>
        /// Only the reference is stored, and nothing is copied or parsed here. Because every getter
        /// re-reads this field, passing a different node or null changes what every later query
        /// returns.
        /// </summary>
        public void SetFeatureDataNode(XmlNode featNode_in)
        {
            m_featDataNode = featNode_in;
        }

        /// <summary>
        /// Returns an empty string, not null, when the feature has no "ID" property.
        /// </summary>
        public string GetFeatureIDProperty()
        {
            // Stays empty when no ID property exists. The cast cannot fail for a present key,
            // because GetPropertiesAsList only ever adds attribute value strings.
            string featID = String.Empty;
            SortedList propertiesList = GetPropertiesAsList();
            if (propertiesList.Contains("ID"))
            {
                featID = (String)propertiesList["ID"];
            }
            return featID;
        }

        /// <summary>
        /// Collects the FaceID and DataID of every AssociatedGeometry child. New ids are appended
        /// to the lists the caller passes in, and ids already present are skipped, so the lists can
        /// build up across several features without duplicates. A non-numeric attribute makes
        /// Convert.ToInt32 throw.
        /// </summary>
        public void GetFaceAndBodyIDs(ref List<int> faceIds, ref List<int> dataIds)
        {
            // A bare element name selects direct children only, so AssociatedGeometry elements
            // nested deeper are not collected. Example: faceIds {5} and children (FaceID=5,
            // DataID=2) and (FaceID=7) leave faceIds as {5, 7} and dataIds as {2}.
            XmlNodeList assccGeome = m_featDataNode.SelectNodes("AssociatedGeometry");
            for (int i = 0; i < assccGeome.Count; ++i)
            {
                // FaceID and DataID are checked independently, so an element carrying only one of
                // them still contributes that one.
                if (assccGeome[i].Attributes["FaceID"] != null)
                {
                    int faceId = Convert.ToInt32(assccGeome[i].Attributes["FaceID"].Value);
                    // List.Contains is a linear scan, so the duplicate check costs more as the
                    // caller's lists grow across many features.
                    if (!faceIds.Contains(faceId))
                    {
                        faceIds.Add(faceId);
                    }

                }
                if (assccGeome[i].Attributes["DataID"] != null)
                {
                    int dataId = Convert.ToInt32(assccGeome[i].Attributes["DataID"].Value);
                    if (!dataIds.Contains(dataId))
                    {
                        dataIds.Add(dataId);
                    }
                }
            }
        }

        /// <summary>
        /// Thread faces come from SupportFace, or from ThreadSurface only when there is no
        /// SupportFace element. The two sources are never combined.
        /// </summary>
        public void GetThreadFeatureBodyAndFaceIDs(ref List<int> faceIds, ref List<int> bodyIds)
        {
            // The fallback depends only on whether SupportFace elements exist. SupportFace
            // elements that carry neither FaceID nor DataID still block ThreadSurface and leave
            // both lists unchanged.
            XmlNodeList threadRefEntity = m_featDataNode.SelectNodes("SupportFace");
            if (threadRefEntity == null || threadRefEntity.Count == 0)
                threadRefEntity = m_featDataNode.SelectNodes("ThreadSurface");
            
            // Each element is handled as in GetFaceAndBodyIDs: each attribute is optional on its
            // own, parsed with Convert.ToInt32, and added only when it is not yet in the list.
            for (int i = 0; i < threadRefEntity.Count; ++i)
            {
                if (threadRefEntity[i].Attributes["FaceID"] != null)
                {
                    int faceId = Convert.ToInt32(threadRefEntity[i].Attributes["FaceID"].Value);
                    if (!faceIds.Contains(faceId))
                    {
                        faceIds.Add(faceId);
                    }

                }
                if (threadRefEntity[i].Attributes["DataID"] != null)
                {
                    int bodyId = Convert.ToInt32(threadRefEntity[i].Attributes["DataID"].Value);
                    if (!bodyIds.Contains(bodyId))
                    {
                        bodyIds.Add(bodyId);
                    }
                }
            }
        }

        /// <summary>
        /// Only DataID is read here. StartEntity is used first, and BottomLimit only when no
        /// StartEntity element exists.
        /// </summary>
        public void GetThreadFeatureRefEntity(ref List<int> bodyIds)
        {
            // As with SupportFace above, StartEntity elements without a DataID still suppress the
            // BottomLimit fallback, so bodyIds stays as it was.
            XmlNodeList threadRefEntity = m_featDataNode.SelectNodes("StartEntity");
            if (threadRefEntity == null || threadRefEntity.Count == 0)
                threadRefEntity = m_featDataNode.SelectNodes("BottomLimit");

            for (int i = 0; i < threadRefEntity.Count; ++i)
            {
                // Any FaceID attributes on these elements are ignored; only data ids are gathered.
                if (threadRefEntity[i].Attributes["DataID"] != null)
                {
                    int bodyId = Convert.ToInt32(threadRefEntity[i].Attributes["DataID"].Value);
                    if (!bodyIds.Contains(bodyId))
                    {
                        bodyIds.Add(bodyId);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the stored node itself, so edits made through it are seen by every later getter
        /// on this object.
        /// </summary>
        public XmlNode GetFeatureDataNode()
        {
            return m_featDataNode;
        }

        /// <summary>
        /// When the same "Name" property appears more than once, the last one wins here, unlike
        /// GetPropertiesAsList, where the first one wins. A Name property without a Value attribute
        /// throws.
        /// </summary>
        internal string GetFeatureName()
        {
            // Starts empty so that a node with no usable Name property falls through to the type
            // label below.
            string name = String.Empty;
            if (m_featDataNode != null)
            {
                XmlNodeList propNodes = m_featDataNode.SelectNodes("Property");
                if (propNodes != null && propNodes.Count > 0)
                {
                    for (int ind = 0; ind < propNodes.Count; ind++)
                    {
                        XmlNode node = propNodes[ind];
                        // A Property without a Name attribute is skipped here, the same as in
                        // GetPropertiesAsList.
                        if (node.Attributes["Name"] != null)
                        {
                            // The match is exact and case-sensitive, so a property whose Name is
                            // "name" is not taken as the feature name.
                            if (node.Attributes["Name"].Value == "Name")
                            {
                                name = node.Attributes["Value"].Value;
                            }
                        }
                    }
                }
            }
            // A feature with no name falls back to a generic label for its type, so the tree
            // caption is never empty.
            if (String.IsNullOrEmpty(name))
            {
                // GetFeatureType re-parses all properties, and ToLower makes the match
                // case-insensitive. "HOLE" gives "Hole", while an empty or unlisted type gives
                // "Feature".
                switch (GetFeatureType().ToLower())
                {
                    case "slot":
                        name = "Slot";
                        break;
                    case "pocket":
                        name = "Pocket";
                        break;
                    case "pattern":
                        name = "Pattern";
                        break;
                    case "hole":
                        name = "Hole";
                        break;
                    case "thread":
                        name = "Thread";
                        break;
                    default:
                        name = "Feature";
                        break;
                }
            }
            return name;
        }
        /// <summary>
        /// Builds a fresh Name-to-Value table on each call, sorted by key. For a duplicated name
        /// only the first value is kept. A Property element that has Name but no Value throws a
        /// NullReferenceException.
        /// </summary>
        public SortedList GetPropertiesAsList()
        {
            // A new table is built on every call, so callers may change it freely. Each typed
            // getter below calls this and parses every Property again, so code needing several
            // values can call it once and read the table.
            SortedList propertyTable = new SortedList();
            XmlNodeList featPropertyNodeList = m_featDataNode.SelectNodes("Property");
            for (int i = 0; i < featPropertyNodeList.Count; ++i)
            {
                XmlAttributeCollection atttributes = featPropertyNodeList[i].Attributes;
                // Properties without a Name attribute are dropped without notice.
                if (atttributes != null && atttributes["Name"] != null)
                {

                    string key = atttributes["Name"].Value;
                    string value = atttributes["Value"].Value;
                    // SortedList.Add throws ArgumentException on a key it already holds; this
                    // check avoids that and keeps the first value for a repeated name.
                    if (!propertyTable.ContainsKey(key))
                    {

                        propertyTable.Add(key, value);
                    }
                }

            }
            return propertyTable;
        }

        public string GetFeatureType()
        {
            // Stays empty when the key is absent. GetFeatureName then falls to "Feature", and
            // GetReferenceEntityXmlNodes matches no table and returns an empty list.
            string type = String.Empty;
            SortedList propertiesList = GetPropertiesAsList();
            // SortedList.Contains is a key lookup and is case-sensitive, so the XML must use
            // exactly "Feature Type".
            if (propertiesList.Contains("Feature Type"))
            {
                type = (String)propertiesList["Feature Type"];
            }
            return type;
        }

        public string GetHoleType()
        {
            // Like the pocket and slot getters, this returns the stored text unchanged, with no
            // case folding, or an empty string when the key is absent. Callers comparing the
            // result must match the stored spelling.
            string type = String.Empty;
            SortedList propertiesList = GetPropertiesAsList();
            if (propertiesList.Contains("Hole Type"))
            {
                type = (String)propertiesList["Hole Type"];
            }
            return type;
        }

        public string GetPocketType()
        {
            string type = String.Empty;
            SortedList propertiesList = GetPropertiesAsList();
            if (propertiesList.Contains("Pocket Type"))
            {
                type = (String)propertiesList["Pocket Type"];
            }
            return type;
        }

        public string GetSlotType()
        {
            string type = String.Empty;
            SortedList propertiesList = GetPropertiesAsList();
            if (propertiesList.Contains("Slot Type"))
            {
                type = (String)propertiesList["Slot Type"];
            }
            return type;
        }

        public bool IsPhysicalthread()
        {
            bool isphysThread = false;
            SortedList propertiesList = GetPropertiesAsList();
            if (propertiesList.Contains("Physical Thread"))
            {
                // This comparison is case-sensitive, so "True" counts as false.
                if (((String)propertiesList["Physical Thread"]) == "true")
                    isphysThread = true;
            }
            return isphysThread;
        }

        internal double GetHolediameter()
        {
            // Invariant culture fixes the decimal point: "12.5" gives 12.5 on any machine, while
            // "12,5" throws FormatException. An absent key gives 0.0, which a caller cannot tell
            // apart from a stored zero.
            double dia = 0.0;
            SortedList propertiesList = GetPropertiesAsList();
            if (propertiesList.Contains("Hole Diameter"))
            {
                dia = Convert.ToDouble((String)propertiesList["Hole Diameter"], CultureInfo.InvariantCulture);
            }
            return dia;
        }

        internal double GetHoledepth()
        {
            // Parsed like GetHolediameter, so an absent depth is also 0.0.
            double depth = 0.0;
            SortedList propertiesList = GetPropertiesAsList();
            if (propertiesList.Contains("Hole Depth"))
            {
                depth = Convert.ToDouble((String)propertiesList["Hole Depth"], CultureInfo.InvariantCulture);
            }
            return depth;
        }

        internal double[] GetHoleCenter()
        {
            // Missing components stay 0 because a new double array starts zeroed: "1 2" gives {1,
            // 2, 0}. Four or more tokens overrun the array and throw IndexOutOfRangeException, and
            // doubled spaces produce empty tokens that throw FormatException.
            double[] center = new double[3];
            SortedList propertiesList = GetPropertiesAsList();
            if (propertiesList.Contains("Hole Position"))
            {
                string position = propertiesList["Hole Position"].ToString();
                if (!String.IsNullOrEmpty(position))
                {
                    string[] tokens = position.Split(' ');
                    for (int i = 0; i < tokens.Length; i++)
                    {
                        center[i] = Convert.ToDouble(tokens[i], CultureInfo.InvariantCulture);
                    }
                }
            }
            return center;
        }

        /// <summary>
        /// Parsed the same way as GetHoleCenter. An absent direction returns the zero vector, not
        /// null.
        /// </summary>
        internal double[] GetHoleDirection()
        {
            double[] dir = new double[3];
            SortedList propertiesList = GetPropertiesAsList();
            if (propertiesList.Contains("Hole Direction"))
            {
                string direction = propertiesList["Hole Direction"].ToString();
                if (!String.IsNullOrEmpty(direction))
                {
                    string[] tokens = direction.Split(' ');
                    for (int i = 0; i < tokens.Length; i++)
                    {
                        dir[i] = Convert.ToDouble(tokens[i], CultureInfo.InvariantCulture);
                    }
                }
            }
            return dir;
        }

        /// <summary>
        /// Never returns null, which is why GetPlaneMatrix's null check does not catch a missing
        /// plane origin. An absent origin becomes the model origin.
        /// </summary>
        internal double[] GetPlaneOrigin()
        {
            double[] origin = new double[3]; ;
            SortedList propertiesList = GetPropertiesAsList();
            if (propertiesList.Contains("Sketch Plane Origin"))
            {
                string position = propertiesList["Sketch Plane Origin"].ToString();
                if (!String.IsNullOrEmpty(position))
                {
                    string[] tokens = position.Split(' ');
                    for (int i = 0; i < tokens.Length; i++)
                    {
                        origin[i] = Convert.ToDouble(tokens[i], CultureInfo.InvariantCulture);
                    }
                }
            }
            return origin;
        }


        /// <summary>
        /// A missing axis returns {0,0,0}, which GetPlaneMatrix detects as a zero vector and then
        /// uses the identity matrix.
        /// </summary>
        internal double[] GetPlaneXAxis()
        {
            double[] xaxis = new double[3];
            SortedList propertiesList = GetPropertiesAsList();
            if (propertiesList.Contains("Sketch Plane X-Axis"))
            {
                string direction = propertiesList["Sketch Plane X-Axis"].ToString();
                if (!String.IsNullOrEmpty(direction))
                {
                    string[] tokens = direction.Split(' ');
                    for (int i = 0; i < tokens.Length; i++)
                    {
                        xaxis[i] = Convert.ToDouble(tokens[i], CultureInfo.InvariantCulture);
                    }
                }
            }
            return xaxis;
        }

        internal double[] GetPlaneYAxis()
        {
            // An absent Y axis is {0, 0, 0}. Nothing here checks that the axis is of unit length
            // or perpendicular to the X axis.
            double[] yaxis = new double[3];
            SortedList propertiesList = GetPropertiesAsList();
            if (propertiesList.Contains("Sketch Plane Y-Axis"))
            {
                string direction = propertiesList["Sketch Plane Y-Axis"].ToString();
                if (!String.IsNullOrEmpty(direction))
                {
                    string[] tokens = direction.Split(' ');
                    for (int i = 0; i < tokens.Length; i++)
                    {
                        yaxis[i] = Convert.ToDouble(tokens[i], CultureInfo.InvariantCulture);
                    }
                }
            }
            return yaxis;
        }

        /// <summary>
        /// Returns the first matching child element for each reference name of the feature's type,
        /// in the order of the table above. An unknown type gives an empty list.
        /// </summary>
        internal List<XmlNode> GetReferenceEntityXmlNodes()
        {

            // Read once. Each test below lowers it again, so the type match is case-insensitive.
            string featureType = GetFeatureType();

            // The list is returned even when nothing matches, so the result is never null.
            List<XmlNode> refEntities = new List<XmlNode>();
            // These are separate if statements rather than else-if, but a type can match only one
            // of them, so each feature is searched with one table.
            if (featureType.ToLower() == "hole")
            {
                foreach (string refstring in HolefeatureRefEntStrings)
                {
                    // SelectSingleNode takes only the first child with that name. Repeated
                    // reference elements beyond the first are not returned, unlike in the
                    // SelectNodes loops of the id methods.
                    XmlNode referenceEntity = m_featDataNode.SelectSingleNode(refstring);
                    if (referenceEntity != null)
                    {
                        // The node itself is added, not a copy, so a caller that edits it changes
                        // the feature's XML.
                        refEntities.Add(referenceEntity);

                    }
                }
            }
            if (featureType.ToLower() == "pocket")
            {
                foreach (string refstring in PocketfeatureRefEntStrings)
                {
                    XmlNode referenceEntity = m_featDataNode.SelectSingleNode(refstring);
                    if (referenceEntity != null)
                    {
                        refEntities.Add(referenceEntity);

                    }
                }
            }
            // A slot returns Profile first and PlacementEntities last, following the slot table's
            // order rather than the pocket table's.
            if (featureType.ToLower() == "slot")
            {
                foreach (string refstring in SlotfeatureRefEntStrings)
                {
                    XmlNode referenceEntity = m_featDataNode.SelectSingleNode(refstring);
                    if (referenceEntity != null)
                    {
                        refEntities.Add(referenceEntity);

                    }
                }
            }
            if (featureType.ToLower() == "pattern")
            {
                foreach (string refstring in PatternfeatureRefEntStrings)
                {
                    XmlNode referenceEntity = m_featDataNode.SelectSingleNode(refstring);
                    if (referenceEntity != null)
                    {
                        refEntities.Add(referenceEntity);

                    }
                }
            }
            if (featureType.ToLower() == "thread")
            {
                foreach (string refstring in ThreadfeatureRefEntStrings)
                {
                    XmlNode referenceEntity = m_featDataNode.SelectSingleNode(refstring);
                    if (referenceEntity != null)
                    {
                        refEntities.Add(referenceEntity);

                    }
                }
            }
            return refEntities;
        }

    }

    /// <summary>
    /// Plain data holder with public fields. Each vector is a fresh three-element array per
    /// instance, so instances share no arrays unless a caller assigns one.
    /// </summary>
    public class SimpleHole
    {
        public double Diameter;
        public double Depth;
        public double[] Direction = new double[3];
        public double[] Center = new double[3];
        public double[] SkPlane_Origin = new double[3];
        public double[] SkPlane_XAxis = new double[3];
        public double[] SkPlane_YAxis = new double[3];

        /// <summary>
        /// Builds a hole parameter set from a property table such as GetPropertiesAsList returns.
        /// Missing keys leave fields at 0 or at zero vectors.
        /// </summary>
        public static SimpleHole GetSimpleHoleParameters(System.Collections.SortedList propertyTable)
        {
            // Only the base fields are filled, so counterbore, countersunk or other extra keys in
            // the table are ignored here; the derived factories read those.
            SimpleHole holeObj = new SimpleHole();
            GetBasicHoleParameters(holeObj, propertyTable);

            return holeObj;
        }

        /// <summary>
        /// Shared by every hole type so that the base fields are filled the same way. Vector values
        /// follow the same three-token limit as the getters above.
        /// </summary>
        protected static void GetBasicHoleParameters(SimpleHole holeObj, System.Collections.SortedList propertyTable)
        {
            if (propertyTable.Contains("Hole Diameter"))
            {
                // The table value is converted directly, so it must be a numeric string.
                holeObj.Diameter = Convert.ToDouble(propertyTable["Hole Diameter"], CultureInfo.InvariantCulture);
            }
            if (propertyTable.Contains("Hole Depth"))
            {
                holeObj.Depth = Convert.ToDouble(propertyTable["Hole Depth"], CultureInfo.InvariantCulture);
            }

            // Split on single spaces and written by index into the preallocated array: "0 0 -1"
            // gives {0, 0, -1}. More than three tokens throws IndexOutOfRangeException, and fewer
            // leave trailing zeros.
            if (propertyTable.Contains("Hole Direction"))
            {

                String[] holeDir = propertyTable["Hole Direction"].ToString().Split(' ');
                for (int i = 0; i < holeDir.Length; ++i)
                {
                    holeObj.Direction[i] = Convert.ToDouble(holeDir[i], CultureInfo.InvariantCulture);
                }
            }

            if (propertyTable.Contains("Hole Position"))
            {

                String[] holecenter = propertyTable["Hole Position"].ToString().Split(' ');
                for (int i = 0; i < holecenter.Length; ++i)
                {
                    holeObj.Center[i] = Convert.ToDouble(holecenter[i], CultureInfo.InvariantCulture);
                }
            }

            // The sketch plane origin and axes are stored as given. Nothing here normalises the
            // axes or checks that they were present.
            if (propertyTable.Contains("Sketch Plane Origin"))
            {

                String[] skPlaneOrigin = propertyTable["Sketch Plane Origin"].ToString().Split(' ');
                for (int i = 0; i < skPlaneOrigin.Length; ++i)
                {
                    holeObj.SkPlane_Origin[i] = Convert.ToDouble(skPlaneOrigin[i], CultureInfo.InvariantCulture);
                }
            }

            if (propertyTable.Contains("Sketch Plane X-Axis"))
            {

                String[] skPlaneXAxis = propertyTable["Sketch Plane X-Axis"].ToString().Split(' ');
                for (int i = 0; i < skPlaneXAxis.Length; ++i)
                {
                    holeObj.SkPlane_XAxis[i] = Convert.ToDouble(skPlaneXAxis[i], CultureInfo.InvariantCulture);
                }
            }
            if (propertyTable.Contains("Sketch Plane Y-Axis"))
            {

                String[] skPlaneYAxis = propertyTable["Sketch Plane Y-Axis"].ToString().Split(' ');
                for (int i = 0; i < skPlaneYAxis.Length; ++i)
                {
                    holeObj.SkPlane_YAxis[i] = Convert.ToDouble(skPlaneYAxis[i], CultureInfo.InvariantCulture);
                }
            }
        }
    }

    /// <summary>
    /// Adds counterbore size to the base hole fields; both values stay 0 when their keys are
    /// absent.
    /// </summary>
    public class CounterBoreHole : SimpleHole
    {
        public double CBore_Diameter;
        public double CBore_Depth;

        public static CounterBoreHole GetCBoreHoleParameters(System.Collections.SortedList propertyTable)
        {
            CounterBoreHole holeObj = new CounterBoreHole();
            // Base fields are filled first, then the counterbore keys. The two sets use different
            // keys and fields, so the order does not change the result.
            GetBasicHoleParameters(holeObj, propertyTable);

            if (propertyTable.Contains("Counterbore Diameter"))
            {
                holeObj.CBore_Diameter = Convert.ToDouble(propertyTable["Counterbore Diameter"], CultureInfo.InvariantCulture);
            }
            if (propertyTable.Contains("Counterbore Depth"))
            {
                holeObj.CBore_Depth = Convert.ToDouble(propertyTable["Counterbore Depth"], CultureInfo.InvariantCulture);
            }
            return holeObj;
        }
    }

    /// <summary>
    /// Countersunk depth, angle and diameter come from three separate keys; each is optional and
    /// defaults to 0.
    /// </summary>
    public class CounterSunkHole : SimpleHole
    {
        public double CSunk_Depth;
        public double CSunk_Angle;
        public double CSunk_Diamter;

        public static CounterSunkHole GetCSunkHoleParameters(System.Collections.SortedList propertyTable)
        {
            CounterSunkHole holeObj = new CounterSunkHole();
            GetBasicHoleParameters(holeObj, propertyTable);

            if (propertyTable.Contains("Countersunk Depth"))
            {
                holeObj.CSunk_Depth = Convert.ToDouble(propertyTable["Countersunk Depth"], CultureInfo.InvariantCulture);
            }
            if (propertyTable.Contains("Countersunk Angle"))
            {
                holeObj.CSunk_Angle = Convert.ToDouble(propertyTable["Countersunk Angle"], CultureInfo.InvariantCulture);
            }
            if (propertyTable.Contains("Countersunk Diameter"))
            {
                holeObj.CSunk_Diamter = Convert.ToDouble(propertyTable["Countersunk Diameter"], CultureInfo.InvariantCulture);
            }
            return holeObj;
        }
    }

    public class TaperedHole : SimpleHole
    {
        /// <summary>
        /// Starts empty rather than null, so it can be read without a null check when Anchor Type
        /// is absent.
        /// </summary>
        public String AnchorType = String.Empty;
        public double Taper_Angle;


        public static TaperedHole GetTaperedHoleParameters(System.Collections.SortedList propertyTable)
        {
            TaperedHole holeObj = new TaperedHole();
            GetBasicHoleParameters(holeObj, propertyTable);
            if (propertyTable.Contains("Anchor Type"))
            {
                // Kept as text through ToString, with no parsing and no check against known anchor
                // kinds.
                holeObj.AnchorType = propertyTable["Anchor Type"].ToString();
            }
            if (propertyTable.Contains("Taper Angle"))
            {
                holeObj.Taper_Angle = Convert.ToDouble(propertyTable["Taper Angle"], CultureInfo.InvariantCulture);
            }
            return holeObj;
        }
    }

    /// <summary>
    /// Built like the other hole types: base fields first, then three optional counterdrill keys,
    /// each defaulting to 0.
    /// </summary>
    public class CounterDrillHole : SimpleHole
    {
        public double CDrill_Diameter;
        public double CDrill_Depth;
        public double CDrill_Angle;

        public static CounterDrillHole GetCDrillHoleParameters(System.Collections.SortedList propertyTable)
        {
            CounterDrillHole holeObj = new CounterDrillHole();
            GetBasicHoleParameters(holeObj, propertyTable);

            if (propertyTable.Contains("Counterdrill Depth"))
            {
                holeObj.CDrill_Depth = Convert.ToDouble(propertyTable["Counterdrill Depth"], CultureInfo.InvariantCulture);
            }
            if (propertyTable.Contains("Counterdrill Diameter"))
            {
                holeObj.CDrill_Diameter = Convert.ToDouble(propertyTable["Counterdrill Diameter"], CultureInfo.InvariantCulture);
            }
            if (propertyTable.Contains("Counterdrill Angle"))
            {
                holeObj.CDrill_Angle = Convert.ToDouble(propertyTable["Counterdrill Angle"], CultureInfo.InvariantCulture);
            }
            return holeObj;
        }
    }

    /// <summary>
    /// Slot counterpart of SimpleHole: public fields filled by static factories from a property
    /// table, with vectors preallocated to three zeros.
    /// </summary>
    public class SimpleSlot
    {
        public double Length;
        public double Width;
        public double Depth;
        public double slotAngle;
        public double slotDiameter;
        public double[] HorizontalRefDirection = new double[3];
        public double[] VerticalRefDirection = new double[3];
        public double[] Center = new double[3];

        public static SimpleSlot GetSlotParameters(System.Collections.SortedList propertyTable)
        {
            // Only base slot fields are filled, so T-slot keys in the table are ignored here.
            SimpleSlot slotObj = new SimpleSlot();
            GetBasicSlotParameters(slotObj, propertyTable);

            return slotObj;
        }

        /// <summary>
        /// Shared fill for every slot type. Missing keys leave fields at 0 or at zero vectors.
        /// </summary>
        protected static void GetBasicSlotParameters(SimpleSlot slotObj, System.Collections.SortedList propertyTable)
        {
            if (propertyTable.Contains("Slot Length"))
            {
                slotObj.Length = Convert.ToDouble(propertyTable["Slot Length"], CultureInfo.InvariantCulture);
            }
            if (propertyTable.Contains("Slot Depth"))
            {
                slotObj.Depth = Convert.ToDouble(propertyTable["Slot Depth"], CultureInfo.InvariantCulture);
            }
            // A round slot that has no "Slot Width" takes its width from its diameter, and the
            // diameter is still stored separately below as slotDiameter.
            if (propertyTable.Contains("Slot Width"))
            {
                // Slot Width "10" with Slot Diameter "8" gives Width 10 and slotDiameter 8. With
                // only Slot Diameter "8", both become 8.
                slotObj.Width = Convert.ToDouble(propertyTable["Slot Width"], CultureInfo.InvariantCulture);
            }
            else if (propertyTable.Contains("Slot Diameter"))
            {
                slotObj.Width = Convert.ToDouble(propertyTable["Slot Diameter"], CultureInfo.InvariantCulture);
            }
            if (propertyTable.Contains("Slot Position"))
            {
                // Vectors follow the same three-token rule: "5 0 2" fills Center as {5, 0, 2}, and
                // a fourth token throws IndexOutOfRangeException.
                String[] sltPos = propertyTable["Slot Position"].ToString().Split(' ');
                for (int i = 0; i < sltPos.Length; ++i)
                {
                    slotObj.Center[i] = Convert.ToDouble(sltPos[i], CultureInfo.InvariantCulture);
                }
            }

            if (propertyTable.Contains("Horizontal Reference Direction"))
            {
                String[] horDirn = propertyTable["Horizontal Reference Direction"].ToString().Split(' ');
                for (int i = 0; i < horDirn.Length; ++i)
                {
                    slotObj.HorizontalRefDirection[i] = Convert.ToDouble(horDirn[i], CultureInfo.InvariantCulture);
                }
            }

            // VerticalRefDirection is filled from the "Depth Direction" property, not from a
            // property named after vertical.
            if (propertyTable.Contains("Depth Direction"))
            {
                String[] vertDirn = propertyTable["Depth Direction"].ToString().Split(' ');
                for (int i = 0; i < vertDirn.Length; ++i)
                {
                    slotObj.VerticalRefDirection[i] = Convert.ToDouble(vertDirn[i], CultureInfo.InvariantCulture);
                }
            }
            // slotAngle is filled only from "Slot Dovetail Angle"; no other angle key is read, so
            // it stays 0 for other slots.
            if (propertyTable.Contains("Slot Dovetail Angle"))
            {
                slotObj.slotAngle = Convert.ToDouble(propertyTable["Slot Dovetail Angle"], CultureInfo.InvariantCulture);
            }
            if (propertyTable.Contains("Slot Diameter"))
            {
                slotObj.slotDiameter = Convert.ToDouble(propertyTable["Slot Diameter"], CultureInfo.InvariantCulture);
            }
        }
    }

    /// <summary>
    /// Adds top and bottom widths and depths to the base slot fields; each defaults to 0 when its
    /// key is absent.
    /// </summary>
    public class TSlot : SimpleSlot
    {
        public double tSlotTopWidth;
        public double tSlotBottomWidth;
        public double tSlotTopDepth;
        public double tSlotBottomDepth;

        public static TSlot GetTSlotParameters(System.Collections.SortedList propertyTable)
        {
            TSlot holeObj = new TSlot();
            // Base Width and Depth are not derived from the T-slot widths or depths, so a table
            // holding only TSlot keys leaves Width and Depth at 0.
            GetBasicSlotParameters(holeObj, propertyTable);

            if (propertyTable.Contains("TSlot Top Width"))
            {
                holeObj.tSlotTopWidth = Convert.ToDouble(propertyTable["TSlot Top Width"], CultureInfo.InvariantCulture);
            }
            if (propertyTable.Contains("TSlot Bottom Width"))
            {
                holeObj.tSlotBottomWidth = Convert.ToDouble(propertyTable["TSlot Bottom Width"], CultureInfo.InvariantCulture);
            }
            if (propertyTable.Contains("TSlot Top Depth"))
            {
                holeObj.tSlotTopDepth = Convert.ToDouble(propertyTable["TSlot Top Depth"], CultureInfo.InvariantCulture);
            }

            if (propertyTable.Contains("TSlot Bottom Depth"))
            {
                holeObj.tSlotBottomDepth = Convert.ToDouble(propertyTable["TSlot Bottom Depth"], CultureInfo.InvariantCulture);
            }
            return holeObj;
        }
    }
}
