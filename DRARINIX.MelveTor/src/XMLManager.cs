/*
 * Keeps a project's document folder on disk, four XML documents (startup, schema, attachments, and
 * the map from source file to object folder) and an in-memory dictionary of data objects keyed by
 * folder name. The constructor only fixes the folder and creates empty documents. LoadBasicXmls
 * must run before any method that reads a document or the cached LastId node. Attachments are
 * copied into the Attach subfolder and recorded with a running counter, while the file map records
 * each source file's object folder and the processed and missing state of each of its variants,
 * and is queried by exact path. SaveProject writes the data objects and then the XML files;
 * ClearData drops everything and deletes the folder.
 */
using System;
using System.Collections.Generic;

using System.Xml;
using System.IO;
using System.Reflection;

using DRARINIX.EnSuiteUIUtility;

using DraveTia;

namespace DRARINIX.MelveTor
{
    /// <summary>
    /// Owns the project's document folder, its four XML documents and the map from object folder
    /// name to data object.
    /// </summary>
    public class XMLManager
    {
        /// <summary>
        /// Root of every XML file path built below. It is set by the constructor and set to null by
        /// DeleteDocumentFolder.
        /// </summary>
        private string m_DocumentFolder;

        /// <summary>
        /// All four documents stay empty until LoadBasicXmls loads them from disk. ClearData sets
        /// them to null.
        /// </summary>
        private XmlDocument m_startupxmldocument;
        private XmlDocument m_schemaxmldocument;
        private XmlDocument m_attachxmlDocument;
        private XmlDocument m_fileandobjectfoldermapxmldocument;

        /// <summary>
        /// Lookups in this class use several kinds of key: the object's own folder name
        /// (AddESDataObject), a full Objects-folder path (GetStartUpObject), and object folder plus
        /// backslash plus variant folder (AddFileItemObjectInfoToXML).
        /// </summary>
        protected Dictionary<string, EsDataObject> m_esObjects;

        /// <summary>
        /// Cached Startup/LastId node of the startup document, set by InitStartUpXMLMembers. The
        /// object-index methods read and write through it, so their changes reach disk only when
        /// the startup document is saved. It is null before LoadBasicXmls and after ClearData.
        /// </summary>
        XmlNode nextObjectIndexNode;
        
        /// <summary>
        /// The folder is created if absent; only then is the path replaced by its full form.
        /// </summary>
        public XMLManager(string strStartupPath)
        {
            m_DocumentFolder = GeneralUtility.GetStartUpPath(strStartupPath);
            DirectoryInfo di = null;
            if (!Directory.Exists(m_DocumentFolder))
            {
                di = Directory.CreateDirectory(m_DocumentFolder);
                m_DocumentFolder = di.FullName;
            }
            // The dictionary starts empty. Data objects are added only through AddESDataObject or
            // ReplaceESDataObject.
            m_esObjects = new Dictionary<string, EsDataObject>();

            // These are empty documents, and LoadBasicXmls replaces their content. Until then,
            // SelectSingleNode calls on them return null.
            m_startupxmldocument = new XmlDocument();
            m_schemaxmldocument = new XmlDocument();
            m_attachxmlDocument = new XmlDocument();
            m_fileandobjectfoldermapxmldocument = new XmlDocument();
        }

        /// <summary>
        /// Missing XML files are written from embedded resources first, so every Load below finds
        /// its file; the LastId node is cached last and needs the startup document loaded.
        /// </summary>
        public void LoadBasicXmls()
        {
            SaveBasicXmlsToTemp();

            m_startupxmldocument.Load(GetStartUpXMLFile());

            m_schemaxmldocument.Load(GetSchemaXMLFile());

            m_attachxmlDocument.Load(GetAttachmentXMLFile());

            m_fileandobjectfoldermapxmldocument.Load(GetFileAndObjectFolderMapXMLFile());

            InitStartUpXMLMembers();
        }

        /// <summary>
        /// Sums each data object's own count, so with no objects registered the result is 0.
        /// </summary>
        public int GetEsDataCount()
        {
            int dataCount = 0;
            foreach (EsDataObject ESobject in m_esObjects.Values)
            {
                int count = ESobject.GetEsDataCount();
                dataCount += count;
            }
            return dataCount;
        }

