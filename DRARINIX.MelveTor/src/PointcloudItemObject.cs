/*
 * Stores a point cloud's points and one unique id per point in two parallel lists, and links that
 * data to the detail XML, an .xyz file and GL buffers. SetPointCloudData appends to both lists at
 * once, so position i in each list describes the same point; GetEntityData relies on this to turn
 * an id back into a point. Save writes the points as comma-separated lines in the format
 * ReadPointCloudFile reads, and the XML names the same NODENAME.xyz file. DRARINIX_CLDPointData
 * wraps one point for the pick list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.LorlaLio;

namespace DRARINIX.MelveTor
{
    public class DRARINIX_CLDPointData : IPickDataObject
    {
        public UnifiedInterop.PICKDATATYPE DATAOBJTYPE
        {
            get
            {
                return UnifiedInterop.PICKDATATYPE.CLOUD_POINT;
            }
        }


        /// <summary>
        /// The point's coordinates as stored in the object.
        /// </summary>
        public Point_Coordinate Pnt;
    }

    /*! \class PointcloudItemObject
     *  \brief This is Data object that holds data related to pointcloud node.
     */
    public class PointcloudItemObject : DRARINIXDataObjects, INodeDataObject, IDataObject
    {
        /// <summary>
        /// Points are kept in insertion order, and PointIDs holds their ids at the same positions.
        /// </summary>
        private List<Point_Coordinate> m_PointList;
        private List<int> PointIDs;
        /// <summary>
        /// Constructor to set default values
        /// </summary>
        public PointcloudItemObject()
        {
            m_PointList = new List<Point_Coordinate>();

            ISMODIFIED = false;

            PointIDs = new List<int>();
        }

        /// <summary>
        /// Returns node type
        /// </summary>
        /// <returns></returns>
        public UnifiedInterop.NODETYPE GetNodeType()
        {
            return UnifiedInterop.NODETYPE.POINTCLOUD;
        }

        /// <summary>
        /// returns the point cloud list
        /// </summary>
        /// <returns></returns>
        public List<Point_Coordinate> GetPointCloudData()
        {
            return m_PointList;
        }

        /// <summary>
        /// returns the total point cloud count
        /// </summary>
        /// <param name="Count"></param>
        public void GetPointCloudCount(ref uint Count)
        {
            Count = (uint)m_PointList.Count;
        }
        /// <summary>
        /// returns the point cloud information
        /// </summary>
        /// <param name="index"></param>
        /// <param name="Pnt"></param>
        public void GetPointCloudData(int index, ref Point_Coordinate Pnt)
        {
            // Throws ArgumentOutOfRangeException for an index outside the list.
            Pnt = m_PointList[index];
        }


        /// <summary>
        /// Clones into a new detail-XML node under the parent file. The points are copied as a new
        /// list of value entries, and each copied point gets a new id in the clone's PointIDs.
        /// </summary>
        public DRARINIXDataObjects CloneDataObject(FileItemNode ParentFileNode)
        {
            EsDataObject parentEsObj = ParentFileNode.GetEsDataObject();
            XmlDocument DetailinfoDoc = parentEsObj.GetDetailInfoXMLDocument();

            PointcloudItemObject DRARINIXPointCloudObject = new PointcloudItemObject();

            // The new object's id comes from the parent file object before its XML node is created
            // and attached.
            int nextvalue = Convert.ToInt32(parentEsObj.GetNextID());
            XmlNode DRARINIXPointCloudObjNode = DRARINIXPointCloudObject.CreateESDataNode(DetailinfoDoc, nextvalue);

            parentEsObj.AddesData(DRARINIXPointCloudObjNode);


            // The points are added after the XML node is made, because the node stores only the
            // file name and not the points.
            DRARINIXPointCloudObject.m_PointList.AddRange(this.GetPointCloudData());
            for (int iLoop = 0; iLoop < DRARINIXPointCloudObject.m_PointList.Count; iLoop++)
            {
                // The clone's points get freshly generated ids rather than this object's ids.
                DRARINIXPointCloudObject.PointIDs.Add(UniqueIDGenerator.GetUniqueTag());
            }

            this.CopyMetaDataPropertiesTo((DRARINIXPointCloudObject as DRARINIXDataObjects));

            return DRARINIXPointCloudObject as DRARINIXDataObjects;
        }

        public XmlNode CreateESDataNode(XmlDocument detailinfoDoc, int nextvalue)
        {
            // The base call has to leave m_esDataNode set, since the lines below read its
            // attributes.
            base.CreateESDataNode(detailinfoDoc, nextvalue);

            XmlAttributeCollection attColl = m_esDataNode.Attributes;
            attColl["esDataType"].Value = GetEsDataType().ToString();
            attColl["esDataSubType"].Value = GetEsDataSubtype().ToString();

            XmlNode pointDataNode = detailinfoDoc.CreateNode(XmlNodeType.Element, "esPointDataDetail", null);

            this.CreatePointDataNodeCollection(ref pointDataNode, detailinfoDoc);
            m_esDataNode.AppendChild(pointDataNode);

            return m_esDataNode;
        }
        protected override void UpdateNodeNameinXMLs(string sName)
        {
            if (m_esDataNode == null) return;
            // Keeps the XML file name in step with a renamed node, matching the NODENAME.xyz name
            // that Save writes.
            XmlNode pointCloudNode = m_esDataNode.SelectSingleNode("esPointDataDetail/esPointCloudFileName");
            if (pointCloudNode != null) { pointCloudNode.InnerXml = sName + ".xyz"; }
        }
        private UnifiedInterop.ESDATASUBTYPE GetEsDataSubtype()
        {
            return UnifiedInterop.ESDATASUBTYPE.Not_Defined;
        }

        public UnifiedInterop.ESDATATYPE GetEsDataType()
        {
            return UnifiedInterop.ESDATATYPE.PointCloud;
        }

        private void CreatePointDataNodeCollection(ref XmlNode pointDataNode, XmlDocument detailinfoDoc)
        {
            XmlNode pointDataFileName = detailinfoDoc.CreateNode(XmlNodeType.Element, "esPointCloudFileName", null);
            pointDataFileName.InnerXml = NODENAME + ".xyz";
            pointDataNode.AppendChild(pointDataFileName);
        }

        /// <summary>
        /// Settng the PointCloud data to the PointCloud Object
        /// </summary>
        /// <param name="point"></param>
        public void SetPointCloudData(Point_Coordinate point)
        {
            PointIDs.Add(UniqueIDGenerator.GetUniqueTag());
            m_PointList.Add(point);
        }

        public List<int> POINT_UNIQUE_IDS
        {
            get
            {
                return PointIDs;
            }
        }

        public IPickDataObject GetEntityData(int DataTag)
        {
            DRARINIX_CLDPointData Entitypoint = null;
            // Contains and IndexOf each scan the list, so the lookup cost grows with the point
            // count; an unknown id returns null.
            if (PointIDs.Contains(DataTag))
            {
                Entitypoint = new DRARINIX_CLDPointData();

                int PointIndex = PointIDs.IndexOf(DataTag);
                Entitypoint.Pnt = m_PointList[PointIndex];

                return Entitypoint;

            }
            return Entitypoint;

        }

        public void DeleteNodeObjectData()
        {
            // Both lists become null, so later point access on this object fails; the null checks
            // let this method run twice.
            if (m_PointList != null)
            {
                m_PointList.Clear();
                m_PointList = null;
            }
            if (PointIDs != null)
            {
                PointIDs.Clear();
                PointIDs = null;
            }
            ClearData();
        }


        public bool Save(string FolderPath, ref int Id)
        {
            // An existing file with this name is overwritten.
            StreamWriter writer = new StreamWriter(Path.Combine(FolderPath, this.NODENAME + ".xyz"));
            for (int iLoop = 0; iLoop < m_PointList.Count; iLoop++)
            {               
                // Invariant culture keeps the decimal point a dot, which leaves the comma free to
                // act as the field separator.
                String strDatatowrite = m_PointList[iLoop].x.ToString(CultureInfo.InvariantCulture) + "," + m_PointList[iLoop].y.ToString(CultureInfo.InvariantCulture) + ","
                                    + m_PointList[iLoop].z.ToString(CultureInfo.InvariantCulture);
                writer.WriteLine(strDatatowrite);
            }
            writer.Close();

            // Id is not changed, and true is returned once writing finishes; I/O errors are not
            // caught.
            return true;
        }

        public void CreateNodeBuffers(DRARINIXProgress progress)
        {
            // An object whose buffers are already built keeps them; otherwise a new point cloud GL
            // object is created and filled from this object's points.
            if(GLDataObject != null && GLDataObject.IsBufferCreated)
            {
                return;
            }

            GLDataObject = new CCEGLPointCloudDataObject();
            GLDataObject.ReCreateDataBuffers(this);
        }
    }
}
