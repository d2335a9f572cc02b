using DRARINIX.EnSuiteUIUtility;
namespace DRARINIX.DocumentManager
{
	partial class DocumentManagerForm
	{
        /// <summary>
        /// function writes the temporary work offline information to xml file and serialize the same
        /// </summary>
        /// <param name="strBorrowInfo"></param>
        /// <returns></returns>
        public bool WriteWorkOfflineInfoToXml(System.Collections.ArrayList strBorrowInfo)
        {
            System.Collections.ArrayList sBorrowinfo = new System.Collections.ArrayList();
            sBorrowinfo = strBorrowInfo;

            bool retVal = true;

            string sDirCommonAppData = System.IO.Path.Combine(
                    System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData)
                , "CCEDATA");

            if (System.IO.Directory.Exists(sDirCommonAppData) == false)
            {
                System.IO.Directory.CreateDirectory(sDirCommonAppData);
            }

            //Temporary read and Destination write location
            string sEnSuiteCommonAppDataPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ccedata.rob");
            string sEnSuiteCommonAppDataPathSave = System.IO.Path.Combine(sDirCommonAppData, ((DRARINIX.DocumentManager.ApplicationBase)m_pMainApp).GetWorkOfflineFileName());

            //delete the temporary file
            if (System.IO.File.Exists(sEnSuiteCommonAppDataPath))
            {
                System.IO.File.Delete(sEnSuiteCommonAppDataPath);
            }
            //Delete the Target file
            if (System.IO.File.Exists(sEnSuiteCommonAppDataPathSave))
            {
                System.IO.File.Delete(sEnSuiteCommonAppDataPathSave);
            }
            System.Collections.ArrayList ssysInfo = new System.Collections.ArrayList();
            //Get the system info to validate the the system
            GetSystemInfo(ref ssysInfo);

            sBorrowinfo.Add(ssysInfo[0]);
            sBorrowinfo.Add(ssysInfo[1]);
            sBorrowinfo.Add(ssysInfo[2]);

            System.Xml.XmlDocument prXmlDoc = new System.Xml.XmlDocument();

            //create the declaration                  
            System.Xml.XmlProcessingInstruction xmlDecl;
            string sMain = "version=\"1.0\" encoding = \"utf-8\"";
            xmlDecl = prXmlDoc.CreateProcessingInstruction("xml-cceborrow", sMain);
            prXmlDoc.AppendChild(xmlDecl);

            //create the parent node
            System.Xml.XmlElement el_ParentElement = prXmlDoc.CreateElement("DRARINIX_List");
            prXmlDoc.AppendChild(el_ParentElement);

            //create child for parent node
            for (int i = 0; i < sBorrowinfo.Count; i++)
            {
                System.Xml.XmlNode nSchChildNode = null;
                if (i == 0)
                {
                    nSchChildNode = prXmlDoc.CreateNode("element", "LICEXPDATE", "");
                    nSchChildNode.InnerXml = (string)sBorrowinfo[i];
                }
                else if (i == 1)
                {
                    nSchChildNode = prXmlDoc.CreateNode("element", "STARTDATE", "");
                    nSchChildNode.InnerXml = (string)sBorrowinfo[i];
                }
                else if (i == 2)
                {
                    nSchChildNode = prXmlDoc.CreateNode("element", "ENDDATE", "");
                    nSchChildNode.InnerXml = (string)sBorrowinfo[i];
                }
                else if (i == 3)
                {
                    nSchChildNode = prXmlDoc.CreateNode("element", "LOCALENDDATE", "");
                    nSchChildNode.InnerXml = (string)sBorrowinfo[i];
                }
                else if (i == 4)
                {
                    nSchChildNode = prXmlDoc.CreateNode("element", "PCNAME", "");
                    nSchChildNode.InnerXml = (string)sBorrowinfo[i];
                }
                else if (i == 5)
                {
                    nSchChildNode = prXmlDoc.CreateNode("element", "PROCESSORID", "");
                    nSchChildNode.InnerXml = (string)sBorrowinfo[i];
                }
                else if (i == 6)
                {
                    nSchChildNode = prXmlDoc.CreateNode("element", "CPUIDS", "");
                    nSchChildNode.InnerXml = (string)sBorrowinfo[i];
                }
                el_ParentElement.AppendChild(nSchChildNode);
            }

