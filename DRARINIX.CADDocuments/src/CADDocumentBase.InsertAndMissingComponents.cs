using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Reflection;

using Infragistics.Shared;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid; 
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree; 

using UnifiedInterop;

using DRARINIX.MathUtil;

using DRARINIX.DisplayComponent;
using DRARINIX.LorlaLio;
using DRARINIX.MelveTor;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.CybeLor;
using DraveTia;

using PMI = DRARINIX.MelveTor.PMI;
using VARIANTNODETYPE = UnifiedInterop.NODETYPE;


namespace DRARINIX.CADDocuments
{
#region CADDocumentBase
    /// <summary>
    /// This class is CAD specific base class for CATIAV4Document.cs, CATIAV5Document.cs,JTDocument.cs NXDocument.cs SAT.cs STEP.cs UGDocument.cs VDADocument.cs implements consistant functionality for all CAD sepcific classes.
    /// </summary>	
    public partial class CADDocumentBase : FormatDocumentBase, IPrintableDocument
    {
        #region member_functions

        #region PMI_display
        /// <summary>
        /// This method will get all the included PMI Items.
        /// </summary>
        private void AddIncludedPMINodesToMap()
        {
            DRARINIXTree _ccEETree = GetTree();
            DRARINIXTreeNode rootNode = _ccEETree.Nodes[0] as DRARINIXTreeNode;

            List<NODETYPE> typeList = new List<NODETYPE>(5);
            typeList.Add(NODETYPE.PMI);
            typeList.Add(NODETYPE.PMI_GENERIC_NONSEMANTIC_ENTITY);
            typeList.Add(NODETYPE.PMI_NOTE);
            typeList.Add(NODETYPE.PMI_DATUM_TARGET);
            typeList.Add(NODETYPE.PMI_DATUM_FEATURE);
            typeList.Add(NODETYPE.PMI_ROUGHNESS_SYMBOL);
            typeList.Add(NODETYPE.REFERENCEENTITY_COORDSYS);
            typeList.Add(NODETYPE.REFERENCEENTITY_AXIS);
            typeList.Add(NODETYPE.REFERENCEENTITY_POINT);
            typeList.Add(NODETYPE.REFERENCEENTITY_PLANE);

            Dictionary<DRARINIXTreeNode, NODETYPE> nodeCollection = new Dictionary<DRARINIXTreeNode, NODETYPE>();
            // The dictionary is filled by reference. The true flag is passed through to the tree
            // walk.
            rootNode.GetAllNodesOfTypes(typeList, true, ref nodeCollection);
            typeList.Clear();

            Dictionary<DRARINIXTreeNode, NODETYPE>.Enumerator iterator = nodeCollection.GetEnumerator();
            while (iterator.MoveNext())
            {
                KeyValuePair<DRARINIXTreeNode, NODETYPE> pair = (KeyValuePair<DRARINIXTreeNode, NODETYPE>)iterator.Current;
                NODETYPE type = pair.Value;
                switch (type)
                {
                    case NODETYPE.PMI:
                        PMIItemNode pmiNode = pair.Key as PMIItemNode;
                        // A node is shown only when its parent FileItemNode is not excluded, and
                        // only once. The Contains check keeps repeated calls from adding
                        // duplicates. The parent is expected to be a FileItemNode; otherwise the
                        // cast yields null.
                        if (!(pmiNode.Parent as FileItemNode).ExcludedState && !DisplayControl.m_DisplayNodes.Contains(pmiNode))
                            DisplayControl.m_DisplayNodes.Add(pmiNode);

                        break;
                    case NODETYPE.PMI_GENERIC_NONSEMANTIC_ENTITY:
                        PMI.PMIGenericNonSemanticEntity nonSemanticNode = pair.Key as PMI.PMIGenericNonSemanticEntity;
                        if (!(nonSemanticNode.Parent as FileItemNode).ExcludedState && !DisplayControl.m_DisplayNodes.Contains(nonSemanticNode))
                            DisplayControl.m_DisplayNodes.Add(nonSemanticNode);

                        break;
                    case NODETYPE.PMI_NOTE:
                        PMI.PMINote noteNode = pair.Key as PMI.PMINote;
                        if (!(noteNode.Parent as FileItemNode).ExcludedState && !DisplayControl.m_DisplayNodes.Contains(noteNode))
                            DisplayControl.m_DisplayNodes.Add(noteNode);
                        break;

                    case NODETYPE.PMI_DATUM_TARGET:
                        PMI.PMIDatumTarget dTarget = pair.Key as PMI.PMIDatumTarget;
                        if (!(dTarget.Parent as FileItemNode).ExcludedState && !DisplayControl.m_DisplayNodes.Contains(dTarget))
                            DisplayControl.m_DisplayNodes.Add(dTarget);
                        break;

                    case NODETYPE.PMI_DATUM_FEATURE:
                        PMI.PMIDatumFeature dFeature = pair.Key as PMI.PMIDatumFeature;
                        if (!(dFeature.Parent as FileItemNode).ExcludedState && !DisplayControl.m_DisplayNodes.Contains(dFeature))
                            DisplayControl.m_DisplayNodes.Add(dFeature);
                        break;
                    case NODETYPE.PMI_ROUGHNESS_SYMBOL:
                        PMI.PMIRoughnessSymbol rSymbol = pair.Key as PMI.PMIRoughnessSymbol;
                        if (!(rSymbol.Parent as FileItemNode).ExcludedState && !DisplayControl.m_DisplayNodes.Contains(rSymbol))
                            DisplayControl.m_DisplayNodes.Add(rSymbol);
                        break;

                    case NODETYPE.REFERENCEENTITY_COORDSYS:
                        RefCoordSysNode refCoordSysNode = pair.Key as RefCoordSysNode;
                        if (!(refCoordSysNode.Parent as FileItemNode).ExcludedState && !DisplayControl.m_DisplayNodes.Contains(refCoordSysNode))
                            DisplayControl.m_DisplayNodes.Add(refCoordSysNode);
                        break;

                    case NODETYPE.REFERENCEENTITY_AXIS:
                        RefAxisNode refAxisNode = pair.Key as RefAxisNode;
                        if (!(refAxisNode.Parent as FileItemNode).ExcludedState && !DisplayControl.m_DisplayNodes.Contains(refAxisNode))
                            DisplayControl.m_DisplayNodes.Add(refAxisNode);
                        break;

                    case NODETYPE.REFERENCEENTITY_POINT:
                        ReferencePointNode refPointNode = pair.Key as ReferencePointNode;
                        if (!(refPointNode.Parent as FileItemNode).ExcludedState && !DisplayControl.m_DisplayNodes.Contains(refPointNode))
                            DisplayControl.m_DisplayNodes.Add(refPointNode);
                        break;

                    case NODETYPE.REFERENCEENTITY_PLANE:
                        RefPlaneNode refPlaneNode = pair.Key as RefPlaneNode;
                        if (!(refPlaneNode.Parent as FileItemNode).ExcludedState && !DisplayControl.m_DisplayNodes.Contains(refPlaneNode))
                            DisplayControl.m_DisplayNodes.Add(refPlaneNode);
                        break;

                    // These types are never in typeList, so these cases are not reached by this
                    // collection.
                    case NODETYPE.AXISALIGN3D:
                        break;

                    case NODETYPE.DIMENSIONALDATA:
                        break;

                    case NODETYPE.PMIALIGN3D:
                        break;

                    case NODETYPE.PMI_LEADERLINE:
                        break;
                }
            }
            nodeCollection.Clear();
        }
        #endregion PMI_display

