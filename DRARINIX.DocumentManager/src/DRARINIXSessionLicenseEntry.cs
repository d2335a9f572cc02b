/*
 * Holds one application's license session: the user and session IDs and the key strings returned
 * after login. ValidateSessionLicenseWithRID clears the IDs, checks sub-licenses 7 and then 1, and
 * if either returns 0 runs ValidateSessionLicense, which shows a login wizard over the main window
 * and keeps the IDs and key strings it reports. LogOffApplication later sends those IDs to a
 * corporate, Collaborate or passport logout service chosen from the application's settings.
 * SetApplicationObject must be called before validating or logging off, since both paths cast the
 * stored interface to ApplicationBase.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;

using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.DocumentManager
{
    public class DRARINIXSessionLicenseEntry
	{
		public string m_sessionID = "";
		public string m_userID;
		private string	[]		sArrayKeyStrings;
		/// <summary>
		/// Element 1 goes to the wizard and to the corporate and passport logouts, and element 3 to
		/// the wizard, so login needs at least four entries.
		/// </summary>
		private object	[]		m_keyInfo;
		private object	[]		m_pluginInfo;
		private string			m_appName;
		private string			m_appIcon;
		private string			m_appLicenseUrlPath;
		private IAppInterface	m_appInterface;
		private DRARINIXLoginWizard	objLoginWizard;

		public DRARINIXSessionLicenseEntry(object []	keyInfo, object [] pluginInfo, string appName, string appIcon, string appLicenseUrlPath)
		{
			m_keyInfo			=	keyInfo;
			m_pluginInfo		=	pluginInfo;
			m_appName			=	appName;
			m_appIcon			=	appIcon;
			m_appLicenseUrlPath	=	appLicenseUrlPath;
		}

        public void SetApplicationObject(IAppInterface appInterface)
        {
            m_appInterface = appInterface;
        }


        public string [] GetKeyString()
		{
			return sArrayKeyStrings;
		}

		public void ClearKeyString()
		{
			sArrayKeyStrings = null; 
			m_sessionID = "";
            // Also clears the wizard's static session ID, so the shared copy does not outlive this
            // entry's.
            DRARINIXLoginWizard.m_SessionID = "";

		}

		public bool LogOffApplication()
		{
			// Returns true only when the chosen service reports success; any exception, such as
			// from an interface that is not an ApplicationBase, lands in the empty catch and gives
			// false.
			try
			{
                ApplicationBase objApplicationBase = m_appInterface as ApplicationBase;

                if (objApplicationBase.GetApplicationLicensing() ==
                        GeneralSettings.LicenseType.CORPORATE_LEVEL)
                {
                    CorporateLicense.CorporateLicense objService = new DRARINIX.DocumentManager.CorporateLicense.CorporateLicense();
                    ApplicationUtility.SetProxyInformation(objService);
                    return objService.LogoutUser(this.m_userID, m_keyInfo[1].ToString(), m_sessionID);
                }
                else
				if (objApplicationBase.GetProductCategory() == "Collaborate")
                {
                    bool bRetVal = false;
                    // With no session ID, the Collaborate branch makes no service call and returns
                    // false.
                    if (!String.IsNullOrEmpty(m_sessionID))
                    {
                        DRARINIXLicSrv.DRARINIXLicSrv objLicSrvClient = new DRARINIXLicSrv.DRARINIXLicSrv();
                        objLicSrvClient.Url = DRARINIXLoginWizard.GetReVueLicenseServiceURL();
                        if (!objLicSrvClient.Logout(m_userID, m_sessionID).drarinixErrors.HasErrors)
                            bRetVal = true;

                    }
                    return bRetVal; 
                }
                else
				{
                    DRARINIX_EnSuitePassport.EnsuitePassport LogOffObj = new DRARINIX.DocumentManager.DRARINIX_EnSuitePassport.EnsuitePassport();
                    ApplicationUtility.SetProxyInformation(LogOffObj);
                    return LogOffObj.LogoutUserFromApp(m_sessionID, m_userID, m_keyInfo[1].ToString());
				}
				
			}
			catch
			{}
			return false;
		}

		public bool ValidateSessionLicense(string defLogin)
		{
			bool	bRetVal	=	false;

			// The field is set back to null after each attempt, so every call builds and shows a
			// fresh dialog.
			if(objLoginWizard == null)
			{
				objLoginWizard								=	new DRARINIXLoginWizard(m_appInterface);
				objLoginWizard.SetProductInfo				(m_appName, ((m_keyInfo[1]).ToString()), ((m_keyInfo[3]).ToString()), (m_appInterface as ApplicationBase).GetApplicationBuildDate());
				objLoginWizard.SetProductIconPath			(m_appIcon);
                objLoginWizard.SetProductLoginUrlPath(m_appLicenseUrlPath);
                objLoginWizard.SetApplicationObject();


				IntPtr mainWnd = (m_appInterface as ApplicationBase).GetMainWindowHandle();

				if(objLoginWizard.ShowDialog(new WindowWrapper(mainWnd)) == DialogResult.OK)
				{
					// IsValidUser fills index 0 with the user ID, 1 with the session ID, and 2 and
					// 3 with the two key strings.
					object	[]	outputInfo	= new object[4];

					bRetVal = objLoginWizard.IsValidUser(ref outputInfo);
					if(bRetVal)
					{
						m_userID = outputInfo[0] as string;
						m_sessionID = outputInfo[1] as string;

						//store & return License info
						if(outputInfo[2] != null)
						{
							// The array is created only when the first key string is non-null; an
							// empty key string leaves its slot null.
							sArrayKeyStrings = new string[2];
							if((outputInfo[2] as string).ToString().Length > 0)
							{
								sArrayKeyStrings[0] = outputInfo[2] as string; 
							}
							if((outputInfo[3] as string).ToString().Length > 0)
							{
								sArrayKeyStrings[1] = outputInfo[3] as string; 
							}
						}	
					}
				}
				objLoginWizard	=	null;
			}
			return bRetVal;
		}

		public bool ValidateSessionLicenseWithRID(string defLogin)
		{
			bool	bRetVal	=	false;
			{
				// Clearing first means a skipped or failed login leaves no session, so
				// ModifySessionLicensePassword then returns false.
				m_sessionID		=	null;
				m_userID		=	null;

				// Sub-license 7 is checked first and 1 only as a fallback; both lead to the same
				// login, and any other result returns false without showing it.
				if(ApplicationBase.GetLicenseEntryObject().DRARINIXSubLicenseCheck(7)==0)
				{
                    bRetVal = ValidateSessionLicense(defLogin);
				}
				else if(ApplicationBase.GetLicenseEntryObject().DRARINIXSubLicenseCheck(1)==0)
				{
                    bRetVal = ValidateSessionLicense(defLogin);
				}
			}
			return bRetVal; 
		}

		public bool ModifySessionLicensePassword()
		{
            // Refuses only when both IDs are null; the dialog's result is not read, so true comes
            // back whatever the user does.
            if (m_userID == null && m_sessionID == null)
                return false;

			DRARINIXLoginWizard	objLoginWizard							=	new DRARINIXLoginWizard(this.m_userID, this.m_sessionID, CCEPASSORTWIZARD.CCEPASSPORT_CHANGEPASSWORD, m_appInterface); 
			objLoginWizard.SetProductName							(m_appName);
			objLoginWizard.SetProductIconPath						(m_appIcon);
            objLoginWizard.SetProductLoginUrlPath(m_appLicenseUrlPath);
			objLoginWizard.ShowDialog();
            

            return true; 
		}
	}
}
