/*
 * Picks the two gradient background colours for the display control, either from fixed
 * per-file-type palettes or from user settings. It keeps the document tree and display list in
 * step when nodes are deleted or when a docked child document's edits are pushed back into its
 * parent. It also writes the document tree out in other formats. UpdateParentDocument relies on
 * ReplaceFileInParent to clone each modified variant's data into the parent's folder, then
 * re-processes, re-registers, tessellates and fits the parent view. SaveAs wraps SaveSelectedFile
 * in an optional progress dialog run on a second thread, while static helpers export through an
 * interop manager, through a tessellated translation, or to a text file of points.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using DRARINIX.CybeLor;
using DRARINIX.MelveTor;
using DRARINIX.LorlaLio;
using DRARINIX.Drivers;
using DRARINIX.EnSuiteUIUtility;
using System.Threading;

using UnifiedInterop;


namespace DRARINIX.CADDocuments
{
    public partial class CADDocumentBase:FormatDocumentBase,IPrintableDocument
    {
        /// <summary>
        /// Adding necessary background color for Document based on CAD Source
        /// </summary>
        private static void GetCustomBackGroundColor(ref Color topColor, ref Color bottomColor)
        {
            // A custom top colour applies only when the settings array exists and its first
            // element is not -1, the marker for "unset". When it applies, both top and bottom take
            // that colour, so a lone top colour gives a flat background; for example [200,10,10]
            // sets both to (200,10,10). Color.FromArgb throws ArgumentException for any element
            // outside 0–255.
            if (CADSettings.m_CADSettings.BackGroundTopColor != null && CADSettings.m_CADSettings.BackGroundTopColor[0] != -1)
            {
                int R = Convert.ToInt32(CADSettings.m_CADSettings.BackGroundTopColor[0]);
                int G = Convert.ToInt32(CADSettings.m_CADSettings.BackGroundTopColor[1]);
                int B = Convert.ToInt32(CADSettings.m_CADSettings.BackGroundTopColor[2]);
                topColor = Color.FromArgb(R, G, B);
                bottomColor = Color.FromArgb(R, G, B);
            }
            // This runs after the top block so that a set bottom colour replaces the copy of the
            // top colour made above. If neither array is set, both ref arguments keep whatever the
            // caller passed in.
            if (CADSettings.m_CADSettings.BackGroundBottomColor != null && CADSettings.m_CADSettings.BackGroundBottomColor[0] != -1)
            {
                int R = CADSettings.m_CADSettings.BackGroundBottomColor[0];
                int G = CADSettings.m_CADSettings.BackGroundBottomColor[1];
                int B = CADSettings.m_CADSettings.BackGroundBottomColor[2];
                bottomColor = Color.FromArgb(R, G, B);
            }
        }
        /// <summary>
        /// Applies the same two-step rule as GetCustomBackGroundColor, but reads the
        /// drawing-document settings arrays. Here too, a top colour alone fills both ends, and -1
        /// in the first element means unset.
        /// </summary>
        private static void GetDrawingDocCustomBackGroundColor(ref Color topColor, ref Color bottomColor)
        {
            if (CADSettings.m_CADSettings.DrawingDocBackGroundTopColor != null && CADSettings.m_CADSettings.DrawingDocBackGroundTopColor[0] != -1)
            {
                int R = Convert.ToInt32(CADSettings.m_CADSettings.DrawingDocBackGroundTopColor[0]);
                int G = Convert.ToInt32(CADSettings.m_CADSettings.DrawingDocBackGroundTopColor[1]);
                int B = Convert.ToInt32(CADSettings.m_CADSettings.DrawingDocBackGroundTopColor[2]);
                topColor = Color.FromArgb(R, G, B);
                bottomColor = Color.FromArgb(R, G, B);
            }
            if (CADSettings.m_CADSettings.DrawingDocBackGroundBottomColor != null && CADSettings.m_CADSettings.DrawingDocBackGroundBottomColor[0] != -1)
            {
                int R = CADSettings.m_CADSettings.DrawingDocBackGroundBottomColor[0];
                int G = CADSettings.m_CADSettings.DrawingDocBackGroundBottomColor[1];
                int B = CADSettings.m_CADSettings.DrawingDocBackGroundBottomColor[2];
                bottomColor = Color.FromArgb(R, G, B);
            }
        }

        /// <summary>
        /// Maps a file-type string to a fixed top/bottom pair. Several types use the same colour
        /// for both ends, which gives a flat background. Any unmatched string, including the empty
        /// default that SetDocumentBackGroundColor passes, takes the default branch.
        /// </summary>
        public static void GetDocumentBackGroundColor(String FileType, ref Color topColor, ref Color bottomColor)
        {
            // C# string switches match exactly and case-sensitively, so a type string in different
            // case falls to default.
            switch (FileType)
            {
                case "SOLIDWORKS":
                    topColor = Color.FromArgb(195, 200, 210);
                    bottomColor = Color.FromArgb(195, 200, 210);
                    break;
                case "CATIAV5":
                case "CATIAV4":
                case "CGR":
                    topColor = Color.FromArgb(51, 51, 102);
                    bottomColor = Color.FromArgb(173, 174, 198);
                    break;
                case "ProENGINEER":
                    topColor = Color.FromArgb(158, 155, 145);
                    bottomColor = Color.FromArgb(227, 225, 213);
                    break;
                case "UNIGRAPHICS":
                    topColor = Color.FromArgb(150, 190, 220);
                    bottomColor = Color.FromArgb(230, 230, 230);
                    break;
                case "SOLIDEDGE":
                    topColor = Color.FromArgb(32, 32, 32);
                    bottomColor = Color.FromArgb(255, 255, 255);
                    break;
                default:
                    topColor = Color.FromArgb(160, 160, 180);
                    bottomColor = Color.FromArgb(255, 255, 255);
                    break;
            }
        }
        /// <summary>
        /// Gives the drawing-document palette. The two labels placed just above default are listed
        /// only for clarity: they get the same white pair as any unknown type.
        /// </summary>
        public static void GetDrawingDocumentBackGroundColor(String FileType, ref Color topColor, ref Color bottomColor)
        {
            switch (FileType)
            {
                case "SOLIDWORKS":
                case "EDRAWINGS":
                    topColor = Color.FromArgb(230, 230, 219);
                    bottomColor = Color.FromArgb(230, 230, 219);
                    break;
                case "ProENGINEER":
                    topColor = Color.FromArgb(232, 234, 237);
                    bottomColor = Color.FromArgb(232, 234, 237);
                    break;
                case "SOLIDEDGE":
                case "CATIAV5":
                default:
                    topColor = Color.FromArgb(255, 255, 255);
                    bottomColor = Color.FromArgb(255, 255, 255);
                    break;
            }
        }

        /// <summary>
        /// Chooses between the per-type palette and the user's custom colours using the settings
        /// flag, then stores the resulting pair on DisplayControl. The display reads its gradient
        /// from there.
        /// </summary>
        public void SetDocumentBackGroundColor(String FileType = "")
        {
            //Default background color for the document window
            Color topColor = new Color();
            Color bottomColor = new Color();
            // Any flag value other than false selects the fixed palette keyed by FileType.
            if (CADSettings.m_CADSettings.NeedCADBackGroundColor != false)
            {
                GetDocumentBackGroundColor(FileType, ref topColor, ref bottomColor);
            }
            else
            {
                // If the custom arrays are unset, top and bottom stay at the default Color values
                // created above.
                GetCustomBackGroundColor(ref topColor, ref bottomColor);
            }

            DisplayControl.BACKGROUND_COLOR_TOP  = topColor;
            DisplayControl.BACKGROUND_COLOR_BOTTOM = bottomColor;
        }

        /// <summary>
        /// Works like SetDocumentBackGroundColor, but uses the drawing-document flag, palette and
        /// custom arrays.
        /// </summary>
        public void SetDrawingDocumentBackGroundColor(String FileType = "")
        {
           //Default background color for the drawing document window
            Color topColor = new Color();
            Color bottomColor = new Color();
            if (CADSettings.m_CADSettings.NeedCADBackGroundColorForDrawingDoc != false)
            {
                GetDrawingDocumentBackGroundColor(FileType, ref topColor, ref bottomColor);
            }
            else
            {
                GetDrawingDocCustomBackGroundColor(ref topColor, ref bottomColor);
            }
            DisplayControl.BACKGROUND_COLOR_TOP = topColor;
            DisplayControl.BACKGROUND_COLOR_BOTTOM = bottomColor;
        }
        #region Tree manipulation operations
        /// <summary>
        /// Empties a node's subtree depth-first and releases the data behind it. The node itself
        /// stays attached to its own parent. File nodes are unhooked from their shared data object,
        /// and the data is cleared only when no tree node still refers to it. Every visited node is
        /// removed from the display list, and non-file nodes drop their own node data through
        /// ITreeNodeInterface.
        /// </summary>
        protected void DeleteTreeNodes(DRARINIXTreeNode node)
        {
            // Children are walked from last to first so that removing one does not shift the
            // indexes still to be visited. With no children the start is -1 and the loop body
            // never runs.
            int l_noofnodes = (int)node.Nodes.Count - 1;
            for (int cntr1 = l_noofnodes; cntr1 >= 0; cntr1--)
            {
                DRARINIXTreeNode l_currentnode = node.Nodes[cntr1] as DRARINIXTreeNode;
                // The node type is read before the node is detached and disposed, because the
                // checks below need it afterwards.
                NODETYPE currentNodeType = l_currentnode.GetNodeType();
                node.Nodes.Remove(l_currentnode);
                // The recursion runs on the detached child, so its own children, display-list
                // entry and node data are cleaned up before the child itself is disposed.
                DeleteTreeNodes(l_currentnode);
                if (currentNodeType == NODETYPE.FILENODE)
                {
                    l_currentnode.OriginalDataObject.TreeNodes.Remove(l_currentnode);
                    // Several file nodes, such as instances, can share one data object through
                    // TreeNodes. Only the removal of the last of them clears the data and unlinks
                    // it. For example, with three instances, the data survives the first two
                    // removals.
                    if (l_currentnode.OriginalDataObject.TreeNodes.Count == 0)
                    {
                        (l_currentnode as FileItemNode).GetEsDataObject().ClearDataAlone();
                        (l_currentnode as FileItemNode).SetEsDataObject(null);
                    }
                    l_currentnode.OriginalDataObject = null;
                    l_currentnode.Dispose();
                    l_currentnode = null;
                }
            }
            // Each node reached by the recursion passes through here, so every node in the subtree
            // leaves the display list, not only the leaf entities.
            RemoveNodeFromDisplayList(node);
            // File nodes skip DeleteNodeData because their data was handled through the
            // data-object path above.
            if (node.GetNodeType() != NODETYPE.FILENODE)
            {
                ITreeNodeInterface l_INode = node as ITreeNodeInterface;
                if (l_INode != null)
                {
                    l_INode.DeleteNodeData();
                }
            }
        }

        /// <summary>
        /// Handles the part which replaces the file in its "AssemblyXXX.ASM" folder under current assembly folder
        /// after this function the modified data has to be again tesselated and included in the view port. 
        /// </summary>
        /// <returns></returns>
        private List<FileItemObject> ReplaceFileInParent()
        {
            // Saves the child project first so that the data being cloned reflects the child's
            // latest edits. The loop below then swaps each modified object's variant data in the
            // parent and returns the parent objects that changed, for UpdateParentDocument to
            // rebuild.
            m_MelveTorObj.xmlmanager.SaveProject();
            CADDocumentBase l_parentDocument = this.ParentDocument as CADDocumentBase;
            MelveTor.MelveTor l_parentMelveTorObj = l_parentDocument.m_MelveTorObj;

            // The parent's active feature is reset before its underlying data is deleted and
            // replaced.
            if (l_parentDocument.ActiveFeature != null)
            {
                l_parentDocument.ResetFeature();
            }
            
            Hashtable l_ucDataObjectMap= m_MelveTorObj.GetDataObjectMap();
            
            List<FileItemObject> l_FileItemObjArray = new List<FileItemObject>();
            // Only entries that have a parent object of the same OBJECTNAME and are flagged
            // ISMODIFIED are replaced. Unmodified objects, and objects the parent lacks, are left
            // alone.
            foreach(DictionaryEntry items in l_ucDataObjectMap)
            {
                FileItemObject modifiedObject = items.Value as FileItemObject;
                string fileName = modifiedObject.OBJECTNAME;
                FileItemObject l_parentDocObject = l_parentMelveTorObj.GetDataObject(fileName) as FileItemObject;
                if (l_parentDocObject != null && (modifiedObject.ISMODIFIED))
                {
                    // For each variant, the parent's data object is found through the same variant
                    // key. Its folder is deleted and it is removed from the parent's XML. The
                    // child's data is cloned into the parent's document folder, passed to the
                    // ProcessReplacedData hook, and then registered.
                    foreach (KeyValuePair<string, DesignVariant> l_keypair in modifiedObject.m_DesignVariants)
                    {
                        EsDataObject l_modifiedESDataObject = l_keypair.Value.FileNodes[0].GetEsDataObject();
                        DesignVariant variant = l_parentDocObject.GetVariant(l_keypair.Key);
                        EsDataObject l_parendESDataObject = variant.FileNodes[0].GetEsDataObject();
                        l_parendESDataObject.DeleteVariantFolderAndContents(true);
                        l_parentDocument.m_MelveTorObj.xmlmanager.RemoveESDataObject(l_parendESDataObject.GetObjectFolderName());
                        EsDataObject l_newESDataObject = l_modifiedESDataObject.Clone(l_parentMelveTorObj.xmlmanager.GetDocumentFolderPath());
                        ProcessReplacedData(l_newESDataObject);
                        l_parentMelveTorObj.xmlmanager.AddESDataObject(l_newESDataObject);
                        // UpdateParentDocument reprocesses only variants whose data object has
                        // Modified set, so this flag is what gets the clone rebuilt.
                        l_newESDataObject.Modified = true;
                        // Each parent file node of the variant loses its old subtree and is
                        // pointed at the new data, ready to be rebuilt from it.
                        foreach (FileItemNode fileNode in variant.FileNodes)
                        {
                            l_parentDocument.DeleteTreeNodes(fileNode);
                            fileNode.SetEsDataObject(l_newESDataObject);
                        }
                    }
                    // The parent object is marked modified, takes the child's product-info XML,
                    // and is returned once, however many variants it has.
                    l_parentDocObject.ISMODIFIED = true;
                    l_parentDocObject.ReplaceProductInfoXmlData(modifiedObject.GetProductInfoXMLDoc());
                    l_FileItemObjArray.Add(l_parentDocObject);
                    
                }
            }
            return l_FileItemObjArray; 
        }


        /// <summary>
        /// Creates the interop manager on first use and caches it in objInteropMgr, so later calls
        /// reuse the same instance.
        /// </summary>
        protected DraveTia.CInteropMgr GetInterOpManagerObject()
        {
            if (objInteropMgr == null)
            {
                CreateInteropMgrObject();
            }
            return objInteropMgr;
        }

        /// <summary>
        /// Called with each cloned data object before it is added to the parent's XML. In the base
        /// class it does nothing, and derived documents can override it.
        /// </summary>
        public virtual void ProcessReplacedData(EsDataObject newObject)
        { }
        /// <summary>
        /// Pushes a docked child's edits into its parent document and rebuilds the parent's view.
        /// It returns false when the document is not a docked child with a parent, or when
        /// ReplaceFileInParent replaced nothing. Otherwise it returns true after reprocessing,
        /// tessellating and fitting the parent.
        /// </summary>
        public bool UpdateParentDocument()
        {
            if (DocumentState == DOCUMENTSTATE.DOCKED_CHILD && ParentDocument != null)
            {
                CADDocumentBase l_parentDocument = this.ParentDocument as CADDocumentBase;
                List<FileItemObject> modifiedFileItemObjects = ReplaceFileInParent();
                if (modifiedFileItemObjects == null || modifiedFileItemObjects.Count == 0)
                {
                    return false;
                }
                // The parent document is forced into the docked-child state before its display is
                // rebuilt.
                if (l_parentDocument.DocumentState != DOCUMENTSTATE.DOCKED_CHILD)
                {
                    l_parentDocument.DocumentState =  DOCUMENTSTATE.DOCKED_CHILD;
                }
                // The parent's rendering context is made current, so the clearing and tessellation
                // below act on the parent's view. The child's context is restored just before
                // returning.
                l_parentDocument.DisplayControl.MakeRenderingContextCurrent();
                l_parentDocument.DisplayControl.ClearSelectedEntities();
                l_parentDocument.DisplayControl.ClearHighLightedEntities();
                List<EntityItemNode> l_entityNodes = new List<EntityItemNode>();
                // One progress dialog, owned by MdiParent, is shared by ProcessObject and by
                // tessellation, and it is completed at the end.
                DRARINIXProgress l_progressDialog = new DRARINIXProgress();
                l_progressDialog.Owner = MdiParent;
                l_progressDialog.Show();
                DraveTia.CInteropMgr l_parentInteropMgr = l_parentDocument.GetInterOpManagerObject(); 
                for (int cnum = 0; cnum < modifiedFileItemObjects.Count; cnum++)
                {
                    // Objects with no tree nodes in the parent have nothing to rebuild and are
                    // skipped.
                    if (modifiedFileItemObjects[cnum].TreeNodes.Count >= 1)
                    {
                        foreach (KeyValuePair<string, DesignVariant> l_keyvariantMapping in modifiedFileItemObjects[cnum].m_DesignVariants)
                        {
                            DesignVariant variant = l_keyvariantMapping.Value;
                            EsDataObject l_replacedESDataObj = variant.FileNodes[0].GetEsDataObject();
                            // Only variants whose data was swapped in ReplaceFileInParent carry
                            // Modified, so untouched variants keep their existing geometry.
                            if (l_replacedESDataObj.Modified)
                            {
                                // A single processed file node per variant is built from the new
                                // data, and its entity nodes are gathered for tessellation. The
                                // other file nodes that were already processed are then made
                                // instances of it.
                                FileItemNode processedfilenode = modifiedFileItemObjects[cnum].GetProcessedFileNode(variant.GetVariantName());
                                l_parentDocument.GetMelveTorObject().ProcessObject(l_replacedESDataObj, processedfilenode, l_parentInteropMgr, l_progressDialog);

                                List<EntityItemNode> l_replacedNodes = CollectEntityNodes(processedfilenode);
                                if (l_replacedNodes != null && l_replacedNodes.Count > 0)
                                {
                                    l_entityNodes.AddRange(l_replacedNodes);
                                }
                                for (int i = 0; i < variant.FileNodes.Count; i++)
                                {
                                    FileItemNode filenode = variant.FileNodes[i];
                                    // This is a reference comparison, so the processed node is not
                                    // turned into an instance of itself.
                                    if (filenode != processedfilenode && filenode.IsNodeProcessed)
                                    {
                                        filenode.CreateInstance( processedfilenode, l_parentDocument.m_MelveTorObj);
                                    }
                                    // Every file node of the variant, including the processed one,
                                    // gets a display item and is added to the parent's display
                                    // list.
                                    filenode.CreateDisplayItem();
                                    l_parentDocument.MapTagWithNodes(filenode);
                                }
                            }

                        }
                    }

                }
                modifiedFileItemObjects.Clear();
                modifiedFileItemObjects = null;
                #region Calc Boundingbox
                // The bounding box is recomputed from the parent root only after all new geometry
                // is in place, and it is stored on the root for later fits.
                Box3D newBoundingBox = l_parentDocument.GetRootNode().ComputeBoundingBox();
                ((DRARINIXTreeNode)l_parentDocument.GetRootNode()).SetNodeBoundingBox(newBoundingBox);
                #endregion
                l_parentDocument.GetRootNode().ResetTransparencyStatusFlag();
                // Only the entity nodes collected from the processed file nodes are tessellated
                // here.
                DRARINIXPsGLOperations.TessellateDocument(l_entityNodes,l_progressDialog);
                l_entityNodes.Clear();


                // After the geometry, the PMI nodes are tessellated for the parent's display
                // control.
                TessellatePMINode(l_parentDocument.DisplayControl);
                
                l_parentDocument.ReGenerateAllEntities();
                l_parentDocument.UpdateExcludedNodesInTree();
                l_progressDialog.CustomizeStatusMessage("Processing completed", 1, 1);
                l_progressDialog.ProcessCompleted();
                // The view is fitted to the new bounding box before control returns.
                l_parentDocument.DisplayControl.Fit();
                DisplayControl.MakeRenderingContextCurrent();
                return true;
            }
            return false;
        }


        /// <summary>
        /// Method to enter all the nodes created into entity collection
        /// </summary>
        /// <param name="rootfilenode"></param>
        protected void MapTagWithNodes(DRARINIXTreeNode rootfilenode)
        {
            // Adds the displayable leaf nodes under rootfilenode to the display list of the
            // document this method is called on. When called on the parent in
            // UpdateParentDocument, that is the parent's list. It recurses through file, folder
            // and PARTFID nodes, and other node types are neither added nor descended into.
            ArrayList l_nodescollection = DisplayControl.m_DisplayNodes;
            // An excluded file node contributes nothing, and its whole subtree is skipped.
            if (((rootfilenode is FileItemNode) && ((rootfilenode as FileItemNode).ExcludedState)) == true)
            {
                return;
            }
            
            for (int j = 0; j < rootfilenode.Nodes.Count; j++)
            {
                DRARINIXTreeNode nodeptr = rootfilenode.Nodes[j] as DRARINIXTreeNode;
                switch ((NODETYPE)nodeptr.GetNodeType())
                {
                    case UnifiedInterop.NODETYPE.PARTENTITY:
                    case UnifiedInterop.NODETYPE.REFERENCEENTITY_POINT:
                    case UnifiedInterop.NODETYPE.REFERENCEENTITY_AXIS:
                    case UnifiedInterop.NODETYPE.REFERENCEENTITY_COORDSYS:
                    case UnifiedInterop.NODETYPE.REFERENCEENTITY_PLANE:
                    case UnifiedInterop.NODETYPE.DRAWING_SHEET:
                    case UnifiedInterop.NODETYPE.DRAWING_VIEW:
                    case UnifiedInterop.NODETYPE.DRAWING_ENTITY:
                    case UnifiedInterop.NODETYPE.GDT:
                    case UnifiedInterop.NODETYPE.LINE_OF_SIGHT:
                    case UnifiedInterop.NODETYPE.TESSELATION_LINESET:
                        // The check keeps a node from being listed twice when a subtree is mapped
                        // again. ArrayList.Contains is a linear search over the list.
                        if (l_nodescollection.Contains(nodeptr) == true)
                        {
                            continue;
                        }
                        l_nodescollection.Add(nodeptr);
                        continue;
                    case UnifiedInterop.NODETYPE.FILENODE:
                    case UnifiedInterop.NODETYPE.FOLDERNODE:
                    case UnifiedInterop.NODETYPE.PARTFID:
                        MapTagWithNodes(nodeptr);
                        break;
                }
            }
        }

        /// <summary>
        /// Returns the bounding box stored on the first tree node. If that node does not implement
        /// ITreeNodeInterface, it returns a freshly initialised box instead.
        /// </summary>
        public Box3D GetDocumentBoundingBox()
        {
           
            Box3D boundingbox = new Box3D();
            boundingbox.Initialize();

            MelveTor.ITreeNodeInterface rootnode = GetTree().Nodes[0] as MelveTor.ITreeNodeInterface;
            if (rootnode != null)
            {
                return rootnode.GetNodeBoundingBox();
            }
         

            return boundingbox;
        }
        /// <summary>
        /// Reports false when the first tree node does not implement ITreeNodeInterface; otherwise
        /// it reports the root's HasTransparency flag.
        /// </summary>
        public bool HasTransparentEntities
        {
            get
            {
                var rootnode = GetTree().Nodes[0] as MelveTor.ITreeNodeInterface;
                return rootnode != null && rootnode.HasTransparency;
            }
        }

        /// <summary>
        /// Searches the viewer XML's Conversion/Source elements, comparing each element's first
        /// attribute to indocType case-insensitively. It returns the DLL child text of the first
        /// match, or null when nothing matches.
        /// </summary>
        public static String GetTranslateToPSDll(String indocType)
        {
            XmlNodeList l_resList = GeneralUtility.GetEsViewerXmlDocumnet().SelectNodes("Conversion/Source");
            for (int i = 0; i < l_resList.Count; i++)
            {
                if (String.Compare(l_resList[i].Attributes[0].Value, indocType, true) == 0)
                {

                    return l_resList[i].SelectSingleNode("DLL").InnerText;

                }
            }

            return null;
        }
        /// <summary>
        /// Resolves the input file's type, then the output's. An output whose extension is exactly
        /// ".prt" is treated as CAD3D without any lookup. A DLL name from GetExportDll is returned
        /// only for CAD3D outputs; any other output yields null.
        /// </summary>
        internal static string GetExportDllName(string inputFileName, string outputFileName, ref short outdocType)
        {

            FILEINFO l_selectedDocInfoObject = new FILEINFO();
            FileDialogs.GetDoctypeFiletypeAndExtensions(inputFileName, l_selectedDocInfoObject);

            FILEINFO l_outputFileTypeObject = new FILEINFO();

            // Path.GetExtension keeps the dot and the case, so ".PRT" does not take this branch.
            if (Path.GetExtension(outputFileName) == ".prt")
            {
                l_outputFileTypeObject.eDocType = DOCUMENTTYPE.CAD3D;
            }
            else
            {
                FileDialogs.GetDoctypeFiletypeAndExtensions(outputFileName, l_outputFileTypeObject);
                string filetype = l_outputFileTypeObject.eFileType;
                String outputFileNameExt = l_outputFileTypeObject.fileExtList[0].ToString();
            }

            String l_dllNameToConvert = null;
            if (l_outputFileTypeObject.eDocType == DOCUMENTTYPE.CAD3D)
            {
                 l_dllNameToConvert = GetExportDll(l_selectedDocInfoObject.eFileType, l_outputFileTypeObject.eFileType);
            }
            return l_dllNameToConvert;
        }

        /// <summary>
        /// Translates through a temporary tree. A new object is created for the output file and its
        /// basic XMLs are loaded. The root node then writes a tessellated copy of itself into it,
        /// with edges when requested. The UIOp harness saves that copy, the harness's
        /// TranslationStatus is returned, and the temporary tree is cleared.
        /// </summary>
        private static int HandleTessellatedFormatSave(string OutputFileType_in, string OutputFilename_in, string sFilterName, Boolean IsEdgeTessReqd_in, EnSuiteUIUtility.ICCEProgressDialog ProgressBar_in, string version, DraveTia.CInteropMgr interopMgrObj, DRARINIX.MelveTor.MelveTor l_MelveTorObj, FileItemNode rootnode, int OutPutFileType)
        {
            UnifiedInterop.IFileItemNode opfileItemNode = null;

            // The edge-tessellation flag is passed on as a short: 1 when requested, 0 otherwise.
            short edgeTessReq = 0;

            if (IsEdgeTessReqd_in)
            {
                edgeTessReq = 1;
            }
            UnifiedInterop.IDataExchange TranslationInputObj = new MelveTor.MelveTor(OutputFilename_in);
            (TranslationInputObj as MelveTor.MelveTor).xmlmanager.LoadBasicXmls();
            rootnode.GetAssociatedTessFileNode(edgeTessReq, l_MelveTorObj, ref TranslationInputObj, ref opfileItemNode);

            FileItemNode newRootNode = opfileItemNode as FileItemNode;

            int version1 = -1;
            // An empty version becomes -1. Otherwise Convert.ToInt16 parses it, so "12" gives 12,
            // a null string gives 0, text throws FormatException, and values above 32767 throw
            // OverflowException.
            if (version != string.Empty)
                version1 = Convert.ToInt16(version);

            // UIOP API
            UIOpAccess.AccessUIOpIntegrationTranslation ObjHarness = new UIOpAccess.AccessUIOpIntegrationTranslation();
            ObjHarness.SaveEsTreeToFileViaUIOp(TranslationInputObj, newRootNode, ref OutputFilename_in, OutputFileType_in, version1);
            int iStatus = ObjHarness.TranslationStatus;
            //Clearing the input tree
            if (TranslationInputObj != null)
            {
                (TranslationInputObj as MelveTor.MelveTor).ClearData();
                TranslationInputObj = null;
            }
            return iStatus;
        }

        /// <summary>
        /// Writes every collected point as one "x,y,z" line scaled to millimetres. It returns -1
        /// when there is no root node. When the density prompt is cancelled, it sets outputFileName
        /// to null and returns 0, so a null name is how callers can tell a cancel from a completed
        /// save.
        /// </summary>
        private static int SaveAsCloudFile(string inputFile, ref string outputFileName, DRARINIXProgress prog, DRARINIX.MelveTor.MelveTor l_MelveTorObj, Form mdiParent, FileItemNode rootnode)
        {
            if (rootnode == null)
                return -1;
            double scaleFactor = 1.0;
            DRARINIXCloudPntDensity mCloudDensity = DRARINIXCloudPntDensity.CLOUD_STANDARD;

            CCEUNITS docUnit = rootnode.GetFileUnit();
            // Points are scaled to millimetres; for example 0.5 inch becomes 0.5 * 25.4 =
            // 12.7.
            switch (docUnit)
            {
                case CCEUNITS.Meters: scaleFactor = 1000.0; break;
                case CCEUNITS.DECIMETER: scaleFactor = 100.0; break;
                case CCEUNITS.ES_FILE_UNIT_CENTIMETER: scaleFactor = 10.0; break;
                case CCEUNITS.INCHES: scaleFactor = 25.4; break;
                case CCEUNITS.FEET: scaleFactor = 304.8; break;
                case CCEUNITS.ES_FILE_UNIT_MILLIMETER: scaleFactor = 1.0; break;
                // Any unit not listed, including plain millimetres, is written unscaled.
                default: scaleFactor = 1.0; break;
            }

            // Command-line runs skip the density prompt and keep CLOUD_STANDARD.
            if ((isAppFromCmdLine != APPLICATIONINVOCATION.COMMANDLINE) &&
                !GetCloudFileDensity(inputFile, mdiParent, ref mCloudDensity))
            {
                outputFileName = null;
                return 0;
            }
            string fileName = Path.GetFileNameWithoutExtension(outputFileName);
            string filepath = Path.GetDirectoryName(outputFileName);

            System.Collections.ArrayList l_aCollectionPoints = new System.Collections.ArrayList();

            int prevperComplete = -1;

            //collecting tesselation points from nodes 
            GetTesselattedPoints(rootnode, mCloudDensity, ref l_aCollectionPoints);
            // generate cloud points

            System.IO.StreamWriter l_cloudPointFile = new StreamWriter(outputFileName, false);
            // If no points are collected, the loop never runs and the file is left created but
            // empty, since the StreamWriter opened above overwrites rather than appends.
            string points = "";
            for (int i = 0; i < l_aCollectionPoints.Count; i++)
            {
                // Integer percentage of points written; with 3 points it goes 33, 66, 100. The
                // status message is refreshed only when that value changes, so 10,000 points cause
                // at most 100 updates.
                int perComplete1 = ((i + 1) * 100 / l_aCollectionPoints.Count);
                if (prevperComplete != perComplete1)
                {
                    prog.CustomizeStatusMessage("Saving cloud points", perComplete1, 100);
                }
                prevperComplete = perComplete1;

                double[] point = (double[])l_aCollectionPoints[i];
                // Invariant culture keeps '.' as the decimal separator whatever the locale, so
                // commas only separate coordinates. For example, an inch point (0.5, 1, 2) is
                // written as "12.7,25.4,50.8".
                points = (point[0]*scaleFactor).ToString(CultureInfo.InvariantCulture) + "," + (point[1] * scaleFactor).ToString(CultureInfo.InvariantCulture) + "," + (point[2] * scaleFactor).ToString(CultureInfo.InvariantCulture);
                l_cloudPointFile.WriteLine(points);
            }
            l_cloudPointFile.Flush();
            l_cloudPointFile.Close();

            if (prog != null)
            {
                prog.ProcessCompleted();
            }
            prog = null;
            
            return 0;
        }

        /// <summary>
        /// Appends one double[3] per point found under rootnode. Suppressed nodes and their
        /// subtrees are skipped. Point-cloud nodes contribute their raw coordinates, and reference
        /// points contribute their transformed location. Folders are recursed into. Any other node
        /// type, including child file nodes, falls to default and is not descended into.
        /// </summary>
        private static void GetTesselattedPoints(DRARINIXTreeNode rootnode, DRARINIXCloudPntDensity cloudDensity, ref System.Collections.ArrayList l_aCollectionPoints )
        {
              for (int i = 0; i < rootnode.Nodes.Count; i++)
                {
                    var l_treenode = rootnode.Nodes[i] as DRARINIXTreeNode;
                    NODETYPE l_nodeType = l_treenode.GetNodeType();
                    switch (l_nodeType)
                    {
                        case NODETYPE.SUPPRESSED:
                            continue;
                        case NODETYPE.POINTCLOUD:                            
                            {
                                var l_tesslines = l_treenode as PointcloudItemNode;                           
                                List<Point_Coordinate> l_clouds = l_tesslines.GetPointCloudData();
                                double[] l_point = null;
                                for( int j=0; j < l_clouds.Count; j++)
                                {
                                    l_point = new double[3];
                                    l_point[0] = l_clouds[j].x;
                                    l_point[1] = l_clouds[j].y;
                                    l_point[2] = l_clouds[j].z;
                                    l_aCollectionPoints.Add(l_point);
                                    l_point = null;
                                }
                            }
                            continue;
                        case NODETYPE.ENTITYNODE:
                            {
                                EntityItemNode entityData = l_treenode as EntityItemNode;
                                // Only part and assembly subtypes contribute, each through the
                                // tessellated points of its original body at the chosen density.
                                if ((entityData.GetEsDataSubtype() != ESDATASUBTYPE.PART) && (entityData.GetEsDataSubtype() != ESDATASUBTYPE.ASM))
                                {
                                    continue;
                                }
                                PsUtility.GetTopologyTessiliatedPoint(new int[1] { entityData.GetOriginalBody() }, cloudDensity, ref l_aCollectionPoints);
                            }
                            continue;
                        case NODETYPE.REFERENCEENTITY_POINT:
                            {
                                var l_point = (l_treenode as ReferencePointNode).GetTransformedLocation();
                                // This entry must be a double[], because SaveAsCloudFile casts
                                // every collected entry to double[].
                                l_aCollectionPoints.Add(l_point.coord);
                            }
                            continue;
                        case NODETYPE.FOLDERNODE:
                            GetTesselattedPoints(l_treenode, cloudDensity, ref l_aCollectionPoints);
                            break;
                        default:
                            continue;
                    }
                   
                }
        }
       
        /// <summary>
        /// Saves the document under the selected type and version, showing a progress dialog on a
        /// second thread when IsProgressMessageRequired allows it. The dialog is closed before any
        /// error window appears, and that window shows the message SaveSelectedFile returned. The
        /// method returns whether the save succeeded.
        /// </summary>
        public bool SaveAs(ref String SelectedFile, String SelVersion, String SelectedFileType)
        {
            string ExceptionMessage = null;
            //getting the filter name
            
            DRARINIXProcessDialog l_processDialog = null;
            Thread l_progDialogThread = null;

            bool isProgress = IsProgressMessageRequired(SelectedFile, SelectedFileType);
            if (isProgress)
            {
                ShowProgressForSaveAs(ref l_processDialog, ref l_progDialogThread);
            }

            bool IsSaveSuccess = SaveSelectedFile( FileDialogs.GetFilterNameFromFileType(SelectedFileType),
                    SelVersion, ref SelectedFile, ref ExceptionMessage);


            if (isProgress)
            {
                CloseProgressForSaveAs(ref l_processDialog, ref l_progDialogThread);
            }

            if (IsSaveSuccess == false)
            {
                LorlaLio.GeneralUI.ActivateErrorMsgWnd(null, "Save As", "File Save Error", ExceptionMessage);
            }
            return IsSaveSuccess;
        }

        /// <summary>
        /// The two listed types, compared after ToLower, never get a progress dialog. Otherwise the
        /// dialog is shown unless the selected file resolves to a point-cloud or image subtype.
        /// </summary>
        bool IsProgressMessageRequired(String SelectedFile, String SelectedFileType)
        {

            if (SelectedFileType.ToLower() == "jtv" || SelectedFileType.ToLower() == "pdf3d")
            {
                return false;
            }

            bool isCustomized = false;

            FILEINFO l_selectedFileTypeObject = new FILEINFO();
            FileDialogs.GetDoctypeFiletypeAndExtensions(SelectedFile, l_selectedFileTypeObject);
            if (l_selectedFileTypeObject.eCadDocSubType != CADDOCSUBTYPE.POINTCLOUD
                && l_selectedFileTypeObject.eCadDocSubType != CADDOCSUBTYPE.IMAGE)
            {
                isCustomized = true;
            }
            return isCustomized;
        }

        /// <summary>
        /// The dialog is set up on the calling thread, and its ShowProgress runs on a new thread.
        /// The dialog and thread handed back here must be passed to CloseProgressForSaveAs.
        /// </summary>
        void ShowProgressForSaveAs(ref DRARINIXProcessDialog processDialog, ref Thread thread)
        {
            {
                processDialog = new DRARINIXProcessDialog();
                processDialog.SetupAndShow(this, "Translating the file...");
                thread = new Thread(processDialog.ShowProgress);
                thread.Start();
            }
        }

        /// <summary>
        /// Join blocks the caller until ShowProgress returns on the other thread. Finish runs only
        /// after that.
        /// </summary>
        void CloseProgressForSaveAs(ref DRARINIXProcessDialog processDialog, ref Thread thread)
        {
            {
                if (thread != null)
                {
                    thread.Join();
                    thread = null;
                }
                if (processDialog != null)
                {
                    processDialog.Finish();
                }
            }
        }

        /// <summary>
        /// A thin pass-through to the interop manager's ExportESTreeToFile, with the tree object
        /// passed as IDataExchange. Its status is returned unchanged.
        /// </summary>
        private static int SaveTreeToOutPutType(int format,int version, string DLLName, EnSuiteUIUtility.ICCEProgressDialog progress, ref string outputFilename,DraveTia.CInteropMgr interopMgrObj, DRARINIX.MelveTor.MelveTor l_MelveTorObj, FileItemNode rootnode,int OutPutFileType)
        {
            return interopMgrObj.ExportESTreeToFile(rootnode, DLLName, (UnifiedInterop.IDataExchange)l_MelveTorObj, format, version, progress, ref outputFilename, OutPutFileType);
        }
        /// <summary>
        /// Looks up the writer XML's Conversion/Destination entry whose first attribute matches
        /// outFileType case-insensitively, chooses a format flag, and exports through that entry's
        /// DLL. It returns the export status for the first match, or -1 when no entry matches.
        /// </summary>
        private static int SaveAsOutPutType(String outFileType, String sFilterName, EnSuiteUIUtility.ICCEProgressDialog progress, ref string outputFileName,string version, DraveTia.CInteropMgr interopMgrObj, DRARINIX.MelveTor.MelveTor l_MelveTorObj, FileItemNode rootnode,int OutPutFileType)
        {
            String DLLName = string.Empty;
            int iRetStatus = -1;

            XmlNodeList l_resList = GeneralUtility.GetEsWriterXmlDocument().SelectNodes("Conversion/Destination");
            for (int i = 0; i < l_resList.Count; i++)
            {
                if (String.Compare(l_resList[i].Attributes[0].Value, outFileType, true) == 0)
                {
                    var fileTypeWithDLLNode = l_resList[i].SelectSingleNode("DLL");
                    int version1 = -1;
                    if (version != string.Empty)
                        version1 = Convert.ToInt16(version);
                    int iFormat = 0;
                    DLLName = fileTypeWithDLLNode.InnerText;
                    // Unlike the lookup above, this comparison is case-sensitive. The extension
                    // test uses Contains on the whole path: a binary extension gives 1, a text
                    // extension gives 0, and a name with neither leaves 0.
                    if (outFileType == "PARASOLID")
                    {
                        if (outputFileName.Contains(".x_b") || outputFileName.Contains(".xmt_bin"))
                        {
                            iFormat = 1;
                        }
                        else if (outputFileName.Contains(".x_t") || outputFileName.Contains(".xmt_txt"))
                        {
                            iFormat = 0;
                        }
                    }
                    else if ((outFileType == "STLB") || (outFileType == "STLT"))
                    {
                        // For both STL type strings, a filter name containing "Text" selects 0 and
                        // any other filter selects 1, whichever of the two type strings was
                        // passed.
                        if (sFilterName.Contains("Text"))
                        {
                            iFormat = 0;
                        }
                        else
                        {
                            iFormat = 1;
                        }
                    }
                    iRetStatus = SaveTreeToOutPutType(iFormat,version1, DLLName, progress, ref outputFileName, interopMgrObj, l_MelveTorObj, rootnode,OutPutFileType);
                    // After a successful lookup and export of this one type, the written file goes
                    // through a further save step.
                    if (outFileType == "PARASOLID")
                    {
                        SaveToParasolid(outputFileName);
                    }
                    return iRetStatus;

                }
            }
            return iRetStatus;
        }
        /// <summary>
        /// Hands the output path, together with a fixed "140" argument, to
        /// PsUtility.SaveAsPSTypeFile.
        /// </summary>
        public static void SaveToParasolid(string outputFileName)
        {
            PsUtility.SaveAsPSTypeFile("140", outputFileName);
        }
        #endregion


    }

}
