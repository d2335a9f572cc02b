#define UNIQUE_NAMES

using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using DRARINIX.MelveTor;
using System.Reflection;
using UnifiedInterop;
using System.Xml;
using DRARINIX.EnSuiteUIUtility;
using System.Collections.Specialized;
using System.Collections;


namespace DRARINIX.MelveTor
{
	public class FileItemObject : DRARINIXItemObjects, INodeDataObject
	{
		public string OBJECTNAME
		{
			get { return m_ObjectName; }
			set { m_ObjectName = value; }
		}

		protected string m_ObjectName;
		protected string m_ObjectPath;
		protected string m_ObjectFoldername;

		//member used to indicate if variant master list is available
        private bool hasVariantMasterList;
        private readonly Object locker = new Object();
		public bool IsVariantMasterListAvailable
		{
			get
			{
				lock (locker)
				{
					return hasVariantMasterList;
				}
			}
			set
			{
				lock (locker)
				{
					hasVariantMasterList = value;
				}
			}
		}
        protected XmlDocument m_productInfoXMLDoc = null;

		private XmlNode m_DocTypenode;
		private XmlNode m_Locationnode;
		private XmlNode m_timestampnode;

		protected XmlNode m_esObjectDataNode;
		protected XmlNode m_esObjectBoundsNode;
		private XmlNode m_esVariantListNode;
		
		//maintains the dictionary of DesignVariant objects.
		//The folder name of the variant is taken as the key
		public Dictionary<string, DesignVariant> m_DesignVariants;

		public FileItemObject(String nodename, int ObjectIndexCount, string esDataObjFolderpath)
		{
			if (nodename == null)
				return;

			OBJECTNAME = nodename;

			//load the product info xml and initialize the xml members for this object
			LoadProductInfoXml();
			InitProductInfoXMLMembers();

			ISMODIFIED = false;

			CreateFolderForFileItemObject(ObjectIndexCount, esDataObjFolderpath);
			m_DesignVariants = new Dictionary<string, DesignVariant>();
			hasVariantMasterList = false;
		}

		public FileItemObject(XmlDocument productInfoXmlDoc, string objectFolderPath, string objectFolderName, string ObjectName)
		{
			OBJECTNAME = ObjectName;
			m_ObjectPath = objectFolderPath;
			m_ObjectFoldername = objectFolderName;

			m_productInfoXMLDoc = productInfoXmlDoc;

			InitProductInfoXMLMembers();

			ISMODIFIED = false;
			m_DesignVariants = new Dictionary<string, DesignVariant>();
			hasVariantMasterList = false;
		}

        /// <summary>
        /// This method is the base implementation's implementation for implementing
        /// abstract base class DRARINIXItemObjects.GetNodeType implementation 
        /// </summary>
        /// <returns>NODETYPE.NODETYPE_UNKNOWN</returns>
        public NODETYPE GetNodeType()
        {
            return NODETYPE.FILENODE;
        }

        /// <summary>
        /// load the base class memeber with the XmlDocument from the template product info file
        /// </summary>
        protected void LoadProductInfoXml()
		{
			Assembly callingAssembly = System.Reflection.Assembly.GetExecutingAssembly();
			String resourceName = GeneralUtility.GetManifestResourceName(callingAssembly, "ProductInfo.xml");
			Stream productInfoStream = callingAssembly.GetManifestResourceStream(resourceName);

			m_productInfoXMLDoc = new XmlDocument();
			m_productInfoXMLDoc.Load(productInfoStream);
		}

        /// <summary>
        /// Initialize the member variables with the nodes from the XmlDocument initilized before
        /// </summary>
        protected void InitProductInfoXMLMembers()
		{
			XmlElement esObject = m_productInfoXMLDoc.DocumentElement;
			
			m_esObjectDataNode = esObject.SelectSingleNode("esObjectData");
			m_esMetadataNode = esObject.SelectSingleNode("esMetaData");
			m_esObjectBoundsNode = esObject.SelectSingleNode("esObjectBoundsnode");
			m_esVariantListNode = esObject.SelectSingleNode("esVariantList");
			m_DocTypenode = (m_esObjectDataNode != null) ? m_esObjectDataNode.SelectSingleNode("esDocType") : null;
			m_Locationnode = (m_esObjectDataNode != null) ? m_esObjectDataNode.SelectSingleNode("esLocation") : null;
		}

