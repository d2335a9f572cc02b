/*
 * Opens a CAD-type input file and builds the document tree and display items for it. ProcessFile
 * picks a path from the document sub type. One file type goes through the CInteropMgr translator
 * in ProcessCADfile; other CAD and tessellated types go through the UIOp integration translator.
 * Packaged 3D content is extracted, version-checked and migrated, and point clouds become a
 * two-node tree. Both the UIOp and 3D content paths end in ProcessFileFromExtractedFolders, which
 * reads the extracted objects into m_RootNode. The error handlers can reset DocumentMode, replace
 * m_DataExchange and call the same process method again, with m_bAlreadyTriedBothModes bounding
 * those retries.
 */
#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using DRARINIX.LorlaLio;
using DRARINIX.MelveTor;
using DRARINIX.EnSuiteUIUtility;

using DraveTia;

using DRARINIX.DisplayComponent;


using UnifiedInterop;
using TreeNode = UnifiedInterop.ITreeNode;

#endregion


namespace DRARINIX.CADDocuments
{
    /// <summary>
    /// Subclass of the CadFileFormatBase class responsible for processing the input file, creating all its associated CAD Document objects,
    /// and creating all objects required for display and interaction.
    /// </summary>
    public class CAD3dFormat : CadFileFormatBase, IFileFormatProcessor
    {
        /// <summary>
        /// Becomes true just before DisplayUIOPErrorMessage re-runs ProcessViaUIOp in the other
        /// mode. On a second -1000 or -50 failure the handler sees it set, shows the final warning
        /// instead of retrying again, and clears it back to false.
        /// </summary>
        private bool m_bAlreadyTriedBothModes = false;
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="CAD3dFormat"/> class.
        /// </summary>
        /// <param name="file">The input file name.</param>
        public CAD3dFormat(string file)
            : base(file)
        {

        }
        #endregion Constructor

        #region Public Methods
        /// <summary>
        /// Processes the file.
        /// </summary>
        /// <returns>Flag indicating if successful [true], otherwise [false]</returns>
        public bool ProcessFile()
        {
            bool success = false;
            // With no file type, or a sub type that matches no case, nothing is processed and the
            // result stays false.
            if (FileInformation.eFileType != null)
            {
                switch (FileInformation.eCadDocSubType)
                {
                    case CADDOCSUBTYPE.CADDOCSUBTYPE_STANDARDCAD:
                    case CADDOCSUBTYPE.CADDOCSUBTYPE_THIRDPARTYCAD:
                    case CADDOCSUBTYPE.TESSELATION:
                        // PARASOLID goes straight through the interop translator. Every other
                        // format, tessellated ones included, goes through UIOp integration, and
                        // that path may prompt for NX data.
                        if (FileInformation.eFileType == "PARASOLID")
                        {
                            success = ProcessCADfile();
                        }
                        else
                        {
                            success = ProcessViaUIOp(true);
                        }
                        // Only the translated-CAD branch resets the processor on failure. Any
                        // retry made by the error handlers has already run, and returned, by this
                        // point.
                        if (!success)
                            ResetFormatProcesser();
                        break;

                    case CADDOCSUBTYPE.CADDOCSUBTYPE_3DCONTENT:
                        success = ProcessES3Dfile();
                        break;

                    case CADDOCSUBTYPE.POINTCLOUD:
                        success = ProcessCloudfile();
                        break;

                }
            }

            return success;
        }

        #endregion Public Methods

        #region Private Methods