        #region tesellation

        #region Blanked geometry
        /// <summary>
        /// This method will apply blanking for all the blank geometries in the current document.
        /// </summary>
        /// <param name="treeNode">FileItem Tree node.</param>
        /// <returns>Returns True if tesselation happens for blank node otherwise returns false.</returns>
        protected bool ProcessBlankedEntity(DRARINIXTreeNode treeNode)
        {
            FileItemNode fileNode = treeNode as FileItemNode;
            bool success = false;

            // A data object with more than one tree node is instanced several times, and only
            // instances flagged blank are processed. A single instance is processed directly,
            // whatever its blank flag. success reflects only the last blank instance processed and
            // stays false when none is blank.
            if (fileNode.OriginalDataObject.TreeNodes.Count > 1)
            {
                List<DRARINIXTreeNode> blankNodes = GetBlankNodeInstances(fileNode);

                if (blankNodes.Count > 0)
                {
                    foreach (DRARINIXTreeNode node in blankNodes)
                    {
                        success = ProcessBlankedNode(node);
                    }
                }
            }
            else
            {
                success = ProcessBlankedNode(fileNode);
            }
            return success;
        }

        /// <summary>
        /// This method gets the blank nodes of file item graph.
        /// </summary>
        /// <param name="fileItemNode"> file item node.</param>
        /// <returns>returns list of the blank nodes.</returns>
        private List<DRARINIXTreeNode> GetBlankNodeInstances(FileItemNode fileItemNode)
        {
            List<FileItemNode> fileItemInstances = fileItemNode.GetNodeInstances();
            List<DRARINIXTreeNode> blankNodes = new List<DRARINIXTreeNode>(fileItemInstances.Count);
            foreach (DRARINIXTreeNode node in fileItemInstances)
            {
                // Any non-zero ISBLANK value counts as blanked.
                if (node.ISBLANK != 0)
                    blankNodes.Add(node);
            }
            return blankNodes;
        }
        #endregion
        #endregion

        #region Delete component Processing.

        /// <summary>
        /// This method will create a temporary new es data object using the parameters.
        /// </summary>
        /// <param name="strFoldername"> Name of the folder.</param>
        /// <param name="newEsDataObj">ES Data object to be created.</param>
        private void CreateTempESDataObject(String strFoldername, ref EsDataObject newEsDataObj)
        {
            String strDocumentFolderPath = m_MelveTorObj.xmlmanager.GetDocumentFolderPath();
            // Everything after the first backslash becomes the node name. With no backslash,
            // IndexOf returns -1 and the whole folder name is used.
            int integer_var = strFoldername.IndexOf("\\");
            String strNodename = strFoldername.Substring(integer_var + 1);
            String strEsXmlfilepath = strDocumentFolderPath + "\\Objects\\" + strFoldername;
            newEsDataObj = new EsDataObject(null, strNodename, strEsXmlfilepath, true);
        }//CreateTempESDataObject(string strFoldername, ref EsDataObject newEsDataObj)