            //save the temporary xml file
            prXmlDoc.Save(sEnSuiteCommonAppDataPath);

            try
            {
                if (DRARINIX.EnSuiteUIUtility.EncryptDecrypt.EncryptFile(sEnSuiteCommonAppDataPath, sEnSuiteCommonAppDataPathSave, "") != 0)
                {
                    retVal = false;
                }
                if (System.IO.File.Exists(sEnSuiteCommonAppDataPath))
                {
                    System.IO.File.Delete(sEnSuiteCommonAppDataPath);
                }
                GeneralUtility.GrantAccess(sEnSuiteCommonAppDataPathSave);
            }
            catch
            {
                retVal = false;
                if (System.IO.File.Exists(sEnSuiteCommonAppDataPath))
                {
                    System.IO.File.Delete(sEnSuiteCommonAppDataPath);
                }
            }
            return retVal;
        }

        /// <summary>
        /// function Updates the cad file count to the web services
        /// </summary>
        /// <param name="strReadString"></param>
        /// <param name="strWriteString"></param>
        /// <param name="strFeatString"></param>
        /// <param name="strSysInfo"></param>
        /// <returns></returns>
        private bool SetCADFileCntInfoToWebServices(string strReadString, string strWriteString, string strFeatString, string strSysInfo)
        {
            bool bResult = false;
            int nVer = 0;
            try
            {
                string strEmailID = DRARINIX.EnSuiteUIUtility.GeneralUtility.LabsUSerEmail;
                string strFirstName = DRARINIX.EnSuiteUIUtility.GeneralUtility.LabsUserFName;
                string strLastName = DRARINIX.EnSuiteUIUtility.GeneralUtility.LabsUserLName;
                string strAppName = m_pMainApp.GetApplicationName();
                nVer = System.Convert.ToInt32(m_pMainApp.GetApplicationBuildDate());

                if (strEmailID.Length > 0 && strAppName.Length > 0)
                {
                    if (((DRARINIX.DocumentManager.ApplicationBase)m_pMainApp).GetApplicationLicensing() == DRARINIX.EnSuiteUIUtility.GeneralSettings.LicenseType.CORPORATE_LEVEL)
                    {
                        //Corporate Web services
                        DRARINIX.DocumentManager.CorporateLicense.CorporateLicense pRes = new DRARINIX.DocumentManager.CorporateLicense.CorporateLicense();
                        pRes.LogLabProductUsage(strAppName, strEmailID, strFirstName, strLastName, strReadString, strWriteString, strFeatString, nVer, strSysInfo);
                    }
                    else
                    {
                        DRARINIX.DocumentManager.DRARINIX_EnSuitePassport.EnsuitePassport pRes = new DRARINIX.DocumentManager.DRARINIX_EnSuitePassport.EnsuitePassport();
                        bResult = pRes.LogLabProductUsage(strAppName, strEmailID, strFirstName, strLastName, strReadString, strWriteString, strFeatString, nVer, strSysInfo);
                    }
                }
            }
            catch (System.Exception ex)
            {
                ex.ToString();
            }

            return bResult;
        }

        /// <summary>
        /// funtion Updates the records for each cad file opened
        /// </summary>
        /// <param name="bIsFileOpend"></param>
        /// <returns></returns>
        public int UpadateDBForEverySuccessfulCADFileOpen(bool bIsFileOpend = false)
        {
            int nRes = 0;
            if (bIsFileOpend)
            {
                try
                {
                    DRARINIX.DocumentManager.DRARINIX_EnSuitePassport.EnsuitePassport ssoPassport = new DRARINIX.DocumentManager.DRARINIX_EnSuitePassport.EnsuitePassport();
                    nRes = ssoPassport.Labs_logfilecount(DRARINIX.EnSuiteUIUtility.GeneralUtility.LabsUSerEmail
                        , DRARINIX.EnSuiteUIUtility.SystemInfo.m_SystemInfoSettings.CPUID, DRARINIX.EnSuiteUIUtility.SystemInfo.m_SystemInfoSettings.OtherCPUIDs, DRARINIX.EnSuiteUIUtility.SystemInfo.m_SystemInfoSettings.MotherBrdNum, DRARINIX.EnSuiteUIUtility.SystemInfo.m_SystemInfoSettings.BIOSNum, DRARINIX.EnSuiteUIUtility.SystemInfo.m_SystemInfoSettings.ProcessorID);
                }
                catch
                {
                }
            }
            return nRes;
        }