		public void GetMaterialAttributeName(ref string value)
		{
			DRARINIX.EnSuiteUIUtility.FILEINFO fi = new DRARINIX.EnSuiteUIUtility.FILEINFO();
			StringCollection sc = null;
			UnifiedInterop.VALUE_TYPE valuetype = UnifiedInterop.VALUE_TYPE.VALUE_TYPE_STRING;
			GetPropertyData(PROPERTY.LOCATION, ref sc, ref valuetype);
			//the material templates are looked up by filetype
			//get the corresponding filetype
			if ((sc != null) && (sc.Count > 0))
			{
				FileDialogs.GetDoctypeFiletypeAndExtensions(sc[0], fi, null);
			}
			if (fi.eFileType != null)
			{
				Hashtable htable = CollectionsUtil.CreateCaseInsensitiveHashtable();
				List<string> matNameList = MaterialsUtility.GetMaterialTemplates(fi.eFileType);
				bool bMatFound = false;

				foreach (string matName in matNameList)
				{
					htable = MaterialsUtility.ObtainMaterialTypes(matName);
					if (htable.Contains(value))
					{
						//for de materials, value is only the inner text, so prepend to it the material name to make it fullname
						value = matName.ToUpper() + "//" + htable[value].ToString() + "//" + value;
						bMatFound = true;
						break;
					}
				}

				if (!bMatFound)
				{
					if (String.IsNullOrEmpty(value))
					{
						value = "Not Set";
					}
				}
			}
		}

		public FileItemObject Clone()
		{
            FileItemObject pObjClone = new FileItemObject(NODENAME, (m_ObjectPath != null) ? GetObjectNumber() : 0, null);

			CopyMetaDataPropertiesTo(pObjClone);

			pObjClone.OBJECTNAME = OBJECTNAME;

			pObjClone.ISMODIFIED = ISMODIFIED;

			if (m_Locationnode != null)
			{
				pObjClone.CreateLocationNode(GetLocation());
			}

			if (m_timestampnode != null)
			{
				pObjClone.SetTimeStamp(m_timestampnode.InnerXml);
			}

			return pObjClone;
		}

		public XmlDocument GetProductInfoXMLDoc()
		{
			return m_productInfoXMLDoc;
		}

		public void SetMaterialProperty(String appliedMaterial)
		{
			if (appliedMaterial != null)
			{
				String propertyName = DRARINIXTreeNode.PROPERTY_STR.GetPropertyStr(PROPERTY.MATERIALTYPE);

                AddProperty(false, propertyName, appliedMaterial, UnifiedInterop.VALUE_TYPE.VALUE_TYPE_STRING);
			}
		}

		public void SetMaterialDensity(String appliedMaterial, String density)
		{
			String propertyName = DRARINIXTreeNode.PROPERTY_STR.GetPropertyStr(PROPERTY.MATERIALTYPE);

			//If the density of the material exists, override it with the new value,
			//else create a new density node.
			AddDensity(appliedMaterial, density);

		}

		public String GetMaterialProperty()
		{
			String appliedMaterial = "Not Set";
			if (m_esMetadataNode != null)
			{
				XmlNode node = null;
				String propertyName = DRARINIXTreeNode.PROPERTY_STR.GetPropertyStr(PROPERTY.MATERIALTYPE);
				GetPropertyNode(propertyName, ref node);
				if (node == null)
				{
					GetPropertyNode("MaterialType", ref node);
				}

				if (node != null)
				{
					XmlAttributeCollection xmlAttrCol = node.Attributes;
					if ((xmlAttrCol != null) && (xmlAttrCol.Count > 2))
					{
						if (xmlAttrCol[1] != null)
						{
							appliedMaterial = xmlAttrCol[1].Value;
							if ((appliedMaterial != "Not Set") && (appliedMaterial.Contains("//") == false))
							{
								GetMaterialAttributeName(ref appliedMaterial); ;
							}
							return appliedMaterial;
						}
						return appliedMaterial = "Not Set";
					}
					return appliedMaterial = "Not Set";
				}
			}
			return appliedMaterial = "Not Set";
		}

		/// <summary>
		/// <para>This function will look for the density value for this material.
		/// If the material is not found in the densities collected, then call ObtainMaterialProperty to get
		/// the density value of the material.
		/// </para>
		/// </summary>
		public String GetMaterialDensity(String StrMaterialName)
		{
			String densityValue = String.Empty;
			XmlNode RootNode = this.GetProductInfoXMLDoc().DocumentElement;
			XmlNode esDensityCollection = RootNode.SelectSingleNode("esDensity");
			if (esDensityCollection != null)
			{
				XmlNodeList DensityNodeCollection = esDensityCollection.SelectNodes("Property");
				foreach (XmlNode DensityNode in DensityNodeCollection)
				{
					if (DensityNode.Attributes["_Material_Type_"].Value == StrMaterialName)
					{
						densityValue = DensityNode.Attributes["Density"].Value;
						return densityValue;
					}
				}
			}
			// Not found in the collection, then call ObtainMaterialProperty to get the density...
			densityValue = MaterialsUtility.ObtainMaterialProperty(StrMaterialName, "Density");
			if (densityValue == null)
			{
				XmlNode esMaterialDataNode = RootNode.SelectSingleNode("esMetaData/esMaterialData");
				if (esMaterialDataNode != null)
				{
					XmlNodeList propertyNodeCollection = esMaterialDataNode.SelectNodes("Property");
					foreach (XmlNode propnode in propertyNodeCollection)
					{
						if (propnode.Attributes["Name"].Value == "Density")
						{
							densityValue = propnode.Attributes["Value"].Value;
							return densityValue;
						}
					}
				}
			}

			return densityValue;
		}