        /// <summary>
        /// This method will clear the ESDataOject present in the processedCompList given as a parameter.
        /// </summary>
        /// <param name="newEsDataObj"> Es data object.</param>
        /// <param name="ProcessedCompList"> List of components to be processed.</param>
        private void ClearESDataObjects(EsDataObject newEsDataObj, List<string> ProcessedCompList)
        {
            // Recurses depth-first through the component folders. Each folder is added to
            // ProcessedCompList before descending, so a folder shared by several assemblies, or
            // appearing in a cycle, is cleared only once and the recursion terminates.
            int comp_cnt = newEsDataObj.GetComponentCount();
            for (int i = 0; i < comp_cnt; i++)
            {
                String strcompFoldername = newEsDataObj.GetComponentObjectFolderName(i);
                if (!ProcessedCompList.Contains(strcompFoldername))
                {
                    ProcessedCompList.Add(strcompFoldername);
                    EsDataObject pChilddataObj = null;
                    m_MelveTorObj.xmlmanager.GetEsObject(strcompFoldername, ref pChilddataObj);
                    // A folder not yet loaded in the xml manager gets a temporary object built
                    // from its path, so that its own children can still be walked and cleared.
                    if (pChilddataObj == null)
                    {
                        CreateTempESDataObject(strcompFoldername, ref pChilddataObj);
                    }
                    // Children are cleared before the parent's data is cleared and its object is
                    // removed from the manager.
                    ClearESDataObjects(pChilddataObj, ProcessedCompList);
                    pChilddataObj.ClearData();
                    m_MelveTorObj.xmlmanager.RemoveESDataObject(strcompFoldername);
                }

            }
        }//ClearESDataObjects

        /// <summary>
        /// OldObjectCollection is the whole object list after tree update
        /// Loop thru all items in OldObjectCollection and check whether each item is available in NewObjectCollection
        /// if an object is not present in NewObjectCollection add it to NewObjectCollection
        /// if an object is present then there is no change in the tree for that item.
        /// so remove this item from NewObjectCollection
        /// </summary>
        /// <param name="NewObjectCollection">New object collection.</param>
        /// <param name="OldObjectCollection">Existing object collection.</param>
        private void SortProcessedFileItemObject(ref Hashtable NewObjectCollection, ref Hashtable OldObjectCollection)
        {
            // Computes the symmetric difference in place: keys present in both tables are dropped
            // from NewObjectCollection, and keys only in OldObjectCollection are added to it. The
            // Keys and Values copies of one Hashtable enumerate in the same order, so index i
            // pairs each key with its value.
            ArrayList keyList = new ArrayList(OldObjectCollection.Keys);
            ArrayList valuesList = new ArrayList(OldObjectCollection.Values);
            for (int i = 0; i < keyList.Count; i++)
            {
                if (NewObjectCollection.Contains(keyList[i]))
                    NewObjectCollection.Remove(keyList[i]);
                else
                    NewObjectCollection.Add(keyList[i], valuesList[i]);
            }
        }

        #endregion

        #region Validate Input Files
        /// <summary>
        /// Check whether the input file is a valid CAD file and quickview mode is supported for this file type.
        /// </summary>
        /// <returns>bool value indicating whether the input file is valid or not</returns>
        private bool ValidateInputFiles(string sInputFileName, ref string fileType, ref CADDOCSUBTYPE cadDocSubType)
        {
            FILEINFO fileInfo = new FILEINFO();
            FileDialogs.GetDoctypeFiletypeAndExtensions(sInputFileName, fileInfo);
            if (fileInfo.eDocType != DOCUMENTTYPE.CAD3D && fileInfo.eDocType != DOCUMENTTYPE.POINTCLOUD && fileInfo.eDocType != DOCUMENTTYPE.TESSELATION)
            {
                GeneralUI.ActivateWarningMsgWnd(this, MainApplication.GetApplicationName(), "Insert Component", "Selected type of file is not supported.");
                return false;
            }
            if (QuickViewMode && !FileDialogs.IsQuickViewModeSupported(sInputFileName))
            {
                GeneralUI.ActivateWarningMsgWnd(this, MainApplication.GetApplicationName(), "Insert Component", "Could not insert the selected file in quick view mode");
                return false;
            }

            fileType = fileInfo.eFileType;
            if (string.IsNullOrEmpty(fileType))
                return false;

            cadDocSubType = fileInfo.eCadDocSubType;

            return true;
        }
        #endregion

        #region Insert Components

