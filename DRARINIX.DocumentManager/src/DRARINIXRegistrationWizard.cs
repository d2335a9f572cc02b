/*
 * Runs a tabbed registration dialog that shows a licence agreement, internet and proxy settings,
 * or a user-profile form, depending on how it was opened. The constructor fixes the opening mode
 * as an int. OnLoad casts it back to REGISTRATION_SOURCE to choose the starting tab and button
 * captions, and the tab-change handler reads it again. FillInformation pre-fills proxy and profile
 * fields from DRARINIXSettings and falls back to registry values for the profile when no saved
 * email exists. The Next handler moves through the pages: on the settings page it tests
 * connectivity by downloading a master XML file and saves proxy settings; on the profile page it
 * validates the fields, writes them to DRARINIXSettings.ProfileSettings and closes with OK.
 * SetMasterXmlFilePath should be called before Next is pressed on the settings page, because the
 * download source comes only from that field.
 */
using System;
using System.IO;
using System.Net;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.Win32;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.LorlaLio;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;

namespace DRARINIX.DocumentManager
{
    public sealed partial class DRARINIXRegistrationWizard : LorlaLio.DRARINIXWizard
    {
        /// <summary>
        /// Holds the opening mode as a REGISTRATION_SOURCE value stored as an int. OnLoad casts it
        /// back to pick the first tab, and the tab-change handler compares it with 0, which is
        /// ON_PRODUCTSTART_SETTINGS.
        /// </summary>
        int m_nConfirmIndex;
        /// <summary>
        /// Reported through GetAutoUpdateValue. The constructors set it to false, and so does the
        /// Finish handler when the licence tab is showing.
        /// </summary>
        bool m_bAutoUpdate;
        /// <summary>
        /// Used as the message-box caption and as the replacement for the default product name in
        /// texts. It is null after the parameterless constructor, and in that case
        /// ChangeApplicationName leaves every text unchanged.
        /// </summary>
        private string m_productName;
        /// <summary>
        /// Non-null only when the two-argument constructor gets a source other than the licence
        /// agreement, so the Next handler checks it before saving its internet settings.
        /// </summary>
        private CommonPreferences m_CommonPref;
        /// <summary>
        /// Source location handed to the downloader in CheckInternetSettings; it is set only
        /// through SetMasterXmlFilePath.
        /// </summary>
        private string m_MasterXmlFilePath;

        /// <summary>
        /// ChangeApplicationName compares this case-insensitively with a fixed folder name, and a
        /// match swaps the resource agreement text for an embedded text file.
        /// </summary>
        public string ApplicationDataFolder { get; set; }

        string m_productUrlPath = "http://www.vendor.example/ensuitedesign2/onlinehelp/goto.aspx";

        /// <summary>
        /// Opens on the internet settings page. m_CommonPref stays null, so the built-in proxy
        /// group stays visible, and the Next and Finish buttons keep the designer's OK and Cancel
        /// dialog results.
        /// </summary>
        public DRARINIXRegistrationWizard()
        {
            InitializeComponent();
            m_bAutoUpdate = false;
            m_nConfirmIndex = (int)DRARINIXRegistrationWizard.REGISTRATION_SOURCE.ON_PRODUCTSTART_SETTINGS;
            FillInformation();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="index"></param>
        public DRARINIXRegistrationWizard(int index, string productName)
        {
            // index must be one of the REGISTRATION_SOURCE values passed as an int. It decides
            // whether the hosted preferences page is added and how the two main buttons close the
            // dialog.
            InitializeComponent();
            m_productName = productName;
            m_bAutoUpdate = false;
            m_nConfirmIndex = index;
            // Outside the licence flow, the built-in proxy group is hidden and the internet
            // settings page from CommonPreferences is hosted in drarinixTabControl2 instead.
            // m_CommonPref is created only on this path.
            if (index != (int)DRARINIXRegistrationWizard.REGISTRATION_SOURCE.ON_PRODUCTSTART_LICENSEAGREEMENT)
            {
                drarinixGroupBox1.Hide();
                m_CommonPref = new CommonPreferences();
                UltraTabPageControl InternetSettingsPage = m_CommonPref.GetInternetSettingsPage();
                UltraTab tab = new UltraTab();
                tab.Text = InternetSettingsPage.Tab.Text;
                tab.TabPage = InternetSettingsPage;
                drarinixTabControl2.Controls.Add(tab.TabPage);
                drarinixTabControl2.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] { tab });
                drarinixTabControl2.Visible = true;
                drarinixTabControl2.BringToFront();
                m_CommonPref.SetProxyInformation();
                // Loads the wizard's own proxy and profile fields after the hosted page has been
                // filled by m_CommonPref.
                FillInformation();
            }
            // In licence mode a click on I Accept or I Decline closes the modal form with OK or
            // Cancel, which the caller can read from ShowDialog. In the other modes the value is
            // None, so Next does not close the form by itself and the handlers decide when to
            // close.
            if (index == (int)DRARINIXRegistrationWizard.REGISTRATION_SOURCE.ON_PRODUCTSTART_LICENSEAGREEMENT)
            {
                drarinixButtonNext.DialogResult = DialogResult.OK;
                drarinixButtonFinish.DialogResult = DialogResult.Cancel;
            }
            else
            {
                drarinixButtonNext.DialogResult = DialogResult.None;
                drarinixButtonFinish.DialogResult = DialogResult.None;
            }
        }