		//Adds or replaces the density for a given material
		public void AddDensity(String materialKey, String densityValue)
		{
			XmlDocument productInfoXmlDoc = this.GetProductInfoXMLDoc();
			XmlNode docElement = productInfoXmlDoc.DocumentElement;

			bool esDensityNode_Present = true;
			XmlNode esDensityNode = docElement.SelectSingleNode("esDensity");
			if (esDensityNode == null)
			{
				esDensityNode = productInfoXmlDoc.CreateNode(XmlNodeType.Element, "esDensity", null);
				esDensityNode_Present = false;
			}
			else
			{
				//Search for all density properties to look for the single density property to be updated.
				XmlNodeList densitypropNodeCollection = esDensityNode.SelectNodes("Property");
				foreach (XmlNode densitypropnode in densitypropNodeCollection)
				{
					if (densitypropnode.Attributes["_Material_Type_"].Value == materialKey)
					{
						densitypropnode.Attributes["Density"].Value = densityValue;
						return;
					}
				}
			}


			int i = materialKey.IndexOf("//");
            //EnSuite materials density
			string enSuiteMatName = (i >= 0) ? materialKey.Substring(0, i) : materialKey;
            if (enSuiteMatName == "MY MATERIALS")
			{
				XmlAttribute MatType = productInfoXmlDoc.CreateAttribute("_Material_Type_");
				MatType.Value = materialKey;
				XmlAttribute Density = productInfoXmlDoc.CreateAttribute("Density");
				Density.Value = densityValue;
				XmlAttribute ValueType = productInfoXmlDoc.CreateAttribute("VALUE_TYPE");
				ValueType.Value = DRARINIXTreeNode.PROPERTY_STR.GetPropertyValueTypeAsString(VALUE_TYPE.VALUE_TYPE_STRING);

				XmlNode materialNode = productInfoXmlDoc.CreateNode(XmlNodeType.Element, "Property", null);
				materialNode.Attributes.Append(MatType);
				materialNode.Attributes.Append(Density);
				materialNode.Attributes.Append(ValueType);
				if (!esDensityNode_Present)
				{
					docElement.AppendChild(esDensityNode);
					esDensityNode.AppendChild(materialNode);
				}
				else
				{
					esDensityNode.AppendChild(materialNode);
				}
			}
		}

		public short IsFileMissing()
		{
			StringCollection valueCollection = null;
			VALUE_TYPE type = VALUE_TYPE.VALUE_TYPE_STRING;
			GetPropertyData(PROPERTY.STATUS, ref valueCollection, ref type);
			short isMissing = 0;
			if ((valueCollection != null) && (valueCollection.Count > 0))
			{
				if (valueCollection[0].Equals("Missing"))
				{
					isMissing = -1;
				}
			}
			return isMissing;
		}

		/// <summary>
		/// If the file is Pseudocomponent returns true
		/// </summary>
		/// <returns></returns>
		public bool IsPseudoComponent()
		{
			StringCollection valueCollection = null;
		    VALUE_TYPE ValueType = VALUE_TYPE.VALUE_TYPE_STRING;
			GetPropertyData(PROPERTY.PSEUDO, ref valueCollection, ref ValueType);

			bool isPseudoComponent = false;
			if ((valueCollection != null) && (valueCollection.Count > 0))
			{
			    if (valueCollection[0].Equals("true"))
			    {
			        isPseudoComponent = true;
			    }
			}

			return isPseudoComponent;
		}

		/// <summary>
		/// Checking whether other than DGN/EB/etc... CAD file
		/// </summary>
		/// <returns></returns>
		public bool IsOtherCADFile()
		{
			StringCollection valueCollection = null;
			VALUE_TYPE type = VALUE_TYPE.VALUE_TYPE_STRING;
			GetPropertyData(PROPERTY.STATUS, ref valueCollection, ref type);
			bool isOtherCADFile = false;
			if ((valueCollection != null) && (valueCollection.Count > 0))
			{
				if (valueCollection[0].Equals("Multicad"))
				{
					isOtherCADFile = true;
				}
			}
			return isOtherCADFile;
		}

		public void SetUnit(String unit)
		{
			String propertyName = DRARINIXTreeNode.PROPERTY_STR.GetPropertyStr(PROPERTY.UNITS);

            AddProperty(false, propertyName, unit, UnifiedInterop.VALUE_TYPE.VALUE_TYPE_STRING);
		}