        #region Assign Transformation To Import File
        /// <summary>
        /// Function to get transform information from the new file and assign it to its containing file.
        /// In Other words If that is THE CASE assign the transform to the newly created node
        /// taking there transformations into account.
        /// </summary>
        /// <param name="selectedNode"> Selection node selected by user.</param>
        /// <param name="datumNode"> Datum node.</param>
        /// <param name="parentTransCum">Parent node transformations.</param>
        private void AssignTransformationToImportedFile(FileItemNode selectedNode, DRARINIXTreeNode datumNode, ref double[,] parentTransCum)
        {
            parentTransCum = selectedNode.GetTransformation_Cum();
            double[,] invParentTransCum = null;
            if (parentTransCum != null)
            {
                invParentTransCum = new double[4, 4];
                Matrix4X4.GetInverseMatrix(parentTransCum, ref invParentTransCum);
            }
            else
            {
                // The selected node has no cumulative transform, so identity is used.
                // invParentTransCum is then identity as well.
                parentTransCum = new double[4, 4];
                for (int i = 0; i < 4; i++)
                    for (int j = 0; j < 4; j++)
                    {
                        if (i == j)
                            parentTransCum[i, j] = 1;
                        else
                            parentTransCum[i, j] = 0;
                    }
                invParentTransCum = (double[,])parentTransCum.Clone();
            }

            if (datumNode != null)
            {
                double[,] datumTrans = new double[4, 4];
                double[] loc = new double[3];
                double[] normal = new double[3];
                double[] refDir = new double[3];

                // Only a RefCoordSysNode supplies a location and axes. For a plain DatumNode or
                // any other type, loc, normal and refDir stay zero vectors, so the datum frame has
                // a zero rotation part and its origin at zero.
                switch (datumNode.GetType().Name)
                {
                    case "DatumNode":
                        break;
                    case "RefCoordSysNode":
                        loc = (datumNode as RefCoordSysNode).GetTransformedLocation().coord;
                        normal = (datumNode as RefCoordSysNode).GetTransformedNormalDirection().coord;
                        refDir = (datumNode as RefCoordSysNode).GetTransformedRefDirection().coord;
                        break;
                    default:
                        break;
                }
                double[] thirdAxis = new double[3];
                // The second column is normal × refDir, so the columns are refDir, third axis and
                // normal. This forms a right-handed frame only when normal and refDir are unit
                // length and perpendicular.
                thirdAxis = Vector.Cross(normal, refDir);
                for (int i = 0; i < 3; ++i)
                {
                    // Each column holds one frame axis and the fourth column holds the origin. For
                    // example, refDir (1,0,0), normal (0,0,1) and loc (5,0,0) give the third axis
                    // (0,1,0) and a pure translation by 5 along X.
                    datumTrans[i, 0] = refDir[i];
                    datumTrans[i, 1] = thirdAxis[i];
                    datumTrans[i, 2] = normal[i];
                    datumTrans[i, 3] = loc[i];
                }

                // The bottom row 0,0,0,1 keeps the matrix an affine transform.
                datumTrans[3, 0] = 0;
                datumTrans[3, 1] = 0;
                datumTrans[3, 2] = 0;
                datumTrans[3, 3] = 1;

                // Composes the datum frame with the inverse of the selected node's cumulative
                // transform, so the new node's local transform places it at the datum in world
                // space. With no datum, parentTransCum is left as the selected node's cumulative
                // transform or as identity.
                Matrix4X4.Product(datumTrans, invParentTransCum, ref parentTransCum);
                loc = null;
                normal = null;
                refDir = null;
            }
        }
        #endregion

        #region Insert File
        /// <summary>
        /// Insert a new node corresponding to the already existing object collection
        /// </summary>
        /// <param name="sInputFileName">Input File Name.</param>
        /// <param name="variantName">Name of the variant.</param>
        /// <param name="progress">Display progress bar.</param>
        /// <param name="datumNode">Datum node.</param>
        /// <param name="parentTransCum">Parent transformation.</param>
        /// <param name="selectedNode">Selected node</param>
        /// <param name="rootFileItemNode">rootFileItemNode</param>
        /// <returns></returns>
        private bool InsertProcessedFile(string sInputFileName, string variantName, DRARINIXProgress progress, DRARINIXTreeNode datumNode, double[,] parentTransCum, ref FileItemNode selectedNode, ref FileItemNode rootFileItemNode)
        {
            string fileName = m_MelveTorObj.xmlmanager.GetDataObjectName(sInputFileName);
            // A file reported as processed must have a data object name. A null name throws, and
            // the caller's catch reports an error opening the file.
            if (fileName == null)
                throw new System.Exception();
            bool fileInserted = false;
            bool missingComp = false;
            rootFileItemNode = m_MelveTorObj.CreateNewFileNode(selectedNode, fileName, variantName, ref fileInserted, ref missingComp) as FileItemNode;

            MapTagWithNodes(rootFileItemNode);

            if (null == datumNode)
                rootFileItemNode.InitializeVariables();

            rootFileItemNode.SetTransformation_local(parentTransCum);

            return true;
        }//InsertProcessedFile