        /// <summary>
        /// Same summation as GetEsDataCount, but over each object's GetPSDataCount.
        /// </summary>
        public int GetPSDataCount()
        {
            int dataCount = 0;

            foreach (EsDataObject ESobject in m_esObjects.Values)
            {
                int count = ESobject.GetPSDataCount();
                dataCount += count;
            }
            return dataCount;
        }

        public string GetDocumentFolderPath()
        {
            return m_DocumentFolder;
        }

        /// <summary>
        /// A second object with an existing folder name is ignored; use ReplaceESDataObject to
        /// overwrite.
        /// </summary>
        public void AddESDataObject(EsDataObject newobject)
        {
            // The key is taken from the object itself, so the object must report its folder name
            // before it is added.
            string objectFolder = newobject.GetObjectFolderName();
            if (!m_esObjects.ContainsKey(objectFolder))
            {
                m_esObjects.Add(objectFolder, newobject);
            }
        }

        /// <summary>
        /// Removing an unknown folder name does nothing.
        /// </summary>
        public void RemoveESDataObject(string folderName)
        {
            if (m_esObjects.ContainsKey(folderName))
            {
                m_esObjects.Remove(folderName);
            }
        }

        /// <summary>
        /// Inserts or overwrites under the caller's key. That key need not equal the object's own
        /// GetObjectFolderName, unlike in AddESDataObject.
        /// </summary>
        public void ReplaceESDataObject(string foldername, EsDataObject newobject)
        {
            if (m_esObjects.ContainsKey(foldername))
            {
                m_esObjects[foldername] = newobject;
            }
            else
            {
                m_esObjects.Add(foldername, newobject);
            }
        }

        /// <summary>
        /// Every XML path is relative to m_DocumentFolder. Only the attachment document sits in the
        /// Attach subfolder, the same folder GetAttachmentDirectory returns.
        /// </summary>
        private string GetStartUpXMLFile()
        {
            return Path.Combine(m_DocumentFolder, "Startup.xml");
        }

        private string GetSchemaXMLFile()
        {
            return Path.Combine(m_DocumentFolder, "Schema.xml");
        }

        private string GetAttachmentXMLFile()
        {
            return Path.Combine(m_DocumentFolder, "Attach", "Attach.xml");
        }

        private string GetFileAndObjectFolderMapXMLFile()
        {
            return Path.Combine(m_DocumentFolder, "FileAndObjectFolderMap.xml");
        }