        /// <summary>
        /// function to verify the cpuid
        /// </summary>
        /// <param name="strCPUID"></param>
        /// <returns></returns>
        private bool ParseCPUID(string strCPUID)
        {
            bool bRes = true;

            if (strCPUID.Length != 12)
            {
                return false;
            }

            if (strCPUID.Split('0').Length - 1 > 4)
            {
                return false;
            }

            int nCountAlphaNumRomChars = 0;
            for (int i = 0; i < strCPUID.Length; i++)
            {
                if (char.IsLetterOrDigit(strCPUID, i))
                {
                    nCountAlphaNumRomChars++;
                }
            }

            if (nCountAlphaNumRomChars != 12)
            {
                return false;
            }

            return bRes;
        }

        /// <summary>
        /// function to activate the borrow license
        /// </summary>
        /// <param name="iBorrowDays"></param>
        /// <returns></returns>
        public bool ActivateBorrow(int iBorrowDays)
        {
            bool bRes = false;
            try
            {
                string sComputerName = System.Environment.MachineName.ToString();
                if (((DRARINIX.DocumentManager.ApplicationBase)m_pMainApp).GetApplicationLicensing() == DRARINIX.EnSuiteUIUtility.GeneralSettings.LicenseType.CORPORATE_LEVEL)
                {
                    //Corporate Web services
                    DRARINIX.DocumentManager.CorporateLicense.CorporateLicense pRes = new DRARINIX.DocumentManager.CorporateLicense.CorporateLicense();
                    pRes.ActivateBorrowLicense(sComputerName, DRARINIXLoginWizard.m_SessionID, iBorrowDays);
                }
                else
                {
                    DRARINIX.DocumentManager.DRARINIX_EnSuitePassport.EnsuitePassport pRes = new DRARINIX.DocumentManager.DRARINIX_EnSuitePassport.EnsuitePassport();
                    bRes = pRes.ActivateBorrowLicense(DRARINIXLoginWizard.m_SessionID, sComputerName, iBorrowDays);
                }
                bRes = true;
            }
            catch (System.Exception ex)
            {
                ex.ToString();
            }
            return bRes;
        }

        /// <summary>
        /// function Deactivates the borrowed license from the server
        /// </summary>
        /// <returns></returns>
        public bool DeActivateBorrow()
        {
            bool bRes = false;
            try
            {
                string strUsername = DRARINIX.EnSuiteUIUtility.LicenseSettings.m_LicSettings.lastlogin.LastUser;
                string sComputerName = System.Environment.MachineName.ToString();
                string sVersionCode = ((DRARINIX.DocumentManager.ApplicationBase)m_pMainApp).GetApplicationBuildDate();
                string strAppName = ((DRARINIX.DocumentManager.ApplicationBase)m_pMainApp).GetProductCode();

                if (((DRARINIX.DocumentManager.ApplicationBase)m_pMainApp).GetApplicationLicensing() == DRARINIX.EnSuiteUIUtility.GeneralSettings.LicenseType.CORPORATE_LEVEL)
                {
                    //Corporate Web services
                    DRARINIX.DocumentManager.CorporateLicense.CorporateLicense pRes = new DRARINIX.DocumentManager.CorporateLicense.CorporateLicense();
                    bRes = pRes.DeactivateBorrowLicense(strAppName, strUsername);
                }
                else
                {
                    DRARINIX.DocumentManager.DRARINIX_EnSuitePassport.EnsuitePassport pRes = new DRARINIX.DocumentManager.DRARINIX_EnSuitePassport.EnsuitePassport();
                    bRes = pRes.DeActivateBorrowLicense(strUsername, strAppName, sVersionCode);
                }
            }
            catch
            {
            }
            return bRes;
        }