        /// <summary>
        /// Insert a new node corresponding to the contents of the new input file.(It uses the Bridge Object for this)
        /// </summary>
        /// <param name="sInputFileName">Input file name.</param>
        /// <param name="modelNumber">Model number.</param>
        /// <param name="modelName">Model name.</param>
        /// <param name="progress">Show progress bar.</param>
        /// <param name="datumNode">Datum node.</param>
        /// <param name="parentTransCum">Parent transformation.</param>
        /// <param name="selectedNode">Selected node.</param>
        /// <param name="rootFileItemNode">rootFileItemNode</param>
        /// <returns></returns>
        private bool TranslateInsertedFile(string sInputFileName, int modelNumber, string modelName, DRARINIXProgress progress, DRARINIXTreeNode datumNode, double[,] parentTransCum, ref FileItemNode selectedNode, ref FileItemNode rootFileItemNode)
        {
            // This snapshot of the data object map is taken before translation so that, on
            // failure, objects added by the failed translation can be told apart from existing
            // ones and removed.
            Hashtable preObjMap = m_MelveTorObj.GetDataObjectMap();
            if (bIsQuickView)
            {
                objInteropMgr.SetQuickViewAndModelNumberInfo(true, -1);
            }
            else
            {
                objInteropMgr.SetQuickViewAndModelNumberInfo(false, modelNumber);
            }
            // The object index count is read before the xml files are saved and translated. It is
            // then passed to DecideStartupFolderFromInsertOperation to locate the folder created
            // by this insertion.
            int maxObjIndex = m_MelveTorObj.xmlmanager.GetObjectIndexCount();
            m_MelveTorObj.xmlmanager.SaveXmlFiles();
            m_MelveTorObj.xmlmanager.SaveFileAndObjectFolderMapXMLFile();
            string docFolPath = m_MelveTorObj.xmlmanager.GetDocumentFolderPath();

            bool isToCalculateVolAndMass = true;
            if (null != MainApplication)
                if (MainApplication.GetApplicationLicensing() == GeneralSettings.LicenseType.EXCHANGE_VIEWER)
                    isToCalculateVolAndMass = false;

            UIOpAccess.AccessUIOpIntegrationTranslation accessUIOpIntegTrans = new UIOpAccess.AccessUIOpIntegrationTranslation(sInputFileName, docFolPath, progress, this.bIsQuickView, modelNumber, isToCalculateVolAndMass, false);
            accessUIOpIntegTrans.Invoke();
            int retVal = accessUIOpIntegTrans.TranslationStatus;
            //Proper Error Handling
            Hashtable objMap = null;
            // A negative TranslationStatus means the translation failed. Partially created data
            // objects are rolled back so the document keeps only what existed before.
            if (retVal < 0)
            {
                //delete extra components added
                progress.ProcessCompleted();
                objMap = m_MelveTorObj.GetDataObjectMap();
                if (objMap.Count != preObjMap.Count)
                {
                    var iter = objMap.Keys.GetEnumerator();
                    while (iter.MoveNext())
                    {
                        string key = iter.Current.ToString();
                        if (!preObjMap.ContainsKey(key))
                        {
                            //object has to be removed
                            if (m_MelveTorObj.ContainsDataObject(key))
                            {
                                DRARINIXItemObjects obj = m_MelveTorObj.GetDataObject(key);
                                if (obj.TreeNodes.Count > 0)
                                {
                                    // The FileItemNodes are copied into a separate list before
                                    // deleting them, because DeleteNodeData may change
                                    // obj.TreeNodes while it is being walked.
                                    List<FileItemNode> treeNodes = new List<FileItemNode>(obj.TreeNodes.Count);
                                    for (int i = 0; i < obj.TreeNodes.Count; i++)
                                    {
                                        var fTree = obj.TreeNodes[i] as FileItemNode;
                                        if (fTree != null)
                                            treeNodes.Add(fTree);
                                    }

                                    foreach (FileItemNode node in treeNodes)
                                    {
                                        // The folder name is read before DeleteNodeData. The ES
                                        // object is removed from the xml manager only when
                                        // deletion left the node without an OriginalDataObject.
                                        string objFolName = node.GetEsDataObject().GetObjectFolderName();
                                        node.DeleteNodeData();
                                        if (node.OriginalDataObject == null)
                                        {
                                            m_MelveTorObj.xmlmanager.RemoveESDataObject(objFolName);
                                        }
                                    }
                                    treeNodes.Clear();
                                }
                                m_MelveTorObj.RemoveDataObject(key);
                            }
                        }
                    }
                }
                GeneralUI.ActivateWarningMsgWnd(this, MainApplication.GetApplicationName(), "Insert Component", "Error opening '" + sInputFileName + "' file.");
                return false;
            }
            //Add the components of the inserted file to the xml documet
            string strAssemfoldername = DecideStartupFolderFromInsertOperation(maxObjIndex, sInputFileName, modelName);

            m_MelveTorObj.xmlmanager.LoadBasicXmls();
            //After the local xml document has been updated (Like Adding ReferenceData,GeometryData etc) 
            //remove the already loaded esdataobject from the xmlmanager object and create a new one on from 
            //the updated xml file.
            EsDataObject pOldDataObj = null;
            // The xml files were rewritten by the translation, so any already loaded ES object for
            // this assembly and all its children is cleared and dropped. ReadAllObjects then
            // rebuilds it from the updated files.
            m_MelveTorObj.xmlmanager.GetEsObject(strAssemfoldername, ref pOldDataObj);
            if (pOldDataObj != null)
            {
                pOldDataObj.RefreshComponentsList();
                List<string> ProcessedCompList = new List<string>();
                ClearESDataObjects(pOldDataObj, ProcessedCompList);
                ProcessedCompList.Clear();
                m_MelveTorObj.xmlmanager.RemoveESDataObject(strAssemfoldername);
            }
            m_MelveTorObj.ReadAllObjects();
            //Retrive the new SubAssembly's Es Data Object.
            EsDataObject subAssemblyEsDataObj = null;
            m_MelveTorObj.xmlmanager.GetEsObject(strAssemfoldername, ref subAssemblyEsDataObj);
            if (subAssemblyEsDataObj == null)
                return false;
            // The variant is selected by the lower-cased file name of the input file, without its
            // folder.
            string selectedVariant = Path.GetFileName(sInputFileName).ToLower();
            m_MelveTorObj.ProcessObjectFromSelectedVariant(ref rootFileItemNode, objInteropMgr, progress, subAssemblyEsDataObj, selectedVariant);

            // Variables are initialised only without a datum. With a datum, the local transform
            // set next already places the node.
            if (null == datumNode)
                rootFileItemNode.InitializeVariables();

            rootFileItemNode.SetTransformation_local(parentTransCum);

            // The node is attached under the selected node before the component is registered with
            // its parent and before properties are collected for the new subtree.
            selectedNode.Nodes.Add(rootFileItemNode);
            rootFileItemNode.AddCompToParentNode(rootFileItemNode.Variant.GetVariantName());
            objMap = new Hashtable();
            Hashtable objDataMap = m_MelveTorObj.GetDataObjectMap();
            CollectFileItemObjectForProperties(rootFileItemNode, ref objMap, objDataMap);
            CreateFileObjectProperties(objMap);

            return true;
        } //TranslateInsertedFile

