using System.Xml;
using System.Text;
using DRARINIX.EnSuiteUIUtility;
using System;
using System.Globalization;
namespace DRARINIX.MelveTor
{
    /// <summary>
    /// This is the Ancestor of all the ES3D saveable data objects. All the ES3D dataobjects will provide the
    /// functionality for either building a the data and meta data objects from the ES3D file. And they will provide functionality to 
    /// build the ES3D file from the dataobjects data and metadata objects.
    /// </summary>
    public class DRARINIXDataObjects : DRARINIXItemObjects
    {       
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="DRARINIXDataObjects"/> class.
        /// </summary>
        public DRARINIXDataObjects() 
            : base()
        {
            // New objects start at the current major format version, and SetES3DMajorFormatVersion
            // can replace it after loading.
            m_ES3DFormatVersion = GeneralUtility.m_MajorFormatVersion.ToString(); 
        }
        #endregion//Constructor 
        #region Protected Methods
                       
         /// <summary>
         /// esDataType and esDataSubType are created with empty values, and the callers fill them.
         /// The metadata node and its empty external child are attached before the bounding box
         /// element, so the box follows them in document order.
         /// </summary>
         public virtual XmlNode CreateESDataNode(XmlDocument detailinfoDoc, int nextvalue)
         {
             m_esDataNode = detailinfoDoc.CreateNode(XmlNodeType.Element, "esData", null);
             XmlAttribute attrEsId = detailinfoDoc.CreateAttribute("esId");
             attrEsId.Value = nextvalue.ToString();
             m_esDataNode.Attributes.Append(attrEsId);

             XmlAttribute attrEsDataType = detailinfoDoc.CreateAttribute("esDataType");
             m_esDataNode.Attributes.Append(attrEsDataType);

             XmlAttribute attrEsDataSubType = detailinfoDoc.CreateAttribute("esDataSubType");
             m_esDataNode.Attributes.Append(attrEsDataSubType);
                 
             XmlAttribute attrFolderName = detailinfoDoc.CreateAttribute("FolderName");
             attrFolderName.Value = GetFolderName();
             m_esDataNode.Attributes.Append(attrFolderName);
                                       
             m_esMetadataNode = detailinfoDoc.CreateNode(XmlNodeType.Element, "esMetaData", null);
             
             XmlNode esExternalNode = detailinfoDoc.CreateNode(XmlNodeType.Element, "esExternalMetaNode", null);
             m_esMetadataNode.AppendChild(esExternalNode);

             m_esDataNode.AppendChild(m_esMetadataNode);

             //BoundingBox
             CreateLocalBoundingBoxNode();

             return m_esDataNode;
         }

         public string GetFolderName()
         {
             // Only the first tree node's original parent decides the folder, and anything other
             // than a FolderItemNode gives an empty string.
             if ((TreeNodes != null) && (TreeNodes.Count > 0) && ((TreeNodes[0] as DRARINIXTreeNode).OriginalParent is FolderItemNode))
             {
                 return ((TreeNodes[0] as DRARINIXTreeNode).OriginalParent as FolderItemNode).GetFolderID();
             }
             return string.Empty;
         }

        public void GetEsDataXMLNode(ref XmlNode esdatanode)
        {
            esdatanode = m_esDataNode;
              
        }

        public string GetEsId()
        {
            string EsId = "";
            if (m_esDataNode != null)
            {
                XmlAttributeCollection attributes = m_esDataNode.Attributes;
                if (attributes != null && attributes["esId"] != null)
                {
                    EsId = attributes["esId"].Value;
                }
            }
            return EsId;
        }

        public virtual void SetEsDataXMLNode(XmlNode esdatanode)
        {
            m_esDataNode = esdatanode;
            // The metadata node becomes null if the given node has no esMetaData child, and later
            // property writes would then fail.
            m_esMetadataNode = m_esDataNode.SelectSingleNode("esMetaData");
        }

        public string GetES3DMajorFormatVersion()
        {
            return m_ES3DFormatVersion;
        }
        public void SetES3DMajorFormatVersion(string es3dVersion)
        {
            m_ES3DFormatVersion = es3dVersion;
        }
         #endregion//Protected Methods
        
        #region Private methods
        /// <summary>
        /// This function will clear the constructed tree
        /// </summary>
        protected override void ClearData()
        {
            base.ClearData();
            m_esDataNode = null;
            return;
        }
       #endregion//Private methods
        #region Public methods
        public virtual bool Save(string FolderPath, ref int Id)
        {
            return false;
        }

        public Box3D GetLocalBoundingBox()
        {
            Box3D bbox = new Box3D();

              // m_esDataNode must be set before this is called.
              XmlNode esbbnode = m_esDataNode.SelectSingleNode("esLocalBoundingBox");
              if (esbbnode != null)
              {
                  string strBBox = esbbnode.InnerText;
                  // An element that exists but is empty returns a default Box3D, whereas a missing
                  // element returns an initialized one.
                  if (string.IsNullOrEmpty(strBBox) == false)
                  {
                      // Expects six values in the order xmin xmax ymin ymax zmin zmax, parsed with
                      // the invariant culture, falling back to the current culture for older files.
                      string[] strCoords = strBBox.Split(new char[]{' '});
                      bbox.xmin = XMLUtil.ParseCoordinate(strCoords[0]);
                      bbox.xmax = XMLUtil.ParseCoordinate(strCoords[1]);
                      bbox.ymin = XMLUtil.ParseCoordinate(strCoords[2]);
                      bbox.ymax = XMLUtil.ParseCoordinate(strCoords[3]);
                      bbox.zmin = XMLUtil.ParseCoordinate(strCoords[4]);
                      bbox.zmax = XMLUtil.ParseCoordinate(strCoords[5]);
                  }            
              }
              else
              {
                  bbox.Initialize();
              }

            return bbox;
        }

        public void SetLocalBoundingBox(Box3D bbox)
        {
            XmlNode esbbnode = m_esDataNode.SelectSingleNode("esLocalBoundingBox");

            if(esbbnode == null)
            {
                esbbnode = CreateLocalBoundingBoxNode();                
            }

            StringBuilder s = new StringBuilder();
            // Doubles are appended using the invariant culture, so the text reads the same
            // under any culture.
            s.Append(bbox.xmin.ToString(CultureInfo.InvariantCulture));
            s.Append(' ');
            s.Append(bbox.xmax.ToString(CultureInfo.InvariantCulture));
            s.Append(' ');
            s.Append(bbox.ymin.ToString(CultureInfo.InvariantCulture));
            s.Append(' ');
            s.Append(bbox.ymax.ToString(CultureInfo.InvariantCulture));
            s.Append(' ');
            s.Append(bbox.zmin.ToString(CultureInfo.InvariantCulture));
            s.Append(' ');
            s.Append(bbox.zmax.ToString(CultureInfo.InvariantCulture));

            esbbnode.InnerText = s.ToString();
        }

        private XmlNode CreateLocalBoundingBoxNode()
        {
            // The element is appended after existing children, so a box created here lands after
            // esMetaData.
            XmlNode esbb = m_esDataNode.OwnerDocument.CreateNode(XmlNodeType.Element, "esLocalBoundingBox", "");
            m_esDataNode.AppendChild(esbb);
            return esbb;
        }

        #endregion//Public methods
        #region Members
        /// <summary>
        /// It holds the es data node.
        /// </summary>
        protected XmlNode m_esDataNode;

        //holds the 3D file format version
        private string m_ES3DFormatVersion;
        #endregion//Members
    }
}