        /// <summary>
        /// function Parses the file for work offline information
        /// </summary>
        /// <param name="sCompNameList"></param>
        /// <param name="isEncrVers"></param>
        /// <returns></returns>
        public int TraverseWorkOfflineInfoXml(ref System.Collections.ArrayList sCompNameList, ref bool isEncrVers)
        {
            int nErrorResult = 0;
            bool bIsOlderEnc = false;//Flag tells whether the older version file is still in the location
            string sEnSuiteCommonAppDataPath = System.IO.Path.Combine(System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), "CCEDATA"), ((ApplicationBase)m_pMainApp).GetWorkOfflineFileName());
            if (System.IO.File.Exists(sEnSuiteCommonAppDataPath) == false)
            {
                nErrorResult = -1;
                return nErrorResult;
            }


            //Temporary read and target location
            string sEnSuiteCommonAppDataPathCopy = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ccedata_.rob");

            int nRes = DRARINIX.EnSuiteUIUtility.EncryptDecrypt.DecryptFile(sEnSuiteCommonAppDataPath, sEnSuiteCommonAppDataPathCopy, "");
            if (nRes == 0)
            {
                isEncrVers = true;
                bIsOlderEnc = true;
            }
            else
            {
                sEnSuiteCommonAppDataPathCopy = sEnSuiteCommonAppDataPath;
            }

            string sXmlData = null;
            try
            {
                System.IO.FileStream prFs = new System.IO.FileStream(sEnSuiteCommonAppDataPathCopy, System.IO.FileMode.Open, System.IO.FileAccess.Read);

                if (prFs.CanRead)
                {
                    //check the bytes at begginning.
                    byte[] byteArr = new byte[80];
                    prFs.Read(byteArr, 0, 80);
                    char[] charArr = new char[80];//Creata a char array from the byte array

                    if (bIsOlderEnc == true)
                    {
                        for (int l = 0; l < byteArr.GetLength(0); l++)
                        {
                            charArr[l] = (char)(byteArr[l]);
                        }
                    }
                    else
                    {
                        for (int l = 0; l < byteArr.GetLength(0); l++)
                        {
                            charArr[l] = (char)(byteArr[l] - 40);
                        }

                    }

                    string sCheckString = new string(charArr);

                    if (!sCheckString.ToLower().Contains("xml-cceborrow") || !sCheckString.ToLower().Contains("<drarinix_list>"))
                    {
                        byteArr = null;
                        charArr = null;
                        prFs.Close();
                        nErrorResult = -2;
                        return nErrorResult;
                    }

                    prFs.Position = 0;
                    int nCountData = (int)prFs.Length;
                    byteArr = new byte[nCountData];
                    prFs.Read(byteArr, 0, nCountData);
                    charArr = new char[nCountData];//Creata a char array from the byte array

                    if (bIsOlderEnc == true)
                    {
                        for (int m = 0; m < byteArr.GetLength(0); m++)
                        {
                            charArr[m] = (char)(byteArr[m]);
                        }
                    }
                    else
                    {
                        for (int m = 0; m < byteArr.GetLength(0); m++)
                        {
                            charArr[m] = (char)(byteArr[m] - 40);
                        }

                    }

                    sXmlData = new string(charArr);

                    if (byteArr != null)
                    {
                        byteArr = null;
                    }
                    if (charArr != null)
                    {
                        charArr = null;
                    }
                }
                prFs.Close();

                if (sXmlData.Length <= 0)
                {
                    nErrorResult = -3;
                    return nErrorResult;
                }

                System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
                xDoc.LoadXml(sXmlData);
                System.Xml.XmlNode nDPKNode = xDoc.SelectSingleNode("DRARINIX_List/LICEXPDATE");
                if (nDPKNode != null)
                {
                    sCompNameList.Add(nDPKNode.InnerText.ToString());
                }

                System.Xml.XmlNode nVersionNode = xDoc.SelectSingleNode("DRARINIX_List/STARTDATE");
                if (nVersionNode != null)
                {
                    sCompNameList.Add(nVersionNode.InnerText.ToString());
                }

                System.Xml.XmlNode nLocationNode = xDoc.SelectSingleNode("DRARINIX_List/ENDDATE");
                if (nLocationNode != null)
                {
                    sCompNameList.Add(nLocationNode.InnerText.ToString());
                }

                System.Xml.XmlNode nSerialNumberNode = xDoc.SelectSingleNode("DRARINIX_List/LOCALENDDATE");
                if (nSerialNumberNode != null)
                {
                    sCompNameList.Add(nSerialNumberNode.InnerText.ToString());
                }

                if (bIsOlderEnc == true)
                {
                    System.Xml.XmlNode nSysNode = xDoc.SelectSingleNode("DRARINIX_List/PCNAME");
                    if (nSysNode != null)
                    {
                        sCompNameList.Add(nSysNode.InnerText.ToString());
                    }

                    System.Xml.XmlNode nProcId = xDoc.SelectSingleNode("DRARINIX_List/PROCESSORID");
                    if (nProcId != null)
                    {
                        sCompNameList.Add(nProcId.InnerText.ToString());
                    }

                    System.Xml.XmlNode nCPUId = xDoc.SelectSingleNode("DRARINIX_List/CPUIDS");
                    if (nCPUId != null)
                    {
                        sCompNameList.Add(nCPUId.InnerText.ToString());
                    }

                    if (System.IO.File.Exists(sEnSuiteCommonAppDataPathCopy))
                    {
                        System.IO.File.Delete(sEnSuiteCommonAppDataPathCopy);
                    }
                }
            }
            catch
            {

                if (nRes == 0)
                {
                    if (System.IO.File.Exists(sEnSuiteCommonAppDataPathCopy))
                    {
                        System.IO.File.Delete(sEnSuiteCommonAppDataPathCopy);
                    }
                }
                sCompNameList.Clear();
                sXmlData = null;
                nErrorResult = -4;
                return nErrorResult;
            }
            return nErrorResult;
        }

        /// <summary>
        /// function returns the max borrowing days
        /// </summary>
        /// <returns></returns>
        public int GetMaxBorrowingdays()
        {
            int nRes = 0;
            try
            {
                if ((((DRARINIX.DocumentManager.ApplicationBase)m_pMainApp).GetApplicationLicensing() == DRARINIX.EnSuiteUIUtility.GeneralSettings.LicenseType.FLOAT) || (((DRARINIX.DocumentManager.ApplicationBase)m_pMainApp).GetApplicationLicensing() == DRARINIX.EnSuiteUIUtility.GeneralSettings.LicenseType.CORPORATE_LEVEL))
                {
                    if (((DRARINIX.DocumentManager.ApplicationBase)m_pMainApp).GetApplicationLicensing() == DRARINIX.EnSuiteUIUtility.GeneralSettings.LicenseType.CORPORATE_LEVEL)
                    {
                        //Corporate Web services
                        DRARINIX.DocumentManager.CorporateLicense.CorporateLicense pRes = new DRARINIX.DocumentManager.CorporateLicense.CorporateLicense();
                        nRes = pRes.GetMaxBorrowDays();
                    }
                    else
                    {
                        DRARINIX.DocumentManager.DRARINIX_EnSuitePassport.EnsuitePassport pRes = new DRARINIX.DocumentManager.DRARINIX_EnSuitePassport.EnsuitePassport();
                        nRes = pRes.GetMaxBorrowDays();
                    }
                }
            }
            catch
            {
            }
            return nRes;
        }

        /// <summary>
        /// US Eastern time: "Eastern Standard Time" where zones have Windows ids, "America/New_York"
        /// where they have the ids of the time zone database.
        /// </summary>
        private static System.TimeZoneInfo GetEasternTimeZone()
        {
            try
            {
                return System.TimeZoneInfo.FindSystemTimeZoneById("Eastern Standard Time");
            }
            catch (System.TimeZoneNotFoundException)
            {
                return System.TimeZoneInfo.FindSystemTimeZoneById("America/New_York");
            }
        }

        /// <summary>
        /// function to convert the input time to EST time
        /// </summary>
        /// <param name="strLocaltime"></param>
        /// <returns></returns>
        public string ConvertLocalTimeToEST(System.DateTime strLocaltime)
        {
            System.DateTime estTime = strLocaltime;
            string strLocTZ = System.TimeZoneInfo.Local.ToString();
            System.TimeZoneInfo SystemTimeZ = GetEasternTimeZone();

            if (SystemTimeZ.ToString().Contains(System.TimeZoneInfo.Local.ToString()) == false)
            {
                estTime = System.TimeZoneInfo.ConvertTime(strLocaltime, System.TimeZoneInfo.Local, SystemTimeZ);
            }
            return estTime.ToString();//Do the coversion
        }

        /// <summary>
        /// function to convert the input time to the local time
        /// </summary>
        /// <param name="strESTtime"></param>
        /// <returns></returns>
        public string ConvertESTToLocal(System.DateTime strESTtime)
        {
            string strLocTZ = System.TimeZoneInfo.Local.ToString();
            System.DateTime locTime = strESTtime;
            System.TimeZoneInfo SystemTimeZ = GetEasternTimeZone();
            System.TimeZoneInfo SystemTimeA = null;

            if (SystemTimeZ.ToString().Contains(System.TimeZoneInfo.Local.ToString()) == false)
            {
                System.Collections.ObjectModel.ReadOnlyCollection<System.TimeZoneInfo> arrSysTimeZ = System.TimeZoneInfo.GetSystemTimeZones();
                foreach (System.TimeZoneInfo item in arrSysTimeZ)
                {
                    if (item.ToString().Contains(System.TimeZoneInfo.Local.ToString()))
                    {
                        SystemTimeA = System.TimeZoneInfo.FindSystemTimeZoneById(item.Id);
                        break;
                    }
                }
                locTime = System.TimeZoneInfo.ConvertTime(strESTtime, SystemTimeZ, SystemTimeA);
            }
            return locTime.ToString();//Do the coversion
        }

        /// <summary>
        /// function Returns the CAD File Net work share format
        /// </summary>
        /// <returns></returns>
        public DRARINIX.EnSuiteUIUtility.ESCADFileFormatInfo GetCADFileFormatObject()
        {
            if (m_pCADFileFormat == null)
            {
                m_pCADFileFormat = new DRARINIX.EnSuiteUIUtility.ESCADFileFormatInfo();
            }
            return m_pCADFileFormat;
        }

        #region Infragistics Themes

        private void SetBlackTheme()
        {
            Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tbManager = m_toolbarsManager;

            Infragistics.Win.Appearance appBlack2 = new Infragistics.Win.Appearance();
            appBlack2.BackColor = System.Drawing.Color.Black;
            appBlack2.BackColor2 = System.Drawing.Color.DimGray;
            appBlack2.BorderColor = System.Drawing.Color.Transparent;
            appBlack2.BorderColor2 = System.Drawing.Color.Transparent;
            tbManager.Ribbon.CaptionAreaActiveAppearance = appBlack2;

            Infragistics.Win.Appearance appBlack3 = new Infragistics.Win.Appearance();
            appBlack3.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            appBlack3.BackColor2 = System.Drawing.Color.FromArgb(199, 199, 199);
            appBlack3.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            appBlack3.BorderColor2 = System.Drawing.Color.Gray;
            appBlack3.ForeColor = System.Drawing.Color.White;
            tbManager.Ribbon.CaptionAreaAppearance = appBlack3;

            tbManager.Ribbon.GroupBorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4;

            Infragistics.Win.Appearance appBlack4 = new Infragistics.Win.Appearance();
            appBlack4.BackColor = System.Drawing.Color.LightGray;
            appBlack4.BackColor2 = System.Drawing.Color.WhiteSmoke;
            appBlack4.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalWithGlassTop50;
            appBlack4.BorderColor = System.Drawing.Color.Gray;
            appBlack4.BorderColor2 = System.Drawing.Color.Gray;
            tbManager.Ribbon.GroupSettings.Appearance = appBlack4;

            Infragistics.Win.Appearance appBlack5 = new Infragistics.Win.Appearance();

            tbManager.Ribbon.GroupSettings.CanCollapse = Infragistics.Win.DefaultableBoolean.False;

            appBlack5.BackColor = System.Drawing.Color.Gray;
            appBlack5.BackColor2 = System.Drawing.Color.Gray;
            appBlack5.ForeColor = System.Drawing.Color.White;
            tbManager.Ribbon.GroupSettings.CaptionAppearance = appBlack5;

            Infragistics.Win.Appearance appBlack6 = new Infragistics.Win.Appearance();
            appBlack6.BackColor = System.Drawing.Color.Transparent;
            appBlack6.BackColor2 = System.Drawing.Color.Transparent;
            appBlack6.ForeColor = System.Drawing.Color.Black;
            tbManager.Ribbon.GroupSettings.ToolAppearance = appBlack6;

            Infragistics.Win.Appearance appBlack7 = new Infragistics.Win.Appearance();
            appBlack7.BorderColor = System.Drawing.Color.Transparent;
            appBlack7.BorderColor2 = System.Drawing.Color.Transparent;
            tbManager.Ribbon.QuickAccessToolbar.Settings.Appearance = appBlack7;

            Infragistics.Win.Appearance appBlack8 = new Infragistics.Win.Appearance();
            appBlack8.BorderColor2 = System.Drawing.Color.Transparent;
            tbManager.Ribbon.QuickAccessToolbar.Settings.BottomAreaAppearance = appBlack8;

            Infragistics.Win.Appearance appBlack9 = new Infragistics.Win.Appearance();
            appBlack9.BorderColor = System.Drawing.Color.Transparent;
            appBlack9.BorderColor2 = System.Drawing.Color.Transparent;
            tbManager.Ribbon.QuickAccessToolbar.Settings.ToolAppearance = appBlack9;

            Infragistics.Win.Appearance appBlack10 = new Infragistics.Win.Appearance();
            appBlack10.BackColor = System.Drawing.Color.DimGray;
            appBlack10.BackColor2 = System.Drawing.Color.DarkGray;
            appBlack10.BackGradientStyle = Infragistics.Win.GradientStyle.GlassTop20;
            appBlack10.BorderColor = System.Drawing.Color.Transparent;
            appBlack10.BorderColor2 = System.Drawing.Color.Transparent;
            tbManager.Ribbon.QuickAccessToolbar.Settings.TopAreaAppearance = appBlack10;

            Infragistics.Win.Appearance appBlack11 = new Infragistics.Win.Appearance();
            appBlack11.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            appBlack11.BackColor2 = System.Drawing.Color.FromArgb(64, 64, 64);
            appBlack11.BorderColor = System.Drawing.Color.Transparent;
            appBlack11.BorderColor2 = System.Drawing.Color.Transparent;
            tbManager.Ribbon.TabAreaAppearance = appBlack11;

            Infragistics.Win.Appearance appBlack12 = new Infragistics.Win.Appearance();
            appBlack12.BorderColor = System.Drawing.Color.Transparent;
            appBlack12.BorderColor2 = System.Drawing.Color.Transparent;
            appBlack12.ForeColor = System.Drawing.Color.White;
            tbManager.Ribbon.TabSettings.Appearance = appBlack12;

            Infragistics.Win.Appearance appBlack13 = new Infragistics.Win.Appearance();
            appBlack13.BackColor = System.Drawing.Color.DarkGray;
            appBlack13.BackColor2 = System.Drawing.Color.WhiteSmoke;
            appBlack13.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalWithGlassTop50;
            appBlack13.BorderColor = System.Drawing.Color.DimGray;
            appBlack13.BorderColor2 = System.Drawing.Color.DimGray;
            tbManager.Ribbon.TabSettings.ClientAreaAppearance = appBlack13;

            Infragistics.Win.Appearance appBlackSelTabItemAppearance = new Infragistics.Win.Appearance();
            appBlackSelTabItemAppearance.BackColor = System.Drawing.Color.Gainsboro;
            appBlackSelTabItemAppearance.BackColor2 = System.Drawing.Color.WhiteSmoke;
            appBlackSelTabItemAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalWithGlassTop50;
            appBlackSelTabItemAppearance.BorderColor = System.Drawing.Color.Gray;
            appBlackSelTabItemAppearance.BorderColor2 = System.Drawing.Color.Transparent;
            appBlackSelTabItemAppearance.FontData.BoldAsString = "True";
            appBlackSelTabItemAppearance.ForeColor = System.Drawing.Color.Black;
            tbManager.Ribbon.TabSettings.SelectedTabItemAppearance = appBlackSelTabItemAppearance;

            Infragistics.Win.Appearance appBlack14 = new Infragistics.Win.Appearance();
            appBlack14.BackColor = System.Drawing.Color.Transparent;
            appBlack14.BackColor2 = System.Drawing.Color.Transparent;
            tbManager.Ribbon.TabSettings.TabItemAppearance = appBlack14;

            Infragistics.Win.Appearance appBlack15 = new Infragistics.Win.Appearance();
            appBlack15.BackColor = System.Drawing.Color.WhiteSmoke;
            appBlack15.BackColor2 = System.Drawing.Color.Gainsboro;
            appBlack15.ForeColor = System.Drawing.Color.Black;
            appBlack15.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalWithGlassTop50;
            ultraTabbedMdiManager1.Appearance = appBlack15;

            Infragistics.Win.Appearance appBlack16 = new Infragistics.Win.Appearance();
            appBlack16.BackColor = System.Drawing.Color.Silver;
            appBlack16.BackColor2 = System.Drawing.Color.WhiteSmoke;
            appBlack16.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalWithGlassTop50;
            appBlack16.BorderColor = System.Drawing.Color.Silver;
            appBlack16.BorderColor2 = System.Drawing.Color.Silver;
            tbManager.Ribbon.GroupSettings.HotTrackGroupAppearance = appBlack16;

            Infragistics.Win.Appearance appBlack17 = new Infragistics.Win.Appearance();
            appBlack17.BackColor = System.Drawing.Color.DimGray;
            appBlack17.BackColor2 = System.Drawing.Color.DimGray;
            tbManager.Ribbon.GroupSettings.HotTrackCaptionAppearance = appBlack17;
        }

        private void SetBlueTheme()
        {
            Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tbManager = m_toolbarsManager;

            Infragistics.Win.Office2010ColorTable.ColorScheme = Infragistics.Win.Office2010ColorScheme.Blue;

            Infragistics.Win.Appearance appBlue = new Infragistics.Win.Appearance();

            tbManager.Ribbon.GroupSettings.CanCollapse = Infragistics.Win.DefaultableBoolean.False;

            appBlue.BackColor = System.Drawing.Color.LightSteelBlue;
            appBlue.BackColor2 = System.Drawing.Color.LightSteelBlue;
            tbManager.Ribbon.GroupSettings.CaptionAppearance = appBlue;
            Infragistics.Win.Appearance appBackGround = new Infragistics.Win.Appearance();
            appBackGround.BackColor = System.Drawing.Color.AliceBlue;
            appBackGround.BackColor2 = System.Drawing.Color.AliceBlue;
            appBackGround.ForeColor = System.Drawing.Color.Black;
            appBackGround.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalWithGlassTop50;
            ultraTabbedMdiManager1.Appearance = appBackGround;
        }

        private void SetSilverTheme()
        {
            Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tbManager = m_toolbarsManager;

            Infragistics.Win.Office2010ColorTable.ColorScheme = Infragistics.Win.Office2010ColorScheme.Silver;

            SetAppSpecificImagesForInfrastructureTools();

            Infragistics.Win.Appearance appSilver = new Infragistics.Win.Appearance();

            tbManager.Ribbon.GroupSettings.CanCollapse = Infragistics.Win.DefaultableBoolean.False;

            appSilver.BackColor = System.Drawing.Color.Gainsboro;
            appSilver.BackColor2 = System.Drawing.Color.Gainsboro;
            appSilver.ForeColor = System.Drawing.Color.Black;
            tbManager.Ribbon.GroupSettings.CaptionAppearance = appSilver;


            Infragistics.Win.Appearance appSilver4 = new Infragistics.Win.Appearance();
            appSilver4.FontData.SizeInPoints = 10;
            appSilver4.ForeColor = System.Drawing.Color.Black;
            tbManager.Ribbon.CaptionAreaAppearance = appSilver4;

            Infragistics.Win.Appearance appSilver5 = new Infragistics.Win.Appearance();
            appSilver5.ForeColor = System.Drawing.Color.Black;
            tbManager.Ribbon.GroupSettings.ToolAppearance = appSilver5;

            appSilver5.ForeColor = System.Drawing.Color.Black;
            tbManager.Ribbon.TabSettings.Appearance = appSilver5;

            Infragistics.Win.Appearance appSilver15 = new Infragistics.Win.Appearance();
            appSilver15.BackColor = System.Drawing.Color.WhiteSmoke;
            appSilver15.BackColor2 = System.Drawing.Color.Gainsboro;
            appSilver15.ForeColor = System.Drawing.Color.Black;
            appSilver15.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalWithGlassTop50;
            ultraTabbedMdiManager1.Appearance = appSilver15;
        }

        #endregion



    }
}