        /// <summary>
        /// This is a utility function to insert a new node corresponding to a CADFile given the Input File and the point from which the insertion has to happen
        /// </summary>
        /// <param name="sInputFileName"></param>
        /// <param name="fileType"></param>
        /// <param name="progress"></param>
        /// <param name="datumNode"></param>
        /// <param name="parentTransCum"></param>
        /// <param name="selectedNode"></param>
        /// <param name="rootFileItemNode"></param>
        /// <returns></returns>
        private bool InsertCADFiles(string sInputFileName, string fileType, DRARINIXProgress progress, DRARINIXTreeNode datumNode,
            double[,] parentTransCum, ref FileItemNode selectedNode, ref FileItemNode rootFileItemNode)
        {
            try
            {
                //see whether the new file which will get inserted already exixts in our local xml folder..that means a file with the same name has already been processed and added to our system earlier,
                //so all we need to do is to compare the modified time of the 2 files.if the modified time is different then there has been a change to the component since we last inserted it and inother
                // words we will have to again process the file..otherwise we will dont process thec omponent but create node for an already processed component.Please refer to DRARINIXTreenode class and datamodel.xsd for more infomation
                int modelNumber = -1;//this is passed wirh a default value of -1,,,,,,actual values will get injected depending upon file type
                string modelName = string.Empty;
                // Only SOLIDWORKS and SOLIDEDGE files outside model mode ask for a configuration.
                // Every other type keeps modelNumber -1 and an empty modelName.
                if (fileType == "SOLIDWORKS" || fileType == "SOLIDEDGE")
                {
                    if ((formatProcessor as CAD3dFormat).DocumentMode != DOCUMENTMODE.PREVIEW)
                    {
                        (formatProcessor as CAD3dFormat).GetConfigInfoViaUIOp(sInputFileName, out modelNumber, out modelName);
                        // The user cancelled the configuration choice. The insertion stops without
                        // a warning message.
                        if (modelNumber == (int)ERRORCODES.OPERATION_CANCELLED)
                        {
                            progress.ProcessCompleted();
                            return false;
                        }
                    }
                }

                (progress as Control).Show();
                // The processed state is keyed on both the file and the configuration name, so
                // each configuration of the same file is processed separately.
                bool alreadyProcesesedState = m_MelveTorObj.xmlmanager.GetProcessedFileStatus(sInputFileName, modelName);
                if (alreadyProcesesedState)
                {// I am loading from processed Pre-processed and processed information
                    if (!InsertProcessedFile(sInputFileName, modelName, progress, datumNode, parentTransCum, ref selectedNode, ref rootFileItemNode))
                        return false;
                }
                else
                {//I am trying to process the inserted file
                    if (!TranslateInsertedFile(sInputFileName, modelNumber, modelName, progress, datumNode, parentTransCum, ref selectedNode, ref rootFileItemNode))
                        return false;
                }

                //Code to create display item and tessellate
                rootFileItemNode.CreateDisplayItem();
                // Only freshly translated files are tessellated here, and never on a
                // CoreProfileGLControl display.
                if (!alreadyProcesesedState && !(this.DisplayControl is CoreProfileGLControl))
                {
                    TesselateGivenNode(progress, rootFileItemNode);
                }
            }
            catch
            {
                progress.ProcessCompleted();
                //in error cleanup what ever we have done.
                GeneralUI.ActivateWarningMsgWnd(this, MainApplication.GetApplicationName(), "Insert Component", "Error opening '" + sInputFileName + "' file.");
                return false;//NOK
            }

            return true;//OK
        }//Insert Files
        #endregion

