/*
 * Opens a tree node as a new CAD document, maps a configuration name to its index in a file,
 * re-homes the instances of a missing component onto an already processed file node, applies
 * instance overrides through an assembly tree, and picks the object and variant folder used after
 * an insert. The document's exchange object (m_MelveTorObj) is shared by the missing-component and
 * insert-folder steps; the first reads and edits its XML records, the second reads ProductInfo.xml
 * from the object folders it manages. Configuration lookup is serialized through
 * lock_GetConfigurations. Bounding boxes of the structure tree in m_pTree are refreshed only when
 * excluding a re-homed node asks for it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

using DRARINIX.MelveTor;
using DRARINIX.EnSuiteUIUtility;
using System.Xml;

using DRARINIX.Drivers;
using DRARINIX.LorlaLio;

using System.Reflection;

using DRARINIX.DisplayUtility;

using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Shared;

namespace DRARINIX.CADDocuments
{
    public partial class CADDocumentBase : FormatDocumentBase, IPrintableDocument
    {
        #region delegate

        // Define the delegate
        public delegate void FeatureClose();

        #endregion

        #region properties

        /// <summary>
        /// Create the duplicate document of the provided format processor.
        /// The partition of the new format processor is created and set.
        /// </summary>
        /// <param name="l_sOpenednodeName">Name of the node to be opened.</param>
        /// <param name="existingNode">Node which has to be opened.</param>
        /// <returns> A Document object, who's format processor is initialized with the given
        /// node.</returns>
        private IDocument CreateNewDocWithFormatProcessor(string l_sOpenednodeName, DRARINIXTreeNode existingNode)
        {
            // The new format processor is named after the node and takes this document's type; it
            // links back to this document as PreviousDocument only when this document is CAD3D.
            CAD3dFormat l_pFormat = new CAD3dFormat(l_sOpenednodeName );
            l_pFormat.FileInformation.eDocType = (this as IDocument).GetDocumentType();
            if ((this as IDocument).GetDocumentType() == DOCUMENTTYPE.CAD3D)
            {
                l_pFormat.PreviousDocument = (this as IDocument);
            }
            if (MdiParent != null)
                l_pFormat.Owner = MdiParent;

            if (MainApplication != null)
                l_pFormat.Application = MainApplication;

            DRARINIX.MelveTor.MelveTor exchangeObj = l_pFormat.GetExchangeObject();

            // The progress window is shown before the XMLs are loaded and the folders extracted;
            // CadFileFormatBase.Clear closes it.
            l_pFormat.progress = new MelveTor.DRARINIXProgress();
            l_pFormat.progress.Owner = MdiParent;
            l_pFormat.progress.Show();

            // The basic XMLs must be loaded before CreateNewDocumentContents writes the node's
            // data into the same exchange object.
            exchangeObj.xmlmanager.LoadBasicXmls();


            // existingNode is expected to be a FileItemNode; any other node makes the cast yield
            // null, and the next line then throws a NullReferenceException.
            DRARINIX.MelveTor.FileItemNode rootfilenode = existingNode as DRARINIX.MelveTor.FileItemNode;
            CreateNewDocumentContents((rootfilenode.OriginalDataObject as DRARINIX.MelveTor.FileItemObject),
                    rootfilenode.GetEsDataObject(), exchangeObj);

            // If processing the extracted folders fails, no document is created and the caller
            // receives null.
            if (!l_pFormat.ProcessFileFromExtractedFolders())
                return null;

            IDocument l_pDoc = MainApplication.CreateDocument(l_pFormat);
            string selectedConfig = rootfilenode.Variant.GetVariantName();
            // The model number is looked up after the document is created and is set on the format
            // only when the node's variant name is found among the file's configurations;
            // otherwise modelName and modelNumber keep their defaults.
            int nModelNumber = GetModelNumberFromModelName(selectedConfig, rootfilenode.GetLocation());
            if (nModelNumber != -1)
            {
                l_pFormat.modelName = selectedConfig;
                l_pFormat.modelNumber = nModelNumber;
            }

            return l_pDoc;
        }

        /// <summary>
        /// Finds the position of the given configuration in the list of configurations
        /// stored in the file.
        /// </summary>
        /// <param name="variantName">Name of the configuration.</param>
        /// <param name="fileName">File that holds the configurations.</param>
        /// <returns>Index of the configuration, or -1 if it is not found.</returns>
        private int GetModelNumberFromModelName(string variantName, string fileName)
        {
            int nModelNumber = -1;
            FILEINFO fileInfo = new FILEINFO();
            // Fills fileInfo from the file name; the extension list is not needed here, and a
            // configuration lookup happens only when a file type was recognized.
            FileDialogs.GetDoctypeFiletypeAndExtensions(fileName, fileInfo, null);
            fileInfo.fileExtList.Clear();
            if (fileInfo.eFileType != null)
            {
                string[] configNames = null;
                int nConfigCount = 0;
                int nActiveConfig = -1;
                int nStatus = 0;
                // The lock object is created on first use, and the configuration query runs inside
                // the lock.
                if (lock_GetConfigurations == null)
                {
                    lock_GetConfigurations = new object();
                }
                lock (lock_GetConfigurations)
                {
                    UIOpAccess.AccessUIOpIntegrationTranslation.GetConfigurationDetails(fileName, ref nConfigCount, ref configNames, ref nActiveConfig, ref nStatus);
                }
                if (configNames != null)
                {
                    // The match is exact and case-sensitive, and the first hit wins; with
                    // configNames {"Default","Large"} and variantName "Large" the result is 1. The
                    // count, active configuration and status returned by the query are not used.
                    for (int i = 0; i < configNames.Length; i++)
                    {
                        if (variantName == configNames[i])
                        {
                            nModelNumber = i;
                            break;
                        }
                    }
                }
            }
            return nModelNumber;
        }

        /// <summary>
        /// Get the node corresponding to the missing component name
        /// and process it.
        /// </summary>
        /// <param name="processedFileNode">The placefolder node for these nodes.</param>
        /// <param name="MissingCompFileNode">Node corresponding to which the 
        ///     component instance has to be shown.</param>
        /// <param name="progress">Progress window shown while processing.</param>
        private void ProcessMissingComponentFromProcessedNode(DRARINIX.MelveTor.FileItemNode processedFileNode, DRARINIX.MelveTor.FileItemNode MissingCompFileNode,
            MelveTor.DRARINIXProgress progress )
        {
            bool toUpdateBB = false;

            // The ES data object of the missing component's folder is removed first. Its location
            // is kept so its file entries can be dropped at the end.
            m_MelveTorObj.xmlmanager.RemoveESDataObject(MissingCompFileNode.GetEsDataObject().GetObjectFolderName());

            //Remove Placeholder Objects from Objects.xml
            FileItemObject missingCompOriginalObj = (MissingCompFileNode.OriginalDataObject) as FileItemObject;
            var missingCompOPath = MissingCompFileNode.GetLocation();

            var lDesignVariant = MissingCompFileNode.Variant;
            // Iterates over a snapshot of the variant's file nodes, because each pass moves a node
            // into another variant and data object.
            var lFileItemNodes = new FileItemNode[lDesignVariant.FileNodes.Count];
            lDesignVariant.FileNodes.CopyTo(lFileItemNodes);
            var instancesMap = new Dictionary<System.Xml.XmlNode, XmlNode>();
            foreach (var lFileItemNode in lFileItemNodes)
            {

                // The component XML node, local transform and exclusion state are captured before
                // DeleteNodeData, then restored on the re-created instance.
                var instanceNode = lFileItemNode.GetComponentNode();
                var dTransformMatrix = lFileItemNode.LocalTransformMatrix;
                var isExcluded = lFileItemNode.ExcludedState;

                lFileItemNode.DeleteNodeData();

                // The node is attached to the processed node's data object, ES data and variant,
                // and is registered in that object's TreeNodes and that variant's FileNodes.
                lFileItemNode.OriginalDataObject = processedFileNode.OriginalDataObject;
                lFileItemNode.OriginalDataObject.TreeNodes.Add(lFileItemNode);
                lFileItemNode.SetEsDataObject(processedFileNode.GetEsDataObject());
                lFileItemNode.Variant = processedFileNode.Variant;
                lFileItemNode.Variant.FileNodes.Add(lFileItemNode);

                lFileItemNode.CreateInstance(processedFileNode, m_MelveTorObj);
                lFileItemNode.LocalTransformMatrix = dTransformMatrix;

                // Several file nodes can share one component XML node. The first one adds a new
                // component node under the parent and removes the old one; later ones reuse the
                // mapped node. For example, two nodes sharing X: the first creates Y and removes
                // X, and the second gets Y.
                if (!instancesMap.ContainsKey(instanceNode))
                {
                        lFileItemNode.AddCompToParentNode(lFileItemNode.Variant.GetVariantName());
                        instanceNode.ParentNode.RemoveChild(instanceNode);
                        instancesMap.Add(instanceNode, lFileItemNode.GetComponentNode());
                }
                else
                {
                    lFileItemNode.SetComponentNode(instancesMap[instanceNode]);
                }

                lFileItemNode.ExcludedState = isExcluded;
                lFileItemNode.CreateDisplayItem();
                MapTagWithNodes(lFileItemNode);

                // SetExcludeStatusInMissing may set toUpdateBB, so the bounding box is recomputed
                // once, after all nodes are processed.
                SetExcludeStatusInMissing(lFileItemNode, lFileItemNode, ref progress, ref toUpdateBB);
            }

            if (toUpdateBB)
            {
                // The box is computed from the first tree root and stored on that root.
                var rootNode = m_pTree.Nodes[0] as FileItemNode;
                Box3D objToBB = rootNode.ComputeBoundingBox();
                (m_pTree.Nodes[0].RootNode as FileItemNode).SetNodeBoundingBox(objToBB);
            }

            // The data object and its file and object XML entries are removed only when its
            // TreeNodes collection is null.
            if (missingCompOriginalObj.TreeNodes == null)
            {
                m_MelveTorObj.RemoveDataObject(missingCompOriginalObj.OBJECTNAME);
                m_MelveTorObj.xmlmanager.RemoveFileFromFileAndObjectXML(missingCompOPath);
            }

        }

        /// <summary>
        /// Works depth-first: each FileItemNode child gets its instance visibility applied, and
        /// assembly children are recursed into before the parent's own ApplyOverrides runs.
        /// Children of any other node type are skipped.
        /// </summary>
        private void ApplyOverrides(FileItemNode filenode)
        {
            for (int i = 0; i < filenode.Nodes.Count; i++)
            {
                FileItemNode childNode = filenode.Nodes[i] as FileItemNode;
                if(null != childNode)
                {
                    childNode.ApplyInstanceVisibilityProperty();
                    if (childNode.IsAssembly)
                    {
                        ApplyOverrides(childNode);
                    }
                }
            }
            filenode.ApplyOverrides();
        }

        /// <summary>
        /// Holds a document and a root node so that CollectVariantsListForAllFileNodes can be
        /// passed as a parameterless method; both fields must be set before CollectVariants is
        /// called.
        /// </summary>
        private sealed class VariantCollector
        {
            public CADDocumentBase document;
            public FileItemNode rootfilenode;
            public VariantCollector()
            {
            }

            internal void CollectVariants()
            {
                document.CollectVariantsListForAllFileNodes(rootfilenode);
            }
        }

        /// <summary>
        /// Decide on starting folder of custom objects from the sequence of insert operation 
        /// or create new object path started from the next count from the objects.xml
        /// </summary>
        /// <param name="nextObjectIndex">Current object count in the document</param>
        /// <param name="sInputFileName">For details for configurations.</param>
        /// <param name="variantName">Selected configuration name</param>
        /// <returns>folder structure tree with variant information.</returns>
        private string DecideStartupFolderFromInsertOperation(int nextObjectIndex, string sInputFileName, string variantName)
        {
            // Default folder for an object that is not yet in the document; an index of 5 gives
            // "Object5".
            string stdObjectFolder = "Object" + nextObjectIndex.ToString();


            string productInfoFileLocation = string.Empty;

            FileItemObject dataObj = null;

            string objectName = m_MelveTorObj.xmlmanager.GetDataObjectName(sInputFileName);
            // An empty object name means the input file has no data object yet, so ProductInfo.xml
            // is read from the new folder under Objects. Otherwise it is read from the existing
            // object's folder, whose name replaces the default.
            if (objectName == string.Empty)
            {
                productInfoFileLocation = m_MelveTorObj.xmlmanager.GetDocumentFolderPath() + "\\Objects\\" + stdObjectFolder + "\\ProductInfo.xml";
            }
            else
            {
                dataObj = m_MelveTorObj.GetDataObject(objectName) as FileItemObject;
                if (dataObj != null)
                {
                    productInfoFileLocation = dataObj.GetObjectFolderPath() + "\\ProductInfo.xml";
                    stdObjectFolder = dataObj.GetObjectFolderName();
                }
            }
            XmlDocument productInfo = new XmlDocument();
            // With a null resolver, no external resources are fetched while the XML loads.
            productInfo.XmlResolver = null;
            productInfo.Load(productInfoFileLocation);
            var variantNodeList = productInfo.SelectNodes("esObject/esVariantList/esVariant");
            string variantFolderName = string.Empty;
            // A single variant is used whatever its name; otherwise the first variant whose Name
            // equals variantName supplies the folder. If nothing matches, the folder stays empty
            // and the result ends in a backslash.
            if (variantNodeList.Count == 1)
            {
                variantFolderName = variantNodeList[0].Attributes["Folder"].Value;
            }
            else
            {
                foreach (XmlNode variantNode in variantNodeList)
                {
                    if (variantNode.Attributes["Name"].Value == variantName)
                    {
                        variantFolderName = variantNode.Attributes["Folder"].Value;
                        break;
                    }
                }
            }

            // Assembly spanning need not happen after insert operation.
            if (dataObj != null)
            {
                // Only an object that already exists gets the variant registered; the result then
                // combines, for example, "Object5" and "Var1" into "Object5\Var1".
                dataObj.AddVariant(variantName, variantFolderName, false, true);
            }
            return stdObjectFolder + "\\" + variantFolderName;
        }
        #endregion

    }
}