        private string GetAttachmentDirectory()
        {
            return Path.Combine(m_DocumentFolder, "Attach");
        }
        /// <summary>
        /// The path is relative to the startup document's root element, not an absolute path from
        /// the document.
        /// </summary>
        private const string STR_LASTID = "LastId";
        /// <summary>
        /// Reads LastId under the startup root directly, without the cached node or any increment.
        /// </summary>
        internal int GetNextObjectId()
        {
            // Convert.ToInt32 throws FormatException if the node text is not an integer, and the
            // call fails if the node is absent.
            return Convert.ToInt32(m_startupxmldocument.DocumentElement.SelectSingleNode(STR_LASTID).InnerText);
        }
        /// <summary>
        /// Writes default XML files from embedded resources only where no file exists, so existing
        /// project data is never overwritten.
        /// </summary>
        private void SaveBasicXmlsToTemp()
        {
            string startUpXML = GetStartUpXMLFile();
            string schemaXML = GetSchemaXMLFile();

            // Defaults come from the manifest resources of the assembly that contains this class.
            Assembly currentAssembly = Assembly.GetExecutingAssembly();
            string manifestResourceName;
            XmlDocument resourceDocument = null;
            // Each of the four files is checked and restored on its own, so deleting one file
            // restores only that file's default.
            if (!File.Exists(startUpXML))
            {
                manifestResourceName = GeneralUtility.GetManifestResourceName(currentAssembly, "Startup.xml");
                resourceDocument = GeneralUtility.GetXMLDocument(currentAssembly, manifestResourceName);
                if (resourceDocument != null)
                {
                    resourceDocument.Save(startUpXML);
                }
            }
            if (!File.Exists(schemaXML))
            {
                manifestResourceName = GeneralUtility.GetManifestResourceName(currentAssembly, "Schema.xml");
                resourceDocument = GeneralUtility.GetXMLDocument(currentAssembly, manifestResourceName);
                // The schema default is stamped with application and format version values before
                // it is saved.
                XmlElement docElement = resourceDocument.DocumentElement;
                docElement.SelectSingleNode("Application/Name").InnerText = "EnSuite";
                docElement.SelectSingleNode("Application/BuildNo").InnerText = "20090320";

                docElement.SelectSingleNode("FormatVersion/Major").InnerXml = GeneralUtility.m_MajorFormatVersion.ToString();
                docElement.SelectSingleNode("FormatVersion/Minor").InnerXml = GeneralUtility.m_MinorFormatVersion.ToString();
                docElement.SelectSingleNode("ModelerVersion/Name").InnerXml = GeneralUtility.m_ModelerVersionName;
                docElement.SelectSingleNode("ModelerVersion/Version").InnerXml = GeneralUtility.m_ModelerVersion.ToString();
                resourceDocument.Save(GetSchemaXMLFile());
                if (resourceDocument != null)
                {
                    resourceDocument.Save(schemaXML);
                }
            }
            // The attachment file is checked through its full path inside Attach, so a missing
            // Attach folder also means a missing file.
            string attachmentXML = GetAttachmentXMLFile();
            if (!File.Exists(attachmentXML))
            {
                manifestResourceName = GeneralUtility.GetManifestResourceName(currentAssembly, "Attach.xml");
                resourceDocument = GeneralUtility.GetXMLDocument(currentAssembly, manifestResourceName);
                // The attachment folder must exist before Attach.xml can be saved inside it.
                Directory.CreateDirectory(this.GetAttachmentDirectory());
                if (resourceDocument != null)
                {
                    resourceDocument.Save(attachmentXML);
                }
            }

            // The file-and-object-folder map default is written like the startup default, with no
            // extra stamping.
            string fileandfolderXML = GetFileAndObjectFolderMapXMLFile();
            if (!File.Exists(fileandfolderXML))
            {
                manifestResourceName = GeneralUtility.GetManifestResourceName(currentAssembly, "FileAndObjectFolderMap.xml");
                resourceDocument = GeneralUtility.GetXMLDocument(currentAssembly, manifestResourceName);
                if (resourceDocument != null)
                {
                    resourceDocument.Save(fileandfolderXML);
                }
            }
        }
        /// <summary>
        /// These accessors return the live documents, not copies. Edits made through them are
        /// written by SaveProject or SaveXmlFiles.
        /// </summary>
        internal XmlDocument GetStartupXmlDocument()
        {
            return m_startupxmldocument;
        }
        protected XmlDocument STARTUPXMLDOCUMENT
        {
            get
            {
                return m_startupxmldocument;
            }
        }
        protected XmlDocument GetFileandFolderXmlDocument()
        {
            return m_fileandobjectfoldermapxmldocument;
        }
        /// <summary>
        /// Edits to the schema document made by callers are saved with the other XML files.
        /// </summary>
        public XmlDocument GetSchemaXmlDocument()
        {
            return m_schemaxmldocument;
        }
        /// <summary>
        /// Looks the startup object up first by folder name as stored, then by full objects-folder
        /// path. Without a StartupVariant node the variant becomes the object's component
        /// part name, so an object must have been found.
        /// </summary>
        public void GetStartUpObject(ref EsDataObject esobject, ref string StartupVar)
        {
            // The StartupObject node is expected to exist. If its text is empty, esobject keeps
            // whatever value the caller passed in.
            XmlNode StartObjectNode = m_startupxmldocument.SelectSingleNode("Startup/StartupObject");
            if (!string.IsNullOrEmpty(StartObjectNode.InnerText))
            {
                // TryGetValue sets esobject to null on a miss, which is what the following check
                // relies on.
                m_esObjects.TryGetValue(StartObjectNode.InnerText, out esobject);
                if (esobject == null)
                {
                    // The full path is joined with backslashes. For example, document folder D and
                    // startup text Obj1 give the key D\Objects\Obj1.
                    string objectFolderPath = m_DocumentFolder + "\\Objects\\" + StartObjectNode.InnerText;
                    m_esObjects.TryGetValue(objectFolderPath, out esobject);
                }
            }
            // StartupVariant is optional in the startup document. When it is present, its text is
            // used even if empty.
            XmlNode StartUpVarNode = m_startupxmldocument.SelectSingleNode("Startup/StartupVariant");
            if (StartUpVarNode == null)
            {
                StartupVar = esobject.GetComponentPartNameWithExtension();
            }
            else
            {
                StartupVar = StartUpVarNode.InnerText;
            }
        }