		public void SetUnit(CCEUNITS unit)
		{
			String strUnit = GeneralUtility.ConvertDRARINIXUnitToString(unit);
			SetUnit(strUnit);
		}

		public CCEUNITS GetFileUnit()
		{
			return GeneralUtility.ConvertStringToDRARINIXUnits(GetUnit());
		}

		public String GetUnit()
		{
			String unit = null;
			VALUE_TYPE type = VALUE_TYPE.VALUE_TYPE_STRING;
			StringCollection valueCol = null;
			GetPropertyData(PROPERTY.UNITS, ref valueCol, ref type);
			if ((valueCol != null) && (valueCol.Count > 0))
			{
				unit = valueCol[0];
			}
			return unit;
		}

		public String GetLayer()
		{
			String layer = null;
			VALUE_TYPE type = VALUE_TYPE.VALUE_TYPE_STRING;
			StringCollection valueCol = null;
			GetPropertyData(PROPERTY.LAYER, ref valueCol, ref type);
			if ((valueCol != null) && (valueCol.Count > 0))
			{
				layer = valueCol[0];
			}
			return layer;
		}

		public void SetLayer(String layer)
		{
			String propertyName = DRARINIXTreeNode.PROPERTY_STR.GetPropertyStr(PROPERTY.LAYER);

            AddProperty(false, propertyName, layer, UnifiedInterop.VALUE_TYPE.VALUE_TYPE_STRING);
		}

		public bool IsVisible()
		{
			bool fvisible = true;
			VALUE_TYPE type = VALUE_TYPE.VALUE_TYPE_STRING;
			StringCollection valueCol = null;
			GetPropertyData(PROPERTY.VISIBILITY, ref valueCol, ref type);
			if ((valueCol != null) && (valueCol.Count > 0))
			{
				if (valueCol[0].Equals("Hidden"))
					fvisible = false;
			}
			return fvisible;
		}

		public void SetVisible(bool visiblity)
		{
			String visible = null;
			if (visiblity == true)
			{
				visible = "Visible";
			}
			else
			{
				visible = "Hidden";
			}

			String propertyName = DRARINIXTreeNode.PROPERTY_STR.GetPropertyStr(PROPERTY.VISIBILITY);

            AddProperty(false, propertyName, visible, UnifiedInterop.VALUE_TYPE.VALUE_TYPE_STRING);
		}

		public void SetColor(DRARINIXColor color)
		{
			String propertyName = DRARINIXTreeNode.PROPERTY_STR.GetPropertyStr(PROPERTY.COLOR);
			String strColorVal = "RGB(" + color.Red + "," + color.Green + "," + color.Blue + ")";

            AddProperty(false, propertyName, strColorVal, UnifiedInterop.VALUE_TYPE.VALUE_TYPE_STRING);
		}

		public DRARINIXColor GetColor()
		{
			return GetColorPropertyValue();	
		}

		internal void SetIsAssembly(bool isassembly)
		{
			m_DocTypenode = m_productInfoXMLDoc.CreateNode(XmlNodeType.Element, "esDocType", null);
			if (isassembly)
			{
				m_DocTypenode.InnerText = "ASSEMBLY";
			}
			else
			{
				m_DocTypenode.InnerText = "PART";
			}
			XmlNode RootNode = m_esObjectDataNode.SelectSingleNode("esDocType");
			if (RootNode != null)
			{
				m_esObjectDataNode.ReplaceChild(m_DocTypenode, RootNode);
			}
			else
			{
				m_esObjectDataNode.AppendChild(m_DocTypenode);
			}
		}

