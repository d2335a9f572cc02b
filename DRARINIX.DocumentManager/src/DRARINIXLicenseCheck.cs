/*
 * Decides whether the application may run by checking its licence according to the licence type
 * the host application reports. The outcome goes into one shared status field, which
 * CheckLicenseStatus reads. AuthenticateLicense is the entry point: it runs subscription checks
 * for local licences, session login for floating and corporate licences, or an online
 * starter-activation dialog for licence-less installs. The dialog reports its result back through
 * an event whose handler overwrites the status. Every step reaches the host by casting the main
 * application interface to ApplicationBase.
 */
using System;
using System.Windows.Forms;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.DocumentManager
{
  /// <summary>
  ///	Summary description for DRARINIXLicenseCheck.
  ///	</summary>
  public class DRARINIXLicenseCheck
  {
    /// <summary>
    /// ValidKeys is pinned to 1, so the three values are 1, 2 and 3. Only ValidKeys makes
    /// CheckLicenseStatus return true.
    /// </summary>
    public enum LICENSE_STATUS { ValidKeys = 1, InvalidKeys, StatusUndetermined };

    /// <summary>
    /// Shared by every authentication path, each of which overwrites it. ResetLicStatus puts it
    /// back to this starting value.
    /// </summary>
    private LICENSE_STATUS m_LicenseStatus = LICENSE_STATUS.InvalidKeys;
    private IAppInterface m_MainApp;
    private IsessionAppInterface m_MainAppSess;
    private DRARINIXSessionLicenseEntry m_sessionObj;

    public event UpdateDRARINIXLabsProductStatus m_ObjAppsLog;

    /// <summary>
    /// mainApp must really be an ApplicationBase, because nearly every method casts it with "as"
    /// and calls through the result.
    /// </summary>
    public DRARINIXLicenseCheck(IAppInterface mainApp, IsessionAppInterface mainAppSess)
    {
      m_MainApp = mainApp;
      m_MainAppSess = mainAppSess;
    }

    /*********************************************************************
      Method to validate the license of the application according to the
      license type in use.
      ********************************************************************/
    public void AuthenticateLicense(int option)
    {

      GeneralSettings.LicenseType licType = (m_MainApp as ApplicationBase).GetApplicationLicensing();
      (m_MainApp as ApplicationBase).SetApplicationLicenseTypeMenus();

      switch ((int)licType)
      {
        case ((int)GeneralSettings.LicenseType.None):
          //Disable and close the splash window , set menu and license type selected
          (m_MainApp as ApplicationBase).CloseSplashWindow();
          (m_MainApp as ApplicationBase).SetLicenseTypeSelected();
          // LicenseCheck runs here for its side effects only, since the next line forces
          // StatusUndetermined whatever it returned.
          LicenseCheck(7);
          m_LicenseStatus = LICENSE_STATUS.StatusUndetermined;
          break;
        case ((int)GeneralSettings.LicenseType.LOCAL):
          AuthenticateSubscriptionLicense(option);
          break;
        case ((int)GeneralSettings.LicenseType.FLOAT): //corporate
        case ((int)GeneralSettings.LicenseType.CORPORATE_LEVEL):
          AuthenticateSessionLicense(option);
          break;
        case ((int)GeneralSettings.LicenseType.LICENSE_LESS):
          if (CheckTestEnv())
          {
            m_LicenseStatus = LICENSE_STATUS.ValidKeys;
            return;
          }
          // The starter dialog never opens for option 3 or once the status is already valid. It
          // opens only when the connection check returns exactly 0.
          if ((option != 3) && (m_LicenseStatus != LICENSE_STATUS.ValidKeys) && CheckNetConnection(option) == 0)
            ValidateStarterLicense();
          break;
      }
    }

    public int CheckNetConnection(int option)
    {
      // Stays -1 on the corporate path and after any exception, so only a passport check returning
      // 0 counts as connected.
      int retVal = -1;
      try
      {
        if ((m_MainApp as ApplicationBase).GetApplicationLicensing() == GeneralSettings.LicenseType.CORPORATE_LEVEL)
        {
          // The corporate path only probes the server through GetMaxBorrowDays, and success still
          // leaves the return value at -1.
          CorporateLicense.CorporateLicense corpLic = new CorporateLicense.CorporateLicense();
          ApplicationUtility.SetProxyInformation(corpLic);
          corpLic.GetMaxBorrowDays();
        }
        else
        {
          DRARINIX_EnSuitePassport.EnsuitePassport chkConnObj = new DRARINIX_EnSuitePassport.EnsuitePassport();
          ApplicationUtility.SetProxyInformation(chkConnObj);
          retVal = chkConnObj.checkConnection();
        }
      }
      catch (Exception)
      {

        // Any exception is reported to the user as a missing internet connection, and the method
        // then returns -1.
        string appName = (m_MainApp as ApplicationBase).GetApplicationName();
        string errMsg = "Internet connection is not available on this computer. Please check your internet settings in Internet Explorer at " + '"' + "Tools->Options->Connections" + '"' + ".";
        LorlaLio.GeneralUI.ActivateErrorMsgWnd(null, appName, "License not found", errMsg);

      }

      return retVal;

    }

    public bool CheckLicenseStatus()
    {
      if (m_LicenseStatus == LICENSE_STATUS.ValidKeys)
        return true;
      else
        return false;
    }

    /// <summary>
    /// Checks the license keys and updates the license status
    /// </summary>
    /// <param name="check"></param>
    /// <returns></returns>
    private int LicenseCheck(int check)
    {
      // Floating and corporate licences start at 0 and drop to -4 only when the host cannot supply
      // the key strings.
      int licStatus = 0;
      GeneralSettings.LicenseType licType = (m_MainApp as ApplicationBase).GetApplicationLicensing();
      if ((licType == GeneralSettings.LicenseType.FLOAT) || (licType == GeneralSettings.LicenseType.CORPORATE_LEVEL))
      {
        string[] keyStrings = new string[2];
        if (!(m_MainApp as ApplicationBase).GetKeyStrings(ref keyStrings))
          licStatus = -4;
      }
      else
      {
        // The licence entry object is created on first use, so the check below always has one.
        if (ApplicationBase.GetLicenseEntryObject() == null)
          (m_MainApp as ApplicationBase).CreateLicenseEntryObj();
        licStatus = ApplicationBase.GetLicenseEntryObject().DRARINIXSubLicenseCheck(check);
      }
      // This never sets InvalidKeys: any nonzero result, positive or negative, becomes
      // StatusUndetermined.
      if (licStatus == 0)
        m_LicenseStatus = LICENSE_STATUS.ValidKeys;
      else
        m_LicenseStatus = LICENSE_STATUS.StatusUndetermined;

      return licStatus;
    }

    /// <summary>
    /// Method to validate session license
    /// </summary>
    private void AuthenticateSessionLicense(int m_option)
    {
      switch (m_option)
      {
        // Only options 0 and 3 do anything; any other option leaves the status unchanged.
        case 0:
        case 3:
          if (m_option == 3)
          {
            (m_MainApp as ApplicationBase).CreateSessionObject();
            return;
          }

          m_sessionObj = (m_MainApp as ApplicationBase).GetSessionLicObject();

          // An unexpired offline period counts as valid without contacting the server. An expired
          // one logs off and falls through to online validation.
          if (m_MainApp.GetWorkOfflineStatus())
          {
            if (!(m_MainApp as ApplicationBase).CheckforWorkofflineExpiry())
            {
              m_LicenseStatus = LICENSE_STATUS.ValidKeys;
              (m_MainApp as ApplicationBase).SetApplicationTitle();
              (m_MainApp as ApplicationBase).SetSessionLicenseTypeTools();
              return;
            }
            else
              (m_MainApp as ApplicationBase).LogOff();

          }

          // If the session already holds a key string, nothing below runs and the status keeps its
          // previous value.
          if (m_sessionObj.GetKeyString() == null)
          {

            m_sessionObj.SetApplicationObject(m_MainApp);
            if (!m_sessionObj.ValidateSessionLicense(""))
            {
              m_LicenseStatus = LICENSE_STATUS.InvalidKeys;
              return;
            }
            else
            {
              // Validation can succeed yet leave no key string; that case is still treated as
              // invalid.
              if (m_sessionObj.GetKeyString() == null)
                m_LicenseStatus = LICENSE_STATUS.InvalidKeys;
              else
              {
                m_LicenseStatus = LICENSE_STATUS.ValidKeys;

                m_MainAppSess.PostLoginAction(m_sessionObj.m_sessionID);

                (m_MainApp as ApplicationBase).SetApplicationTitle();
                (m_MainApp as ApplicationBase).SetSessionLicenseTypeTools();
              }
            }
          }
          break;
      }
    }

    /// <summary>
    /// Method to validate adhoc / subscription license
    /// </summary>
    private void AuthenticateSubscriptionLicense(int m_option)
    {
      // Option 0 is turned into 1 before it reaches LicenseCheck.
      if (m_option == 0) // treat as startup
        m_option = 1;

      // A negative result is retried once with check 7 unless 7 was already used. For example,
      // option 0 becomes 1; if check 1 returns -2 and check 7 returns 0, LicenseCheck sets
      // ValidKeys and the method returns without showing the tools.
      if (LicenseCheck(m_option) < 0)
      {
        if ((m_option == 7) || (LicenseCheck(7) < 0))
          m_LicenseStatus = LICENSE_STATUS.InvalidKeys;
        return;
      }

      // Any non-negative result ends as ValidKeys, including a positive one that LicenseCheck had
      // marked StatusUndetermined.
      m_LicenseStatus = LICENSE_STATUS.ValidKeys;
      (m_MainApp as ApplicationBase).ShowEnSuiteSpecificTools();
    }

    public void ResetLicStatus()
    {
      m_LicenseStatus = LICENSE_STATUS.InvalidKeys;
    }

    internal void CheckLocalLicense()
    {
      if ((m_MainApp as ApplicationBase).GetApplicationLicensing() == GeneralSettings.LicenseType.LOCAL)
      {
        // Passing 7 means a single check with no retry.
        AuthenticateSubscriptionLicense(7);
      }
    }

    // Methods to handle starter installation
    private void ValidateStarterLicense()
    {
      // This handler lets the dialog write its result straight into m_LicenseStatus.
      m_ObjAppsLog += new UpdateDRARINIXLabsProductStatus(UpdateDRARINIXLabsProductStatusFun);
      DRARINIXAppsLab objAppsLab = new DRARINIXAppsLab(m_MainApp, m_ObjAppsLog, GetAppDetails());
      objAppsLab.ShowDialog();
    }

    private System.Collections.ArrayList GetAppDetails()
    {

      // The list holds four strings in a fixed order: name, build date, version, then the
      // activation URL.
      System.Collections.ArrayList arrList = new System.Collections.ArrayList();
      string appName = (m_MainApp as ApplicationBase).GetApplicationName();
      string buildDate = (m_MainApp as ApplicationBase).GetApplicationBuildDate();
      string appVersion = (m_MainApp as ApplicationBase).GetApplicationVersion();
      string urlPath = (m_MainApp as ApplicationBase).GetApplicationOpenAuthorisationUrlPath();
      //Get PC Information
      string processorID = SystemInfo.m_SystemInfoSettings.ProcessorID;
      // Each parameter is always appended, with an empty value when the data is missing. For
      // example, a base path "B" with ProcessorID "P1" and nothing else yields
      // "B&PCInfo=P1&CPUID=&OtherCPUIDs=&MotherSN=&BIOSSN=".
      string activateAuthorisationUrlPath = urlPath;
      if (processorID.Length > 0)
        activateAuthorisationUrlPath += "&PCInfo=" + processorID;
      else
        activateAuthorisationUrlPath += "&PCInfo=";

      if (!String.IsNullOrEmpty(SystemInfo.m_SystemInfoSettings.CPUID))
        activateAuthorisationUrlPath += "&CPUID=" + SystemInfo.m_SystemInfoSettings.CPUID;
      else
        activateAuthorisationUrlPath += "&CPUID=";

      if (!String.IsNullOrEmpty(SystemInfo.m_SystemInfoSettings.OtherCPUIDs))
        activateAuthorisationUrlPath += "&OtherCPUIDs=" + SystemInfo.m_SystemInfoSettings.OtherCPUIDs;
      else
        activateAuthorisationUrlPath += "&OtherCPUIDs=";

      if (!String.IsNullOrEmpty(SystemInfo.m_SystemInfoSettings.MotherBrdNum))
        activateAuthorisationUrlPath += "&MotherSN=" + SystemInfo.m_SystemInfoSettings.MotherBrdNum;
      else
        activateAuthorisationUrlPath += "&MotherSN=";

      if (!String.IsNullOrEmpty(SystemInfo.m_SystemInfoSettings.BIOSNum))
        activateAuthorisationUrlPath += "&BIOSSN=" + SystemInfo.m_SystemInfoSettings.BIOSNum;
      else
        activateAuthorisationUrlPath += "&BIOSSN=";


      arrList.Add(appName);
      arrList.Add(buildDate);
      arrList.Add(appVersion);
      arrList.Add(activateAuthorisationUrlPath);
      return arrList;
    }

    /// <summary>
    /// Signature of the event that carries the activation dialog's licence result back to this
    /// class.
    /// </summary>
    public delegate void UpdateDRARINIXLabsProductStatus(LICENSE_STATUS AppslabLicStatus);
    public void UpdateDRARINIXLabsProductStatusFun(LICENSE_STATUS AppslabLicStatus)
    {
      m_LicenseStatus = AppslabLicStatus;
    }

    //Check for test environment
    private bool CheckTestEnv()
    {
      bool ret = false;
      // An unset variable gives false and only a value converting to 1 gives true. A non-numeric
      // value makes Convert.ToInt32 throw.
      string ver = Environment.GetEnvironmentVariable("CCETESTAPPSTLIC");
      if (ver != null)
      {  
        if (Convert.ToInt32(ver) == 1)
          ret = true;
      }
      return ret;
    }

  } //end of class
} //end of namespace