        public string ProductUrlPath
        {
            get
            {
                return m_productUrlPath;
            }
            set
            {
                m_productUrlPath = value;
            }
        }

        /// <summary>
        /// These values must match the order in which the designer adds tabs to
        /// drarinixTabControl1: licence, internet settings, profile, incorrect settings. A fifth
        /// tab follows with no entry here.
        /// </summary>
        private enum REGISTRATION_TABINDEX
        {
            LICENSEAGREEMENT = 0,
            ENSUITEOPTIONS = 1,
            USERPROFILE = 2,
            INTERNETSETTINGSWARNING = 3
        }

        /// <summary>
        /// Callers pass these as ints. Value 2 has no name, so an index of 2 matches no case in
        /// OnLoad's switch and leaves the tab control's default selection.
        /// </summary>
        private enum REGISTRATION_SOURCE
        {
            ON_PRODUCTSTART_SETTINGS,
            ON_USERPROFILE_MENU,
            ON_PRODUCTSTART_LICENSEAGREEMENT = 3
        }

        private enum SETTING_TYPE
        {
            GENERAL, INTERNET
        }

        /// <summary>
        /// Dispatches on the visible tab, so each press of Next does the work for that page and
        /// then decides where to go next.
        /// </summary>
        private void drarinixButtonNext_Click(object sender, EventArgs e)
        {
            switch ((REGISTRATION_TABINDEX)drarinixTabControl1.SelectedTab.Index)
            {
                case REGISTRATION_TABINDEX.LICENSEAGREEMENT:
                    // The licence tab closes the form, and the result comes from the button's
                    // DialogResult set in the constructor.
                    this.Close();
                    break;
                case REGISTRATION_TABINDEX.ENSUITEOPTIONS:
                    // A return of 0 means the probe download succeeded. Any other value sends the
                    // user to the warning page instead of the next tab.
                    int result = CheckInternetSettings();
                    if (result != 0)
                    {
                        if (result == -2)
                        {
                            string s = "Possible reasons:\n";
                            s += "    - You do not have access rights to start WebClient service.\n";
                            s += "    - Please contact your system administrator to enable it.";
                            drarinixWebClientErrorLabel.Text = s;
                        }
                        drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[(int)REGISTRATION_TABINDEX.INTERNETSETTINGSWARNING];
                    }
                    else
                    {
                        drarinixTabControl1.PerformAction(UltraTabControlAction.SelectNextWizardTab);
                    }
                    // Both settings stores are saved whether or not the connectivity check passed,
                    // so the user can go on with settings that failed the check.
                    if (m_CommonPref != null)
                        m_CommonPref.SaveInternetSettings();
                    
                    DRARINIXSettings.ProxySettings.SaveSettings();
                    break;
                case REGISTRATION_TABINDEX.USERPROFILE:
                    {
                        string s = "";
                        if (drarinixNameEditBox.Text == "" || drarinixEMailEditBox.Text == "" || drarinixCompanyNameEditBox.Text == "" || (drarinixCompanyAddressEditBox1.Text == "" && drarinixCompanyAddressEditBox2.Text == "" && drarinixCompanyAddressEditBox3.Text == "") || drarinixPhoneNumEditBox.Text == "")
                        {
                            MessageBox.Show("Enter all the fields. All fields are mandatory.", m_productName);
                            return;
                        }
                        if (drarinixEMailEditBox.Text == "")
                        {
                            MessageBox.Show("Please enter email to proceed", m_productName);
                            return;
                        }
                        else
                        {
                            string generalPattern = @"^.+@.+\..{2,}$";
                            // The email is trimmed before it is checked and stored. The other
                            // fields are saved exactly as typed.
                            s = drarinixEMailEditBox.Text.Trim();
                            if (!System.Text.RegularExpressions.Regex.Match(s, generalPattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase).Success)
                            {
                                MessageBox.Show("Please enter a valid email address.", m_productName);
                                return;
                            }
                            string illegalChars = @" [()<>,;:\[]\\";
                            if (s.IndexOfAny(illegalChars.ToCharArray()) != -1)
                            {
                                MessageBox.Show("The email address contains illegal characters.", m_productName);
                                return;
                            }
                        }
                        // Profile settings are written only after every check above has passed;
                        // any failure returns and leaves the saved profile unchanged.
                        DRARINIXSettings.ProfileSettings.userName = drarinixNameEditBox.Text;
                        DRARINIXSettings.ProfileSettings.userEmail = s;
                        DRARINIXSettings.ProfileSettings.userCompanyName = drarinixCompanyNameEditBox.Text;
                        DRARINIXSettings.ProfileSettings.userAddress1 = drarinixCompanyAddressEditBox1.Text;
                        DRARINIXSettings.ProfileSettings.userAddress2 = drarinixCompanyAddressEditBox2.Text;
                        DRARINIXSettings.ProfileSettings.userAddress3 = drarinixCompanyAddressEditBox3.Text;
                        DRARINIXSettings.ProfileSettings.userPhoneNumber = drarinixPhoneNumEditBox.Text;
                        DRARINIXSettings.ProfileSettings.SaveSettings();
                        // Set explicitly because the Next button's DialogResult is None outside
                        // licence mode.
                        DialogResult = DialogResult.OK;
                        Close();
                        break;
                    }
                case REGISTRATION_TABINDEX.INTERNETSETTINGSWARNING:
                    // Next on the warning page keeps the current settings and goes straight on to
                    // the profile page.
                    this.drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[(int)REGISTRATION_TABINDEX.USERPROFILE];
                    break;
                default:
                    this.Close();
                    break;
            }
        }