        /// <summary>
        /// Behaves like a TryGetValue: the ref argument is set to null for an unknown folder name.
        /// </summary>
        public void GetEsObject(string objectFoldername, ref EsDataObject esobject)
        {
            if (m_esObjects.ContainsKey(objectFoldername))
            {
                esobject = m_esObjects[objectFoldername];
            }
            else
            {
                esobject = null;
            }
        }

        /// <summary>
        /// Each data object is saved before the project XML files.
        /// </summary>
        public void SaveProject()
        {
            // Objects are saved in dictionary order. If one Save throws, the remaining objects and
            // all XML files are left unsaved.
            Dictionary<string, EsDataObject>.Enumerator etr = m_esObjects.GetEnumerator();
            while (etr.MoveNext())
            {
                etr.Current.Value.Save();
            }

            // The file map is written through SaveFileAndObjectFolderMapXMLFile, which deletes the
            // old file first.
            m_startupxmldocument.Save(GetStartUpXMLFile());
            m_schemaxmldocument.Save(GetSchemaXMLFile());
            m_attachxmlDocument.Save(GetAttachmentXMLFile());
            SaveFileAndObjectFolderMapXMLFile();
        }

        /// <summary>
        /// Unlike SaveProject, this writes neither the data objects nor the file-and-object-folder
        /// map.
        /// </summary>
        public void SaveXmlFiles()
        {
            m_startupxmldocument.Save(GetStartUpXMLFile());
            m_schemaxmldocument.Save(GetSchemaXMLFile());
            m_attachxmlDocument.Save(GetAttachmentXMLFile());
        }

        /// <summary>
        /// Adds _1, _2 and so on until the name is unused; with a.txt and a_1.txt present the copy
        /// becomes a_2.txt.
        /// </summary>
        private string CopyAttachFile(string sourceFile)
        {
            // The copy always lands in the Attach directory, whatever folder the source file is
            // in.
            string destinationdirectory = GetAttachmentDirectory();
            string filenamenoext = Path.GetFileNameWithoutExtension(sourceFile);
            string ext = Path.GetExtension(sourceFile);
            
            string destinationfile = Path.Combine(destinationdirectory, filenamenoext + ext);
            int count = 0;
            while (true)
            {
                // Each retry rebuilds the name from the base name, so suffixes replace each other
                // rather than pile up: a_1 becomes a_2, not a_1_2.
                if (File.Exists(destinationfile))
                {
                    count++;
                    destinationfile = Path.Combine(destinationdirectory, filenamenoext);
                    destinationfile += "_" + count.ToString();
                    destinationfile += ext;
                    continue;
                }
                break;
            }
            // The loop has already picked a name that does not exist. The overwrite flag matters
            // only if the file appears in between.
            File.Copy(sourceFile, destinationfile, true);

            return destinationfile;
        }

        /// <summary>
        /// The display name uses the next attachment ID, while Value keeps the copied file's real
        /// name, which is what RemoveAttachFile matches against. LastID is advanced only when the
        /// entry is added.
        /// </summary>
        public string AddAttachFile(string sourceFile)
        {
            // The file is copied before the XML is examined. If the AttachedFiles node is missing,
            // the copy stays on disk with no entry.
            string newattachedfilename = CopyAttachFile(sourceFile);
            XmlNode attachmenttag = m_attachxmlDocument.SelectSingleNode("Attachments/AttachedFiles");

            if (attachmenttag != null)
            {
                XmlNode attachfiletag = m_attachxmlDocument.CreateNode(XmlNodeType.Element, "AttachFile", null);
                if (attachfiletag != null)
                {
                    // For example, with LastID 4 and a copied file report.pdf, Name becomes
                    // Attach5.pdf, Value stays report.pdf and LastID becomes 5.
                    int attachid = GetAttachmentLastID();
                    string ext = Path.GetExtension(newattachedfilename);
                    XmlAttribute nameAttribute = m_attachxmlDocument.CreateAttribute("Name");
                    nameAttribute.Value = "Attach" + (attachid + 1).ToString() + ext;
                    XmlAttribute valueAttribute = m_attachxmlDocument.CreateAttribute("Value");
                    valueAttribute.Value = Path.GetFileName(newattachedfilename);
                    attachfiletag.Attributes.Append(nameAttribute);
                    attachfiletag.Attributes.Append(valueAttribute);
                    SetAttachmentLastID(attachid + 1);
                    attachmenttag.AppendChild(attachfiletag);
                }
            }
            return newattachedfilename;
        }

