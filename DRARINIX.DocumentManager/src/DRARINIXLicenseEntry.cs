/*
 * Connects the application to an external licensing object and shows the license wizard whenever
 * that object asks for it. The constructor loads the licensing type from RenlaNor.dll, builds a
 * flat string array of service settings and hands it over together with a callback. Callers then
 * run DRARINIXSubLicenseCheck or CheckPlugInStatus, and the licensing object calls back into
 * renlaNorUtilClassObj_OnValidateSubDRARINIXLicense with a string array whose slot 0 names the
 * wizard page to show. Button clicks in that modal wizard reach licenseWizardObj_BtnClick, which
 * writes the user's answers into the same array and calls ResumeFlowRoute. Both handlers share
 * m_pVars, m_delegateArraySize and the wizard instance.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Threading;
using System.Reflection;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.DocumentManager
{
    /// <summary>
    /// This class provides supports for DRARINIX licensing.
    /// </summary>
    internal class DRARINIXLicenseEntry
    {
        //Private variable declaration
        private ILicenseEntry renlaNorUtilClassObj = null;
        /// <summary>
        /// Length of the array from the latest callback; the last slot (size - 1) carries button
        /// text, and size - 2 and size - 3 carry the user's answers back to the licensing object.
        /// </summary>
        private int m_delegateArraySize = 0;

        /// <summary>
        /// Holds the last button string chosen by the callback handler; the handler overwrites it
        /// at its end with "PauseFlowRoute" or "Close".
        /// </summary>
        private object buttonString = null;
        /// <summary>
        /// Product name shown in the wizard and built into the license-move message; it is replaced
        /// only when the constructor receives a non-null appName.
        /// </summary>
        private string m_strAppName = "EnSuite";

        /// <summary>
        /// Optional URL paths for the wizard; an empty value means the matching wizard setter is
        /// never called.
        /// </summary>
        private string m_strAppLicensePath = "";
        private string m_strAppLicenseMovePath = "";
        private string m_strAppFeaturePath = "";

        /// <summary>
        /// Sales and support addresses passed to the wizard only when non-empty.
        /// </summary>
        private string m_SalesEmailID = "";
        private string m_SupportEmailID = "";
        private string m_userMailID = null;
        /// <summary>
        /// True only while DRARINIXSubLicenseCheck runs with option 3 or 4; it makes the
        /// LicenseRenew page decide its button without showing a dialog.
        /// </summary>
        private bool m_bIsLicenserenewSilent = false;

        /// <summary>
        /// Filled from the wizard's notify choice when a LicenseNotification page is closed or
        /// clicked, then saved as NotifyStatus after a notification check.
        /// </summary>
        private bool m_bIsNofifyNeed = true;

        //Retrieves Application Interface
        private IAppInterface m_MainApp = null;
        /// <summary>
        /// The array from the current callback, kept so licenseWizardObj_BtnClick can read the page
        /// code in slot 0 and write answers back into it.
        /// </summary>
        private string[] m_pVars;

        /// <summary>
        /// Created lazily on the first callback and reused until the user presses Close, which sets
        /// it back to null so the next callback builds a fresh wizard with a new BtnClick
        /// subscription.
        /// </summary>
        private DRARINIXLicenseWizard licenseWizardObj = null;


        /// <summary>
        /// Constructor to get service settings  
        /// </summary>
        /// <param name="keyInfo">Service settings info</param>
        /// <param name="pluginInfo">Plugin settings info</param>
        /// <param name="appName">Application name</param>
        ///<param name="mainApp">Application Interface</param>
        public DRARINIXLicenseEntry(Object[] keyInfo, Object[] pluginInfo, string appName,
            IAppInterface mainApp)
        {
            // Resets the per-session flags before the licensing object is created, so no earlier
            // state leaks into the first check.
            buttonString = null;
            m_delegateArraySize = 0;
            m_bIsLicenserenewSilent = false;
            m_bIsNofifyNeed = true;
            m_MainApp = mainApp;
            // A null appName keeps the default product name; an empty string would still replace
            // it.
            if (appName != null)
                m_strAppName = appName;
            // Must run last, because SetupLicenseEnv reads m_strAppName for the license-move
            // message it builds.
            SetupLicenseEnv(keyInfo, pluginInfo);
        }

        /// <summary>
        /// Ignores null or empty input, so an earlier valid path is never cleared by a blank value.
        /// </summary>
        public void SetAppLicensePath(string urlPath)
        {
            if (!string.IsNullOrEmpty(urlPath))
                m_strAppLicensePath = urlPath;
        }

        /// <summary>
        /// Same rule as SetAppLicensePath: null or empty input leaves the stored move path
        /// unchanged.
        /// </summary>
        public void SetAppLicenseMovePath(string urlPath)
        {
            if (!string.IsNullOrEmpty(urlPath))
                m_strAppLicenseMovePath = urlPath;
        }

        /// <summary>
        /// Same rule as the other path setters: null or empty input is ignored.
        /// </summary>
        public void SetAppFeaturePath(string urlPath)
        {
            if (!string.IsNullOrEmpty(urlPath))
                m_strAppFeaturePath = urlPath;
        }

        /// <summary>
        /// Stores the value as given, including null or empty; SetApplicationSpecficSettingsForWiz
        /// later skips empty values.
        /// </summary>
        public void SetAppSalesEmailID(string SalesEmail)
        {
            m_SalesEmailID = SalesEmail;

        }

        /// <summary>
        /// Stores the value as given; an empty value means the wizard's support address setter is
        /// not called.
        /// </summary>
        public void SetAppSupportEmailID(string SuupportEmail)
        {
            m_SupportEmailID = SuupportEmail;

        }

        /// <summary>
        /// Pushes the product name and every non-empty path and address into a wizard; it runs
        /// before each page is shown, both for the shared wizard and for the one-off translation
        /// wizard.
        /// </summary>
        private void SetApplicationSpecficSettingsForWiz(DRARINIXLicenseWizard licenseWizardObj)
        {
            // The product name is always set, even when it is still the default.
            licenseWizardObj.SetProductName(m_strAppName);
            if (!string.IsNullOrEmpty(m_strAppLicensePath))
                licenseWizardObj.SetProductLicenseUrlPath(m_strAppLicensePath);
            if (!string.IsNullOrEmpty(m_strAppLicenseMovePath))
                licenseWizardObj.SetProductLicenseMoveUrlPath(m_strAppLicenseMovePath);
            if (!string.IsNullOrEmpty(m_strAppFeaturePath))
                licenseWizardObj.SetProductFeatureUrlPath(m_strAppFeaturePath);
            if (!string.IsNullOrEmpty(m_SalesEmailID))
                licenseWizardObj.SetSalesEmailID(m_SalesEmailID);
            if (!string.IsNullOrEmpty(m_SupportEmailID))
                licenseWizardObj.SetSupportEmailID(m_SupportEmailID);
        } //SetApplicationSpecficSettingsForWiz

        /// <summary>
        /// Sets up license environment
        /// </summary>
        /// <param name="keyInfo">Service settings info</param>
        /// <param name="pluginInfo">Plugin settings info</param>
        private void SetupLicenseEnv(Object[] keyInfo, Object[] pluginInfo)
        {
            //Creates instance of safe util class.
            renlaNorUtilClassObj = GetLicenseEntryInstance();
            // If the licensing type could not be created, no settings are sent and no callback is
            // registered, so the licensing object stays null.
            if (renlaNorUtilClassObj == null)
            {
                return;
            }

            ArrayList ServiceSettings = new ArrayList();
            // Works on a copy, so the caller's keyInfo array is never changed by the slot-4
            // replacement below.
            Array tempArr = (Array)keyInfo.Clone();

            for (int i = 0; i < tempArr.Length; i++)
            {
                ServiceSettings.Add(tempArr.GetValue(i));
            }


            // Slot 4 of the key info is replaced with the application's startup folder; keyInfo
            // must hold at least five entries, or the ArrayList indexer throws
            // ArgumentOutOfRangeException.
            ServiceSettings[4] = Application.StartupPath;

            // Profile fields follow the key info in a fixed order: name, email, company, first
            // address line, phone number; the licensing object reads them by position.
            ServiceSettings.Add(DRARINIXSettings.ProfileSettings.userName);
            ServiceSettings.Add(DRARINIXSettings.ProfileSettings.userEmail);
            ServiceSettings.Add(DRARINIXSettings.ProfileSettings.userCompanyName);
            ServiceSettings.Add(DRARINIXSettings.ProfileSettings.userAddress1);
            ServiceSettings.Add(DRARINIXSettings.ProfileSettings.userPhoneNumber);

            // Builds the instructions for moving a license to another computer, using the product
            // name twice, and sends them as one more positional setting.
            string tamperKeyMessage = "\r\n\r\nTo install " + m_strAppName + " ";
            tamperKeyMessage += "license at another computer, you must:";
            tamperKeyMessage += "\r\n   1. Install " + m_strAppName + " and run the application.";
            tamperKeyMessage += "\r\n   2. Fill your profile information.";
            tamperKeyMessage += "\r\n   3. Click menu Configure->License->Install.";
            tamperKeyMessage += "\r\n   4. In the product registration form, enter the RegID displayed above.";
            tamperKeyMessage += "\r\n   5. Click on Confirm to install the license on another computer.";

            ServiceSettings.Add(tamperKeyMessage);
            // The proxy block is always seven entries, so the plugin entries that follow start at
            // the same index either way; the first entry is "0" when a proxy is configured and "1"
            // when not, and the last is "1" only when Windows authentication is used.
            if (DRARINIXSettings.ProxySettings.IsProxyServer)
            {
                ServiceSettings.Add("0");
                ServiceSettings.Add(DRARINIXSettings.ProxySettings.ProxyAddress);
                ServiceSettings.Add(DRARINIXSettings.ProxySettings.Proxyport);
                ServiceSettings.Add(DRARINIXSettings.ProxySettings.ProxyUserName); 
                ServiceSettings.Add(DRARINIXSettings.ProxySettings.ProxyPassword);
                ServiceSettings.Add(DRARINIXSettings.ProxySettings.ProxyDomain);
                if (DRARINIXSettings.ProxySettings.UseWindowsAuth)
                    ServiceSettings.Add("1");
                else
                    ServiceSettings.Add("0");
            }
            else
            {
                // Without a proxy the address, port, user name, password and domain slots are
                // filled with null, and Windows authentication is marked "0".
                ServiceSettings.Add("1");
                ServiceSettings.Add(null);
                ServiceSettings.Add(null);
                ServiceSettings.Add(null);
                ServiceSettings.Add(null);
                ServiceSettings.Add(null);
                ServiceSettings.Add("0");
            }
            // Plugin details are optional and are appended last. Example: five key entries and two
            // plugin entries give 5 + 5 profile + 1 message + 7 proxy + 2 plugin = 20 strings.
            if (pluginInfo != null)
            {
                Array temp = (Array)pluginInfo.Clone();
                for (int i = 0; i < temp.Length; i++)
                {
                    ServiceSettings.Add(temp.GetValue(i));
                }
            }
            // Every entry is cast to string, so keyInfo and pluginInfo must contain only strings
            // or nulls; any other type throws InvalidCastException here.
            string[] arrServiceSettings = new string[ServiceSettings.Count];
            for (int i = 0; i < ServiceSettings.Count; ++i)
                arrServiceSettings[i] = (String)ServiceSettings[i];
            // This delegate is how the licensing object asks this class to show a wizard page
            // during a check.
            TabChangeEventHandler onValidateSubDRARINIXLicenseHandler = new
                     TabChangeEventHandler(renlaNorUtilClassObj_OnValidateSubDRARINIXLicense);

            // Hands over the settings and the callback together; later calls such as
            // DRARINIXValidateSubscriptionLicense depend on this initialization.
            renlaNorUtilClassObj.Initialize2(arrServiceSettings, onValidateSubDRARINIXLicenseHandler);
        }

        /// <summary>
        /// Loads the licensing type by reflection and returns null when the type is not found or
        /// does not implement ILicenseEntry.
        /// </summary>
        private ILicenseEntry GetLicenseEntryInstance()
        {
            ILicenseEntry drarinixCustClassObj = null;
            // The assembly must be in the application's startup folder; Assembly.LoadFrom throws
            // if the file is missing.
            Assembly asm = Assembly.LoadFrom(System.IO.Path.Combine(Application.StartupPath, "RenlaNor.dll"));
            // The type name is resolved by ApplicationDocument.GetTypeFromDocType against the
            // loaded assembly; a null result leads to a null return.
            Type tempType = ApplicationDocument.GetTypeFromDocType("RenlaNor.LicenseEntryClass", asm);
            if (tempType != null)
            {
                // The "as" cast yields null instead of throwing when the created object does not
                // implement ILicenseEntry.
                drarinixCustClassObj = Activator.CreateInstance(tempType) as ILicenseEntry;
            }
            return drarinixCustClassObj;
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~DRARINIXLicenseEntry()
        {
        }

        /// <summary>
        /// This function checks subscription license.
        /// </summary>
        /// <param name="option">Menu Index</param>
        /// <returns>License status</returns>
        public int DRARINIXSubLicenseCheck(int option)
        {
            // Options 3 and 4 mark the run as silent for the LicenseRenew page; every other option
            // clears the flag, so it never carries over from an earlier call.
            if ((option == 3) || (option == 4))
            {
                m_bIsLicenserenewSilent = true;
            }
            else
            {
                m_bIsLicenserenewSilent = false;
            }
            // Zero means a valid license; the licensing object writes the status through the ref
            // argument, and each branch returns it unchanged.
            int licenseStatus = 0;
            // Serializes checks on the shared licensing object. It must not be null here, so the
            // constructor's setup must have succeeded before this method is used.
            lock (renlaNorUtilClassObj)
            {
                switch (option)
                {
                    // Moving and info requests pass 0 instead of the option value to the licensing
                    // object.
                    case (int)CCELICENSEOPTIONS.OnLicenseMove:
                        renlaNorUtilClassObj.DRARINIXMoveLicense(0,
                            ref licenseStatus);
                        break;
                    case (int)CCELICENSEOPTIONS.OnLicenseInfo:
                        renlaNorUtilClassObj.DRARINIXLicenseInfo(0,
                            ref licenseStatus);
                        break;
                    case (int)CCELICENSEOPTIONS.OnLicenseNotification:
                        // The notification check runs only when the stored NotifyStatus string
                        // parses as true; any other case returns status 0 without calling the
                        // licensing object.
                        if (Convert.ToBoolean(LicenseSettings.m_LicSettings.Notification.NotifyStatus))
                        {
                            // Waits two seconds on the calling thread before asking the licensing
                            // object to validate.
                            Thread.Sleep(2000);
                            renlaNorUtilClassObj.DRARINIXValidateSubscriptionLicense(option,
                                ref licenseStatus);
                            // Saves the notify choice; m_bIsNofifyNeed can be changed by the
                            // wizard callbacks that run inside the validation call just above, so
                            // this line must come after it.
                            LicenseSettings.m_LicSettings.Notification.NotifyStatus = m_bIsNofifyNeed.ToString();
                            DateTime time = System.DateTime.Today;
                            // Records today's date, with the time part at midnight, as the last
                            // update date in the license settings.
                            LicenseSettings.m_LicSettings.lastupdatedate.LUDate = time.ToString();
                        }
                        break;
                    case (int)CCELICENSEOPTIONS.OnTranslation:
                        // For translation, a non-zero status opens an error page directly instead
                        // of relying on the callback.
                        renlaNorUtilClassObj.DRARINIXValidateSubscriptionLicense(option,
                            ref licenseStatus);
                       
                        // non-zero status means license not valid or does not exist.
                        if (licenseStatus != 0)
                        {
                            // A separate wizard with no BtnClick subscription, so its buttons
                            // never call ResumeFlowRoute or change the shared wizard.
                            DRARINIXLicenseWizard translationWizardObj = new DRARINIXLicenseWizard();
                            SetApplicationSpecficSettingsForWiz(translationWizardObj);
                            string btnString = "";
                            string errorInformation= "Valid license is not available. Click \"Configure->License->Install\" menu for more details.";
                            translationWizardObj.SetNofityErrorinfo(errorInformation,btnString);
                            // Shows the same page index as the NotifyError callback case, with an
                            // empty button string.
                            translationWizardObj.SetTabIndex(39);
                            translationWizardObj.ShowDialog();
                        }

                        break;

                    default:
                        // Every other option goes straight to validation, passing the option value
                        // itself.
                        renlaNorUtilClassObj.DRARINIXValidateSubscriptionLicense(option,
                            ref licenseStatus);
                        break;
                }
            }
            return licenseStatus;
        }

        /// <summary>
        /// Event handler  for process the queried parameter in DRARINIXComCustClass object.       
        /// </summary>
        /// <param name="pVars">parameter used to exhange value between SafeUtil dll and DRARINIXSettings dll</param>
        private void renlaNorUtilClassObj_OnValidateSubDRARINIXLicense(string[] pVars)
        {
            // Reuses the wizard across callbacks; a new one is built only after Close has set the
            // field to null, and only new ones get the BtnClick subscription, so a wizard is never
            // subscribed twice.
            if (licenseWizardObj == null)
            {
                licenseWizardObj = new DRARINIXLicenseWizard();
                licenseWizardObj.BtnClick += new DRARINIXLicenseWizard.BtnClickHandler(licenseWizardObj_BtnClick);
            }
            // Applied on every callback, so path and address changes made through the setters
            // reach a reused wizard too.
            SetApplicationSpecficSettingsForWiz(licenseWizardObj);

            // Stored before any dialog opens because licenseWizardObj_BtnClick, which runs during
            // ShowDialog, computes its answer slots from this size.
            m_delegateArraySize = pVars.GetLength(0);
            buttonString = "";
            // Slot 0 is the page code sent by the licensing object; it must be a numeric string,
            // or Convert.ToInt32 throws FormatException.
            LICENSEWIZARDTABNAME tabIndex = (LICENSEWIZARDTABNAME)Convert.ToInt32((pVars.GetValue(0)));
            // Shared before the dialog opens so the click handler reads and writes this same
            // array.
            m_pVars = pVars;
            switch (tabIndex)
            {
                // Expiry-date pages read the date text from slot 5 and then open a fixed page
                // index.
                case LICENSEWIZARDTABNAME.ActiveDemoLicense:
                    {
                        licenseWizardObj.SetExpiringDate(pVars.GetValue(5).ToString());
                        licenseWizardObj.SetTabIndex(34);
                        licenseWizardObj.ShowDialog();
                    }
                    break;
                case LICENSEWIZARDTABNAME.ActiveSubscriptionLicense:
                    {
                        licenseWizardObj.SetExpiringDate(pVars.GetValue(5).ToString());
                        licenseWizardObj.SetTabIndex(27);
                        licenseWizardObj.ShowDialog();
                    }
                    break;
                case LICENSEWIZARDTABNAME.ActiveInterimLicense:
                    {
                        licenseWizardObj.SetExpiringDate(pVars.GetValue(5).ToString());
                        licenseWizardObj.SetTabIndex(35);
                        licenseWizardObj.ShowDialog();
                    }
                    break;
                // Uses the same page index as the active subscription case, without setting a
                // date.
                case LICENSEWIZARDTABNAME.ActiveLicense:
                    {
                        licenseWizardObj.SetTabIndex(27);
                        licenseWizardObj.ShowDialog();
                    }
                    break;
                case LICENSEWIZARDTABNAME.ReleaseRequestInfo:
                    {
                        licenseWizardObj.SetTabIndex(28);
                        licenseWizardObj.ShowDialog();
                    }
                    break;
                case LICENSEWIZARDTABNAME.ReleaseConfirmation:
                    {
                        // Slot 4 carries the new registration ID shown on the release confirmation
                        // page.
                        licenseWizardObj.SetNewRegID(pVars.GetValue(4).ToString(), m_userMailID);
                        licenseWizardObj.SetTabIndex(29);
                        licenseWizardObj.ShowDialog();
                    }
                    break;
                case LICENSEWIZARDTABNAME.ProductRegistration:
                    {
                        // A non-empty slot 5 is a status message: the wizard is flagged, shows the
                        // message and opens on its first tab; an empty slot shows a single space
                        // instead.
                        string statusMessage = pVars.GetValue(5).ToString();
                        if (statusMessage.Length > 0)
                            licenseWizardObj.SetStatusFlag(true);
                        else
                            licenseWizardObj.SetStatusFlag(false);
                        if (statusMessage.Length > 0)
                        {
                            licenseWizardObj.ShowStatusMessage(statusMessage);
                            licenseWizardObj.SetTabIndex(0);
                            // Selects the first tab on the tab control directly, in addition to
                            // SetTabIndex(0).
                            licenseWizardObj.drarinixTabControl1.SelectedTab = licenseWizardObj.drarinixTabControl1.Tabs[0];
                            licenseWizardObj.ShowDialog();
                        }
                        if (statusMessage.Length == 0)
                        {
                            licenseWizardObj.ShowStatusMessage(" ");
                            licenseWizardObj.SetTabIndex(0);
                            licenseWizardObj.ShowDialog();
                        }
                    }
                    break;
                case LICENSEWIZARDTABNAME.ConfirmLicenseInstallation:
                    {
                        licenseWizardObj.SetTabIndex(1);
                        licenseWizardObj.ShowDialog();
                    }
                    break;
                case LICENSEWIZARDTABNAME.LicenseRenew:
                    {
                        // Slot 5 again holds a status text; empty versus non-empty decides between
                        // "Close" and "Next" in silent mode.
                        string statusMessage = null;
                        statusMessage = pVars.GetValue(5).ToString();
                        // In silent mode no dialog opens; the wizard stays non-null, so the end of
                        // this handler writes "PauseFlowRoute" into the last slot.
                        if (m_bIsLicenserenewSilent)
                        {
                            if (statusMessage.Length == 0)
                            {
                                buttonString = "Close";
                            }
                            else
                            {
                                buttonString = "Next";
                            }
                        }
                        else
                        {
                            // In interactive mode the status flag and message are set and a dialog
                            // always opens on the same page index, whether or not a message is
                            // present.
                            if (statusMessage.Length > 0)
                                licenseWizardObj.SetStatusFlag(true);
                            else
                                licenseWizardObj.SetStatusFlag(false);
                            {
                                if (statusMessage.Length > 0)
                                {
                                    buttonString = "Next";
                                    licenseWizardObj.ShowStatusMessage(statusMessage);
                                    licenseWizardObj.SetTabIndex(2);
                                    licenseWizardObj.ShowDialog();
                                }
                                if (statusMessage.Length == 0)
                                {
                                    licenseWizardObj.ShowStatusMessage("");
                                    licenseWizardObj.SetTabIndex(2);
                                    licenseWizardObj.ShowDialog();
                                }
                            }

                        }
                    }
                    break;
                case LICENSEWIZARDTABNAME.NewOrExistingUser:
                    {
                        licenseWizardObj.SetTabIndex(13);
                        licenseWizardObj.ShowDialog();
                    }
                    break;
                case LICENSEWIZARDTABNAME.QuoteAndContact:
                    {
                        licenseWizardObj.SetTabIndex(14);
                        licenseWizardObj.ShowDialog();
                    }
                    break;
                case LICENSEWIZARDTABNAME.RequestForQuote:
                    {
                        // Defaults come from the saved profile; slots 3 to 6 replace them only
                        // when they are non-null, non-empty and not the text "null" in any letter
                        // case.
                        string name = DRARINIXSettings.ProfileSettings.userName;
                        string company = DRARINIXSettings.ProfileSettings.userCompanyName;
                        string mailID = DRARINIXSettings.ProfileSettings.userEmail;
                        string phNumber = DRARINIXSettings.ProfileSettings.userPhoneNumber;
                        // With exactly six entries, the read of slot 6 below is out of range; the
                        // licensing object must send at least seven.
                        if (pVars != null && pVars.Length >= 6)
                        {
                            // The text "null" is treated like an empty value, so a literal "null"
                            // from the licensing object never overwrites a profile field.
                            if (pVars.GetValue(3) != null && pVars.GetValue(3).ToString() != "" &&
                                pVars.GetValue(3).ToString().ToLower() != "null")
                            {
                                name = pVars.GetValue(3).ToString();
                            }
                            if (pVars.GetValue(4) != null && pVars.GetValue(4).ToString() != "" &&
                                pVars.GetValue(4).ToString().ToLower() != "null")
                            {
                                company = pVars.GetValue(4).ToString();
                            }
                            if (pVars.GetValue(5) != null && pVars.GetValue(5).ToString() != "" &&
                                pVars.GetValue(5).ToString().ToLower() != "null")
                            {
                                mailID = pVars.GetValue(5).ToString();
                            }
                            if (pVars.GetValue(6) != null && pVars.GetValue(6).ToString() != "" &&
                                pVars.GetValue(6).ToString().ToLower() != "null")
                            {
                                phNumber = pVars.GetValue(6).ToString();
                            }
                        }
                        licenseWizardObj.SetRequestForQuoteDetails(name, company, mailID, phNumber);
                        licenseWizardObj.SetTabIndex(15);
                        licenseWizardObj.ShowDialog();
                    }
                    break;
                // Both registration-ID error codes share one page; slot 4 is the ID, and a
                // non-empty slot 5 adds a post-dated message built from slots 4 and 5.
                case LICENSEWIZARDTABNAME.InvalidRegID:
                case LICENSEWIZARDTABNAME.PostDatedRegID:
                    {
                        licenseWizardObj.SetRegistrationID(pVars.GetValue(4).ToString());
                        if (pVars.GetValue(5).ToString() != "")
                        {
                            licenseWizardObj.SetPostDatedRIDMsg(pVars.GetValue(4).ToString(), pVars.GetValue(5).ToString());
                        }
                        licenseWizardObj.SetTabIndex(3);
                        licenseWizardObj.ShowDialog();
                    }
                    break;
                case LICENSEWIZARDTABNAME.RequestCompletedForPricingQuote:
                    {
                        licenseWizardObj.SetTabIndex(16);
                        licenseWizardObj.ShowDialog();
                    }
                    break;
                case LICENSEWIZARDTABNAME.ExistingCustomer:
                    {
                        licenseWizardObj.SetTabIndex(18);
                        licenseWizardObj.ShowDialog();
                    }
                    break;
                case LICENSEWIZARDTABNAME.LicenseMove:
                    {
                        licenseWizardObj.SetTabIndex(7);
                        licenseWizardObj.ShowDialog();
                    }
                    break;
                case LICENSEWIZARDTABNAME.ProductInfoRequest:
                    {
                        licenseWizardObj.SetTabIndex(17);
                        licenseWizardObj.ShowDialog();
                    }
                    break;
                case LICENSEWIZARDTABNAME.RequestCompletedForAdditionalInfo:
                    {
                        licenseWizardObj.SetTabIndex(6);
                        licenseWizardObj.ShowDialog();
                    }
                    break;

                case LICENSEWIZARDTABNAME.LicenseMoveCase1:
                    {
                        licenseWizardObj.SetTabIndex(19);
                        licenseWizardObj.ShowDialog();
                    }
                    break;
                case LICENSEWIZARDTABNAME.LicenseMoveCase1_ForgotRegID:
                    {
                        licenseWizardObj.SetTabIndex(9);
                        licenseWizardObj.ShowDialog();
                    }
                    break;
                case LICENSEWIZARDTABNAME.ConfirmInformRequest:
                    {
                        licenseWizardObj.SetTabIndex(6);
                        licenseWizardObj.ShowDialog();
                    }
                    break;
                case LICENSEWIZARDTABNAME.LicenseMoveCase2:
                    {
                        licenseWizardObj.SetTabIndex(10);
                        licenseWizardObj.ShowDialog();
                    }
                    break;
                case LICENSEWIZARDTABNAME.LicenseMoveCase3:
                    {
                        licenseWizardObj.SetTabIndex(11);
                        licenseWizardObj.ShowDialog();
                    }
                    break;
                case LICENSEWIZARDTABNAME.ConfirmRequestForLicenseMove:
                    {
                        licenseWizardObj.SetTabIndex(12);
                        licenseWizardObj.ShowDialog();
                    }
                    break;
                case LICENSEWIZARDTABNAME.SubscriptionReleased:
                    {
                        licenseWizardObj.SetTabIndex(21);
                        licenseWizardObj.ShowDialog();
                    }
                    break;
                case LICENSEWIZARDTABNAME.ExistingCustomerOtherIssues:
                    {
                        licenseWizardObj.SetTabIndex(17);
                        licenseWizardObj.ShowDialog();
                    }
                    break;
                case LICENSEWIZARDTABNAME.InvalidRegIDTroubleShooting1:
                    {
                        licenseWizardObj.SetTabIndex(4);
                        licenseWizardObj.ShowDialog();
                    }
                    break;
                case LICENSEWIZARDTABNAME.InvalidRegIDTroubleShooting2:
                    {
                        licenseWizardObj.SetTabIndex(5);
                        licenseWizardObj.ShowDialog();
                    }
                    break;
                case LICENSEWIZARDTABNAME.SubscriptionActive:
                    {
                        licenseWizardObj.SetTabIndex(42);
                        licenseWizardObj.ShowDialog();
                    }
                    break;
                case LICENSEWIZARDTABNAME.InterimLicenseExpired:
                    {
                        // Expired pages read the expiry date text from slot 5.
                        licenseWizardObj.SetExpiredDate(pVars.GetValue(5).ToString());
                        licenseWizardObj.SetTabIndex(23);
                        licenseWizardObj.ShowDialog();

                    }
                    break;
                case LICENSEWIZARDTABNAME.InterimLicenseExpiredMail:
                    {
                        licenseWizardObj.SetTabIndex(24);
                        licenseWizardObj.ShowDialog();

                    }
                    break;
                case LICENSEWIZARDTABNAME.ConnectionFailure:
                    {
                        licenseWizardObj.SetTabIndex(36);
                        licenseWizardObj.ShowDialog();
                    }
                    break;
                case LICENSEWIZARDTABNAME.NewUser:
                    {
                        licenseWizardObj.SetTabIndex(1);
                        // Opens the same page index as ConfirmLicenseInstallation.
                        licenseWizardObj.ShowDialog();
                    }
                    break;
                case LICENSEWIZARDTABNAME.EmailInformation:
                    {
                        string ucaRegistrationID = pVars.GetValue(4).ToString();
                        // Slot 4 carries the registration ID shown on the email information page.
                        licenseWizardObj.SetEmailInformation(ucaRegistrationID);
                        licenseWizardObj.SetTabIndex(37);
                        licenseWizardObj.ShowDialog();
                    }
                    break;
                case LICENSEWIZARDTABNAME.RequestCompletedForPaymentDetails:
                    {
                        licenseWizardObj.SetTabIndex(25);
                        licenseWizardObj.ShowDialog();
                    }
                    break;
                case LICENSEWIZARDTABNAME.LicenseMoveCase1_InvalidRegID:
                    {
                        licenseWizardObj.SetTabIndex(8);
                        licenseWizardObj.ShowDialog();
                    }
                    break;
                case LICENSEWIZARDTABNAME.SubscriptionLicenseExpired:
                    {
                        licenseWizardObj.SetExpiredDate(pVars.GetValue(5).ToString());
                        licenseWizardObj.SetTabIndex(30);
                        licenseWizardObj.ShowDialog();
                    }
                    break;
                case LICENSEWIZARDTABNAME.SubscriptionRenewalRequest:
                    {
                        // Same defaulting rule as RequestForQuote: profile values are used unless
                        // slots 3 to 6 hold real text.
                        string name = DRARINIXSettings.ProfileSettings.userName;
                        string company = DRARINIXSettings.ProfileSettings.userCompanyName;
                        string mailID = DRARINIXSettings.ProfileSettings.userEmail;
                        string phNumber = DRARINIXSettings.ProfileSettings.userPhoneNumber;

                        // The length test allows three entries, but slots up to 6 are read, so the
                        // array must hold at least seven entries.
                        if (pVars != null && pVars.Length >= 3)
                        {
                            if (pVars.GetValue(3) != null && pVars.GetValue(3).ToString() != "" &&
                                pVars.GetValue(3).ToString().ToLower() != "null")
                            {
                                name = pVars.GetValue(3).ToString();
                            }
                            if (pVars.GetValue(4) != null && pVars.GetValue(4).ToString() != "" &&
                                pVars.GetValue(4).ToString().ToLower() != "null")
                            {
                                company = pVars.GetValue(4).ToString();
                            }
                            if (pVars.GetValue(5) != null && pVars.GetValue(5).ToString() != "" &&
                                pVars.GetValue(5).ToString().ToLower() != "null")
                            {
                                mailID = pVars.GetValue(5).ToString();
                            }
                            if (pVars.GetValue(6) != null && pVars.GetValue(6).ToString() != "" &&
                                pVars.GetValue(6).ToString().ToLower() != "null")
                            {
                                phNumber = pVars.GetValue(6).ToString();
                            }
                        }
                        // Shares the quote details setter and page index with RequestForQuote.
                        licenseWizardObj.SetRequestForQuoteDetails(name, company, mailID, phNumber);
                        licenseWizardObj.SetTabIndex(15);
                        licenseWizardObj.ShowDialog();
                    }
                    break;
                case LICENSEWIZARDTABNAME.InterimProductRegistration:
                    {
                        // Works like ProductRegistration but on a different page index, and sets
                        // no message when slot 5 is empty.
                        string statusMessage = pVars.GetValue(5).ToString();
                        if (statusMessage.Length > 0)
                            licenseWizardObj.SetStatusFlag(true);
                        else
                            licenseWizardObj.SetStatusFlag(false);
                        if (statusMessage.Length > 0)
                        {
                            licenseWizardObj.ShowStatusMessage(statusMessage);
                            licenseWizardObj.SetTabIndex(26);
                            licenseWizardObj.ShowDialog();
                        }
                        if (statusMessage.Length == 0)
                        {
                            licenseWizardObj.SetTabIndex(26);
                            licenseWizardObj.ShowDialog();
                        }
                    }
                    break;
                case LICENSEWIZARDTABNAME.SubRenewalRequestCompleted:
                    {
                        licenseWizardObj.SetTabIndex(31);
                        licenseWizardObj.ShowDialog();
                    }
                    break;
                case LICENSEWIZARDTABNAME.DemoLicenseExpired:
                    {
                        licenseWizardObj.SetExpiredDate(pVars.GetValue(5).ToString());
                        licenseWizardObj.SetTabIndex(40);
                        licenseWizardObj.ShowDialog();
                    }
                    break;
                case LICENSEWIZARDTABNAME.NotifyError:
                    {
                        // Slot 4 holds the error text and the last slot the button text to show.
                        string ErrorMsg = pVars.GetValue(4).ToString();
                        // The last slot is read here before the end of the handler overwrites it
                        // with "PauseFlowRoute" or "Close".
                        string buttonMsg = pVars.GetValue(m_delegateArraySize - 1).ToString();
                        licenseWizardObj.SetNofityErrorinfo(ErrorMsg, buttonMsg);
                        licenseWizardObj.SetTabIndex(39);
                        licenseWizardObj.ShowDialog();
                    }
                    break;
                case LICENSEWIZARDTABNAME.LicenseNotification:
                    {
                        string expirymsg = null;
                        // Slot 4 names the license kind and slot 5 the number of days left; only
                        // "Subscription" and "Interim" choose a page index and message prefix.
                        string licenseName = pVars.GetValue(4).ToString();
                        string NofityMessage = pVars.GetValue(5).ToString();

                        int msg = 1;
                        // Example: licenseName "Subscription" and slot 5 "7" give message kind 2
                        // and the text "Your Subscription license is going to expire in 7 days".
                        if (licenseName == "Subscription")
                        {
                            msg = 2;
                            licenseWizardObj.SetTabIndex(45);
                            expirymsg = "Your Subscription license is going to expire in ";
                        }
                        else if (licenseName == "Interim")
                        {
                            msg = 1;
                            licenseWizardObj.SetTabIndex(38);
                            expirymsg = "Your Interim license is going to expire in ";
                        }
                        // For any other license name the prefix stays null, the text becomes just
                        // the day count plus " days", and msg stays 1.
                        expirymsg = expirymsg + NofityMessage;
                        expirymsg = expirymsg + " days";
                        licenseWizardObj.SetLicenseNotifyString(msg, expirymsg);
                        licenseWizardObj.ShowDialog();
                    }
                    break;
                case LICENSEWIZARDTABNAME.TamperKeySupportRequest:
                    {
                        licenseWizardObj.SetTabIndex(33);
                        licenseWizardObj.ShowDialog();
                    }
                    break;
                case LICENSEWIZARDTABNAME.SubscriptionNotFound:
                    {
                        licenseWizardObj.SetTabIndex(20);
                        licenseWizardObj.ShowDialog();
                    }
                    break;
                case LICENSEWIZARDTABNAME.SubscriptionActiveLicenseIssue:
                    {
                        licenseWizardObj.SetTabIndex(22);
                        licenseWizardObj.ShowDialog();
                    }
                    break;
                case LICENSEWIZARDTABNAME.TempEMailInformation:
                    {
                        // Slot 4 carries the registration ID shown on this page.
                        string ucaRegistrationID = pVars.GetValue(4).ToString();
                        licenseWizardObj.SetTempMailInformation(ucaRegistrationID);
                        licenseWizardObj.SetTabIndex(43);
                        licenseWizardObj.ShowDialog();
                    }
                    break;
                case LICENSEWIZARDTABNAME.TimeTamperedPage:
                    {
                        string passwordMessage = pVars.GetValue(4).ToString();
                        licenseWizardObj.SetTabIndex(46);
                        licenseWizardObj.ShowDialog();
                    }
                    break;
                case LICENSEWIZARDTABNAME.TamperKeyFixed:
                    {
                        licenseWizardObj.SetTabIndex(47);
                        licenseWizardObj.ShowDialog();
                    }
                    break;
                case LICENSEWIZARDTABNAME.RequestCompletedForTroubleShoot:
                    {
                        string ErrorMsg = pVars.GetValue(4).ToString();
                        // Uses the overload that takes only the error text from slot 4.
                        licenseWizardObj.SetNofityErrorinfo(ErrorMsg);
                        licenseWizardObj.SetTabIndex(48);
                        licenseWizardObj.ShowDialog();
                    }
                    break;
            }
            // ShowDialog blocks until the wizard closes; if the user pressed Close, the click
            // handler has already set the wizard to null by this point.
            if (licenseWizardObj != null)
            {
                buttonString = "PauseFlowRoute";
                // A live wizard means the flow is still in progress, so the licensing object is
                // told to pause; m_delegateArraySize - 1 is the same last slot as pVars.Length -
                // 1.
                pVars.SetValue(buttonString, m_delegateArraySize - 1);
            }
            else
            {
                // After Close the last slot tells the licensing object the user closed the wizard.
                buttonString = "Close";
                pVars.SetValue(buttonString, pVars.Length - 1);
            }
            // Kept in sync so the next click handler call sees the array with its updated last
            // slot.
            m_pVars = pVars;
        }

        ///<summary>
        /// This event handles the button click events occurred in license wizard screens.
        ///</summary>
        ///<param name="ButtonText">Button click text</param>
        private void licenseWizardObj_BtnClick(string ButtonText)
        {

            // Reads the page code from the array saved by the latest callback; this handler only
            // runs while that callback's dialog is open.
            LICENSEWIZARDTABNAME tabIndex = (LICENSEWIZARDTABNAME)Convert.ToInt32((m_pVars.GetValue(0)));
            // Close ends the flow: the notify choice is kept for a notification page, the form
            // closes and the field is cleared, and ResumeFlowRoute is not called.
            if (ButtonText == "Close")
            {
                // Reads the choice before closing the form, since the field is cleared right
                // after.
                if (tabIndex == LICENSEWIZARDTABNAME.LicenseNotification)
                    m_bIsNofifyNeed = licenseWizardObj.GetNotifyIndex();
                ((Form)licenseWizardObj).Close();
                // Clearing the field lets the callback's tail detect the close and makes the next
                // callback build a new wizard.
                licenseWizardObj = null;
                return;
            }
            // Each page writes its answer into agreed slots: most use size - 2; quote and renewal
            // pages also fill slots 3 to 6; interim-expired mail pages use slots 5 and 6.
            switch (tabIndex)
            {
                case LICENSEWIZARDTABNAME.ProductRegistration:
                    // Only when slot 5 was empty (no status message) are the entered registration
                    // ID and the dialog index returned. Example: with ten entries the ID goes to
                    // slot 8 and the index to slot 7.
                    if (m_pVars.GetValue(5).ToString().Length == 0)
                    {
                        m_pVars.SetValue(licenseWizardObj.GetNewRegID(), m_delegateArraySize - 2);
                        m_pVars.SetValue(licenseWizardObj.GetProductRegistrationDialogIndex(), m_delegateArraySize - 3);
                    }
                    break;
                case LICENSEWIZARDTABNAME.NewOrExistingUser:
                    {
                        // List index 0 maps to "New" and any other index to "Exist"; the licensing
                        // object branches on these exact strings.
                        if (licenseWizardObj.GetNewUserIndex() == 0)
                            m_pVars.SetValue("New", m_delegateArraySize - 2);
                        else
                            m_pVars.SetValue("Exist", m_delegateArraySize - 2);
                    }
                    break;
                case LICENSEWIZARDTABNAME.QuoteAndContact:
                    {
                        if (licenseWizardObj.GetQuoteContactIndex() == 0)
                            m_pVars.SetValue("Quote", m_delegateArraySize - 2);
                        else
                            m_pVars.SetValue("ContactDRARINIX", m_delegateArraySize - 2);
                    }
                    break;
                case LICENSEWIZARDTABNAME.RequestForQuote:
                    {
                        // Returns the edited contact details in slots 3 to 6, matching the slots
                        // the callback read them from, and the subscription period in the answer
                        // slot.
                        m_pVars.SetValue(licenseWizardObj.GetNewUserName(), 3);
                        m_pVars.SetValue(licenseWizardObj.GetNewUserCompany(), 4);
                        m_pVars.SetValue(licenseWizardObj.GetNewUserMail(), 5);
                        m_pVars.SetValue(licenseWizardObj.GetNewUserPhNum(), 6);
                        m_pVars.SetValue(licenseWizardObj.GetNewUserSubPeriod(), m_delegateArraySize - 2);
                        break;
                    }
                case LICENSEWIZARDTABNAME.ExistingCustomer:
                    {
                        // Index 0, 1 and any other value map to three fixed strings that the
                        // licensing object reads as the user's choice.
                        if (licenseWizardObj.GetExistingCustomerIndex() == 0)
                            m_pVars.SetValue("License Move", m_delegateArraySize - 2);
                        else if (licenseWizardObj.GetExistingCustomerIndex() == 1)
                            m_pVars.SetValue("No valid subscription", m_delegateArraySize - 2);
                        else
                            m_pVars.SetValue("Other issues", m_delegateArraySize - 2);
                    }
                    break;
                case LICENSEWIZARDTABNAME.LicenseMove:
                    {
                        if (licenseWizardObj.GetLicenseMoveIndex() == 0)
                            m_pVars.SetValue("License Released", m_delegateArraySize - 2);
                        else if (licenseWizardObj.GetLicenseMoveIndex() == 1)
                            m_pVars.SetValue("Did not release", m_delegateArraySize - 2);
                        else
                            m_pVars.SetValue("Unable to release", m_delegateArraySize - 2);
                    }
                    break;
                case LICENSEWIZARDTABNAME.ProductInfoRequest:
                    {
                        m_pVars.SetValue(licenseWizardObj.GetProductInfoDetails(), m_delegateArraySize - 2);
                        break;
                    }
                case LICENSEWIZARDTABNAME.LicenseMoveCase3:
                    {
                        m_pVars.SetValue(licenseWizardObj.GetLicenseMoveReason(), m_delegateArraySize - 2);
                        break;
                    }
                case LICENSEWIZARDTABNAME.ExistingCustomerOtherIssues:
                    {
                        m_pVars.SetValue(licenseWizardObj.GetProductInfoDetails(), m_delegateArraySize - 2);
                        break;
                    }
                case LICENSEWIZARDTABNAME.InvalidRegIDTroubleShooting1:
                    {
                        if (licenseWizardObj.GetNewReleasedIndex() == 0)
                            m_pVars.SetValue("New Subscription", m_delegateArraySize - 2);
                        else
                            m_pVars.SetValue("Released License", m_delegateArraySize - 2);
                        break;
                    }
                case LICENSEWIZARDTABNAME.InterimLicenseExpired:
                    {
                        // A true result sends "Product" and false sends an empty string in the
                        // answer slot.
                        if (licenseWizardObj.GetNewRegIDAvaliable())
                            m_pVars.SetValue("Product", m_delegateArraySize - 2);
                        else
                            m_pVars.SetValue("", m_delegateArraySize - 2);
                        break;
                    }
                case LICENSEWIZARDTABNAME.InterimLicenseExpiredMail:
                    {
                        // Slots 5 and 6 are overwritten with the subscription period and payment
                        // details.
                        m_pVars.SetValue(licenseWizardObj.GetInterimSubPeriod(), 5);
                        m_pVars.SetValue(licenseWizardObj.GetPaymentDetails(), 6);
                        break;
                    }
                case LICENSEWIZARDTABNAME.LicenseMoveCase1_InvalidRegID:
                    {
                        if (licenseWizardObj.GetLicenseMoveCase1Index() == 0)
                            m_pVars.SetValue("Entered RegID", m_delegateArraySize - 2);
                        else
                            m_pVars.SetValue("Not Remembered RegID", m_delegateArraySize - 2);
                        break;
                    }
                case LICENSEWIZARDTABNAME.SubscriptionLicenseExpired:
                    {
                        if (licenseWizardObj.GetSubExpiredIndex() == 0)
                            m_pVars.SetValue("Send SubScription", m_delegateArraySize - 2);
                        else
                            m_pVars.SetValue("Enter RegID", m_delegateArraySize - 2);
                    }
                    break;
                case LICENSEWIZARDTABNAME.SubscriptionRenewalRequest:
                    {
                        m_pVars.SetValue(licenseWizardObj.GetNewUserName(), 3);
                        m_pVars.SetValue(licenseWizardObj.GetNewUserCompany(), 4);
                        m_pVars.SetValue(licenseWizardObj.GetNewUserMail(), 5);
                        m_pVars.SetValue(licenseWizardObj.GetNewUserPhNum(), 6);
                        m_pVars.SetValue(licenseWizardObj.GetNewUserSubPeriod(), m_delegateArraySize - 2);
                    }
                    break;
                case LICENSEWIZARDTABNAME.InterimProductRegistration:
                    {
                        // Only the interim registration ID is returned, in the answer slot.
                        string statusMessage = m_pVars.GetValue(5).ToString();
                        m_pVars.SetValue(licenseWizardObj.GetInterimRegID(), m_delegateArraySize - 2);
                        break;
                    }
                case LICENSEWIZARDTABNAME.DemoLicenseExpired:
                    {
                        // Index 0 asks for a quote; any other index means the user will enter a
                        // registration ID.
                        if (licenseWizardObj.GetDemoExpIndex() == 0)
                        {
                            m_pVars.SetValue("Request for Quote", m_delegateArraySize - 2);
                        }
                        else
                        {
                            m_pVars.SetValue("Enter RegID", m_delegateArraySize - 2);
                        }
                    }
                    break;
                case LICENSEWIZARDTABNAME.LicenseNotification:
                    {
                        // The notify choice is kept and the flow continues;
                        // DRARINIXSubLicenseCheck saves it after the validation call returns.
                        m_bIsNofifyNeed = licenseWizardObj.GetNotifyIndex();
                    }
                    break;

                // These pages send no answer; only the button text is written below.
                case LICENSEWIZARDTABNAME.EmailInformation:
                case LICENSEWIZARDTABNAME.InvalidRegID:
                case LICENSEWIZARDTABNAME.InvalidRegIDTroubleShooting2:
                case LICENSEWIZARDTABNAME.LicenseMoveCase1:
                case LICENSEWIZARDTABNAME.LicenseMoveCase1_ForgotRegID:
                case LICENSEWIZARDTABNAME.LicenseMoveCase2:
                case LICENSEWIZARDTABNAME.LicenseRenew:
                case LICENSEWIZARDTABNAME.NewUser:
                case LICENSEWIZARDTABNAME.NotifyError:
                case LICENSEWIZARDTABNAME.ReleaseConfirmation:
                case LICENSEWIZARDTABNAME.ReleaseRequestInfo:
                case LICENSEWIZARDTABNAME.RequestCompletedForAdditionalInfo:
                case LICENSEWIZARDTABNAME.RequestCompletedForPaymentDetails:
                case LICENSEWIZARDTABNAME.RequestCompletedForPricingQuote:
                case LICENSEWIZARDTABNAME.SubscriptionActive:
                case LICENSEWIZARDTABNAME.SubscriptionActiveLicenseIssue:
                    break;

            }
            // Every page that is not closed reports the clicked button's text in the last slot,
            // replacing the "PauseFlowRoute" marker if the callback already wrote it.
            m_pVars.SetValue(ButtonText, m_delegateArraySize - 1);
            int arraySize = m_delegateArraySize;
            // The size is passed by reference, so it is copied into a local first and
            // m_delegateArraySize keeps its value whatever the licensing object writes back.
            renlaNorUtilClassObj.ResumeFlowRoute(m_pVars, ref arraySize);
        }

        /// <summary>
        /// Checks a plugin's license; a null details array returns -7 with a message, without
        /// calling the licensing object.
        /// </summary>
        public int CheckPlugInStatus(string[] pluginDetails, ref string LicenseStatus)
        {
            // -7 and the "missing" message are the results for null input; non-null input replaces
            // both.
            int status = -7;
            LicenseStatus = "Plugin product details is missing";
            if (pluginDetails != null)
            {
                // The message is cleared first so the licensing object starts from an empty
                // string.
                LicenseStatus = "";
                // The returned value replaces status, and that return value wins over anything the
                // licensing object wrote to status through the ref argument.
                status = renlaNorUtilClassObj.CheckPluginStatus(pluginDetails, ref LicenseStatus, ref status);
            }
            return status;
        }
    }
}