        /// <summary>
        /// This function will check whether insertion of the component is cyclic or not.
        /// </summary>
        /// <param name="TreeNode"> Tree node to be inserted.</param>
        /// <param name="sInputFileName">File to be inserted.</param>
        /// <param name="fileType">Type of the file to be inserted.</param>
        /// <returns>returns true if it is cyclic else otherwise.</returns>
        private bool IsCyclicAssembly(DRARINIXTreeNode TreeNode, string sInputFileName, string fileType)
        {
            bool cyclic = false;
            // ProENGINEER nodes are compared by full file name including the extension, taken from
            // the node location. Other types compare the name without extension against the
            // object's NODENAME. Both comparisons ignore case.
            if (fileType == "ProENGINEER")
            {
                // Named as in the code, this is the file name of the node the component is being
                // inserted under.
                string grandparentFileName = System.IO.Path.GetFileName((TreeNode as FileItemNode).GetLocation());
                string currentNodeFileName = System.IO.Path.GetFileName(sInputFileName);
                // A null file name never counts as a cycle.
                if (currentNodeFileName != null && string.Compare(currentNodeFileName, grandparentFileName, true) == 0)
                    cyclic = true;
            }
            else
            {
                string grandparentFileName = (TreeNode.OriginalDataObject as FileItemObject).NODENAME;
                string currentNodeFileName = System.IO.Path.GetFileNameWithoutExtension(sInputFileName);
                if (currentNodeFileName != null && string.Compare(currentNodeFileName, grandparentFileName, true) == 0)
                    cyclic = true;
            }
            bool cyclic1 = false;
            #region Check For Cyclic Assembly
            if (!cyclic)
            {
                List<string> ParentsLocationList = new List<string>();
                CollectParentsLocationOfFileItem((TreeNode as FileItemNode), ref ParentsLocationList);
                // Ancestor locations are stored in lower case, so the input path is lowered before
                // the lookup. A cycle is also found when the file already appears anywhere up the
                // parent chain, not only at the target node.
                if (ParentsLocationList.Count > 0 && ParentsLocationList.Contains(sInputFileName.ToLower()))
                    cyclic1 = true;
            }
            #endregion

            if (cyclic || cyclic1)
            {
                GeneralUI.ActivateWarningMsgWnd(this, MainApplication.GetApplicationName(), "Insert Component", "Creating cyclic assembly is not allowed");
                return true;
            }
            return false;
        }

        #endregion

        # region Missing Components
        private void SetExcludeStatusInMissing(FileItemNode newlyCreatedNode, FileItemNode existingMissingNode, ref DRARINIXProgress progress, ref bool bIsAnyMissedCompExcluded)
        {
            // The replacement node inherits the excluded state of the missing node it replaces.
            // Excluded nodes are not tessellated, and they stay visible only when excluded nodes
            // are shown in the tree.
            newlyCreatedNode.ExcludedState = existingMissingNode.ExcludedState;
            if (newlyCreatedNode.ExcludedState)
            {
                RemoveExcldChildNodesFromMap();
                newlyCreatedNode.ProcessExclude();
                if (ShowExcludedNodesInTree)
                    newlyCreatedNode.Visible = true;
                bIsAnyMissedCompExcluded = true;
            }
            else if (!(this.DisplayControl is CoreProfileGLControl))
            {
                TesselateGivenNode(progress, (newlyCreatedNode as FileItemNode));
            }
        }//SetExcludeStatusInMissing
        /// <summary>
        /// Function to collect the locations of all the parents of a given missing component.
        /// </summary>
        /// <param name="MissingFileItemNode">Missing file item node.</param>
        /// <param name="ParentsLocationList">Parent Location list.</param>
        private void CollectParentsLocationOfFileItem(FileItemNode MissingFileItemNode, ref List<string> ParentsLocationList)
        {
            if (MissingFileItemNode == null)
                return;
            FileItemNode FatherTreeNode = (MissingFileItemNode as FileItemNode).Parent as FileItemNode;
            if (FatherTreeNode == null)
                return;
            // Walks up through FileItemNode parents only and stops at the first parent that is not
            // a FileItemNode. Locations are stored lower-cased for case-insensitive lookups.
            ParentsLocationList.Add(FatherTreeNode.GetLocation().ToLower());
            CollectParentsLocationOfFileItem(FatherTreeNode, ref ParentsLocationList);
        }

        /// <summary>
        /// Function used for processing  missing components
        /// </summary>
        public void ProcessMissingComponents()
        {
            FileItemNode fileItemNode = (GetTree().ActiveNode as FileItemNode);
            FileItemObject fileItemObject = (fileItemNode.OriginalDataObject as FileItemObject);
            string sMissingFilename = fileItemNode.GetLocation();
            // Without a location, the object name is used as the file name to search for.
            if (sMissingFilename == null)
            {
                sMissingFilename = fileItemObject.OBJECTNAME;
            }
            string sDocFilename = ((fileItemNode as DRARINIXTreeNode).RootNode as FileItemNode).GetLocation();
            if (sMissingFilename != null && sDocFilename != null)
            {
                string newFilePath = FileDialogs.GetMissingComponentFileName(sMissingFilename, sDocFilename);
                if (newFilePath != null)
                {
                    string message;
                    // Choosing the document's own root file would make it a child of itself.
                    if (newFilePath.ToLower().CompareTo(sDocFilename.ToLower()) == 0)
                    {
                        message = "A component cannot be added as a child to itself. Please select another component.";
                        GeneralUI.ActivateWarningMsgWnd(this, MainApplication.GetApplicationName(), "Missing file", message);
                        return;
                    }

                    List<string> ParentsLocationList = new List<string>();
                    bool componentProcessed = false;
                    // Ancestors of every instance of the missing object are collected, because the
                    // new file would appear under each of them.
                    for (int i = 0; i < fileItemObject.TreeNodes.Count; i++)
                    {
                        CollectParentsLocationOfFileItem(fileItemObject.TreeNodes[i] as FileItemNode, ref ParentsLocationList);
                    }
                    if (ParentsLocationList.Contains(newFilePath.ToLower()))
                    {
                        message = "A component cannot be added as a child to itself. Please select another component.";
                        GeneralUI.ActivateWarningMsgWnd(this, MainApplication.GetApplicationName(), "Missing file", message);
                        return;
                    }

                    componentProcessed = ProcessMissingComponentFile(newFilePath, fileItemNode);

                    if (componentProcessed)
                    {
                        // The document is flagged modified only when the component was actually
                        // replaced.
                        if (DocumentState != DOCUMENTSTATE.MODIFIED)
                            DocumentState = DOCUMENTSTATE.MODIFIED;
                        fileItemNode.OriginalDataObject.ISMODIFIED = true;
                    }
                }
            }
        }
        #endregion

