/*
 * Stores one reference point as space-separated "x y z" text in a "Location" element under a
 * "ReferencePoint" element of an XML data node. It converts that point to and from file units,
 * rebuilds it under a transform matrix, and turns it into a single colored point vertex for GPU
 * buffers. m_RefPointNode caches the ReferencePoint element and is set by CreateESDataNode or
 * SetEsDataXMLNode, which must run before the location accessors. The unit-scaled accessors and
 * MoveRefPointNode reach the owning file through TreeNodes[0]'s parent, so the object must already
 * sit in the tree. Buffers are built by calling CreateVBO and then CreateVAO, because CreateVAO
 * reads the VBO list.
 */
using DRARINIX.CoreProfileDisplayUtility;
using static DRARINIX.CoreProfileDisplayUtility.CoreProfileUtility;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MathUtil;
using System;
using System.Collections.Generic;
using System.Xml;
using UnifiedInterop;

namespace DRARINIX.MelveTor
{
	public class ReferencePointObject : DRARINIXDataObjects, INodeDataObject, IDataObject
	{
        #region Data Members
        /// <summary>
        /// Cached ReferencePoint element; it is replaced whenever the point is rebuilt or rebound.
        /// </summary>
        XmlNode m_RefPointNode;
        bool m_bIsBufferCreated;
        List<VaoDetails> m_VaoCollection;
        List<VboDetails> m_VboCollection;
        #endregion

        #region Interface Methods
        public NODETYPE GetNodeType()
		{
			return NODETYPE.REFERENCEENTITY_POINT;
		}
		public ESDATATYPE GetEsDataType()
		{
			return ESDATATYPE.ESDatum;
		}
		public ESDATASUBTYPE GetEsDataSubtype()
		{
			return ESDATASUBTYPE.Points;
		}

		/// <summary>
		/// Creates a fresh node under the file's next ID and copies only the Location text into it.
		/// It then adds the node to the document and carries over the modified flag and metadata
		/// properties.
		/// </summary>
		public DRARINIXDataObjects CloneDataObject(FileItemNode ParentFileNode)
		{
			EsDataObject esdataobject = ParentFileNode.GetEsDataObject();
			XmlDocument detailinfoDoc = esdataobject.GetDetailInfoXMLDocument();
			ReferencePointObject ClonedRefPointObj = new ReferencePointObject();
			int Nextvalue = Convert.ToInt32(esdataobject.GetNextID());
			XmlNode ClonedEsDataNode = ClonedRefPointObj.CreateESDataNode(detailinfoDoc, Nextvalue);
			ClonedEsDataNode.SelectSingleNode("ReferencePoint")
				.SelectSingleNode("Location").InnerText = m_RefPointNode.SelectSingleNode("Location").InnerText;
			esdataobject.AddesData(ClonedEsDataNode);
			ClonedRefPointObj.ISMODIFIED = ISMODIFIED;
			CopyMetaDataPropertiesTo(ClonedRefPointObj);
			return ClonedRefPointObj;
		}

		#endregion

		#region Accessors
		/// <summary>
		/// Expects three doubles and divides each by the file's unit factor before storing. With a
		/// factor of 1000, an input of 2500 is stored as 2.5, and the pointer GetLocation
		/// multiplies it back to 2500.
		/// </summary>
		public unsafe void SetLocation(double* Location_in)
		{
			double location = UnitConvert.GetUnitConversionFactor(((TreeNodes[0] as ReferencePointNode)
				.Parent as FileItemNode).GetFileUnit());
			double[] location_Temp = new double[3];
			for (int i = 0; i < 3; i++)
			{
				location_Temp[i] = (*(Location_in + i)) / location;
			}
			SetLocation(location_Temp);
		}

		/// <summary>
		/// Uses only the first three elements and writes them with default ToString. If there is no
		/// Location child, nothing is stored and no error is raised.
		/// </summary>
		public void SetLocation(double[] Location_In)
		{
			XmlNode LocationNode = m_RefPointNode.SelectSingleNode("Location");
			if (LocationNode != null)
			{
				LocationNode.InnerText = Location_In[0].ToString()
					+ " " + Location_In[1].ToString()
					+ " " + Location_In[2].ToString();
			}
		}

		/// <summary>
		/// Writes as many values as were parsed from the Location text, each multiplied by the
		/// file's unit factor, so the caller's buffer must hold that many.
		/// </summary>
		public unsafe void GetLocation(ref double* Location_out)
		{
			double[] location = GetLocation();
			double factor = UnitConvert.GetUnitConversionFactor(((TreeNodes[0] as ReferencePointNode)
				.Parent as FileItemNode).GetFileUnit());
			for (int i = 0; i < location.Length; i++)
			{
				*(Location_out + i) = location[i] * factor;
			}
		}

		/// <summary>
		/// Returns null when the cached element has no Location child.
		/// </summary>
		public double[] GetLocation()
		{
			double[] Location = null;
			XmlNode LocationNode = m_RefPointNode.SelectSingleNode("Location");
			if (LocationNode != null)
			{
				Location = XMLUtil.GetDoublesFromString(LocationNode.InnerText);
			}
			return Location;
		}
		public string GetSheetName()
		{
			String SheetName = String.Empty;
			// Read from the outer data node, not from the ReferencePoint element; an absent
			// attribute yields an empty string.
			XmlAttribute SheetNameAttrib = m_esDataNode.Attributes["SheetName"];
			if (SheetNameAttrib != null)
			{
				SheetName = SheetNameAttrib.Value;
			}
			return SheetName;
		}

		#endregion