        private void drarinixButtonPrev_Click(object sender, EventArgs e)
        {
            // The warning tab comes after the profile tab, so SelectPreviousWizardTab would land
            // on the profile. Back therefore jumps straight to the settings page.
            if (drarinixTabControl1.SelectedTab.Index == (int)REGISTRATION_TABINDEX.INTERNETSETTINGSWARNING)
            {
                drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[(int)REGISTRATION_TABINDEX.ENSUITEOPTIONS];
            }
            else
            {
                drarinixTabControl1.PerformAction(UltraTabControlAction.SelectPreviousWizardTab);
            }
        }

        /// <summary>
        /// The button caption, not the current tab, decides whether Cancel is reported. The caption
        /// is reset to "Cancel" on every tab change; it reads "Close" in profile mode and "I
        /// Decline" in licence mode, where the button's own Cancel DialogResult applies.
        /// </summary>
        private void drarinixButtonFinish_Click(object sender, EventArgs e)
        {
            if (drarinixTabControl1.SelectedTab == drarinixTabControl1.Tabs[(int)REGISTRATION_TABINDEX.LICENSEAGREEMENT])
            {
                m_bAutoUpdate = false;
            }
            Close();
            this.Refresh();
            if (drarinixButtonFinish.Text.Equals(@"Cancel"))
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Tests connectivity by downloading into master.xml in the application's startup folder
        /// and then deleting that file, so the download serves only as a probe. It returns 0 on
        /// success, and any exception from the download or the delete yields -1.
        /// </summary>
        private int CheckInternetSettings()
        {
            DownloaderHTTP downloadMastXML = new DownloaderHTTP(Path.Combine(Application.StartupPath, "master.xml"), m_MasterXmlFilePath);            
            try
            {
                downloadMastXML.StartDownload();
                if (File.Exists(Path.Combine(Application.StartupPath, "master.xml")))
                {
                    File.Delete(Path.Combine(Application.StartupPath, "master.xml"));
                }
                return 0;
            }
            catch (Exception e)
            {
                e.ToString();
                return -1;
            }
        }

        public void SetMasterXmlFilePath(string masterXMLFilepath)
        {
            this.m_MasterXmlFilePath = masterXMLFilepath;
        }

        public bool GetAutoUpdateValue()
        {
            return m_bAutoUpdate;
        }

        /// <summary>
        /// A null title leaves the three header labels as they are; otherwise all three get the
        /// same text.
        /// </summary>
        private void SetTitleText(String titleText)
        {
            if (titleText != null)
            {
                drarinixTitleLabel1.Text = titleText;
                drarinixTitleLabel2.Text = titleText;
                drarinixTitleLabel3.Text = titleText;
            }
        }

        /// <summary>
        /// Fills nothing unless the UI configuration file exists. Radio index 0 means a direct
        /// connection and index 1 a proxy; the proxy fields are filled only in the proxy case.
        /// </summary>
        private void FillInformation()
        {
            if (File.Exists(DRARINIXSettings.GetUICFGpath()))
            {
                if (DRARINIXSettings.ProxySettings.IsProxyServer == false)
                {
                    drarinixProxySettingRadioButton.CheckedIndex = 0;
                }
                else
                {
                    drarinixProxySettingRadioButton.CheckedIndex = 1;
                    drarinixProxyAddressEditBox.Text = DRARINIXSettings.ProxySettings.ProxyAddress;
                    drarinixProxyPortEditBox.Text = DRARINIXSettings.ProxySettings.Proxyport;
                    drarinixUserNameEditBox.Text = DRARINIXSettings.ProxySettings.ProxyUserName;
                    drarinixPasswordEditBox.Text = DRARINIXSettings.ProxySettings.ProxyPassword;
                    drarinixDomainEditBox.Text = DRARINIXSettings.ProxySettings.ProxyDomain;
                }

                // A saved, non-empty email is taken to mean a saved profile. Without one, the
                // profile is rebuilt from the registry below.
                if (!(string.IsNullOrEmpty(DRARINIXSettings.ProfileSettings.userEmail)))
                {
                    drarinixNameEditBox.Text = DRARINIXSettings.ProfileSettings.userName;
                    drarinixEMailEditBox.Text = DRARINIXSettings.ProfileSettings.userEmail;
                    drarinixCompanyNameEditBox.Text = DRARINIXSettings.ProfileSettings.userCompanyName;
                    drarinixCompanyAddressEditBox1.Text = DRARINIXSettings.ProfileSettings.userAddress1;
                    drarinixCompanyAddressEditBox2.Text = DRARINIXSettings.ProfileSettings.userAddress2;
                    drarinixCompanyAddressEditBox3.Text = DRARINIXSettings.ProfileSettings.userAddress3;
                    drarinixPhoneNumEditBox.Text = DRARINIXSettings.ProfileSettings.userPhoneNumber;
                }
                else
                {
                    // Reads named values from a subkey under HKEY_LOCAL_MACHINE. A missing value
                    // leaves its field unchanged, and a missing subkey leaves every profile field
                    // unchanged.
                    string strSubKey = @"SOFTWARE\WELVIFEN\GENERALINFORMATION\";

                    RegistryKey rKey = Registry.LocalMachine.OpenSubKey(strSubKey);
                    if (rKey != null)
                    {
                        object value = null;
                        value = rKey.GetValue("Name__");
                        if (value != null)
                            drarinixNameEditBox.Text = value.ToString();
                        value = rKey.GetValue("Email__");
                        if (value != null)
                            drarinixEMailEditBox.Text = value.ToString();
                        value = rKey.GetValue("Company__");
                        if (value != null)
                            drarinixCompanyNameEditBox.Text = value.ToString();

                        value = rKey.GetValue("Address__");
                        if (value != null)
                            drarinixCompanyAddressEditBox1.Text = value.ToString();
                        string val = "";
                        value = rKey.GetValue("City__");
                        if (value != null)
                            val = value.ToString();
                        value = rKey.GetValue("State__");
                        if (value != null)
                        {
                            if (val.Length > 0)
                                val += ", ";
                            val += value.ToString();
                        }
                        drarinixCompanyAddressEditBox2.Text = val;

                        val = "";
                        value = rKey.GetValue("Country__");
                        if (value != null)
                            val = value.ToString();
                        value = rKey.GetValue("Zipcode__");
                        if (value != null)
                        {
                            if (val.Length > 0)
                                val += ", ";
                            val += value.ToString();
                        }
                        drarinixCompanyAddressEditBox3.Text = val;
                        value = rKey.GetValue("Phone__");
                        if (value != null)
                            drarinixPhoneNumEditBox.Text = value.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Product-name substitution runs first, then the opening mode picks the starting tab and
        /// sets captions and button visibility for that mode.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ChangeApplicationName();
            drarinixButtonPrev.Text = @"<< Back";
            REGISTRATION_SOURCE dialogFrom = (REGISTRATION_SOURCE)m_nConfirmIndex;
            // Clearing AcceptButton stops the Enter key from clicking any of the wizard buttons.
            this.AcceptButton = null;
            switch (dialogFrom)
            {
                case REGISTRATION_SOURCE.ON_PRODUCTSTART_LICENSEAGREEMENT:
                    drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[(int)REGISTRATION_TABINDEX.LICENSEAGREEMENT];
                    drarinixButtonFinish.Show();
                    drarinixButtonNext.Show();
                    drarinixButtonPrev.Hide();
                    drarinixButtonNext.Enabled = true;
                    drarinixButtonFinish.Enabled = true;
                    drarinixButtonFinish.Text = "I Decline";
                    drarinixButtonNext.Text = "I Accept";
                    break;
                case REGISTRATION_SOURCE.ON_PRODUCTSTART_SETTINGS:
                    drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[(int)REGISTRATION_TABINDEX.ENSUITEOPTIONS];
                    drarinixButtonNext.Text = @"Next >>";
                    drarinixButtonFinish.Text = @"Cancel";
                    drarinixButtonPrev.Hide();
                    drarinixErrorMessageLinkLabel.Visible = true;
                    break;
                case REGISTRATION_SOURCE.ON_USERPROFILE_MENU:
                    drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[(int)REGISTRATION_TABINDEX.USERPROFILE];
                    this.Text = @"User Information";
                    drarinixButtonFinish.Text = @"Close";
                    drarinixButtonNext.Text = @"Confirm";
                    drarinixButtonFinish.Show();
                    drarinixButtonNext.Show();
                    drarinixButtonPrev.Hide();
                    drarinixErrorMessageLinkLabel.Visible = false;
                    break;
            }
            this.Refresh();
        }

        /// <summary>
        /// Each tab change copies the tab's text into the headers and resets the Finish caption to
        /// "Cancel". Only the settings-start mode (index 0) then adjusts buttons per page.
        /// </summary>
        private void drarinixTabControl1_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            SetTitleText(e.Tab.Text);
            drarinixButtonFinish.Text = "Cancel";
            if (m_nConfirmIndex == 0)
            {

                switch ((REGISTRATION_TABINDEX)drarinixTabControl1.SelectedTab.Index)
                {
                    case REGISTRATION_TABINDEX.ENSUITEOPTIONS:
                        // Replaces the tab text that was just copied with a fixed "Internet
                        // Settings" title.
                        SetTitleText(@"Internet Settings");
                        drarinixButtonPrev.Hide();
                        drarinixButtonNext.Show();
                        drarinixButtonFinish.Show();
                        drarinixButtonNext.Text = @"Next >>";
                        drarinixButtonFinish.Text = @"Cancel";
                        this.Refresh();
                        break;
                    case REGISTRATION_TABINDEX.INTERNETSETTINGSWARNING:
                        drarinixButtonPrev.Show();
                        drarinixButtonFinish.Show();
                        drarinixButtonNext.Show();
                        this.Refresh();
                        break;
                }
            }
        }

        /// <summary>
        /// Index 0 (direct connection) hides the proxy details group, and any other index shows it.
        /// </summary>
        private void drarinixProxySettingRadioButton_ValueChanged(object sender, EventArgs e)
        {
            if (drarinixProxySettingRadioButton.CheckedIndex == 0)
            {
                drarinixProxySettingsGroupBox.Visible = false;
            }
            else
            {
                drarinixProxySettingsGroupBox.Visible = true;
            }
        }
        /// <summary>
        /// Does nothing when the product name is null or equals the default name. Otherwise it
        /// replaces the default name in the form caption, the link label, the agreement text and
        /// the error label.
        /// </summary>
        private void ChangeApplicationName()
        {
            if (m_productName == null) return;

            if(m_productName == "EnSuite")
                return;

            this.Text = m_productName + " Registration";

            drarinixErrorMessageLinkLabel.Text = drarinixErrorMessageLinkLabel.Text.Replace("EnSuite", m_productName);

            //To Update Agreement Message With new ApplicationName
            string strAgreementText = new System.ComponentModel.ComponentResourceManager(typeof(DRARINIXRegistrationWizard)).GetString("drarinixAgreementRichTextBox.Text");
            strAgreementText = strAgreementText.Replace("EnSuite", m_productName);
            string strTriadAgreementText = null;

            // For the matching data folder, the embedded agreement file replaces the resource
            // text, with a different fixed name swapped for the product name. If the file cannot
            // be loaded, the resource text is kept.
            if (ApplicationDataFolder != null && (ApplicationDataFolder.ToLower() == "triad"))
            {
                //To Update License agreement Message for Triad
                System.IO.StreamReader oTextReader = LoadLicAgreementTextFile("TriadAgreement.txt");

                if (oTextReader != null)
                {
                    // strTriadAgreementText starts as null, and concatenating null with a string
                    // in C# yields just the file's text.
                    strTriadAgreementText += oTextReader.ReadToEnd();
                    strAgreementText = strTriadAgreementText;
                    strAgreementText = strAgreementText.Replace("express3D", m_productName);
                }
            }           
            drarinixAgreementRichTextBox.Text = strAgreementText;

            ChangeLabelText(drarinixErrorMessageLabel1);            
        }

        private void ChangeLabelText(Control lbl)
        {
            string s = lbl.Text.Replace("EnSuite", m_productName);
            lbl.Text = s;

        }

        /// <summary>
        /// Looks up the manifest resource for FileName in this assembly. Any failure, including a
        /// missing resource whose null stream makes the StreamReader constructor throw, returns
        /// null, and the caller checks for it.
        /// </summary>
        private System.IO.StreamReader LoadLicAgreementTextFile(string FileName)
        {
            System.Reflection.Assembly executingAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            string resourceName = "";
            try
            {
                resourceName = GeneralUtility.GetManifestResourceName(executingAssembly, FileName);
                return new System.IO.StreamReader(executingAssembly.GetManifestResourceStream(resourceName));
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Only the user name and password boxes follow the checkbox; the domain box stays enabled
        /// either way.
        /// </summary>
        private void drarinixAuthenticationCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (drarinixAuthenticationCheckBox.Checked)
            {
                drarinixUserNameEditBox.Enabled = false;
                drarinixPasswordEditBox.Enabled = false;
            }
            else
            {
                drarinixUserNameEditBox.Enabled = true;
                drarinixPasswordEditBox.Enabled = true;
            }
        }

    }
}