		internal bool GetIsAssembly()
		{
			if (m_DocTypenode == null)
				return false;

			if (m_DocTypenode.InnerText.Equals("ASSEMBLY"))
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		internal String GetDocType()
		{
			if (m_DocTypenode != null)
				return m_DocTypenode.InnerText;
			return null;
		}

		public void CreateLocationNode(String location)
		{
			if (m_Locationnode == null)
			{
				m_Locationnode = m_productInfoXMLDoc.CreateNode(XmlNodeType.Element, "esLocation", null);
				m_Locationnode.InnerText = location;
				m_esObjectDataNode.AppendChild(m_Locationnode);

				if (System.IO.File.Exists(location))
				{
					System.IO.FileInfo fi = new System.IO.FileInfo(location);
					Int64 FileSize = fi.Length;
					String propertyName = DRARINIXTreeNode.PROPERTY_STR.GetPropertyStr(PROPERTY.SIZE);

                    AddProperty(false, propertyName, FileSize.ToString(), UnifiedInterop.VALUE_TYPE.VALUE_TYPE_STRING);
				}
			}
			else
			{
				m_Locationnode.InnerText = location;
			}
		}

		public void SetLocation(String location)
		{
			throw new Exception("Setting location is not allowed");
		}

		public String GetLocation()
		{
			String filePath = null;
			XmlNode RootNode = m_productInfoXMLDoc.SelectSingleNode("esObject/esObjectData/esLocation");
			if (RootNode != null)
			{
				filePath = RootNode.InnerText;
			}
			else
			{
				VALUE_TYPE type = VALUE_TYPE.VALUE_TYPE_STRING;
				StringCollection valueCol = null;
				GetPropertyData(PROPERTY.LOCATION, ref valueCol, ref type);
				if ((valueCol != null) && (valueCol.Count > 0))
				{
					filePath = valueCol[0];
				}
			}
			return filePath;
		}

		internal void SetTimeStamp(String timestamp)
		{
			if (m_timestampnode == null)
			{
				m_timestampnode = m_productInfoXMLDoc.CreateNode(XmlNodeType.Element, "esTimeStamp", null);
				m_timestampnode.InnerText = timestamp;
				m_esObjectDataNode.AppendChild(m_timestampnode);
			}
		}

		internal void SetSize(String filesize)
		{
			String propertyName = DRARINIXTreeNode.PROPERTY_STR.GetPropertyStr(PROPERTY.SIZE);

            AddProperty(false, propertyName, filesize, UnifiedInterop.VALUE_TYPE.VALUE_TYPE_STRING);
		}

		public String GetName()
		{
			return GetNodeNamePropertyValue();
		}

		public void SetName(String name)
		{
		}

		internal String GetASCIIName()
		{
			String nodename = string.Empty;
			if (string.IsNullOrEmpty(NODENAME))
			{
				return nodename;
			}

			nodename = NODENAME;
#if UNIQUE_NAMES
			if (Encoding.UTF8.GetBytes(NODENAME).Length != NODENAME.Length)
			{
				nodename = "__RenameD_";
				if (!String.IsNullOrEmpty(m_ObjectFoldername))
				{
					nodename += m_ObjectFoldername;
				}
				else
				{
					nodename += GetHashCode().ToString();
				}
			}
#endif
			return nodename;
		}

		public void DeleteNodeObjectData()
		{
			m_productInfoXMLDoc = null;
			m_DocTypenode = null;
			m_Locationnode = null;
			m_timestampnode = null;
			m_esObjectDataNode = null;
			m_esObjectBoundsNode = null;
			m_esVariantListNode = null;

			ClearData();
		}

        /// <summary>
        /// This function copies the manufacturing info file into the object folder.
        /// </summary>
        /// <param name="ManufacturingInfoPath_in">Path of the manufacturing file.</param>
		private void SaveManufacturingInfoFile(string ManufacturingInfoPath_in)
		{
		    if (!String.IsNullOrEmpty(ManufacturingInfoPath_in) && File.Exists(ManufacturingInfoPath_in))
		    {
                string mfgFile = Path.Combine(m_ObjectPath, "MfgInfo.xml");
                File.Copy(ManufacturingInfoPath_in, mfgFile, true);

            }
		}

        /// <summary>
        /// This function Retrieves ManufacturingInfo path
        /// </summary>
        /// <param name="Manufacturing_out"></param>
		internal void GetMfgInfo(out string Manufacturing_out)
		{
            Manufacturing_out = Path.Combine(m_ObjectPath, "MfgInfo.xml");
		}

        /// <summary>
        /// This function calls the private function to save the Manufacturinginfo file.
        /// </summary>
        /// <param name="ManufacturingInfoPath_in"></param>
		internal void SetMfgInfo(string ManufacturingInfoPath_in)
		{
			this.SaveManufacturingInfoFile(ManufacturingInfoPath_in);
		}

        private void CreateFolderForFileItemObject(int objectIndex, string documentFolderPath)
        {
            if (documentFolderPath != null)
            {
                
                m_ObjectFoldername = "Object" + objectIndex.ToString();
                
                m_ObjectPath = Path.Combine(documentFolderPath, "Objects", m_ObjectFoldername);

                Directory.CreateDirectory(m_ObjectPath);
            }
        }

        /// <summary>
        /// This function traverses the tree and returns the FileItemNode if the variant matches in parameter and has IsNodeProcessed true
        /// </summary>
        /// <param name="variantName">variant name</param>
        /// <returns>returns corresponding FileItemNode</returns>
        public FileItemNode GetProcessedFileNode(string variantName)
        {
            FileItemNode processedFileItemNode = null;
            for (int i = 0; i < TreeNodes.Count; i++ )
            {
                FileItemNode fileitemnode = TreeNodes[i] as FileItemNode;
                if ((string.Compare(fileitemnode.Variant.GetVariantName(), variantName) == 0) && fileitemnode.IsNodeProcessed)
                {
                    processedFileItemNode = fileitemnode;
                    break;
                }
            }
            return processedFileItemNode;
        }

        #region HELPERS

        /// <summary>
        /// Returns object folder path
        /// </summary>
        /// <returns></returns>
        public string GetObjectFolderPath()
        {
            return m_ObjectPath;
        }

        /// <summary>
        /// returns object folder name
        /// </summary>
        /// <returns></returns>
        public string GetObjectFolderName()
        {
            return m_ObjectFoldername;
        }

        /// <summary>
        /// returns objectnumber
        /// </summary>
        /// <returns></returns>
        public int GetObjectNumber()
        {
            return Convert.ToInt32(Path.GetFileName(m_ObjectPath).Substring("Object".Length));
        }

        
        /// <summary>
        /// returns esObjectData xml node
        /// </summary>
        /// <param name="esObjectData"></param>
        public void GetEsObjectData(ref XmlNode esObjectData)
        {
            esObjectData = m_productInfoXMLDoc.SelectSingleNode("esObject/esObjectData");
        }

        /// <summary>
        /// returns thumbnail xml node
        /// </summary>
        /// <param name="esThumbnail"></param>
        public void GetEsObjectThumbnail(ref XmlNode esThumbnail)
        {
            esThumbnail = m_productInfoXMLDoc.SelectSingleNode("esObject/esThumbnail");
        }

        /// <summary>
        /// deletes the folder on disk along with all the (variant)folders under this folder
        /// </summary>
        /// <returns></returns>
        public bool DeleteFolderAndContents()
        {
            if (m_ObjectPath != null)
            {
                if (System.IO.Directory.Exists(m_ObjectPath))
                {
                    try
                    {
                        System.IO.Directory.Delete(m_ObjectPath, true);
                    }
                    catch
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Replace the produtinfo. xml for the object with the spe file product info xml.
        /// </summary>
        /// <param name="newProductInfoXml"></param>
        public void ReplaceProductInfoXmlData(XmlDocument newProductInfoXml)
        {
            m_productInfoXMLDoc = newProductInfoXml;
            InitProductInfoXMLMembers();
        }

        /// <summary>
        /// This function creates the esVariant node, if not already present, otherwise the existing node
        /// is replaced. This function the creates the DesignVariant object and adds it to the dictionary
        /// with the folder name as the key
        /// </summary>
        /// <param name="variantName">name that needs to be assigned to the variant</param>
        /// <param name="variantFolder">variants folder name where the spe file is extracted</param>
        /// <param name="createDvObj">whether or not to create a DesignVariant object</param>
        /// <param name="isVariantUsed">used to tell whether variant has been previously used for analysis</param>
        /// <returns>DesignVariant object</returns>
        public DesignVariant AddVariant(String variantName, String variantFolder, bool createDvObj, bool isVariantUsed)
        {
            XmlNode esVariantNode = m_productInfoXMLDoc.CreateElement("esVariant");
            XmlAttribute xmlAttr_Name = m_productInfoXMLDoc.CreateAttribute("Name");
            xmlAttr_Name.Value = variantName;

            XmlAttribute xmlAttr_Folder = m_productInfoXMLDoc.CreateAttribute("Folder");
            xmlAttr_Folder.Value = variantFolder;

            XmlAttribute xmlAttr_IsUsed = null;
            if (!isVariantUsed)
            {
                xmlAttr_IsUsed = m_productInfoXMLDoc.CreateAttribute("IsUsed");
                xmlAttr_IsUsed.Value = "false";
            }

            XmlNode esMetaDataNode = m_productInfoXMLDoc.CreateNode(XmlNodeType.Element, "esMetaData", null);
            XmlNode esExternalMetaNode = m_productInfoXMLDoc.CreateNode(XmlNodeType.Element, "esExternalMetaNode", null);

            esVariantNode.Attributes.Append(xmlAttr_Name);
            esVariantNode.Attributes.Append(xmlAttr_Folder);
            if (!isVariantUsed)
            {
                esVariantNode.Attributes.Append(xmlAttr_IsUsed);
            }
            esMetaDataNode.AppendChild(esExternalMetaNode);
            esVariantNode.AppendChild(esMetaDataNode);

            //Create the esVariantNode only if it is not existing. If existing replace it
            XmlNode copyOfEsVariantNode = GetVariantNodeFromVariantList(variantName);
            if (copyOfEsVariantNode == null)
            {
                m_esVariantListNode.AppendChild(esVariantNode);
            }
            else
            {
                m_esVariantListNode.ReplaceChild(esVariantNode, copyOfEsVariantNode);
            }
            DesignVariant dvObj = null;

            //Create the DesignVariant object and add it to the dictionary.
            if (createDvObj)
            {
                dvObj = new DesignVariant(esVariantNode);
                if (variantFolder != string.Empty)
                {
                    m_DesignVariants[variantFolder] = dvObj;
                }
            }
            return dvObj;
        }

        /// <summary>
        /// This function returns the design variant object corresponding for the passed variant folder
        /// </summary>
        /// <param name="variantFolder">variant folder of which the corresponding DesignVariant object
        /// needs to be returned</param>
        /// <returns>DesignVariant object corresponding to the folder</returns>
        public DesignVariant GetVariant(string variantFolder)
        {
            return m_DesignVariants[variantFolder];
        }

        /// <summary>
        /// retuns the DesignVariant object corresponding to the variantName passed
        /// </summary>
        /// <param name="variantName"></param>
        /// <returns></returns>
        internal DesignVariant GetVariantFromVariantName(string variantName)
        {
            XmlNode esVariantNode = GetVariantNodeFromVariantList(variantName);
            string variantFolderName = string.Empty;
            if (esVariantNode != null)
            {
                variantFolderName = esVariantNode.Attributes["Folder"].Value;
            }
            
            DesignVariant dvObj = null;
            if (!string.IsNullOrEmpty(variantFolderName))
            {
                m_DesignVariants.TryGetValue(variantFolderName, out dvObj);
            }
            return dvObj;
        }

        /// <summary>
        /// This function returns the corresponding esVariant -esVariant xml node present
        /// in the esVariantList node, for the variant name passed
        /// </summary>
        /// <param name="variantName">variant name of which the corresponding esVariant xml node
        /// needs to be returned</param>
        /// <returns>esVariant xml node corresponding to the variant name</returns>
        private XmlNode GetVariantNodeFromVariantList(string variantName)
        {
            string nameToFind = variantName ?? string.Empty;
            foreach (XmlNode esVariantNode in m_esVariantListNode.SelectNodes("esVariant"))
            {
                XmlAttribute nameAttr = esVariantNode.Attributes["Name"];
                if (nameAttr != null && nameAttr.Value == nameToFind)
                {
                    return esVariantNode;
                }
            }
            return null;
        }

        /// <summary>
        /// Creates the variants and adds it to the dictionary. This function would be called while
        /// searching the file item node.
        /// </summary>
        /// <param name="folderName">folder name of the variant</param>
        internal void CreateVariant(string folderName)
        {
            //First look to see if variant already exists in the variant list
            //this is especially for the case of minimal-ES, where we create only 'one' DesignVariant
            string variantNode = "esVariant[@Folder='" + folderName + "']";
            XmlNode copyofEsVariantNode = m_esVariantListNode.SelectSingleNode(variantNode);

            //found in the variant list..
            if (copyofEsVariantNode != null)
            {
                DesignVariant dvObj = new DesignVariant(copyofEsVariantNode);
                if (!m_DesignVariants.ContainsKey(folderName))
                {
                    m_DesignVariants.Add(folderName, dvObj);
                }
            }
            else//not found...
            {
                //object's productinfo.xml is not read yet, so create the object by reading
                //the product info xml and look for its esVariant list
                XmlDocument productInfoXmlDoc = new XmlDocument();
                productInfoXmlDoc.Load(Path.Combine(m_ObjectPath, "ProductInfo.xml"));
                ReplaceProductInfoXmlData(productInfoXmlDoc);

                copyofEsVariantNode = m_esVariantListNode.SelectSingleNode(variantNode);

                if (copyofEsVariantNode != null)
                {
                    DesignVariant dvObj = new DesignVariant(copyofEsVariantNode);
                    m_DesignVariants.Add(folderName, dvObj);
                }
            }
        }

        /// <summary>
        /// returns true if the files spe folder contains the variantFolder passed as the parameter
        /// </summary>
        /// <param name="variantFolder">variant folder</param>
        /// <returns>true if variant exists, otherwise false</returns>
        internal bool ContainsVariant(string variantFolder)
        {
            if (m_DesignVariants.ContainsKey(variantFolder))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// This function applies complete overrides for this object
        /// </summary>
        /// <param name="index">index in the overrides parents i.e. m_objvector</param>
        public void ApplyOverrides(int index)
        {
            FileItemNode fileItemNode = TreeNodes[index] as FileItemNode;

            int overridesCount = fileItemNode.GetOverridesCount();
            for (int i = 0; i < overridesCount; i++)
            {
                ITreeNode targetNode = null;
                OVERRIDE_PROPERTY overrideProperty;
                String value;
                UNITS unit;
                VALUE_TYPE valueType;

                fileItemNode.GetOverrideAt(i, ref targetNode, out overrideProperty, out value, out unit, out valueType);
                if (overrideProperty == OVERRIDE_PROPERTY.VISIBILITY)
                {
                    bool fVisible = false;
                    if ((value == "Visible") || (value== "true"))
                    {
                        fVisible = true;
                    }

                    (targetNode as DRARINIXTreeNode).OnInvokeShowOrHideMenuItem(fVisible, false);
                }
            }
        }

        /// <summary>
        /// returns the list of names of all the variants
        /// </summary>
        /// <returns></returns>
        public List<string> GetListOfVariantNames()
        {
            XmlNodeList variantList = m_esVariantListNode.SelectNodes("esVariant");
            List<string> variantNames = new List<string>(variantList.Count);
            foreach(XmlNode node in variantList)
            {
                variantNames.Add(node.Attributes["Name"].Value);
            }
            return variantNames;
        }

        /// <summary>
        /// returns the count of the total number of properties
        /// </summary>
        /// <returns></returns>
        internal int GetDocumentPropertiesCount()
        {
            if (m_esMetadataNode != null)
            {
                XmlNode BaseNode = m_esMetadataNode.SelectSingleNode("esExternalMetaNode");
                XmlNodeList propertiesCollection = null;

                if (BaseNode != null)
                {
                    propertiesCollection = BaseNode.SelectNodes("Property");
                }
                if (propertiesCollection != null)
                {
                    return propertiesCollection.Count;
                }
            }
            return 0;
        }

        /// <summary>
        /// returns the property values at index passed
        /// </summary>
        /// <param name="PropertyName_out"></param>
        /// <param name="PropertyValue_out"></param>
        /// <param name="PropertyValueUnit_out"></param>
        /// <param name="PropertyValueType_out"></param>
        internal void GetDocumentPropertyAt(int index, out string PropertyName_out, out string PropertyValue_out, out UNITS PropertyValueUnit_out, out VALUE_TYPE PropertyValueType_out)
        {
            PropertyName_out = string.Empty;
            PropertyValue_out = string.Empty;
            PropertyValueUnit_out = UNITS.N_A_UNITS;
            PropertyValueType_out = VALUE_TYPE.VALUE_TYPE_STRING;
            if (m_esMetadataNode != null)
            {
                XmlNode BaseNode = m_esMetadataNode.SelectSingleNode("esExternalMetaNode");
                XmlNodeList propertiesCollection = null;

                if (BaseNode != null)
                {
                    propertiesCollection = BaseNode.SelectNodes("Property");
                }
                if (propertiesCollection != null)
                {
                    XmlNode propNode = propertiesCollection[index];
                    if (propNode != null)
                    {
                        XmlAttributeCollection propertyAttributeCollection = propNode.Attributes;

                        if (propertyAttributeCollection["Name"] != null)
                        {
                            PropertyName_out = propertyAttributeCollection["Name"].Value;
                        }

                        if (propertyAttributeCollection["Value"] != null)
                        {
                            PropertyValue_out = propertyAttributeCollection["Value"].Value;
                        }

                        if (propertyAttributeCollection["VALUE_TYPE"] != null)
                        {
                            PropertyValueType_out = DRARINIXTreeNode.PROPERTY_STR.GetPropertyValueType(propertyAttributeCollection["VALUE_TYPE"].Value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// returns the value of a general property
        /// </summary>
        /// <param name="PropertyValue_out"></param>
        /// <param name="PropertyValueUnit_out"></param>
        /// <param name="PropertyValueType_out"></param>
        internal void GetDocumentGeneralProperty(PROPERTY prop, out string PropertyValue_out, out UNITS PropertyValueUnit_out, out VALUE_TYPE PropertyValueType_out)
        {
            PropertyValue_out = string.Empty;
            PropertyValueUnit_out = UNITS.N_A_UNITS;
            PropertyValueType_out = VALUE_TYPE.VALUE_TYPE_STRING;

            string propName = DRARINIXTreeNode.PROPERTY_STR.GetPropertyStr(prop);
            if (m_esMetadataNode != null)
            {
                
                XmlNodeList propertiesCollection = m_esMetadataNode.SelectNodes("Property");

                string generalPropertyNode = "Property[@Name='" + propName + "']";
                XmlNode propNode = m_esMetadataNode.SelectSingleNode(generalPropertyNode);

                if (propNode != null)
                {
                    XmlAttributeCollection propertyAttributeCollection = propNode.Attributes;

                    if (propertyAttributeCollection["Value"] != null)
                    {
                        PropertyValue_out = propertyAttributeCollection["Value"].Value;
                    }
                    if (propertyAttributeCollection["VALUE_TYPE"] != null)
                    {
                        PropertyValueType_out = DRARINIXTreeNode.PROPERTY_STR.GetPropertyValueType(propertyAttributeCollection["VALUE_TYPE"].Value);
                    }
                }
            }
        }

        #endregion
	}
}