		#region Creating ESDataNode
		/// <summary>
		/// The base call creates m_esDataNode, whose type attributes are then overwritten. Location
		/// is left empty until SetLocation fills it.
		/// </summary>
		public XmlNode CreateESDataNode(XmlDocument detailinfoDoc, Int32 nextvalue)
		{
			base.CreateESDataNode(detailinfoDoc, nextvalue);
			XmlAttributeCollection attribcol = m_esDataNode.Attributes;
			attribcol["esDataType"].Value = GetEsDataType().ToString();
			attribcol["esDataSubType"].Value = GetEsDataSubtype().ToString();

			XmlNode ReferPointNode = detailinfoDoc.CreateNode(XmlNodeType.Element, "ReferencePoint", null);
			m_esDataNode.AppendChild(ReferPointNode);

            CreateReferencePointNode(ReferPointNode, detailinfoDoc);
            return m_esDataNode;
		}
		public void SetEsDataXMLNode(XmlNode esdatanode)
		{
			base.SetEsDataXMLNode(esdatanode);
			// m_RefPointNode becomes null if the bound node has no ReferencePoint child.
			m_RefPointNode = esdatanode.SelectSingleNode("ReferencePoint");
		}
		private void CreateReferencePointNode(XmlNode ReferPointNode, XmlDocument detailinfoDoc)
		{
			XmlNode LocationNode = detailinfoDoc.CreateNode(XmlNodeType.Element, "Location", null);
			ReferPointNode.AppendChild(LocationNode);
			m_RefPointNode = ReferPointNode;

		}
        /// <summary>
        /// If TransformPoint returns null, the untransformed point is kept, so the rebuilt Location
        /// never ends up empty.
        /// </summary>
        private void CreateReferencePointNode(XmlNode ReferPointNode, XmlDocument detailinfoDoc,
			XmlNode CurrentRefPointNode, double[,] TransMatrix)
		{
			double[] CurrentRefPoint = XMLUtil.GetDoublesFromString(CurrentRefPointNode.SelectSingleNode("Location").InnerText);
			double[] NewRefPoint = Matrix4X4.TransformPoint(TransMatrix, CurrentRefPoint);
			if(NewRefPoint == null)
				NewRefPoint=CurrentRefPoint;
			XmlNode LocationNode = detailinfoDoc.CreateNode(XmlNodeType.Element, "Location", null);
			LocationNode.InnerText = NewRefPoint[0].ToString()
				+ " " + NewRefPoint[1].ToString()
				+ " " + NewRefPoint[2].ToString();

			ReferPointNode.AppendChild(LocationNode);
			m_RefPointNode = ReferPointNode;
			CurrentRefPoint = null;
			NewRefPoint = null;
		}

		/// <summary>
		/// Builds a new ReferencePoint element and swaps it in rather than editing the old one,
		/// which also rebinds m_RefPointNode. Returns true even when no ReferencePoint child
		/// existed and nothing changed.
		/// </summary>
		public bool MoveRefPointNode(double[,] TransMatrix)
		{
			XmlDocument detailinfoDoc = ((TreeNodes[0] as ReferencePointNode)
				.Parent as FileItemNode).GetEsDataObject().GetDetailInfoXMLDocument();

			XmlNode RefPointNode = m_esDataNode.SelectSingleNode("ReferencePoint");
			if (RefPointNode != null)
			{
				XmlNode ReferPointNode = detailinfoDoc.CreateNode(XmlNodeType.Element, "ReferencePoint", null);
				CreateReferencePointNode(ReferPointNode, detailinfoDoc,RefPointNode, TransMatrix);
				m_esDataNode.ReplaceChild(ReferPointNode, RefPointNode);

			}
			return true;
		}

		#endregion
		public void DeleteNodeObjectData()
		{
			// Clears the cached element before the base data is cleared, so later location calls
			// cannot reach the old XML.
			m_RefPointNode = null;
			ClearData();
		}
		public DRARINIXColor GetColor()
		{
			return GetColorPropertyValue();
		}



		//GRAPHICS RELATED CODE
        public void CreateNodeBuffers(DRARINIXProgress progress)
        {
        }

        public void CreateVBO()
        {
            m_VboCollection = new List<VboDetails>();
            VertexData Vdata = new VertexData();
            double[] position = GetLocation();
            Vdata.Position = new OpenTK.Vector3((float)position[0], (float)position[1], (float)position[2]);
            DRARINIXColor color = GetColor();
            // Alpha is fixed at 1.
            Vdata.Color = new OpenTK.Vector4((float)color.Red, (float)color.Blue, (float)color.Green, 1);
            Vdata.bufferElementType = BufferDataType.Point;
            Vdata.bIsStripResetObj = false;
            List<VertexData> VertexDataCollection = new List<VertexData>();
            VertexDataCollection.Add(Vdata);
            // Produces exactly one Point vertex; the VBO list is recreated on every call.
            CoreProfileUtility.CreateVBOs(ref VertexDataCollection,ref m_VboCollection);

        }

        public void CreateVAO()
        {
            m_VaoCollection = new List<VaoDetails>();
            CoreProfileUtility.CreateVAOs(m_VboCollection, ref m_VaoCollection);
            if (m_VaoCollection.Count > 0)
            {
                // The flag is set only when at least one VAO was produced; it is never reset here.
                m_bIsBufferCreated = true;
            }
            (GLDataObject as CCEGLDataObject).VAOHANDLE = m_VaoCollection;
        }
        public void DestroyNodeBuffers()
        {
            // The lists are deleted but keep their references, so CreateVBO and CreateVAO must run
            // again before the next draw.
            CoreProfileUtility.DeleteBuffer(m_VboCollection);
            CoreProfileUtility.DeleteVertexArray(m_VaoCollection);

        }
        public List<VaoDetails> VAOHANDLE
        {
            get { return m_VaoCollection; }
        }
    }
}