        #region Display Particular Components
        /// <summary>
        /// This method will add the PMI component text to the file item node.
        /// </summary>
        /// <param name="displayControl"> Open gl Display control.</param>
        public void TessellatePMINode(OpenGlDisplayControl displayControl)
        {
            if (displayControl.m_DisplayNodes != null && displayControl.m_DisplayNodes.Count > 0)
            {
                for (int i = 0; i < displayControl.m_DisplayNodes.Count; i++)
                {
                    DRARINIXTreeNode pmiNode = displayControl.m_DisplayNodes[i] as DRARINIXTreeNode;

                    //do tesselation based on the type of the node
                    NODETYPE type = pmiNode.GetNodeType();
                    IEsFont pFont = null;
                    switch (type)
                    {
                        case NODETYPE.PMI:
                            PMIItemNode pmiItemNode = pmiNode as PMIItemNode;
                            // Items without a font handle are skipped. The font must be bound to
                            // the current device context before outlines are built and the item is
                            // redrawn.
                            pFont = pmiItemNode.GetDisplayFontHandle();  //For the handles we can just use that as we dont need pointers
                            if (null == pFont)
                                continue;

                            //setting the DC for the font
                            pFont.SetCurrentDC(displayControl.DOCUMENTCURRENTDC, false);
                            pmiItemNode.CreatePMITextFontOutlines();

                            pmiItemNode.ReDraw();
                            break;
                        case NODETYPE.PMI_GENERIC_NONSEMANTIC_ENTITY:
                            PMI.PMIGenericNonSemanticEntity nonSemanticEntiryNode = pmiNode as PMI.PMIGenericNonSemanticEntity;
                            nonSemanticEntiryNode.CreateFontCollections(displayControl.DOCUMENTCURRENTDC);
                            nonSemanticEntiryNode.ReDraw();
                            break;
                        case NODETYPE.PMI_NOTE:
                            PMI.PMINote pmiNote = pmiNode as PMI.PMINote;
                            pmiNote.CreateFontCollections(displayControl.DOCUMENTCURRENTDC);
                            pmiNote.ReDraw();
                            break;

                        case NODETYPE.PMI_DATUM_TARGET:
                            PMI.PMIDatumTarget dTarget = pmiNode as PMI.PMIDatumTarget;
                            pFont = dTarget.GetDisplayFontHandle();  //For the handles we can just use that as we dont need pointers
                            if (null == pFont)
                                continue;
                            pFont.SetCurrentDC(displayControl.DOCUMENTCURRENTDC, false);
                            dTarget.ReDraw();
                            break;

                        case NODETYPE.PMI_DATUM_FEATURE:
                            PMI.PMIDatumFeature dFeature = pmiNode as PMI.PMIDatumFeature;
                            pFont = dFeature.GetDisplayFontHandle();
                            if (null == pFont)
                                continue;
                            // Datum features and drawing text bind the font with true, while PMI
                            // items and datum targets pass false.
                            pFont.SetCurrentDC(displayControl.DOCUMENTCURRENTDC, true);
                            dFeature.ReDraw();
                            break;

                        case NODETYPE.PMI_ROUGHNESS_SYMBOL:
                            PMI.PMIRoughnessSymbol rSymbol = pmiNode as PMI.PMIRoughnessSymbol;
                            rSymbol.CreateFontCollections(displayControl.DOCUMENTCURRENTDC);
                            rSymbol.ReDraw();
                            break;

                        case NODETYPE.DRAWING_TEXT_DATA:
                            // Drawing text is redrawn through its display node (the drawing text
                            // class of the tree is not built).
                            IDisplayTreeNode drawingView = pmiNode as IDisplayTreeNode;
                            if (null != drawingView)
                                drawingView.ReDraw();
                            break;

                    }
                }

            }
        }//TessellatePMINode
        #endregion

        /// <summary>
        /// This method gets all the nodes of the types.
        /// </summary>
        /// <param name="typeList">List of the types.</param>
        /// <returns>Returns the dictionary of ccetreenodes and node types.</returns>
        public Dictionary<DRARINIXTreeNode, NODETYPE> GetNodesOfTypes(List<NODETYPE> typeList)
        {
            // A null type list returns null rather than an empty dictionary. Callers must handle
            // both.
            if (null == typeList)
                return null;
            // Starts from the first root node of the tree, which must exist.
            DRARINIXTreeNode rootNode = GetTree().Nodes[0] as DRARINIXTreeNode;
            Dictionary<DRARINIXTreeNode, NODETYPE> nodeCollection = new Dictionary<DRARINIXTreeNode, NODETYPE>();
            rootNode.GetNodesOfTypes(typeList, true, ref nodeCollection);
            return nodeCollection;
        }

        #endregion
    }//class CADDocumentBase
    #endregion
}//DRARINIX.CADDocuments