		/// <summary>
		/// Returns true when an empty product structure is requested, whatever the entity flags
		/// say. Otherwise at least one of the seven entity flags must be set; with all seven false
		/// the callers show the Load-settings warning and stop.
		/// </summary>
		private bool CheckProcessOptions()
		{
			LoadSettings.LoadCADSettings loadSettings = LoadSettings.m_LoadSettings.loadCADSettings;
			if (loadSettings.EmptyProductStructure)
            {
				return true;
			}
			else if (!loadSettings.Solids && !loadSettings.Sheets && !loadSettings.Wireframe && !loadSettings.Points && !loadSettings.Facets
				&& !loadSettings.DatumEntities && !loadSettings.ProductManufacturingInformation)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Process the CAD file.
		/// </summary>
		/// <returns>Flag indicating if successful [true], otherwise [false]</returns>
		private bool ProcessCADfile()
        {
			// Steps run in order: option check, session setup, translator lookup, units, model
			// selection, progress, licence, optional log file, Open, then building the tree. Each
			// early return leaves m_RootNode unset.
			if(!CheckProcessOptions())
			{
				string warningMsg = "None of the entity process options is selected. To view/change the entity filters for viewing the file, please go to Configure -> Settings -> Load Tab -> Process.";
				GeneralUI.ActivateErrorMsgWnd(Application as Form, Application.GetApplicationName(), "File Open", warningMsg);
				return false;
			}
			// Only shell mode creates the session and partition here; preview opens go on without
			// this call.
			if (DocumentMode == DOCUMENTMODE.SHELLMODE)
				CreatePSSessionAndPartition();

			// Get translation dll corresponding to the input file type.
			// Do not show if the input file type is size type.
			string translateToPSDll = null;
			if (FileInformation.eFileType != null)
			{
				translateToPSDll = CADDocumentBase.GetTranslateToPSDll(FileInformation.eFileType);
			}

			// No translator dll for the file type ends the open with false and no message.
			if (translateToPSDll == null)
				return false;

			//call interop manager
			CInteropMgr iopMgr = GetInteropMgrObject();

			// Set the file lengths unit so that translation will understand the input file units.
			SetUnitsForTranslation(iopMgr, translateToPSDll);

			if (DocumentMode == DOCUMENTMODE.PREVIEW)
			{
				// QV mode no need of quick model number. Set sending quick model number information to interop.
				iopMgr.SetQuickViewAndModelNumberInfo(true, -1);

                // A document already marked CAD2D, or HIERARCHY (the default view), keeps that type.
                // Only 3D documents are moved to TESSELATION (here) or CAD3D (below).
                if (FileInformation.eDocType != DOCUMENTTYPE.CAD2D && FileInformation.eDocType != DOCUMENTTYPE.HIERARCHY)
				    FileInformation.eDocType = DOCUMENTTYPE.TESSELATION;
			}
			else
			{
                // A normal (non-preview) open keeps a 2D document as 2D and marks every other type
                // CAD3D.
                if (FileInformation.eDocType != DOCUMENTTYPE.CAD2D)
                    FileInformation.eDocType = DOCUMENTTYPE.CAD3D;

				// -1 means no model has been chosen yet. A retry from DisplayErrorMessage keeps an
				// earlier choice, so the configuration dialog is not shown twice.
				if (modelNumber == -1)
					GetModelNumber(iopMgr, translateToPSDll);

                // GetModelNumber stores -2 when the user cancels the configuration dialog, which
                // aborts the open.
                if (modelNumber == -2)
                    return false;

				iopMgr.SetQuickViewAndModelNumberInfo(false, modelNumber);
			}
            // For a 2D document the quick-view flag is set with model -1 even after the
            // normal-mode call above, so this later call is the one that counts.
            if (FileInformation.eDocType == DOCUMENTTYPE.CAD2D)
            {
                iopMgr.SetQuickViewAndModelNumberInfo(true, -1);
            }
			// Create progress object.
			progress = new DRARINIXProgress();
			progress.Owner = Owner;
			progress.Show();

			// initialize license. for invocation of
			// translation dll before showing login window,
			// we need initialize attributes for application type,
			// version, feature and subfeature. then for offline
			// mode, we use this attributes for licensing, for
			// online mode these information also required for
			// showing prompt in login window regarding invocation
			// type and signing into cidlm server. CIDLM server will
			// then return the need feature and subfeature to which
			// user has access to.
			if (!SetTranslatorLicense(iopMgr, progress))
				return false;

			// translation
			CLogFile esLogFile = null;
			bool isLogFileCreated = false;
			bool isTransSuccess = true;
			// A log file is written only for a shell-mode open started from the command line with
			// a translation output file name set.
			if (DocumentMode == DOCUMENTMODE.SHELLMODE)
			{
				if (Application.AppInvokationMethod == APPLICATIONINVOCATION.COMMANDLINE)
				{
					// check whether log file needs to create or not.
					// log file needs to create when only command line
					// option 't' has been chosen.
					if (!String.IsNullOrEmpty(GeneralUtility.cmdLnTransOpFileName))
					{
						isLogFileCreated = true;
						esLogFile = iopMgr.GetLogFileObject();
						// once file has been read successfully need to state that the
						// translation succeeded even of the file has 'error' state.
						if (!iopMgr.InitLogFile(GeneralUtility.cmdLnTransOpFileName))
						{
							// A failed InitLogFile does not stop the open; the false flag is
							// carried into the later log and error calls instead.
							isTransSuccess = false;
						}

						// set logFileDetails before file loading.
						esLogFile.SetIODetails(1, InputFile, null);
					}
				}
			}

            m_DataExchange.xmlmanager.LoadBasicXmls();

            try
            {
                IFileItemNode fileItemNode = null;
                // Open fills fileItemNode by reference and returns 0 on success. Any other code
                // goes to DisplayErrorMessage, whose result, including a retried open, becomes
                // this method's result.
                int translationReturn = iopMgr.Open(InputFile, modelNumber, translateToPSDll, progress, m_DataExchange, ref fileItemNode);
                if (fileItemNode != null)
                    m_RootNode = fileItemNode as FileItemNode;

                if (translationReturn != 0)
                    return DisplayErrorMessage(translationReturn, esLogFile, isTransSuccess);

                if (isLogFileCreated)
                    SetLogFileDetails(isTransSuccess, true);

                // Runs only after a successful Open: properties are built from the data object
                // map, then display items, then the startup object is recorded as the root's
                // object folder and object name.
                CADDocumentBase.CreateFileObjectProperties(m_DataExchange, m_DataExchange.GetDataObjectMap());

                m_RootNode.CreateDisplayItem();

                MelveTor.FileItemObject fileItemObject = m_RootNode.OriginalDataObject as MelveTor.FileItemObject;
                m_DataExchange.SetStartupObjectData(m_RootNode.GetEsDataObject().GetObjectFolderName(), fileItemObject.OBJECTNAME);

                // update doc mode type.
                if (DocumentMode == DOCUMENTMODE.SHELLMODE)
                {
                    SetDocModeAndType();
                }
            }
            catch
            {
                // Any exception during Open or tree building closes the progress window and shows
                // a generic warning. The log file, if one was created, is still finished.
                progress.ProcessCompleted();
                GeneralUI.ActivateWarningMsgWnd(Owner, Application.GetApplicationName(), "Open file", "Error opening '" + InputFile + "' file.");
                if (isLogFileCreated)
                    SetLogFileDetails(isTransSuccess, true);
                return false;
            }

            progress.CustomizeStatusMessage("Creating document", 0, 0);
            // The local reference is dropped here; later calls fetch the manager again through
            // GetInteropMgrObject.
            iopMgr = null;
 
            return true;
        }

        /// <summary>
        /// A 2D document is left alone. With no solid body but at least one sheet, wireframe or
        /// facetted body, the document becomes TESSELATION in PREVIEW mode. A tree with none of
        /// those four body types keeps its type and mode.
        /// </summary>
        private void SetDocModeAndType()
        {
            if (FileInformation.eDocType == DOCUMENTTYPE.CAD2D)
                return;

            if (!m_RootNode.IsAnyNodeOfTypeAvailable(NODETYPE.COMP_SOLID_BODY, true))
            {
                List<NODETYPE> nodeTypeList = new List<NODETYPE>(3);
                nodeTypeList.Add(NODETYPE.COMP_SHEET_BODY);
                nodeTypeList.Add(NODETYPE.COMP_WIREFRAME_BODY);
                nodeTypeList.Add(NODETYPE.COMP_FACETTED_BODY);

                if (m_RootNode.IsAnyNodeOfTypeAvailable(nodeTypeList, true))
                {
                    FileInformation.eDocType = DOCUMENTTYPE.TESSELATION;
                    DocumentMode = DOCUMENTMODE.PREVIEW;
                }
                nodeTypeList.Clear();
            }
        }

        /// <summary>
        /// Unpacks a 3D content package into the document folder, rejects unsupported format
        /// versions, migrates older ones and then reads the extracted folders.
        /// </summary>
        private bool ProcessES3Dfile()
        {
            progress = new DRARINIXProgress();
            progress.Owner = Owner;
            progress.Show();

            progress.CustomizeStatusMessage("Preparing for display", 0, 0);

            try
            {
                // Read the file and doctype.
                string doctypeString = null;
                string projectFolderPath = m_DataExchange.xmlmanager.GetDocumentFolderPath();

                // The package is extracted into the folder that later reads and migration use.
                DocFileManager.DissectProject(InputFile, projectFolderPath, ref doctypeString);

                //load basic .xml files for 3DContent component
                m_DataExchange.xmlmanager.LoadBasicXmls();

                string strErrMsg = null;
                // A non-zero result means the package's major format version is missing or newer
                // than supported; strErrMsg then holds the reason.
                int retVal = CheckES3DVersionCompatibility(ref strErrMsg);
                if (retVal != 0)
                {
                    progress.ProcessCompleted();
                    GeneralUI.ActivateWarningMsgWnd(Owner, Application.GetApplicationName(), "Open file", strErrMsg);

                    //delete ES3D extracted folder before processing
                    try
                    {
                        // A failure to delete the extracted folder is ignored, so the warning and
                        // the false result still go through.
                        if (System.IO.Directory.Exists(projectFolderPath))
                        {
                            System.IO.Directory.Delete(projectFolderPath, true);
                        }
                    }
                    catch (Exception)
                    {
                    }
                    return false;
                }
            }
            catch
            {
                progress.ProcessCompleted();
                GeneralUI.ActivateWarningMsgWnd(Owner, Application.GetApplicationName(), "Open file", "Error opening '" + InputFile + "' file.");
                return false;
            }

            // Update the files
            if (Convert.ToInt32(m_DataExchange.xmlmanager.GetES3DMajorFormatVersion()) < GeneralUtility.m_MajorFormatVersion)
            {
                // The major version string is non-empty here, because the compatibility check
                // returns 0 only in that case. For example, if the supported major version were 5,
                // a file at 4 is migrated and a file at 5 is not.
                ES3dFormatVersion5.MigrateOldES3dToThisFormat(m_DataExchange.xmlmanager);
            }

            //process Extracted ES3D
            return ProcessFileFromExtractedFolders();
        }

        /// <summary>
        /// Expects progress to exist already, since its catch calls ProcessCompleted. Both callers
        /// in this class create it first. Reads every extracted object and builds the root from the
        /// startup object, using a drawing root for 2D documents.
        /// </summary>
        public bool ProcessFileFromExtractedFolders()
        {
            // Only CAD3D documents get a session and partition here; 2D and tessellated documents
            // are read without one.
            if (FileInformation.eDocType == DOCUMENTTYPE.CAD3D)
                CreatePSSessionAndPartition();

            try
            {
                // Read all the objects.
                m_DataExchange.ReadAllObjects();
            }
            catch
            {
                progress.ProcessCompleted();
                GeneralUI.ActivateWarningMsgWnd(Owner, Application.GetApplicationName(), "Open file", "Error opening '" + InputFile + "' file.");
                return false;
            }

            FileItemNode folderRootNode = null;
            CInteropMgr iopMgr = GetInteropMgrObject();
            // A 2D document is rooted at a drawing node, which is still stored in m_RootNode as a
            // FileItemNode below.
            if (FileInformation.eDocType == DOCUMENTTYPE.CAD2D)
            {
                DrawingItemNode drawingRootNode = null;
                m_DataExchange.ProcessStartUpObjectForDrawingDocument(ref drawingRootNode, iopMgr, progress);
                drawingRootNode.CreateDisplayItem();

                folderRootNode = drawingRootNode;
            }
            else
            {
                m_DataExchange.ProcessStartUpObject(ref folderRootNode, iopMgr, progress);
                folderRootNode.CreateDisplayItem();

                // Its acceptable behaviour to remove files ending with .x_b
                if (Application.GetApplicationLicensing() == GeneralSettings.LicenseType.LOCAL)
                {
                    string extractedFolder = m_DataExchange.xmlmanager.GetDocumentFolderPath();
                    string[] fileArray = System.IO.Directory.GetFiles(extractedFolder, "*.x_b", System.IO.SearchOption.AllDirectories);
                    foreach (string filePath in fileArray)
                    {
                        System.IO.File.Delete(filePath);
                    }
                }
            }
            // m_RootNode is replaced only when a root node was produced. SetDocModeAndType then
            // checks its body types.
            if (folderRootNode != null)
            {
                m_RootNode = folderRootNode as FileItemNode;
                SetDocModeAndType();
            }

            // File object properties are created whether or not a root node was produced.
            CADDocumentBase.CreateFileObjectProperties(m_DataExchange, m_DataExchange.GetDataObjectMap());
            return true;
        }

        /// <summary>
        /// Builds a file node with one point cloud child, reads the points and counts them. The
        /// conversion factor is the number of millimetres in the user's default unit: 1000 for
        /// metres, 10 for centimetres, 25.4 for inches and 1 for millimetres.
        /// </summary>
        private bool ProcessCloudfile()
        {
            double cloudUnitConversion = 1000.0;
            CCEUNITS storedUnit = CCEUNITS.ES_FILE_UNIT_MILLIMETER;

            int defultUnitIdx = CADSettings.m_CADSettings.units.defaultUnitIdx;
            switch (defultUnitIdx)
            {
                case (int)DefaultUnit.METER:
                    cloudUnitConversion = 1000.0;
                    storedUnit = CCEUNITS.Meters;
                    break;
                case (int)DefaultUnit.CENTIMETER:
                    cloudUnitConversion = 10.0;
                    storedUnit = CCEUNITS.ES_FILE_UNIT_CENTIMETER;
                    break;
                case (int)DefaultUnit.INCH:
                    // 25.4 is the number of millimetres in an inch. The factor is passed to
                    // ReadPointCloudFile as it is.
                    cloudUnitConversion = 25.4;
                    storedUnit = CCEUNITS.INCHES;
                    break;
                case (int)DefaultUnit.MILLIMETER:
                    cloudUnitConversion = 1.0;
                    storedUnit = CCEUNITS.ES_FILE_UNIT_MILLIMETER;
                    break;
            }

            progress = new DRARINIXProgress();
            progress.Owner = Owner;
            progress.Show();

            progress.CustomizeStatusMessage("Loading File...", 0, 0);

            //load basic .xml files for Pointcloud component
            m_DataExchange.xmlmanager.LoadBasicXmls();

            bool isrevised = false;
            // The file node has no parent, so it is the top of the tree. Its name, byte size and
            // full path are stored as string properties.
            FileItemNode topNode = m_DataExchange.CreateNewNode(null, NODETYPE.FILENODE, InputFile, ref isrevised) as FileItemNode;
            topNode.SetUnit(storedUnit);


            System.IO.FileInfo fileInfo = new System.IO.FileInfo(InputFile);

            topNode.AddInternalProperty(PROPERTY.NAME, System.IO.Path.GetFileName(InputFile), UNITS.N_A_UNITS, VALUE_TYPE.VALUE_TYPE_STRING);
            topNode.AddInternalProperty(PROPERTY.SIZE, fileInfo.Length.ToString(), UNITS.N_A_UNITS, VALUE_TYPE.VALUE_TYPE_STRING);
            topNode.AddInternalProperty(PROPERTY.LOCATION, InputFile, UNITS.N_A_UNITS, VALUE_TYPE.VALUE_TYPE_STRING);
            fileInfo = null;

            string pointCloudModelName = "Pointcloud1";
            PointcloudItemNode modelNode = m_DataExchange.CreateNewNode(topNode, NODETYPE.POINTCLOUD, pointCloudModelName, ref isrevised) as PointcloudItemNode;
            modelNode.AddInternalProperty(PROPERTY.NAME, pointCloudModelName, UNITS.N_A_UNITS, VALUE_TYPE.VALUE_TYPE_STRING);


            try
            {
                topNode.Text = System.IO.Path.GetFileName(InputFile);

                // The points are read only after the node tree exists. Any exception from here on
                // shows the "Cloud file" warning and returns false.
                modelNode.ReadPointCloudFile(InputFile, cloudUnitConversion, progress);

                uint numberOfPoints = (uint)0;
                // The count is filled by reference and shown as a meta property, for example
                // "Total number of points" = "120000".
                modelNode.GetPointCloudCount(ref numberOfPoints);
                modelNode.AddMetaProperty("Total number of points", numberOfPoints.ToString(), UNITS.N_A_UNITS, VALUE_TYPE.VALUE_TYPE_STRING);

                // Create Tree control.
                if (topNode != null)
                {
                    m_RootNode = topNode;
                    MelveTor.FileItemObject fileItemObject = m_RootNode.OriginalDataObject as MelveTor.FileItemObject;

                    topNode.CreateDisplayItem();

                    // Same ending as ProcessNewEs3DFile: the display item is built, then the
                    // startup object is recorded as the file node's folder and object name.
                    m_DataExchange.SetStartupObjectData(topNode.GetEsDataObject().GetObjectFolderName(),
                        fileItemObject.OBJECTNAME);
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                progress.ProcessCompleted();
                GeneralUI.ActivateWarningMsgWnd(Owner, Application.GetApplicationName(), "Cloud file", "Error opening '" + InputFile + "' file.");
                return false;
            }
            return true;
        }


        /// <summary>
        /// To check what data needs to be loaded by user prompt
        /// </summary>
        private bool SetProcessdataForNXFile(ref bool Process2Ddata)
        {
            // Maps the load setting to a document type. 1 means 2D with no prompt, 2 means ask the
            // user, and 0 or any other value means 3D. Only the 2D outcome sets Process2Ddata.
            int NXProcessdatafor = LoadSettings.m_LoadSettings.loadCADSettings.NXFileDataLoad;
            switch (NXProcessdatafor)
            {
                case 1:
                    FileInformation.eDocType = DOCUMENTTYPE.CAD2D;
                    Process2Ddata = true;
                    break;
                case 2:
                    string msgString = "To load model data click 3D data button. <br><br> To load drafting data click 2D data button. </br></br><br><br></br></br><br><br> To change load settings, click  <a href=\"\">here </a></br></br>";
                    List<CustomButton> buttons = new List<CustomButton>();
                    buttons.Add(new CustomButton("3D data", DialogResult.Yes));
                    buttons.Add(new CustomButton("2D data", DialogResult.No));
                    buttons.Add(new CustomButton("Cancel", DialogResult.Cancel));
                    DialogResult dialogResult = GeneralUI.CustomizedMsgWnd(Owner, "File open", "NX data load option", msgString, buttons);
                    // Yes chooses 3D and No chooses 2D. Any other result, including Cancel,
                    // returns false, and ProcessViaUIOp then aborts.
                    if (dialogResult == DialogResult.Yes)
                    {
                        FileInformation.eDocType = DOCUMENTTYPE.CAD3D;
                    }
                    else if (dialogResult == DialogResult.No)
                    {
                        FileInformation.eDocType = DOCUMENTTYPE.CAD2D;
                        Process2Ddata = true;
                    }
                    else //Cancel Button
                    {
                        return false;
                    }
                    break;
                case 0:
                default:
                    FileInformation.eDocType = DOCUMENTTYPE.CAD3D;
                    break;
            }
            return true;
        }

        /// <summary>
        /// Opens the application's settings UI on its "Load" page; it does nothing when no
        /// application is set.
        /// </summary>
        private void ErrWnd_linkLableclicked()
        {
            string[] menuItemNamePath = { "Load" };
            string[] menuitemNameToHighlight = { "Load" };
            if (Application != null)
                Application.ShowCustomSettingsUI("Load", menuItemNamePath, false, "Load");
        }

        /// <summary>
        /// Firsttimeload is true only on the first call from ProcessFile. Retries from
        /// DisplayUIOPErrorMessage pass false, so the 2D/3D prompt is not shown again and a doc
        /// type set by the retry survives.
        /// </summary>
        private bool ProcessViaUIOp(bool Firsttimeload = false)
        {
			if (!CheckProcessOptions())
			{
				string warningMsg = "None of the entity process options is selected. To view/change the entity filters for viewing the file, please go to Configure -> Settings -> Load Tab -> Process.";
				GeneralUI.ActivateErrorMsgWnd(Application as Form, Application.GetApplicationName(), "File Open", warningMsg);
				return false;
			}
			bool bProcess2DData = false;
            // The 2D/3D choice is offered only for the first load of this file type when the
            // document type utility reports a part.
            if (Firsttimeload &&
                FileInformation.eFileType == "UNIGRAPHICS" &&
                CCECADDocumentUtilities.GetDocumentType(InputFile) == DOCUMENT_TYPE.PART)
            {
                if (!SetProcessdataForNXFile(ref bProcess2DData))
                {
                    return false;
                }
            }

            bool forceCreate2DGeometry = false;
            // Preview mode always forces 2D geometry creation and moves 3D documents to
            // TESSELATION; normal mode moves them to CAD3D.
            if (DocumentMode == DOCUMENTMODE.PREVIEW)
            {
                if (FileInformation.eDocType != DOCUMENTTYPE.CAD2D && FileInformation.eDocType != DOCUMENTTYPE.HIERARCHY)
                    FileInformation.eDocType = DOCUMENTTYPE.TESSELATION;
                forceCreate2DGeometry = true;
            }
            else
            {
                if (FileInformation.eDocType != DOCUMENTTYPE.CAD2D)  
                    FileInformation.eDocType = DOCUMENTTYPE.CAD3D;
            }

            // A 2D document always sets both 2D flags, whichever way it became 2D.
            if (FileInformation.eDocType == DOCUMENTTYPE.CAD2D)
            {
                forceCreate2DGeometry = bProcess2DData = true;
            }

            // Create progress object.
            progress = new DRARINIXProgress();
            progress.Owner = Owner;
            int iRet = 0;
            try
            {
                // The model is picked only in shell mode and only if none was chosen yet; -2 from
                // the configuration dialog means the user cancelled.
                if (DocumentMode == DOCUMENTMODE.SHELLMODE && modelNumber == -1)
                {
                    GetConfigInfoViaUIOp(InputFile, out modelNumber, out modelName);
                }
                if (modelNumber == -2)
                    return false;
                bool evalmode = true;
                // Evaluation mode is switched off only for LOCAL licensing.
                if (Application.GetApplicationLicensing() == GeneralSettings.LicenseType.LOCAL)
                    evalmode = false;
                string GliteFilesPath = m_DataExchange.xmlmanager.GetDocumentFolderPath();
                // The translator writes its output into the document folder, which
                // ProcessFileFromExtractedFolders reads next. TranslationStatus below 0 means
                // failure.
                UIOpAccess.AccessUIOpIntegrationTranslation integrationTranslation = new UIOpAccess.AccessUIOpIntegrationTranslation(InputFile, GliteFilesPath, progress, forceCreate2DGeometry, modelNumber, evalmode, bProcess2DData);
                integrationTranslation.Invoke();
                iRet = integrationTranslation.TranslationStatus;

            }
            catch (Exception e)
            {
				progress.ProcessCompleted();
				MessageBox.Show(e.Message);
				return false;
			}
            finally
            {

            }
            // Negative statuses go to DisplayUIOPErrorMessage, which may switch mode and call this
            // method again. Zero or positive statuses continue.
            if (iRet < 0)
            {
                bool IsLogFileCreated = true;
                return DisplayUIOPErrorMessage(iRet, IsLogFileCreated);
            }
            // Basic XMLs are loaded after translation and before the extracted folders are read.
            m_DataExchange.xmlmanager.LoadBasicXmls();

            return ProcessFileFromExtractedFolders();
        }

        /// <summary>
        /// A new, empty 3D document: one file node named after the file, with nothing below it yet.
        /// </summary>
        public override void ProcessNewEs3DFile(ref IDocument document)
        {
            // The node is created with no parent, so it becomes the tree's top and ends up in
            // m_RootNode.
            m_DataExchange.xmlmanager.LoadBasicXmls();

            bool isrevised = false;
            FileItemNode topNode = m_DataExchange.CreateNewNode(null, NODETYPE.FILENODE, InputFile, ref isrevised) as FileItemNode;
            topNode.AddInternalProperty(PROPERTY.NAME, System.IO.Path.GetFileName(InputFile), UNITS.N_A_UNITS, VALUE_TYPE.VALUE_TYPE_STRING);
            topNode.Text = System.IO.Path.GetFileName(InputFile);
            topNode.CreateDisplayItem();

            MelveTor.FileItemObject fileItemObject = topNode.OriginalDataObject as MelveTor.FileItemObject;
            m_DataExchange.SetStartupObjectData(topNode.GetEsDataObject().GetObjectFolderName(), fileItemObject.OBJECTNAME);
            m_RootNode = topNode;
        }

        /// <summary>
        /// Gets the preview image path.
        /// </summary>
        /// <param name="InputFilePath">Input file</param>
        /// <returns>Preview Image path</returns>
        public string GetPreviewImgPath(string InputFilePath)
        {
            // Returns string.Empty whenever the translator throws, so callers see an empty path
            // instead of an exception.
            string outFolderPath = string.Empty;
            try
            {
                outFolderPath = UIOpAccess.AccessUIOpIntegrationTranslation.GetFilePreviewImgPath(InputFilePath);
                return outFolderPath;
            }
            catch (Exception)
            {
                return outFolderPath;
            }
        }

        #endregion Private Methods

        #region IFileFormatProcessor interface methods.

		/// <summary>
		/// Gets the format type.
		/// </summary>
		/// <returns>The format type of this processor.</returns>
		public FORMATTYPE GetFormatType()
        {
            return FORMATTYPE.CAD3D;
        }

        public short GetDocumentType()
        {
            // Always reports CAD3D, whatever FileInformation.eDocType was set to during
            // processing.
            return DOCUMENTTYPE.CAD3D;
        }
        #endregion IFileFormatProcessor interface methods.

        #region Private Methods

        /// <summary>
        /// To check whether Document and Model is already opened or not
        /// </summary>
        /// <returns>True/False; True - if document and model is already opened; False - not opened</returns>
        private bool IsDocumentAndModelAlreadyOpened()
        {
            // IsDocumentOpened fills the list with the documents already open for this file. The
            // first CAD document with the same model number is activated and true is returned.
            ArrayList al = new ArrayList();
            if (Application.IsDocumentOpened(InputFile, al))
            {
                for (int i = 0; i < al.Count; ++i)
                {
                    ICADDocument document = al[i] as ICADDocument;
                    if (document != null)
                    {
                        if (this.modelNumber == document.ModelNumber)
                        {
                            Application.SetActiveDocument(document as IDocument);
                            al.Clear();
                            al = null;
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Sets modelNumber to -1 when no choice is needed, to the picked index on OK, and to -2 on
        /// Cancel. The dialog appears only when the translator reports more than one model name.
        /// </summary>
        public void GetConfigInfoViaUIOp(string inputFile, out int modelNumber, out string modelName)
        {
            modelNumber = -1;
            modelName = string.Empty;
            if (FileInformation.eFileType != null)
            {
                int iextIndx = inputFile.LastIndexOf(".");
                // The path needs a dot after its first character and at least one character after
                // the last dot. For example, "a.prt" has its dot at 1 and "prt" after it, so it
                // passes; ".prt" and "a." do not.
                if ((iextIndx > 0) && ((inputFile.Remove(0, iextIndx + 1)).Length > 0))
                {
                    // If the number of models is more than one show config dialog
                    string[] modelNameList = null;
                    int numberOfModels = 0;
                    int selectedModelNumber = -1;
                    int typeID = 0;

                    // Get model names, total number of models and type of the instance to show on config dialog
                    int ret = UIOpAccess.AccessUIOpIntegrationTranslation.GetConfigurationDetails(inputFile, ref numberOfModels, ref modelNameList, ref selectedModelNumber, ref typeID);
                    // A translator error, zero models or no name list keeps the -1 default.
                    if (ret != 0 || numberOfModels == 0 || modelNameList == null)
                    {
                        return;
                    }
                    if (modelNameList.Length > 1)
                    {
                        bool configModelStringEnabled = true;
                        // For typeID 5 with no preselection, the first entry is preselected and
                        // SetActiveItem receives false. For typeID 2 or 4 no dialog is shown and
                        // -1 is kept.
                        if (typeID == 5 && selectedModelNumber == -1)
                        {
                            selectedModelNumber = 0;
                            configModelStringEnabled = false;
                        }
                        else if (typeID == 2 || typeID == 4)
                        {
                            selectedModelNumber = -1;
                            return;
                        }
                        string messageBoxTitle = "File Configuration";

                        // Create DRARINIXModelListWindow instance
                        DRARINIXModelListWindow modelCfgWnd = new DRARINIXModelListWindow();
                        modelCfgWnd.SetDefaultConfiguration(inputFile);
                        modelCfgWnd.LISTVIEWCONFIGDETAIL = typeID;

                        messageBoxTitle = System.IO.Path.GetFileNameWithoutExtension(inputFile);

                        modelCfgWnd.SetListViewModelItems(modelNameList);
                        if (selectedModelNumber != -1)
                            modelCfgWnd.SetActiveItem(selectedModelNumber, configModelStringEnabled);
                        modelCfgWnd.Display(Owner, messageBoxTitle, DRARINIXMessageWindow.DynaWindowButtons.OKCANCEL, DRARINIXMessageWindow.DynaWindowIcon.NoIcon);
                        /* Display config dialog and get the user selected model number */
                        if (modelCfgWnd.DialogResult == DialogResult.OK)
                        {
                            // The chosen index also selects modelName from the same list, so it
                            // must lie within modelNameList.
                            modelNumber = modelCfgWnd.GetModelNumber;
                            modelName = modelNameList[modelNumber];
                        }
                        else if (modelCfgWnd.DialogResult == DialogResult.Cancel)
                        {
                            // -2 is the cancel marker checked by ProcessViaUIOp and
                            // ProcessCADfile.
                            modelNumber = -2;
                        }

                        modelCfgWnd.Dispose();
                        modelCfgWnd = null;
                    }
                }
            }
        }


        /// <summary>
        /// Get the model number depending if the file is an assembly or not.
        /// </summary>
        /// <exception cref="ApplicationException"></exception>
        private void GetModelNumber(CInteropMgr iopMgr, string transDll)
        {
            // Writes the picked index into the inherited modelNumber and modelName. On Cancel it
            // frees the translator's configuration details and stores -2, which makes
            // ProcessCADfile return false.
            if (FileInformation.eFileType != null)
            {
                int iextIndx = InputFile.LastIndexOf(".");
                if ((iextIndx > 0) && ((InputFile.Remove(0, iextIndx + 1)).Length > 0))
                {
                    // If the number of models is more than one show config dialog
                    string[] modelNameList = null;
                    int numberOfModels = 0;

                    // Get model names, total number of models and type of the instance to show on config dialog
                    int ret = iopMgr.GetConfigurationDetails(InputFile, transDll, ref numberOfModels,
                                                    ref modelNameList);
                    int selectedModelNumber = numberOfModels;
                    if (ret == 0 && modelNameList.Length > 1)
                    {
                        string messageBoxTitle = "File Configuration";

                        // Create DRARINIXModelListWindow instance
                        DRARINIXModelListWindow modelCfgWnd = new DRARINIXModelListWindow();
                        modelCfgWnd.SetDefaultConfiguration(InputFile);
                        modelCfgWnd.LISTVIEWCONFIGDETAIL = selectedModelNumber;

                        messageBoxTitle = System.IO.Path.GetFileNameWithoutExtension(InputFile);

                        modelCfgWnd.SetListViewModelItems(modelNameList);
                        modelCfgWnd.Display(Owner, messageBoxTitle, DRARINIXMessageWindow.DynaWindowButtons.OKCANCEL, DRARINIXMessageWindow.DynaWindowIcon.NoIcon);
                        /* Display config dialog and get the user selected model number */
                        if (modelCfgWnd.DialogResult == DialogResult.OK)
                        {
                            modelNumber = modelCfgWnd.GetModelNumber;
                            modelName = modelNameList[modelNumber];
                        }
                        else if (modelCfgWnd.DialogResult == DialogResult.Cancel)
                        {
                            iopMgr.FreeConfigurationDetails(transDll);
                            modelNumber = -2;
                        }

                        modelCfgWnd.Dispose();
                        modelCfgWnd = null;
                    }
                }
            }
        }

        /// <summary>
        /// If the underlying translator supports setting units, call
        ///    CInteropMgr::SetFileUnit(int Units) with Units as the units indicated to be the default by the user
        /// </summary>
        /// <exception cref="ApplicationException"></exception>
        private void SetUnitsForTranslation(CInteropMgr iopMgr, string transDll)
        {
            // Set the file lengths unit so that translation will understand the input file units.
            if (iopMgr.IsFileUnitRequired(transDll) == Es_UnitImpl.Es_UnitImpl__SET)
            {
                // Applies only when the translator reports that it takes a file unit. The default
                // unit index maps to metre, inch or centimetre, and anything else falls back to
                // millimetre.
                Es_FileUnit esFileLengthUnits = Es_FileUnit.Es_FileUnit_MILLIMETER;
                switch ((CCEUNITS)CADSettings.m_CADSettings.units.defaultUnitIdx)
                {
                    case CCEUNITS.Meters:
                        esFileLengthUnits = Es_FileUnit.Es_FileUnit_METER;
                        break;
                    case CCEUNITS.INCHES:
                        esFileLengthUnits = Es_FileUnit.Es_FileUnit_INCH;
                        break;
                    case CCEUNITS.ES_FILE_UNIT_CENTIMETER:
                        esFileLengthUnits = Es_FileUnit.Es_FileUnit_CENTIMETER;
                        break;
                    case CCEUNITS.ES_FILE_UNIT_MILLIMETER: // Fall Through
                    default:
                        esFileLengthUnits = Es_FileUnit.Es_FileUnit_MILLIMETER;
                        break;
                }
                iopMgr.SetFileUnit(esFileLengthUnits);
            }
        }

        /// <summary>
        /// Login for online mode (cidlm server) and show internet login error when internet connection is not there.
        /// For offline mode attributes are set.
        /// </summary>
        /// <returns>True/False; </returns>
        private bool SetTranslatorLicense(CInteropMgr iopMgr, DRARINIXProgress progress)
        {
            // for general online license need to check work offline state
            // as the default license type is online and for background
            // license type it is not applied.
            if (Application.GetApplicationLicensing() == GeneralSettings.LicenseType.FLOAT ||
                Application.GetApplicationLicensing() == GeneralSettings.LicenseType.CORPORATE_LEVEL)
            {
                // Working offline under FLOAT or CORPORATE_LEVEL licensing skips attribute setup
                // and lets translation go on.
                if (Application.GetWorkOfflineStatus())
                {
                    return true;
                }
            }
            // When the key strings are obtained, the first two are passed to the interop manager
            // as the translator attributes.
            string[] attribs = new string[2];
            if (Application.GetKeyStrings(ref attribs))
            {
                iopMgr.SetAttributes(attribs[0], attribs[1]);
                return true;
            }

            // license verification failed!!
            // show resaon and prompt for login here.
            // for general license, DE has option to allow shell to work in offline mode only if
            // the user has no license for online mode.
            // but BROKERED and BACKGROUND modes has no concept of workoffline state
            // so no need for checking WorkOffline condition for online mode.
            if (Application.GetApplicationLicensing() == GeneralSettings.LicenseType.FLOAT || Application.GetApplicationLicensing() == GeneralSettings.LicenseType.CORPORATE_LEVEL)
            {
                progress.ProcessCompleted();
                GeneralUI.ActivateWarningMsgWnd(Owner, Application.GetApplicationName(), "Open file", "Please login to view the files");
                return false;
            }
            // For licence types other than FLOAT and CORPORATE_LEVEL, missing key strings do not
            // block the open.
            return true;
        }

        /// <summary>
        /// Sets the log file details.
        /// </summary>
        /// <param name="IsLogFileCreated">if set to <c>true</c> [is log file created].</param>
        /// <param name="isTransSuccess">The is trans success.</param>
        private void SetLogFileDetails(bool IsLogFileCreated, bool isTransSuccess)
        {
            // Only on success is the output file name written to the log and the log closed. The
            // command-line output name is always cleared, so a later open in the same process
            // skips log creation.
            if (isTransSuccess)
            {
                CInteropMgr iopMgr = GetInteropMgrObject();
                //set file open flag as success
                iopMgr.GetLogFileObject().SetIODetails(2, GeneralUtility.cmdLnTransOpFileName, null);
                if (IsLogFileCreated)
                    iopMgr.UnintLogFile();
            }
            GeneralUtility.cmdLnTransOpFileName = null;
        }

        /// <summary>
        /// Displays the error message.
        /// </summary>
        /// <param name="res">The res.</param>
        /// <param name="esLogFile">The es log file.</param>
        /// <param name="IsLogFileCreated">if set to <c>true</c> [is log file created].</param>
        /// <returns></returns>
        private bool DisplayErrorMessage(int res, CLogFile esLogFile, bool IsLogFileCreated)
        {
            string exeAppName = Application.GetApplicationName();
            string msgString = null;

            // In the 3D shell application category, every third-party CAD failure gets the same
            // generic message and no retry, whatever the code.
            if (FileInformation.eCadDocSubType == CADDOCSUBTYPE.CADDOCSUBTYPE_THIRDPARTYCAD && Application.GetApplicationCategory() == ApplicationCategory.ES_APPLICATIONTYPE_3DSHELL)
            {
				progress.ProcessCompleted();
				msgString = "Unable to open " + InputFile;
                GeneralUI.ActivateWarningMsgWnd(Owner, exeAppName, "Open file", msgString);
                return false;
            }
			switch (res)
            {
                // -200 retries the whole open in PREVIEW mode with a fresh data exchange over the
                // same file and a reset partition. In preview, ProcessCADfile asks for quick view
                // with model -1.
                case -200:
                    {
                        // model NOT opened in normal mode, show warning msg and open model in QV mode.
                        msgString = "Could not open the selected file in normal mode. " + exeAppName + " is opening the file in quick view mode.";

						if(GeneralSettings.CommonSettings.ShowQuickViewNotifyState)
						{
							bool isDlgChkBoxChked = false;
							GeneralUI.ActivateInfoMsgWnd(Owner, "Open File", "File Open", msgString, true, out isDlgChkBoxChked);
							// Ticking the dialog's check box turns the quick-view notice off for
							// later opens.
							GeneralSettings.CommonSettings.ShowQuickViewNotifyState = !(isDlgChkBoxChked);
						}
                        progress.ProcessCompleted();
                        progress = null;
                        DocumentMode = DOCUMENTMODE.PREVIEW;	// since there was no preview mode previously.
                        // The old data is cleared before the reference is replaced, so the retry
                        // starts from an empty exchange.
                        m_DataExchange.ClearData();
                        m_DataExchange = null;
                        m_DataExchange = new MelveTor.MelveTor(InputFile);
                        ResetPartition();
                        return ProcessCADfile();
                    }
                case -101:
                    {
                        // This is to handle NX Assembly case
                        // Could not retrieve data in QV Mode. Show warning dialog and  return false so that the loading of file in 3DShell or indexer will be aborted
                        msgString = "One or more models in the selected assembly does not have data to show in QuickView mode.";
                        GeneralUI.ActivateWarningMsgWnd(Owner, exeAppName, "Open file", msgString);
                        return false;
                    }
                // -100 fails outright when the file's filter has quick view turned off. Otherwise
                // the user may retry in SHELLMODE, which runs ProcessCADfile again with a new data
                // exchange.
                case -100:
                    {
                        // model NOT opened in normal mode, show error message indicating that no support in shell to open the model
                        // since QV mode support is not available.
                        if (!FileDialogs.GetQuickViewMode(FileDialogs.GetInputFileFilterName(InputFile)))
                        {
                            // user doesn't want to view in QV mode.
                            progress.ProcessCompleted();
                            msgString = "Could not open the selected file.";
                            GeneralUI.ActivateErrorMsgWnd(Owner, exeAppName, "Open file", msgString);
                            return false;
                        }
                        // ask user whether to open in QV mode or not
                        msgString = "Could not open the selected file in quick view mode. Do you want to open the file in normal mode?";
                        DialogResult result = GeneralUI.ActivateErrorMsgWndWithYesNo(Owner, exeAppName, "Open file", msgString);
                        if (result == DialogResult.Yes)
                        {
                            progress.ProcessCompleted();
                            progress = null;
                            DocumentMode = DOCUMENTMODE.SHELLMODE;
                            m_DataExchange.ClearData();
                            m_DataExchange = null;
                            m_DataExchange = new MelveTor.MelveTor(InputFile);
                            return ProcessCADfile();
                        }
                        else if (result == DialogResult.No || result == DialogResult.Cancel || result == DialogResult.None)
                        {
                            progress.ProcessCompleted();
                            return false;
                        }
                        break;
                    }
                // -3014 gets a version message with a help link, -3015 gets the entity-filter
                // message, and every other code gets the generic error.
                default:
                    {
                        // Set the message based on the result.
                        if (res == -3014)
                        {
                            string resHelpPath = Application.GetApplicationHelpUrlPath();
                            msgString = exeAppName + " does not support version of the selected file. To check the details of version support, please go to Help click <a href=\"" + resHelpPath + "?page=En_FileFormatsSupported.htm\">here</a>";
                        }
                        else if (res == -3015)
                        {
                            msgString = "There are no entities of selected type in the file '" + InputFile + "'. To view/change the entity filters for viewing the file, please go to Configure -> Settings -> Load Tab -> Process.";
                        }
                        else
                        {
                            msgString = "Error opening '" + InputFile + "' file.";
                        }
                        progress.ProcessCompleted();
                        GeneralUI.ActivateWarningMsgWnd(Owner, exeAppName, "Open file", msgString);
                        // Log details are finished only for command-line opens that still have an
                        // output file name.
                        if (Application.AppInvokationMethod == APPLICATIONINVOCATION.COMMANDLINE &&
                            !String.IsNullOrEmpty(GeneralUtility.cmdLnTransOpFileName))
                        {
                            SetLogFileDetails(IsLogFileCreated, false);
                        }
                        return false;
                    }
            }
            // Reached only from the -100 branch when the dialog returns a result other than Yes,
            // No, Cancel or None.
            return false;
        }

        /// <summary>
        /// Same shape as DisplayErrorMessage, but for UIOp status codes. Retries call
        /// ProcessViaUIOp without the first-load flag, and m_BAlreadyTriedBothModes stops a second
        /// round.
        /// </summary>
        private bool DisplayUIOPErrorMessage(int res, bool IsLogFileCreated)
        {
            string exeAppName = Application.GetApplicationName();
            string msgString = null;

            if (FileInformation.eCadDocSubType == CADDOCSUBTYPE.CADDOCSUBTYPE_THIRDPARTYCAD && Application.GetApplicationCategory() == ApplicationCategory.ES_APPLICATIONTYPE_3DSHELL)
            {
                progress.ProcessCompleted();
                msgString = "Unable to open " + InputFile;
                GeneralUI.ActivateWarningMsgWnd(Owner, exeAppName, "Open file", msgString);
                return false;
            }
            switch (res)
            {
                case -1000:
                    {
                        // For the two tessellated file types listed, -1000 always ends with the
                        // entity-filter warning and no retry.
                        if (FileInformation.eFileType == "CGR" ||
                                FileInformation.eFileType == "STL")
                        {
                            msgString = "There are no entities of selected type in the file '" + InputFile + "'. To view/change the entity filters for viewing the file, please go to Configure -> Settings -> Load Tab -> Process.";
                            progress.ProcessCompleted();
                            GeneralUI.ActivateWarningMsgWnd(Owner, exeAppName, "Open file", msgString);
                            return false;
                        }
                        
                        // A second failure after one retry, or any 2D document, gives up with the
                        // entity-filter warning and clears the retry flag for the next open.
                        if (m_bAlreadyTriedBothModes || FileInformation.eDocType == DOCUMENTTYPE.CAD2D)
                        {
                            // model NOT opened in normal mode, show normal:QV error message
                            progress.ProcessCompleted();
                            progress = null;
                            msgString = "There are no entities of selected type in the file '" + InputFile + "'. To view/change the entity filters for viewing the file, please go to Configure -> Settings -> Load Tab -> Process.";
                            GeneralUI.ActivateWarningMsgWnd(Owner, exeAppName, "Open file", msgString);
                            m_bAlreadyTriedBothModes = false;
                            return false;
                        }

                        // ask user whether to open in QV mode or not
                        msgString = "Could not open the selected file in quick view mode. Do you want to open the file in normal mode?";
                        DialogResult result = GeneralUI.ActivateErrorMsgWndWithYesNo(Owner, exeAppName, "Open file", msgString);
                        if (result == DialogResult.Yes)
                        {
                            progress.ProcessCompleted();
                            progress = null;
                            DocumentMode = DOCUMENTMODE.SHELLMODE;
                            m_DataExchange.ClearData();
                            m_DataExchange = null;
                            m_DataExchange = new MelveTor.MelveTor(InputFile);
                            m_bAlreadyTriedBothModes = true;
                            // The retry runs in SHELLMODE on a fresh data exchange, and the flag
                            // is set first so that a repeat -1000 ends at the check above.
                            return ProcessViaUIOp();
                        }
                        else if (result == DialogResult.No || result == DialogResult.Cancel || result == DialogResult.None)
                        {
                            progress.ProcessCompleted();
                            return false;
                        }
                        break;
                    }
                // -3000 with the load setting at 1 (2D with no prompt) retries as a 3D document in
                // SHELLMODE. With any other setting the drafting-data warning is shown.
                case -3000:
                    {
                        if (LoadSettings.m_LoadSettings.loadCADSettings.NXFileDataLoad == 1)
                        {
                            progress.ProcessCompleted();
                            progress = null;
                            DocumentMode = DOCUMENTMODE.SHELLMODE;
                            m_DataExchange.ClearData();
                            m_DataExchange = null;
                            m_DataExchange = new MelveTor.MelveTor(InputFile);
                            m_bAlreadyTriedBothModes = true;
                            FileInformation.eDocType = DOCUMENTTYPE.CAD3D;
                            return ProcessViaUIOp();
                        }
                        msgString = "Drafting data is not available in the file '" + InputFile + "'.";
                        progress.ProcessCompleted();
                        GeneralUI.ActivateWarningMsgWnd(Owner, exeAppName, "Open file", msgString);
                        return false;
                    }
                // For the five file types listed, the first -50 retries in PREVIEW mode with a
                // reset partition, and a second -50 ends with the entity-filter warning. Other
                // types end at once.
                case -50:
                    {
                        if (FileInformation.eFileType == "JT" ||
                            FileInformation.eFileType == "CATIAV6" ||
                            FileInformation.eFileType == "SOLIDWORKS" ||
                            FileInformation.eFileType == "SOLIDEDGE" ||
                            FileInformation.eFileType == "INVENTOR")
                        {
                            if (m_bAlreadyTriedBothModes || FileInformation.eDocType == DOCUMENTTYPE.CAD2D)
                            {
                                // model NOT opened in normal mode, show normal:QV error message
                                progress.ProcessCompleted();
                                progress = null;
                                msgString = "There are no entities of selected type in the file '" + InputFile + "'. To view/change the entity filters for viewing the file, please go to Configure -> Settings -> Load Tab -> Process.";
                                GeneralUI.ActivateWarningMsgWnd(Owner, exeAppName, "Open file", msgString);
                                m_bAlreadyTriedBothModes = false;
                                return false;
                            }
                            else
                            {
                                progress.ProcessCompleted();
                                progress = null;
                                DocumentMode = DOCUMENTMODE.PREVIEW;
                                m_DataExchange.ClearData();
                                m_DataExchange = null;
                                m_DataExchange = new MelveTor.MelveTor(InputFile);
                                ResetPartition();
                                m_bAlreadyTriedBothModes = true;
                                return ProcessViaUIOp();
                            }
                        }
                        else
                        {
                            msgString = "There are no entities of selected type in the file '" + InputFile + "'. To view/change the entity filters for viewing the file, please go to Configure -> Settings -> Load Tab -> Process.";
                            progress.ProcessCompleted();
                            GeneralUI.ActivateWarningMsgWnd(Owner, exeAppName, "Open file", msgString);
                            if (Application.AppInvokationMethod == APPLICATIONINVOCATION.COMMANDLINE &&
                                !String.IsNullOrEmpty(GeneralUtility.cmdLnTransOpFileName))
                            {
                                SetLogFileDetails(IsLogFileCreated, false);
                            }
                            return false;
                        }
                    }
                default:
                    // -60 gets the version message with the help link; every other unlisted code
                    // gets the generic error.
                    if (res == -60)
                    {
                        string resHelpPath = Application.GetApplicationHelpUrlPath();
                        msgString = exeAppName + " does not support version of the selected file. To check the details of version support, please go to Help click <a href=\"" + resHelpPath + "?page=En_FileFormatsSupported.htm\">here</a>";
                    }
                    else
                        msgString = "Error opening '" + InputFile + "' file.";
                    progress.ProcessCompleted();
                    GeneralUI.ActivateWarningMsgWnd(Owner, exeAppName, "Open file", msgString);
                    if (Application.AppInvokationMethod == APPLICATIONINVOCATION.COMMANDLINE &&
                        !String.IsNullOrEmpty(GeneralUtility.cmdLnTransOpFileName))
                    {
                        SetLogFileDetails(IsLogFileCreated, false);
                    }
                    return false;
            }
            return false;
        }
        /// <summary>
        /// Returns 0 when the package's major version is not above the supported one. For example,
        /// if the supported version were 5, a file at 5 gives 5 - 5 = 0 and passes, while a file at
        /// 6 gives -1 and fails. An empty version is treated as too old.
        /// </summary>
        private int CheckES3DVersionCompatibility(ref string strErrMsg)
        {
            string majorFormat = m_DataExchange.xmlmanager.GetES3DMajorFormatVersion();
            if (!String.IsNullOrEmpty(majorFormat))
            {
                int commandline = Convert.ToInt32(majorFormat);
                if ((GeneralUtility.m_MajorFormatVersion - commandline) >= 0)
                    return 0;
                else
                {
                    strErrMsg = InputFile + " is a higher version please update " + Application.GetApplicationName() + " for opening this file.";
                    return -1;
                }
            }
            else
            {
                strErrMsg = InputFile + " is a lower version file. " + Application.GetApplicationName() + " no more supports this version of files.";
                return -1;
            }
        }
        #endregion Private Methods

		/// <summary>
		/// Rewrites an extracted package from an older layout: each object folder's files move into
		/// a "dv1" variant folder, and the XMLs gain variant data.
		/// </summary>
		private class ES3dFormatVersion5
		{
			public static void MigrateOldES3dToThisFormat(XMLManager xmlManager)
			{
				// A package without an Objects folder is left as it is, and neither the startup
				// folder nor the schema version is changed.
				System.IO.DirectoryInfo objDir = new System.IO.DirectoryInfo(xmlManager.GetDocumentFolderPath() + @"\Objects");
				if (!objDir.Exists)
				{
					return;
				}
				foreach (System.IO.DirectoryInfo subDir in objDir.GetDirectories())
				{
					// Folders that already contain "dv1" are skipped, so running the migration
					// again does not move files twice.
					if (!System.IO.Directory.Exists(subDir.FullName + @"\dv1"))
					{
						bool componentXMLExist = false;
						//old buggy code for to remove componentinfo.xml
						string oldComponentInfoXMLPath = subDir.FullName + @"\ComponentInfo.xml";
						if (System.IO.File.Exists(oldComponentInfoXMLPath))
						{
							componentXMLExist = true;
							MigrateOldComponentInfoXML(oldComponentInfoXMLPath);
						}
						// When ComponentInfo.xml was present and already got the variant
						// attributes, the product XML is not given them a second time.
						MigrateOldProductInfoXML(subDir.FullName + @"\ProductInfo.xml", componentXMLExist);

						//Move files to 'dv1' folder
						System.IO.DirectoryInfo dv1Dir = subDir.CreateSubdirectory("dv1");
						// Every file except ProductInfo.xml moves into "dv1", so the product XML
						// stays at the object folder's top level.
						foreach (System.IO.FileInfo file in subDir.GetFiles())
						{
							if (file.Name != "ProductInfo.xml")
							{
								file.MoveTo(dv1Dir.FullName + @"\" + file.Name);
							}
						}
					}
				}
				string startupObjXMLFile = xmlManager.GetStartUpObjectFolder();
				// A startup folder with no "\dv" in it gets "\dv1" appended. For example,
				// "...\Objects\A" becomes "...\Objects\A\dv1", and a path already ending in "\dv1"
				// is kept.
				if (startupObjXMLFile.LastIndexOf(@"\dv") == -1)
				{
					startupObjXMLFile = startupObjXMLFile + @"\dv1";
					xmlManager.SetStartUpObjectFolder(startupObjXMLFile);
				}
				// The schema's major format version is set to 5 after the folders are moved.
				ChangeES3dVersionNumberTo5(xmlManager.GetSchemaXmlDocument());
			}
			private static void MigrateOldComponentInfoXML(string componentInfoXMLPath)
			{
				System.Xml.XmlDocument componentInfoXMLDoc = new System.Xml.XmlDocument();
				// With a null resolver, Load does not fetch external DTDs or entities the XML
				// refers to.
				componentInfoXMLDoc.XmlResolver = null;
				componentInfoXMLDoc.Load(componentInfoXMLPath);

				//append 'VariantLocation' and 'VariantName' attributes to all component nodes
				AppendVariantAttributesToComponentNodes(componentInfoXMLDoc);

				componentInfoXMLDoc.Save(componentInfoXMLPath);
			}

			private static void MigrateOldProductInfoXML(string productInfoXMLPath, bool componentXMLExist)
			{
				System.Xml.XmlDocument productInfoXMLDoc = new System.Xml.XmlDocument();
				productInfoXMLDoc.XmlResolver = null;
				productInfoXMLDoc.Load(productInfoXMLPath);
				System.Xml.XmlElement productInfoXMLDocRoot = productInfoXMLDoc.DocumentElement;

				// Variant attributes are added here only when no ComponentInfo.xml carried the
				// component nodes.
				if (!componentXMLExist)
				{
					//append 'VariantLocation' and 'VariantName' attributes to all component nodes
					AppendVariantAttributesToComponentNodes(productInfoXMLDoc);
				}

				//create esVariantList element
				System.Xml.XmlNode esVariantListNode = productInfoXMLDocRoot.SelectSingleNode("esVariantList");
				// A file that already has an esVariantList is left without a new one. Otherwise a
				// single esVariant is added with an empty Name and Folder "dv1", holding an empty
				// esMetaData/esExternalMetaNode pair.
				if (esVariantListNode == null)
				{
					//create esVariantList node
					esVariantListNode = productInfoXMLDoc.CreateNode(System.Xml.XmlNodeType.Element, "esVariantList", string.Empty);

					System.Xml.XmlNode esVariantNode = productInfoXMLDoc.CreateNode(System.Xml.XmlNodeType.Element, "esVariant", string.Empty);

					System.Xml.XmlNode esMetaDataNode = productInfoXMLDoc.CreateNode(System.Xml.XmlNodeType.Element, "esMetaData", null);

					System.Xml.XmlNode esExternalMetaNode = productInfoXMLDoc.CreateNode(System.Xml.XmlNodeType.Element, "esExternalMetaNode", null);
					esMetaDataNode.AppendChild(esExternalMetaNode);
					esVariantNode.AppendChild(esMetaDataNode);
					// append attributes
					System.Xml.XmlAttribute nameAttrib = productInfoXMLDoc.CreateAttribute("Name");
					nameAttrib.Value = string.Empty;
					System.Xml.XmlAttribute folderAttrib = productInfoXMLDoc.CreateAttribute("Folder");
					folderAttrib.Value = "dv1";
					esVariantNode.Attributes.Append(nameAttrib);
					esVariantNode.Attributes.Append(folderAttrib);

					esVariantListNode.AppendChild(esVariantNode);
					productInfoXMLDocRoot.AppendChild(esVariantListNode);
					productInfoXMLDoc.Save(productInfoXMLPath);
				}


			}

			private static void AppendVariantAttributesToComponentNodes(System.Xml.XmlDocument xmldocWithComponentNodes)
			{
				//append 'VariantLocation' and 'VariantName' attributes to all component nodes
				System.Xml.XmlNodeList componentNodes = xmldocWithComponentNodes.DocumentElement.SelectNodes("esComponentList/esComponent");
				// Only missing attributes are added: VariantLocation "dv1" and an empty
				// VariantName. Values that are already present are kept.
				foreach (System.Xml.XmlNode componentNode in componentNodes)
				{
					// append 'VariantLocation' attribute
					System.Xml.XmlAttribute variantLocationAttrib = componentNode.Attributes["VariantLocation"];
					if (variantLocationAttrib == null)
					{
						variantLocationAttrib = xmldocWithComponentNodes.CreateAttribute("VariantLocation");
						variantLocationAttrib.Value = "dv1";
						componentNode.Attributes.Append(variantLocationAttrib);
					}
					// append 'VariantName' attribute
					System.Xml.XmlAttribute variantNameAttrib = componentNode.Attributes["VariantName"];
					if (variantNameAttrib == null)
					{
						variantNameAttrib = xmldocWithComponentNodes.CreateAttribute("VariantName");
						variantNameAttrib.Value = string.Empty;
						componentNode.Attributes.Append(variantNameAttrib);
					}
				}
			}

			private static void ChangeES3dVersionNumberTo5(System.Xml.XmlDocument schemaXMLDoc)
			{
				// Expects the schema document to have a Schema/FormatVersion/Major node; only its
				// text is replaced.
				schemaXMLDoc.SelectSingleNode("Schema/FormatVersion/Major").InnerText = "5";
			}
		}
    }


}
