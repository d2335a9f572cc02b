/*
 * Exports a CAD document to other file formats and also handles printing, image capture, OpenGL
 * tree-data teardown and the model-tree search panel of the document form. SaveSelectedFile
 * prepares the document, renaming the root component when it was imported and making sure an
 * interop manager exists, then calls the static ExportFile. ExportFile chooses a path from the
 * destination sub-type and file type: tessellated output, part output through the UIOp translation
 * batch inside a Parasolid mark, a cloud save, or a project-file save. It returns a status in
 * which 0 means success. Interactive calls create a progress dialog that ExportFile owns and
 * completes on its tessellation, part and project-file paths, while batch calls pass in their own
 * progress object.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using Infragistics.Win.UltraWinTree;
using DRARINIX.DisplayComponent;
using DRARINIX.EnSuiteUIUtility;
using UIOpAccess;
using DraveTia;
using DRARINIX.MelveTor;
using DRARINIX.MelveTor.PMI;
using DRARINIX.CybeLor;
using DRARINIX.Drivers;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Win;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using System.Drawing;
using DRARINIX.LorlaLio;
using System.Drawing.Printing;

namespace DRARINIX.CADDocuments
{
    public partial class CADDocumentBase : FormatDocumentBase, IPrintableDocument
    {
        #region public members
        /// <summary>
        /// Returns true only when ExportFile reports status 0; otherwise errMsg gets the ErrorInfo
        /// text for the status and false is returned. saveFileName is passed by ref because the
        /// export can change it.
        /// </summary>
        public bool SaveSelectedFile(string sFilterName, string sVersionType, ref string saveFileName,
                                     ref string errMsg)
        {
            // The base name of the output path becomes the new component name, so saving to
            // "out\Bracket.stp" renames the component to "Bracket".
            string fileNamePart = Path.GetFileNameWithoutExtension(saveFileName);
            // Only imported component files, in normal or quick-view state, are renamed, both on
            // the root tree node's NAME property and on the startup object's component part name.
            if (DocumentState == DOCUMENTSTATE.IMPORTED_COMP_FILE || DocumentState == DOCUMENTSTATE.IMPORTED_COMP_FILE_FOR_QUICKVIEW)
            {
                string strCompName = fileNamePart;
                // Now modify the actual Component Assembly name and Component Part Name
                (this.GetTree().Nodes[0] as DRARINIXTreeNode).AddInternalProperty(UnifiedInterop.PROPERTY.NAME,
                                                                             strCompName,
                                                                             UnifiedInterop.UNITS.N_A_UNITS,
                                                                             UnifiedInterop.VALUE_TYPE.VALUE_TYPE_STRING);
                EsDataObject obj = null;
                string msg = null;
                // GetStartUpObject fills obj by ref; when it stays null, only the tree node
                // carries the new name.
                m_MelveTorObj.xmlmanager.GetStartUpObject(ref obj, ref msg);
                if (obj != null)
                    obj.SetComponentPartName(strCompName);
            }
            // If an exception is thrown before ExportFile returns, status is still 0 and the catch
            // reports the ErrorInfo message for 0.
            int status = 0;
            try
            {
                if (objInteropMgr == null)
                {
                    // The interop manager is created lazily here because ExportFile receives it as
                    // an argument.
                    CreateInteropMgrObject();
                }
                FileItemNode fileNode = this.GetTree().Nodes[0] as FileItemNode;
                if (MainApplication != null)
                    isAppFromCmdLine = MainApplication.AppInvokationMethod;

                string strAppUpPath = m_MelveTorObj.xmlmanager.GetDocumentFolderPath();
                // A LATHE licence switches IGES output to NURBS conversion in the shared batch
                // settings; this method does not reset that setting afterwards.
                if (MainApplication != null && MainApplication.GetApplicationLicensing() == GeneralSettings.LicenseType.LATHE)
                {
                    BatchSettings.m_BatchSettings.IGESOpt.ConvertAsNURBS = true;
                }
                // bIscalledformBatch is false and progress is null, so ExportFile creates and owns
                // its own progress dialog; -1 is passed as the output file type.
                status = ExportFile(this.SourceFileName, ref saveFileName, sFilterName, sVersionType, objInteropMgr,
                                    m_MelveTorObj, this.MdiParent, m_MelveTorObj.xmlmanager, fileNode, false,
                                    QuickViewMode, strAppUpPath, null, -1);
            }
            catch
            {
                errMsg = ErrorInfo.GetErrorMessage(status);
                return false;
            }
            if (status != 0)
            {
                errMsg = ErrorInfo.GetErrorMessage(status);
                return false;
            }

            return true;
        }

        #endregion

        #region Internal Members

        /// <summary>
        /// Records in the XML manager every file item object in NameObjectMap that has a non-empty
        /// location; a null or empty map does nothing. Values are cast with "as" and then used
        /// directly, so each value must be a FileItemObject.
        /// </summary>
        internal static void CreateFileObjectProperties(MelveTor.MelveTor l_MelveTorObj, Hashtable NameObjectMap)
        {
            if (NameObjectMap == null) return;
            if (NameObjectMap.Count == 0) return;
            XMLManager xmlMgr = l_MelveTorObj.xmlmanager;

            IDictionaryEnumerator idEnum = NameObjectMap.GetEnumerator();
            while (idEnum.MoveNext())
            {
                DictionaryEntry de = (DictionaryEntry)(idEnum.Current);
                FileItemObject itemObject = de.Value as FileItemObject;
                if (!string.IsNullOrEmpty(itemObject.GetLocation()))
                {
                    xmlMgr.AddFileItemObjectInfoToXML(itemObject);
                }
            }
        }

        /// <summary>
        /// Returns 0 on success and a nonzero status otherwise. A destination that matches none of
        /// the handled cases returns 1. outputFileName is by ref because the UIOp save may change
        /// it.
        /// </summary>
        public static int ExportFile(string inputFileName,
            ref string outputFileName, string sOutputFilterName, string OutputFileversion,
            DraveTia.CInteropMgr interopMgrObj,
            MelveTor.MelveTor l_MelveTorObj, Form mdiParent, XMLManager xmlMgr, FileItemNode rootnode,
            bool bIscalledformBatch, bool IsQuickview, string strupPath, EnSuiteUIUtility.ICCEProgressDialog progress,
            int OutPutFileType)
        {
            FILEINFO outputfileinfo = new FILEINFO();
            // Stays 1 (failure) unless a branch assigns it, for example when the tessellated save
            // throws and its exception is swallowed.
            int status = 1;
            // Get the info for the destination file type.
            if (sOutputFilterName != null)
            {
                // A filter name, when given, decides the destination format; otherwise the format
                // is read from the output file name.
                outputfileinfo = FileDialogs.GetFileInfoFromFileType(sOutputFilterName);
            }
            else
            {
                FileDialogs.GetDoctypeFiletypeAndExtensions(outputFileName, outputfileinfo);
            }
            // The destination extension list is not used again, so it is emptied and dropped here;
            // later code must not read outputfileinfo.fileExtList.
            outputfileinfo.fileExtList.Clear();
            outputfileinfo.fileExtList = null;

            // Get the info for the source document file type.
            FILEINFO inputfileinfo = new FILEINFO();
            // The source type and sub-type read here steer which save path is taken below.
            FileDialogs.GetDoctypeFiletypeAndExtensions(inputFileName, inputfileinfo);

            // show progress dialog
            DRARINIXProgress progressDlg = null;
            // Batch callers keep the progress object they passed. Interactive callers get a
            // DRARINIXProgress owned by the MDI parent, which replaces the progress argument.
            if (!bIscalledformBatch)
            {
                progressDlg = new DRARINIXProgress();
                progressDlg.Owner = mdiParent;
                progress = progressDlg;
            }
            // Tessellated destinations return from inside this block and never reach the part or
            // project-file handling.
            if (outputfileinfo.eCadDocSubType == CADDOCSUBTYPE.TESSELATION)
            {
                if (!bIscalledformBatch)
                {
                    progressDlg.Show();
                }
                List<UnifiedInterop.IEntityItemNode> entityItemsList = null;
                // CollectEntityNodes fills entityItemsList by ref and returns a flag that,
                // together with a NONE source sub-type, selects the tessellated save.
                bool bpmiDimsFound = rootnode.CollectEntityNodes(ref entityItemsList);
                // The tessellated writer is used for non-quick-view part or assembly sources, or
                // for sources of sub-type NONE when the flag is set. Anything else, for example a
                // part opened in quick view, goes through the UIOp tree translation in the else
                // branch.
                if ((!IsQuickview && 
                        (inputfileinfo.eCadDocSubType == CADDOCSUBTYPE.PART || inputfileinfo.eCadDocSubType == CADDOCSUBTYPE.ASSEMBLY)
                        ) ||
                        ((inputfileinfo.eCadDocSubType == CADDOCSUBTYPE.NONE) && bpmiDimsFound))
                {
                    // When writing tesselated model to io xmls and birep, device independent tessellated 
                    // format save is used, instaed of device dependent image save
                    // Also the drawing file name is not known before, since the document title is not set
                    bool isCGRFile = false;
                    // The CGR comparison is exact and case-sensitive against the file type string.
                    if (outputfileinfo.eFileType == "CGR")
                    {
                        isCGRFile = true;
                    }
                    // Exceptions from the tessellated writer are swallowed, so failure shows up
                    // only as the status still being 1.
                    try
                    {
                        // Write tessellated data to file
                        status = HandleTessellatedFormatSave(outputfileinfo.eFileType, outputFileName,
                                                             sOutputFilterName,
                                                             isCGRFile, progress, OutputFileversion, interopMgrObj,
                                                             l_MelveTorObj, rootnode,
                            OutPutFileType);
                    }
                    catch
                    {
                    }
                }
                else // This case would be met when we are having filebased representation
                {
                    // An empty or null version string means version 0 in this branch.
                    int versionToSave = 0;
                    if (!string.IsNullOrEmpty(OutputFileversion))
                        versionToSave = Convert.ToInt32(OutputFileversion);
                    AccessUIOpIntegrationTranslation accessUIOpBatch = new AccessUIOpIntegrationTranslation();
                    accessUIOpBatch.SaveEsTreeToFileViaUIOp(l_MelveTorObj, rootnode, ref outputFileName,
                                                            outputfileinfo.eFileType, versionToSave);
                    // The UIOp save reports its result through TranslationStatus instead of a
                    // return value.
                    status = accessUIOpBatch.TranslationStatus;
                }
                // Clean up memory.
                if (entityItemsList != null)
                {
                    entityItemsList.Clear();
                    entityItemsList = null;
                }
                // The dialog is completed before returning so the interactive progress window
                // closes.
                if (!bIscalledformBatch)
                {
                    progressDlg.ProcessCompleted();
                }
                progressDlg = null;
                return status;
            }
            // Part destinations also return from inside this block.
            if (outputfileinfo.eCadDocSubType == CADDOCSUBTYPE.PART)
            {
                // Convert.ToInt32 turns a null version into 0, but an empty string throws a
                // FormatException here.
                int versionToSave = Convert.ToInt32(OutputFileversion);

                // This flag is used to check whether the current session should be stopped after processing gets completed
                bool bStopParasolidSession = false;

                // For assembly sources in Parasolid assembly, ACIS, STEP or IGES format, a kernel
                // is started when no valid Parasolid session exists, and the flag records that
                // this method must stop it.
                if (inputfileinfo.eCadDocSubType == CADDOCSUBTYPE.ASSEMBLY)
                {
                    if (inputfileinfo.eFileType.ToLower() == CADFileFormat.PS_ASSEMBLY ||
                        inputfileinfo.eFileType.ToLower() == CADFileFormat.ACIS ||
                        inputfileinfo.eFileType.ToLower() == CADFileFormat.STEP ||
                        inputfileinfo.eFileType.ToLower() == CADFileFormat.IGES)
                    {
                        if (!PsUtility.IsParasolidSessionValid())
                        {
                            ParasolidKernel.CreateKernelObject();
                            bStopParasolidSession = true;
                        }
                    }
                }

                // This is to ensure Parasolid session doesnt get automatically stopped
                int nmark = 0;
                // The mark taken here is returned to and deleted after the translation, so the
                // Parasolid session stays open while the export runs.
                PsUtility.CreatePMark(ref nmark);

                bool bWriteRepresentationsData = false;

                // The comparison is done in lower case. For a CATIA V5 to Unigraphics export, the
                // tree is searched for PMI datum-target nodes, and one non-semantic PMI entity of
                // type DATUM_TARGET is enough to switch to the representation-data save.
                if (inputfileinfo.eFileType.ToLower() == "catiav5" && outputfileinfo.eFileType.ToLower() == "unigraphics")
                {
                    List<UnifiedInterop.NODETYPE> typeArray = new List<UnifiedInterop.NODETYPE>(1);
                    typeArray.Add(UnifiedInterop.NODETYPE.PMI_DATUM_TARGET);
                    Dictionary<DRARINIXTreeNode, UnifiedInterop.NODETYPE> foundPMINodes = new Dictionary<DRARINIXTreeNode, UnifiedInterop.NODETYPE>();
                    // foundPMINodes is filled by ref with each matching node and its node type.
                    rootnode.GetNodesOfTypes(typeArray, true, ref foundPMINodes);
                    typeArray.Clear();
                    if (foundPMINodes.Count > 0)
                    {
                        foreach (KeyValuePair<DRARINIXTreeNode, UnifiedInterop.NODETYPE> kvPair in foundPMINodes)
                        {
                            // The "as" cast gives null for object nodes that are not
                            // PMIGenericNonSemanticEntity, and those nodes are skipped.
                            PMIGenericNonSemanticEntity nonsemanticPMIObj = kvPair.Key as PMIGenericNonSemanticEntity;
                            if (nonsemanticPMIObj != null && nonsemanticPMIObj.GetPMIType() == UnifiedInterop.PMITYPE.DATUM_TARGET)
                            {
                                bWriteRepresentationsData = true;
                                break;
                            }
                        }
                    }
                }
                AccessUIOpIntegrationTranslation accessUIOpBatch = new AccessUIOpIntegrationTranslation();
                // The representation path builds a separate MelveTor for the output file, loads
                // its basic XMLs, and saves the associated geometry node instead of the document's
                // own root node. It then clears that object's data.
                if (bWriteRepresentationsData)
                {
                    UnifiedInterop.IFileItemNode assemblyNode = null;
                    UnifiedInterop.IDataExchange interopMgrSourceData = new MelveTor.MelveTor(outputFileName);

                    // Now load the basic XMLs
                    (interopMgrSourceData as MelveTor.MelveTor).xmlmanager.LoadBasicXmls();
                    // GetAssociatedGeometryNode sets both interopMgrSourceData and assemblyNode by
                    // ref; the save uses the node it returns.
                    rootnode.GetAssociatedGeometryNode(ref interopMgrSourceData, ref assemblyNode);

                    FileItemNode owninggeomnode = assemblyNode as FileItemNode;

                    accessUIOpBatch.SaveEsTreeToFileViaUIOp(interopMgrSourceData, owninggeomnode, ref outputFileName, outputfileinfo.eFileType, versionToSave);
                    if (interopMgrSourceData != null)
                    {
                        (interopMgrSourceData as MelveTor.MelveTor).ClearData();
                        interopMgrSourceData = null;
                    }
                }
                else
                {
                    accessUIOpBatch.SaveEsTreeToFileViaUIOp(l_MelveTorObj, rootnode, ref outputFileName, outputfileinfo.eFileType, versionToSave);
                }
                // The status is read after whichever of the two saves ran.
                status = accessUIOpBatch.TranslationStatus;

                accessUIOpBatch = null;

                // The mark must be returned to before it is deleted; this happens before the
                // session is possibly stopped below.
                PsUtility.GotoPmark(nmark);
                PsUtility.DeletePMark(nmark);

                // Shutdown the parasolid session if started by SaveFile
                if (bStopParasolidSession)
                {
                    // Only a kernel started by this method is stopped; a session that was already
                    // valid is left running.
                    ParasolidKernel.StopSession();
                }
                if (!bIscalledformBatch)
                {
                    progressDlg.ProcessCompleted();
                }
                progressDlg = null;
                return status;
            }

            // This is reached only for destinations that are neither tessellated nor part.
            if (inputfileinfo != null && inputfileinfo.fileExtList != null)
            {
                inputfileinfo.fileExtList.Clear();
                inputfileinfo.fileExtList = null;
            }
            inputfileinfo = null;

            // The cloud save receives the progress dialog and returns its own status; the dialog
            // is not completed on this path.
            if (outputfileinfo.eFileType == "CLOUD")
            {
                return SaveAsCloudFile(inputFileName, ref outputFileName, progressDlg,
                                       l_MelveTorObj, mdiParent, rootnode);
            }
            // The check is case-sensitive, so ".ES3D" or ".es3d" anywhere in the path matches but
            // ".Es3d" does not. The project XML is saved first, then the project file is written
            // from strupPath.
            if ((outputFileName.Contains(".ES3D") || outputFileName.Contains(".es3d")))
            {
                if (xmlMgr != null)
                    xmlMgr.SaveProject();
                try
                {
                    DocFileManager.SaveAsProjectFile(outputFileName, strupPath);
                }
                catch (Exception e)
                {
                    // On failure the dialog is completed before the exception is rethrown to the
                    // caller.
                    if (!bIscalledformBatch) progressDlg.ProcessCompleted();
                    throw e;
                }
                if (!bIscalledformBatch)
                {
                    progressDlg.ProcessCompleted();
                }
                progressDlg = null;
                // A project-file save reports success as 0.
                return 0;
            }
            // No handled destination matched, so the dialog is closed and failure status 1 is
            // returned.
            if (!bIscalledformBatch)
            {
                progressDlg.ProcessCompleted();
            }
            progressDlg = null;
            return 1;
        }

        /// <summary>
        /// Returns true without asking when the input is already a point cloud, leaving
        /// cloudDensity unchanged. Otherwise the user picks a density in a dialog: OK stores it and
        /// returns true, and any other result returns false.
        /// </summary>
        static private bool GetCloudFileDensity(string inputFile, Form mdiParent, ref DRARINIXCloudPntDensity cloudDensity)
        {
            PointCloudUnits cloudUnitDialog = null;
            //get input file type
            FILEINFO inputinfo = new FILEINFO();
            // The input file's document type decides whether a density dialog is needed at all.
            FileDialogs.GetDoctypeFiletypeAndExtensions(inputFile, inputinfo);

            if (inputinfo.eDocType == DOCUMENTTYPE.POINTCLOUD)
            {
                return true;
            }

            cloudUnitDialog = new PointCloudUnits("Point Cloud", PointCloudUnits.POINTCLOUDDLGTYPE.SAVE_FROMCAD);
            cloudUnitDialog.Owner = mdiParent;
            inputinfo.Clear();
            if (cloudUnitDialog.ShowDialog() == DialogResult.OK)
            {
                cloudDensity = cloudUnitDialog.CLOUD_DENSITY;
                return true;
            }
            cloudUnitDialog.Dispose();
            cloudUnitDialog = null;
            return false;
        }

        /// <summary>
        /// Looks up the conversion XML for a Source whose first attribute matches indocType and
        /// whose first Destination child's first attribute matches outdocType, ignoring case in
        /// both. It returns the inner text of that Destination's STEP/DLL element, or null when no
        /// Source matches.
        /// </summary>
        public static string GetExportDll(string indocType, string outdocType)
        {
            System.Xml.XmlNodeList oNodeLst = GeneralUtility.GetEsConvertXmlDocument().SelectNodes("Conversion/Source");
            for (int i = 0; i < oNodeLst.Count; i++)
            {
                // Only the first Destination under each Source is compared, so later Destination
                // elements under the same Source are never matched.
                if (string.Compare(oNodeLst[i].Attributes[0].Value, indocType, true) == 0 && string.Compare(oNodeLst[i].SelectSingleNode("Destination").Attributes[0].Value, outdocType, true) == 0)
                {
                    return oNodeLst[i].SelectSingleNode("Destination/STEP/DLL").InnerText;
                }
            }
            return null;

        }

        #endregion

        #region Private Members

        /// <summary>
        /// Prints what the view shows, fitted into the page margins, on the printer the user picks.
        /// </summary>
        public void PrintDocument()
        {
            using (System.Drawing.Printing.PrintDocument printDoc = new System.Drawing.Printing.PrintDocument())
            using (PrintDialog printDlg = new PrintDialog())
            {
                printDoc.DocumentName = Path.GetFileName(SourceFileName);
                // Every page is drawn by printDlg_PrintPage, which passes the work to
                // CCECADDocumentUtilities.
                printDoc.PrintPage += new PrintPageEventHandler(printDlg_PrintPage);
                printDlg.Document = printDoc;
                // Printing starts only when the user confirms the dialog; the using blocks dispose
                // the dialog and the print document either way.
                if (printDlg.ShowDialog(this) == DialogResult.OK)
                    printDoc.Print();
            }
        }

        private void printDlg_PrintPage(object sender, PrintPageEventArgs e)
        {
            // The page is drawn from the document's display control using the event's graphics and
            // page settings.
            CCECADDocumentUtilities.DrawPrintDocument(sender, e, DisplayControl);
        }

        /// <summary>
        /// Captures the current view as a bitmap and writes it to SaveAsFileName. Ordinary image
        /// extensions are written directly in the format chosen by GetImageFormat. The ".esimg"
        /// extension, compared in lower case, goes through a temporary BMP opened as an image
        /// document whose SaveAs writes the final file.
        /// </summary>
        public void SaveAsImageFile(string SaveAsFileName)
        {
            //if the file type is chosen as esimg using saveas, then the file is saved as ApplicationImage in esimg format.
            bool bSaveAsImage = Path.GetExtension(SaveAsFileName).ToLower() == ".esimg" ? true : false;
            // Command-line runs always capture the south-east isometric view.
            if (MainApplication.AppInvokationMethod == APPLICATIONINVOCATION.COMMANDLINE)
                DisplayControl.SetStandardView(StandardViewDirection.SOUTH_EAST_ISO);
            // The display is refreshed before capture so the bitmap shows the current state.
            DisplayControl.RefreshDisplay();
            Bitmap bitmapToSave = (displayControl as DisplayComponent.OpenGlDisplayControl).GetDocumentBitMap();
            if (!bSaveAsImage)
            {
                bitmapToSave.Save(SaveAsFileName, GetImageFormat(SaveAsFileName));
                return;
            }
            // First save the file to a temporary BMP file.
            string strTempFile = Path.GetTempFileName();
            // GetTempFileName has already created an empty file, so a sibling name with a .bmp
            // extension is built from it. For example "tmp1A2.tmp" gives "tmp1A2.bmp" in the same
            // temp folder.
            string strTempFile2 = Path.GetTempPath() + Path.GetFileNameWithoutExtension(strTempFile) + ".bmp";
            bitmapToSave.Save(strTempFile2);
            object[] args = new object[2];
            args[0] = strTempFile2;
            // The image document is created in LOADED state from the temporary BMP path.
            args[1] = DOCUMENTSTATE.LOADED;
            // Now open the BMP and do the required conversion to get the save as image file name.
            IDocument imageDocument = MainApplication.CreateDocument(DOCUMENTTYPE.IMAGE, args);
            (imageDocument as IFormatDocument).SaveAs(ref SaveAsFileName, null, null);
            // The image document is closed before its source BMP is deleted.
            imageDocument.CloseDocument();
            //Finally delete the BMP file.
            File.Delete(strTempFile2);
            // The empty file created by GetTempFileName is deleted as well.
            File.Delete(strTempFile);
        }

        /// <summary>
        /// Maps a file extension, ignoring case, to a GDI+ image format. For example "scan.TIFF"
        /// gives Tiff, while an unknown or missing extension falls back to Png.
        /// </summary>
        protected static System.Drawing.Imaging.ImageFormat GetImageFormat(string strFileName)
        {
            switch (Path.GetExtension(strFileName).ToLowerInvariant())
            {
                case ".bmp": return System.Drawing.Imaging.ImageFormat.Bmp;
                case ".jpg":
                case ".jpeg": return System.Drawing.Imaging.ImageFormat.Jpeg;
                case ".gif": return System.Drawing.Imaging.ImageFormat.Gif;
                case ".tif":
                case ".tiff": return System.Drawing.Imaging.ImageFormat.Tiff;
                default: return System.Drawing.Imaging.ImageFormat.Png;
            }
        }

        /// <summary>
        /// To stop the Rendering once Objects are hidden
        /// </summary>
        /// <param name="bUnSubscribe"></param>
        public void StopGLRefresh(bool bUnSubscribe)
        {
            // The flag is passed straight to the display control, which handles the subscribing
            // and unsubscribing.
            DisplayControl.UnSubscribePaint_resize_Events(bUnSubscribe);
        }

        public bool IsDocumentInCoreProfileMode()
        {
            // Any profile other than the core profile counts as not core.
            if (DisplayControl.DisplayControlProfileType == DISPLAYCONTROLPROFILE.COREPROFILE)
                return true;
            return false;
        }
        #endregion
        #region Protected Members
        /// <summary>
        /// Releases the data of a tree node and its subtree. Folder and file nodes recurse into
        /// their children first, entity and display nodes are removed from the display list, and
        /// finally any node that implements ITreeNodeInterface deletes its own data.
        /// </summary>
        protected void DeleteTreeData(DRARINIXTreeNode node)
        {
            // Make this context current for deleting data from OpenGL
            (displayControl as DisplayComponent.OpenGlDisplayControl).MakeRenderingContextCurrent();
            if (node.GetNodeType() == UnifiedInterop.NODETYPE.FOLDERNODE || node.GetNodeType() == UnifiedInterop.NODETYPE.FILENODE)
            {
                for (int ii = 0; ii < node.Nodes.Count; ii++)
                {
                    DeleteTreeData(node.Nodes[ii] as DRARINIXTreeNode);
                }
            }
            ITreeNodeInterface esobj = node as ITreeNodeInterface;
            if (node is EntityItemNode || node is DisplayItemNode)
            {
                RemoveNodeFromDisplayList(node);
            }
            if (esobj != null)
            {
                esobj.DeleteNodeData();
            }
        }

        /// <summary>
        /// The hover style is applied only while the button is enabled, so disabled buttons keep
        /// their look.
        /// </summary>
        private void EntitiesDropDownBtn_MouseEnterElement(object sender, UIElementEventArgs e)
        {
            UltraDropDownButton ultraDropDownButton = sender as UltraDropDownButton;
            if (ultraDropDownButton == null)
                return;
            if (ultraDropDownButton.Enabled)
            {
                ultraDropDownButton.Appearance.BackColor = Color.Silver;
                ultraDropDownButton.Appearance.BackColor2 = Color.FromArgb(255, 224, 224, 224);
                ultraDropDownButton.Appearance.BackGradientStyle = GradientStyle.DiagonalLeft;
            }
        }

        /// <summary>
        /// Leaving the button restores the orange glass gradient and dark border, again only when
        /// it is enabled.
        /// </summary>
        private void EntitiesDropDownBtn_MouseLeaveElement(object sender, UIElementEventArgs e)
        {
            UltraDropDownButton ultraDropDownButton = sender as UltraDropDownButton;
            if (ultraDropDownButton == null)
                return;
            if (ultraDropDownButton.Enabled)
            {
                ultraDropDownButton.Appearance.BackColor = Color.FromArgb(255, 192, 128);
                ultraDropDownButton.Appearance.BackColor2 = Color.FromArgb(255, 224, 192);
                ultraDropDownButton.Appearance.BackGradientStyle = GradientStyle.GlassTop50;
                ultraDropDownButton.Appearance.BorderColor3DBase = Color.FromArgb(64, 64, 64);
            }
        }

        private void EntitiesDropDownBtn_Click(object sender, System.EventArgs e)
        {
            ultraToolTipManager1.ToString();
        }

        /// <summary>
        /// The clear button empties the search results and text, hides the list, and collapses the
        /// panel back to its 29-pixel height. It also deselects tree nodes, refreshes the view and
        /// restores the Go icon.
        /// </summary>
        private void drarinixSearchEditBox_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            ClearSearchEntityCollection();
            drarinixSearchEditBox.Text = string.Empty;
            drarinixEntityListView.Visible = false;
            drarinixSearchEditBox.AlwaysInEditMode = false;
            searchPanel.Size = new Size(202, 29);
            CCECADDocumentUtilities.ClearSelectedTreeNodes(GetTree());
            RefreshDisplay();
            drarinixSearchEditBox.ButtonsRight[0].Appearance.Image = imageList1.Images["Go.png"];
        }

        /// <summary>
        /// Each text change first discards the previous results and selection. Non-empty text opens
        /// the list above the box, growing the panel to 97 pixels the first time, and then runs the
        /// search. Empty text collapses the panel and disables the button.
        /// </summary>
        private void drarinixSearchEditBox_TextChanged(object sender, System.EventArgs e)
        {
            ClearSearchEntityCollection();
            ClearSelectedEntities();
            bool bSearchEntityAddToList = false;
            if (!String.IsNullOrEmpty(drarinixSearchEditBox.Text))
            {
                if (!drarinixEntityListView.Visible)
                {
                    drarinixEntityListView.Visible = true;
                    drarinixSearchEditBox.AlwaysInEditMode = true;
                    drarinixSearchEditBox.ButtonsRight[0].Appearance.Image = imageList1.Images["Close.gif"];
                    drarinixSearchEditBox.ButtonsRight[0].Enabled = true;
                    drarinixSearchEditBox.Location = new Point(4, 73);
                    drarinixEntityListView.Location = new Point(4, 5);
                    searchPanel.Size = new Size(202, 97);
                }
                // The search returns whether it added results; when it did not, the tree selection
                // is cleared and the display refreshed below.
                bSearchEntityAddToList = SearchEntityAddToList(drarinixSearchEditBox.Text);
                drarinixSearchEditBox.Focus();
            }
            else
            {
                drarinixEntityListView.Visible = false;
                drarinixSearchEditBox.AlwaysInEditMode = false;
                drarinixSearchEditBox.Location = new Point(4, 5);
                drarinixEntityListView.Location = new Point(4, 30);
                searchPanel.Size = new Size(202, 29);
                drarinixSearchEditBox.AlwaysInEditMode = false;
                drarinixSearchEditBox.ButtonsRight[0].Appearance.Image = imageList1.Images["Go.png"];
                drarinixSearchEditBox.ButtonsRight[0].Enabled = false;
                bSearchEntityAddToList = false;
            }
            if (!bSearchEntityAddToList)
            {
                CCECADDocumentUtilities.ClearSelectedTreeNodes(GetTree());
                RefreshDisplay();
            }
        }

        private void drarinixSearchEditBox_MouseDown(object sender, MouseEventArgs e)
        {
            // A click puts the box into edit mode, and the mouse-leave handler keeps it there only
            // while text is present.
            drarinixSearchEditBox.AlwaysInEditMode = true;
        }

        private void drarinixSearchEditBox_MouseLeaveElement(object sender, UIElementEventArgs e)
        {
            if (!String.IsNullOrEmpty(drarinixSearchEditBox.Text))
            {
                drarinixSearchEditBox.AlwaysInEditMode = true;
            }
            else
            {
                drarinixSearchEditBox.AlwaysInEditMode = false;
            }
        }

        /// <summary>
        /// Hides every descendant of rootfilenode that is not a folder or file node, at any depth;
        /// rootfilenode itself is left untouched.
        /// </summary>
        private void ShowOnlyFileItemsInModelTree(DRARINIXTreeNode rootfilenode)
        {
            for (int indx = 0; indx < rootfilenode.Nodes.Count; indx++)
            {
                DRARINIXTreeNode node = rootfilenode.Nodes[indx] as DRARINIXTreeNode;
                // File nodes stay shown, and they and folders are searched recursively. Every
                // other child is hidden.
                if (node.GetNodeType() == UnifiedInterop.NODETYPE.FOLDERNODE || node.GetNodeType() == UnifiedInterop.NODETYPE.FILENODE)
                {
                    ShowOnlyFileItemsInModelTree(node);
                }
                else
                {
                    node.Visible = false;
                }
            }
        }

        public string GetCADFileFormat()
        {
            // An empty string is returned when no format processor is set.
            string fileFormat = "";
            if (formatProcessor != null)
            {
                fileFormat = (formatProcessor as CadFileFormatBase).GetFileType;
            }
            return fileFormat;
        }

        /// <summary>
        /// Part tool keys are always set to bAllowDocEditTools, while assembly tool keys change
        /// only for assembly documents.
        /// </summary>
        protected void UpdateDocEditTools(string[] partToolKeys, string[] AssemToolKeys, bool bAllowDocEditTools)
        {
            foreach (string toolkey in partToolKeys)
                ToolbarUtility.SetToolVisibleState(MainApplication.ApplicationMenu, toolkey, bAllowDocEditTools);

            if (IsAssembly())
            {
                foreach (string toolkey in AssemToolKeys)
                    ToolbarUtility.SetToolVisibleState(MainApplication.ApplicationMenu, toolkey, bAllowDocEditTools);
            }
        }

        protected void UpdateDocumentText()
        {
            // Documents with a parent document get a "(Read Only)" suffix on their title.
            if (ParentDocument != null)
            {
                this.Text = TruncatedText + " (Read Only)";
            }
            else
            {
                this.Text = TruncatedText;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // The tool-click and Load handlers are removed so the toolbar manager and the form no
            // longer call into this disposed document; base.Dispose runs last.
            if (ApplicationSubToolbarsManager != null)
            {
                ApplicationSubToolbarsManager.ToolClick -= new ToolClickEventHandler(displayToolbarsManager_ToolClick);
            }

            this.Load -= new EventHandler(CADDocumentBase_Load);

            base.Dispose(disposing);
        }

        #endregion
    }
}
