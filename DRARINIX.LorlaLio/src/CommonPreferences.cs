/*
 * Shows an options form built on the wizard base form, with one page for how updates are handled
 * and one for direct or proxy Internet access. The product constructor copies stored values from
 * the shared GeneralSettings and DRARINIXSettings objects into the controls. Confirm, or a host
 * calling SaveValues, writes them back, and the proxy page must pass validation first. The
 * Internet page can also run a connection test. The test builds a WebProxy from the current
 * control text, makes one service call and writes a diagnostic log, which the same button then
 * opens. The button text and a status label hold the test state between clicks, and any change to
 * the proxy controls resets them.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Infragistics.Win.UltraWinTree;
using DRARINIX.EnSuiteUIUtility;
using System.Security.Cryptography;
using System.IO;
// The licence service's web-service proxy (003), its address from CydaLin's settings.
using WKG_DBAccess = CydaLin.WKG_DBAccess;


namespace DRARINIX.LorlaLio
{
    /// <summary>
    /// The public GetSettingsPages, SaveValues and RestoreUISettings let a host load, embed and
    /// save the two pages without showing this form as a dialog.
    /// </summary>
    public class CommonPreferences : DRARINIXWizard, ISettingsUI
    {
        /// <summary>
        /// This name is used as the caption of validation message boxes. It stays null when the
        /// parameterless constructor is used.
        /// </summary>
        private string m_productName;
        /// <summary>
        /// The log writer is shared across the steps of one connection check. It is null between
        /// checks. WriteCheckConnectionLog opens it on first use, and CheckNetworkConnection closes
        /// and clears it on both its success and failure paths.
        /// </summary>
        private System.IO.StreamWriter SW_Log;
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private DRARINIXLabel drarinixTabHeaderLabel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DRARINIXLabel drarinixTitleLabel1;
        private DRARINIXLabel drarinixTabContentLabel1;
        private DRARINIXTabControl drarinixTabControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private DRARINIXRadioButton drarinixProxySettingRadioButton;
        private DRARINIXLabel drarinixLabel9;
        private DRARINIXLabel drarinixLabel8;
        private DRARINIXEditBox drarinixPasswordEditBox;
        private DRARINIXEditBox drarinixUserNameEditBox;
        private DRARINIXEditBox drarinixProxyPortEditBox;
        private DRARINIXLabel drarinixLabel3;
        private DRARINIXLabel drarinixLabel4;
        private DRARINIXLabel drarinixLabel5;
        private DRARINIXLabel drarinixLabel6;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private DRARINIXCheckBox drarinixAuthenticationCheckBox;
        private DRARINIXLabel drarinixLabel10;
        private DRARINIXLabel drarinixLabel7;
        private DRARINIXEditBox drarinixDomainEditBox;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private DRARINIXRadioButton drarinixUpdateRadioButton;
        private DRARINIXLabel drarinixLabel2;
        public DRARINIXGroupBox drarinixProxySettingsGroupBox;
        public DRARINIXEditBox drarinixProxyAddressEditBox;
        private DRARINIXLabel drarinixLabel13;
        private DRARINIXLabel drarinixLabel12;
        private DRARINIXLabel drarinixLabel15;
        private DRARINIXLabel drarinixLabel21;
        /// <summary>
        /// The status label and the button together hold the connection-test state. Before a test
        /// the label is empty and the button reads "Check Connection". After a test the label shows
        /// the result and the button reads "View Log File".
        /// </summary>
        private DRARINIXLabel lblNetworkStatusMsg;
        private DRARINIXButton btnCheckConnection1;
        /// <summary>
        /// The diagnostic log is written next to the executable and replaced on every connection
        /// check.
        /// </summary>
        private string ErrorLogFileName = System.Windows.Forms.Application.StartupPath + "\\Diagnostics.log";

        /// <summary>
        /// This constructor only builds the controls and does not load any stored settings.
        /// </summary>
        public CommonPreferences()
        {
            // Without LoadInternetSettings, the proxy option keeps the designer's CheckedIndex of
            // 1, and m_productName stays null for message box captions.
            InitializeComponent();
        }

        /// <summary>
        /// This returns the same live page object that GetSettingsPages includes, not a copy. If
        /// the reset to index 0 changes the selection, the ValueChanged handler hides the proxy
        /// group and clears the test status.
        /// </summary>
        public Infragistics.Win.UltraWinTabControl.UltraTabPageControl GetInternetSettingsPage()
        {            
            // Handing out the Internet page resets it to the direct-connection option.
            drarinixProxySettingRadioButton.CheckedIndex = 0;
            return this.ultraTabPageControl5;
        }

        /// <summary>
        /// Settings are loaded after InitializeComponent, so the controls exist and the designer
        /// defaults are overwritten with the stored values.
        /// </summary>
        public CommonPreferences(string strProductName, ApplicationCategory appCategory)
        {
            InitializeComponent();
            m_productName = strProductName;
            // The name is substituted before any settings are loaded, so the Update page label
            // shows the product name from the start.
            ChangeApplicationName(strProductName);

            // The Internet and Update loads touch separate controls, so their order does not
            // matter. Setting the proxy option index here can fire the ValueChanged handler, which
            // shows or hides the proxy group to match the stored setting.
            LoadInternetSettings();
            LoadCommonSettings();
        }

        private void ChangeApplicationName(string appName)
        {
            // For example, with appName "Studio" the designer text "EnSuite can check for
            // available updates..." becomes "Studio can check for available updates...". Every
            // occurrence is replaced. A null name passes the inequality test, and Replace then
            // removes the word.
            string lbl = this.drarinixLabel2.Text;
            string strOldName = "EnSuite";
            // The product name is substituted into the label only when the default name is present
            // and the product name is different from it.
            if (!string.IsNullOrEmpty(lbl) && lbl.Contains(strOldName) && appName!= strOldName)
            {
                this.drarinixLabel2.Text = lbl.Replace(strOldName, appName);
            }
        }
        // Summary:
        //     Fired after the active tab has been changed.
        //
        // Parameters:
        //   sender:
        //     The object that fired the event.
        //
        //   e:
        //     An System.EventArgs that contains the event data.

        private void drarinixTabControl2_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
        }

        /// <summary>
        /// base.OnLoad raises the Load event after the buttons are changed, so Load handlers see
        /// the relabelled buttons.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // The wizard buttons are repurposed. Next confirms and saves, Finish closes without
            // saving, and Prev is hidden because this dialog has no previous step.
            this.drarinixButtonPrev.Hide();
            this.drarinixButtonNext.Text = "Confirm";
            this.drarinixButtonFinish.Text = "Close";
            base.OnLoad(e);
        }
        
        /// <summary>
        /// This is called from the constructor, GetSettingsPages and RestoreUISettings, so each of
        /// them discards an unsaved update choice in the option set.
        /// </summary>
        private void LoadCommonSettings()
        {

            // The index mapping here must mirror SaveCommonSettings: 0 is AutoUpdate and 1 is
            // NotifyAndUpdate. The option set has only two items, so NotifyNoUpdate leaves no item
            // checked (-1), which SaveCommonSettings saves back as NotifyNoUpdate. Any state not
            // listed falls to index 1.
            if (GeneralSettings.CommonSettings.updateState == GeneralSettings.UpdateState.AutoUpdate)
                this.drarinixUpdateRadioButton.CheckedIndex = 0;
            else if (GeneralSettings.CommonSettings.updateState == GeneralSettings.UpdateState.NotifyNoUpdate)
                this.drarinixUpdateRadioButton.CheckedIndex = -1;
            else
                this.drarinixUpdateRadioButton.CheckedIndex = 1;
            
        }

        /// <summary>
        /// This only assigns updateState and calls no save routine, unlike SaveInternetSettings,
        /// which ends with SaveSettings.
        /// </summary>
        private void SaveCommonSettings()
        {
            // This is the inverse of the mapping in LoadCommonSettings. Any index other than 0 or
            // 1 is saved as NotifyNoUpdate.
            if (this.drarinixUpdateRadioButton.CheckedIndex == 0)
                GeneralSettings.CommonSettings.updateState = GeneralSettings.UpdateState.AutoUpdate;
            else if (this.drarinixUpdateRadioButton.CheckedIndex == 1)
                GeneralSettings.CommonSettings.updateState = GeneralSettings.UpdateState.Notify;
            else
                GeneralSettings.CommonSettings.updateState = GeneralSettings.UpdateState.NotifyNoUpdate;
        }

        /// <summary>
        /// This returns false only when the proxy item is chosen and the address or port box is
        /// empty; the direct item always returns true. The checks compare against "" exactly, so a
        /// box that holds only spaces passes. Index -1, with nothing checked, takes the proxy
        /// branch.
        /// </summary>
        public bool SaveInternetSettings()
        {
            // Index 0 is the direct-connection item. Choosing it clears all stored proxy fields
            // before saving.
            if (drarinixProxySettingRadioButton.CheckedIndex == 0) 
            {
                DRARINIXSettings.ProxySettings.IsProxyServer = false;
                DRARINIXSettings.ProxySettings.ProxyAddress = "";
                DRARINIXSettings.ProxySettings.Proxyport = "";
                DRARINIXSettings.ProxySettings.ProxyUserName = "";
                DRARINIXSettings.ProxySettings.ProxyPassword = "";
                // UseWindowsAuth is not written in this branch, so the stored flag keeps its
                // earlier value after a switch to a direct connection.
                DRARINIXSettings.ProxySettings.ProxyDomain = "";
            }
            else
            {
                // Validation happens before any proxy field is written. On failure nothing is
                // stored, and returning false keeps the dialog open.
                if (this.drarinixProxyAddressEditBox.Text == "" || this.drarinixProxyPortEditBox.Text == "")
                {
                    MessageBox.Show("Please enter both Proxy Address and Proxy Port to continue", m_productName);
                    return false;
                }

                DRARINIXSettings.ProxySettings.IsProxyServer = true;
                // The raw box text is stored without trimming, while the connection test trims
                // before use. The port is kept as a string and is not checked for digits here.
                DRARINIXSettings.ProxySettings.ProxyAddress = this.drarinixProxyAddressEditBox.Text;
                DRARINIXSettings.ProxySettings.Proxyport = this.drarinixProxyPortEditBox.Text;
                DRARINIXSettings.ProxySettings.ProxyUserName = this.drarinixUserNameEditBox.Text;
                DRARINIXSettings.ProxySettings.ProxyPassword = this.drarinixPasswordEditBox.Text;
                DRARINIXSettings.ProxySettings.ProxyDomain = this.drarinixDomainEditBox.Text;
                if (drarinixAuthenticationCheckBox.Checked == true)
                {
                    DRARINIXSettings.ProxySettings.UseWindowsAuth = true;
                }
                else
                {
                    DRARINIXSettings.ProxySettings.UseWindowsAuth = false;
                }
            }
            // Settings are persisted for both branches, and only after validation has passed.
            DRARINIXSettings.ProxySettings.SaveSettings();
            return true;
        }
        /// <summary>
        /// This copies the fields back even when the stored setting is direct, in which case
        /// SaveInternetSettings has blanked them and the boxes come back empty. Setting the
        /// edit-box text and the check box can run their change handlers. Those handlers reset the
        /// test state and enable or disable the user name and password boxes to match.
        /// </summary>
        private void LoadInternetSettings()
        {


            if (DRARINIXSettings.ProxySettings.IsProxyServer == false)
                drarinixProxySettingRadioButton.CheckedIndex = 0;
            else
                drarinixProxySettingRadioButton.CheckedIndex = 1;

            this.drarinixProxyAddressEditBox.Text = DRARINIXSettings.ProxySettings.ProxyAddress;
            this.drarinixProxyPortEditBox.Text = DRARINIXSettings.ProxySettings.Proxyport;
            this.drarinixUserNameEditBox.Text = DRARINIXSettings.ProxySettings.ProxyUserName;
            this.drarinixPasswordEditBox.Text = DRARINIXSettings.ProxySettings.ProxyPassword;
            this.drarinixDomainEditBox.Text = DRARINIXSettings.ProxySettings.ProxyDomain;
            if (DRARINIXSettings.ProxySettings.UseWindowsAuth == true)
                this.drarinixAuthenticationCheckBox.Checked = true;
            else
                this.drarinixAuthenticationCheckBox.Checked = false;
        }


        /// <summary>
        /// This fills the proxy controls from the current user's system Internet Settings key and
        /// saves nothing. Stored settings change only if SaveInternetSettings runs afterwards. A
        /// missing key or a missing ProxyEnable value leaves the direct option selected.
        /// </summary>
        public void SetProxyInformation()
        {
            // The method starts from the direct-connection option and switches away from it only
            // when the Internet Settings key shows an enabled proxy.
            drarinixProxySettingRadioButton.CheckedIndex = 0;
            String KeyPath = "Software\\Microsoft\\Windows\\CurrentVersion\\Internet Settings\\";
            // OpenSubKey without the writable flag opens the key for reading only, which is all
            // this method needs.
            Microsoft.Win32.RegistryKey Key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(KeyPath);
            if (Key != null)
            {
                Object Val = Key.GetValue("ProxyEnable");
                if (Val != null)
                {
                    // ProxyEnable is stored as a DWORD, so the boxed value is unboxed straight to
                    // int. A value of any other registry type would make this cast throw.
                    int val = (int)Val;
                    // Any ProxyEnable value other than 1, such as 0, keeps the direct option.
                    if (val == 1)
                    {
                        String strVal = Key.GetValue("ProxyServer") as string;
                        if (strVal != null)
                        {
                            // ProxyServer is split into host and port. For example, "host:8080"
                            // fills the address box with "host" and the port box with "8080". With
                            // no colon, only the address box is set and the port box keeps
                            // whatever text it had.
                            if (strVal.ToString().Contains(":"))
                            {
                                char[] splitter = { ':' };
                                string[] SplitStr = new string[2];
                                // Only the first two pieces of the split are read, so with
                                // "host:8080:x" the text after the second colon is not shown.
                                SplitStr = strVal.ToString().Split(splitter);
                                this.drarinixProxyAddressEditBox.Text = SplitStr[0];
                                this.drarinixProxyPortEditBox.Text = SplitStr[1];
                            }
                            else
                                this.drarinixProxyAddressEditBox.Text = strVal.ToString();
                            // The proxy option is selected only when proxying is enabled and a
                            // ProxyServer string exists. Otherwise the direct option chosen at the
                            // top of this method stays in place.
                            drarinixProxySettingRadioButton.CheckedIndex = 1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The Prev button is hidden in OnLoad, so this handler is wired but has nothing to respond
        /// to.
        /// </summary>
        private void drarinixButtonPrev_Click(object sender, EventArgs e)
        {
        }

        private void drarinixButtonNext_Click(object sender, EventArgs e)
        {
            // The update choice is applied before proxy validation runs, so it takes effect even
            // when the proxy check rejects the save and the dialog stays open.
            SaveCommonSettings();
            // On success, DialogResult is set to OK before Close, so the code that showed the
            // dialog sees a confirmation. On failure, the message from SaveInternetSettings has
            // already been shown and the form stays open.
            if (SaveInternetSettings() == true)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
                return;
        }

        private void drarinixButtonFinish_Click(object sender, EventArgs e)   
        {
            // Closing here skips SaveCommonSettings and SaveInternetSettings, so edits made in the
            // dialog are not stored.
            this.Close();
        }

        private void drarinixProxySettingRadioButton_ValueChanged(object sender, EventArgs e)
        {
            // Index 0, the direct item, hides the proxy fields. Index 1, and also -1 when nothing
            // is checked, shows them.
            if (drarinixProxySettingRadioButton.CheckedIndex == 0)
                drarinixProxySettingsGroupBox.Visible=false;
            else
                drarinixProxySettingsGroupBox.Visible=true;
            // Changing the connection type makes any earlier test result stale. The status is
            // cleared and the button goes back to check mode, so an outdated log is no longer
            // offered.
            lblNetworkStatusMsg.Text = "";
            btnCheckConnection1.Text = "Check Connection";     
        }

        private void drarinixAuthenticationCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Windows authentication uses the default credentials, so the user name and password
            // boxes are disabled while it is checked.
            if (this.drarinixAuthenticationCheckBox.Checked == true)
            {
                this.drarinixUserNameEditBox.Enabled = false;
                this.drarinixPasswordEditBox.Enabled = false;
            }
            else
            {
                this.drarinixUserNameEditBox.Enabled = true;
                this.drarinixPasswordEditBox.Enabled = true;
            }
            lblNetworkStatusMsg.Text = "";
            btnCheckConnection1.Text = "Check Connection";
        }


        /// <summary>
        /// Settings are reloaded from storage each time the pages are requested, which discards any
        /// unsaved edits in the controls.
        /// </summary>
        public ArrayList GetSettingsPages()
        {
            // Only the status text is cleared here. The button keeps its text unless a change
            // handler fired by the reload below resets it.
            lblNetworkStatusMsg.Text = "";
            LoadInternetSettings();
            LoadCommonSettings();
            // The same two page objects are returned on every call, Internet first and Update
            // second. The host therefore shares these live controls and their handlers.
            return new ArrayList() { ultraTabPageControl5, ultraTabPageControl3 };           
        }

        /// <summary>
        /// The update choice is always applied. The return value reflects only the proxy validation
        /// and save.
        /// </summary>
        public bool SaveValues()
        {
            SaveCommonSettings();
            return SaveInternetSettings();
        }

        /// <summary>
        /// This restores the recent file and recent page menu lists from GeneralSettings and then
        /// reloads the update choice. The proxy controls are left as they are.
        /// </summary>
        public void RestoreUISettings()
        {
            GeneralSettings.RecentFileList_new.RestoreRecentFileMenuList();
            GeneralSettings.RecentPageList.RestoreRecentPageMenuList();
            LoadCommonSettings();
        }

        /* Check the Network Connectivity */
        private bool CheckNetworkConnection()
        {
            // This runs synchronously on the UI thread. It sets the in-progress appearance, writes
            // the system-information header, applies the proxy from the controls when that option
            // is chosen, and makes one service call. Any exception in these steps counts as the
            // failure signal. It returns true on success and false on failure, but
            // btnCheckConnection_Click ignores the result.
            try
            {
                Infragistics.Win.Appearance drarinixLabelApp = new Infragistics.Win.Appearance();
                drarinixLabelApp.ForeColor =  SystemColors.ActiveCaption;
                lblNetworkStatusMsg.Appearance = drarinixLabelApp;
                lblNetworkStatusMsg.Text = "Checking in progress, Please wait...";
                // Refresh repaints the status label at once, because the connection work below
                // runs on the UI thread and would otherwise block the repaint until it finished.
                lblNetworkStatusMsg.Refresh();
                // A new service object is created for each check, so a proxy applied during an
                // earlier check does not carry over.
                WKG_DBAccess.WKG_DBAccess PassportObj = new WKG_DBAccess.WKG_DBAccess();
                // The header is the first log output of a check, so its first line creates the
                // file and replaces the log from the previous check.
                WriteDefault_CheckConectLogMsg();
                
                // Index 1 is the proxy item. The proxy details and credentials are logged and
                // applied only in that case.
                if (this.drarinixProxySettingRadioButton.CheckedIndex == 1) // User configured - Yes/No
                {
                    WriteCheckConnectionLog("Is proxy enabled: Yes");
                    if (this.drarinixAuthenticationCheckBox.Checked == true)
                        WriteCheckConnectionLog("Is windows authentication: Yes");
                    else
                        WriteCheckConnectionLog("Is windows authentication: No");
                    
                    // This overload takes the service object and sets its Proxy from the edit
                    // boxes. The parameterless SetProxyInformation reads the registry instead.
                    SetProxyInformation(ref PassportObj);//With Proxy Information
                }
                else
                {
                    WriteCheckConnectionLog("Is proxy enabled: No");
                }
                // Success is reported whenever nothing has thrown up to this point, from building
                // the object, applying the proxy, or this call. The return value of the call is
                // not inspected.
                PassportObj.SLIMS_GetLastErrorMessage();
                lblNetworkStatusMsg.Text = "Successfully connected to the server.";
                WriteCheckConnectionLog("Connectivity to server: Yes");
                // The leading "\n\r" breaks the line before the separator, in addition to the line
                // end that WriteLine adds.
                WriteCheckConnectionLog("\n\r------------------------------------------------------------------------------------");
                WriteCheckConnectionLog("                             End of Check Connection report                     ");
                WriteCheckConnectionLog("------------------------------------------------------------------------------------");
                Infragistics.Win.Appearance drarinixLabelAppconn = new Infragistics.Win.Appearance();
                drarinixLabelAppconn.ForeColor = Color.Blue;
                drarinixLabelAppconn.TextVAlignAsString = "Middle";
                lblNetworkStatusMsg.Appearance = drarinixLabelAppconn;
                // This text is the state that btnCheckConnection_Click reads on the next click, so
                // the next click opens the log.
                this.btnCheckConnection1.Text = "View Log File";
                // Closing the writer releases the file so it can be opened for viewing. Setting it
                // to null makes the next check create a new file.
                if (SW_Log != null)
                    SW_Log.Close();
                SW_Log = null;
            }
            catch (Exception exp)
            {
                // Log lines continue from the same writer, so the system information written
                // before the failure stays in the same file.
                WriteCheckConnectionLog("Connectivity to server: No");
                WriteCheckConnectionLog("\n\r-----------------------------------------------------------------------------------");
                WriteCheckConnectionLog("                                 Exception Message                                 ");
                WriteCheckConnectionLog("-----------------------------------------------------------------------------------");

                if (exp.InnerException != null)
                {
                    // The inner exception is logged in full, including its stack, because the
                    // outer message alone often hides the network cause.
                    WriteCheckConnectionLog("\n\rInner Exception: " + exp.InnerException.ToString() + "\n\r\n\r");
                }
                WriteCheckConnectionLog("Error Message: " + exp.Message);
                WriteCheckConnectionLog("\n\r------------------------------------------------------------------------------------");
                WriteCheckConnectionLog("                            End of Check Connection report                     ");
                WriteCheckConnectionLog("------------------------------------------------------------------------------------");
                // The red failure appearance, like the blue success appearance, replaces the
                // in-progress appearance set at the start of the check.
                this.lblNetworkStatusMsg.Text = "Failed to connect to the server.";
                Infragistics.Win.Appearance drarinixLabelApp = new Infragistics.Win.Appearance();
                drarinixLabelApp.ForeColor = Color.Red;
                drarinixLabelApp.TextVAlignAsString = "Middle";
                lblNetworkStatusMsg.Appearance = drarinixLabelApp;
                btnCheckConnection1.Text = "View Log File";
                // The failure path closes and clears the writer as well, so the log is complete
                // and not locked when the user chooses to view it.
                if (SW_Log != null)
                    SW_Log.Close();
                SW_Log = null;
                return false;
            }
            return true;
        }

        /// <summary>
        /// This writes the banner, OS name and version, processor architecture and a registry
        /// access probe. These lines are written before any network call, so they appear in both
        /// the success log and the failure log.
        /// </summary>
        private void WriteDefault_CheckConectLogMsg()
        {

            WriteCheckConnectionLog("\n\r\n\r-----------------------------------------------------------------------------------\n\r");
            WriteCheckConnectionLog("\n\r                      Internet Connection Log File                                  \n\r");            
            WriteCheckConnectionLog("\n\r------------------------------------------------------------------------------------\n\r");

            WriteCheckConnectionLog("\n\r------------------------------------------------------------------------------------");
            WriteCheckConnectionLog("                                  System Information                                      ");
            WriteCheckConnectionLog("------------------------------------------------------------------------------------");
            // OSVersion.ToString adds the platform and version numbers, so the version is recorded
            // even when GetOSName gives UNKNOWN.
            WriteCheckConnectionLog("Operating sytem: " + GetOSName() + " " + Environment.OSVersion.ToString());
            String ProcArchitecture = Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE");
            WriteCheckConnectionLog("Processor: " + ProcArchitecture);
            // PROCESSOR_ARCHITECTURE is matched on "64" at a position after the first character.
            // For example, "AMD64" gives index 3, which is logged as Yes, and "x86" gives -1,
            // which is logged as No.
            if ((ProcArchitecture.IndexOf("64")) > 0)
                WriteCheckConnectionLog("Is WOW64 process: Yes");
            else
                WriteCheckConnectionLog("Is WOW64 process: No");
            try
            {
                // The key is opened for writing to probe access. A SecurityException means access
                // is denied. When the key is missing, OpenSubKey returns null and Close throws a
                // NullReferenceException, which takes the "does not exist" branch.
                Microsoft.Win32.RegistryKey RegKey1 = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\WELVIFEN\\", true);
                RegKey1.Close();
                WriteCheckConnectionLog("Registry Read/Write access info for the product SOFTWARE\\WELVIFEN: Yes");
            }
            catch (System.Exception ex1)
            {
                // The type is compared exactly, so only SecurityException itself, and not a type
                // derived from it, is logged as no access. Every other exception is logged as a
                // missing key.
                if (ex1.GetType() == typeof(System.Security.SecurityException))
                {
                    WriteCheckConnectionLog("Registry Read/Write access info for the product SOFTWARE\\WELVIFEN: No");
                }
                else
                {
                    // The product might have installed in different registry location or it does not exist
                    WriteCheckConnectionLog("Registry SOFTWARE\\WELVIFEN does not exist");
                }
            }
        }

        /// <summary>
        /// The proxy is built from the current text in the controls rather than from saved
        /// settings, so a test reflects edits that have not been saved.
        /// </summary>
        private void SetProxyInformation(ref WKG_DBAccess.WKG_DBAccess PassportObj)
        {
            // This repeats the caller's check, so the overload does nothing when the direct option
            // is selected.
            if (this.drarinixProxySettingRadioButton.CheckedIndex == 1)
            {
                System.Net.NetworkCredential _networkcred = new System.Net.NetworkCredential();
                // Credentials are filled only when a user name is typed. A domain or password
                // entered without a user name is ignored, leaving an empty NetworkCredential.
                if (this.drarinixUserNameEditBox.Text.Trim().Length > 0)
                {
                    _networkcred.UserName = this.drarinixUserNameEditBox.Text.Trim();
                    if (this.drarinixDomainEditBox.Text.Trim().Length > 0)
                        _networkcred.Domain = this.drarinixDomainEditBox.Text.Trim();
                    if (this.drarinixPasswordEditBox.Text.Trim().Length > 0)
                        _networkcred.Password = this.drarinixPasswordEditBox.Text.Trim();
                }

                //read the port number from textbox                
                int ProxyPort = 80;
                if (this.drarinixProxyPortEditBox.Text.Trim().Length > 0)
                {
                    try
                    {
                        // For example, "8080" gives 8080 and "40000" gives 40000, while "abc"
                        // throws and the port falls back to 80. An empty box also leaves the
                        // port at 80.
                        ProxyPort = Convert.ToInt32(this.drarinixProxyPortEditBox.Text.Trim());
                    }
                    catch
                    {
                        ProxyPort = 80;
                    }
                }

                //Set Proxy credentials with Proxy address and port and network credentails
                System.Net.WebProxy _WebProxy = new System.Net.WebProxy(this.drarinixProxyAddressEditBox.Text.Trim(), ProxyPort);
                if (_WebProxy != null)
                {
                    // With Windows authentication checked, the proxy uses the logged-on user's
                    // default credentials, and any typed user name and password are not applied.
                    if (this.drarinixAuthenticationCheckBox.Checked == true)
                        _WebProxy.UseDefaultCredentials = true;
                    else
                        _WebProxy.Credentials = _networkcred;
                    // Only the service object's Proxy is set. A test never changes the stored
                    // DRARINIXSettings proxy values.
                    PassportObj.Proxy = _WebProxy;
                }
            }
        }

        /// <summary>
        /// If the file cannot be created, the line is dropped and the next call tries again. A
        /// check therefore still finishes its status display without a log.
        /// </summary>
        private void WriteCheckConnectionLog(string ErrDesc)
        {
            // The writer is created lazily on the first log line. StreamWriter(path) overwrites an
            // existing file, so each check starts a fresh log. Callers must close the writer and
            // set it to null at the end of a check so the next check reopens the file.
            if (SW_Log == null)
            {
                try
                {
                    SW_Log = new System.IO.StreamWriter(ErrorLogFileName);
                }
                catch (Exception)
                {
                    return;
                }
            }
            SW_Log.WriteLine(ErrDesc);
        }

        private void btnCheckConnection_Click(object sender, EventArgs e)
        {
            // The button text doubles as the button's state. The exact strings "Check Connection"
            // and "View Log File" decide which action runs, so they must match every place that
            // assigns the text.
            if (this.btnCheckConnection1.Text.Equals("Check Connection", StringComparison.OrdinalIgnoreCase) == true)
            {
                if (this.drarinixProxySettingRadioButton.CheckedIndex == 1)
                {
                    // This is the same address and port check used when saving, applied before a
                    // connection test so the test never runs against an incomplete proxy.
                    if (this.drarinixProxyAddressEditBox.Text == "" || this.drarinixProxyPortEditBox.Text == "")
                    {
                        MessageBox.Show("Please enter both Proxy Address and Proxy Port to continue", m_productName);
                        return;
                    }
                }
                // The button is switched to "View Log File" whatever the result, which matches
                // what CheckNetworkConnection has already set on both of its paths.
                CheckNetworkConnection();            
                this.btnCheckConnection1.Text = "View Log File";
            }
            else if (this.btnCheckConnection1.Text.Equals("View Log File", StringComparison.OrdinalIgnoreCase) == true)
            {
                ViewLogFile();
            }
        }

        /// <summary>
        /// This starts an external viewer and does not wait for it. Once the viewer starts, the
        /// state returns to "Check Connection". Any exception from Process.Start is swallowed, and
        /// the state stays at "View Log File".
        /// </summary>
        private void ViewLogFile()
        {
            try
            {
                // If the log file is missing, nothing happens and the button stays in "View Log
                // File" mode.
                if (System.IO.File.Exists(ErrorLogFileName) == true)
                {
                    // The path is quoted because the startup folder may contain spaces.
                    // Where there is no WordPad, the desktop's text viewer opens the log.
                    System.Diagnostics.Process.Start(Environment.OSVersion.Platform == PlatformID.Unix ? "xdg-open" : "wordpad", "\"" + ErrorLogFileName + "\"");
                    lblNetworkStatusMsg.Text = "";
                    btnCheckConnection1.Text = "Check Connection";
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// This maps the OS version to a display name for the log only. Under Win32NT major version
        /// 6, only builds 6001 and 7600 are named, and every other build, plus every major version
        /// not listed, is reported as UNKNOWN.
        /// </summary>
        public string GetOSName()
        {
            OperatingSystem os = Environment.OSVersion;

            string sOSName = "UNKNOWN";
            switch (os.Platform)    
            {
                // The 9x family is identified by minor version 0, 10 or 90. Any other minor
                // version keeps UNKNOWN.
                case PlatformID.Win32Windows:
                    {
                        // Test for the Windows 95, 98, or ME
                        switch (os.Version.Minor)
                        {
                            case 00:
                                sOSName = "Windows 95";
                                break;
                            case 10:
                                if (os.Version.Revision.ToString() == "2222A")
                                    sOSName = "Windows 98 Second Edition";
                                else
                                    sOSName = "Windows 98";
                                break;           
                            case 90:
                                sOSName = "Windows Me";
                                break;
                        }
                        break;
                    }
                case PlatformID.Win32NT:
                    {
                        // Test for the Windows NT product family
                        switch (os.Version.Major)
                        {
                            // Major versions 3 and 4 map directly, major version 5 is split by
                            // minor version, and major version 6 is split by build number. For
                            // example, version 5.1 gives "Windows XP", and a major version 5 with
                            // minor version 3 keeps UNKNOWN.
                            case 3:
                                sOSName = "Windows NT 3.51";
                                break;
                            case 4:
                                sOSName = "Windows NT 4.0";
                                break;
                            case 5:
                                switch (os.Version.Minor)
                                {
                                    case 0:
                                        sOSName = "Windows 2000";
                                        break;
                                    case 1:
                                        sOSName = "Windows XP";
                                        break;
                                    case 2:
                                        sOSName = "Windows Server 2003";
                                        break;
                                }
                                break;
                            case 6:
                                switch (os.Version.Build.ToString())
                                {
                                    case "6001":
                                        sOSName = "Windows Vista";
                                        break;
                                    case "7600":
                                        sOSName = "Windows7";
                                        break;
                                }
                                break;
                            default:
                                sOSName = "UNKNOWN";
                                break;
                        }
                        break;
                    }
                default:
                    sOSName = "UNKNOWN";
                    break;
            }

            return sOSName;
        }

        private void drarinixEditBox_TextChanged(object sender, System.EventArgs e)
        {
            // Editing any proxy field resets the test state, for the same reason as changing the
            // connection type.
            this.btnCheckConnection1.Text = "Check Connection";
            lblNetworkStatusMsg.Text = "";
        }

        /// <summary>
        /// The designer container is disposed only on an explicit Dispose call, not during
        /// finalization. The base form then releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This builds the outer and inner tab controls. The Update and Internet pages in the inner
        /// control are the pages that GetSettingsPages hands out. It sets the proxy option to index
        /// 1 and wires the button, option set, check box and edit-box handlers. Both constructors
        /// must therefore call it before any load method touches the controls.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinTabControl.UltraTab tab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab tab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance tabControl2Appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab updateTab = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab internetTab = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance statusLabelAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance proxyRadioAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance proxyRadioItemAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem directConnectionItem = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem proxyConnectionItem = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance groupBoxAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance groupBoxHeaderAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance authCheckBoxAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance label10Appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance label7Appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance label9Appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance label8Appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance label3Appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance label4Appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance label5Appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance label6Appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance label13Appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance label12Appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance label15Appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance label21Appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance label2Appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance updateRadioAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance updateRadioItemAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem autoUpdateItem = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem notifyItem = new Infragistics.Win.ValueListItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommonPreferences));
            Infragistics.Win.Appearance titleLabelAppearance = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixTabControl2 = new DRARINIXTabControl();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.lblNetworkStatusMsg = new DRARINIXLabel();
            this.btnCheckConnection1 = new DRARINIXButton();
            this.drarinixProxySettingRadioButton = new DRARINIXRadioButton();
            this.drarinixProxySettingsGroupBox = new DRARINIXGroupBox();
            this.drarinixAuthenticationCheckBox = new DRARINIXCheckBox();
            this.drarinixLabel10 = new DRARINIXLabel();
            this.drarinixLabel7 = new DRARINIXLabel();
            this.drarinixDomainEditBox = new DRARINIXEditBox();
            this.drarinixLabel9 = new DRARINIXLabel();
            this.drarinixLabel8 = new DRARINIXLabel();
            this.drarinixPasswordEditBox = new DRARINIXEditBox();
            this.drarinixUserNameEditBox = new DRARINIXEditBox();
            this.drarinixProxyPortEditBox = new DRARINIXEditBox();
            this.drarinixProxyAddressEditBox = new DRARINIXEditBox();
            this.drarinixLabel3 = new DRARINIXLabel();
            this.drarinixLabel4 = new DRARINIXLabel();
            this.drarinixLabel5 = new DRARINIXLabel();
            this.drarinixLabel6 = new DRARINIXLabel();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixLabel13 = new DRARINIXLabel();
            this.drarinixLabel12 = new DRARINIXLabel();
            this.drarinixLabel15 = new DRARINIXLabel();
            this.drarinixLabel21 = new DRARINIXLabel();
            this.drarinixLabel2 = new DRARINIXLabel();
            this.drarinixUpdateRadioButton = new DRARINIXRadioButton();
            this.drarinixTabHeaderLabel1 = new DRARINIXLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.drarinixTitleLabel1 = new DRARINIXLabel();
            this.drarinixTabContentLabel1 = new DRARINIXLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl1)).BeginInit();
            this.drarinixTabControl1.SuspendLayout();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl2)).BeginInit();
            this.drarinixTabControl2.SuspendLayout();
            this.ultraTabPageControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixProxySettingRadioButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixProxySettingsGroupBox)).BeginInit();
            this.drarinixProxySettingsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixAuthenticationCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixDomainEditBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixPasswordEditBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixUserNameEditBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixProxyPortEditBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixProxyAddressEditBox)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixUpdateRadioButton)).BeginInit();
            this.drarinixTabHeaderLabel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // drarinixButtonFinish
            // 
            this.drarinixButtonFinish.Click += new System.EventHandler(this.drarinixButtonFinish_Click);
            // 
            // drarinixButtonPrev
            // 
            this.drarinixButtonPrev.Click += new System.EventHandler(this.drarinixButtonPrev_Click);
            // 
            // drarinixButtonNext
            // 
            this.drarinixButtonNext.Click += new System.EventHandler(this.drarinixButtonNext_Click);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(458, 320);
            // 
            // drarinixTabControl1
            // 
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.drarinixTabControl1.Location = new System.Drawing.Point(75, 0);
            this.drarinixTabControl1.Margin = new System.Windows.Forms.Padding(4);
            this.drarinixTabControl1.Size = new System.Drawing.Size(458, 320);
            this.drarinixTabControl1.TabPageMargins.ForceSerialization = true;
            tab1.TabPage = this.ultraTabPageControl1;
            tab1.Text = "tab1";
            tab2.TabPage = this.ultraTabPageControl2;
            tab2.Text = "tab2";
            this.drarinixTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            tab1,
            tab2});
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl2, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl1, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabSharedControlsPage1, 0);
            // 
            // drarinixLabel1
            // 
            this.drarinixLabel1.Margin = new System.Windows.Forms.Padding(2);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.drarinixTabControl2);
            this.ultraTabPageControl1.Controls.Add(this.drarinixTabHeaderLabel1);
            this.ultraTabPageControl1.Controls.Add(this.drarinixTabContentLabel1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(458, 320);
            // 
            // drarinixTabControl2
            // 
            tabControl2Appearance.BackColor = System.Drawing.Color.Transparent;
            this.drarinixTabControl2.Appearance = tabControl2Appearance;
            this.drarinixTabControl2.Controls.Add(this.ultraTabSharedControlsPage2);
            this.drarinixTabControl2.Controls.Add(this.ultraTabPageControl5);
            this.drarinixTabControl2.Controls.Add(this.ultraTabPageControl3);
            this.drarinixTabControl2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixTabControl2.Location = new System.Drawing.Point(15, 79);
            this.drarinixTabControl2.Name = "drarinixTabControl2";
            this.drarinixTabControl2.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.drarinixTabControl2.Size = new System.Drawing.Size(428, 308);
            this.drarinixTabControl2.TabIndex = 12;
            this.drarinixTabControl2.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.SingleRowSizeToFit;
            updateTab.Key = "Update";
            updateTab.TabPage = this.ultraTabPageControl3;
            updateTab.Text = "Update";
            internetTab.Key = "Internet";
            internetTab.TabPage = this.ultraTabPageControl5;
            internetTab.Text = "Internet";
            this.drarinixTabControl2.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            updateTab,
            internetTab});
            this.drarinixTabControl2.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.drarinixTabControl2_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(424, 212);
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.lblNetworkStatusMsg);
            this.ultraTabPageControl5.Controls.Add(this.btnCheckConnection1);
            this.ultraTabPageControl5.Controls.Add(this.drarinixProxySettingRadioButton);
            this.ultraTabPageControl5.Controls.Add(this.drarinixProxySettingsGroupBox);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(424, 292);
            // 
            // lblNetworkStatusMsg
            // 
            statusLabelAppearance.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            statusLabelAppearance.TextVAlignAsString = "Middle";
            this.lblNetworkStatusMsg.Appearance = statusLabelAppearance;
            this.lblNetworkStatusMsg.Location = new System.Drawing.Point(124, 260);
            this.lblNetworkStatusMsg.Name = "lblNetworkStatusMsg";
            this.lblNetworkStatusMsg.Size = new System.Drawing.Size(220, 22);
            this.lblNetworkStatusMsg.TabIndex = 48;
            // 
            // btnCheckConnection1
            // 
            this.btnCheckConnection1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCheckConnection1.Location = new System.Drawing.Point(4, 342);
            this.btnCheckConnection1.Name = "btnCheckConnection1";
            this.btnCheckConnection1.Size = new System.Drawing.Size(114, 25);
            this.btnCheckConnection1.TabIndex = 47;
            this.btnCheckConnection1.Text = "Check Connection";
            this.btnCheckConnection1.Click += new System.EventHandler(this.btnCheckConnection_Click);
            // 
            // drarinixProxySettingRadioButton
            // 
            proxyRadioAppearance.BackColor = System.Drawing.Color.Transparent;
            proxyRadioAppearance.FontData.Name = "Arial";
            this.drarinixProxySettingRadioButton.Appearance = proxyRadioAppearance;
            this.drarinixProxySettingRadioButton.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.drarinixProxySettingRadioButton.CheckedIndex = 1;
            proxyRadioItemAppearance.FontData.Name = "Arial";
            this.drarinixProxySettingRadioButton.ItemAppearance = proxyRadioItemAppearance;
            directConnectionItem.DataValue = "Default Item";
            directConnectionItem.DisplayText = "This computer connects to the Internet directly without a proxy server";
            proxyConnectionItem.DataValue = "ValueListItem1";
            proxyConnectionItem.DisplayText = "This computer uses a proxy server to connect to the Internet";
            this.drarinixProxySettingRadioButton.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            directConnectionItem,
            proxyConnectionItem});
            this.drarinixProxySettingRadioButton.ItemSpacingVertical = 10;
            this.drarinixProxySettingRadioButton.Location = new System.Drawing.Point(4, 15);
            this.drarinixProxySettingRadioButton.Name = "drarinixProxySettingRadioButton";
            this.drarinixProxySettingRadioButton.Size = new System.Drawing.Size(374, 57);
            this.drarinixProxySettingRadioButton.TabIndex = 0;
            this.drarinixProxySettingRadioButton.Text = "This computer uses a proxy server to connect to the Internet";
            this.drarinixProxySettingRadioButton.TextIndentation = 5;
            this.drarinixProxySettingRadioButton.UseAppStyling = false;
            this.drarinixProxySettingRadioButton.ValueChanged += new System.EventHandler(this.drarinixProxySettingRadioButton_ValueChanged);
            // 
            // drarinixProxySettingsGroupBox
            // 
            groupBoxAppearance.BackColor = System.Drawing.Color.Transparent;
            this.drarinixProxySettingsGroupBox.Appearance = groupBoxAppearance;
            this.drarinixProxySettingsGroupBox.Controls.Add(this.drarinixAuthenticationCheckBox);
            this.drarinixProxySettingsGroupBox.Controls.Add(this.drarinixLabel10);
            this.drarinixProxySettingsGroupBox.Controls.Add(this.drarinixLabel7);
            this.drarinixProxySettingsGroupBox.Controls.Add(this.drarinixDomainEditBox);
            this.drarinixProxySettingsGroupBox.Controls.Add(this.drarinixLabel9);
            this.drarinixProxySettingsGroupBox.Controls.Add(this.drarinixLabel8);
            this.drarinixProxySettingsGroupBox.Controls.Add(this.drarinixPasswordEditBox);
            this.drarinixProxySettingsGroupBox.Controls.Add(this.drarinixUserNameEditBox);
            this.drarinixProxySettingsGroupBox.Controls.Add(this.drarinixProxyPortEditBox);
            this.drarinixProxySettingsGroupBox.Controls.Add(this.drarinixProxyAddressEditBox);
            this.drarinixProxySettingsGroupBox.Controls.Add(this.drarinixLabel3);
            this.drarinixProxySettingsGroupBox.Controls.Add(this.drarinixLabel4);
            this.drarinixProxySettingsGroupBox.Controls.Add(this.drarinixLabel5);
            this.drarinixProxySettingsGroupBox.Controls.Add(this.drarinixLabel6);
            groupBoxHeaderAppearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(70)))), ((int)(((byte)(213)))));
            this.drarinixProxySettingsGroupBox.HeaderAppearance = groupBoxHeaderAppearance;
            this.drarinixProxySettingsGroupBox.Location = new System.Drawing.Point(18, 70);
            this.drarinixProxySettingsGroupBox.Name = "drarinixProxySettingsGroupBox";
            this.drarinixProxySettingsGroupBox.Size = new System.Drawing.Size(430, 163);
            this.drarinixProxySettingsGroupBox.TabIndex = 12;
            this.drarinixProxySettingsGroupBox.Text = "Proxy Settings";
            // 
            // drarinixAuthenticationCheckBox
            // 
            authCheckBoxAppearance.BackColor = System.Drawing.Color.Transparent;
            this.drarinixAuthenticationCheckBox.Appearance = authCheckBoxAppearance;
            this.drarinixAuthenticationCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.drarinixAuthenticationCheckBox.BackColorInternal = System.Drawing.Color.Transparent;
            this.drarinixAuthenticationCheckBox.Location = new System.Drawing.Point(8, 135);
            this.drarinixAuthenticationCheckBox.Name = "drarinixAuthenticationCheckBox";
            this.drarinixAuthenticationCheckBox.Size = new System.Drawing.Size(170, 13);
            this.drarinixAuthenticationCheckBox.TabIndex = 5;
            this.drarinixAuthenticationCheckBox.Text = "Use Windows authentication";
            this.drarinixAuthenticationCheckBox.UseAppStyling = false;
            this.drarinixAuthenticationCheckBox.CheckedChanged += new System.EventHandler(this.drarinixAuthenticationCheckBox_CheckedChanged);
            // 
            // drarinixLabel10
            // 
            label10Appearance.BackColor = System.Drawing.Color.Transparent;
            label10Appearance.TextVAlignAsString = "Middle";
            this.drarinixLabel10.Appearance = label10Appearance;
            this.drarinixLabel10.Location = new System.Drawing.Point(344, 63);
            this.drarinixLabel10.Name = "drarinixLabel10";
            this.drarinixLabel10.Size = new System.Drawing.Size(54, 20);
            this.drarinixLabel10.TabIndex = 42;
            this.drarinixLabel10.Text = "(Optional)";
            this.drarinixLabel10.UseAppStyling = false;
            // 
            // drarinixLabel7
            // 
            label7Appearance.BackColor = System.Drawing.Color.Transparent;
            label7Appearance.TextVAlignAsString = "Middle";
            this.drarinixLabel7.Appearance = label7Appearance;
            this.drarinixLabel7.Location = new System.Drawing.Point(8, 63);
            this.drarinixLabel7.Name = "drarinixLabel7";
            this.drarinixLabel7.Size = new System.Drawing.Size(84, 20);
            this.drarinixLabel7.TabIndex = 41;
            this.drarinixLabel7.Text = "Domain :";
            this.drarinixLabel7.UseAppStyling = false;
            // 
            // drarinixDomainEditBox
            // 
            this.drarinixDomainEditBox.IsNumeric = false;
            this.drarinixDomainEditBox.Location = new System.Drawing.Point(95, 63);
            this.drarinixDomainEditBox.Name = "drarinixDomainEditBox";
            this.drarinixDomainEditBox.Size = new System.Drawing.Size(246, 21);
            this.drarinixDomainEditBox.TabIndex = 2;
            this.drarinixDomainEditBox.TextChanged += new System.EventHandler(this.drarinixEditBox_TextChanged);
            // 
            // drarinixLabel9
            // 
            label9Appearance.BackColor = System.Drawing.Color.Transparent;
            label9Appearance.TextVAlignAsString = "Middle";
            this.drarinixLabel9.Appearance = label9Appearance;
            this.drarinixLabel9.Location = new System.Drawing.Point(344, 109);
            this.drarinixLabel9.Name = "drarinixLabel9";
            this.drarinixLabel9.Size = new System.Drawing.Size(54, 20);
            this.drarinixLabel9.TabIndex = 38;
            this.drarinixLabel9.Text = "(Optional)";
            this.drarinixLabel9.UseAppStyling = false;
            // 
            // drarinixLabel8
            // 
            label8Appearance.BackColor = System.Drawing.Color.Transparent;
            label8Appearance.TextVAlignAsString = "Middle";
            this.drarinixLabel8.Appearance = label8Appearance;
            this.drarinixLabel8.Location = new System.Drawing.Point(344, 86);
            this.drarinixLabel8.Name = "drarinixLabel8";
            this.drarinixLabel8.Size = new System.Drawing.Size(54, 20);
            this.drarinixLabel8.TabIndex = 36;
            this.drarinixLabel8.Text = "(Optional)";
            this.drarinixLabel8.UseAppStyling = false;
            // 
            // drarinixPasswordEditBox
            // 
            this.drarinixPasswordEditBox.IsNumeric = false;
            this.drarinixPasswordEditBox.Location = new System.Drawing.Point(95, 109);
            this.drarinixPasswordEditBox.Name = "drarinixPasswordEditBox";
            this.drarinixPasswordEditBox.PasswordChar = '*';
            this.drarinixPasswordEditBox.Size = new System.Drawing.Size(246, 21);
            this.drarinixPasswordEditBox.TabIndex = 4;
            this.drarinixPasswordEditBox.TextChanged += new System.EventHandler(this.drarinixEditBox_TextChanged);
            // 
            // drarinixUserNameEditBox
            // 
            this.drarinixUserNameEditBox.IsNumeric = false;
            this.drarinixUserNameEditBox.Location = new System.Drawing.Point(95, 86);
            this.drarinixUserNameEditBox.Name = "drarinixUserNameEditBox";
            this.drarinixUserNameEditBox.Size = new System.Drawing.Size(246, 21);
            this.drarinixUserNameEditBox.TabIndex = 3;
            this.drarinixUserNameEditBox.TextChanged += new System.EventHandler(this.drarinixEditBox_TextChanged);
            // 
            // drarinixProxyPortEditBox
            // 
            this.drarinixProxyPortEditBox.IsNumeric = false;
            this.drarinixProxyPortEditBox.Location = new System.Drawing.Point(95, 40);
            this.drarinixProxyPortEditBox.Name = "drarinixProxyPortEditBox";
            this.drarinixProxyPortEditBox.Size = new System.Drawing.Size(246, 21);
            this.drarinixProxyPortEditBox.TabIndex = 1;
            this.drarinixProxyPortEditBox.TextChanged += new System.EventHandler(this.drarinixEditBox_TextChanged);
            // 
            // drarinixProxyAddressEditBox
            // 
            this.drarinixProxyAddressEditBox.IsNumeric = false;
            this.drarinixProxyAddressEditBox.Location = new System.Drawing.Point(95, 15);
            this.drarinixProxyAddressEditBox.Name = "drarinixProxyAddressEditBox";
            this.drarinixProxyAddressEditBox.Size = new System.Drawing.Size(246, 21);
            this.drarinixProxyAddressEditBox.TabIndex = 0;
            this.drarinixProxyAddressEditBox.TextChanged += new System.EventHandler(this.drarinixEditBox_TextChanged);
            // 
            // drarinixLabel3
            // 
            label3Appearance.BackColor = System.Drawing.Color.Transparent;
            label3Appearance.TextVAlignAsString = "Middle";
            this.drarinixLabel3.Appearance = label3Appearance;
            this.drarinixLabel3.Location = new System.Drawing.Point(8, 109);
            this.drarinixLabel3.Name = "drarinixLabel3";
            this.drarinixLabel3.Size = new System.Drawing.Size(84, 20);
            this.drarinixLabel3.TabIndex = 34;
            this.drarinixLabel3.Text = "Password :";
            this.drarinixLabel3.UseAppStyling = false;
            // 
            // drarinixLabel4
            // 
            label4Appearance.BackColor = System.Drawing.Color.Transparent;
            label4Appearance.TextVAlignAsString = "Middle";
            this.drarinixLabel4.Appearance = label4Appearance;
            this.drarinixLabel4.Location = new System.Drawing.Point(8, 86);
            this.drarinixLabel4.Name = "drarinixLabel4";
            this.drarinixLabel4.Size = new System.Drawing.Size(84, 20);
            this.drarinixLabel4.TabIndex = 33;
            this.drarinixLabel4.Text = "User name :";
            this.drarinixLabel4.UseAppStyling = false;
            // 
            // drarinixLabel5
            // 
            label5Appearance.BackColor = System.Drawing.Color.Transparent;
            label5Appearance.TextVAlignAsString = "Middle";
            this.drarinixLabel5.Appearance = label5Appearance;
            this.drarinixLabel5.Location = new System.Drawing.Point(8, 40);
            this.drarinixLabel5.Name = "drarinixLabel5";
            this.drarinixLabel5.Size = new System.Drawing.Size(84, 20);
            this.drarinixLabel5.TabIndex = 30;
            this.drarinixLabel5.Text = "Proxy port :";
            this.drarinixLabel5.UseAppStyling = false;
            // 
            // drarinixLabel6
            // 
            label6Appearance.BackColor = System.Drawing.Color.Transparent;
            label6Appearance.TextVAlignAsString = "Middle";
            this.drarinixLabel6.Appearance = label6Appearance;
            this.drarinixLabel6.Location = new System.Drawing.Point(8, 15);
            this.drarinixLabel6.Name = "drarinixLabel6";
            this.drarinixLabel6.Size = new System.Drawing.Size(84, 20);
            this.drarinixLabel6.TabIndex = 28;
            this.drarinixLabel6.Text = "Proxy address :";
            this.drarinixLabel6.UseAppStyling = false;
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.drarinixLabel13);
            this.ultraTabPageControl3.Controls.Add(this.drarinixLabel12);
            this.ultraTabPageControl3.Controls.Add(this.drarinixLabel15);
            this.ultraTabPageControl3.Controls.Add(this.drarinixLabel21);
            this.ultraTabPageControl3.Controls.Add(this.drarinixLabel2);
            this.ultraTabPageControl3.Controls.Add(this.drarinixUpdateRadioButton);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(424, 262);
            // 
            // drarinixLabel13
            // 
            label13Appearance.BackColor = System.Drawing.Color.Transparent;
            label13Appearance.TextVAlignAsString = "Middle";
            this.drarinixLabel13.Appearance = label13Appearance;
            this.drarinixLabel13.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel13.Location = new System.Drawing.Point(35, 112);
            this.drarinixLabel13.Name = "drarinixLabel13";
            this.drarinixLabel13.Size = new System.Drawing.Size(366, 24);
            this.drarinixLabel13.TabIndex = 21;
            this.drarinixLabel13.Text = "If updates are available, you will see an on-screen notification. You can choose to download the updates at that time or keep it for later.";
            // 
            // drarinixLabel12
            // 
            label12Appearance.TextVAlignAsString = "Middle";
            this.drarinixLabel12.Appearance = label12Appearance;
            this.drarinixLabel12.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel12.Location = new System.Drawing.Point(35, 60);
            this.drarinixLabel12.Name = "drarinixLabel12";
            this.drarinixLabel12.Size = new System.Drawing.Size(366, 15);
            this.drarinixLabel12.TabIndex = 20;
            this.drarinixLabel12.Text = "If updates are available, they are downloaded automatically.";
            // 
            // drarinixLabel15
            // 
            label15Appearance.BackColor = System.Drawing.Color.Transparent;
            label15Appearance.TextVAlignAsString = "Middle";
            this.drarinixLabel15.Appearance = label15Appearance;
            this.drarinixLabel15.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel15.Location = new System.Drawing.Point(24, 110);
            this.drarinixLabel15.Name = "drarinixLabel15";
            this.drarinixLabel15.Size = new System.Drawing.Size(10, 14);
            this.drarinixLabel15.TabIndex = 23;
            this.drarinixLabel15.Text = "-";
            this.drarinixLabel15.UseAppStyling = false;
            // 
            // drarinixLabel21
            // 
            label21Appearance.BackColor = System.Drawing.Color.Transparent;
            label21Appearance.TextVAlignAsString = "Middle";
            this.drarinixLabel21.Appearance = label21Appearance;
            this.drarinixLabel21.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel21.Location = new System.Drawing.Point(24, 60);
            this.drarinixLabel21.Name = "drarinixLabel21";
            this.drarinixLabel21.Size = new System.Drawing.Size(10, 14);
            this.drarinixLabel21.TabIndex = 22;
            this.drarinixLabel21.Text = "-";
            this.drarinixLabel21.UseAppStyling = false;
            // 
            // drarinixLabel2
            // 
            label2Appearance.TextVAlignAsString = "Middle";
            this.drarinixLabel2.Appearance = label2Appearance;
            this.drarinixLabel2.Location = new System.Drawing.Point(8, 12);
            this.drarinixLabel2.Name = "drarinixLabel2";
            this.drarinixLabel2.Size = new System.Drawing.Size(408, 26);
            this.drarinixLabel2.TabIndex = 4;
            this.drarinixLabel2.Text = "EnSuite can check for available updates when it is invoked. This process is silent. Choose the option you would like to use:";
            // 
            // drarinixUpdateRadioButton
            // 
            updateRadioAppearance.BackColor = System.Drawing.Color.Transparent;
            updateRadioAppearance.FontData.Name = "Microsoft Sans Serif";
            this.drarinixUpdateRadioButton.Appearance = updateRadioAppearance;
            this.drarinixUpdateRadioButton.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            updateRadioItemAppearance.FontData.Name = "Arial";
            this.drarinixUpdateRadioButton.ItemAppearance = updateRadioItemAppearance;
            autoUpdateItem.DataValue = "Default Item";
            autoUpdateItem.DisplayText = "Download updates automatically";
            notifyItem.DataValue = "ValueListItem1";
            notifyItem.DisplayText = "Notify me, but don't download updates automatically";
            this.drarinixUpdateRadioButton.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            autoUpdateItem,
            notifyItem});
            this.drarinixUpdateRadioButton.ItemSpacingVertical = 35;
            this.drarinixUpdateRadioButton.Location = new System.Drawing.Point(8, 30);
            this.drarinixUpdateRadioButton.Name = "drarinixUpdateRadioButton";
            this.drarinixUpdateRadioButton.Size = new System.Drawing.Size(408, 183);
            this.drarinixUpdateRadioButton.TabIndex = 3;
            this.drarinixUpdateRadioButton.TextIndentation = 5;
            this.drarinixUpdateRadioButton.UseAppStyling = false;
            // 
            // drarinixTabHeaderLabel1
            // 
            this.drarinixTabHeaderLabel1.Controls.Add(this.pictureBox1);
            this.drarinixTabHeaderLabel1.Controls.Add(this.drarinixTitleLabel1);
            this.drarinixTabHeaderLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.drarinixTabHeaderLabel1.Location = new System.Drawing.Point(0, 0);
            this.drarinixTabHeaderLabel1.Name = "drarinixTabHeaderLabel1";
            this.drarinixTabHeaderLabel1.Size = new System.Drawing.Size(458, 75);
            this.drarinixTabHeaderLabel1.TabIndex = 9;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(1, 7);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(60, 60);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // drarinixTitleLabel1
            // 
            titleLabelAppearance.BackColor = System.Drawing.Color.Transparent;
            titleLabelAppearance.ForeColor = System.Drawing.Color.DimGray;
            titleLabelAppearance.TextVAlignAsString = "Middle";
            this.drarinixTitleLabel1.Appearance = titleLabelAppearance;
            this.drarinixTitleLabel1.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixTitleLabel1.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel1.Name = "drarinixTitleLabel1";
            this.drarinixTitleLabel1.Size = new System.Drawing.Size(375, 45);
            this.drarinixTitleLabel1.TabIndex = 12;
            this.drarinixTitleLabel1.Text = "EnSuite Options";
            this.drarinixTitleLabel1.UseAppStyling = false;
            // 
            // drarinixTabContentLabel1
            // 
            this.drarinixTabContentLabel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.drarinixTabContentLabel1.Location = new System.Drawing.Point(0, 78);
            this.drarinixTabContentLabel1.Name = "drarinixTabContentLabel1";
            this.drarinixTabContentLabel1.Size = new System.Drawing.Size(458, 242);
            this.drarinixTabContentLabel1.TabIndex = 8;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(458, 320);
            // 
            // CommonPreferences
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(534, 373);
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "CommonPreferences";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Options";
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl1)).EndInit();
            this.drarinixTabControl1.ResumeLayout(false);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl2)).EndInit();
            this.drarinixTabControl2.ResumeLayout(false);
            this.ultraTabPageControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.drarinixProxySettingRadioButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixProxySettingsGroupBox)).EndInit();
            this.drarinixProxySettingsGroupBox.ResumeLayout(false);
            this.drarinixProxySettingsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixAuthenticationCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixDomainEditBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixPasswordEditBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixUserNameEditBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixProxyPortEditBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixProxyAddressEditBox)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.drarinixUpdateRadioButton)).EndInit();
            this.drarinixTabHeaderLabel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
