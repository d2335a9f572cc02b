/*
 * Handles the document manager's toolbar and ribbon commands, including feature tools, file
 * comparison, save, startup page, search, close, print and properties, along with what happens
 * when the application exits. Feature tools pass through a licence gate in licence-less mode
 * before the active format document loads the feature by assembly and type name, and the tools log
 * is refreshed on the way. Tool icons and text colour are redrawn whenever the toolbar manager
 * reports an Enabled change, using whichever image source the app profile names for the feature.
 * On exit the form can launch a separate installer process and drive it over .NET remoting,
 * keeping the started process in m_WelvoZoProcess so later running checks can see it. All methods
 * share m_pMainApp, m_toolbarsManager and the global settings objects.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Xml;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.AppStyling.Definitions;

using DRARINIX.EnSuiteUIUtility;
using DRARINIX.LorlaLio;
using Infragistics.Win.UltraWinToolbars;
using System.Collections.Generic;
using ESCADWinForms = DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.DocumentManager
{
    partial class  DocumentManagerForm : Form 
    {
        #region Private Methods


        /// <summary>
        /// Clears any feature already running on fDoc, then stops if the tool is a state button
        /// that is now unchecked. In licence-less mode a feature that needs a licence shows the
        /// commercial-product dialog and unchecks its button instead of running. Otherwise the old
        /// document area is refreshed, the recently used tools are updated, and fDoc loads the
        /// feature with no creation parameters.
        /// </summary>
        private void ProcessFeatureTool(ESCADWinForms.IFormatDocument fDoc, string featureAssemblyDll, string featureAssemblyName,
            ToolClickEventArgs e, int featID)
        {
            // ResetFeature runs before the check-state test, so unchecking a state button still
            // clears the feature that button had started.
            fDoc.ResetFeature();
            StateButtonTool sbtool;
            sbtool = e.Tool as StateButtonTool;
            if (sbtool != null)
            {
                // Only the transition to checked launches a feature; a button that has just been
                // unchecked ends here after the reset.
                if (sbtool.Checked == false)
                    return;
            }

            // The licence gate applies only to LICENSE_LESS applications; other licence types go
            // straight on to processing the feature.
            if ((m_pMainApp as ApplicationBase).GetApplicationLicensing() == GeneralSettings.LicenseType.LICENSE_LESS)
            {
                string featName = AppProfiles.GetAppProfileObj().GetFeatureName(featID);
                // When IsLicensedFeature returns true the feature is not processed at all, and the
                // user sees only the dialog.
                if (AppProfiles.GetAppProfileObj().IsLicensedFeature(featID))
                {
                    bool bEnable = true;
                    Show_Available_In_CommercialProductDlg(featName, bEnable);

                    // Unchecks the state button so the toolbar does not stay pressed for a feature
                    // that never started.
                    if (e.Tool is StateButtonTool)
                        ToolbarUtility.SetToolCheckState(this.m_toolbarsManager, e.Tool.Key, false);

                    return;
                }
            }

            object[] featureCreationParams = null;
            //currently only the compare dialog uses the featureCreationParams.
            (m_OldDocument as ESCADWinForms.DocumentBase).RefreshDocumentArea();

            // With no active tab the recent tools are left untouched, but the feature is still
            // processed below.
            if (this.ultraTabbedMdiManager1.ActiveTab != null)
            {
                var activeDoc = (this.ultraTabbedMdiManager1.ActiveTab.Form as ESCADWinForms.IDocument);

                // The recent tools list is kept only when the ribbon has a "Tools" tab, which is
                // where AddRecentlyusedToolstoToolbarManager rebuilds it for the active document's
                // type.
                if (this.m_toolbarsManager.Ribbon.Tabs.Exists("Tools"))
                {
                    // The setting is compared as text, so the log is updated only when
                    // CustomizeFavoriteTools renders as "False"; the toolbar rebuild on the next
                    // line runs either way.
                    if (GeneralSettings.CommonSettings.CustomizeFavoriteTools.ToString() == "False")
                        GeneralSettings.RecentFeaturesList.UpdateRecentlyUsedToolsLog(activeDoc.GetDocumentType(), featID);

                    AddRecentlyusedToolstoToolbarManager(activeDoc.GetDocumentType());
                }
            }

            // The feature is located by DLL file name and full type name, and the clicked tool is
            // passed along so the feature can see which command started it.
            fDoc.ProcessFeature(featureAssemblyDll, featureAssemblyName, e.Tool, featureCreationParams);
        }

        /// <summary>
        /// Shows the commercial-product notice modally with this form as owner, titled with the
        /// application name and carrying the sales contact the application supplies. Both callers
        /// in this file pass true for bIsLicensed.
        /// </summary>
        private void Show_Available_In_CommercialProductDlg(string strFeatName, bool bIsLicensed)
        {
            string strClientApplicationName = (m_pMainApp as ApplicationBase).GetApplicationName();
            string strCompanyNameSalesEmail = (m_pMainApp as ApplicationBase).GetCompanyNameSalesEmail();
            DRARINIXLabsRestrictSaveAsDialog dlg = new DRARINIXLabsRestrictSaveAsDialog(strFeatName, bIsLicensed);
            dlg.SetAppName_SalesEmail(strClientApplicationName, strCompanyNameSalesEmail);
            dlg.Text = strClientApplicationName;
            dlg.ShowDialog(this);
        }

        /// <summary>
        /// Starts a file comparison. For a CAD document of a 3D, tessellation or point cloud type,
        /// it delegates to ProcessFeatureTool, which applies the licence gate and loads the compare
        /// dialog against that document. Any other case, including a null active document, lets
        /// GeneralUtility.PrepareCompareFiles choose source and target files from the open
        /// documents. The compare dialog is then run on the source document, with the target passed
        /// in as creation parameters.
        /// </summary>
        private void CompareFiles(ESCADWinForms.IFormatDocument activeDoc, string featureAssemblyDll, string featureAssemblyName, ToolClickEventArgs e, int featID)
        {
            const string DRARINIXCompareDialogDll = "CCECADFeatures.dll";
            string DRARINIXCompareDialogName;
            // The compare dialog type depends on the toolbar base setting: "INF" selects the first
            // dialog class and any other value selects the WPF one. Both live in the same DLL.
            if (CADSettings.m_CADSettings.m_ToolbarsBase == "INF")
                DRARINIXCompareDialogName = "DRARINIX.CCECADFeatures.DRARINIXCompareDialog";
            else
                DRARINIXCompareDialogName = "DRARINIX.CCECADFeatures.WPFCompareDialog";

            //check document type to decide whether this featue will be activated.
            if (activeDoc != null && activeDoc is ESCADWinForms.ICADDocument)
            {
                // A CAD document of any other type passes over both branches and goes on to the
                // file preparation below without a licence check.
                Int16 nDocType = (activeDoc as ESCADWinForms.IDocument).GetDocumentType();
                if (nDocType == DOCUMENTTYPE.CAD3D || nDocType == DOCUMENTTYPE.TESSELATION || nDocType == DOCUMENTTYPE.POINTCLOUD)
                {
                    ProcessFeatureTool(activeDoc, DRARINIXCompareDialogDll, DRARINIXCompareDialogName, e, featID);
                    return;
                }
            }
            else if ((m_pMainApp as ApplicationBase).GetApplicationLicensing() == GeneralSettings.LicenseType.LICENSE_LESS)
            {
                string featName = AppProfiles.GetAppProfileObj().GetFeatureName(featID);
                if (AppProfiles.GetAppProfileObj().IsLicensedFeature(featID))
                {
                    bool bEnable = true;

                    Show_Available_In_CommercialProductDlg(featName, bEnable);
                    return;
                }
            }

            // PrepareCompareFiles fills the source and target file names and model numbers by
            // reference; the empty strings and -1 are only the starting values it receives.
            ArrayList alOpenedDoc = m_pMainApp.GetDocumentsList();

            string sSrcModelFileName = "",
                    sTargetModelFileName = "";
            int iSrcModelNumber = -1, iTargetModelNumber = -1;
            bool bDiffFilesAvailable = GeneralUtility.PrepareCompareFiles(alOpenedDoc,
                 featureAssemblyName,
                 featureAssemblyDll,
                 ref sSrcModelFileName,
                 ref iSrcModelNumber,
                 ref sTargetModelFileName,
                 ref iTargetModelNumber
                  );
            alOpenedDoc.Clear();

            // When PrepareCompareFiles reports that no pair of files is available, the method ends
            // without any message.
            if (bDiffFilesAvailable)
            {
                ESCADWinForms.IDocument pScrCompDoc = null;
                // The source document is reused if it is already open with the same model number,
                // and opened otherwise. If neither works, the comparison is dropped silently.
                pScrCompDoc = CollectScrCompareDoc(sSrcModelFileName, iSrcModelNumber);
                if (pScrCompDoc == null)
                {
                    return;
                }
                // The three slots are positional and reach ProcessFeature in this order: source
                // document, target file name, target model number.
                object[] featureCreationParams = new object[3];
                featureCreationParams[0] = pScrCompDoc;
                featureCreationParams[1] = sTargetModelFileName;
                featureCreationParams[2] = iTargetModelNumber;

                ESCADWinForms.IDocument fDoc = (pScrCompDoc as ESCADWinForms.IDocument);
                // This path calls ProcessFeature directly, so it skips the ResetFeature call, the
                // licence gate and the recent-tools update in ProcessFeatureTool. A source
                // document that is not an IFormatDocument gets no comparison.
                if (fDoc is ESCADWinForms.IFormatDocument)
                    (fDoc as ESCADWinForms.IFormatDocument).ProcessFeature(DRARINIXCompareDialogDll,
                        DRARINIXCompareDialogName, e.Tool, featureCreationParams);
            }
        }

        /// <summary>
        /// Opens the file as a new document through GeneralUtility.ViewFile, with the sub-component
        /// flag set to false.
        /// </summary>
        private ESCADWinForms.IDocument CreateScrCompareDoc(string l_sFileName)
        {
            bool bSubCompnet = false;
            ESCADWinForms.IDocument pDocument = GeneralUtility.ViewFile(m_pMainApp, l_sFileName, bSubCompnet);

            return pDocument as ESCADWinForms.IDocument;
        }

        /// <summary>
        /// Looks for an open document for the file. IsModelOpened then picks the one whose model
        /// number matches l_iSrcModelNumber from the documents IsDocumentOpened collected. If none
        /// matches, the file is opened again through CreateScrCompareDoc, which can still return
        /// null.
        /// </summary>
        private ESCADWinForms.IDocument CollectScrCompareDoc(string l_sFirstFile,int l_iSrcModelNumber)
        {
            ESCADWinForms.IDocument pDocument = null;
            ArrayList aDocList = new ArrayList();
            if (m_pMainApp.IsDocumentOpened(l_sFirstFile, aDocList))
            {
                GeneralUtility.IsModelOpened(l_sFirstFile,l_iSrcModelNumber, aDocList, ref pDocument);
            }

            if (pDocument == null)
                pDocument = CreateScrCompareDoc(l_sFirstFile) as ESCADWinForms.IDocument;

            return pDocument;
        }

        /// <summary>
        /// Collects the open documents whose type is 3D CAD, tessellation or point cloud, the same
        /// three types CompareFiles accepts.
        /// </summary>
        private List<ESCADWinForms.IDocument> GetCompareSupportedDocList()
        {
            ArrayList arrDocList = m_pMainApp.GetDocumentsList();
            List<ESCADWinForms.IDocument> pSupportedDocList = new List<IDocument>();
            // Every entry in the list must implement IDocument; the foreach cast throws
            // InvalidCastException for any entry that does not.
            foreach (ESCADWinForms.IDocument doc in arrDocList)
            {
                Int16 nDocType = doc.GetDocumentType();
                if (nDocType == DOCUMENTTYPE.CAD3D || nDocType == DOCUMENTTYPE.TESSELATION || nDocType == DOCUMENTTYPE.POINTCLOUD)
                {
                    pSupportedDocList.Add(doc);
                }
            }
            return pSupportedDocList;
        }

        /// <summary>
        /// Redraws a tool's small icon and text colour when its Enabled property changes. Enabled
        /// tools get black text and the normal icon. Disabled tools get gray text and a copy of the
        /// icon made by GetDisabledImage. Only tools whose Tag holds a feature ID are affected, and
        /// the icon source follows the feature's load location in the app profile.
        /// </summary>
        private void m_toolbarsManager_PropertyChanged(object sender, Infragistics.Win.PropertyChangedEventArgs e)
        {
            // FindTrigger(null) walks the nested change notifications down to the change that
            // started them, so the check below sees the Enabled property itself rather than a
            // parent notification.
            Infragistics.Shared.PropChangeInfo pci = e.ChangeInfo.FindTrigger(null);
            object objPropID = pci.PropId;

            if ((objPropID is Infragistics.Win.UltraWinToolbars.PropertyIds) && ((Infragistics.Win.UltraWinToolbars.PropertyIds)objPropID == Infragistics.Win.UltraWinToolbars.PropertyIds.Enabled))
            {
                SharedProps sharedProps = pci.Source as Infragistics.Win.UltraWinToolbars.SharedProps;
                if (sharedProps != null)
                {
                   ToolBase tool = sharedProps.RootTool;

                    // Tools not registered in the manager under their key are ignored; the Tag is
                    // read from the registered root tool.
                    if (!m_toolbarsManager.Tools.Exists(tool.Key))
                        return;

                        if (m_toolbarsManager.Tools[tool.Key].Tag != null)
                        {
                            // The Tag must hold a boxed int feature ID, because a Tag of any other
                            // type throws on this unboxing cast.
                            int iFeatureID = (int)m_toolbarsManager.Tools[tool.Key].Tag;

                            string strIcon = AppProfiles.GetAppProfileObj().GetIconOfSize(iFeatureID, AppProfiles.ICONSIZE.ICONSIZE16);
                            AppProfiles.LOADICON nIconLoadLocation = AppProfiles.GetAppProfileObj().GetIconLoadLocation(iFeatureID);
                            // Load locations not listed here leave the tool's appearance
                            // unchanged.
                            switch (nIconLoadLocation)
                            {
                                // Icons are looked up by name in the application's shared document
                                // image list. When the image is not found, the enabled branch
                                // keeps the old image and the disabled branch changes only the
                                // colour.
                                case AppProfiles.LOADICON.FROM_APP_COMMON_IMAGELIST:
                                    ImageList appImgList = (m_pMainApp as ApplicationBase).GetAppDocsImageList();
                                
                                    if (tool.SharedProps.Enabled)
                                    {
                                        tool.SharedProps.AppearancesSmall.Appearance.ForeColor = Color.Black;
                                        if (strIcon != null && appImgList.Images[strIcon] != null)
                                            tool.SharedProps.AppearancesSmall.Appearance.Image = appImgList.Images[strIcon];
                                    }
                                    else
                                    {
                                        tool.SharedProps.AppearancesSmall.Appearance.ForeColor = Color.Gray;
                                        Image img = appImgList.Images[strIcon];
                                        if (img != null)
                                        {
                                            img = GetDisabledImage(img);
                                            tool.SharedProps.AppearancesSmall.Appearance.Image = img;
                                        }
                                    }
                                    break;


                                // The icon is loaded from application resources by name on every
                                // toggle; a null image in the disabled branch leaves the old image
                                // in place.
                                case AppProfiles.LOADICON.FROM_APP_RESOURCE:
                                    if (tool.SharedProps.Enabled)
                                    {
                                        tool.SharedProps.AppearancesSmall.Appearance.ForeColor = Color.Black;
                                        if (strIcon != null)
                                            tool.SharedProps.AppearancesSmall.Appearance.Image = (m_pMainApp as ApplicationBase).GetAppImageFromResource(strIcon);
                                    }
                                    else
                                    {
                                        tool.SharedProps.AppearancesSmall.Appearance.ForeColor = Color.Gray;
                                        Image img = (m_pMainApp as ApplicationBase).GetAppImageFromResource(strIcon);
                                        if (img != null)
                                        {
                                            img = GetDisabledImage(img);
                                            tool.SharedProps.AppearancesSmall.Appearance.Image = img;
                                        }
                                    }
                                    break;



                                // For this location the icon is a file whose path is the feature's
                                // action URL, relative to the startup folder, and strIcon is not
                                // used. If the file is missing, both colour and image stay as they
                                // were.
                                case AppProfiles.LOADICON.FROM_APP_PATH:
                                    string strActionUrl = AppProfiles.GetAppProfileObj().GetActionUrl(iFeatureID);
                                    strActionUrl = Application.StartupPath + "\\" + strActionUrl;
                                    if (File.Exists(strActionUrl))
                                    {
                                        if (tool.SharedProps.Enabled)
                                        {
                                            tool.SharedProps.AppearancesSmall.Appearance.ForeColor = Color.Black;
                                            tool.SharedProps.AppearancesSmall.Appearance.Image = Image.FromFile(strActionUrl);
                                        }
                                        else
                                        {
                                            tool.SharedProps.AppearancesSmall.Appearance.ForeColor = Color.Gray;
                                            Image img = GetDisabledImage(Image.FromFile(strActionUrl));
                                            tool.SharedProps.AppearancesSmall.Appearance.Image = img;
                                        }
                                    }
                                    break;



                                // Uses the form's own docMgrImageList. Unlike the other cases, the
                                // text colour changes only when an image is found under the icon
                                // name.
                                case AppProfiles.LOADICON.FROM_DOC_COMMON_IMAGELIST:
                                    if (tool.SharedProps.Enabled)
                                    {
                                        if (strIcon != null && docMgrImageList.Images[strIcon] != null)
                                        {
                                            tool.SharedProps.AppearancesSmall.Appearance.ForeColor = Color.Black;
                                            tool.SharedProps.AppearancesSmall.Appearance.Image = docMgrImageList.Images[strIcon];
                                        }
                                    }
                                    else
                                    {
                                        Image img = docMgrImageList.Images[strIcon];
                                        if (img != null)
                                        {
                                            img = GetDisabledImage(img);
                                            tool.SharedProps.AppearancesSmall.Appearance.ForeColor = Color.Gray;
                                            tool.SharedProps.AppearancesSmall.Appearance.Image = img;
                                        }
                                    }
                                    break;

                            }
                        }
                    

                }
            }
        }

        /// <summary>
        /// Save applies only when the active document derives from FormatDocumentBase; otherwise
        /// the command does nothing.
        /// </summary>
        void SaveClick()
        {
            ESCADWinForms.FormatDocumentBase activeDoc = GetActiveDocument() as ESCADWinForms.FormatDocumentBase;
            if (activeDoc != null)
            {
                activeDoc.SaveClicked();
            }
        }

        /// <summary>
        /// Runs Save As on the active format document. In demo mode the file is written into a new
        /// random temporary folder and opened in the application, and then the folder is deleted so
        /// nothing stays on disk. Otherwise a saved file is either opened or added to the recent
        /// files list with a thumbnail, depending on the auto-open setting.
        /// </summary>
        void SaveAsClick()
        {
            ESCADWinForms.FormatDocumentBase activeDoc = GetActiveDocument() as ESCADWinForms.FormatDocumentBase;
            if (activeDoc != null)
            {
                string tempFilePath = null;
                bool bIsDemoVersion = IsDemoVersion();
                if (bIsDemoVersion)
                {
                    // GetTempPath returns a path ending in a separator, so appending the
                    // 40-character random name yields a new subfolder of the temp folder.
                    tempFilePath = Path.GetTempPath() + GetRandomFileName();
                    Directory.CreateDirectory(tempFilePath);

                    // Forcing the auto-open flag makes the saved copy open in the application
                    // below, instead of being added to the recent files list. The flag is left set
                    // after this call.
                    BatchSettings.m_BatchSettings.autoOpenFileSaveAs.SaveAs = true;
                }

                // tempFilePath is null outside demo mode. The returned name is null or empty when
                // no file was written, and the checks below treat both the same.
                string saveFileName = activeDoc.SaveAsClicked(tempFilePath);

                // In licence-less mode the chosen output type is recorded through
                // FillSaveASCADFileStructure; a null file type records nothing.
                if ((m_pMainApp as ApplicationBase).GetApplicationLicensing() == GeneralSettings.LicenseType.LICENSE_LESS)
                {
                    string strSaveAsFileType = activeDoc.GetSelectedSaveAsFileType();
                    if (strSaveAsFileType != null)
                        FillSaveASCADFileStructure(strSaveAsFileType);
                }


                if (bIsDemoVersion)
                {
                    string sFileExt = Path.GetExtension(saveFileName);
                    // IsNullOrEmpty is tested first, so a cancelled save never reaches ToLower on
                    // the null extension. A demo PDF is deleted without being opened or announced.
                    if (string.IsNullOrEmpty(saveFileName) || sFileExt.ToLower() == ".pdf")
                    {
                        DeleteDirectoryAndFiles(tempFilePath);
                        return;
                    }
                }

                // Nothing is opened or listed unless the file actually exists after the save.
                if (!string.IsNullOrEmpty(saveFileName)  && File.Exists(saveFileName))
                {
                    if (BatchSettings.m_BatchSettings.autoOpenFileSaveAs.SaveAs == true)
                    {
                        string[] aValue = { saveFileName };

                        ArrayList alOpenedDoc = new ArrayList();

                        (m_pMainApp as ApplicationBase).ViewFile(aValue, false, alOpenedDoc);
                        aValue = null;
                        alOpenedDoc.Clear();
                        alOpenedDoc = null;
                    }
                    else
                    {
                        // PDF output gets no thumbnail capture but is still added to the recent
                        // files list.
                        if (Path.GetExtension(saveFileName).ToLower() != ".pdf")
                            activeDoc.CaptureImageForRecentFilesList(saveFileName);
                        GeneralSettings.RecentFileList_new.UpdateFileList(saveFileName, UPDATEFILELIST.ADD, null, true);
                    }
                }

                if (bIsDemoVersion)
                {
                    // The temporary folder is removed only after the translated file has been
                    // opened, and the message then tells the user the file was not saved to disk.
                    DeleteDirectoryAndFiles(tempFilePath);

                    string sName = activeDoc.MainApplication.GetApplicationName();
                    MessageBox.Show("Translation completed. The translated file is opened in " + sName + ".\nThis is a demo version, the translated file will not be saved on to the disk.", sName);
                }
            }
        }

        /// <summary>
        /// Turns the save-as type into the format name used for file counting: JTG and JTV become
        /// JT, STLB and STLT become STL, and any other type is only upper-cased. For example "stlt"
        /// becomes "STLT" and then "STL", which is passed with both flags false.
        /// </summary>
        private void FillSaveASCADFileStructure(string strSaveAsFileType)
        {
            string strUpperCase = strSaveAsFileType.ToUpper();
            string strFileFormat = "";
            if (strUpperCase == "JTG" || strUpperCase == "JTV")
                strFileFormat = "JT";
            else if (strUpperCase == "STLB" || strUpperCase == "STLT")
                strFileFormat = "STL";
            else
                strFileFormat = strUpperCase;
            m_pCADFileFormat.FillESCADFileCntStructForViewAndSaveAS(strFileFormat, false, false);
        }

        /// <summary>
        /// Builds a 40-character name from the characters in legalChars, using a new Random
        /// instance for each call.
        /// </summary>
        private string GetRandomFileName()
        {
            string legalChars = "123abcdefghijklmnopqrstuvwxyz976ABCDEFGHIJKLMNOPQRSTUV458WXYZ";
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            Random randNum = new Random();

            for (int i = 0; i < 40; i++)
            {
                char c = legalChars[randNum.Next(0, legalChars.Length - 1)];
                builder.Append(c);
            }
            return builder.ToString();
        }

        /// <summary>
        /// Deletes only the top-level files and then the folder. Directory.Delete without the
        /// recursive flag requires the folder to be empty by then, and Directory.GetFiles throws if
        /// the folder is already gone.
        /// </summary>
        private void DeleteDirectoryAndFiles(string strDirectory)
        {
            foreach (string file in Directory.GetFiles(strDirectory))
            {
                if (File.Exists(file))
                    File.Delete(file);
            }
            if (Directory.Exists(strDirectory))
                Directory.Delete(strDirectory);
        }

        /// <summary>
        /// Opens one file for the startup page's open-document event. A failed licence status first
        /// triggers activation, and the file is not opened if activation fails. A status other than
        /// FILE_SUCCESS shows the licence error. Entries left in the list after ViewFile are
        /// reported as unsupported files.
        /// </summary>
        private void OpenDocument(string saveFileName,bool isQuickView)
        {
             ApplicationBase mainApp = m_pMainApp as ApplicationBase;
            if (!mainApp.CheckAppLicense_Status())
            {
                // No activated licenses are available.
                if (!mainApp.EnableLicense())
                {
                    //License activation failed
                    return;
                }
            }

            ArrayList alOpenedDoc = new ArrayList();
            // The count is read before the list is cleared, because ViewFile reports files it
            // could not handle through this list.
            int ret = m_pMainApp.ViewFile(new string[] { saveFileName }, isQuickView, alOpenedDoc);
            
            int nCntAfterProcess = alOpenedDoc.Count;
            alOpenedDoc.Clear();
            alOpenedDoc = null;

            // Every failure status gets the same message, which blames missing licences whatever
            // the real cause was.
            if (ret != (int)VIEWFILESTATUS.FILE_SUCCESS)
            {
                string strActivationError = "File Open Failed";
                string strActivationAdvice = "File could not be opened as no active licenses could be found.";
                GeneralUI.ActivateErrorMsgWnd(null, "File Open", strActivationError, strActivationAdvice);
                return;
            }

            //If one of the file is not sopported for opertaion then display an message saying that file not supported for this operation
            if (nCntAfterProcess > 0)
            {
                string strFileNotSupportedError = "Unsupported File";
                string strFileNotSupportedAdvice = "Some/All of the files selected are not supported for this operation";
                GeneralUI.ActivateErrorMsgWnd(null, "File Open", strFileNotSupportedError, strFileNotSupportedAdvice);
            }
            return;
        }

        /// <summary>
        /// Activates the startup page, creating it first if none exists. The page is found by
        /// position among m_aDocumentList's values, and the document at that same position in Keys
        /// is used. This relies on Keys and Values listing entries in the same order.
        /// </summary>
        void StartUpPageClick()
        {
            int index = (new ArrayList(m_aDocumentList.Values)).IndexOf(DOCUMENTTYPE.STARTUP);
            if (index == -1)
            {
                ShowStartupDocumentPage();
                // The second search assumes that adding the new startup document registered it in
                // m_aDocumentList. An index of -1 here would make the keyValues lookup below
                // throw.
                index = (new ArrayList(m_aDocumentList.Values)).IndexOf(DOCUMENTTYPE.STARTUP);
            }
            ArrayList keyValues = new ArrayList(m_aDocumentList.Keys);
            ESCADWinForms.IDocument selectedDoc =  keyValues[index] as ESCADWinForms.IDocument;
            SetActiveDocument(selectedDoc);
            keyValues.Clear();
        }

        /// <summary>
        /// Creates the startup document, adds it to the application and wires its openNewDocument
        /// event to OpenDocument. Files opened from the startup page therefore go through the
        /// licence check in OpenDocument. A null document is skipped without any message.
        /// </summary>
        void ShowStartupDocumentPage()
        {
            Int16 docType = DOCUMENTTYPE.STARTUP;
            ESCADWinForms.IDocument  doc = null;

            doc = m_pMainApp.CreateDocument(docType, null) as ESCADWinForms.IDocument;
            if (doc != null)
            {
                m_pMainApp.AddDocument(doc);
                (doc as StartupDocumentBase).openNewDocument += new OpenNewDocument(OpenDocument);
            }
        }

        /// <summary>
        /// Runs when the application exits. Licence-less mode writes its file-count data first, and
        /// then a cancelled exit stops processing. Floating and corporate licences log off and
        /// clear their key. Finally the installer XML in the startup folder decides whether to
        /// launch the installer for pending components or to clean up after a finished
        /// installation.
        /// </summary>
        void Application_ApplicationExit(object sender, EventArgs e)
        {
            if ((m_pMainApp as ApplicationBase).GetApplicationLicensing() == GeneralSettings.LicenseType.LICENSE_LESS)
                WriteCADFileCountInfoToDataBase();

            CancelEventArgs args = e as CancelEventArgs;
            // The file-count data is written before this check, so it is stored even when the exit
            // is cancelled.
            if (args != null && args.Cancel == true)
            {
                return;
            }

            if ((m_pMainApp as ApplicationBase).GetApplicationLicensing() == GeneralSettings.LicenseType.FLOAT || (m_pMainApp as ApplicationBase).GetApplicationLicensing() == GeneralSettings.LicenseType.CORPORATE_LEVEL)
            {
                (m_pMainApp as ApplicationBase).GetSessionLicObject().LogOffApplication();
                (m_pMainApp as ApplicationBase).GetSessionLicObject().ClearKeyString();
            }

            string sInstallerXMLFile = (m_pMainApp as ApplicationBase).GetInstallerXMLFile();
            string sInstallerXMLFilePath = System.IO.Path.Combine(Application.StartupPath, sInstallerXMLFile);
            if (File.Exists(sInstallerXMLFilePath))
            {
                XmlDocument installerXMLDocument = new XmlDocument();
                // With no XmlResolver, external DTDs and entities in the installer file are not
                // fetched while loading.
                installerXMLDocument.XmlResolver = null;
                installerXMLDocument.Load(sInstallerXMLFilePath);
                if (installerXMLDocument.DocumentElement != null)
                {
                    // Installation proceeds only when the root has this child and its text is
                    // exactly "Yes"; a missing node or any other value ends the exit handling.
                    XmlNode xmlNode = installerXMLDocument.DocumentElement.SelectSingleNode("DRARINIX_InstallProceed");
                    if (xmlNode == null)
                        return;
                    if (xmlNode.InnerText != "Yes")
                        return;

                    // An installation count of 1 or less means components are still pending. A
                    // higher count means installation already happened, and the else branch
                    // deletes the XML file and the top-level files of the Update folder.
                    int noOfInstallTimes = Convert.ToInt32(installerXMLDocument.SelectSingleNode("DRARINIX_LIST/DRARINIX_InstallationCount").InnerText);
                    if (noOfInstallTimes <= 1)
                    {
                        ArrayList fileArrayList = new ArrayList();
                        bool bUpdateSchedule;
                        // ReadInstallerXMLFile returns true only when at least one unfinished
                        // component has a package file on disk; fileArrayList is not used further
                        // here.
                        bool bRun = ReadInstallerXMLFile(sInstallerXMLFilePath, out fileArrayList, out bUpdateSchedule);
                        if (bRun == true)
                        {
                            // The installer is reached on port 8678, so the launch is abandoned if
                            // any remoting channel in this process already holds a URI on that
                            // port.
                            if (!CheckPortAvailabilityForUse(8678))
                                return;

                            // At most two passes are made. The installer is started when it is not
                            // running, and the first pass that finds it running connects and then
                            // returns, whether or not the handshake succeeded. The second pass
                            // happens only if the installer still is not running.
                            for (int i = 0; i < 2; i++)
                            {
                                if (!IsWelvoZoerRunning())
                                {
                                    StartWelvoZoer(sInstallerXMLFilePath, bUpdateSchedule);
                                }
                                if (IsWelvoZoerRunning())
                                {
                                    // Activator.GetObject only creates a proxy for the installer's
                                    // remoting object on the local machine; no connection is made
                                    // until the first call below.
                                    WelvoZo.DRARINIXRemoteInstallObject remoteInstallObj = (WelvoZo.DRARINIXRemoteInstallObject)
                                        Activator.GetObject(typeof(WelvoZo.DRARINIXRemoteInstallObject), "tcp://localhost:8678/CCEFWInstaller");
                                    if (remoteInstallObj == null)
                                        return;

                                    // The installer gets 3 seconds and then up to five checks 2
                                    // seconds apart, so the wait can reach 3 + 5 × 2 = 13 seconds.
                                    // Exceptions from a listener that is not ready yet are
                                    // swallowed, and each is counted as one failed attempt.
                                    System.Threading.Thread.Sleep(3000);
                                    for (int connAttemptCount = 0; connAttemptCount < 5; connAttemptCount++)
                                    {
                                        System.Threading.Thread.Sleep(2000);
                                        try
                                        {
                                            if (remoteInstallObj.IsRemoteInstallerReady() == 1)
                                            {
                                                // Once the installer reports ready (1), it receives
                                                // the XML path, the update flag, the application
                                                // name and the executable path, and is told to
                                                // start; exit handling then ends.
                                                remoteInstallObj.SetInstallDetails(sInstallerXMLFilePath, bUpdateSchedule, m_pMainApp.GetApplicationName(), Application.ExecutablePath);
                                                remoteInstallObj.StartInstallation();
                                                return;
                                            }
                                        }
                                        catch
                                        { }

                                    }
                                    return;
                                }
                            }
                        }
                    }
                    else
                    {
                        // The outer catch lets a failed delete of the XML file end the cleanup
                        // silently. The inner catch lets one locked file in the Update folder be
                        // skipped while the rest are still deleted.
                        try
                        {
                            File.Delete(sInstallerXMLFilePath);
                            string updateDir = System.IO.Path.Combine(Application.StartupPath, "Update");
                            if (Directory.Exists(updateDir))
                            {
                                string[] filesInDir = Directory.GetFiles(updateDir, "*.*", SearchOption.TopDirectoryOnly);
                                if (filesInDir !=  null && filesInDir.Length > 0)
                                {
                                    for (int i = 0; i < filesInDir.Length; i++)
                                    {
                                        try
                                        {
                                            if (File.Exists(filesInDir[i]))
                                            {
                                                File.Delete(filesInDir[i]);
                                            }
                                        }
                                        catch
                                        { }
                                    }
                                }
                            }
                        }
                        catch
                        { }
                    }
                }
            }
        }

        /// <summary>
        /// Opens a new search document, passing "Search Files" as its single creation parameter.
        /// </summary>
        void SearchClick()
        {
            Int16 docType = DOCUMENTTYPE.SEARCH;
            object[] obj = new object[1];

            obj[0] = "Search Files";
            ESCADWinForms.IDocument doc = (m_pMainApp as ApplicationBase).CreateDocument(docType, obj) as ESCADWinForms.IDocument;
            if (doc != null)
            {
                (m_pMainApp as ApplicationBase).AddDocument(doc);
            }
        }

        /// <summary>
        /// Closes the active document through DocumentBase.Close; with no active document nothing
        /// happens.
        /// </summary>
        void CloseClick()
        {
            ESCADWinForms.IDocument activeDoc = GetActiveDocument();
            if (activeDoc != null)
            {
                (activeDoc as ESCADWinForms.DocumentBase).Close();
            }
        }

        /// <summary>
        /// Prints only when the active document implements IPrintableDocument.
        /// </summary>
        void PrintDocumentClick()
        {
            ESCADWinForms.IPrintableDocument activeDoc = GetActiveDocument() as ESCADWinForms.IPrintableDocument;
            if (activeDoc != null)
            {
                activeDoc.PrintDocument();
            }
        }

        /// <summary>
        /// Shows file properties only when the active document implements IFormatDocument.
        /// </summary>
        void PropertiesClick()
        {
            IFormatDocument pActiveDoc = GetActiveDocument() as IFormatDocument;
            if (pActiveDoc != null)
            {
                pActiveDoc.FileProperties();
            }
        }

        /// <summary>
        /// The process name must match the executable name without its extension. Under Mono a program the
        /// runtime runs goes by the runtime's name, so the installer this window started counts as well.
        /// </summary>
        bool IsWelvoZoerRunning()
        {
            //process name and executable name should be same
            Process[] processes = Process.GetProcessesByName("WelvoZo");
            // Either check makes the result true: any process with this name exists, or the
            // process stored by StartWelvoZoer has not exited yet.
            if (processes.Length != 0 || (m_WelvoZoProcess != null && !m_WelvoZoProcess.HasExited))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Starts the installer executable from the startup folder and keeps the process in
        /// m_WelvoZoProcess, where IsWelvoZoerRunning checks it. It returns false when the
        /// executable is missing or fails to start, and a start failure is appended to
        /// InstallError.log. On success it waits 2 seconds and returns true. The exit handler
        /// ignores this result and checks again with IsWelvoZoerRunning.
        /// </summary>
        bool StartWelvoZoer(string strInstallerXMLFilePath, bool bUpdateCase)
        {
            //check for availablility of WelvoZoer
            string strWelvoZoerLocation = Path.Combine(Application.StartupPath, "WelvoZo.exe");
            if (File.Exists(strWelvoZoerLocation))
            {
                // Arrange arguments to be passed while starting WelvoZoer
                System.Text.StringBuilder argList = new System.Text.StringBuilder(300);
                // Paths and the application name are quoted so spaces survive argument parsing;
                // the bool is written as True or False.
                argList.AppendFormat("\"{0}\" {1} \"{2}\" \"{3}\"", strInstallerXMLFilePath, bUpdateCase, m_pMainApp.GetApplicationName(), Application.ExecutablePath);

                // Initialize the process to WelvoZoer
                ProcessStartInfo psi = new ProcessStartInfo(strWelvoZoerLocation, argList.ToString());
                try
                {
                    //start the process
                    m_WelvoZoProcess = Process.Start(psi);
                }
                catch (System.Exception e)
                {
                    // FileMode.Append creates the log file if it does not exist and otherwise adds
                    // to its end.
                    StreamWriter logWriter = new StreamWriter(new FileStream(Path.Combine(Application.StartupPath, "InstallError.log"), FileMode.Append, FileAccess.Write));
                    if (logWriter != null)
                    {
                        logWriter.Write("\n\r" + "Failed to start WelvoZoer executable: " + strWelvoZoerLocation + "\n\r");
                        logWriter.Write("\n\r" + e.GetType().ToString() + "\n\r");
                        logWriter.Write("\n\r" + e.Message + "\n\r");
                        logWriter.Close();
                    }
                    return false;
                }
                System.Threading.Thread.Sleep(2000);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gathers the package files for components whose status is not "Success". The path comes
        /// from DRARINIX_DOWNLOADPATH when DRARINIX_FixCompNode is "1", and from DRARINIX_PATH
        /// otherwise. Only paths that exist on disk are kept. The update flag is true only when the
        /// update node reads exactly "Yes", and the return value is true only when at least one
        /// file was found.
        /// </summary>
        bool ReadInstallerXMLFile(string strInstallerXMLFile, out ArrayList fileArrayList, out bool bUpdateSchedule)
        {
            bUpdateSchedule = false;
            fileArrayList = new ArrayList();
            XmlDocument installerXMLDocument = new XmlDocument();
            installerXMLDocument.XmlResolver = null;
            installerXMLDocument.Load(strInstallerXMLFile);

            if (installerXMLDocument.DocumentElement != null)
            {
                XmlNode xmlNode = installerXMLDocument.SelectSingleNode("DRARINIX_LIST/DRARINIX_UpdateCase");
                if ((xmlNode != null) && xmlNode.InnerText == "Yes")
                    bUpdateSchedule = true;

                XmlNodeList xmlNodeList = installerXMLDocument.SelectNodes("DRARINIX_LIST/DRARINIX_COMPONENTS/DRARINIX_COMP");
                if (xmlNodeList != null)
                {
                    for (int i = 0; i < xmlNodeList.Count; i++)
                    {
                        XmlNode xmlChildNode = xmlNodeList[i];
                        XmlNode xmlStatusNode = xmlChildNode.SelectSingleNode("DRARINIX_STATUS");

                        if (xmlStatusNode != null && xmlStatusNode.InnerText == "Success")
                            continue;

                        //Get the Package's path
                        XmlNode xmlNode1 = xmlChildNode.SelectSingleNode("DRARINIX_FixCompNode");
                        string sCompPath = "";
                        // A component missing the path element that its FixCompNode value selects
                        // makes SelectSingleNode return null, and reading InnerText then throws.
                        if ((xmlNode1 != null) && xmlNode1.InnerText.ToString() == "1")
                            sCompPath = xmlChildNode.SelectSingleNode("DRARINIX_DOWNLOADPATH").InnerText;
                        else
                            sCompPath = xmlChildNode.SelectSingleNode("DRARINIX_PATH").InnerText;

                        if (sCompPath != "")
                        {
                            string filePath = sCompPath;
                            if (File.Exists(filePath))
                            {
                                fileArrayList.Add(filePath);
                            }
                        }
                    }
                }
            }
            if (fileArrayList.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Reports whether no remoting channel registered in this process already uses PortNumber.
        /// Each TCP, IPC or HTTP client, server or combined channel is asked for its URIs, and any
        /// URI on that port makes the result false. For example, a TCP server channel whose URI
        /// carries port 8678 makes the call with 8678 return false.
        /// </summary>
        bool CheckPortAvailabilityForUse(int PortNumber)
        {
            System.Runtime.Remoting.Channels.IChannel[] channels = System.Runtime.Remoting.Channels.ChannelServices.RegisteredChannels;

            bool bPortNumberAvailable = true;

            for (int count = 0; count < channels.Length; count++)
            {
                System.Runtime.Remoting.Channels.ChannelDataStore data = null;

                // Both the channel name and the channel type must match; a channel with another
                // name, or a known name on an unexpected type, contributes no URIs.
                switch (channels[count].ChannelName)
                {
                    case "tcp":
                        if (channels[count] is System.Runtime.Remoting.Channels.Tcp.TcpChannel)
                        {
                            data = (System.Runtime.Remoting.Channels.ChannelDataStore)((System.Runtime.Remoting.Channels.Tcp.TcpChannel)channels[count]).ChannelData;
                        }
                        break;

                    case "ipc":
                        if (channels[count] is System.Runtime.Remoting.Channels.Ipc.IpcChannel)
                        {
                            data = (System.Runtime.Remoting.Channels.ChannelDataStore)((System.Runtime.Remoting.Channels.Ipc.IpcChannel)channels[count]).ChannelData;
                        }
                        break;

                    case "http":
                        if (channels[count] is System.Runtime.Remoting.Channels.Http.HttpChannel)
                        {
                            data = (System.Runtime.Remoting.Channels.ChannelDataStore)((System.Runtime.Remoting.Channels.Http.HttpChannel)channels[count]).ChannelData;
                        }
                        break;

                    case "ipc server":
                        if (channels[count] is System.Runtime.Remoting.Channels.Ipc.IpcServerChannel)
                        {
                            data = (System.Runtime.Remoting.Channels.ChannelDataStore)((System.Runtime.Remoting.Channels.Ipc.IpcServerChannel)channels[count]).ChannelData;
                        }
                        break;

                    case "tcp server":
                        if (channels[count] is System.Runtime.Remoting.Channels.Tcp.TcpServerChannel)
                        {
                            data = (System.Runtime.Remoting.Channels.ChannelDataStore)((System.Runtime.Remoting.Channels.Tcp.TcpServerChannel)channels[count]).ChannelData;
                        }
                        break;

                    case "http server":
                        if (channels[count] is System.Runtime.Remoting.Channels.Http.HttpServerChannel)
                        {
                            data = (System.Runtime.Remoting.Channels.ChannelDataStore)((System.Runtime.Remoting.Channels.Http.HttpServerChannel)channels[count]).ChannelData;
                        }
                        break;
                    default:
                        break;

                }

                if (data != null)
                {
                    foreach (string uri in data.ChannelUris)
                    {
                        try
                        {
                            Uri path = new Uri(uri);
                            if (path.Port == PortNumber)
                            {
                                bPortNumberAvailable = false;
                                // The break leaves only this channel's URI loop; the remaining
                                // channels are still scanned, but once the result is false it
                                // stays false.
                                break;
                            }
                        }
                        catch
                        {
                            // A URI that Uri cannot parse is shown to the user in a message box
                            // and then skipped.
                            MessageBox.Show(uri);
                        }
                    }
                }
            }
            return bPortNumberAvailable;
        }
        #endregion
    }
}
