/*
 * Finds, creates and fills documents for nodes of a CAD assembly tree, and excludes or re-includes
 * nodes of that tree. GetOpenedDocument finds an open document for a tree node.
 * OpenDocumentNewNode and CreateNewDocumentContents build a new document and copy data-object
 * folders into it through CopyObjectsToNewFolder. CollectVariantsListForAllFileNodes gathers file
 * nodes with CollectFileItemNodesFromTree, then calls CollectVariantList once per distinct file
 * object. ProcessExcludeOperation first detaches a matching open child document, then dispatches
 * on node type and recurses through folder nodes. The methods share m_MelveTorObj's xmlmanager for
 * data objects, GetTree().Nodes[0] as the root node and DisplayControl.m_DisplayNodes for what is
 * drawn.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using UnifiedInterop;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;

using DRARINIX.MelveTor;
using DRARINIX.MelveTor.PMI;
using DRARINIX.Drivers;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.CybeLor;

using DRARINIX.DisplayUtility;


namespace DRARINIX.CADDocuments
{
    public partial class CADDocumentBase : FormatDocumentBase, IPrintableDocument
    {
        /// <summary>
        /// Finds an already opened document for the tree node and writes the name used for the
        /// lookup into l_sOpenednodeName. A file node whose location differs from the root's is
        /// matched by location and then by the model number of its variant. Every other case takes
        /// the first document that MainApplication.IsDocumentOpened reports. Returns null when no
        /// name can be found or nothing matches. When the node is not a FileItemNode, the name the
        /// caller passed in is used unchanged.
        /// </summary>
        private IDocument GetOpenedDocument(DRARINIXTreeNode TreeNode, ref string l_sOpenednodeName)
        {
            // Filled by MainApplication.IsDocumentOpened with the open documents that match the
            // name.
            ArrayList arrOpenednodedocs = new ArrayList();
            bool bopened = false;
            IDocument Document = null;
            string LocString = null;
            string variantName = null;
            bool isRootNodeAssembly = false;

            FileItemNode fileItemNode = TreeNode as FileItemNode;
            if (fileItemNode != null)
            {
                LocString = fileItemNode.GetLocation();

                // The root file is looked up by its node name even when it has a location, because
                // isRootNodeAssembly forces the NODENAME branch below.
                if (LocString == GetRootNode().GetLocation())
                {
                    isRootNodeAssembly = true;
                }
                //In QV or UDL case like .xmt_txt doc cannot have file path 
                //saved during UDL operation so in that case we will be querying
                // the document node name
                if (String.IsNullOrEmpty(LocString) || isRootNodeAssembly)
                {
                    l_sOpenednodeName = fileItemNode.OriginalDataObject.NODENAME;
                }
                else
                {
                    l_sOpenednodeName = LocString;
                }
                        
                // Without a name no lookup is possible, so Document is still null here.
                if (String.IsNullOrEmpty(l_sOpenednodeName))
                {
                    arrOpenednodedocs.Clear();
                    arrOpenednodedocs = null;
                    return Document;
                }
                // Kept so the model-number match below can pick the document for this node's
                // variant.
                variantName = fileItemNode.Variant.GetVariantName();
            }
            //get the opened document if available
            if (!string.IsNullOrEmpty(l_sOpenednodeName))
            {
                // bopened stays false when there is no name, so the model-number branch is skipped
                // and the empty list yields null.
                bopened = MainApplication.IsDocumentOpened(l_sOpenednodeName, arrOpenednodedocs);
            }

            // Only a non-root node with a real location goes through the model-number match.
            // Document stays null unless GeneralUtility.IsModelOpened sets it through its ref
            // argument.
            if (bopened && !String.IsNullOrEmpty(LocString) && !isRootNodeAssembly)
            {
                // The model number is derived from the variant name and the file location. It then
                // selects among the documents already collected in arrOpenednodedocs.
                int modelNumber = GetModelNumberFromModelName(variantName, LocString);

                GeneralUtility.IsModelOpened(LocString, modelNumber, arrOpenednodedocs, ref Document);
                return Document;
            }

            // An empty list skips the loop and returns null. Otherwise the first entry is taken
            // and any others are ignored.
            foreach (Object obj in arrOpenednodedocs)
            {
                //can have only one document
                Document = (IDocument)obj;
                break;
            }
            arrOpenednodedocs.Clear();
            arrOpenednodedocs = null;
            return Document;
        }

        /// <summary>
        /// Creates a new CAD document named l_sDocName and returns it through the ref argument. It
        /// copies this document's document type, CADDOCUMENTSUBTYPE, display units and
        /// QuickViewMode onto the new document.
        /// </summary>
        private void OpenDocumentNewNode(string l_sDocName, ref CADDocumentBase l_docNewDocument)
        {
            if (l_sDocName == null)
            {
                // A null name falls back to this fixed default file name. An empty string is
                // passed through unchanged.
                l_sDocName = "New.ES3D";
            }

            CAD3dFormat Process3dDoc = new CAD3dFormat(l_sDocName);
            // The new format gets this document's type, so the created document is of the same
            // kind.
            Process3dDoc.FileInformation.eDocType = (this as IDocument).GetDocumentType();

            if (!QuickViewMode)
            {
                // The session and partition are created only outside quick view mode.
                Process3dDoc.CreatePSSessionAndPartition();
            }

            // The result must be a CADDocumentBase, because the next lines dereference it straight
            // away.
            l_docNewDocument = MainApplication.CreateDocument(Process3dDoc) as CADDocumentBase;
            l_docNewDocument.CADDOCUMENTSUBTYPE = this.CADDOCUMENTSUBTYPE;
            l_docNewDocument.m_eDisplayUnits = this.m_eDisplayUnits;
            l_docNewDocument.QuickViewMode = QuickViewMode;
        }

        /// <summary>
        /// Copy the EnSuiteDataObject ,Geometry and PMI files from file path used during loading to 
        /// new file path that is used by all other existing popups so that all other files are not
        /// required to reprocessed unless we do a save.
        /// </summary>
        /// <param name="existingDataObj">EnSuiteDataObject of </param>
        /// <param name="newDocExchObj"></param>
        internal void CopyObjectsToNewFolder(EsDataObject existingDataObj, MelveTor.MelveTor newDocExchObj)
        {
            // The existence check makes the copy happen at most once per object folder. If the
            // folder is already in the new document's Objects folder, that object and its whole
            // component subtree are skipped. Example: when the root object's folder exists,
            // nothing at all is copied.
            if (!Directory.Exists(newDocExchObj.xmlmanager.GetDocumentFolderPath() + @"\Objects\" + 
                                    existingDataObj.GetObjectFolderName()))
            {
                // The object is saved before it is cloned into the new document folder. Keep this
                // order so the clone is taken after the save.
                existingDataObj.Save();
                existingDataObj.Clone(newDocExchObj.xmlmanager.GetDocumentFolderPath());
                int iCount = existingDataObj.GetComponentCount();
                if (iCount > 0)
                {
                    // Each component is resolved by its folder name through this document's own
                    // xmlmanager, not the new one. It then goes through the same existence check,
                    // so a component shared by several assemblies is copied once.
                    for (int i = 0; i < iCount; i++)
                    {
                        EsDataObject componentDataObj = null;
                        string componentObjFolderName = existingDataObj.GetComponentObjectFolderName(i);
                        m_MelveTorObj.xmlmanager.GetEsObject(componentObjFolderName, ref componentDataObj);

                        CopyObjectsToNewFolder(componentDataObj, newDocExchObj);
                    }
                }
            }
        }

        /// <summary>
        /// Create temporary document and copy types and contents from current document to temporary document
        /// The temporary document has a entire location of existing document and contents are filtered from 
        /// file item object of the new component to be open
        /// </summary>
        /// <param name="existingFObj"></param>
        /// <param name="existingEsDataObj"></param>
        /// <param name="newDocExchObj"></param>
        internal void CreateNewDocumentContents(FileItemObject existingFObj, EsDataObject existingEsDataObj, MelveTor.MelveTor newDocExchObj)
        {
            #region Copy  EsData and other folders content to new temporart location
            // The data object and, recursively, its components are copied first. Only then does
            // the new document get the index count and the startup object.
            CopyObjectsToNewFolder(existingEsDataObj, newDocExchObj);
            // Carries this document's object index count over to the new document's xmlmanager.
            newDocExchObj.xmlmanager.SetObjectIndexCount(m_MelveTorObj.xmlmanager.GetObjectIndexCount());
            // The new document starts at the copied data object's folder and at the existing file
            // object's name.
            newDocExchObj.SetStartupObjectData(existingEsDataObj.GetObjectFolderName(), existingFObj.OBJECTNAME);
            #endregion Copy  EsData and other folders content to new temporart location
        }

        /// <summary>
        /// Determine if given assembly contains only parts
        /// If an sub assembly is found,returns false
        /// </summary>
        /// <returns></returns>
        protected bool IsSingleLevelAssembly()
        {
            // A missing or empty tree counts as single-level, so callers get true rather than an
            // exception.
            if (GetTree() == null || GetTree().Nodes.Count == 0)
            {
                return true;
            }

            // Only the direct children of the first root node are checked. A child that is not a
            // FileItemNode is skipped, and nodes below such a child are never visited.
            FileItemNode rootFileNode = GetTree().Nodes[0] as FileItemNode;

            for (int i = 0; i < rootFileNode.Nodes.Count; i++)
            {
                FileItemNode childFileNode = rootFileNode.Nodes[i] as FileItemNode;

                //if sub-assembly found, it is mix-level assembly
                if (childFileNode != null && childFileNode.IsAssembly)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Show the property dialog for the given tree node
        /// </summary>
        /// <param name="treeNode">treenode</param>
        protected void ShowPropertyInfoDlg(DRARINIXTreeNode treeNode)
        {
            // When the toolbar setting equals this value, a WinForms properties control is added
            // on top of the display control. Any other value takes the WPF path.
            if (CADSettings.m_CADSettings.m_ToolbarsBase == "INF")
            {
                DRARINIXProperties propWin = new DRARINIXProperties(treeNode, this);

                ((Control)DisplayControl).Controls.Add(propWin);
                propWin.BringToFront();
                return;
            }

            ShowWPFPropertyInfoDlg(treeNode);
        }

        /// <summary>
        /// The WPF properties window, in a method of its own: the WinForms path does not load the WPF
        /// assemblies (which Mono does not have).
        /// </summary>
        private void ShowWPFPropertyInfoDlg(DRARINIXTreeNode treeNode)
        {
            // The WPF window is also hosted inside the display control and brought to the front,
            // so it covers the view.
            WPFProperties wpfPropWin = new WPFProperties(treeNode, this);

            ((Control)DisplayControl).Controls.Add(wpfPropWin);
            wpfPropWin.BringToFront();
        }

        public void FileProperties()
        {           
            // Shows properties for the first root node of the tree, which this class treats as the
            // top file.
            ShowPropertyInfoDlg(GetTree().Nodes[0] as DRARINIXTreeNode);
        }

        /// <summary>
        /// Update the object properties when the save operation is failed.
        /// In common operation flow, NewDataObjectTable is determine for all options
        /// But when the creation of new files is failed, the hashtable will not have the 
        /// all components information. so its corrupting the XmlDoc in case of Replace/Export etc. 
        /// So if Failure is determied after generating newDataObjects hashtable, we need to update
        /// hashtable.
        /// </summary>
        /// <param name="NameObjectMap">Current data Object map </param>
        protected void CreateFileObjectProperties(Hashtable NameObjectMap)
        {
            // Delegates to the overload that takes the exchange object, passing this document's
            // m_MelveTorObj.
            CreateFileObjectProperties(m_MelveTorObj, NameObjectMap);
        }

        /// <summary>
        /// Collect all fileitem nodes from the given root node
        /// </summary>
        /// <param name="rootTreeNode">DRARINIXTreeNode from where tree traversal should be started</param>
        /// <param name="FileItemNodeList">FileItemNode list</param>
        public void CollectFileItemNodesFromTree(DRARINIXTreeNode rootTreeNode, ArrayList FileItemNodeList)
        {
            // Only file nodes are requested. Results come back as dictionary keys, so each node
            // appears once.
            List<UnifiedInterop.NODETYPE> nodeTypeList = new List<UnifiedInterop.NODETYPE>(1)
                    {
                        UnifiedInterop.NODETYPE.FILENODE
                    };

            Dictionary<DRARINIXTreeNode, UnifiedInterop.NODETYPE> dictFileItemNodes = new Dictionary<DRARINIXTreeNode, UnifiedInterop.NODETYPE>();

            rootTreeNode.GetAllNodesOfTypes(nodeTypeList, true, ref dictFileItemNodes);
            nodeTypeList.Clear();

            foreach (DRARINIXTreeNode node in dictFileItemNodes.Keys)
            {
                // Nodes are appended to the caller's list, which is not cleared first, in the
                // dictionary's enumeration order.
                FileItemNodeList.Add(node);
            }
            dictFileItemNodes.Clear();
        }

        /// <summary>
        /// Runs ProcessMissingComponentFile for every data object that is another CAD format and
        /// whose location exists on disk. On success it restores the object's Name property and the
        /// text of all its tree nodes to the earlier NODENAME. Always returns true, whatever
        /// happens to individual files.
        /// </summary>
        protected bool ProcessMultiCADFiles()
        {
            Hashtable objectMap = m_MelveTorObj.GetDataObjectMap();
            if (objectMap != null && objectMap.Count > 0)
            {
                // Hashtable returns Keys and Values in matching order, so the snapshots pair up by
                // index. Only the values are read, and the key list just bounds the loop.
                ArrayList keys = new ArrayList(objectMap.Keys);
                ArrayList values = new ArrayList(objectMap.Values);
                for (int i = 0; i < keys.Count; i++)
                {
                    FileItemObject objFile = (FileItemObject)values[i];
                    // The name is read before processing, so it is the name the object had before
                    // ProcessMissingComponentFile ran.
                    string nodeName = objFile.NODENAME;

                    if (objFile.IsOtherCADFile())
                    {
                        string filepath = objFile.GetLocation();

                        if (filepath != null && File.Exists(filepath))
                        {
                            // Only the first tree node is passed to the processing call. All tree
                            // nodes of the object are renamed afterwards.
                            if (ProcessMissingComponentFile(filepath, objFile.TreeNodes[0] as FileItemNode) == true)
                            {
                                objFile.AddProperty(false, "Name", nodeName, VALUE_TYPE.VALUE_TYPE_STRING);

                                for (int j = 0; j < objFile.TreeNodes.Count; j++)
                                {
                                    (objFile.TreeNodes[j] as UltraTreeNode).Text = nodeName;
                                }
                            }
                        }
                    }                    
                }
            }
            return true;
        }

        /// <summary>
        /// Walks the child file nodes recursively. For each design variant of a child object that
        /// has no processed file node, it removes that child's data-object folder from the
        /// xmlmanager. The folder name comes from the child node rather than the variant, so the
        /// same folder is passed once for each unprocessed variant.
        /// </summary>
        private void RemoveBlankedChildNode_EsDataObjects(FileItemNode fileItemNode)
        {
            for (int i = 0; i < fileItemNode.Nodes.Count; i++)
            {
                FileItemNode childFileItemNode = fileItemNode.Nodes[i] as FileItemNode;
                if (childFileItemNode != null)
                {
                    FileItemObject childFileItemObject = childFileItemNode.OriginalDataObject as FileItemObject;

                    foreach( KeyValuePair<string, DesignVariant> item in childFileItemObject.m_DesignVariants)
                    {
                        string variantName = item.Value.GetVariantName();

                        FileItemNode fileNodeProcessed = childFileItemObject.GetProcessedFileNode(variantName);
                        if (fileNodeProcessed == null)
                        {
                            string objfolderPath = childFileItemNode.GetEsDataObject().GetObjectFolderName();
                            m_MelveTorObj.xmlmanager.RemoveESDataObject(objfolderPath);                            
                        }
                    }

                    // Only assemblies have file-node children worth visiting. Parts end the
                    // recursion here.
                    if (childFileItemNode.IsAssembly)
                    {
                        RemoveBlankedChildNode_EsDataObjects(childFileItemNode);
                    }
                }
            }
        }

        /// <summary>
        /// This function collects all the nodes recursively from the rootnode and
        /// collects the VariantList for all nodes
        /// </summary>
        /// <param name="rootNode"> file node which contains all the nodes and starting node for collecting variant list </param>
        private void CollectVariantsListForAllFileNodes(FileItemNode rootNode)
        {
            // Collects every file node under rootNode and reduces them to distinct file objects.
            // It skips objects that report -1 from IsFileMissing and pseudo components. It then
            // fills each remaining object's variant list from its file's configurations.
            try
            {
                ArrayList filenodelist = new ArrayList();
                CollectFileItemNodesFromTree(rootNode, filenodelist);
                List<FileItemObject> colFileItemObj = new List<FileItemObject>(filenodelist.Count);
                foreach (FileItemNode fileNode in filenodelist)
                {
                    FileItemObject fObj = fileNode.OriginalDataObject as FileItemObject;
                    // One file object can back several tree nodes. The Contains check keeps a
                    // single entry, so configurations are queried once per file.
                    if ((fObj.IsFileMissing() != -1) && !fObj.IsPseudoComponent() && !colFileItemObj.Contains(fObj))
                    {
                        colFileItemObj.Add(fObj);
                    }
                }

                colFileItemObj.TrimExcess();
                // Collecting varint list for all file objects.
                foreach (FileItemObject fileObj in colFileItemObj)
                {
                    CollectVariantList(fileObj);
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                // Resetting the abort cancels it, so a thread aborted during collection leaves
                // this method normally instead of unwinding further.
                System.Threading.Thread.ResetAbort();
            }
            catch (Exception ex)
            {
                // Any other failure is shown to the user with a "VarList " prefix and does not
                // propagate.
                MessageBox.Show("VarList " + ex.Message);
            }
        }

        /// <summary>
        /// This function collects the variant list from uiopintegration and adds the other variants to 
        /// current fileitemobject, so that there are no hinderances while processing the variants
        /// </summary>        
        /// <param name="fObj">Fileitemobject for which the variants are to be collected</param>
        private void CollectVariantList(FileItemObject fObj)
        {
            // Reads the configuration names of the object's file and adds each one missing from
            // m_DesignVariants as a new variant. It then saves the product info XML and marks the
            // master variant list as available. It returns early when there is no location or no
            // configurations. Exceptions are swallowed, and IsVariantMasterListAvailable then
            // keeps its previous value.
            try
            {
                string filesource = fObj.GetLocation();
                if (string.IsNullOrEmpty(filesource))
                {
                    return;
                }
                string[] configNames = null;
                int lSuccess = 0;
                int lNErrors = -1;
                int primaryConfigIndex = 0;
                if (lock_GetConfigurations == null)
                {
                    lock_GetConfigurations = new object();
                }
                // Calls to GetConfigurationDetails are serialized through lock_GetConfigurations.
                lock (lock_GetConfigurations)
                {
                    UIOpAccess.AccessUIOpIntegrationTranslation.GetConfigurationDetails(filesource, ref lSuccess, ref configNames, ref lNErrors, ref primaryConfigIndex);
                }
                // Only configNames is checked afterwards. Null means no variant is added and no
                // file is saved.
                if (configNames == null)
                {
                    return;
                }

                Dictionary<string, DesignVariant> designVariantList = fObj.m_DesignVariants;
                List<string> listVariantNames = new List<string>();

                foreach (KeyValuePair<string, DesignVariant> designVariant in designVariantList)
                {
                    listVariantNames.Add(designVariant.Value.GetVariantName());
                }

                // Adding other variants to existing variant list
                foreach (string s in configNames)
                {
                    if (!listVariantNames.Contains(s))
                    {
                        fObj.AddVariant(s, String.Empty, false, false);
                    }
                }

                // Written after the variants are added, so ProductInfo.xml in the object's folder
                // reflects the extended list.
                string productInfoPath = fObj.GetObjectFolderPath() + "\\ProductInfo.xml";
                fObj.GetProductInfoXMLDoc().Save(productInfoPath);
                fObj.IsVariantMasterListAvailable = true;
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Only points m_MelveTorObj's startup data at the root node's data-object folder and the
        /// root object's name.
        /// </summary>
        public void FillXMLManager(FileItemNode rootNode, FileItemObject rootFObj, bool createesdata)
        {
            m_MelveTorObj.SetStartupObjectData(rootNode.GetEsDataObject().GetObjectFolderName(), rootFObj.OBJECTNAME);
        }

        /// <summary>
        /// Adds the map entry for the node's file object to NewDataObjectTable, then recurses into
        /// assembly children. A null node, such as a child that is not a FileItemNode, returns
        /// false and adds nothing. The node's object must be a value in CurrentDataObject, because
        /// its key is found by position.
        /// </summary>
        private bool CollectFileItemObjectForProperties(FileItemNode fileItemNode, ref Hashtable NewDataObjectTable, Hashtable CurrentDataObject)
        {
            if (fileItemNode != null)
            {
                FileItemObject fObj = fileItemNode.OriginalDataObject as FileItemObject;

                ArrayList valList = new ArrayList(CurrentDataObject.Values);
                ArrayList keyList = new ArrayList(CurrentDataObject.Keys);
                // The Keys and Values snapshots share Hashtable order, so the value's index also
                // locates its key.
                int index = valList.IndexOf(fObj);
                // An object reached through several nodes is added only once.
                if (NewDataObjectTable.ContainsKey(keyList[index]) == false)
                {
                    NewDataObjectTable.Add(keyList[index], valList[index]);
                }

                valList.Clear();
                valList = null;
                keyList.Clear();
                keyList = null;

                if (fileItemNode.IsAssembly)
                {
                    for (int i = 0; i < fileItemNode.Nodes.Count; i++)
                    {
                        CollectFileItemObjectForProperties(fileItemNode.Nodes[i] as FileItemNode, ref NewDataObjectTable, CurrentDataObject);
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Removes the selected node's contribution from the tree and its parent's data. File nodes
        /// are only flagged as excluded. Folder nodes are handled child by child and then deleted.
        /// Entity-like nodes are removed from the data object, the geometry and every tree node
        /// that shows them. The method is unsafe because the entity's tag is read through a
        /// pointer.
        /// </summary>
        protected unsafe void ProcessExcludeOperation(DRARINIXTreeNode SelectedNode, FileItemNode RootNode)
        {
            // Only assemblies can have child documents opened from their nodes. LineName just
            // receives the lookup name and is not used here.
            if (RootNode.IsAssembly)
            {                
                string LineName = "";
                IDocument Document = GetOpenedDocument(SelectedNode, ref LineName);

                if (Document != null && CurrentChildDocuments != null && CurrentChildDocuments.Contains(Document))
                {
                    //after closing do not process that document again
                    //it will get removed from the list in Document_Close()
                    CurrentChildDocuments.Remove(Document);
                    ((Document as DRARINIX.EnSuiteUIUtility.IFormatDocument)).ParentDocument = null;
                }
            }

            FileItemNode parentFileNode = (SelectedNode.Parent as FileItemNode);
            FileItemObject fileObject = (parentFileNode.OriginalDataObject as FileItemObject);
            EsDataObject esDataObject = parentFileNode.GetEsDataObject();
            // The parent's file object and data object are resolved before the switch. Each branch
            // marks that object modified or removes entries from it.
            UnifiedInterop.NODETYPE nodeType = SelectedNode.GetNodeType();

            switch (nodeType)
            {
                case UnifiedInterop.NODETYPE.FILENODE:
                    {
                        FileItemNode pnode = SelectedNode as FileItemNode;
                        DoExcludeinFileNode(pnode);
                        fileObject.ISMODIFIED = true;
                    }
                    break;
                case UnifiedInterop.NODETYPE.FOLDERNODE:
                    {
                        FolderItemObject parentFolder = (((SelectedNode as FolderItemNode).OriginalDataObject) as FolderItemObject);
                        // Walks every tree node that shows this folder, backwards because each is
                        // removed. Children are excluded in reverse order first, so the folder is
                        // empty when its tree data is deleted.
                        for (int i = parentFolder.TreeNodes.Count - 1; i >= 0; i--)
                        {
                            FolderItemNode childNode = parentFolder.TreeNodes[i] as FolderItemNode;
                            for (int count = childNode.Nodes.Count - 1; count >= 0; count--)
                            {
                                ProcessExcludeOperation(childNode.Nodes[count] as DRARINIXTreeNode, RootNode);
                            }
                            DeleteTreeData(childNode);
                            childNode.Remove();
                        }
                    }
                    break;
                case UnifiedInterop.NODETYPE.XMLNODE:
                case UnifiedInterop.NODETYPE.PMI:                            // EntityNode
                case UnifiedInterop.NODETYPE.MEASUREMENTNODE:
                case UnifiedInterop.NODETYPE.MARKUPNODE:
                case UnifiedInterop.NODETYPE.VIEW:
                case UnifiedInterop.NODETYPE.PMI_GENERIC_NONSEMANTIC_ENTITY:           // EntityNode
                case UnifiedInterop.NODETYPE.PMI_NOTE:                            // EntityNode
                case UnifiedInterop.NODETYPE.PMI_DATUM_TARGET:                     // EntityNode
                case UnifiedInterop.NODETYPE.PMI_DATUM_FEATURE:                    // EntityNode
                case UnifiedInterop.NODETYPE.PMI_ROUGHNESS_SYMBOL:                 // EntityNode
                case UnifiedInterop.NODETYPE.REFERENCEENTITY_COORDSYS:                    // EntityNode
                case UnifiedInterop.NODETYPE.REFERENCEENTITY_AXIS:                      // EntityNode
                case UnifiedInterop.NODETYPE.REFERENCEENTITY_POINT:                     // EntityNode
                case UnifiedInterop.NODETYPE.REFERENCEENTITY_PLANE:                       // EntityNode
                case UnifiedInterop.NODETYPE.ATTRIBUTE:
                    {
                        DRARINIXItemObjects nodeObject = SelectedNode.OriginalDataObject as DRARINIXItemObjects;
                        // The entry is removed from the parent file's data object before the tree
                        // nodes go.
                        esDataObject.RemoveESDataNodeInList(nodeObject as DRARINIXDataObjects, nodeType);

                        IEntityItemNode entityNode = SelectedNode as IEntityItemNode;
                        if (entityNode != null)
                        {
                            // The tag starts at 0, so nothing is deleted unless GetOriginalPSTag
                            // writes a positive value.
                            int nPSTag = 0;
                            entityNode.GetOriginalPSTag(&nPSTag);
                            if (nPSTag > 0)
                                PsUtility.DeleteEntity(nPSTag);
                        }

                        // Every tree node that shares this data object is removed, iterating
                        // backwards because removal changes the collection.
                        for (int count = nodeObject.TreeNodes.Count - 1; count >= 0; count--)
                        {
                            DRARINIXTreeNode childNode = (nodeObject.TreeNodes[count]) as DRARINIXTreeNode;
                            if (childNode != null)
                            {
                                childNode.Remove();
                                DeleteTreeData(childNode);
                            }
                        }

                        fileObject.ISMODIFIED = true;
                    }
                    break;
            }
            // Runs for every node type, including types the switch does nothing for.
            UpDateSearchEnityList(SelectedNode);
        }
      
        private void DoExcludeinFileNode(FileItemNode SelectedNode)
        {
            /*
             * FileItemNode onject can be blank wrapper object created for missing file, this should not be excluded 
             */
            if (SelectedNode.ISBLANK == -1)
            {
                return;
            }
            // Excluding only sets the flag and leaves the node and its data in place. A blank node
            // returns above without the flag, although ProcessExcludeOperation still marks its
            // parent modified.
            SelectedNode.ExcludedState = true;           

            FileItemNode pnode = (SelectedNode.Parent as FileItemNode);
            FileItemObject FItem = (pnode.OriginalDataObject as FileItemObject);
            FItem.ISMODIFIED = true;
        }

        /// <summary>
        /// Collects all PMI and reference-entity nodes under the root node. It removes from
        /// DisplayControl.m_DisplayNodes each one whose immediate parent file node is excluded.
        /// Only the direct parent is checked, so an entity under an included part of an excluded
        /// assembly stays displayed.
        /// </summary>
        private void RemoveExcldChildNodesFromMap()
        {
            List<UnifiedInterop.NODETYPE> nodeTypeList = new List<UnifiedInterop.NODETYPE>(5) 
            {   UnifiedInterop.NODETYPE.PMI,
                UnifiedInterop.NODETYPE.PMI_GENERIC_NONSEMANTIC_ENTITY,
                UnifiedInterop.NODETYPE.PMI_NOTE,
                UnifiedInterop.NODETYPE.PMI_DATUM_TARGET,
                UnifiedInterop.NODETYPE.PMI_DATUM_FEATURE,
                UnifiedInterop.NODETYPE.PMI_ROUGHNESS_SYMBOL,
                UnifiedInterop.NODETYPE.REFERENCEENTITY_COORDSYS,
                UnifiedInterop.NODETYPE.REFERENCEENTITY_AXIS, 
                UnifiedInterop.NODETYPE.REFERENCEENTITY_POINT,
                UnifiedInterop.NODETYPE.REFERENCEENTITY_PLANE,   
            };

            Dictionary<DRARINIXTreeNode, UnifiedInterop.NODETYPE> retnodes = new Dictionary<DRARINIXTreeNode, UnifiedInterop.NODETYPE>();

            // filenode is the only child of root node, considering always first treenode as root node. 
            (GetTree().Nodes[0] as FileItemNode).GetAllNodesOfTypes(nodeTypeList, true, ref retnodes);
            nodeTypeList.Clear();

            // Nothing follows the switch inside the loop, so continue and break both just move on
            // to the next node. Every case differs only in the node class it casts to.
            foreach (KeyValuePair<DRARINIXTreeNode, UnifiedInterop.NODETYPE> kvp in retnodes)
            {
                UnifiedInterop.NODETYPE nodeType = kvp.Value;

                switch (nodeType)
                {
                    case UnifiedInterop.NODETYPE.PMI:
                        PMIItemNode pminNode = kvp.Key as PMIItemNode;
                        if ((pminNode.Parent as FileItemNode).ExcludedState)
                        {
                            if (DisplayControl.m_DisplayNodes.Contains(pminNode))
                            {
                                DisplayControl.m_DisplayNodes.Remove(pminNode);
                                continue;
                            }                            
                        }
                        break;
                    case UnifiedInterop.NODETYPE.PMI_GENERIC_NONSEMANTIC_ENTITY:
                        PMIGenericNonSemanticEntity nsemanticEntityNode = kvp.Key as PMIGenericNonSemanticEntity;
                        {
                            if ((nsemanticEntityNode.Parent as FileItemNode).ExcludedState)
                            {
                                if (DisplayControl.m_DisplayNodes.Contains(nsemanticEntityNode))
                                {
                                    DisplayControl.m_DisplayNodes.Remove(nsemanticEntityNode);
                                    continue;
                                }
                            }
                        }
                        break;
                    case UnifiedInterop.NODETYPE.PMI_NOTE:
                        PMINote pmiNoteNode = kvp.Key as PMINote;
                        {
                            if ((pmiNoteNode.Parent as FileItemNode).ExcludedState)
                            {
                                if (DisplayControl.m_DisplayNodes.Contains(pmiNoteNode))
                                {
                                    DisplayControl.m_DisplayNodes.Remove(pmiNoteNode);
                                    continue;
                                }
                            }
                        }
                        break;

                    case UnifiedInterop.NODETYPE.PMI_DATUM_TARGET:
                        PMIDatumTarget pmiDatumTargetNode = kvp.Key as PMIDatumTarget;
                        {
                            if ((pmiDatumTargetNode.Parent as FileItemNode).ExcludedState)
                            {
                                if (DisplayControl.m_DisplayNodes.Contains(pmiDatumTargetNode))
                                {
                                    DisplayControl.m_DisplayNodes.Remove(pmiDatumTargetNode);
                                    continue;
                                }
                            }
                        }
                        break;

                    case UnifiedInterop.NODETYPE.PMI_DATUM_FEATURE:
                        PMIDatumFeature pmiDatumFeatureNode = kvp.Key as PMIDatumFeature;
                        {
                            if ((pmiDatumFeatureNode.Parent as FileItemNode).ExcludedState)
                            {
                                if (DisplayControl.m_DisplayNodes.Contains(pmiDatumFeatureNode))
                                {
                                    DisplayControl.m_DisplayNodes.Remove(pmiDatumFeatureNode);
                                    continue;
                                }
                            }
                        }
                        break;

                    case UnifiedInterop.NODETYPE.PMI_ROUGHNESS_SYMBOL:
                        PMIRoughnessSymbol pmiRSNode = kvp.Key as PMIRoughnessSymbol;
                        {
                            if ((pmiRSNode.Parent as FileItemNode).ExcludedState)
                            {
                                if (DisplayControl.m_DisplayNodes.Contains(pmiRSNode))
                                {
                                    DisplayControl.m_DisplayNodes.Remove(pmiRSNode);
                                    continue;
                                }
                            }
                        }
                        break;

                    case UnifiedInterop.NODETYPE.REFERENCEENTITY_COORDSYS:
                        RefCoordSysNode CoordSysNode = kvp.Key as RefCoordSysNode;
                        {
                            if ((CoordSysNode.Parent as FileItemNode).ExcludedState)
                            {
                                if (DisplayControl.m_DisplayNodes.Contains(CoordSysNode))
                                {
                                    DisplayControl.m_DisplayNodes.Remove(CoordSysNode);
                                    continue;
                                }
                            }
                        }
                        break;
                    case UnifiedInterop.NODETYPE.REFERENCEENTITY_AXIS:
                        RefAxisNode AxisNode = kvp.Key as RefAxisNode;
                        {
                            if ((AxisNode.Parent as FileItemNode).ExcludedState)
                            {
                                if (DisplayControl.m_DisplayNodes.Contains(AxisNode))
                                {
                                    DisplayControl.m_DisplayNodes.Remove(AxisNode);
                                    continue;
                                }
                            }
                        }
                        break;
                    case UnifiedInterop.NODETYPE.REFERENCEENTITY_POINT:
                        ReferencePointNode PointNode = kvp.Key as ReferencePointNode;
                        {
                            if ((PointNode.Parent as FileItemNode).ExcludedState)
                            {
                                if (DisplayControl.m_DisplayNodes.Contains(PointNode))
                                {
                                    DisplayControl.m_DisplayNodes.Remove(PointNode);
                                    continue;
                                }
                            }
                        }
                        break;
                    case UnifiedInterop.NODETYPE.REFERENCEENTITY_PLANE:
                        RefPlaneNode PlaneNode = kvp.Key as RefPlaneNode;
                        {
                            if ((PlaneNode.Parent as FileItemNode).ExcludedState)
                            {
                                if (DisplayControl.m_DisplayNodes.Contains(PlaneNode))
                                {
                                    DisplayControl.m_DisplayNodes.Remove(PlaneNode);
                                    continue;
                                }
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            // Empties the temporary dictionary once the display list has been updated.
            retnodes.Clear();
        }

        /// <summary>
        /// Re-include the given Node
        /// </summary>
        /// <param name="SelectedNode">selected tree node</param>
        protected void ProcessIncludeOperation(DRARINIXTreeNode SelectedNode)
        {
            // Only file nodes can be re-included. Any other node type just triggers the tree
            // refresh below.
            FileItemNode pnode = SelectedNode as FileItemNode;
            if (pnode != null && pnode.ExcludedState)
            {
                pnode.ExcludedState = false;
            }

            UpdateExcludedNodesInTree();
        }

        private void UpdateExcludedNodesInTree()
        {
            // The tree is refreshed only while excluded nodes are shown. ExcludeNodeStatus is
            // applied from the first root node downwards.
            if (ShowExcludedNodesInTree)
            {
                DRARINIXTreeNode ApplicationNode = GetTree().Nodes[0] as DRARINIXTreeNode;
                ExcludeNodeStatus(ApplicationNode, ShowExcludedNodesInTree);
            }
        }
    }
}
