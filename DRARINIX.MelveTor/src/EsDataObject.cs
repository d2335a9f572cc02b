/*
 * Keeps the state of one object folder: three XML documents (ProductInfo, DetailInfo,
 * ComponentInfo) plus the geometry, point cloud, tessellation and thumbnail files beside them.
 * Construction loads or creates the documents and then caches key nodes. The id counters,
 * component list, bounding box, named views and overrides are later edited through those cached
 * nodes, so the documents must exist first. Data objects register under their esId, and Save
 * writes the three documents, lets each registered object write its own file, and passes the
 * collected Parasolid ids to a driver loaded by reflection. The variant flag decides whether
 * ProductInfo and folder names come from the object folder or from its parent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using System.IO;
using DRARINIX.EnSuiteUIUtility;
using System.Text;
using System.Globalization;
using DRARINIX.MathUtil;

namespace DRARINIX.MelveTor
{
    /// <summary>
    /// Holds three XML documents for one object folder. ProductInfo can be shared by several
    /// variants, while DetailInfo and ComponentInfo belong to this folder. Cached node fields point
    /// into those documents, and are taken again when a document is replaced.
    /// </summary>
    public class EsDataObject
    {
        /// <summary>
        /// The caller hands in the ProductInfo document. Clone passes the same instance on rather
        /// than reloading it, so all objects built from one file item share it. For a variant it is
        /// saved to the file item folder, not to the variant folder.
        /// </summary>
        private XmlDocument m_productinfoXmlDocument = null;
        private XmlDocument m_DetailInfoXmlDocument = null;
        private XmlDocument m_ComponentInfoXmlDocument = null;

        private string m_ObjectPath = null;
        private string m_ObjectName = null;

        /// <summary>
        /// Maps DataRef numbers from esData nodes to Parasolid ids. ReadObject or AddBodyId fills
        /// it, and GetPSTag reads it. Objects built from the templates start with null here.
        /// </summary>
        private SortedList bodyids = null;

        /// <summary>
        /// Keyed by esId. Save walks this map so each data object can write its own file, so an
        /// object that is not registered here is not saved.
        /// </summary>
        private Dictionary<int, DRARINIXDataObjects> EsIdDataObjectsList = null;

        /// <summary>
        /// These cached nodes point into DetailInfo or ComponentInfo. They must be taken again
        /// whenever the owning document is swapped, which ReplaceDetailInfoXMLDocument and
        /// SetComponentInfoXMLDocument do.
        /// </summary>
        private XmlNode m_NextIDNode = null;
        private XmlNode m_esComponentListNode = null;
        private XmlNode m_ComponentNextIDNode = null;

        /// <summary>
        /// Null when DetailInfo has no LocalBoundingBox element. SetLocalBoundingBox creates the
        /// element on its first write.
        /// </summary>
        private XmlNode m_LocalBoundingBoxNode = null;

        private XmlNode m_NamedViewNode = null;

        public XmlNode m_OverridesNode = null;

        /// <summary>
        /// When true, ProductInfo and the file item folder are taken from the parent of
        /// m_ObjectPath rather than from m_ObjectPath itself. It stays false for the whole
        /// constructor.
        /// </summary>
        private bool isVariant = false;

        /// <summary>
        /// Only the Modified property reads or writes this flag, and Save leaves it as it is.
        /// </summary>
        private bool isModified = false;

        /// <summary>
        /// loadFromXMLs reads the folder's files. Otherwise empty templates come from embedded
        /// resources. The cached nodes are set only after a document exists, and the list of data
        /// objects always starts empty.
        /// </summary>
        public EsDataObject(XmlDocument productinfoXMLDoc, string objectName, string Objectpath, bool loadFromXMLs)
        {
            // The product document is stored before loading, because a missing ComponentInfo.xml
            // is rebuilt from it during InitializeEsDataObjectFromXMLs.
            m_ObjectPath = Objectpath;
            m_ObjectName = objectName;
            m_productinfoXmlDocument = productinfoXMLDoc;

            // On the template path bodyids stays null and NamedViews and Overrides are not
            // ensured, unlike the folder path.
            if (loadFromXMLs)
                InitializeEsDataObjectFromXMLs();
            else
                LoadDetailInfoAndComponentInfoXmls();

            // Must run after loading, because these SelectSingleNode calls need the documents to
            // be present.
            InitComponentInfoXMLMembers();
            InitDetailInfoXMLMembers();    

            // The map starts empty on both paths, even for a copied folder. Data objects must be
            // registered again through AddToEsIdDatObjectsMap before Save will write their files.
            EsIdDataObjectsList = new Dictionary<int, DRARINIXDataObjects>();

            isVariant = false;
            isModified = false;
        }

        /// <summary>
        /// DetailInfo.xml must exist, or Load throws. A missing ComponentInfo.xml is rebuilt from
        /// the component data still held inside ProductInfo.
        /// </summary>
        void InitializeEsDataObjectFromXMLs()
        {
            // Both instances are created up front, because SplitProductInfoXml loads into the
            // existing m_ComponentInfoXmlDocument rather than creating a new one.
            m_DetailInfoXmlDocument = new XmlDocument();
            m_ComponentInfoXmlDocument = new XmlDocument();

            //Load dotdetailinfo.xml
            m_DetailInfoXmlDocument.Load(GetDetailInfoXmLFile());

            //Load component info.xml
            string componentInfoFile = GetComponentInfoXmlFile();
            // A missing ComponentInfo.xml is not an error. The list is built in memory and reaches
            // disk only at the next Save.
            if (File.Exists(componentInfoFile))                
                m_ComponentInfoXmlDocument.Load(componentInfoFile);            
            else
                SplitProductInfoXml();

            // NamedViews and Overrides are ensured here, before InitDetailInfoXMLMembers caches
            // them. Otherwise their cached fields would be null.
            CreateNamedViewNode();
            CreateOverridesNode();
            // Starts empty. ReadObject later replaces it with the result of the Parasolid read.
            bodyids = new System.Collections.SortedList();
        }

        /// <summary>
        /// A new object starts from the embedded templates. The templates are expected to include
        /// NamedViews and Overrides, because nothing creates them on this path.
        /// </summary>
        void LoadDetailInfoAndComponentInfoXmls()
        {
            // Each template is found by resource name through GeneralUtility.
            // GetManifestResourceStream returns null for an unknown name, and Load then throws.
            Assembly assem = Assembly.GetExecutingAssembly();
            string name = GeneralUtility.GetManifestResourceName(assem, "ComponentInfo.xml");

            Stream s = assem.GetManifestResourceStream(name);

            m_ComponentInfoXmlDocument = new XmlDocument();

            m_ComponentInfoXmlDocument.Load(s);

            name = GeneralUtility.GetManifestResourceName(assem, "DetailInfo.xml");

            s = assem.GetManifestResourceStream(name);

            m_DetailInfoXmlDocument = new XmlDocument();

            m_DetailInfoXmlDocument.Load(s);
        }

        /// <summary>
        /// Both nodes are looked up as direct children of the root element, whatever its name. The
        /// index-based component getters instead query esObject/esComponentList from the document.
        /// A node that is absent leaves its field null, and AddComponentNodeToComponentListNode
        /// then throws.
        /// </summary>
        void InitComponentInfoXMLMembers()
        {
            XmlElement docElement = m_ComponentInfoXmlDocument.DocumentElement;
            m_ComponentNextIDNode = docElement.SelectSingleNode("ComponentNextID");
            m_esComponentListNode = docElement.SelectSingleNode("esComponentList");
        }

        /// <summary>
        /// Uses absolute paths under esDataList, and any element that is absent leaves its field
        /// null. It runs again after the DetailInfo document is replaced, so the fields follow the
        /// current document.
        /// </summary>
        void InitDetailInfoXMLMembers()
        {
            m_NextIDNode = m_DetailInfoXmlDocument.SelectSingleNode("esDataList/NextId");
            m_LocalBoundingBoxNode = m_DetailInfoXmlDocument.SelectSingleNode("esDataList/LocalBoundingBox");
            m_NamedViewNode = m_DetailInfoXmlDocument.SelectSingleNode("esDataList/NamedViews");
            m_OverridesNode = m_DetailInfoXmlDocument.SelectSingleNode("esDataList/Overrides");
        }

        /// <summary>
        /// Returns the live Overrides element, not a copy, so edits made through it change
        /// DetailInfo directly. It is null if the document had no Overrides element.
        /// </summary>
        public XmlNode GetOverrideNode()
        {
            return m_OverridesNode;
        }

	      /// <summary>
	      /// Throws when the source folder is missing, because GetDirectories runs before the
	      /// Exists check. Existing files in the destination are never overwritten: CopyTo(...,
	      /// false) throws instead.
	      /// </summary>
	      private static void DirectoryCopy(string sourceDirName, string destDirName, bool copySubDirs)
        {
            // Get the subdirectories for the specified directory.
            DirectoryInfo dir = new DirectoryInfo(sourceDirName);
            DirectoryInfo[] dirs = dir.GetDirectories();

            if (!dir.Exists)
            {
                throw new DirectoryNotFoundException(
                    "Source directory does not exist or could not be found: "
                    + sourceDirName);
            }

            // If the destination directory doesn't exist, create it.
            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
            }

            // Get the files in the directory and copy them to the new location.
            FileInfo[] files = dir.GetFiles();
            // Only the top-level files of the source folder are copied here. A file that already
            // exists at the destination makes CopyTo throw partway through, and the files copied
            // before it stay in place.
            foreach (FileInfo file in files)
            {
                string temppath = Path.Combine(destDirName, file.Name);
                file.CopyTo(temppath, false);
            }

            // If copying subdirectories, copy them and their contents to new location.
            if (copySubDirs)
            {
                // Uses the subfolder list read at the start. Both calls from Clone pass false, so
                // a clone gets only the folder's own files.
                foreach (DirectoryInfo subdir in dirs)
                {
                    string temppath = Path.Combine(destDirName, subdir.Name);
                    DirectoryCopy(subdir.FullName, temppath, copySubDirs);
                }
            }
        }

        /// <summary>
        /// Copies this object's folder under path\Objects and builds a new object that loads from
        /// the copy. The copy's DetailInfo and ComponentInfo come from the files on disk, so edits
        /// held only in memory here are not carried over. ProductInfo is shared by reference
        /// instead.
        /// </summary>
        public EsDataObject Clone(string path)
        {
            EsDataObject EsDataobj = null;

            if (isVariant)  //Create on Variant folders as well as Object folders
            {
                // Example: path C:\q, this variant at C:\p\Objects\ObjectA\V1 with m_ObjectName
                // V1. This gives copyRootFolder C:\q\Objects\ObjectA and destDirName
                // C:\q\Objects\ObjectA\V1.
                string copyRootFolder = Path.Combine(path, "Objects", GetFileItemObjectFolderName());
                string destDirName = Path.Combine(copyRootFolder, m_ObjectName);

                DirectoryCopy(m_ObjectPath, destDirName, false);

                //save product List Info Xml at destination location as it is many to one mapping
                m_productinfoXmlDocument.Save(Path.Combine(copyRootFolder, "ProductInfo.xml"));

                // The new object reuses the same ProductInfo XmlDocument instance, so edits
                // through either object affect both.
                EsDataobj = new EsDataObject(m_productinfoXmlDocument, m_ObjectName, destDirName, true);

                // Set after construction, so during the constructor the clone resolves its paths
                // as a non-variant.
                EsDataobj.IsAVariant = true;
            }
            else      //Create and Add file item folder
            {
                // A plain object keeps ProductInfo.xml in its own folder, so the folder copy
                // already carries it. For example, C:\p\Objects\ObjectA is copied to
                // C:\q\Objects\ObjectA.
                string destFolderName = Path.Combine(path, "Objects", m_ObjectName);
                DirectoryCopy(m_ObjectPath, destFolderName, false);
                EsDataobj = new EsDataObject(m_productinfoXmlDocument, m_ObjectName, destFolderName, true);
            }

            return EsDataobj;
        }

        /// <summary>
        /// Reloads into the same XmlDocument instance, so callers holding the document from
        /// GetComponentInfoXMLDocument see the file's content. A missing file leaves the in-memory
        /// list as it was.
        /// </summary>
        public void RefreshComponentsList()
        {
            string componentInfoFile = GetComponentInfoXmlFile();

            if (File.Exists(componentInfoFile))
                m_ComponentInfoXmlDocument.Load(componentInfoFile);
        }

        /// <summary>
        /// The SortedList that ReadParasolidFile returns replaces bodyids. A result that is not a
        /// SortedList sets bodyids to null.
        /// </summary>
        public void ReadObject()
        {
            // Null when GeomInfo.x_b is absent, and bodyids then keeps its current content.
            string Psfile = GetGeomInfoFile();

            if (Psfile != null)
            {
                Assembly assem;

                // Drivers.dll is loaded by full path from the application's startup folder, and
                // PsUtility is found through ApplicationDocument. ReadParasolidFile is then called
                // by name through reflection, with the geometry file path as its only argument.
                assem = Assembly.LoadFile(Path.Combine(System.Windows.Forms.Application.StartupPath, "Drivers.dll"));

                if (assem != null)
                {
                    Type type = null;

                    type = ApplicationDocument.GetTypeFromDocType("DRARINIX.Drivers.PsUtility", assem);

                    if (type != null)
                    {
                        object obj = type.InvokeMember("ReadParasolidFile",
                                             BindingFlags.InvokeMethod, null,
                                             "", new object[] { Psfile });

                        bodyids = obj as SortedList;
                    }
                }
            }
        }

        /// <summary>
        /// The first registration for an esId wins, and a later object with the same id is ignored
        /// without notice. To replace an entry, call RemoveDataObject first.
        /// </summary>
        public void AddToEsIdDatObjectsMap(int esID, DRARINIXDataObjects dataObject)
        {
            if (!EsIdDataObjectsList.ContainsKey(esID))
            {
                EsIdDataObjectsList.Add(esID, dataObject);
            }
        }

        /// <summary>
        /// Ids of zero or below are ignored, and the first mapping for a refId is kept.
        /// </summary>
        public void AddBodyId(int refId, int psID)
        {
            if (refId <= 0) return;
            // Lazy creation covers objects built from the templates, where the constructor leaves
            // bodyids null.
            if (bodyids == null) bodyids = new System.Collections.SortedList();
            if (!bodyids.ContainsKey(refId))
            {
                bodyids.Add(refId, psID);
            }
        }

        /// <summary>
        /// The cached nodes such as NextId and NamedViews are taken again from the new document.
        /// </summary>
        internal void ReplaceDetailInfoXMLDocument(XmlDocument xmlDocument)
        {
            // A null argument keeps the current document and cached nodes. The new document must
            // already contain NamedViews and Overrides, because this path does not create them,
            // and those cached fields would otherwise become null.
            if (xmlDocument == null)
                return;
            else
            {
                m_DetailInfoXmlDocument = xmlDocument;
                InitDetailInfoXMLMembers();
            }
        }

        /// <summary>
        /// Resolves esPointCloudFileName against the object folder. For example, scan01.xyz in
        /// C:\p\Objects\ObjectA gives C:\p\Objects\ObjectA\scan01.xyz. Returns null when the
        /// element is absent, and does not check that the file exists.
        /// </summary>
        public string GetPointCloudFilePath(XmlNode esDataNode)
        {
            string pointFile = null;
            XmlNode fileNode = esDataNode.SelectSingleNode("esPointDataDetail/esPointCloudFileName");

            if (fileNode != null)
            {
                pointFile = Convert.ToString(fileNode.InnerText);
                pointFile = Path.Combine(m_ObjectPath, pointFile);
            }
            return pointFile;
        }
        /// <summary>
        /// A variant folder sits one level below its file item folder, so the last path segment is
        /// dropped. For example, C:\p\Objects\ObjectA\V1 gives C:\p\Objects\ObjectA.
        /// </summary>
        public string GetFileItemObjectFolderPath()
        {
            if (isVariant)
            {
                return Path.GetDirectoryName(m_ObjectPath);
            }
            return m_ObjectPath;
        }

        /// <summary>
        /// The folder above a variant folder. For example, C:\p\Objects\ObjectA\V1 gives ObjectA.
        /// </summary>
        public string GetFileItemObjectFolderName()
        {
            if (isVariant)
            {
                return Path.GetFileName(Path.GetDirectoryName(m_ObjectPath));
            }
            
            
            return m_ObjectName;
        }

        /// <summary>
        /// Always the last segment of m_ObjectPath, whether or not this is a variant. For a plain
        /// object it equals the object folder name.
        /// </summary>
        public string GetVariantFolderName()
        {
            return Path.GetFileName(m_ObjectPath);
        }


        /// <summary>
        /// Gives the folder relative to Objects: ObjectA for a plain object, or ObjectA\V1 for
        /// variant V1 of ObjectA. Clone places its copies in this same layout.
        /// </summary>
        public string GetObjectFolderName()
        {
            string objectFolder = null;
            if (isVariant)
            {
                objectFolder = GetFileItemObjectFolderName() + "\\" + m_ObjectName;
            }
            else
            {
                objectFolder = m_ObjectName;
            }
            return objectFolder;
        }

        /// <summary>
        /// Null when esDataNode is null, when it has no tessellation file name, or when that file
        /// is not in the object folder.
        /// </summary>
        public string GetTessellationFile(XmlNode esDataNode)
        {
            if (esDataNode != null)
            {
                XmlNode fileNode = esDataNode.SelectSingleNode("esTesselationDetail/esTesselationFileName");
                if (fileNode != null)
                {
                    string fileName = fileNode.InnerText;
                    return GetTessInfoFile(fileName);
                }

            }
            return null;
        }

        /// <summary>
        /// Variants share one ProductInfo.xml in the file item folder, while plain objects keep it
        /// in their own folder. For example, V1 under C:\p\Objects\ObjectA uses
        /// C:\p\Objects\ObjectA\ProductInfo.xml.
        /// </summary>
        private string GetProductInfoXMLFile()
        {
            string sProdInfoPath = Path.Combine(GetFileItemObjectFolderPath(), "ProductInfo.xml");

            return sProdInfoPath;
        }

        /// <summary>
        /// DetailInfo.xml and ComponentInfo.xml always sit in m_ObjectPath itself, for variants and
        /// plain objects alike.
        /// </summary>
        private string GetDetailInfoXmLFile()
        {
            return Path.Combine(m_ObjectPath, "DetailInfo.xml");
        }
        
        private string GetComponentInfoXmlFile()
        {
            return Path.Combine(m_ObjectPath, "ComponentInfo.xml");
        }

        /// <summary>
        /// Each of these getters returns the live document, not a copy. Changes callers make to it
        /// are written by the next Save.
        /// </summary>
        public XmlDocument GetProductInfoXMLDocument()
        {
			if (m_productinfoXmlDocument != null)
				return m_productinfoXmlDocument;
			return null;
        }

        public XmlDocument GetDetailInfoXMLDocument()
        {
            if (m_DetailInfoXmlDocument != null)
                return m_DetailInfoXmlDocument;

            return null;
        }

        public XmlDocument GetComponentInfoXMLDocument()
        {
            if (m_ComponentInfoXmlDocument != null)
                return m_ComponentInfoXmlDocument;

            return null;
        }



        /// <summary>
        /// Takes the cached ComponentNextID and esComponentList nodes again from the new document.
        /// A null argument makes InitComponentInfoXMLMembers throw.
        /// </summary>
        internal void SetComponentInfoXMLDocument(XmlDocument compInfoDoc)
        {
            m_ComponentInfoXmlDocument = compInfoDoc;
            InitComponentInfoXMLMembers();
        }

        /// <summary>
        /// Copies ComponentNextID and esComponentList from ProductInfo into the ComponentInfo
        /// template. The shared ProductInfo document keeps both nodes, so each variant that shares
        /// it takes the same components.
        /// </summary>
        private void SplitProductInfoXml()
        {
            // Loads the template into the existing instance. The template root and the ProductInfo
            // root must both contain ComponentNextID and esComponentList, or the node accesses
            // below throw.
            Assembly assem = Assembly.GetExecutingAssembly();
            string name = GeneralUtility.GetManifestResourceName(assem, "ComponentInfo.xml");

            Stream s = assem.GetManifestResourceStream(name);

            m_ComponentInfoXmlDocument.Load(s);

            XmlElement componentInfoDocumentElement = m_ComponentInfoXmlDocument.DocumentElement;
            XmlElement docElement = m_productinfoXmlDocument.DocumentElement;
            XmlNode sourcecomponentInfoID = docElement.SelectSingleNode("ComponentNextID");
            XmlNode compID = componentInfoDocumentElement.SelectSingleNode("ComponentNextID");

            // The counter is copied as text, so the ComponentInfo copy continues from the same
            // next value; for example, 12 stays 12.
            compID.InnerText = sourcecomponentInfoID.InnerText;

            XmlNode oldComponentsListNode = componentInfoDocumentElement.SelectSingleNode("esComponentList");
            XmlNode sourceComponentsListNode = docElement.SelectSingleNode("esComponentList");

            // ImportNode with deep true makes a copy owned by ComponentInfo. ReplaceChild throws
            // ArgumentException for a node from another document. ProductInfo's own list is left
            // where it is.
            XmlNode ComponentsListNode = m_ComponentInfoXmlDocument.ImportNode(sourceComponentsListNode, true);

            componentInfoDocumentElement.ReplaceChild(ComponentsListNode, oldComponentsListNode);
        }

        /// <summary>
        /// Lists every .xyz file in the object folder by full path. Returns null, not an empty
        /// array, when the folder is missing or holds none. Because the pattern has a three-letter
        /// extension, the directory search also matches longer extensions that begin with xyz.
        /// </summary>
        internal string[] GetPointInfoFile()
        {
            string[] ptfile = null;

            if (Directory.Exists(m_ObjectPath))
            {
                DirectoryInfo thisDir = new DirectoryInfo(m_ObjectPath);

                if (thisDir != null)
                {
                    FileInfo[] psfiles = thisDir.GetFiles("*.xyz");
                    if (psfiles != null && psfiles.Length > 0)
                    {
                        int ptcount = psfiles.Length;
                        ptfile = new string[ptcount];
                        for (int i = 0; i < ptcount; i++)
                        {
                            ptfile[i] = psfiles[i].FullName;
                        }
                    }
                }
            }
            return ptfile;
        }

        /// <summary>
        /// Joins FileName to the object folder and returns the path only if that file exists,
        /// otherwise null. Path.Combine returns an absolute FileName unchanged, so such a name is
        /// checked as given.
        /// </summary>
        internal string GetTessInfoFile(string FileName)
        {
            string tessfile = Path.Combine(m_ObjectPath, FileName);

            FileInfo info = new FileInfo(tessfile);

            if (info.Exists)
                return tessfile;

            return null;
        }

        /// <summary>
        /// The geometry file always has the fixed name GeomInfo.x_b. Null when the file is absent,
        /// which ReadObject treats as having no geometry to read.
        /// </summary>
        public string GetGeomInfoFile()
        {
            string geomfile = Path.Combine(m_ObjectPath, "GeomInfo.x_b");

            FileInfo info = new FileInfo(geomfile);

            if (info.Exists)
                return geomfile;

            return null;
        }

        /// <summary>
        /// The same rule applies to ThumbnailInfo.bmp: the path when the file exists, null
        /// otherwise.
        /// </summary>
        internal string GetThumbnailInfoFile()
        {
            string thumbnailfile = Path.Combine(m_ObjectPath, "ThumbnailInfo.bmp");

            FileInfo info = new FileInfo(thumbnailfile);

            if (info.Exists)
                return thumbnailfile;

            return null;
        }

        /// <summary>
        /// Counts esComponent children of esObject/esComponentList, and gives 0 when the list is
        /// missing. The query starts from the document, so it finds the list only under a root
        /// named esObject.
        /// </summary>
        public int GetComponentCount()
        {
            XmlNode ComponentsListNode = m_ComponentInfoXmlDocument.SelectSingleNode("esObject/esComponentList");

            if (ComponentsListNode != null)
            {
                XmlNodeList childNodes = ComponentsListNode.SelectNodes("esComponent");

                if (childNodes != null)
                {
                    return childNodes.Count;
                }
            }

            return 0;
        }

        /// <summary>
        /// Joins the esDataLocation and VariantLocation attributes. For example, "ObjA" and "V2"
        /// give "ObjA\V2". With no variant, only the location is returned.
        /// </summary>
        public string GetComponentObjectFolderName(int ComponentIndex)
        {
            string eocomponentfolderName = null;
            string variantName = null;

            XmlNode ComponentsListNode = m_ComponentInfoXmlDocument.SelectSingleNode("esObject/esComponentList");

            if (ComponentsListNode != null)
            {
                XmlNodeList childNodes = ComponentsListNode.SelectNodes("esComponent");

                if (childNodes != null)
                {
                    // An index outside the component list gives a null node, and reading
                    // Attributes from it throws.
                    XmlAttributeCollection attrCollection = childNodes[ComponentIndex].Attributes;

                    XmlAttribute attr1 = attrCollection["esDataLocation"];

                    if (attr1 != null)
                        eocomponentfolderName = attr1.Value;

                    XmlAttribute attr2 = attrCollection["VariantLocation"];

                    if (attr2 != null)
                        variantName = attr2.Value;
                }

            }

            // With a variant but no esDataLocation, the null location joins as empty; for example,
            // VariantLocation V2 alone gives \V2. With neither attribute the result is null.
            string fullfoldername = null;

            if (string.IsNullOrEmpty(variantName))
                fullfoldername = eocomponentfolderName;
            else
            {
                fullfoldername = eocomponentfolderName + "\\" + variantName;
            }

            return fullfoldername;
        }

        /// <summary>
        /// Returns the esName attribute of the component at this index. Null when the list or the
        /// attribute is absent. An index past the end gives a null node, and reading its Attributes
        /// throws.
        /// </summary>
        public string GetComponentObjectFileName(int ComponentIndex)
        {
            XmlNode ComponentsListNode = m_ComponentInfoXmlDocument.SelectSingleNode("esObject/esComponentList");

            if (ComponentsListNode != null)
            {
                XmlNodeList childNodes = ComponentsListNode.SelectNodes("esComponent");

                if (childNodes != null)
                {
                    XmlAttributeCollection attrCollection = childNodes[ComponentIndex].Attributes;

                    XmlAttribute attr1 = attrCollection["esName"];

                    if (attr1 != null)
                        return attr1.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// Reads VariantName, which is a different attribute from the VariantLocation used to build
        /// the folder path. Null when absent.
        /// </summary>
        public string GetComponentVariantName(int ComponentIndex)
        {
            XmlNode ComponentsListNode = m_ComponentInfoXmlDocument.SelectSingleNode("esObject/esComponentList");

            if (ComponentsListNode != null)
            {
                XmlNodeList childNodes = ComponentsListNode.SelectNodes("esComponent");

                if (childNodes != null)
                {
                    XmlAttributeCollection attrCollection = childNodes[ComponentIndex].Attributes;

                    XmlAttribute attr1 = attrCollection["VariantName"];

                    if (attr1 != null)
                        return attr1.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// esExclude is a child element here, not an attribute. A missing list or missing element
        /// gives false. Text other than True or False (any case) makes Convert.ToBoolean throw, and
        /// an index past the end throws on the null node.
        /// </summary>
        public bool GetComponentExcludeStatus(int ComponentIndex)
        {
            XmlNode ComponentsListNode = m_ComponentInfoXmlDocument.SelectSingleNode("esObject/esComponentList");

            if (ComponentsListNode != null)
            {
                XmlNodeList childNodes = ComponentsListNode.SelectNodes("esComponent");

                XmlNode componentExcludeStatus = childNodes[ComponentIndex].SelectSingleNode("esExclude");

                if (componentExcludeStatus != null)
                {
                    return Convert.ToBoolean(componentExcludeStatus.InnerText);
                }
            }

            return false;
        }

        /// <summary>
        /// Reads the Name property of esMetaData from ProductInfo, not from ComponentInfo, so all
        /// variants sharing that document return the same name. Null when esMetaData is absent.
        /// </summary>
        public string GetComponentPartName()
        {
            string partname = null;

            XmlNode mdnode = m_productinfoXmlDocument.SelectSingleNode("esObject/esMetaData");

            if (mdnode != null)
            {
                partname = XMLUtil.GetProperty(mdnode, "Name");
            }

            return partname;
        }

        public string GetComponentPartNameWithExtension()
        {
            // Example: esLocation text C:\parts\Pump.step gives Pump.step. InnerXml returns markup
            // when the element has child elements, so only plain text gives a clean name.
            XmlNode esObjectDataNode = m_productinfoXmlDocument.SelectSingleNode("esObject/esObjectData/esLocation");

            if (esObjectDataNode != null)
            {
                // InnerXml is never null for an existing node, so when the node exists the file
                // name is always returned, even an empty one.
                string esObjectDataFilePath = esObjectDataNode.InnerXml;
                if (esObjectDataFilePath != null)
                {
                    return Path.GetFileName(esObjectDataFilePath);
                }
                else
                {
                    return GetComponentPartName();
                }
            }
            else
                return GetComponentPartName();           
        }

        /// <summary>
        /// componentNode stays unchanged when esObject/esComponentList is missing. An index past
        /// the end sets it to null.
        /// </summary>
        public void GetComponentNode(int componentIndex, ref XmlNode componentNode)
        {
            XmlNode ComponentsListNode = m_ComponentInfoXmlDocument.SelectSingleNode("esObject/esComponentList");

            if (ComponentsListNode != null)
            {
                XmlNodeList childNodes = ComponentsListNode.SelectNodes("esComponent");

                componentNode = childNodes[componentIndex];
            }
        }

        /// <summary>
        /// Counts esData elements directly under esDataList, which is where AddesData appends them.
        /// </summary>
        public int GetEsDataCount()
        {
            XmlNodeList esDataList = m_DetailInfoXmlDocument.SelectNodes("esDataList/esData");

            if (esDataList != null)
                return esDataList.Count;

            return 0;
        }

        /// <summary>
        /// Returns the number of DataRef to Parasolid mappings, or 0 while bodyids has not been
        /// created.
        /// </summary>
        public int GetPSDataCount()
        {
            int bidsCount = 0;

            if (bodyids != null)
                bidsCount = bodyids.Count;

            return bidsCount;
        }

        /// <summary>
        /// i indexes esData in document order, the same order GetEsDataCount counts. An index past
        /// the end sets esdata to null.
        /// </summary>
        public void GetEsData(int i, ref XmlNode esdata)
        {
            XmlNodeList esDataNodesCollection = m_DetailInfoXmlDocument.SelectNodes("esDataList/esData");

            esdata = esDataNodesCollection[i];
        }

        public string GetEsDataName(XmlNode esdata)
        {
            // Returns a single space rather than null or empty, both when esMetaData is missing
            // and when it has no Name, so callers always get a non-empty string.
            string name = " ";
            XmlNode metadatanode = esdata.SelectSingleNode("esMetaData");
            if (metadatanode != null)
            {
                name = XMLUtil.GetProperty(metadatanode, "Name");
                if (name == null)
                    name = " ";
            }
            return name;
        }


        /// <summary>
        /// Any non-empty text, whitespace included, counts as available. A missing or empty
        /// PMINonSemanticEntity gives false.
        /// </summary>
        public bool IsNonSemanticDataAvailable(XmlNode esdata)
        {
            bool bIsNonSemanticAvailable = false;

            XmlNode psmiNode = esdata.SelectSingleNode("PMINonSemanticEntity");
            if (psmiNode != null)
            {
                if (!string.IsNullOrEmpty(psmiNode.InnerText))
                    bIsNonSemanticAvailable = true;
            }

            return bIsNonSemanticAvailable;
        }

        /// <summary>
        /// Example: scan01.xyz gives scan01. Unlike GetPointCloudFilePath, no folder is added. Null
        /// when the element is missing.
        /// </summary>
        public string GetPointTag(ref XmlNode esDataNode)
        {
            XmlNode fileNode = esDataNode.SelectSingleNode("esPointDataDetail/esPointCloudFileName");

            if (fileNode != null)
            {
                return Path.GetFileNameWithoutExtension(Convert.ToString(fileNode.InnerText));
            }

            return null;
        }

        /// <summary>
        /// Returns the stored file name as it is, extension included. RemoveTessIdEsDatalist joins
        /// this name to the object folder.
        /// </summary>
        public string GetTesselationTag(ref XmlNode esDataNode)
        {
            XmlNode fileNode = esDataNode.SelectSingleNode("esTesselationDetail/esTesselationFileName");

            if (fileNode != null)
            {
                return Convert.ToString(fileNode.InnerText);
            }

            return null;
        }

        /// <summary>
        /// Maps the DataRef number to its Parasolid tag through bodyids. A refId that is not in the
        /// list returns null from the SortedList, and the int cast then throws.
        /// </summary>
        public int GetPSTag(XmlNode esDataNode)
        {
            // Convert.ToInt32 throws on DataRef text that is not an integer. The value -1 below
            // means the esData has no DataRef element at all.
            XmlNode fileNode = esDataNode.SelectSingleNode("DataRef");

            if (fileNode != null)
            {
                int RefId = Convert.ToInt32(fileNode.InnerText);
                
                return (int)bodyids[RefId];
            }

            return -1;
        }

        /// <summary>
        /// All three XML files are saved before the geometry. Only Parasolid objects whose own Save
        /// reports success add their old id to the set written back into GeomInfo.x_b.
        /// </summary>
        public void Save()
        {
            // For variants this writes ProductInfo to the file item folder, so saving one variant
            // also writes the document its siblings share.
            m_productinfoXmlDocument.Save(GetProductInfoXMLFile());

            m_DetailInfoXmlDocument.Save(GetDetailInfoXmLFile());

            m_ComponentInfoXmlDocument.Save( GetComponentInfoXmlFile());

            // Collects only the pre-save ids of entity nodes whose own save succeeded. These ids
            // are what GeomInfo.x_b is rebuilt from.
            ArrayList psIDs = new ArrayList();
            foreach (KeyValuePair<int, DRARINIXDataObjects> pair in EsIdDataObjectsList)
            {
                int oldpsId = -1;

                bool isFileSaved = false;

                // Every mapped object must implement INodeDataObject, and objects of the five
                // listed types must also implement IDataObject. Otherwise the as-cast gives null
                // and the call throws.
                INodeDataObject commonDataObj = pair.Value as INodeDataObject;

                switch (commonDataObj.GetNodeType())
                {
                    #region IDataObject's Derived classes
                    case UnifiedInterop.NODETYPE.ENTITYNODE:
                    case UnifiedInterop.NODETYPE.POINTCLOUD:
                    case UnifiedInterop.NODETYPE.TESSELATION_FACESET:
                    case UnifiedInterop.NODETYPE.TESSELATION_LINESET:
                    case UnifiedInterop.NODETYPE.TESSELATION_POINTSET:
                        // Each object writes its file into the object folder and reports, through
                        // oldpsId, the id it had before saving. oldpsId stays -1 if the object
                        // does not set it.
                        isFileSaved = (commonDataObj as IDataObject).Save(m_ObjectPath, ref oldpsId);
                        break;
                    #endregion

                    default:
                        break;
                }

                // Point cloud and tessellation objects saved their own files above but add nothing
                // here, so only entity nodes feed the geometry file.
                switch (commonDataObj.GetNodeType())
                {
                    case UnifiedInterop.NODETYPE.ENTITYNODE:
                        if (isFileSaved)
                            psIDs.Add(oldpsId);
                        break;
                }
            }

            // When no Parasolid object saved, SaveGeomInfoFile does nothing, so an existing
            // GeomInfo.x_b stays as it was.
            SaveGeomInfoFile(psIDs);

            psIDs.Clear();
        }

        /// <summary>
        /// Dictionary.Remove ignores a key that is not present, so removing an object that was
        /// never registered does nothing.
        /// </summary>
        internal void RemoveDataObject(DRARINIXDataObjects dataObj)
        {
            int dataID = Convert.ToInt32(dataObj.GetEsId());
            EsIdDataObjectsList.Remove(dataID);           
        }

        /// <summary>
        /// With deleteFolder false, only the top-level files are deleted and subfolders stay. A
        /// failure in File.Delete is not caught on that path.
        /// </summary>
        public bool DeleteVariantFolderAndContents(bool deleteFolder)
        {
            // Returns true on the deleteFolder path even when the folder was already gone. Returns
            // false only for a null path or a failed recursive delete.
            if (m_ObjectPath != null)
            {
                if (deleteFolder)
                {
                    if (Directory.Exists(m_ObjectPath))
                    {
                        try
                        {
                            Directory.Delete(m_ObjectPath, true);
                        }
                        catch
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    // Directory.GetFiles throws DirectoryNotFoundException when the folder is
                    // missing.
                    string[] allFiles = Directory.GetFiles(m_ObjectPath);
                    foreach (string filePath in allFiles)
                    {
                        File.Delete(filePath);
                    }
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true when the point cloud file was deleted or was not there, and false only when
        /// the node names no file or the delete fails. The XML node itself is not touched.
        /// </summary>
        public bool RemovePointIdEsDatalist(XmlNode esDataNode)
        {

            string strFileName = GetPointCloudFilePath(esDataNode);

            if (!string.IsNullOrEmpty(strFileName))
            {
                if (File.Exists(strFileName))
                {
                    try
                    {
                        File.Delete(strFileName);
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
        /// Follows the same rule for the tessellation file: the stored name is joined to the object
        /// folder, and only a missing name or a failed delete gives false.
        /// </summary>
        public bool RemoveTessIdEsDatalist(XmlNode esDataNode)
        {
            string strFileName = GetTesselationTag(ref esDataNode);

            if (!string.IsNullOrEmpty(strFileName))
            {
                string filepath = Path.Combine(m_ObjectPath, strFileName);

                if (File.Exists(filepath))
                {
                    try
                    {
                        File.Delete(filepath);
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
        /// Does nothing for an empty list. Otherwise it loads Drivers.dll the same way as
        /// ReadObject and calls SavePSFile with the id list and the GeomInfo.x_b path in this
        /// object's folder.
        /// </summary>
        private void SaveGeomInfoFile(ArrayList psIDs)
        {
            if (psIDs.Count > 0)
            {
                Type type = null;

                Assembly assem;

                assem = Assembly.LoadFile(Path.Combine(System.Windows.Forms.Application.StartupPath, "Drivers.dll"));

                if (assem != null)
                {
                    type = ApplicationDocument.GetTypeFromDocType("DRARINIX.Drivers.PsUtility", assem);

                    if (type != null)
                    {
                        type.InvokeMember("SavePSFile",
                                             BindingFlags.InvokeMethod, null,
                                             "", new object[] { psIDs, Path.Combine(m_ObjectPath, "GeomInfo.x_b") });
                    }
                }
            }
        }

        /// <summary>
        /// Expects the attributes Name and Value at positions 0 and 1 of each Property. Property
        /// elements with other attribute orders are skipped.
        /// </summary>
        public void SetComponentPartName(string onlyFileName)
        {
            // Example: Property Name="Name" Value="Pump" with onlyFileName Bracket becomes
            // Value="Bracket". Only the first match changes, and nothing is added when no Property
            // matches. This writes to ProductInfo, so every variant sharing it sees the new name.
            XmlNode mdnode = m_productinfoXmlDocument.SelectSingleNode("esObject/esMetaData");

            if (mdnode != null)
            {
                XmlNodeList childNodes = mdnode.SelectNodes("Property");

                int cCount = childNodes.Count;

                for (int i = 0; i < cCount; i++)
                {
                    XmlAttributeCollection attrCollection = childNodes[i].Attributes;

                    if (attrCollection[0].Name == "Name" && attrCollection[0].Value == "Name")
                    {
                        attrCollection[1].Value = onlyFileName;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// After this, almost every member throws a NullReferenceException. m_OverridesNode is not
        /// cleared.
        /// </summary>
        public void ClearData()
        {
            m_productinfoXmlDocument = null;
            m_DetailInfoXmlDocument = null;
            m_ComponentInfoXmlDocument = null;
            m_ObjectPath = null;
            m_ObjectName = null;
            m_NextIDNode = null;
            m_esComponentListNode = null;
            m_ComponentNextIDNode = null;
            m_LocalBoundingBoxNode = null;
            m_NamedViewNode = null;

            // The map is emptied before its field is set to null, so anyone still holding the
            // dictionary from ESIdDataObjectsList also sees it empty.
            ClearDataAlone();

            if (bodyids != null)
            {
                bodyids.Clear();
                bodyids = null;
            }
         
            EsIdDataObjectsList = null;
        }

        /// <summary>
        /// Empties the map but keeps the same dictionary instance, and leaves the XML untouched.
        /// After ClearData the map is null and this does nothing.
        /// </summary>
        public void ClearDataAlone()
        {
            if (EsIdDataObjectsList != null)
            {
                EsIdDataObjectsList.Clear();
            }
        }

        /// <summary>
        /// This and the three queries below always assign the ref list, even when they return
        /// false. Callers then get an empty list rather than their previous value.
        /// </summary>
        public bool GetEsFeatureData(ref XmlNodeList featureNodesCollection)
        {
            featureNodesCollection = m_DetailInfoXmlDocument.SelectNodes("esDataList/FeatureCollection/ChildNode");
            if (featureNodesCollection == null || featureNodesCollection.Count < 1)
                return false;
            return true;
        }

        public bool GetEsFolderData(ref XmlNodeList folderXmlCollection)
        {
            folderXmlCollection = m_DetailInfoXmlDocument.SelectNodes("esDataList/FoldersCollection/Folder");
            if (folderXmlCollection == null || folderXmlCollection.Count < 1)
                return false;
            return true;
        }

        public bool GetEsDrawingSheetData(ref XmlNodeList sheetsCollection)
        {
            sheetsCollection = m_DetailInfoXmlDocument.SelectNodes("esDataList/SheetCollection/DrawingSheet");
            if (sheetsCollection == null || sheetsCollection.Count < 1)
                return false;
            return true;
        }

        public bool GetEsDrawingViewData(ref XmlNodeList viewsCollection)
        {
            viewsCollection = m_DetailInfoXmlDocument.SelectNodes("esDataList/ViewCollection/DrawingView");
            if (viewsCollection == null || viewsCollection.Count < 1)
                return false;
            return true;
        }
        /// <summary>
        /// Appends an empty NamedViews as the last child of the root when none exists. A second
        /// call adds nothing.
        /// </summary>
        private void CreateNamedViewNode()
        {
            XmlNode namedViewNode = m_DetailInfoXmlDocument.SelectSingleNode("esDataList/NamedViews");
            if (namedViewNode != null) return;

            XmlElement docElement = m_DetailInfoXmlDocument.DocumentElement;

            XmlElement emptyNamedViewElement = m_DetailInfoXmlDocument.CreateElement("NamedViews");

            docElement.AppendChild(emptyNamedViewElement);
        }

        /// <summary>
        /// NextId is raised before the node is appended, so the stored value is always one past the
        /// last id handed out.
        /// </summary>
        public void AddesData(XmlNode esDatanode)
        {
            //Increment as next new node will be assigned this id.
            IncrementEsdataNextCount();
            
            // The node must have been created by m_DetailInfoXmlDocument, or AppendChild throws.
            // It goes directly under the root, where GetEsDataCount and GetEsData find it.
            m_DetailInfoXmlDocument.DocumentElement.AppendChild(esDatanode);
        }

        /// <summary>
        /// Node creation is handed to the folder object along with this DetailInfo document.
        /// OriginalDataObject must be a FolderItemObject, or the as-cast gives null and the call
        /// throws.
        /// </summary>
        internal void CreateAndAddFolderDataNode(DRARINIXTreeNode childNode, string NodeName, UnifiedInterop.ITreeNode ParentNode)
        {
            XmlNode esDataNode = (childNode.OriginalDataObject as FolderItemObject).CreateFolderDataNode(m_DetailInfoXmlDocument, NodeName, ParentNode);
        }
        /// <summary>
        /// The same applies to sheets: OriginalDataObject must be a DrawingSheetNodeObject, and it
        /// receives this DetailInfo document.
        /// </summary>
        internal void CreateAndAddSheetDataNode(DRARINIXTreeNode childNode, string NodeName, UnifiedInterop.ITreeNode ParentNode)
        {
            XmlNode esDataNode = (childNode.OriginalDataObject as DrawingSheetNodeObject).CreateSheetDataNode(m_DetailInfoXmlDocument, NodeName, ParentNode);
        }

        /// <summary>
        /// The id is read before the increment in AddesData. For example, with NextId 7 the node
        /// gets esId 7 and NextId becomes 8. The object is mapped under that id even when an
        /// existing node is reused.
        /// </summary>
        internal void CreateAndAddESDataNode(DRARINIXTreeNode childNode)
        {
            int eSDataID = GetNextID();
            // The object is registered before the reuse check, so the map gets the id on both
            // paths.
            AddToEsIdDatObjectsMap(eSDataID, childNode.OriginalDataObject as DRARINIXDataObjects);

            XmlNode esDataNodeExisted = null;

            // A node whose esId equals NextId is reused instead of a new one being created, and
            // NextId is not incremented on that path.
            if (IsDataNodeWithEsIDAlreadyAdded(ref esDataNodeExisted))
            {
                if (esDataNodeExisted != null)
                {
                    (childNode.OriginalDataObject as IDataObject).SetEsDataXMLNode(esDataNodeExisted);
                }

                return;
            }
 
            // The new node gets eSDataID, the NextId read at the top, before AddesData raises the
            // counter.
            XmlNode esDataNode = (childNode.OriginalDataObject as IDataObject).CreateESDataNode(m_DetailInfoXmlDocument, eSDataID);

            AddesData(esDataNode);
        }

        /// <summary>
        /// Looks for an esData under the root whose esId attribute equals NextId as text. For
        /// example, NextId 7 matches esId="7" but not "07". Nodes without esId compare as null and
        /// never match, and the first match is returned.
        /// </summary>
        private bool IsDataNodeWithEsIDAlreadyAdded(ref XmlNode exstEsDataNode)
        {
            string curEsId = GetNextID().ToString();
            bool isDataAdded = false;
            XmlNodeList existingEsDataNodes = m_DetailInfoXmlDocument.DocumentElement.SelectNodes("esData");

            for (int i = 0; i < existingEsDataNodes.Count; i++)
            {
                XmlNode tempEsDataNode = existingEsDataNodes[i];
                string esDataID = null;
                XmlAttributeCollection attrCollection = tempEsDataNode.Attributes;

                if (attrCollection != null)
                {
                    if (attrCollection["esId"] != null)
                    {
                        esDataID = attrCollection["esId"].Value;
                    }
                }

                if (String.Compare(curEsId, esDataID) == 0)
                {
                    isDataAdded = true;
                    exstEsDataNode = tempEsDataNode;
                    break;
                }
            }

            return isDataAdded;
        }

        /// <summary>
        /// ComponentNextID is raised by one for each appended node. The id inside compNode comes
        /// from the caller.
        /// </summary>
        public void AddComponentNodeToComponentListNode(XmlNode compNode)
        {
            if (compNode != null)
            {
                // Example: ComponentNextID 4 becomes 5, and compNode is appended at the end of
                // esComponentList. compNode must belong to ComponentInfo. A null compNode changes
                // nothing.
                int newNextID = GetComponentNextID() + 1;
                m_ComponentNextIDNode.InnerText = newNextID.ToString();
                m_esComponentListNode.AppendChild(compNode);
            }
        }

        /// <summary>
        /// Attaches GroupNodeCollection under the esData whose esId equals GroupId, and attaches
        /// nothing when no esData matches. A node has only one parent, so appending moves the
        /// collection out of any parent it already had.
        /// </summary>
        public void AddGroupNodeCollection(string GroupId, XmlNode GroupNodeCollection)
        {
            if (GroupNodeCollection != null)
            {
                XmlNodeList existingEsDataNodes = m_DetailInfoXmlDocument.DocumentElement.SelectNodes("esData");

                for (int i = 0; i < existingEsDataNodes.Count; i++)
                {
                    XmlNode tempEsDataNode = existingEsDataNodes[i];
                    string esDataID = null;
                    XmlAttributeCollection attrCollection = tempEsDataNode.Attributes;
                    // Stops at the first esId attribute. A node without one keeps esDataID null
                    // and never matches.
                    for (int j = 0; j < attrCollection.Count; j++)
                    {
                        if (attrCollection[j].Name == "esId")
                        {
                            esDataID = attrCollection[j].Value;
                        }

                        if (esDataID != null)
                            break;
                    }

                    if (String.Compare(GroupId, esDataID) == 0)
                    {
                        tempEsDataNode.AppendChild(GroupNodeCollection);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Parses the NextId text. Throws when DetailInfo had no NextId element or when the text is
        /// not an integer.
        /// </summary>
        public int GetNextID()
        {
            return Convert.ToInt32(m_NextIDNode.InnerText);
        }

        public void SetNextID(int nextId)
        {
            m_NextIDNode.InnerText = nextId.ToString();
        }

        /// <summary>
        /// Example: NextId 7 is stored as 8, and 8 is returned. A caller that needs the id for a
        /// new node must read GetNextID before calling this.
        /// </summary>
        internal int IncrementEsdataNextCount()
        {
            int NextID = GetNextID();

            NextID = NextID + 1;

            SetNextID(NextID);

            return NextID;
        }

        public int GetComponentNextID()
        {
            return Convert.ToInt32(m_ComponentNextIDNode.InnerText);
        }

        public Box3D GetLocalBoundingBox()
        {
            Box3D sbbox = new Box3D();

            if (m_LocalBoundingBoxNode != null)
            {
                string str = m_LocalBoundingBoxNode.InnerText;
                if (!string.IsNullOrEmpty(str))
                {
                    // The text holds six space-separated values in the order xmin xmax ymin ymax
                    // zmin zmax, written by SetLocalBoundingBox. Fewer values throw.
                    string[] coords = str.Split(' ');

                    // Example: text "0 10 -5 5 0 2" gives xmin 0, xmax 10, ymin -5, ymax 5, zmin
                    // 0, zmax 2. Values after the sixth are ignored, and a double space leaves an
                    // empty token in its slot.
                    sbbox.xmin = XMLUtil.ParseCoordinate(coords[0]);
                    sbbox.xmax = XMLUtil.ParseCoordinate(coords[1]);
                    sbbox.ymin = XMLUtil.ParseCoordinate(coords[2]);
                    sbbox.ymax = XMLUtil.ParseCoordinate(coords[3]);
                    sbbox.zmin = XMLUtil.ParseCoordinate(coords[4]);
                    sbbox.zmax = XMLUtil.ParseCoordinate(coords[5]);

                    return sbbox;
                }
            }

            // A missing node and empty text both give a box from Initialize, so a cleared box
            // reads the same as no box at all.
            sbbox.Initialize();

            return sbbox;
        }

        public void SetLocalBoundingBox(Box3D bbox)
        {
            // The element is created on the first write, so callers need not ensure it exists
            // beforehand.
            if (m_LocalBoundingBoxNode == null)
                CreateLocalBoundingBoxNode();

            StringBuilder strbuilder = new StringBuilder();
            // InvariantCulture keeps a point as the decimal separator under any locale. For
            // example, 1.5 stays 1.5 rather than 1,5, so the space-separated text keeps a fixed
            // form.
            strbuilder.Append(bbox.xmin.ToString(CultureInfo.InvariantCulture));
            strbuilder.Append(' ');
            strbuilder.Append(bbox.xmax.ToString(CultureInfo.InvariantCulture));
            strbuilder.Append(' ');
            strbuilder.Append(bbox.ymin.ToString(CultureInfo.InvariantCulture));
            strbuilder.Append(' ');
            strbuilder.Append(bbox.ymax.ToString(CultureInfo.InvariantCulture));
            strbuilder.Append(' ');
            strbuilder.Append(bbox.zmin.ToString(CultureInfo.InvariantCulture));
            strbuilder.Append(' ');
            strbuilder.Append(bbox.zmax.ToString(CultureInfo.InvariantCulture));
            m_LocalBoundingBoxNode.InnerText = strbuilder.ToString();
        }

        /// <summary>
        /// Merges the entity box into the stored box. An empty stored text gives an initialized box
        /// first.
        /// </summary>
        public void UpdateLocalBoundingBox(Box3D entityBBox)
        {
            Box3D bbox = GetLocalBoundingBox();

            ArrayList list = new ArrayList(2);
            list.Add(bbox);
            list.Add(entityBBox);

            // The stored box and the entity box are combined by MathUtility, and the result
            // replaces the stored text.
            bbox = MathUtility.GetBoundingBoxFromBoxes(ref list);

            SetLocalBoundingBox(bbox);
        }


        private void CreateLocalBoundingBoxNode()
        {
            XmlNode localBBOXNode = m_DetailInfoXmlDocument.CreateNode(XmlNodeType.Element, "LocalBoundingBox", "");

            XmlNode esDataListNode = m_DetailInfoXmlDocument.SelectSingleNode("esDataList");

            // The new element is appended as the last child of esDataList, and the node returned
            // by AppendChild is cached.
            m_LocalBoundingBoxNode = esDataListNode.AppendChild(localBBOXNode);            
        }

        public void ClearLocalBoundingBox()
        {
            // Throws when no LocalBoundingBox element exists yet. After it runs,
            // GetLocalBoundingBox returns an initialized box.
            m_LocalBoundingBoxNode.InnerText = "";
        }

        /// <summary>
        /// The node is removed from the document before its file is deleted. The file names are
        /// still read from the detached node, which keeps its children.
        /// </summary>
        public void RemoveESDataNodeInList(DRARINIXDataObjects dataObj, UnifiedInterop.NODETYPE NodeType)
        {
            XmlNode esDataNode = null;
            // The data object supplies its own esData node. That node must be a direct child of
            // the DetailInfo root, or RemoveChild throws.
            dataObj.GetEsDataXMLNode(ref esDataNode);

            m_DetailInfoXmlDocument.DocumentElement.RemoveChild(esDataNode);

		    // NodeType comes from the caller, not from the object, so which file gets deleted
		    // depends only on this argument.
		    switch (NodeType)
            {
                case UnifiedInterop.NODETYPE.POINTCLOUD:
                    {
                        RemovePointIdEsDatalist(esDataNode);
                    }
                    break;

                case UnifiedInterop.NODETYPE.TESSELATION_FACESET:
                case UnifiedInterop.NODETYPE.TESSELATION_LINESET:
                case UnifiedInterop.NODETYPE.TESSELATION_POINTSET:
                    {
                        RemoveTessIdEsDatalist(esDataNode);
                    }
                    break;

                default:
                    break;
            }

            // The object is unregistered last, so Save no longer writes its file.
            RemoveDataObject(dataObj);
        }

        public void ReplaceComponentNodeToComponentListNode(XmlNode oldCompNode, XmlNode newCompNode)
        {

            // Matches by reference, not by content. newCompNode must belong to ComponentInfo.
            // ComponentNextID is unchanged, and nothing happens when oldCompNode is not in the
            // list.
            XmlNodeList compNodes = m_esComponentListNode.SelectNodes("esComponent");

            for (int i = 0; i < compNodes.Count; i++)
            {
                XmlNode tempCompNode = compNodes[i];

                if (oldCompNode == tempCompNode)
                {
                    m_esComponentListNode.ReplaceChild(newCompNode, tempCompNode);
                }
            }
            

        }

        /// <summary>
        /// Resets the component counter to 1, so later components are numbered from the start
        /// again.
        /// </summary>
        public void RemoveComponentListNode()
        {
            if (m_esComponentListNode == null) return;

            // XmlElement.RemoveAll drops the list element's own attributes as well as its
            // components. The change stays in memory until Save.
            m_esComponentListNode.RemoveAll();
            m_ComponentNextIDNode.InnerText = "1";
        }

        /// <summary>
        /// Removal uses the captured node list, which does not change while the nodes are removed.
        /// The id counter is reset to 1 and the in-memory map is cleared so that the two stay in
        /// step.
        /// </summary>
        public void RemoveEsDataListNode()
        {
            // Other root children such as NextId, NamedViews, Overrides and LocalBoundingBox
            // remain, so the cached fields still point into the document.
            XmlElement docElement = m_DetailInfoXmlDocument.DocumentElement;

            XmlNodeList esDataNodesCollection = docElement.SelectNodes("esData");

            int esDatacount = esDataNodesCollection.Count;

            for (int i = 0; i < esDatacount; i++)
            {
                docElement.RemoveChild(esDataNodesCollection[i]);
            }

            ClearDataAlone();

            SetNextID(1);
        }

        /// <summary>
        /// Every esComponent must have an esComponentID child, or the lookup throws.
        /// </summary>
        public XmlNode GetComponentNode(string componentId)
        {
            // Compares the esComponentID text exactly and with case. Returns the first match, or
            // null.
            XmlNode retNode = null;
            XmlNodeList childNodes = m_esComponentListNode.SelectNodes("esComponent");
            foreach (XmlNode childNode in childNodes)
            {
                string nodeID = childNode.SelectSingleNode("esComponentID").InnerText;
                if (nodeID == componentId)
                {
                    retNode = childNode;
                    break;
                }
            }
            return retNode;
        }

        /// <summary>
        /// Setting this changes the result of every path getter at once. Clone sets it on the copy
        /// only after construction.
        /// </summary>
        public bool IsAVariant
        {
            get { return isVariant; }
            set { isVariant = value; }
        }

        public bool Modified
        {
            get { return isModified; }
            set { isModified = value; }
        }

        /// <summary>
        /// Returns the live dictionary, not a copy. It is null after ClearData.
        /// </summary>
        public Dictionary<int, DRARINIXDataObjects> ESIdDataObjectsList
        {
            get { return EsIdDataObjectsList; }            
        }

        #region Named Views

        /// <summary>
        /// Adding a view does not check for duplicate names. A second view with the same name is
        /// stored but can never be found by GetNamedViewDetails or RemoveNamedViewDetails.
        /// </summary>
        public void SetNamedViewDetails(string viewName, double[] matrix, double centXValue, double centYValue, double centZValue, double scaleValue, ShadeMode shadeMode, ClipPlane clipPlane)
        {
            // Builds a View element holding Name, ModelViewMatrix, ViewportData (CentX, CentY,
            // CentZ, Scale), ShadeMode, and an optional SectionViewData. The element is built in
            // full before it is attached.
            XmlNode nameNode = m_DetailInfoXmlDocument.CreateNode(XmlNodeType.Element, "Name", null);
            XmlText viewNameNode = m_DetailInfoXmlDocument.CreateTextNode(viewName);
            nameNode.AppendChild(viewNameNode);
            
            XmlText matrixList = m_DetailInfoXmlDocument.CreateTextNode(XMLUtil.ConvertDoubleArrayToString(matrix));
            XmlNode mvmNode = m_DetailInfoXmlDocument.CreateNode(XmlNodeType.Element, "ModelViewMatrix", null);
            mvmNode.AppendChild(matrixList);

            XmlNode xcenNode = m_DetailInfoXmlDocument.CreateNode(XmlNodeType.Element, "CentX", null);
            xcenNode.InnerText = centXValue.ToString();

            XmlNode ycenNode = m_DetailInfoXmlDocument.CreateNode(XmlNodeType.Element, "CentY", null);
            ycenNode.InnerText = centYValue.ToString();

            XmlNode zcenNode = m_DetailInfoXmlDocument.CreateNode(XmlNodeType.Element, "CentZ", null);
            zcenNode.InnerText = centZValue.ToString();

            XmlNode scaleNode = m_DetailInfoXmlDocument.CreateNode(XmlNodeType.Element, "Scale", null);
            scaleNode.InnerText = scaleValue.ToString();

            XmlNode vpNode = m_DetailInfoXmlDocument.CreateNode(XmlNodeType.Element, "ViewportData", null);
            vpNode.AppendChild(xcenNode);
            vpNode.AppendChild(ycenNode);
            vpNode.AppendChild(zcenNode);
            vpNode.AppendChild(scaleNode);

            XmlNode shadeModeNode = m_DetailInfoXmlDocument.CreateNode(XmlNodeType.Element, "ShadeMode", null);
            shadeModeNode.InnerText = EnumUtility.StringValueOf(shadeMode);

            XmlNode viewNode = m_DetailInfoXmlDocument.CreateNode(XmlNodeType.Element, "View", null);
            viewNode.AppendChild(nameNode);
            viewNode.AppendChild(mvmNode);
            viewNode.AppendChild(vpNode);
            viewNode.AppendChild(shadeModeNode);

            if (clipPlane != null)
            {
                XmlNode typeNode = m_DetailInfoXmlDocument.CreateNode(XmlNodeType.Element, "PlaneType", null);
                // The plane type is stored as its integer value and cast back to the enum on read.
                typeNode.InnerText = ((int)(clipPlane.m_PlaneType)).ToString();

                XmlNode needCapNode = m_DetailInfoXmlDocument.CreateNode(XmlNodeType.Element, "NeedCap", null);
                // Flags are written as 1 or 0, and the reader treats only 1 as true.
                needCapNode.InnerText = ((clipPlane.m_bNeedSecCap == true) ? 1 : 0).ToString(); ;

                XmlNode showOutlineNode = m_DetailInfoXmlDocument.CreateNode(XmlNodeType.Element, "ShowOutline", null);
                showOutlineNode.InnerText = ((clipPlane.m_isShowOutLine == true) ? 1 : 0).ToString();

                XmlNode planeRGBNode = m_DetailInfoXmlDocument.CreateNode(XmlNodeType.Element, "CapPlaneColorRGB", null);
                planeRGBNode.InnerText = XMLUtil.ConvertDoubleArrayToString(clipPlane.m_PlaneColorRGB);

                XmlNode offsetDistNode = m_DetailInfoXmlDocument.CreateNode(XmlNodeType.Element, "OffsetDistance", null);
                offsetDistNode.InnerText = (clipPlane.m_dOffsetDistance).ToString();

                XmlNode rotation1Node = m_DetailInfoXmlDocument.CreateNode(XmlNodeType.Element, "Rotation1", null);
                rotation1Node.InnerText = (clipPlane.m_dRotation1).ToString();

                XmlNode rotation2Node = m_DetailInfoXmlDocument.CreateNode(XmlNodeType.Element, "Rotation2", null);
                rotation2Node.InnerText = (clipPlane.m_dRotation2).ToString();

                XmlNode sectionViewDataNode = m_DetailInfoXmlDocument.CreateNode(XmlNodeType.Element, "SectionViewData", null);

                // Face center, normal and reference direction are written only for FACE planes,
                // ahead of the common elements. The reader finds each element by name, so their
                // order inside SectionViewData does not matter.
                if (clipPlane.m_PlaneType == ClipPlane.PlaneType.FACE)
                {
                    XmlNode faceCenterNode = m_DetailInfoXmlDocument.CreateNode(XmlNodeType.Element, "FaceCenter", null);
                    faceCenterNode.InnerText = XMLUtil.ConvertDoubleArrayToString(clipPlane.m_ClipFaceCenter);

                    XmlNode faceNormalNode = m_DetailInfoXmlDocument.CreateNode(XmlNodeType.Element, "FaceNormal", null);
                    faceNormalNode.InnerText = XMLUtil.ConvertDoubleArrayToString(clipPlane.m_ClipFaceNormal);

                    XmlNode faceRefDirNode = m_DetailInfoXmlDocument.CreateNode(XmlNodeType.Element, "FaceRefDir", null);
                    faceRefDirNode.InnerText = XMLUtil.ConvertDoubleArrayToString(clipPlane.m_ClipFaceRefDir);

                    sectionViewDataNode.AppendChild(faceCenterNode);
                    sectionViewDataNode.AppendChild(faceNormalNode);
                    sectionViewDataNode.AppendChild(faceRefDirNode);
                }
                
                sectionViewDataNode.AppendChild(typeNode);
                sectionViewDataNode.AppendChild(needCapNode);
                sectionViewDataNode.AppendChild(showOutlineNode);
                sectionViewDataNode.AppendChild(planeRGBNode);
                sectionViewDataNode.AppendChild(offsetDistNode);
                sectionViewDataNode.AppendChild(rotation1Node);
                sectionViewDataNode.AppendChild(rotation2Node);

                viewNode.AppendChild(sectionViewDataNode);
            }

            // The view is appended under the cached NamedViews node, which must exist, or this
            // throws.
            m_NamedViewNode.AppendChild(viewNode);
        }

        /// <summary>
        /// Returns null rather than an empty list when there are no named views.
        /// </summary>
        public List<string> GetAllNamesFromNamedViews()
        {
            // Names come back in document order, which is the order the views were added.
            XmlNodeList nameNodes = m_NamedViewNode.SelectNodes("View/Name");
            List<string> allNamedViewNames = null;

            if (nameNodes.Count > 0)
            {
                allNamedViewNames = new List<string>(nameNodes.Count);

                foreach (XmlNode node in nameNodes)
                {
                    allNamedViewNames.Add(node.InnerText);
                }
            }

            return allNamedViewNames;
        }

        /// <summary>
        /// Leaves every ref argument unchanged when no view has this name. When names repeat, the
        /// first View in document order is used.
        /// </summary>
        public void GetNamedViewDetails(string viewName, ref double[] matrix, ref double centXValue, ref double centYValue, ref double centZValue, ref double scaleValue, ref ShadeMode shadeMode, ref ClipPlane clipPlane)
        {
            XmlNodeList viewNameNodes = m_NamedViewNode.SelectNodes("View/Name");
            XmlNode viewNode = null;

            foreach (XmlNode node in viewNameNodes)
            {
                // Names must match exactly, case included.
                if (node.InnerText == viewName)
                {
                    viewNode = node.ParentNode;
                    break;
                }
            }

            if (viewNode == null) return;

            XmlNode matrixNode = viewNode.SelectSingleNode("ModelViewMatrix");
            // ModelViewMatrix and the four ViewportData children are required. A missing one
            // throws.
            matrix = XMLUtil.GetDoublesFromString(matrixNode.InnerText);

            XmlNode viewportNode = viewNode.SelectSingleNode("ViewportData");
            double[] viewport = new double[4];
            // ViewportData children are read by position as CentX, CentY, CentZ, Scale, so this
            // order must match the order in which SetNamedViewDetails appends them.
            for (int i = 0; i < 4; i++)
                viewport[i] = Convert.ToDouble(viewportNode.ChildNodes[i].InnerText);

            centXValue = viewport[0];
            centYValue = viewport[1];
            centZValue = viewport[2];
            scaleValue = viewport[3];

            // When ShadeMode is absent, shadeMode keeps the caller's value.
            XmlNode shadeModeNode = viewNode.SelectSingleNode("ShadeMode");
            if (shadeModeNode != null)
            {
                try
                {
                    // A ShadeMode string that cannot be parsed falls back to eHLR instead of
                    // failing the load.
                    shadeMode = (ShadeMode)EnumUtility.EnumValueOf(shadeModeNode.InnerText, typeof(ShadeMode));
                }
                catch
                {
                    // The fallback value set here is ShadeMode.HiddenLine.
                    shadeMode = ShadeMode.HiddenLine;
                }
            }

            XmlNode sectionViewDataNode = viewNode.SelectSingleNode("SectionViewData");
            if (sectionViewDataNode != null)
            {
                // A SectionViewData element means a clip plane is present. Without it, clipPlane
                // keeps the caller's value.
                clipPlane = new ClipPlane();

                XmlNode typeNode = viewNode.SelectSingleNode("SectionViewData/PlaneType");
                // Once SectionViewData exists, every common child is required, and a missing one
                // throws. NeedCap and ShowOutline read 1 as true and any other integer as false.
                clipPlane.m_PlaneType = (ClipPlane.PlaneType)Convert.ToInt32(typeNode.InnerText);

                XmlNode needCapNode = viewNode.SelectSingleNode("SectionViewData/NeedCap");
                clipPlane.m_bNeedSecCap = (Convert.ToInt32(needCapNode.InnerText) == 1) ? true : false;

                XmlNode showOutlineNode = viewNode.SelectSingleNode("SectionViewData/ShowOutline");
                clipPlane.m_isShowOutLine = (Convert.ToInt32(showOutlineNode.InnerText) == 1) ? true : false;

                XmlNode planeRGBNode = viewNode.SelectSingleNode("SectionViewData/CapPlaneColorRGB");
                clipPlane.m_PlaneColorRGB = XMLUtil.GetDoublesFromString(planeRGBNode.InnerText);

                XmlNode offsetDistNode = viewNode.SelectSingleNode("SectionViewData/OffsetDistance");
                clipPlane.m_dOffsetDistance = Convert.ToDouble(offsetDistNode.InnerText);

                XmlNode rotation1Node = viewNode.SelectSingleNode("SectionViewData/Rotation1");
                clipPlane.m_dRotation1 = Convert.ToDouble(rotation1Node.InnerText);

                XmlNode rotation2Node = viewNode.SelectSingleNode("SectionViewData/Rotation2");
                clipPlane.m_dRotation2 = Convert.ToDouble(rotation2Node.InnerText);

                // Face center, normal and reference direction are stored only for ePlaneOnFace
                // planes, so they are read only for that type.
                if (clipPlane.m_PlaneType == ClipPlane.PlaneType.FACE)
                {
                    XmlNode faceCenterNode = viewNode.SelectSingleNode("SectionViewData/FaceCenter");
                    clipPlane.m_ClipFaceCenter = XMLUtil.GetDoublesFromString(faceCenterNode.InnerText);

                    XmlNode faceNormalNode = viewNode.SelectSingleNode("SectionViewData/FaceNormal");
                    clipPlane.m_ClipFaceNormal = XMLUtil.GetDoublesFromString(faceNormalNode.InnerText);

                    XmlNode faceRefDirNode = viewNode.SelectSingleNode("SectionViewData/FaceRefDir");
                    clipPlane.m_ClipFaceRefDir = XMLUtil.GetDoublesFromString(faceRefDirNode.InnerText);
                }
            }
        }

        /// <summary>
        /// Removes only the first View with the given name.
        /// </summary>
        public void RemoveNamedViewDetails(string viewName)
        {
            // Names must match exactly. When no view has the name, the views stay as they are.
            XmlNodeList viewNameNodes = m_NamedViewNode.SelectNodes("View/Name");
            XmlNode viewNode = null;

            foreach (XmlNode node in viewNameNodes)
            {
                if (node.InnerText == viewName)
                {
                    viewNode = node.ParentNode;
                    break;
                }
            }

            if (viewNode != null)
            {
                m_NamedViewNode.RemoveChild(viewNode);
            }
        }

        #endregion

        #region Overrides

        private void CreateOverridesNode()
        {
            // Follows the same pattern as CreateNamedViewNode: an empty Overrides element is
            // appended to the root only when none exists.
            XmlNode OverridesNode = m_DetailInfoXmlDocument.SelectSingleNode("esDataList/Overrides");
            if (OverridesNode != null) return;

            XmlElement docElement = m_DetailInfoXmlDocument.DocumentElement;

            XmlElement emptyOverridesElement = m_DetailInfoXmlDocument.CreateElement("Overrides");

            docElement.AppendChild(emptyOverridesElement);
        }

        /// <summary>
        /// Counts Property elements, not ChildNodes. For example, two ChildNodes with three and two
        /// properties give 5.
        /// </summary>
        public int GetOverridesCount()
        {
            XmlNodeList props = m_OverridesNode.SelectNodes("ChildNode/Property");
            if (props == null) return 0;
            return props.Count;
        }

        /// <summary>
        /// All outputs get defaults first, so an index past the end leaves them as UNKNOWN or
        /// empty. The unit output is always eUnitless, because no unit is read from the XML.
        /// </summary>
        public void GetOverrideAt(int Index_in, out string PathId, out string DataId, out UnifiedInterop.OVERRIDE_PROPERTY OverridePropertyType_out, out string OverridePropertyValue_out, out UnifiedInterop.UNITS OverridePropertyValueUnit_out, out UnifiedInterop.VALUE_TYPE OverridePropertyValuesType_out)
        {
            PathId = string.Empty;
            DataId = string.Empty;
            OverridePropertyType_out = UnifiedInterop.OVERRIDE_PROPERTY.OVERRIDE_UNKNOWN;
            OverridePropertyValue_out = null;
            OverridePropertyValueUnit_out = UnifiedInterop.UNITS.N_A_UNITS;
            OverridePropertyValuesType_out = UnifiedInterop.VALUE_TYPE.VARIANT;
            XmlNodeList props = m_OverridesNode.SelectNodes("ChildNode/Property");
            // The index counts Property nodes across all ChildNodes in document order, the same
            // order that GetOverridesCount counts.
            XmlNode propNode = props[Index_in];
            if (propNode != null)
            {
                // PathID and DataID come from the enclosing ChildNode, while Name, Value and
                // VALUE_TYPE come from the Property, and a missing attribute throws. Example: with
                // ChildNodes holding 2 and 3 properties, index 2 is the first Property of the
                // second ChildNode.
                PathId = propNode.ParentNode.Attributes["PathID"].Value;
                DataId = propNode.ParentNode.Attributes["DataID"].Value;
                OverridePropertyType_out = DRARINIXTreeNode.PROPERTY_STR.GetOverridePropertyEnumFromStr(propNode.Attributes["Name"].Value);
                OverridePropertyValue_out = propNode.Attributes["Value"].Value;
                OverridePropertyValuesType_out = DRARINIXTreeNode.PROPERTY_STR.GetPropertyValueType(propNode.Attributes["VALUE_TYPE"].Value);
            }
        }

        /// <summary>
        /// Every ChildNode must carry both PathID and DataID attributes, or the comparison throws
        /// on a null attribute.
        /// </summary>
        private XmlNode GetOverridenNodeAtGivenPathIdAndDataId(string PathID, string DataID)
        {
            // Both values must match exactly, case included. Returns the first matching ChildNode,
            // or null.
            XmlNodeList childNodes = m_OverridesNode.SelectNodes("ChildNode");
            XmlNode overridenNodeAtGivenPathDataId = null;
            foreach (XmlNode childNode in childNodes)
            {
                XmlAttribute pathIDAttr = childNode.Attributes["PathID"];
                XmlAttribute dataIDAttr = childNode.Attributes["DataID"];
                if (pathIDAttr.Value == PathID && dataIDAttr.Value == DataID)
                {
                    overridenNodeAtGivenPathDataId = childNode;
                    break;
                }
            }
            return overridenNodeAtGivenPathDataId;
        }

        /// <summary>
        /// Keeps at most one ChildNode for each PathID and DataID pair, and at most one Property
        /// for each name under it. A repeated call overwrites Value but keeps the VALUE_TYPE
        /// recorded the first time.
        /// </summary>
        internal void AddToOverriddenPropCollection(string PathID, string DataID, UnifiedInterop.OVERRIDE_PROPERTY OverriddenProperty, string PropertyValue, UnifiedInterop.VALUE_TYPE valueType)
        {
            // Example: two calls for the same PathID, DataID and property, first with value 255
            // and then 128. They leave one ChildNode holding one Property whose Value is 128.
            XmlNode overridenNodeAtGivenPathDataId = GetOverridenNodeAtGivenPathIdAndDataId(PathID, DataID);
            if (overridenNodeAtGivenPathDataId == null)
            {
                overridenNodeAtGivenPathDataId = m_DetailInfoXmlDocument.CreateNode(XmlNodeType.Element, "ChildNode", "");
                XmlAttribute pathIDAttr = m_DetailInfoXmlDocument.CreateAttribute("PathID");
                pathIDAttr.Value = PathID;
                XmlAttribute dataIDAttr = m_DetailInfoXmlDocument.CreateAttribute("DataID");
                dataIDAttr.Value = DataID;
                overridenNodeAtGivenPathDataId.Attributes.Append(pathIDAttr);
                overridenNodeAtGivenPathDataId.Attributes.Append(dataIDAttr);
                m_OverridesNode.AppendChild(overridenNodeAtGivenPathDataId);
            }

            // The stored Name comes from GetOverridePropertyStr, the same source
            // IsTransformationOverriden and IsRigid compare against.
            string strPropertyValueName = DRARINIXTreeNode.PROPERTY_STR.GetOverridePropertyStr(OverriddenProperty);
            XmlNodeList propNodeChildNodes = overridenNodeAtGivenPathDataId.SelectNodes("Property");
            // The property name is concatenated into the XPath, so a name containing an apostrophe
            // would make the query fail.
            string strSelectPropertyNodeXPath = "Property[@Name='" + strPropertyValueName + "']";
            XmlNode overriddenPropNode = overridenNodeAtGivenPathDataId.SelectSingleNode(strSelectPropertyNodeXPath);
            if (overriddenPropNode == null)
            {
                overriddenPropNode = m_DetailInfoXmlDocument.CreateNode(XmlNodeType.Element, "Property", "");
                XmlAttribute propNameAttr = m_DetailInfoXmlDocument.CreateAttribute("Name");
                propNameAttr.Value = strPropertyValueName;
                XmlAttribute propValueAttr = m_DetailInfoXmlDocument.CreateAttribute("Value");
                propValueAttr.Value = PropertyValue;
                XmlAttribute propValueType = m_DetailInfoXmlDocument.CreateAttribute("VALUE_TYPE");
                propValueType.Value = DRARINIXTreeNode.PROPERTY_STR.GetPropertyValueTypeAsString(valueType);
                overriddenPropNode.Attributes.Append(propNameAttr);
                overriddenPropNode.Attributes.Append(propValueAttr);
                overriddenPropNode.Attributes.Append(propValueType);
                overridenNodeAtGivenPathDataId.AppendChild(overriddenPropNode);
            }
            else
            {
                overriddenPropNode.Attributes["Value"].Value = PropertyValue;
            }
        }

        /// <summary>
        /// When the last Property goes, the empty ChildNode is removed too, so that
        /// GetOverridenNodeAtGivenPathIdAndDataId never returns a pair with no overrides.
        /// </summary>
        internal void RemoveOverriddenPropFromOverridenCollection(string PathID, string DataID, UnifiedInterop.OVERRIDE_PROPERTY OverriddenProperty)
        {
            XmlNode overridenNodeAtGivenPathDataId = GetOverridenNodeAtGivenPathIdAndDataId(PathID, DataID);
            if (overridenNodeAtGivenPathDataId == null) return;

            string strPropertyValueName = DRARINIXTreeNode.PROPERTY_STR.GetOverridePropertyStr(OverriddenProperty);
            XmlNodeList propNodeChildNodes = overridenNodeAtGivenPathDataId.SelectNodes("Property");
            string strSelectPropertyNodeXPath = "Property[@Name='" + strPropertyValueName + "']";
            XmlNode overriddenPropNode = overridenNodeAtGivenPathDataId.SelectSingleNode(strSelectPropertyNodeXPath);
            if (overriddenPropNode != null)
            {
                overridenNodeAtGivenPathDataId.RemoveChild(overriddenPropNode);
            }
            if (overridenNodeAtGivenPathDataId.SelectNodes("Property").Count == 0) //If no overrides remove complete node.
            {
                m_OverridesNode.RemoveChild(overridenNodeAtGivenPathDataId);
            }
        }

        /// <summary>
        /// The PathID is concatenated straight into the XPath, so a reference that contains an
        /// apostrophe would break the query.
        /// </summary>
        internal bool IsTransformationOverriden(string strUniqueRef, ref string TransformationMatrix)
        {
            // Checks every ChildNode with this PathID, whatever its DataID, and returns the first
            // Property whose Name matches the transformation name, ignoring case.
            // TransformationMatrix is set only when the result is true.
            string strSelectNodeXPath = "ChildNode[@PathID='" + strUniqueRef + "']";
            XmlNodeList childNodes = m_OverridesNode.SelectNodes(strSelectNodeXPath);
            foreach (XmlNode childNode in childNodes)
            {
                int iCount = childNode.ChildNodes.Count;
                for (int i = 0; i < iCount; i++)
                {
                    // Every child of a matched ChildNode must carry a Name attribute, or this line
                    // throws.
                    string strPropertyName = childNode.ChildNodes[i].Attributes["Name"].Value;
                    string strTransformationMatrixProperyName = DRARINIXTreeNode.PROPERTY_STR.GetOverridePropertyStr(UnifiedInterop.OVERRIDE_PROPERTY.TRANSFORMATION_MATRIX);
                    if (string.Compare(strPropertyName, strTransformationMatrixProperyName, true) == 0)
                    {
                        TransformationMatrix = childNode.ChildNodes[i].Attributes["Value"].Value;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// A FLEX override holds the opposite of rigidity. A stored "True" returns false, and
        /// "False" returns true. Null means no FLEX override exists for this PathID, which is
        /// different from false.
        /// </summary>
        internal bool? IsRigid(string strUniqueRef)
        {
            // Example: a stored Value of True gives false. Every DataID under this PathID is
            // searched, and the first matching property decides.
            bool? retVal = null;
            string strSelectNodeXPath = "ChildNode[@PathID='" + strUniqueRef + "']";
            XmlNodeList childNodes = m_OverridesNode.SelectNodes(strSelectNodeXPath);
            foreach (XmlNode childNode in childNodes)
            {
                int iCount = childNode.ChildNodes.Count;
                for (int i = 0; i < iCount; i++)
                {
                    string strPropertyName = childNode.ChildNodes[i].Attributes["Name"].Value;
                    string strIsRigidPropertyName = DRARINIXTreeNode.PROPERTY_STR.GetOverridePropertyStr(UnifiedInterop.OVERRIDE_PROPERTY.ISFLEXIBLE);
                    if (string.Compare(strPropertyName, strIsRigidPropertyName, true) == 0)
                    {
                        string strVal = childNode.ChildNodes[i].Attributes["Value"].Value;
                        // Convert.ToBoolean accepts only "True" or "False", ignoring case, and
                        // throws on any other text.
                        retVal = new bool?(Convert.ToBoolean(strVal));
                        retVal = !retVal;
                        return retVal;
                    }
                }
            }
            return retVal;
        }

        #endregion Overrides
    }
}