        /// <summary>
        /// Matches by file name only, removes the first matching entry, then deletes the file at
        /// the given path.
        /// </summary>
        public void RemoveAttachFile(string FileName)
        {
            // Nothing happens, and no file is deleted, when the AttachedFiles node is missing or
            // no entry matches.
            XmlNode node = m_attachxmlDocument.SelectSingleNode("Attachments/AttachedFiles");
            if (node != null)
            {
                XmlNodeList nlist = node.SelectNodes("AttachFile");
                // Only the file name of the argument is compared, so a full path or a bare name
                // match the same entry. The comparison is case-sensitive.
                string name = Path.GetFileName(FileName);
                foreach (XmlNode anode in nlist)
                {
                    if (string.Compare(anode.Attributes["Value"].Value, name) == 0)
                    {
                        node.RemoveChild(anode);
                        File.Delete(FileName);
                        // The loop stops right after the node is removed, so it never continues
                        // over the list it has just changed.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// When the LastID node is missing, the new value is not stored anywhere.
        /// </summary>
        private void SetAttachmentLastID(int lastID)
        {
            XmlNode lastidAttachment = m_attachxmlDocument.SelectSingleNode("Attachments/AttachedFiles/LastID");
            if (lastidAttachment != null)
            {
                lastidAttachment.InnerText = lastID.ToString();
            }
        }

        /// <summary>
        /// A missing or empty LastID counts as 0, so the first attachment is numbered 1.
        /// </summary>
        private int GetAttachmentLastID()
        {
            // Non-numeric LastID text makes Convert.ToInt32 throw a FormatException.
            XmlNode lastidAttachment = m_attachxmlDocument.SelectSingleNode("Attachments/AttachedFiles/LastID");
            if (lastidAttachment != null && lastidAttachment.InnerText != null && lastidAttachment.InnerText.Length > 0)
            {
                return Convert.ToInt32(lastidAttachment.InnerText);
            }
            return 0;
        }

        /// <summary>
        /// Returns null, not an empty list, when there are no attachments.
        /// </summary>
        public List<string> GetAttachFilesWithFullPath()
        {
            // Each full path is the Attach directory joined with the Value attribute, the copied
            // file's real name. The display name is not used.
            XmlNodeList nodelist = m_attachxmlDocument.SelectNodes("Attachments/AttachedFiles/AttachFile");
            int count = nodelist.Count;
            if (count == 0)
                return null;

            string attachmentFolder = GetAttachmentDirectory();
            List<string> filenamewithpathlist = new List<string>(count);
            foreach (XmlNode anode in nodelist)
            {
                string filename = anode.Attributes["Value"].Value;
                string filenamewithpath = Path.Combine(attachmentFolder, filename);
                filenamewithpathlist.Add(filenamewithpath);
            }
            return filenamewithpathlist;
        }

        /// <summary>
        /// Appends a File element with Path and Folder attributes and no duplicate check, unlike
        /// AddFileItemObjectInfoToXML. Nothing is added when the root element is missing.
        /// </summary>
        public void AddFileAndObjectFolder(string fileName, string objectFolderName)
        {
            XmlNode filesTag = m_fileandobjectfoldermapxmldocument.SelectSingleNode("FileAndObjectFolderMap");

            if (filesTag != null)
            {
                XmlElement fileElement = m_fileandobjectfoldermapxmldocument.CreateElement("File");
                fileElement.SetAttributeNode("Path", "").InnerText = fileName;
                fileElement.SetAttributeNode("Folder", "").InnerText = objectFolderName;
                filesTag.AppendChild(fileElement);
            }
        }

        /// <summary>
        /// Drops every document and data object and deletes the whole document folder, so the
        /// manager cannot be used afterwards.
        /// </summary>
        public void ClearData()
        {
            // Documents are released first. Then each data object clears its own data, and the
            // folder is deleted last.
            m_startupxmldocument = null;
            m_schemaxmldocument = null;
            m_attachxmlDocument = null;
            m_fileandobjectfoldermapxmldocument = null;

            this.nextObjectIndexNode = null;

            // This leaves m_esObjects null, so any later add, lookup or count call on this manager
            // throws.
            this.ClearEsDataObjects();
            this.DeleteDocumentFolder();
            
        }

        /// <summary>
        /// Each object's ClearData runs before the dictionary is emptied and dropped.
        /// </summary>
        private void ClearEsDataObjects()
        {
            if (this.m_esObjects.Count > 0)
            {
                Dictionary<string, EsDataObject>.Enumerator etr = m_esObjects.GetEnumerator();
                while (etr.MoveNext())
                {
                    etr.Current.Value.ClearData();
                }
                m_esObjects.Clear();
            }

            m_esObjects = null;
        }

        private void DeleteDocumentFolder()
        {
            // A folder path that is null or empty, for example after an earlier ClearData, skips
            // deletion.
            if (!string.IsNullOrEmpty(this.m_DocumentFolder))
            {
                DirectoryInfo di = new DirectoryInfo(this.m_DocumentFolder);
                if (di.Exists)
                {
                    try
                    {
                        // A failed delete is ignored and the path is still cleared.
                        di.Delete(true);
                    }
                    catch { }
                }
            }
            this.m_DocumentFolder = null;
        }

        /// <summary>
        /// Returns the Major text as stored. For a newly created schema, this is the value stamped
        /// from GeneralUtility.m_MajorFormatVersion.
        /// </summary>
        public string GetES3DMajorFormatVersion()
        {
            XmlNode schema = m_schemaxmldocument.SelectSingleNode("Schema/FormatVersion/Major");

            return schema.InnerText;
        }

        /// <summary>
        /// This must run after the startup document is loaded. Otherwise the cached node is null,
        /// and every object-index method throws.
        /// </summary>
        private void InitStartUpXMLMembers()
        {
            nextObjectIndexNode = m_startupxmldocument.SelectSingleNode("Startup/LastId");
        }

        /// <summary>
        /// Returns the current index and stores index + 1, so consecutive calls yield 5, 6, 7.
        /// </summary>
        public int GetIncrementObjectIndexCount()
        {
            int indexValue = Convert.ToInt32(nextObjectIndexNode.InnerXml);
            this.SetObjectIndexCount(indexValue + 1);
            return indexValue;
        }

        /// <summary>
        /// Reads the current index without changing it. GetIncrementObjectIndexCount reads and
        /// advances it.
        /// </summary>
        public int GetObjectIndexCount()
        {
            return Convert.ToInt32(nextObjectIndexNode.InnerXml);
        }

        /// <summary>
        /// The new value lives only in the in-memory startup document until that document is saved.
        /// </summary>
        public void SetObjectIndexCount(int IndexValue)
        {
            nextObjectIndexNode.InnerXml = IndexValue.ToString();
        }

        /// <summary>
        /// Rebuilds the File element for this object, replacing any element with the same Path, so
        /// each path keeps one entry.
        /// </summary>
        public void AddFileItemObjectInfoToXML(FileItemObject fOBJ)
        {
            // A map without the FileAndObjectFolderMap root is left unchanged.
            XmlNode filemapnode = this.m_fileandobjectfoldermapxmldocument.SelectSingleNode("FileAndObjectFolderMap");
            if (filemapnode == null)
            {
                return;
            }

            string fileLocation = fOBJ.GetLocation();
            // The existing node is looked up before the new element is built, so it can be swapped
            // in place at the end and keep its position.
            XmlNode filenode = GetExisitingFileNodeFromFileAndObjectXML(fileLocation);

            XmlElement fileElement = m_fileandobjectfoldermapxmldocument.CreateElement("File");
            fileElement.SetAttribute("Path", fileLocation);
            fileElement.SetAttribute("Folder", fOBJ.GetObjectFolderName());
            fileElement.SetAttribute("ObjectName", fOBJ.OBJECTNAME);
            // IsFileMissing returning -1 marks the file as missing.
            string missingstring = fOBJ.IsFileMissing() == -1 ? "true" : "false";
            fileElement.SetAttribute("IsMissing", missingstring);

            // Each design variant adds one Variant child. The dictionary key is used as the
            // variant folder, and the variant's own name is used as Name.
            foreach (KeyValuePair<string, DesignVariant> item in fOBJ.m_DesignVariants)
            {
                string folder = item.Key;
                DesignVariant designvariant = item.Value;
                string type = designvariant.GetVariantName();
                FileItemNode processedfile = fOBJ.GetProcessedFileNode(type);
                string isprocessed = "false";
                string componentFilePath = "";
                // Without a processed file node the variant still counts as processed if its data
                // object has geometry or tessellation info; the data object must be registered
                // under object folder plus variant folder.
                if (processedfile == null)
                {
                    // For example, object folder Obj1 and variant folder V1 give the lookup key
                    // Obj1\V1. If no object is registered under that key, esObject stays null and
                    // the next call throws.
                    string folderpath = fOBJ.GetObjectFolderName() + "\\" + folder;

                    EsDataObject esObject = null;
                    GetEsObject(folderpath, ref esObject); //gets the object
                    string geomInfoFileName = esObject.GetGeomInfoFile();
                    // A variant also counts as processed if either info file name is non-null;
                    // both need not exist.
                    string tesslInfoFileName = esObject.GetTessInfoFile("TessInfo1.jt");
                    if (geomInfoFileName != null || tesslInfoFileName != null)
                    {
                        isprocessed = "true";
                    }
                }
                else
                {
                    isprocessed = "true";
                    componentFilePath = processedfile.GetRelativeComponentPath();
                }
                // RelativePath stays an empty string when no processed file node exists, even if
                // the variant is marked processed.
                XmlElement variantElement = m_fileandobjectfoldermapxmldocument.CreateElement("Variant");
                variantElement.SetAttribute("Name", type);
                variantElement.SetAttribute("Folder", folder);
                variantElement.SetAttribute("IsProcessed", isprocessed);
                variantElement.SetAttribute("RelativePath", componentFilePath);
                missingstring = designvariant.Missing ? "true" : "false";
                variantElement.SetAttribute("IsMissing", missingstring);
                fileElement.AppendChild(variantElement);
            }

            // A new path is appended at the end of the map; an existing one is replaced where it
            // stands.
            if (filenode == null)
            {
                filemapnode.AppendChild(fileElement);
            }
            else
            {
                filemapnode.ReplaceChild(fileElement, filenode);
            }
        }

        /// <summary>
        /// The old file is deleted before saving the document in its place.
        /// </summary>
        public void SaveFileAndObjectFolderMapXMLFile()
        {
            // File.Delete does not throw when the file is absent, so the first save also works.
            string fileandobjectxml = GetFileAndObjectFolderMapXMLFile();
            File.Delete(fileandobjectxml);
            m_fileandobjectfoldermapxmldocument.Save(fileandobjectxml);
        }

        /// <summary>
        /// Only the first File element with an exactly equal Path is renamed. Every File element
        /// visited before the match must carry a Path attribute.
        /// </summary>
        public void ReplaceFilePathWithNewFilePath(string existingpath, string newPath)
        {
            XmlNodeList filenodelist = m_fileandobjectfoldermapxmldocument.DocumentElement.SelectNodes("File");
            foreach (XmlNode filenode in filenodelist)
            {
                XmlAttribute pathattribute = filenode.Attributes["Path"];
                if (pathattribute.Value == existingpath)
                {
                    pathattribute.Value = newPath;
                    break;
                }
            }
        }

        /// <summary>
        /// The argument is returned whether or not a matching entry was found. The matched element
        /// must already have an ObjectName attribute.
        /// </summary>
        public string SetObjectNameFromPath(string path, string objectName)
        {
            XmlNodeList nlist = m_fileandobjectfoldermapxmldocument.DocumentElement.SelectNodes("File");
            foreach (XmlNode fileNode in nlist)
            {
                XmlAttribute pathAttribute = fileNode.Attributes["Path"];
                if (pathAttribute.Value == path)
                {
                    fileNode.Attributes["ObjectName"].Value = objectName;
                    break;
                }
            }
            return objectName;
        }

        /// <summary>
        /// An empty variant folder sets the attribute on the File element; otherwise on the first
        /// matching Variant. The attribute must already exist.
        /// </summary>
        public void SetAttributeStatus(string path, string variantFolder, string attributename, bool status)
        {
            XmlNodeList nlist = m_fileandobjectfoldermapxmldocument.DocumentElement.SelectNodes("File");
            foreach (XmlNode fileNode in nlist)
            {
                XmlAttribute pathAttribute = fileNode.Attributes["Path"];
                if (pathAttribute.Value == path)
                {
                    if (string.IsNullOrEmpty(variantFolder))
                    {
                        fileNode.Attributes[attributename].Value = status ? "true" : "false";
                    }
                    else
                    {
                        XmlNodeList variantnodelist = fileNode.SelectNodes("Variant");
                        foreach (XmlNode variantnode in variantnodelist)
                        {
                            if (variantnode.Attributes["Folder"].Value == variantFolder)
                            {
                                variantnode.Attributes[attributename].Value = status ? "true" : "false";
                                break;
                            }
                        }
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// True if any variant is processed and not missing.
        /// </summary>
        public bool GetProcessedFileStatus(string fileName)
        {
            // Returns false when the path has no File entry or the entry has no Variant children.
            // Each Variant must carry IsProcessed and IsMissing.
            bool isprocessed = false;
            XmlNode filenode = this.GetExisitingFileNodeFromFileAndObjectXML(fileName);
            if (filenode != null)
            {
                XmlNodeList variantnodelist = filenode.SelectNodes("Variant");
                if (variantnodelist != null)
                {
                    foreach (XmlNode variantnode in variantnodelist)
                    {
                        string processed = variantnode.Attributes["IsProcessed"].Value;
                        string missing = variantnode.Attributes["IsMissing"].Value;
                        if (processed == "true" && missing == "false")
                        {
                            isprocessed = true;
                            break;
                        }
                    }
                }
            }
            return isprocessed;
        }

        /// <summary>
        /// Same rule as the single-argument overload, but only a variant whose Name equals
        /// variantname exactly can count.
        /// </summary>
        public bool GetProcessedFileStatus(string fileName, string variantname)
        {
            bool isprocessed = false;
            XmlNode filenode = this.GetExisitingFileNodeFromFileAndObjectXML(fileName);
            if (filenode != null)
            {
                XmlNodeList variantnodelist = filenode.SelectNodes("Variant");
                if (variantnodelist != null)
                {
                    foreach (XmlNode variantnode in variantnodelist)
                    {
                        string processed = variantnode.Attributes["IsProcessed"].Value;
                        string missing = variantnode.Attributes["IsMissing"].Value;
                        string name = variantnode.Attributes["Name"].Value;
                        if (processed == "true" && missing == "false" && name == variantname)
                        {
                            isprocessed = true;
                            break;
                        }
                    }
                }
            }
            return isprocessed;
        }

        /// <summary>
        /// Returns an empty string when no File entry has this path.
        /// </summary>
        public string GetDataObjectName(string fileName)
        {
            // Every File element visited needs Path and ObjectName attributes, because both are
            // read without null checks.
            string objectName = string.Empty;
            XmlNodeList nlist = m_fileandobjectfoldermapxmldocument.DocumentElement.SelectNodes("File");
            foreach (XmlNode fileNode in nlist)
            {
                XmlAttributeCollection attributes = fileNode.Attributes;
                if (attributes["Path"].Value == fileName)
                {
                    objectName = (attributes["ObjectName"].Value);
                    break;
                }
            }
            return objectName;
        }

        /// <summary>
        /// Removes at most one entry, the first one with this exact path, and touches no files on
        /// disk.
        /// </summary>
        public void RemoveFileFromFileAndObjectXML(string filePath)
        {
            XmlNode fileAndObjectNode = m_fileandobjectfoldermapxmldocument.DocumentElement;
            XmlNode filenode = this.GetExisitingFileNodeFromFileAndObjectXML(filePath);
            if (filenode != null)
            {
                fileAndObjectNode.RemoveChild(filenode);
            }
        }

        /// <summary>
        /// Returns the stored startup folder text. SetStartUpObjectFolder changes only the
        /// in-memory document until it is saved.
        /// </summary>
        public string GetStartUpObjectFolder()
        {
            return this.m_startupxmldocument.SelectSingleNode("Startup/StartupObject").InnerText;
        }

        public void SetStartUpObjectFolder(string StartupFolder)
        {
            this.m_startupxmldocument.SelectSingleNode("Startup/StartupObject").InnerText = StartupFolder;
        }
        /// <summary>
        /// Returns the first File element whose Path matches exactly, or null; entries without Path
        /// are skipped.
        /// </summary>
        private XmlNode GetExisitingFileNodeFromFileAndObjectXML(string path)
        {
            // The FileAndObjectFolderMap root must exist; without it, SelectNodes is called on
            // null.
            XmlNode filenode = null;
            XmlNode filenodelist = m_fileandobjectfoldermapxmldocument.SelectSingleNode("FileAndObjectFolderMap");
            foreach (XmlNode anode in filenodelist.SelectNodes("File"))
            {
                XmlAttribute pathattribute = anode.Attributes["Path"];
                if (pathattribute != null && pathattribute.Value == path)
                {
                    filenode = anode;
                    break;
                }
            }
            return filenode;
        }
    }
}
