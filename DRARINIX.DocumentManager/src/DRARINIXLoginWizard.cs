/*
 * Runs a tabbed login wizard that checks a user's licence against one of three web-service clients
 * and reports the result to the host application. The selected tab index is the wizard's state:
 * the Next, Prev and Finish handlers read drarinixTabControl1.SelectedTab.Index, and
 * SelectedTabChanged sets up the buttons for each page and, on the validating page, starts Login
 * on a worker thread. Login calls ValidateLoginDetails, which picks the corporate, passport or
 * ReVue path from flags set at construction, and then either closes the form with OK or shows the
 * failed page, going through the Invoke helpers. A successful login stores the session ID in the
 * static m_SessionID, may remember the credentials, and may start a System.Threading.Timer that
 * polls session validity and forces the application to exit once the session fails. The host reads
 * the outcome afterwards through IsValidUser, and the remaining pages send a troubleshooting
 * e-mail, change the password or request a forgotten one.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Text;
using System.Data;
using System.Xml.Serialization;
using Infragistics.Win.UltraWinTabControl;
using DRARINIX.LorlaLio;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.DocumentManager;
using System.Xml;
using System.Net;
using System.Text.RegularExpressions;

namespace DRARINIX.DocumentManager
{
	/// <summary>
	/// drarinixTabControl1, drarinixLabel1 and the Next, Prev and Finish buttons are not declared
	/// in this class, so they come from DRARINIXWizard. Most state below belongs to the instance,
	/// except m_SessionID, which is static and shared.
	/// </summary>
	public class DRARINIXLoginWizard : DRARINIXWizard
	{
        #region Private Data Members

        /// <summary>
        /// Construction creates only the client that matches m_isCorpLic and m_bIsReVueLic. The
        /// service calls choose their client by testing those two flags, not by checking which
        /// field is non-null.
        /// </summary>
        private DRARINIX.DocumentManager.DRARINIX_EnSuitePassport.EnsuitePassport m_EnsuitePassportObj = null;

        private DRARINIX.DocumentManager.CorporateLicense.CorporateLicense m_CorporateLicObj = null;

        /// <summary>
        /// Created lazily by SendEmailToDRARINIX. Prev on the failed and troubleshooting pages sets
        /// it back to null, so the next send builds a fresh client.
        /// </summary>
        private DRARINIX.DocumentManager.DRARINIX_EmailWebReference.DRARINIX_Email m_DRARINIXEmailPassportObj = null;

        private DRARINIXLicSrv.DRARINIXLicSrv m_ReVueLicObj = null;

        /// <summary>
        /// Outcome of the latest validation: 0 accepted, -1 refused, -2 server unreachable. It
        /// starts at -1. It is both the return value of the validate methods and the state that
        /// IsValidUser reports after the form closes. The Forgot Password error path can also set
        /// it to -1.
        /// </summary>
        private int m_IsValidUser = -1;

        /// <summary>
        /// Sent to the services as the application name and used in the window title, the e-mail
        /// subject and the session-expiry message. SetProductInfo or SetProductName replace it, and
        /// RecheckForLicense flips it between the two edition names it knows.
        /// </summary>
        private string m_appName = "EnSuite";
        /// <summary>
        /// At most one of these two flags is true, and both false means the passport client. They
        /// are set only in InitializeDRARINIXLoginWizard.
        /// </summary>
        private bool m_isCorpLic = false;
        private bool m_bIsReVueLic = false;

        private string m_appLoginPath = "http://www.vendor.example/EnsuiteDesign2/OnlineHelp/Goto.aspx?page=En_EnsuiteLicense.htm";

        /// <summary>
        /// Problem text typed on the troubleshooting page. It stays empty until that page's Next
        /// stores it.
        /// </summary>
        private string m_EMailString = "";
        /// <summary>
        /// Seeded from the profile e-mail at construction, then overwritten by the second
        /// constructor and by Next on the login page with the typed login name. The session check,
        /// ChangePassword and the e-mail From line all use this value rather than the edit box.
        /// </summary>
        private string m_UserName = "";
        private string m_ToAddress = "";
        /// <summary>
        /// Stays null until SetProductInfo or SetProductName runs. Both rebuild it from m_appName;
        /// for example, an app name of "Demo" gives "Demo Login Troubleshoot".
        /// </summary>
        private string m_Subject;
        /// <summary>
        /// Holds the two key strings from a successful CPU-id login, or null. IsValidUser turns
        /// null into two empty strings, and a "-2" result sets it back to null.
        /// </summary>
        private string[] m_strArrayKeyStrings = null;
        /// <summary>
        /// Product code, build and version come from SetProductInfo, and RecheckForLicense rewrites
        /// the code. The build is parsed with Convert.ToInt32 only on the corporate Login path, and
        /// the version goes only to LoginWithCPUID.
        /// </summary>
        private string m_ProductCode = "";
        private string m_ProductBuild = "";
        private string m_ProductVersion = "";
        private IAppInterface m_appInterface = null;
        /// <summary>
        /// Set only by the borrowed-on-another-PC result in ValidateLoginDetails and cleared only
        /// at construction. Once set, every later visit to the failed page uses the reduced button
        /// layout.
        /// </summary>
        private bool bWorkOffflineFailed = false;
        #endregion

        #region Control

        /// <summary>
        /// Session watchdog created by InvokeSessionTimer. IsSessionValidForProduct stops it with
        /// Change(Infinite, Infinite) and may set the field back to null, which is what lets a
        /// later login start a new one.
        /// </summary>
        private System.Threading.Timer ServiceTimer = null;
        private System.ComponentModel.IContainer components;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel2;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel4;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.PictureBox pictureBox1;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel3;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel4;
		private System.Windows.Forms.PictureBox pictureBox2;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel6;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel5;
		private System.Windows.Forms.PictureBox pictureBox3;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel8;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel7;
		private System.Windows.Forms.PictureBox pictureBox5;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel10;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel9;
		private System.Windows.Forms.PictureBox pictureBox6;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel12;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel11;
		private DRARINIX.LorlaLio.DRARINIXEditBox passwordEditBox;
		private DRARINIX.LorlaLio.DRARINIXEditBox loginEditBox;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel13;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel14;
        private DRARINIX.LorlaLio.DRARINIXButton helpButton;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel InternetSettingsLinkLabel;
        private DRARINIX.LorlaLio.DRARINIXLabel loadingLabel;
        private DRARINIX.LorlaLio.DRARINIXLabel validatingLabel;
        private System.Windows.Forms.PictureBox loadingPictureBox;
        private System.Windows.Forms.PictureBox validatingPictureBox;
        private DRARINIX.LorlaLio.DRARINIXLabel loginFailedLabel;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel15;
        private DRARINIX.LorlaLio.DRARINIXLabel validatingFailedLabel;
        private System.Windows.Forms.PictureBox loadingFailedPictureBox;
        private System.Windows.Forms.PictureBox validatingFailedPictureBox;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel6;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel5;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel4;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel7;
		private DRARINIX.LorlaLio.DRARINIXRichTextBox troubleshootRichTextBox;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab23Label1;
        private DRARINIX.LorlaLio.DRARINIXRichTextBox emailInfoRichTextBox;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel9;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel18;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel17;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
        private DRARINIX.LorlaLio.DRARINIXEditBox confirmNewPasswordEditBox;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel23;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel22;
        private DRARINIX.LorlaLio.DRARINIXEditBox oldPasswordEditBox;
        private DRARINIX.LorlaLio.DRARINIXEditBox loginNameEditBox;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel20;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel21;
        private System.Windows.Forms.PictureBox pictureBox7;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel19;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel16;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl8;
        private System.Windows.Forms.PictureBox CheckingInternetsettingspictureBox;
        private DRARINIX.LorlaLio.DRARINIXLabel CheckinternetsettingsLabel;
        private System.Windows.Forms.PictureBox CheckInternetsettingsFailedpictureBox;
        private DRARINIX.LorlaLio.DRARINIXLabel CheckinternetsettingsfailedcceLabel;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel24;
        private System.Windows.Forms.PictureBox pictureBox8;
        private DRARINIX.LorlaLio.DRARINIXEditBox emailIDEditBox;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel25;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl9;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel2;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel forgetPasswordLinkLabel;
        private DRARINIX.LorlaLio.DRARINIXToolTip toolTip;
        private DRARINIX.LorlaLio.DRARINIXLabel statusLabel;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl10;
        private System.Windows.Forms.PictureBox pictureBox9;
        private DRARINIX.LorlaLio.DRARINIXLabel errorHeaderLabel;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixErrorMessage;
        public DRARINIX.LorlaLio.DRARINIXEditBox newPasswordEditBox;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixTab7contentLabel;
        private DRARINIX.LorlaLio.DRARINIXCheckBox drarinixRemPwdCheckBox;

        /// <summary>
        /// Counts consecutive invalid answers seen by the session callback, starting at 1. Only
        /// IsSessionValidForProduct reads or writes it.
        /// </summary>
        int CallBackFailureCount = 1;
        /// <summary>
        /// Tab to return to from the error page. It stays -1 until a Forgot Password request fails.
        /// </summary>
        int previousTabIndex = -1;

		#endregion

		#region Public Constructors

        internal DRARINIXLoginWizard(IAppInterface appInterface)
		{
            // The interface must be stored before InitializeDRARINIXLoginWizard runs, because that
            // method casts it to ApplicationBase to choose the licence client.
            m_appInterface = appInterface;
			InitializeDRARINIXLoginWizard();
		}

		/// <summary>
		/// Tab 6 is Change Password. Any other value opens the login page.
		/// </summary>
		internal DRARINIXLoginWizard(string userName, string sessionID,
								CCEPASSORTWIZARD TabIndexNumber,
                                IAppInterface appInterface)
		{
            m_appInterface = appInterface;
			InitializeDRARINIXLoginWizard();
			
			// Assigned after initialisation, so the user name replaces the profile e-mail set
			// there. It is also assigned before the tab switch, because SelectedTabChanged copies
			// m_UserName into loginNameEditBox when tab 6 opens.
			m_UserName = userName;
			// Writes the static field. This session ID is therefore what GetSessionID returns and
			// what the passport ChangePassword call sends.
			m_SessionID = sessionID;

			if (TabIndexNumber == CCEPASSORTWIZARD.CCEPASSPORT_CHANGEPASSWORD)
			{
				drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[6];
            }
            else
			{
				drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[0];
			}
		}

		#endregion


		#region Public Methods

		/// <summary>
		/// Static, so the value outlives the form and is shared by every wizard instance. It is set
		/// by the second constructor and by each login, and read by GetSessionID, ChangePassword
		/// and the session timer. The timer clears it when it finds no licensing or an empty ID.
		/// </summary>
		internal static string m_SessionID="";
        /// <summary>
        /// Chooses exactly one licence client: corporate first, then ReVue ("Collaborate"), then
        /// the EnSuite passport. Every other method branches on the same two flags, so they must
        /// stay consistent with which object is non-null.
        /// </summary>
        private void InitializeDRARINIXLoginWizard()
		{
			// The controls must exist before the remembered user and password are written into
			// loginEditBox and passwordEditBox below.
			InitializeComponent();

            ApplicationBase app = m_appInterface as ApplicationBase;

            // Corporate licensing wins even when the product category is "Collaborate". The
            // category is checked only when licensing is not corporate level.
            if (app.GetApplicationLicensing() == 
                GeneralSettings.LicenseType.CORPORATE_LEVEL)
            {
                m_isCorpLic = true;
                m_CorporateLicObj = new DRARINIX.DocumentManager.CorporateLicense.CorporateLicense();
            }
            else if (app.GetProductCategory() == "Collaborate")
            {
                m_bIsReVueLic = true;
                m_ReVueLicObj = new DRARINIXLicSrv.DRARINIXLicSrv();
                // The URL is set before the secure-connection block below, so a URL read from
                // ConnectURL.xml is also lowercased and upgraded to https.
                m_ReVueLicObj.Url = GetReVueLicenseServiceURL();
            }
            else
            {
                m_EnsuitePassportObj = new DRARINIX.DocumentManager.DRARINIX_EnSuitePassport.EnsuitePassport();
            }

            // The https upgrade lowercases the whole URL, not just the scheme.
            if (m_appInterface.IsSecureConnectionRequired())
            {
                if (m_isCorpLic)
                {
                    m_CorporateLicObj.Url = m_CorporateLicObj.Url.ToLower().Replace("http://", "https://");                    
                }
                else if (m_bIsReVueLic)
                {
                    m_ReVueLicObj.Url = m_ReVueLicObj.Url.ToLower().Replace("http://", "https://");                                        
                }
                else
                {
                    m_EnsuitePassportObj.Url = m_EnsuitePassportObj.Url.ToLower().Replace("http://", "https://");
                }
            }

            // These resets run on every construction. m_appName goes back to its default here, so
            // product names must be applied with SetProductInfo or SetProductName after the
            // constructor returns.
            this.bWorkOffflineFailed = false;
            this.m_IsValidUser = -1;
            this.m_appName = "EnSuite";
			this.m_EMailString = "";
            this.m_UserName = DRARINIXSettings.ProfileSettings.userEmail;
            // Support address used as the To of the troubleshooting e-mail. The cast relies on the
            // interface being an ApplicationBase, as the code above already does.
            this.m_ToAddress = ((ApplicationBase)m_appInterface).GetCompanySupportEmail();
			this.m_ProductCode = "";
			this.m_ProductBuild = "";
			this.m_ProductVersion = "";
            this.m_strArrayKeyStrings = null;
            string sLastUser = LicenseSettings.m_LicSettings.lastlogin.LastUser;
            // The password is restored only for the remembered last user. A stored value that
            // fails to decrypt is cleared, so the next start does not try it again.
            if (sLastUser != "")
            {
                loginEditBox.Text = sLastUser;                
                string sRemPwdValue = LicenseSettings.m_LicSettings.lastpwd.RemPwd;
                if(sRemPwdValue != "")
                {
                    string  LoginPWd = "";
                    if (EncryptDecrypt.DecryptString(sRemPwdValue, ref LoginPWd, "") == DRARINIXErrors.DRARINIX_OK)
                    {
                        passwordEditBox.Text = LoginPWd;
                        // Ticking the box here keeps the remembered password.
                        // SetLogInDetailsToLicenseSettings reads this checkbox after the next
                        // successful login, and with it unticked it would store an empty value.
                        drarinixRemPwdCheckBox.Checked = true;
                    }
                    else
                    {
                        LicenseSettings.m_LicSettings.lastpwd.RemPwd = "";
                    }
                }
                else
                {
                    // With nothing remembered, the checkbox starts unticked. A successful login
                    // then stores an empty password unless the user ticks it.
                    passwordEditBox.Text = "";
                    drarinixRemPwdCheckBox.Checked = false;
                }                
                  
            }
            else
            {
                // With no remembered user, the login box falls back to the profile e-mail and the
                // password stays empty.
                loginEditBox.Text = DRARINIXSettings.ProfileSettings.userEmail;
            }            
		}

        /// <summary>
        /// A ConnectURL.xml next to the executable overrides the default URL. The file must have a
        /// ServiceURL child under its root element; otherwise SelectSingleNode returns null and
        /// reading InnerText throws.
        /// </summary>
        internal static string GetReVueLicenseServiceURL()
        {
            // Default ReVue service URL
            string serviceUrl = "https://es360.vendor.example/ccelicensing/DRARINIXLicSrv.svc";

            // Application.StartupPath is the folder of the running executable, so each
            // installation reads its own file.
            string connFilePath = Application.StartupPath + "\\ConnectURL.xml";

            if (System.IO.File.Exists(connFilePath))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(connFilePath);
                XmlNode serviceNode = doc.DocumentElement.SelectSingleNode("ServiceURL");
                // InnerText is used as it stands, so spaces or line breaks around the URL in the
                // file become part of the service URL.
                serviceUrl = serviceNode.InnerText;               
            }
                        
            return serviceUrl;
        }

		private void helpButton_Click(object sender, System.EventArgs e)
		{
			statusLabel.Text = string.Empty;
            // Tab 3 is the troubleshooting page. Its Next copies the typed text into m_EMailString
            // and moves on to the e-mail preview.
            drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[3];
		}

        /// <summary>
        /// An empty or null app name keeps the current m_appName, but the subject is rebuilt
        /// anyway. The other three values are stored as given. A null build then gives 0 from
        /// Convert.ToInt32 on the corporate Login path.
        /// </summary>
        internal void SetProductInfo(string sAppName, string sProductCode, string sProductVersion, string sProductBuild)
        {
           if (!string.IsNullOrEmpty(sAppName))
            {
                m_appName = sAppName;
            }

            m_Subject = m_appName + " Login Troubleshoot";
            m_ProductCode = sProductCode;
            m_ProductVersion = sProductVersion;
            m_ProductBuild = sProductBuild;
        }

        private void SetLoginNameText(string loginName)
        {
            loginNameEditBox.Text = loginName;
        }

        private void SetLoginFailureText(string failureText)
        {
            loginFailedLabel.Text = failureText;
        }

        internal void SetProductName(string appName)
        {
            if (!string.IsNullOrEmpty(appName))
            {
                m_appName = appName;
            }

            m_Subject = m_appName + " Login Troubleshoot";
        }

        /// <summary>
        /// Null, empty or non-existent paths leave the current icon in place. The designer sets
        /// ShowIcon to false, so the icon does not appear in the title bar.
        /// </summary>
        internal void SetProductIconPath(string appIconPath)
        {
            if ((appIconPath == null) ||
               (appIconPath.Length < 1))
            {
                return;
            }

            if (File.Exists(appIconPath))
            {
                Icon appIcon = new Icon(appIconPath);
                this.Icon = appIcon;
            }
            
        }

        internal void SetProductLoginUrlPath(string licenseUrlPath)
        {
            // Null or empty paths keep the previous value. RecheckForLicense calls this with the
            // path read for the switched product.
            if (!string.IsNullOrEmpty(licenseUrlPath))
            {
                m_appLoginPath = licenseUrlPath;
            }
        }

        /// <summary>
        /// Fills the login page's box, which is what Login and RecheckForLicense read.
        /// SetLoginNameText instead writes the read-only name box on the change-password page.
        /// </summary>
        internal void SetLoginNameString(string loginName)
        {
            loginEditBox.Text = loginName;
        }

		#endregion
		
		#region Private Methods

        /// <summary>
        /// Icon states for the progress rows. In the setters below, Ok and Fail also update the
        /// matching icon on the failed page, while Progress touches only the progress page.
        /// </summary>
        private enum STATUS
        {
            Ok,
            Fail,
            Progress           
        }

        /// <summary>
        /// Values run implicitly from 0 to 8 and are compared directly with tab indices. Inserting
        /// or reordering a member shifts every later value and changes what the Next, Prev and
        /// SelectedTabChanged switches match.
        /// </summary>
        private enum CCEPASSPORT_TABINDEX
        {
            CCEPASSPORT_LOGIN,
            CCEPASSPORT_VALIDATING,
            CCEPASSPORT_INVALIDLOGIN,
            CCEPASSPORT_EMAILCONTENT,
            CCEPASSPORT_EMAIL,
            CCEPASSPORT_EMAILSUCCESSFUL,
            CCEPASSPORT_CHANGEPASSWORD,
            CCEPASSPORT_FORGOTPASSWORD,
            CCEPASSPORT_ERROR
        }

        /// <summary>
        /// Fail also rewrites both row labels. Prev on the failed page puts the original wording
        /// back, because no other code resets these labels.
        /// </summary>
        private void SetCheckingInternetValidatingImage(STATUS eStatus)
        {


            switch (eStatus)
            {
                case STATUS.Ok:
                    SetPictureBoxImage(CheckingInternetsettingspictureBox, Properties.Resources.Ok);
                    SetPictureBoxImage(CheckInternetsettingsFailedpictureBox, Properties.Resources.Ok);
                    break;
                case STATUS.Fail:
                    SetPictureBoxImage(CheckingInternetsettingspictureBox, Properties.Resources.Fail);
                    SetPictureBoxImage(CheckInternetsettingsFailedpictureBox, Properties.Resources.Fail);
                    SetLabelMessage(CheckinternetsettingsLabel, "Internet setting failed");
                    SetLabelMessage(CheckinternetsettingsfailedcceLabel, "Internet setting failed");
                    break;
                case STATUS.Progress:
                    SetPictureBoxImage(CheckingInternetsettingspictureBox, Properties.Resources.InProgress);
                    break;
            }
        }

        /// <summary>
        /// Ok relabels only the progress page, since success then closes the wizard. Fail relabels
        /// both pages, since ChangeTab then shows the failed page.
        /// </summary>
        private void SetLoginValidatingImage(STATUS eStatus)
		{
            switch (eStatus)
            {
                case STATUS.Ok:
                    SetPictureBoxImage(validatingPictureBox, Properties.Resources.Ok);
                    SetPictureBoxImage(validatingFailedPictureBox, Properties.Resources.Ok);                    
                    SetLabelMessage(validatingLabel, "Login validated successfully");
                    break;
                case STATUS.Fail:
                    SetPictureBoxImage(validatingPictureBox, Properties.Resources.Fail);
                    SetPictureBoxImage(validatingFailedPictureBox, Properties.Resources.Fail);
                    SetLabelMessage(validatingLabel, "Failed to login");
                    SetLabelMessage(validatingFailedLabel, "Failed to login");
                    break;
                case STATUS.Progress:
                    SetPictureBoxImage(validatingPictureBox, Properties.Resources.InProgress);
                    break;
            }
            
		}

		/// <summary>
		/// When SetApplicationObject finds both licence mechanisms, the loading row is hidden
		/// entirely, but its icons are still set here.
		/// </summary>
		private void SetLoadingApplicationImage(STATUS eStatus)
		{
			switch(eStatus)
			{
				case STATUS.Ok:
                    SetPictureBoxImage(loadingPictureBox, Properties.Resources.Ok);
					SetPictureBoxImage(validatingFailedPictureBox,Properties.Resources.Ok);
					break;
				case STATUS.Fail:
                    SetPictureBoxImage(loadingPictureBox, Properties.Resources.Fail);
					SetPictureBoxImage(validatingFailedPictureBox,Properties.Resources.Fail);
					break;
				case STATUS.Progress:
                    SetPictureBoxImage(loadingPictureBox, Properties.Resources.InProgress);
					break;
			}
		}

        private void ChangeLinkLabelsText() 
        {
        }

        /// <summary>
        /// Runs once, from OnLoad, so SetProductInfo or SetProductName must be called before the
        /// form is shown. A later change of m_appName, such as RecheckForLicense's, does not update
        /// the title or the loading labels.
        /// </summary>
        private void ChangeApplicationName()
        {
            if (m_appName == null)
            {
                return;
            }
            
            this.Text = "Login to "+m_appName;
            loadingLabel.Text = "Loading " + m_appName;
            drarinixLabel15.Text = "Loading " + m_appName;
            ChangeLinkLabelsText();
        }

        /// <summary>
        /// With both licence mechanisms, the loading row is hidden on both the progress page and
        /// the failed page.
        /// </summary>
        internal void SetApplicationObject()
        {
            // No code shows these rows again, so they stay hidden for the life of this form.
            if (((ApplicationBase)m_appInterface).GetApplicationLicenseType() == 
                    ApplicationBase.LicenseMechanism.BOTH)
            {
                loadingPictureBox.Visible = false;
                loadingFailedPictureBox.Visible = false;
                loadingLabel.Visible = false;
                drarinixLabel15.Visible = false;
            }
        }

        /// <summary>
        /// Logs in with the specified credentials and get the information of the user
        /// </summary>
		private void Login()
		{
            // Runs on the worker thread started from SelectedTabChanged. Every UI change must go
            // through the Invoke helpers. The Sleep calls only pace the progress icons.
            SetCheckingInternetValidatingImage(STATUS.Progress);

			Thread.Sleep(1000);

            // ValidateLoginDetails writes loginFailedLabel itself. The failed page therefore
            // already holds the right message when ChangeTab shows it.
            int loginStatus = ValidateLoginDetails(loginEditBox.Text, passwordEditBox.Text);
            // A refusal (-1 or -3) triggers one retry under the other EnSuite edition. -2 (no
            // connection) is never retried. ReVue licences skip the retry.
            if (loginStatus == -3 ||
                    loginStatus == -1)
            {
                // Don't check for license when REVUE license is used.
                if (m_bIsReVueLic == false)
                {
                    // RecheckForLicense switches the product between EnSuite and EnSuite-Lite and
                    // validates again. If that also fails, the edition stays switched for the rest
                    // of the session.
                    loginStatus = RecheckForLicense();
                }
            }

            // Any status other than 0, -1 or -2 falls through with no tab change, which leaves the
            // validating page up with all its buttons disabled.
            try
            {
                // Counting the first one-second pause, success takes about three seconds of pauses
                // as each row turns green. CloseWizard then returns OK to the caller.
                if (loginStatus == 0)
                {
                    SetCheckingInternetValidatingImage(STATUS.Ok);
                    SetLoginValidatingImage(STATUS.Progress);
                    Thread.Sleep(1000);
                    SetLoginValidatingImage(STATUS.Ok);
                    SetLoadingApplicationImage(STATUS.Progress);
                    Thread.Sleep(1000);
                    CloseWizard();
                    return;                
                }
                
                // A refusal marks the internet row as fine and the validating and loading rows as
                // failed. It then pauses 500 ms twice before showing the failed page.
                if (loginStatus == -1)
                {	
				    SetCheckingInternetValidatingImage(STATUS.Ok);
                    SetLoginValidatingImage(STATUS.Progress);
				    Thread.Sleep(500);
                    SetLoginValidatingImage(STATUS.Fail);
                    SetLoadingApplicationImage(STATUS.Fail);
				    Thread.Sleep(500);
                    ChangeTab();
			    }
                
                // No connection fails all three rows at once, with one 500 ms pause before the
                // failed page.
                if (loginStatus == -2)
                {
                    SetCheckingInternetValidatingImage(STATUS.Fail);
                    SetLoginValidatingImage(STATUS.Fail);
                    SetLoadingApplicationImage(STATUS.Fail);
                    Thread.Sleep(500);
                    ChangeTab();
                }
            }
            catch
            {
            }
		}

        /// <summary>
        /// Toggles only between "EnSuite" and "EnSuite-Lite". Any other m_appName is left as is,
        /// and the same login is simply run a second time after the app info is reloaded.
        /// </summary>
        private int RecheckForLicense()
        {
            // The category is set before ReadApplicationInfo and ReInitializeAppOptions run, and
            // the extension document and licence URL are fetched after them. Each of these reads
            // therefore happens with the switched category in place.
            if (m_appName == "EnSuite")
            {
                m_appName = "EnSuite-Lite";
                m_ProductCode = "ESL";
                m_appInterface.SetProductCategory("EsStarter");
            }
            else if (m_appName == "EnSuite-Lite")
            {
                m_appName = "EnSuite";
                m_ProductCode = "EST";
                m_appInterface.SetProductCategory("xplore");               
            }

            ((ApplicationBase)m_appInterface).ReadApplicationInfo();
            ((ApplicationBase)m_appInterface).ReInitializeAppOptions();

            // FileDialogs.ExtXmlDocument is static, so this swap affects every file dialog in the
            // process, not just this wizard.
            DRARINIX.EnSuiteUIUtility.FileDialogs.ExtXmlDocument = ((ApplicationBase)m_appInterface).GetApplicationExtensionDoc();
            string appLicenseUrlPath = ((ApplicationBase)m_appInterface).GetApplicationLicenseUrlPath();
            this.SetProductLoginUrlPath(appLicenseUrlPath);

            // The retry reuses the typed credentials with the new m_appName and m_ProductCode.
            // m_ProductVersion and m_ProductBuild are left unchanged.
            return ValidateLoginDetails(loginEditBox.Text, passwordEditBox.Text);                       
        }

        /// <summary>
        /// Can be called from the Login worker thread, so it marshals the close onto the UI thread.
        /// </summary>
        private void CloseWizard()
        {
            // Control.Invoke is synchronous, so the worker thread waits here until the close has
            // run, and Login returns right after.
            if (this.InvokeRequired)
            {
                CloseWizardDelegate d = new CloseWizardDelegate(CloseWizard);
                this.Invoke(d);
            }
            else
            {
                // DialogResult OK is what the caller sees as success. IsValidUser still has to be
                // asked for the user, the session and the key strings.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Tab 2 is the Login Failed page. Switching tabs off the UI thread would break the
        /// Infragistics control, so the call is invoked on the form.
        /// </summary>
        private void ChangeTab()
        {
            // Selecting tab 2 on the UI thread raises SelectedTabChanged there, which sets up the
            // failed page's buttons according to bWorkOffflineFailed.
            if (drarinixTabControl1.InvokeRequired)
            {
                ChangeTabIndex d = new ChangeTabIndex(ChangeTab);
                this.Invoke(d);
            }
            else
            {
                drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[2];
            }
        }

        /// <summary>
        /// Parameterless delegates that let CloseWizard and ChangeTab call themselves again through
        /// Invoke on the UI thread.
        /// </summary>
        private delegate void CloseWizardDelegate();
        private delegate void ChangeTabIndex();

        /// <summary>
        /// A null text is ignored, so it never clears a label, while an empty string does. Off the
        /// UI thread, the method calls itself again through Invoke. On the form's thread
        /// InvokeRequired is false, and the text is then set directly.
        /// </summary>
        private void SetLabelMessage(DRARINIXLabel LabelToModify, String labelText)
        {
            if (labelText == null)
            {
                return;
            }

            if (LabelToModify.InvokeRequired)
            {
                SetLabelTextCallback d = new SetLabelTextCallback(SetLabelMessage);
                this.Invoke(d, new object[] { LabelToModify, labelText });
            }
            else
            {
                LabelToModify.Text = labelText;
            }
        }

        /// <summary>
        /// The signature must match SetLabelMessage so that it can be passed to Invoke with the
        /// two-element argument array.
        /// </summary>
        private delegate void SetLabelTextCallback(DRARINIXLabel LabelToModify, string LabelString);

        /// <summary>
        /// A null bitmap is ignored, so the current icon stays. SizeMode is forced to CenterImage
        /// on every set, matching the designer setting for the status icons.
        /// </summary>
        private void SetPictureBoxImage(PictureBox PictureBoxToModify, Bitmap Image)
        {
            if (Image == null)
            {
                return;
            }

            if (PictureBoxToModify.InvokeRequired)
            {
                SetPictureBoxImageCallback d = new
                    SetPictureBoxImageCallback(SetPictureBoxImage);
                this.Invoke(d, new object[] { PictureBoxToModify, Image });
            }
            else
            {
                PictureBoxToModify.SizeMode = PictureBoxSizeMode.CenterImage;
                PictureBoxToModify.Image = Image;
            }
        }

        /// <summary>
        /// Matches SetPictureBoxImage's parameters for the Invoke call above.
        /// </summary>
        private delegate void SetPictureBoxImageCallback(PictureBox PictureBoxToModify, Bitmap Image);

		/// <summary>
		/// Builds the preview text shown on the e-mail page. Only GetEmailBody is actually sent.
		/// Header lines end in "\n" and paragraph breaks in "\n\r".
		/// </summary>
		private string GetEmailString()
		{
            StringBuilder EMailString = new StringBuilder();
            // From is m_UserName, the login name last taken from the login page. It may differ
            // from the profile e-mail listed in the body.
            EMailString.Append("From    : " + m_UserName + "\n");
            EMailString.Append("To       : " + m_ToAddress + "\n");
			EMailString.Append("Subject : " + m_Subject+"\n\r\n\r");
			EMailString.Append(GetEmailBody());
            return EMailString.ToString();
		}

		/// <summary>
		/// The profile fields are read when this runs, not when the wizard opened. m_EMailString
		/// stays empty until Next on the troubleshooting page stores the typed text.
		/// </summary>
		private string GetEmailBody()
		{
            StringBuilder EMailString = new StringBuilder();
			EMailString.Append("Hello Support,\n\r");
			EMailString.Append("Body\t\t: "+m_EMailString+"\n\r\n\r");
			EMailString.Append("User Profile:\n\r");
            EMailString.Append("User Name\t: " + DRARINIXSettings.ProfileSettings.userName + "\n");
            EMailString.Append("Email\t\t: " + DRARINIXSettings.ProfileSettings.userEmail + "\n");
            EMailString.Append("Company\t: " + DRARINIXSettings.ProfileSettings.userCompanyName + "\n");
            EMailString.Append("Address1\t: " + DRARINIXSettings.ProfileSettings.userAddress1 + "\n");
            EMailString.Append("Address2\t: " + DRARINIXSettings.ProfileSettings.userAddress2 + "\n");
            EMailString.Append("Address3\t: " + DRARINIXSettings.ProfileSettings.userAddress3 + "\n");
            EMailString.Append("Phone Number: " + DRARINIXSettings.ProfileSettings.userPhoneNumber + "\n\r");
			EMailString.Append("Thank you\n");
            EMailString.Append(DRARINIXSettings.ProfileSettings.userName);
            return EMailString.ToString();
		}

		private void ShowStatusErrorMessage(string errorMessage)
		{
            // Writes statusLabel directly with no Invoke, so only UI-thread handlers call it. Each
            // navigation handler clears the same label before acting.
            statusLabel.Text = errorMessage;
		}

		// Error pop up
        private DialogResult ShowErrorMessage(string errorMessage)
		{
            // The wizard turns fully transparent while the message box is up and is restored only
            // on OK. Any other result closes it, and ValidateLoginDetails treats that as the user
            // declining the forced login.
            this.Opacity = 0;

            DialogResult dlgRes = GeneralUI.ActivateErrorMsgWndWithOkCancel(this, m_appName, "Login Failed", errorMessage);
            if (dlgRes == DialogResult.OK)
            {
                this.Opacity = 1;
                return dlgRes;
            }
            
            this.Close();

            return dlgRes;
		}

        /// <summary>
        /// Timer callback, running on a thread-pool thread. Logging out, or an unlicensed app,
        /// stops the timer. A session must fail two checks in a row before the app is forced to
        /// exit, and a valid check resets the count to 1.
        /// </summary>
        private void IsSessionValidForProduct(Object Args)
        {
            ApplicationBase app = m_appInterface as ApplicationBase;
            if ((app.GetApplicationLicensing() == GeneralSettings.LicenseType.None)
                || (m_SessionID == String.Empty))
            {
                // ServiceTimer is set to null without being disposed. After this,
                // InvokeSessionTimer can create a new timer.
                ServiceTimer.Change(Timeout.Infinite, Timeout.Infinite);
                m_SessionID = String.Empty;
                ServiceTimer = null;
                return;
            }

            try
            {
                bool isvalidSession = false;
                // The client is chosen by the same flags as at login, so the check goes to the
                // service that issued m_SessionID. The ReVue check reads SessionStatus from the
                // returned object and passes an empty third argument.
                if (m_bIsReVueLic)
                {
                    isvalidSession = m_ReVueLicObj.ValidateSession(m_UserName, m_SessionID, "").SessionStatus;
                }
                else if (m_isCorpLic)
                {
                    isvalidSession = m_CorporateLicObj.IsSessionValidForProduct(m_UserName, m_SessionID, m_ProductCode);
                }
                else
                {
                    isvalidSession = m_EnsuitePassportObj.IsSessionValidForProduct(m_UserName, m_SessionID, m_ProductCode);
                }

                if (isvalidSession == false)
                {
                    // CallBackFailureCount starts at 1, so the first invalid answer only
                    // increments it and the second one exits. With the 120000 ms period, that is
                    // roughly 2 to 4 minutes after the session is lost.
                    if (CallBackFailureCount < 2)
                    {
                        CallBackFailureCount++;
                        return;
                    }

                    ServiceTimer.Change(Timeout.Infinite, Timeout.Infinite);
                    string message = "Your session has expired. " + m_appName + " will exit now. Please save all your documents that need to be saved before application closes.";

                    // The dialog has no owner, and its result is ignored, so the exit follows on
                    // either button. The key strings are cleared and the licence status is reset
                    // before ForceExit.
                    DRARINIX.LorlaLio.GeneralUI.ActivateErrorMsgWndWithOkCancel(null, m_appName, "Error Message", message);
                    app.ClearKeyStrings();
                    ApplicationBase.GetLicenseCheckObject().ResetLicStatus();
                    app.ForceExit();
                }
                else
                {
                    CallBackFailureCount = 1;
                }
            }
            catch
            {
                // An exception, such as a network failure, clears the key strings and resets the
                // licence status. It neither stops the timer nor changes CallBackFailureCount, so
                // the next tick checks again.
                app.ClearKeyStrings();
                ApplicationBase.GetLicenseCheckObject().ResetLicStatus();
            }
        }

        /// <summary>
        /// The timer is started at most once. The first check runs after 10000 ms, and then every
        /// 120000 ms.
        /// </summary>
        private void InvokeSessionTimer()
        {
            // Only a null timer is replaced. A second successful login while the timer runs keeps
            // the first timer and its schedule.
            if (ServiceTimer == null)
            {
                //Start the sesstion timer
                ServiceTimer = new System.Threading.Timer(new TimerCallback(IsSessionValidForProduct), null, 10000, 120000);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Base loading runs first, then ChangeApplicationName applies m_appName once.
            base.OnLoad(e);
            ChangeApplicationName();
        }

        /// <summary>
        /// The selected tab index is cast to CCEPASSPORT_TABINDEX. This works only while the
        /// designer tab order matches the enum: tabs 0 to 8 map to the enum values, and tab 9 has
        /// no entry.
        /// </summary>
        private void drarinixButtonNext_Click(object sender, System.EventArgs e)
		{
			statusLabel.Text = string.Empty;
			
			CCEPASSPORT_TABINDEX PassportIndex;
			PassportIndex = (CCEPASSPORT_TABINDEX)drarinixTabControl1.SelectedTab.Index;
			switch (PassportIndex)
			{
				case CCEPASSPORT_TABINDEX.CCEPASSPORT_LOGIN:
					// Each check stops at the first empty field, shows its message in statusLabel
					// and focuses that field. The wizard stays on the login page.
					if (loginEditBox.Text.Length==0)
					{
						ShowStatusErrorMessage("Please type the login name");
						loginEditBox.Focus();
						break;
					}
					if (passwordEditBox.Text.Length==0)
					{
						ShowStatusErrorMessage("Please type the password");
						passwordEditBox.Focus();
						break;
					}
					// Moving to tab 1 (validating) starts the Login thread from
					// SelectedTabChanged.
					m_UserName=loginEditBox.Text;
                    drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[1];
					break;

				// From the failed page, Next opens troubleshooting (tab 3). When
				// bWorkOffflineFailed is set the button is hidden, so this case is reached only
				// after an ordinary failure.
				case CCEPASSPORT_TABINDEX.CCEPASSPORT_INVALIDLOGIN:
                    drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[3];
					break;

				case CCEPASSPORT_TABINDEX.CCEPASSPORT_EMAILCONTENT:
					if (troubleshootRichTextBox.TextLength==0)
					{
						ShowStatusErrorMessage("Please type the email content");
						troubleshootRichTextBox.Focus();
						break;
					}
					// The text is stored before the switch to tab 4, because SelectedTabChanged
					// builds the preview from m_EMailString as soon as that page is selected.
					m_EMailString=troubleshootRichTextBox.Text;
                    drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[4];
					break;
					
				case CCEPASSPORT_TABINDEX.CCEPASSPORT_EMAIL:
                    // The request-sent page is selected first, and the send then runs on the UI
                    // thread inside this handler.
                    drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[5];
					SendEmailToDRARINIX();
					break;

                case CCEPASSPORT_TABINDEX.CCEPASSPORT_CHANGEPASSWORD:
				{
                    // The checks run in a fixed order and stop at the first failure. For example,
                    // old "Abc12!" and new "Abc12!" stop at the same-password message before the
                    // confirm box is looked at.
                    if (oldPasswordEditBox.Text.Length == 0)
                    {
                        ShowStatusErrorMessage("Please type the old password");
                        oldPasswordEditBox.Focus();
                        break;
                    }
                    else if (newPasswordEditBox.Text.Length == 0)
                    {
                        ShowStatusErrorMessage("Please type the new password");
                        newPasswordEditBox.Focus();
                        break;
                    }
                    else if (newPasswordEditBox.Text == oldPasswordEditBox.Text)
                    {
                        ShowStatusErrorMessage("Old password and new password are same. Please type a different new password");
                        newPasswordEditBox.Focus();
                        break;
                    }
                    else if (confirmNewPasswordEditBox.Text.Length == 0)
                    {
                        ShowStatusErrorMessage("Please type the confirm new password");
                        confirmNewPasswordEditBox.Focus();
                        break;
                    }
                    else if (CheckForStrongPassword(newPasswordEditBox.Text) == false)
                    {
                        // No status text is set on this path. statusLabel was already cleared at
                        // the top of the handler.
                        drarinixTab7contentLabel.Appearance.ForeColor = Color.Red;
                        break;
                    }

                    // The new and confirm passwords are compared only after the strength check. A
                    // weak password therefore shows only the red hint, not the mismatch message.
                    string oldpassword = oldPasswordEditBox.Text;
                    string newpassword = newPasswordEditBox.Text;
                    string confirmnewpassword = confirmNewPasswordEditBox.Text;

                    if (newpassword == confirmnewpassword)
                    {
                        // ChangePassword returns -1 for a wrong old password and 0 for success.
                        // Anything else, including -2 for an exception, is reported as a database
                        // update failure.
                        int changePasswordResult = ChangePassword(m_UserName, oldpassword, newpassword, 0);
                        if (changePasswordResult == -1)
                        {
                            ShowStatusErrorMessage("Old password is wrong, please enter the correct password.");
                            oldPasswordEditBox.Focus();
                            break;
                        }
                        else if (changePasswordResult == 0)
                        {
                            // Success closes without setting DialogResult, unlike the login path,
                            // which sets OK.
                            this.Close();
                            break;
                        }

                        ShowStatusErrorMessage("New password could not be updated in database due to error in changing the password.");
                        newPasswordEditBox.Focus();
                        break;
                    }
                    else
                    {
                        ShowStatusErrorMessage("New password and confirm new password do not match. Please retype them.");
                        confirmNewPasswordEditBox.Focus();
                        break;
                    }
                }

                case CCEPASSPORT_TABINDEX.CCEPASSPORT_FORGOTPASSWORD:
                    // The address is checked for presence, then for form through
                    // GeneralUtility.ValidateEmailID, before any server call.
                    if (emailIDEditBox.Text.Length == 0)
                    {
                        ShowStatusErrorMessage("Please enter your Email ID");
                        emailIDEditBox.Focus();
                        break;
                    }
                    else if (GeneralUtility.ValidateEmailID(emailIDEditBox.Text) == false)
                    {
                        ShowStatusErrorMessage("Please try again using valid Email ID");
                        emailIDEditBox.Focus();
                        break;
                    }
                    
                    try
                    {
                        string EmailID = emailIDEditBox.Text;

                        string errMessage = "";

                        // For corporate licences the message is the first row's ErrorMessage. An
                        // empty or null data set leaves it empty, so a blank status line is shown
                        // and the page stays. The passport call also sends m_appName.
                        if (m_isCorpLic)
                        {
                            DataSet dsResult = null;
                            dsResult = m_CorporateLicObj.ForgotPassword(EmailID);
                            if ((dsResult != null) && (dsResult.Tables.Count > 0) && (dsResult.Tables[0].Rows.Count > 0))
                            {
                                errMessage = dsResult.Tables[0].Rows[0]["ErrorMessage"].ToString();
                            }
                        }
                        else
                        {
                            errMessage = m_EnsuitePassportObj.ForgotPassword(EmailID, m_appName);
                        }

                        ShowStatusErrorMessage(errMessage);
                        emailIDEditBox.Focus();
                        // Success is recognised only by this exact server text. Any other wording
                        // leaves the user on the page with the message shown.
                        if (errMessage.Equals("Your password has been sent to '" + EmailID + "'"))
                        {
                            // On success, the address becomes the login name, so the user can sign
                            // in with the new password from the login page.
                            loginEditBox.Text = EmailID;
                            drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[0];
                            break;
                        }
                    }
                    catch (Exception exp)
                    {
                        string errorMessage = "Unable to connect to the server\n\r\n\r";
                        errorMessage += "Possible Reasons \n\r";

                        // GetType() equality matches only these exact types, so a subclass of
                        // WebException would take the generic branch.
                        if (exp.GetType() == typeof(System.Net.WebException))
                        {
                            if (exp.Message.Contains("HTTP status 404: Not Found"))
                            {
                                m_IsValidUser = -1;
                                errorMessage += "      - Server is down. Try again after sometime\n\r";
                            }
                            else
                            {
                                errorMessage += "      - You are not connected to the Internet\n\r";
                                errorMessage += "      - Your Proxy information is wrong\n\r";
                                errorMessage += "      - Firewall protecton may be enabled\n\r";
                            }
                        }
                        else if (exp.GetType() == typeof(System.Web.Services.Protocols.SoapException))
                        {
                            m_IsValidUser = -1;
                            errorMessage += "      - Problem with the Server, Please try again after some time. If this problem continues contact technical Support";
                        }
                        else
                        {
                            errorMessage += "      - You are not connected to the Internet.\n\r";
                            errorMessage += "      - Firewall protection may be enabled\n\r";
                        }

                        // Records the tab so that OK on the error page (tab 8) can return to it.
                        // The error page is only reached from here, so previousTabIndex is never
                        // -1 when it is used.
                        previousTabIndex = drarinixTabControl1.SelectedTab.Index;
                        errorHeaderLabel.Text = "Login Failed";
                        drarinixErrorMessage.Value = errorMessage;
                        drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[8];
                    }
                    break;

                case CCEPASSPORT_TABINDEX.CCEPASSPORT_ERROR:
                    drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[previousTabIndex];
                    break;
            }
		}

        /// <summary>
        /// Requires at least 6 characters, no whitespace, and a lower-case letter, an upper-case
        /// letter, a digit and a non-word character or underscore. For example, "Abc12!" passes and
        /// "abc12!" fails (no capital). The edit boxes cap the length at 15.
        /// </summary>
        private bool CheckForStrongPassword(string password)
        {
            bool passwordStrength = false;

            try
            {
                // Length is read first, so a null password throws here and the catch returns
                // false.
                if (password.Length < 6)
                    return false;

                bool dig = false;
                bool letters = false;
                bool smallletter = false;
                bool capitalletter = false;
                bool specialletter = false;

                foreach (char c in password)
                {
                    //check for any space
                    if (Char.IsWhiteSpace(c))
                        return false;
                    if (Char.IsDigit(c))
                        dig = true;
                    // Char.IsLetter, IsLower and IsUpper accept any Unicode letter, so an accented
                    // lower-case letter also meets the lower-case rule.
                    if (Char.IsLetter(c))
                    {
                        letters = true;
                        if (Char.IsLower(c))
                            smallletter = true;
                        if (Char.IsUpper(c))
                            capitalletter = true;
                    }
                    // \W|_ counts underscore as special, even though \W excludes it.
                    if (Regex.Match(c.ToString(), @"\W|_").Success)
                        specialletter = true;
                }
                if (dig && letters && smallletter && capitalletter && specialletter)
                    passwordStrength = true;
            }
            catch
            {
                passwordStrength = false;                
            }

            return passwordStrength;
        }

        private void drarinixButtonPrev_Click(object sender, System.EventArgs e)
		{
            statusLabel.Text = string.Empty;
			CCEPASSPORT_TABINDEX PassportIndex;
			PassportIndex = (CCEPASSPORT_TABINDEX)drarinixTabControl1.SelectedTab.Index;
			switch (PassportIndex)
			{
				// Creates fresh licence clients before the user retries from the login page. There
				// is no ReVue branch, so a ReVue session also gets an EnsuitePassport object here,
				// and m_ReVueLicObj is kept.
				case CCEPASSPORT_TABINDEX.CCEPASSPORT_INVALIDLOGIN:
				case CCEPASSPORT_TABINDEX.CCEPASSPORT_EMAILCONTENT:
                    {
                        //We need to reset the license object here since we will be using it
                        //for registering again so that no persistency remains
                        m_EnsuitePassportObj = null;
                        m_DRARINIXEmailPassportObj = null;
                        m_CorporateLicObj = null;

                        if (m_isCorpLic)
                        {
                            m_CorporateLicObj = new DRARINIX.DocumentManager.CorporateLicense.CorporateLicense();
                        }
                        else
                        {
                            m_EnsuitePassportObj = new DRARINIX.DocumentManager.DRARINIX_EnSuitePassport.EnsuitePassport();
                        }

                        // The Fail paths of the icon setters replaced these texts. They are
                        // restored so that the next attempt starts with the progress wording.
                        SetLabelMessage(CheckinternetsettingsLabel, "Checking internet settings");
                        SetLabelMessage(CheckinternetsettingsfailedcceLabel, "Checking internet settings");
                        SetLabelMessage(validatingLabel, "Validating login");
                        drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[0];
                        break;
                    }
				
                // From the e-mail preview, Prev returns to the troubleshooting page with the typed
                // text still in its box. Any other page ignores Prev.
                case CCEPASSPORT_TABINDEX.CCEPASSPORT_EMAIL:                
                    drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[3];
                    break;

                default:
                    break;
			}
		}

		private void drarinixButtonFinish_Click(object sender, System.EventArgs e)
		{
            statusLabel.Text = string.Empty;
            // Tab 7 is Forgot Password. Its Finish button returns to login with the e-mail copied
            // over instead of closing. Only the request-sent page (tab 5) closes with OK.
            if (drarinixTabControl1.SelectedTab == drarinixTabControl1.Tabs[7])
            {
                loginEditBox.Text = emailIDEditBox.Text;
                drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[0];
                return;
            }
            else if (drarinixTabControl1.SelectedTab == drarinixTabControl1.Tabs[5])
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }
			this.Close();	
		}

		private void drarinixTabControl1_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
		{
            // Resets every button before the per-page switch, so each case only states its
            // differences from this default.
            drarinixButtonPrev.Location = new Point(drarinixButtonPrev.Location.X, drarinixButtonNext.Location.Y);
            CCEPASSPORT_TABINDEX PassportIndex;
			PassportIndex = (CCEPASSPORT_TABINDEX)drarinixTabControl1.SelectedTab.Index;
			// Enabled, Prev.Visible and the texts are reset here, but Next.Visible is not. After a
			// page hides Next, it stays hidden until the error page sets it visible again.
			drarinixButtonFinish.Enabled=true;
			drarinixButtonNext.Enabled=true;
			drarinixButtonPrev.Visible=true;
			drarinixButtonFinish.Text="Close";
			drarinixButtonNext.Text="Next >>";
			drarinixButtonPrev.Text="<< Prev";
            InternetSettingsLinkLabel.Visible = true;
			switch (PassportIndex)
			{
				case CCEPASSPORT_TABINDEX.CCEPASSPORT_LOGIN:
					drarinixButtonPrev.Visible = false;
					drarinixButtonNext.Text="Login";
					break;

				case CCEPASSPORT_TABINDEX.CCEPASSPORT_VALIDATING:
					drarinixButtonFinish.Enabled=false;
					drarinixButtonNext.Enabled=false;
					drarinixButtonPrev.Visible=false;
					
					// Login runs on a new foreground thread so the sleeps and web calls do not
					// block the UI. It reports back only through the Invoke helpers.
					Thread thread=new Thread(new ThreadStart(Login));
					// Each visit to tab 1 starts a new thread. In this class, the only way into
					// that tab is the login branch of the Next handler, which the Enter key also
					// reaches.
					thread.Start();
					break;
							
				case CCEPASSPORT_TABINDEX.CCEPASSPORT_EMAILSUCCESSFUL:
					drarinixButtonPrev.Visible = false;
					drarinixButtonNext.Visible = false;
					drarinixButtonFinish.Text="Finish";
					break;
					
				case CCEPASSPORT_TABINDEX.CCEPASSPORT_EMAIL:
					// The preview is rebuilt on every visit, so edits made after going back to
					// troubleshooting show up.
					emailInfoRichTextBox.Text=GetEmailString();
					break;

                case CCEPASSPORT_TABINDEX.CCEPASSPORT_CHANGEPASSWORD:
                    drarinixButtonPrev.Visible = false;
                    drarinixButtonNext.Text = "Save";
                    drarinixButtonFinish.Text = "Cancel";
                    // The read-only name box shows m_UserName, the account whose password will be
                    // changed.
                    loginNameEditBox.Text = m_UserName;
                    InternetSettingsLinkLabel.Visible = false;
                    break;
				
                case CCEPASSPORT_TABINDEX.CCEPASSPORT_INVALIDLOGIN:
                    // Finish is relabelled OK here but still closes with Cancel. The three hint
                    // links, which refer to Back, Next and Cancel, are hidden.
                    if (bWorkOffflineFailed)
                    {
                        drarinixButtonPrev.Visible = false;
                        drarinixButtonNext.Visible = false;
                        drarinixButtonFinish.Text = "OK";
                        InternetSettingsLinkLabel.Visible = false;

                        drarinixLinkLabel4.Visible = false;
                        drarinixLinkLabel5.Visible = false;
                        drarinixLinkLabel6.Visible = false;
                    }
                    else
                    {
                        drarinixButtonPrev.Text = "<< Back";
                        drarinixButtonFinish.Text = "Cancel";
                    }
                    break;

                case CCEPASSPORT_TABINDEX.CCEPASSPORT_FORGOTPASSWORD:
                    // Pre-fills the address from the login box, so a user who signs in with an
                    // e-mail address does not retype it.
                    emailIDEditBox.Text = loginEditBox.Text;
                    drarinixButtonPrev.Visible = false;
                    drarinixButtonNext.Text = "Submit";
                    drarinixButtonFinish.Text = "Cancel";
                    break;

                case CCEPASSPORT_TABINDEX.CCEPASSPORT_ERROR:
                    drarinixButtonPrev.Visible = false;
                    drarinixButtonNext.Enabled = true;
                    drarinixButtonNext.Visible = true;
                    drarinixButtonNext.Text = "OK";
                    drarinixButtonFinish.Text = "Cancel";
                    break;                    
			}
		}

        /// <summary>
        /// Login with the ReVue licence service, with no borrow or CPU-id steps. Error -3014 leads
        /// to a second Login call with the last two flags set to true. Returns 0 or -1, never -2,
        /// because the catch maps every exception to -1.
        /// </summary>
        private int ValidateReVueLoginDetails(String userName, String password)
        {

            try
            {
                m_IsValidUser = -1;

               
                if (m_ReVueLicObj != null)
                {
                    // Apart from the user name and password, every argument is fixed. If Login
                    // returned null, reading drarinixErrors would throw, and the catch would give
                    // -1.
                    DRARINIXLicSrv.LoginInfo loginInfo = m_ReVueLicObj.Login(userName, "1001", password, 0, false, 0, true, false, false);

                    if (loginInfo.drarinixErrors.HasErrors == true && loginInfo.drarinixErrors.ErrorNumber == -3014)
                    {
                        loginInfo = m_ReVueLicObj.Login(userName, "1001", password, 0, false, 0, true, true, true);
                    }

                    if (loginInfo.drarinixErrors.HasErrors == true)
                    {
                        m_IsValidUser = -1;
                    }
                    else
                    {
                        // Unlike the other licences, the session timer starts after every
                        // successful login here, with no multi-login check.
                        m_SessionID = loginInfo.SessionID;
                        m_IsValidUser = 0;
                        SetLogInDetailsToLicenseSettings(userName, password);
                        InvokeSessionTimer();
                    }
                }
                else
                {
                    m_IsValidUser = -1;
                }
            }
            catch
            {
                m_IsValidUser = -1;
            }

            return m_IsValidUser;
        }

        /// <summary>
        /// The last user name is always saved. The password is stored encrypted only when Remember
        /// Password is checked. If encryption fails, any stored value is cleared rather than kept.
        /// </summary>
        private void SetLogInDetailsToLicenseSettings(String userName, String password)
        {
            // Called only after a successful login, from both the ReVue path and the
            // licence-service path.
            LicenseSettings.m_LicSettings.lastlogin.LastUser = userName;

            if (drarinixRemPwdCheckBox.Checked)
            {
                string RemPwdString = "";
                if (EncryptDecrypt.EncryptString(password, ref RemPwdString, "") == DRARINIXErrors.DRARINIX_OK)
                {
                    LicenseSettings.m_LicSettings.lastpwd.RemPwd = RemPwdString;
                }
                else
                {
                    LicenseSettings.m_LicSettings.lastpwd.RemPwd = "";
                }
            }
            else
            {
                LicenseSettings.m_LicSettings.lastpwd.RemPwd = "";
            }
            
        }

		/// <summary>
		/// Returns 0 when the login is accepted, -1 when it is refused or the server answered with
		/// an error, and -2 when the server could not be reached. The failure text always ends up
		/// in loginFailedLabel, even when it is empty.
		/// </summary>
		private int ValidateLoginDetails(String userName,String password)
		{
			string errorMessage=string.Empty;
			DataSet dsResult=null;
			string machinename = "";
            
			try
			{
                // Proxy settings are refreshed on every validation, so changes made through the
                // Internet Settings link apply to the next attempt.
                SetProxySettings();
                
                if(m_bIsReVueLic)
                {
                    return ValidateReVueLoginDetails(userName, password);
                }

				// Cleared before the passport or corporate calls, so that a result from an earlier
				// attempt cannot survive an empty reply.
				m_IsValidUser=-1;
				bool HasCPUID = true;
                string cpuid = "";
                try
                {
                    // A missing or failing CPU id only changes which login call is used below. It
                    // is not treated as an error.
                    cpuid = RenlaNorUtility.GetCPUIDFromRENLANOR();
                    if ((cpuid == null) || (cpuid.Length <= 0))
                    {
                        HasCPUID = false;
                    }
                }
                catch
                {
                    HasCPUID = false;
                }

                // Borrowed-licence check. An ErrorCode of "-1" or "-3" stops the login here. Any
                // other result, and any exception thrown inside this block, falls through to the
                // normal login below.
                try
                {                    
                    // The machine name is also reused by the corporate Login calls further down.
                    machinename = System.Environment.MachineName.ToString();
                    if (m_isCorpLic)
                    {
                         dsResult = m_CorporateLicObj.Borrow(userName, m_ProductCode, machinename);
                    }
                    else
                    {
                        dsResult = m_EnsuitePassportObj.BorrowLogin(userName, password, m_appName,
                                                m_ProductCode, machinename, m_ProductBuild);
                    }

                    if ((dsResult != null) && (dsResult.Tables.Count > 0) && (dsResult.Tables[0].Rows.Count > 0))
                    {
                        string strResult = dsResult.Tables[0].Rows[0]["ErrorCode"].ToString();
                        // "-3" means the licence is borrowed on another PC. Setting
                        // bWorkOffflineFailed makes the failed page hide Back and Next and offer
                        // only OK.
                        if (strResult == "-1" || strResult == "-3")
                        {
                            m_IsValidUser = -1;

                            if (strResult == "-3")
                            {
                                // The end date is shown in the pattern MMM dd, yyyy: a month
                                // abbreviation, a two-digit day and a four-digit year.
                                string pcName = dsResult.Tables[0].Rows[0]["PCName"].ToString();
                                string enddate = dsResult.Tables[0].Rows[0]["BorrowEndDate"].ToString();
                                // Convert.ToDateTime runs before the empty check on the next
                                // lines. An empty or unparsable BorrowEndDate throws, the empty
                                // catch swallows it, and the login then continues as if nothing
                                // had been borrowed.
                                DateTime dt = Convert.ToDateTime(enddate);

                                errorMessage = "'" + userName + "' borrowed license from '" + pcName +
                                                "' computer. Borrowed license is valid upto '" +
                                                dt.ToString("MMM dd, yyyy") + "'.\nPlease submit borrowed license on the same computer to use this login in.";

                                if ((pcName == "") || (enddate == ""))
                                {
                                    errorMessage = "'" + userName + "' borrowed license from other computer. Please submit borrowed license on the same computer to use this login.";
                                }

                                bWorkOffflineFailed = true;
                            }
                            else if (strResult == "-1")
                            {
                                string errMessage = dsResult.Tables[0].Rows[0]["ErrorMessage"].ToString();
                                if (errMessage.Length > 0)
                                {
                                    errorMessage = errMessage;
                                }
                                else
                                {
                                    errorMessage = "Login name or password is incorrect";
                                }
                            }

                            // The message goes through the Invoke helper because this runs on the
                            // Login worker thread. The normal login below is skipped.
                            SetLabelMessage(loginFailedLabel, errorMessage);
                            return m_IsValidUser;
                        }
                        
                    }
                }
                catch
                {
                }

                // Corporate licences always use Login. Other licences use LoginWithCPUID when a
                // CPU id was read, and LoginWithPCode otherwise. Convert.ToInt32 throws on an
                // empty m_ProductBuild, and that exception is reported as a connection failure.
                if (m_isCorpLic)
                {
                    // The final argument is false here and true in the forced re-login below. The
                    // other arguments are the same.
                    dsResult = m_CorporateLicObj.Login(userName, password, m_appName,
                                            m_ProductCode, Convert.ToInt32(m_ProductBuild), machinename, false);
                }
                else if (HasCPUID)
                {
                    dsResult = m_EnsuitePassportObj.LoginWithCPUID(userName, password, m_appName,
                                               m_ProductCode, m_ProductVersion, cpuid, 1);
                }
                else
                {
                    dsResult = m_EnsuitePassportObj.LoginWithPCode(userName, password, m_appName,
                                               m_ProductCode);
                }


				// An empty or null reply skips this block. m_IsValidUser stays -1, and
				// loginFailedLabel receives the still-empty message.
				if((dsResult!=null) && (dsResult.Tables.Count>0) && (dsResult.Tables[0].Rows.Count>0))
				{
					// SessionID and Maintenance_Enddate are taken before ErrorCode is checked, so
					// both are overwritten even when the login fails.
					string resultString = dsResult.Tables[0].Rows[0]["ErrorCode"].ToString();
					//Set the session ID as a global one
					m_SessionID=dsResult.Tables[0].Rows[0]["SessionID"].ToString();
                    DRARINIXLicenseMechanism.m_MaintEndDate = dsResult.Tables[0].Rows[0]["Maintenance_Enddate"].ToString();
					// "-2" means the user is already logged in somewhere else. OK forces a
					// re-login that ends the other session, and the switch below then works on the
					// re-login's ErrorCode. Cancel closes the wizard and returns -1.
					if (resultString == "-2")
					{
						//Already logged in
                        errorMessage = "<br/><br/><br/><br/><br/>'" + userName
                            + "' is already logged in a different computer or your last session was not closed properly. <br/><br/><br/><br/><br/><br/>Click <b>OK</b> to log off the session used in a different computer and log in this computer. Your unsaved data in another computer may be lost. <br/><br/>Click<b> Cancel</b> if you wish not to disturb the session in another computer.";
						// This runs on the worker thread started by the validating tab, yet
						// ShowErrorMessage changes Opacity and may Close the form without Invoke.
						if (ShowErrorMessage(errorMessage) == DialogResult.OK)
						{
                            DataSet dsRelogin = null;
                            if (m_isCorpLic)
                            {
                                dsRelogin = m_CorporateLicObj.Login(userName, password, m_appName,
                                                m_ProductCode, Convert.ToInt32(m_ProductBuild), machinename, true);
                            }
                            else
                            {
                                // The passport re-login uses the three-argument Login, with no
                                // product code or CPU id.
                                dsRelogin = m_EnsuitePassportObj.Login(userName, password, m_appName);
                            }

							if((dsRelogin!=null) && (dsRelogin.Tables.Count>0) && (dsRelogin.Tables[0].Rows.Count>0))
							{
								resultString = dsRelogin.Tables[0].Rows[0]["ErrorCode"].ToString();
								//Set the session ID as a global one
								m_SessionID=dsRelogin.Tables[0].Rows[0]["SessionID"].ToString();
                                DRARINIXLicenseMechanism.m_MaintEndDate = dsRelogin.Tables[0].Rows[0]["Maintenance_Enddate"].ToString();
							}
						}
						else
						{
                            Close();
                            m_IsValidUser = -1;
                            return m_IsValidUser;
						}
					}
				
					switch (resultString)
					{
						case "0":
							// The key strings come from dsResult, the first login's result. After
							// a forced re-login the values in dsRelogin are not read here.
							if (HasCPUID == true && m_isCorpLic == false)
							{
								m_strArrayKeyStrings = new string[2];
								m_strArrayKeyStrings[0] = dsResult.Tables[0].Rows[0]["string1"].ToString(); 
								m_strArrayKeyStrings[1] = dsResult.Tables[0].Rows[0]["string2"].ToString(); 
							}

                            // The session watchdog only starts for products that do not allow
                            // several logins at once.
                            if (m_isCorpLic)
                            {
                                if (m_CorporateLicObj.IsMultiLoginSupported(m_ProductCode) == false)
                                {
                                    InvokeSessionTimer();
                                }
                            }
                            else if (m_EnsuitePassportObj.IsAppSupportsMultipleLogin(m_ProductCode) == false)
                            {
                                InvokeSessionTimer();
                            }

                            // Credentials are remembered only on "0", never after a refusal.
                            SetLogInDetailsToLicenseSettings(userName, password);

                            m_IsValidUser = 0;
                            break;
                        // Reached when, after OK, the re-login also reports "-2" or returns no
                        // rows. The login fails, and any key strings are dropped.
                        case "-2": // Already logged in.
                            errorMessage = dsResult.Tables[0].Rows[0]["ErrorMessage"].ToString();
                            m_strArrayKeyStrings = null;
                            m_IsValidUser = -1;
                            break;
						default:
							// For example, an ErrorCode of "-5" with an empty ErrorMessage gives
							// "Login name or password is incorrect" and -1.
							string errMessage = dsResult.Tables[0].Rows[0]["ErrorMessage"].ToString();
							if (errMessage.Length>0)
							{
								errorMessage=errMessage;
							}
							else
							{
								errorMessage="Login name or password is incorrect";
							}
							m_IsValidUser = -1;
							break;
					}
				}

			}
			catch(Exception exp)
			{
                // Any exception starts as -2 (server unreachable). A 404 or a SOAP fault is
                // downgraded to -1, which sends Login() to the licence retry and the failed page
                // instead of the network-failure path.
                m_IsValidUser = -2;
                errorMessage += "Unable to connect to the server\n\r\n\r";
				errorMessage += "Possible Reasons \n\r";
				if(exp.GetType() == typeof(System.Net.WebException))
				{
					// Telling a 404 apart depends on the English message text of the WebException,
					// not on its status code.
					if ( exp.Message.Contains("HTTP status 404: Not Found") )
					{						
                        m_IsValidUser = -1;
						errorMessage += "      - Server is down. Try again after sometime\n\r";
					}
					else
					{
						errorMessage += "      - You are not connected to the Internet\n\r";
						errorMessage += "      - Your Proxy information is wrong\n\r";
						errorMessage += "      - Firewall protecton may be enabled\n\r";
					}
				}
				else if (exp.GetType() == typeof(System.Web.Services.Protocols.SoapException))
				{					
                    m_IsValidUser = -1;
					errorMessage += "      - Problem with the Server, Please try again after some time. If this problem continues contact technical Support";
				}
				else
				{
					errorMessage += "      - You are not connected to the Internet.\n\r";
					errorMessage += "      - Firewall protection may be enabled\n\r";
				}

			}

            SetLabelMessage(loginFailedLabel, errorMessage);
            return m_IsValidUser;
		}

		/// <summary>
		/// Any failure to send is swallowed. The request-sent page has already been shown by the
		/// caller.
		/// </summary>
		private void SendEmailToDRARINIX()
		{
            try
			{
				if (m_DRARINIXEmailPassportObj == null)
				{
					m_DRARINIXEmailPassportObj = new DRARINIX.DocumentManager.DRARINIX_EmailWebReference.DRARINIX_Email();
				}
                // Proxy settings are applied after the lazy creation, so a newly built e-mail
                // client also gets them.
                SetProxySettings();
                // The mail goes from m_UserName to m_ToAddress with m_Subject and the body only.
                // The third argument is left empty.
                m_DRARINIXEmailPassportObj.drarinix_SendEmail_Plain(m_ToAddress, m_UserName, "", m_Subject, GetEmailBody());
			}
            catch (Exception)
			{
			}
		}

        /// <summary>
        /// Returns the service's result code as an int, and -2 on any exception. For corporate
        /// licences, an empty result set throws while reading ErrorCode and so also becomes -2.
        /// </summary>
        private int ChangePassword(string strEmailID, string oldPassword, string newPassword, int expiryPeriod)
		{
			int status = -2;
			try
			{
                SetProxySettings();
                string[] result = null;
                if (m_isCorpLic)
                {
                    DataSet dsResult = null;
                    // The corporate branch fills only the first slot, matching the passport array,
                    // whose first element is the result code.
                    result = new string[2];
                    dsResult = m_CorporateLicObj.ChangePassword(strEmailID, oldPassword, newPassword);
                    result[0] = dsResult.Tables[0].Rows[0]["ErrorCode"].ToString();
                }
                else
                {
                    // The passport call identifies the user by m_SessionID and m_UserName, not by
                    // the strEmailID parameter.
                    result = m_EnsuitePassportObj.ChangePassword(m_SessionID, m_UserName, oldPassword, newPassword, expiryPeriod);
                }
				// A non-numeric code throws and becomes -2. "0" gives 0 and "-1" gives -1, which
				// the Next handler treats as success and as a wrong old password.
				status = Convert.ToInt32(result[0]);
			}
            catch (Exception)
			{
				status = -2;
			}
			return status;
		}

        /// <summary>
        /// Applies proxy settings to whichever clients exist. The ReVue client never receives them
        /// here.
        /// </summary>
        private void SetProxySettings()
        {
            // Each client is configured only if it exists. The e-mail client exists only after the
            // first send.
            if (m_isCorpLic)
            {
                if ((m_CorporateLicObj != null))
                {
                    ApplicationUtility.SetProxyInformation(m_CorporateLicObj);
                }
            }
            else
            {
                if (m_bIsReVueLic == false)
                {
                    if ((m_EnsuitePassportObj != null))
                    {
                        ApplicationUtility.SetProxyInformation(m_EnsuitePassportObj);
                    }
                }
            }

            if ((m_DRARINIXEmailPassportObj != null))
            {
                ApplicationUtility.SetProxyInformation(m_DRARINIXEmailPassportObj);
            }
        }

		/// <summary>
		/// resultArray must have at least 4 elements. Slots 0 to 3 hold the user, the session ID
		/// and the two key strings ("" if there are none). The method returns true only for
		/// m_IsValidUser == 0.
		/// </summary>
		internal bool IsValidUser(ref object[] resultArray)
		{
            // The array is filled even for a failed login, so callers must check the return value
            // before relying on the other slots.
            resultArray[0] = m_UserName;
            resultArray[1] = m_SessionID;
            if (m_strArrayKeyStrings != null)
            {
                resultArray[2] = m_strArrayKeyStrings[0];
                resultArray[3] = m_strArrayKeyStrings[1];
            }
            else
            {
                resultArray[2] = "";
                resultArray[3] = "";
            }

            if (m_IsValidUser == 0)
            {
                return true;
            }
            else
            {
                return false;
            }			
		}

        /// <summary>
        /// Enter in the password box acts like pressing Login.
        /// </summary>
        private void passwordEditBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter arrives here only from the login page's password box, so the Next handler
            // takes its login branch, with the same empty-field checks.
            if (e.KeyCode == Keys.Return)
            {
                drarinixButtonNext_Click(drarinixButtonNext, e);
            }
        }

        private void InternetSettingsLinkLabel_LinkClicked(object sender, Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e)
        {
            // Opens the host's General Settings on its Internet page. SetProxySettings reads the
            // proxy values again before each later service call.
            string[] SettingList = new string[] { "Internet" };

            if (m_appInterface != null)
            {
                ((ApplicationBase)m_appInterface).ShowCustomSettingsUI("General Settings", SettingList, false, SettingList[0]);
            }
        }

        private void forgetPasswordLinkLabel_LinkClicked(object sender, Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e)
        {
            // SelectedTabChanged then copies the login name into the e-mail box.
            drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[7];
        }
		#endregion

        public static string GetSessionID()
        {
            // Static, so other code can read the session after the wizard has closed.
            return m_SessionID;
        }

        protected override void Dispose(bool disposing)
        {
            // The component container is released only on explicit disposal, before the base form
            // disposes its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Tab indices follow the order of Tabs.AddRange, not Controls.Add: 0 login, 1 progress, 2
        /// failed, 3 troubleshoot, 4 e-mail preview, 5 request sent, 6 change password, 7 forgot
        /// password, 8 error, and 9 an empty page. Every page except the first starts at -10000,
        /// -10000 until it is selected.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab9 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab10 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DRARINIXLoginWizard));
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixRemPwdCheckBox = new DRARINIX.LorlaLio.DRARINIXCheckBox();
            this.forgetPasswordLinkLabel = new DRARINIX.LorlaLio.DRARINIXLinkLabel();
            this.drarinixTitleLabel4 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.helpButton = new DRARINIX.LorlaLio.DRARINIXButton();
            this.passwordEditBox = new DRARINIX.LorlaLio.DRARINIXEditBox();
            this.loginEditBox = new DRARINIX.LorlaLio.DRARINIXEditBox();
            this.drarinixLabel13 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel14 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.drarinixLabel2 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.CheckingInternetsettingspictureBox = new System.Windows.Forms.PictureBox();
            this.CheckinternetsettingsLabel = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.loadingLabel = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.validatingLabel = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.loadingPictureBox = new System.Windows.Forms.PictureBox();
            this.validatingPictureBox = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.drarinixLabel3 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel4 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.CheckInternetsettingsFailedpictureBox = new System.Windows.Forms.PictureBox();
            this.CheckinternetsettingsfailedcceLabel = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLinkLabel6 = new DRARINIX.LorlaLio.DRARINIXLinkLabel();
            this.drarinixLinkLabel5 = new DRARINIX.LorlaLio.DRARINIXLinkLabel();
            this.drarinixLinkLabel4 = new DRARINIX.LorlaLio.DRARINIXLinkLabel();
            this.loginFailedLabel = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel15 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.validatingFailedLabel = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.loadingFailedPictureBox = new System.Windows.Forms.PictureBox();
            this.validatingFailedPictureBox = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.drarinixLabel6 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel5 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixLinkLabel7 = new DRARINIX.LorlaLio.DRARINIXLinkLabel();
            this.troubleshootRichTextBox = new DRARINIX.LorlaLio.DRARINIXRichTextBox();
            this.drarinixTab23Label1 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.drarinixLabel8 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel7 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixLinkLabel9 = new DRARINIX.LorlaLio.DRARINIXLinkLabel();
            this.drarinixLabel18 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.emailInfoRichTextBox = new DRARINIX.LorlaLio.DRARINIXRichTextBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.drarinixLabel10 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel9 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixLabel17 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.drarinixLabel12 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel11 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixTab7contentLabel = new DRARINIX.LorlaLio.DRARINIXLinkLabel();
            this.confirmNewPasswordEditBox = new DRARINIX.LorlaLio.DRARINIXEditBox();
            this.drarinixLabel23 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.newPasswordEditBox = new DRARINIX.LorlaLio.DRARINIXEditBox();
            this.drarinixLabel22 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.oldPasswordEditBox = new DRARINIX.LorlaLio.DRARINIXEditBox();
            this.loginNameEditBox = new DRARINIX.LorlaLio.DRARINIXEditBox();
            this.drarinixLabel20 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel21 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.drarinixLabel19 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel16 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.ultraTabPageControl8 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixLinkLabel2 = new DRARINIX.LorlaLio.DRARINIXLinkLabel();
            this.drarinixLabel24 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.emailIDEditBox = new DRARINIX.LorlaLio.DRARINIXEditBox();
            this.drarinixLabel25 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.ultraTabPageControl9 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixErrorMessage = new DRARINIX.LorlaLio.DRARINIXLinkLabel();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.errorHeaderLabel = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.ultraTabPageControl10 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.InternetSettingsLinkLabel = new DRARINIX.LorlaLio.DRARINIXLinkLabel();
            this.toolTip = new DRARINIX.LorlaLio.DRARINIXToolTip();
            this.statusLabel = new DRARINIX.LorlaLio.DRARINIXLabel();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl1)).BeginInit();
            this.drarinixTabControl1.SuspendLayout();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixRemPwdCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordEditBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loginEditBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CheckingInternetsettingspictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loadingPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.validatingPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.drarinixLabel3.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CheckInternetsettingsFailedpictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loadingFailedPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.validatingFailedPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.drarinixLabel6.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.drarinixLabel8.SuspendLayout();
            this.ultraTabPageControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.drarinixLabel10.SuspendLayout();
            this.ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.drarinixLabel12.SuspendLayout();
            this.ultraTabPageControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.confirmNewPasswordEditBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.newPasswordEditBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oldPasswordEditBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loginNameEditBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            this.drarinixLabel19.SuspendLayout();
            this.ultraTabPageControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailIDEditBox)).BeginInit();
            this.ultraTabPageControl9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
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
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(458, 320);
            // 
            // drarinixTabControl1
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.drarinixTabControl1.Appearance = appearance1;
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl3);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl4);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl5);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl6);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl8);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl9);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl10);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl7);
            this.drarinixTabControl1.Location = new System.Drawing.Point(75, 0);
            this.drarinixTabControl1.Size = new System.Drawing.Size(458, 320);
            this.drarinixTabControl1.TabPageMargins.ForceSerialization = true;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Login";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Login Progress";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "Login Failed";
            ultraTab4.TabPage = this.ultraTabPageControl4;
            ultraTab4.Text = "Troubleshoot";
            ultraTab5.TabPage = this.ultraTabPageControl5;
            ultraTab5.Text = "Email Information";
            ultraTab6.TabPage = this.ultraTabPageControl6;
            ultraTab6.Text = "Request Send";
            ultraTab7.TabPage = this.ultraTabPageControl7;
            ultraTab7.Text = "Change Password";
            ultraTab8.TabPage = this.ultraTabPageControl8;
            ultraTab8.Text = "Forgot Password";
            ultraTab9.TabPage = this.ultraTabPageControl9;
            ultraTab9.Text = "Error";
            ultraTab10.TabPage = this.ultraTabPageControl10;
            ultraTab10.Text = "tab2";
            this.drarinixTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6,
            ultraTab7,
            ultraTab8,
            ultraTab9,
            ultraTab10});
            this.drarinixTabControl1.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.drarinixTabControl1_SelectedTabChanged);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl7, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl10, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl9, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl8, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl6, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl5, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl4, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl3, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl2, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl1, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabSharedControlsPage1, 0);
            // 
            // drarinixLabel1
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.drarinixLabel1.Appearance = appearance2;
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.drarinixRemPwdCheckBox);
            this.ultraTabPageControl1.Controls.Add(this.forgetPasswordLinkLabel);
            this.ultraTabPageControl1.Controls.Add(this.drarinixTitleLabel4);
            this.ultraTabPageControl1.Controls.Add(this.helpButton);
            this.ultraTabPageControl1.Controls.Add(this.passwordEditBox);
            this.ultraTabPageControl1.Controls.Add(this.loginEditBox);
            this.ultraTabPageControl1.Controls.Add(this.drarinixLabel13);
            this.ultraTabPageControl1.Controls.Add(this.drarinixLabel14);
            this.ultraTabPageControl1.Controls.Add(this.pictureBox4);
            this.ultraTabPageControl1.Controls.Add(this.drarinixLabel2);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(458, 320);
            // 
            // drarinixRemPwdCheckBox
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.drarinixRemPwdCheckBox.Appearance = appearance3;
            this.drarinixRemPwdCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.drarinixRemPwdCheckBox.BackColorInternal = System.Drawing.Color.Transparent;
            this.drarinixRemPwdCheckBox.Location = new System.Drawing.Point(111, 143);
            this.drarinixRemPwdCheckBox.Name = "drarinixRemPwdCheckBox";
            this.drarinixRemPwdCheckBox.Size = new System.Drawing.Size(136, 21);
            this.drarinixRemPwdCheckBox.TabIndex = 46;
            this.drarinixRemPwdCheckBox.Text = "Remember Password";
            // 
            // forgetPasswordLinkLabel
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.forgetPasswordLinkLabel.Appearance = appearance4;
            this.forgetPasswordLinkLabel.Location = new System.Drawing.Point(111, 171);
            this.forgetPasswordLinkLabel.Name = "forgetPasswordLinkLabel";
            this.forgetPasswordLinkLabel.Size = new System.Drawing.Size(131, 21);
            this.forgetPasswordLinkLabel.TabIndex = 44;
            this.forgetPasswordLinkLabel.TabStop = true;
            this.forgetPasswordLinkLabel.UseAppStyling = false;
            this.forgetPasswordLinkLabel.Value = "<p style=\"text-align:Left;\"><span style=\"font-weight:normal; text-decoration:none; font-size:8pt;\"><a href=\"\">Forgot Password</a></span></p>";
            this.forgetPasswordLinkLabel.LinkClicked += new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(this.forgetPasswordLinkLabel_LinkClicked);
            // 
            // drarinixTitleLabel4
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            appearance5.ForeColor = System.Drawing.Color.DimGray;
            appearance5.TextVAlignAsString = "Middle";
            this.drarinixTitleLabel4.Appearance = appearance5;
            this.drarinixTitleLabel4.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixTitleLabel4.Location = new System.Drawing.Point(105, 12);
            this.drarinixTitleLabel4.Name = "drarinixTitleLabel4";
            this.drarinixTitleLabel4.Size = new System.Drawing.Size(347, 45);
            this.drarinixTitleLabel4.TabIndex = 12;
            this.drarinixTitleLabel4.Text = "Login";
            this.drarinixTitleLabel4.UseAppStyling = false;
            // 
            // helpButton
            // 
            this.helpButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.helpButton.Location = new System.Drawing.Point(292, 164);
            this.helpButton.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpButton.Name = "helpButton";
            this.helpButton.ShowFocusRect = false;
            this.helpButton.Size = new System.Drawing.Size(90, 24);
            this.helpButton.TabIndex = 39;
            this.helpButton.Text = "Troubleshoot";
            this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
            // 
            // passwordEditBox
            // 
            this.passwordEditBox.IsNumeric = false;
            this.passwordEditBox.Location = new System.Drawing.Point(111, 115);
            this.passwordEditBox.Name = "passwordEditBox";
            this.passwordEditBox.NullText = "Enter Password";
            appearance6.ForeColor = System.Drawing.Color.Silver;
            this.passwordEditBox.NullTextAppearance = appearance6;
            this.passwordEditBox.PasswordChar = '*';
            this.passwordEditBox.Size = new System.Drawing.Size(271, 21);
            this.passwordEditBox.TabIndex = 36;
            this.passwordEditBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.passwordEditBox_KeyDown);
            // 
            // loginEditBox
            // 
            this.loginEditBox.IsNumeric = false;
            this.loginEditBox.Location = new System.Drawing.Point(111, 90);
            this.loginEditBox.Name = "loginEditBox";
            this.loginEditBox.NullText = "Enter Login Name";
            appearance7.ForeColor = System.Drawing.Color.Silver;
            this.loginEditBox.NullTextAppearance = appearance7;
            this.loginEditBox.Size = new System.Drawing.Size(271, 21);
            this.loginEditBox.TabIndex = 35;
            // 
            // drarinixLabel13
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            appearance8.TextVAlignAsString = "Middle";
            this.drarinixLabel13.Appearance = appearance8;
            this.drarinixLabel13.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel13.Location = new System.Drawing.Point(37, 115);
            this.drarinixLabel13.Name = "drarinixLabel13";
            this.drarinixLabel13.Size = new System.Drawing.Size(68, 20);
            this.drarinixLabel13.TabIndex = 38;
            this.drarinixLabel13.Text = "Password";
            this.drarinixLabel13.UseAppStyling = false;
            // 
            // drarinixLabel14
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            appearance9.TextVAlignAsString = "Middle";
            this.drarinixLabel14.Appearance = appearance9;
            this.drarinixLabel14.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel14.Location = new System.Drawing.Point(37, 90);
            this.drarinixLabel14.Name = "drarinixLabel14";
            this.drarinixLabel14.Size = new System.Drawing.Size(68, 20);
            this.drarinixLabel14.TabIndex = 37;
            this.drarinixLabel14.Text = "Login Name";
            this.drarinixLabel14.UseAppStyling = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = DRARINIX.DocumentManager.Properties.Resources.LoginWizard;
            this.pictureBox4.Location = new System.Drawing.Point(61, 20);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(26, 26);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox4.TabIndex = 34;
            this.pictureBox4.TabStop = false;
            // 
            // drarinixLabel2
            // 
            this.drarinixLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.drarinixLabel2.Location = new System.Drawing.Point(0, 0);
            this.drarinixLabel2.Name = "drarinixLabel2";
            this.drarinixLabel2.Size = new System.Drawing.Size(458, 75);
            this.drarinixLabel2.TabIndex = 13;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.CheckingInternetsettingspictureBox);
            this.ultraTabPageControl2.Controls.Add(this.CheckinternetsettingsLabel);
            this.ultraTabPageControl2.Controls.Add(this.loadingLabel);
            this.ultraTabPageControl2.Controls.Add(this.validatingLabel);
            this.ultraTabPageControl2.Controls.Add(this.loadingPictureBox);
            this.ultraTabPageControl2.Controls.Add(this.validatingPictureBox);
            this.ultraTabPageControl2.Controls.Add(this.pictureBox1);
            this.ultraTabPageControl2.Controls.Add(this.drarinixLabel3);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(458, 320);
            // 
            // CheckingInternetsettingspictureBox
            // 
            this.CheckingInternetsettingspictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CheckingInternetsettingspictureBox.Image = ((System.Drawing.Image)(resources.GetObject("CheckingInternetsettingspictureBox.Image")));
            this.CheckingInternetsettingspictureBox.Location = new System.Drawing.Point(37, 69);
            this.CheckingInternetsettingspictureBox.Name = "CheckingInternetsettingspictureBox";
            this.CheckingInternetsettingspictureBox.Size = new System.Drawing.Size(20, 20);
            this.CheckingInternetsettingspictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.CheckingInternetsettingspictureBox.TabIndex = 43;
            this.CheckingInternetsettingspictureBox.TabStop = false;
            // 
            // CheckinternetsettingsLabel
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            appearance10.TextVAlignAsString = "Middle";
            this.CheckinternetsettingsLabel.Appearance = appearance10;
            this.CheckinternetsettingsLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CheckinternetsettingsLabel.Location = new System.Drawing.Point(65, 69);
            this.CheckinternetsettingsLabel.Name = "CheckinternetsettingsLabel";
            this.CheckinternetsettingsLabel.Size = new System.Drawing.Size(301, 20);
            this.CheckinternetsettingsLabel.TabIndex = 42;
            this.CheckinternetsettingsLabel.Text = "Checking Internet Settings";
            this.CheckinternetsettingsLabel.UseAppStyling = false;
            // 
            // loadingLabel
            // 
            appearance11.BackColor = System.Drawing.Color.Transparent;
            appearance11.TextVAlignAsString = "Middle";
            this.loadingLabel.Appearance = appearance11;
            this.loadingLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.loadingLabel.Location = new System.Drawing.Point(65, 120);
            this.loadingLabel.Name = "loadingLabel";
            this.loadingLabel.Size = new System.Drawing.Size(301, 20);
            this.loadingLabel.TabIndex = 41;
            this.loadingLabel.Text = "Loading Powerlink";
            this.loadingLabel.UseAppStyling = false;
            // 
            // validatingLabel
            // 
            appearance12.BackColor = System.Drawing.Color.Transparent;
            appearance12.TextVAlignAsString = "Middle";
            this.validatingLabel.Appearance = appearance12;
            this.validatingLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.validatingLabel.Location = new System.Drawing.Point(65, 95);
            this.validatingLabel.Name = "validatingLabel";
            this.validatingLabel.Size = new System.Drawing.Size(301, 20);
            this.validatingLabel.TabIndex = 40;
            this.validatingLabel.Text = "Validating login";
            this.validatingLabel.UseAppStyling = false;
            // 
            // loadingPictureBox
            // 
            this.loadingPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("loadingPictureBox.Image")));
            this.loadingPictureBox.Location = new System.Drawing.Point(37, 120);
            this.loadingPictureBox.Name = "loadingPictureBox";
            this.loadingPictureBox.Size = new System.Drawing.Size(20, 20);
            this.loadingPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.loadingPictureBox.TabIndex = 39;
            this.loadingPictureBox.TabStop = false;
            // 
            // validatingPictureBox
            // 
            this.validatingPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.validatingPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("validatingPictureBox.Image")));
            this.validatingPictureBox.Location = new System.Drawing.Point(37, 95);
            this.validatingPictureBox.Name = "validatingPictureBox";
            this.validatingPictureBox.Size = new System.Drawing.Size(20, 20);
            this.validatingPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.validatingPictureBox.TabIndex = 38;
            this.validatingPictureBox.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = DRARINIX.DocumentManager.Properties.Resources.LoginWizard;
            this.pictureBox1.Location = new System.Drawing.Point(61, 20);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(26, 26);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 37;
            this.pictureBox1.TabStop = false;
            // 
            // drarinixLabel3
            // 
            this.drarinixLabel3.Controls.Add(this.drarinixLabel4);
            this.drarinixLabel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.drarinixLabel3.Location = new System.Drawing.Point(0, 0);
            this.drarinixLabel3.Name = "drarinixLabel3";
            this.drarinixLabel3.Size = new System.Drawing.Size(458, 75);
            this.drarinixLabel3.TabIndex = 35;
            // 
            // drarinixLabel4
            // 
            appearance13.BackColor = System.Drawing.Color.Transparent;
            appearance13.ForeColor = System.Drawing.Color.DimGray;
            appearance13.TextVAlignAsString = "Middle";
            this.drarinixLabel4.Appearance = appearance13;
            this.drarinixLabel4.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel4.Location = new System.Drawing.Point(105, 12);
            this.drarinixLabel4.Name = "drarinixLabel4";
            this.drarinixLabel4.Size = new System.Drawing.Size(347, 45);
            this.drarinixLabel4.TabIndex = 12;
            this.drarinixLabel4.Text = "Login Progress";
            this.drarinixLabel4.UseAppStyling = false;
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.CheckInternetsettingsFailedpictureBox);
            this.ultraTabPageControl3.Controls.Add(this.CheckinternetsettingsfailedcceLabel);
            this.ultraTabPageControl3.Controls.Add(this.drarinixLinkLabel6);
            this.ultraTabPageControl3.Controls.Add(this.drarinixLinkLabel5);
            this.ultraTabPageControl3.Controls.Add(this.drarinixLinkLabel4);
            this.ultraTabPageControl3.Controls.Add(this.loginFailedLabel);
            this.ultraTabPageControl3.Controls.Add(this.drarinixLabel15);
            this.ultraTabPageControl3.Controls.Add(this.validatingFailedLabel);
            this.ultraTabPageControl3.Controls.Add(this.loadingFailedPictureBox);
            this.ultraTabPageControl3.Controls.Add(this.validatingFailedPictureBox);
            this.ultraTabPageControl3.Controls.Add(this.pictureBox2);
            this.ultraTabPageControl3.Controls.Add(this.drarinixLabel6);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(458, 320);
            // 
            // CheckInternetsettingsFailedpictureBox
            // 
            this.CheckInternetsettingsFailedpictureBox.BackColor = System.Drawing.Color.Transparent;
            this.CheckInternetsettingsFailedpictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CheckInternetsettingsFailedpictureBox.Image = ((System.Drawing.Image)(resources.GetObject("CheckInternetsettingsFailedpictureBox.Image")));
            this.CheckInternetsettingsFailedpictureBox.Location = new System.Drawing.Point(37, 69);
            this.CheckInternetsettingsFailedpictureBox.Name = "CheckInternetsettingsFailedpictureBox";
            this.CheckInternetsettingsFailedpictureBox.Size = new System.Drawing.Size(20, 20);
            this.CheckInternetsettingsFailedpictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.CheckInternetsettingsFailedpictureBox.TabIndex = 52;
            this.CheckInternetsettingsFailedpictureBox.TabStop = false;
            // 
            // CheckinternetsettingsfailedcceLabel
            // 
            appearance14.BackColor = System.Drawing.Color.Transparent;
            appearance14.TextVAlignAsString = "Middle";
            this.CheckinternetsettingsfailedcceLabel.Appearance = appearance14;
            this.CheckinternetsettingsfailedcceLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CheckinternetsettingsfailedcceLabel.Location = new System.Drawing.Point(65, 69);
            this.CheckinternetsettingsfailedcceLabel.Name = "CheckinternetsettingsfailedcceLabel";
            this.CheckinternetsettingsfailedcceLabel.Size = new System.Drawing.Size(301, 20);
            this.CheckinternetsettingsfailedcceLabel.TabIndex = 51;
            this.CheckinternetsettingsfailedcceLabel.Text = "Checking Internet Settings";
            this.CheckinternetsettingsfailedcceLabel.UseAppStyling = false;
            // 
            // drarinixLinkLabel6
            // 
            appearance15.BackColor = System.Drawing.Color.Transparent;
            this.drarinixLinkLabel6.Appearance = appearance15;
            this.drarinixLinkLabel6.Location = new System.Drawing.Point(37, 249);
            this.drarinixLinkLabel6.Name = "drarinixLinkLabel6";
            this.drarinixLinkLabel6.Size = new System.Drawing.Size(234, 14);
            this.drarinixLinkLabel6.TabIndex = 50;
            this.drarinixLinkLabel6.TabStop = true;
            this.drarinixLinkLabel6.UseAppStyling = false;
            this.drarinixLinkLabel6.Value = "Click <span style=\"font-weight:bold;\">Cancel</span> to quit<br/>";
            // 
            // drarinixLinkLabel5
            // 
            appearance16.BackColor = System.Drawing.Color.Transparent;
            this.drarinixLinkLabel5.Appearance = appearance16;
            this.drarinixLinkLabel5.Location = new System.Drawing.Point(37, 233);
            this.drarinixLinkLabel5.Name = "drarinixLinkLabel5";
            this.drarinixLinkLabel5.Size = new System.Drawing.Size(234, 14);
            this.drarinixLinkLabel5.TabIndex = 49;
            this.drarinixLinkLabel5.TabStop = true;
            this.drarinixLinkLabel5.UseAppStyling = false;
            this.drarinixLinkLabel5.Value = "Click <span style=\"font-weight:bold;\">Next</span> for login help<br/>";
            // 
            // drarinixLinkLabel4
            // 
            appearance17.BackColor = System.Drawing.Color.Transparent;
            this.drarinixLinkLabel4.Appearance = appearance17;
            this.drarinixLinkLabel4.Location = new System.Drawing.Point(37, 216);
            this.drarinixLinkLabel4.Name = "drarinixLinkLabel4";
            this.drarinixLinkLabel4.Size = new System.Drawing.Size(234, 14);
            this.drarinixLinkLabel4.TabIndex = 48;
            this.drarinixLinkLabel4.TabStop = true;
            this.drarinixLinkLabel4.UseAppStyling = false;
            this.drarinixLinkLabel4.Value = "Click <span style=\"font-weight:bold;\">Back</span> to enter correct login<br/>";
            // 
            // loginFailedLabel
            // 
            appearance18.BackColor = System.Drawing.Color.Transparent;
            appearance18.TextVAlignAsString = "Middle";
            this.loginFailedLabel.Appearance = appearance18;
            this.loginFailedLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.loginFailedLabel.Location = new System.Drawing.Point(37, 146);
            this.loginFailedLabel.Name = "loginFailedLabel";
            this.loginFailedLabel.Size = new System.Drawing.Size(407, 65);
            this.loginFailedLabel.TabIndex = 46;
            this.loginFailedLabel.Text = "Login name is incorrect";
            this.loginFailedLabel.UseAppStyling = false;
            // 
            // drarinixLabel15
            // 
            appearance19.BackColor = System.Drawing.Color.Transparent;
            appearance19.TextVAlignAsString = "Middle";
            this.drarinixLabel15.Appearance = appearance19;
            this.drarinixLabel15.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel15.Location = new System.Drawing.Point(65, 120);
            this.drarinixLabel15.Name = "drarinixLabel15";
            this.drarinixLabel15.Size = new System.Drawing.Size(301, 20);
            this.drarinixLabel15.TabIndex = 45;
            this.drarinixLabel15.Text = "Loading Powerlink";
            this.drarinixLabel15.UseAppStyling = false;
            // 
            // validatingFailedLabel
            // 
            appearance20.BackColor = System.Drawing.Color.Transparent;
            appearance20.TextVAlignAsString = "Middle";
            this.validatingFailedLabel.Appearance = appearance20;
            this.validatingFailedLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.validatingFailedLabel.Location = new System.Drawing.Point(65, 95);
            this.validatingFailedLabel.Name = "validatingFailedLabel";
            this.validatingFailedLabel.Size = new System.Drawing.Size(301, 20);
            this.validatingFailedLabel.TabIndex = 44;
            this.validatingFailedLabel.Text = "Validating login";
            this.validatingFailedLabel.UseAppStyling = false;
            // 
            // loadingFailedPictureBox
            // 
            this.loadingFailedPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.loadingFailedPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("loadingFailedPictureBox.Image")));
            this.loadingFailedPictureBox.Location = new System.Drawing.Point(37, 120);
            this.loadingFailedPictureBox.Name = "loadingFailedPictureBox";
            this.loadingFailedPictureBox.Size = new System.Drawing.Size(20, 20);
            this.loadingFailedPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.loadingFailedPictureBox.TabIndex = 43;
            this.loadingFailedPictureBox.TabStop = false;
            // 
            // validatingFailedPictureBox
            // 
            this.validatingFailedPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.validatingFailedPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("validatingFailedPictureBox.Image")));
            this.validatingFailedPictureBox.Location = new System.Drawing.Point(37, 95);
            this.validatingFailedPictureBox.Name = "validatingFailedPictureBox";
            this.validatingFailedPictureBox.Size = new System.Drawing.Size(20, 20);
            this.validatingFailedPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.validatingFailedPictureBox.TabIndex = 42;
            this.validatingFailedPictureBox.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = DRARINIX.DocumentManager.Properties.Resources.LoginWizard;
            this.pictureBox2.Location = new System.Drawing.Point(60, 20);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(26, 26);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 40;
            this.pictureBox2.TabStop = false;
            // 
            // drarinixLabel6
            // 
            this.drarinixLabel6.Controls.Add(this.drarinixLabel5);
            this.drarinixLabel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.drarinixLabel6.Location = new System.Drawing.Point(0, 0);
            this.drarinixLabel6.Name = "drarinixLabel6";
            this.drarinixLabel6.Size = new System.Drawing.Size(458, 75);
            this.drarinixLabel6.TabIndex = 38;
            // 
            // drarinixLabel5
            // 
            appearance21.BackColor = System.Drawing.Color.Transparent;
            appearance21.ForeColor = System.Drawing.Color.DimGray;
            appearance21.TextVAlignAsString = "Middle";
            this.drarinixLabel5.Appearance = appearance21;
            this.drarinixLabel5.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel5.Location = new System.Drawing.Point(105, 12);
            this.drarinixLabel5.Name = "drarinixLabel5";
            this.drarinixLabel5.Size = new System.Drawing.Size(347, 45);
            this.drarinixLabel5.TabIndex = 12;
            this.drarinixLabel5.Text = "Login Failed";
            this.drarinixLabel5.UseAppStyling = false;
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.drarinixLinkLabel7);
            this.ultraTabPageControl4.Controls.Add(this.troubleshootRichTextBox);
            this.ultraTabPageControl4.Controls.Add(this.drarinixTab23Label1);
            this.ultraTabPageControl4.Controls.Add(this.pictureBox3);
            this.ultraTabPageControl4.Controls.Add(this.drarinixLabel8);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(458, 320);
            // 
            // drarinixLinkLabel7
            // 
            appearance22.BackColor = System.Drawing.Color.Transparent;
            this.drarinixLinkLabel7.Appearance = appearance22;
            this.drarinixLinkLabel7.Location = new System.Drawing.Point(37, 242);
            this.drarinixLinkLabel7.Name = "drarinixLinkLabel7";
            this.drarinixLinkLabel7.Size = new System.Drawing.Size(234, 14);
            this.drarinixLinkLabel7.TabIndex = 51;
            this.drarinixLinkLabel7.TabStop = true;
            this.drarinixLinkLabel7.UseAppStyling = false;
            this.drarinixLinkLabel7.Value = "Click <span style=\"font-weight:bold;\">Next</span> to format email to be sent to DRARINIX<br/>";
            // 
            // troubleshootRichTextBox
            // 
            this.troubleshootRichTextBox.Location = new System.Drawing.Point(37, 103);
            this.troubleshootRichTextBox.Name = "troubleshootRichTextBox";
            this.troubleshootRichTextBox.NullText = "";
            this.troubleshootRichTextBox.SelectionAlignment = DRARINIX.LorlaLio.DRARINIXRichTextBox.TextAlign.Left;
            this.troubleshootRichTextBox.Size = new System.Drawing.Size(409, 133);
            this.troubleshootRichTextBox.TabIndex = 45;
            this.troubleshootRichTextBox.Text = "";
            // 
            // drarinixTab23Label1
            // 
            appearance23.BackColor = System.Drawing.Color.Transparent;
            appearance23.TextVAlignAsString = "Middle";
            this.drarinixTab23Label1.Appearance = appearance23;
            this.drarinixTab23Label1.Location = new System.Drawing.Point(37, 83);
            this.drarinixTab23Label1.Name = "drarinixTab23Label1";
            this.drarinixTab23Label1.Size = new System.Drawing.Size(211, 17);
            this.drarinixTab23Label1.TabIndex = 44;
            this.drarinixTab23Label1.Text = "Please enter problem description here:";
            this.drarinixTab23Label1.UseAppStyling = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(25, 3);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(60, 60);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox3.TabIndex = 43;
            this.pictureBox3.TabStop = false;
            // 
            // drarinixLabel8
            // 
            this.drarinixLabel8.Controls.Add(this.drarinixLabel7);
            this.drarinixLabel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.drarinixLabel8.Location = new System.Drawing.Point(0, 0);
            this.drarinixLabel8.Name = "drarinixLabel8";
            this.drarinixLabel8.Size = new System.Drawing.Size(458, 75);
            this.drarinixLabel8.TabIndex = 41;
            // 
            // drarinixLabel7
            // 
            appearance24.BackColor = System.Drawing.Color.Transparent;
            appearance24.ForeColor = System.Drawing.Color.DimGray;
            appearance24.TextVAlignAsString = "Middle";
            this.drarinixLabel7.Appearance = appearance24;
            this.drarinixLabel7.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel7.Location = new System.Drawing.Point(99, 12);
            this.drarinixLabel7.Name = "drarinixLabel7";
            this.drarinixLabel7.Size = new System.Drawing.Size(347, 45);
            this.drarinixLabel7.TabIndex = 12;
            this.drarinixLabel7.Text = "Troubleshoot";
            this.drarinixLabel7.UseAppStyling = false;
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.drarinixLinkLabel9);
            this.ultraTabPageControl5.Controls.Add(this.drarinixLabel18);
            this.ultraTabPageControl5.Controls.Add(this.emailInfoRichTextBox);
            this.ultraTabPageControl5.Controls.Add(this.pictureBox5);
            this.ultraTabPageControl5.Controls.Add(this.drarinixLabel10);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(458, 320);
            // 
            // drarinixLinkLabel9
            // 
            appearance25.BackColor = System.Drawing.Color.Transparent;
            this.drarinixLinkLabel9.Appearance = appearance25;
            this.drarinixLinkLabel9.Location = new System.Drawing.Point(37, 222);
            this.drarinixLinkLabel9.Name = "drarinixLinkLabel9";
            this.drarinixLinkLabel9.Size = new System.Drawing.Size(234, 14);
            this.drarinixLinkLabel9.TabIndex = 52;
            this.drarinixLinkLabel9.TabStop = true;
            this.drarinixLinkLabel9.UseAppStyling = false;
            this.drarinixLinkLabel9.Value = "Click <span style=\"font-weight:bold;\">Next</span> to send the above information to us<br/>";
            // 
            // drarinixLabel18
            // 
            appearance26.BackColor = System.Drawing.Color.Transparent;
            appearance26.TextVAlignAsString = "Middle";
            this.drarinixLabel18.Appearance = appearance26;
            this.drarinixLabel18.Location = new System.Drawing.Point(37, 240);
            this.drarinixLabel18.Name = "drarinixLabel18";
            this.drarinixLabel18.Size = new System.Drawing.Size(248, 13);
            this.drarinixLabel18.TabIndex = 49;
            this.drarinixLabel18.Text = "(This process could take 1 to 2 business days)";
            this.drarinixLabel18.UseAppStyling = false;
            // 
            // emailInfoRichTextBox
            // 
            this.emailInfoRichTextBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.emailInfoRichTextBox.Location = new System.Drawing.Point(37, 83);
            this.emailInfoRichTextBox.Name = "emailInfoRichTextBox";
            this.emailInfoRichTextBox.NullText = "";
            this.emailInfoRichTextBox.ReadOnly = true;
            this.emailInfoRichTextBox.SelectionAlignment = DRARINIX.LorlaLio.DRARINIXRichTextBox.TextAlign.Left;
            this.emailInfoRichTextBox.Size = new System.Drawing.Size(409, 133);
            this.emailInfoRichTextBox.TabIndex = 47;
            this.emailInfoRichTextBox.Text = "";
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
            this.pictureBox5.Location = new System.Drawing.Point(25, 3);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(60, 60);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox5.TabIndex = 43;
            this.pictureBox5.TabStop = false;
            // 
            // drarinixLabel10
            // 
            this.drarinixLabel10.Controls.Add(this.drarinixLabel9);
            this.drarinixLabel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.drarinixLabel10.Location = new System.Drawing.Point(0, 0);
            this.drarinixLabel10.Name = "drarinixLabel10";
            this.drarinixLabel10.Size = new System.Drawing.Size(458, 75);
            this.drarinixLabel10.TabIndex = 41;
            // 
            // drarinixLabel9
            // 
            appearance27.BackColor = System.Drawing.Color.Transparent;
            appearance27.ForeColor = System.Drawing.Color.DimGray;
            appearance27.TextVAlignAsString = "Middle";
            this.drarinixLabel9.Appearance = appearance27;
            this.drarinixLabel9.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel9.Location = new System.Drawing.Point(99, 12);
            this.drarinixLabel9.Name = "drarinixLabel9";
            this.drarinixLabel9.Size = new System.Drawing.Size(347, 45);
            this.drarinixLabel9.TabIndex = 12;
            this.drarinixLabel9.Text = "Email Information";
            this.drarinixLabel9.UseAppStyling = false;
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.drarinixLabel17);
            this.ultraTabPageControl6.Controls.Add(this.pictureBox6);
            this.ultraTabPageControl6.Controls.Add(this.drarinixLabel12);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(458, 320);
            // 
            // drarinixLabel17
            // 
            appearance28.BackColor = System.Drawing.Color.Transparent;
            appearance28.TextVAlignAsString = "Middle";
            this.drarinixLabel17.Appearance = appearance28;
            this.drarinixLabel17.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel17.Location = new System.Drawing.Point(37, 132);
            this.drarinixLabel17.Name = "drarinixLabel17";
            this.drarinixLabel17.Size = new System.Drawing.Size(409, 55);
            this.drarinixLabel17.TabIndex = 50;
            this.drarinixLabel17.Text = "Information requested has been successfully sent to support department.\r\nYou will receive response from our support department in 1 to 2 business days.";
            this.drarinixLabel17.UseAppStyling = false;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
            this.pictureBox6.Location = new System.Drawing.Point(25, 3);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(60, 60);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox6.TabIndex = 43;
            this.pictureBox6.TabStop = false;
            // 
            // drarinixLabel12
            // 
            this.drarinixLabel12.Controls.Add(this.drarinixLabel11);
            this.drarinixLabel12.Dock = System.Windows.Forms.DockStyle.Top;
            this.drarinixLabel12.Location = new System.Drawing.Point(0, 0);
            this.drarinixLabel12.Name = "drarinixLabel12";
            this.drarinixLabel12.Size = new System.Drawing.Size(458, 75);
            this.drarinixLabel12.TabIndex = 41;
            // 
            // drarinixLabel11
            // 
            appearance29.BackColor = System.Drawing.Color.Transparent;
            appearance29.ForeColor = System.Drawing.Color.DimGray;
            appearance29.TextVAlignAsString = "Middle";
            this.drarinixLabel11.Appearance = appearance29;
            this.drarinixLabel11.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel11.Location = new System.Drawing.Point(99, 12);
            this.drarinixLabel11.Name = "drarinixLabel11";
            this.drarinixLabel11.Size = new System.Drawing.Size(347, 45);
            this.drarinixLabel11.TabIndex = 12;
            this.drarinixLabel11.Text = "Request Sent";
            this.drarinixLabel11.UseAppStyling = false;
            // 
            // ultraTabPageControl7
            // 
            this.ultraTabPageControl7.Controls.Add(this.drarinixTab7contentLabel);
            this.ultraTabPageControl7.Controls.Add(this.confirmNewPasswordEditBox);
            this.ultraTabPageControl7.Controls.Add(this.drarinixLabel23);
            this.ultraTabPageControl7.Controls.Add(this.newPasswordEditBox);
            this.ultraTabPageControl7.Controls.Add(this.drarinixLabel22);
            this.ultraTabPageControl7.Controls.Add(this.oldPasswordEditBox);
            this.ultraTabPageControl7.Controls.Add(this.loginNameEditBox);
            this.ultraTabPageControl7.Controls.Add(this.drarinixLabel20);
            this.ultraTabPageControl7.Controls.Add(this.drarinixLabel21);
            this.ultraTabPageControl7.Controls.Add(this.pictureBox7);
            this.ultraTabPageControl7.Controls.Add(this.drarinixLabel19);
            this.ultraTabPageControl7.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl7.Name = "ultraTabPageControl7";
            this.ultraTabPageControl7.Size = new System.Drawing.Size(458, 320);
            // 
            // drarinixTab7contentLabel
            // 
            appearance30.FontData.BoldAsString = "False";
            appearance30.FontData.ItalicAsString = "False";
            appearance30.FontData.Name = "Microsoft Sans Serif";
            appearance30.FontData.SizeInPoints = 8.25F;
            appearance30.FontData.StrikeoutAsString = "False";
            appearance30.FontData.UnderlineAsString = "False";
            this.drarinixTab7contentLabel.Appearance = appearance30;
            this.drarinixTab7contentLabel.Location = new System.Drawing.Point(35, 192);
            this.drarinixTab7contentLabel.Name = "drarinixTab7contentLabel";
            this.drarinixTab7contentLabel.Size = new System.Drawing.Size(331, 111);
            this.drarinixTab7contentLabel.TabIndex = 54;
            this.drarinixTab7contentLabel.TabStop = true;
            this.drarinixTab7contentLabel.Value = resources.GetString("drarinixTab7contentLabel.Value");
            // 
            // confirmNewPasswordEditBox
            // 
            this.confirmNewPasswordEditBox.IsNumeric = false;
            this.confirmNewPasswordEditBox.Location = new System.Drawing.Point(164, 160);
            this.confirmNewPasswordEditBox.MaxLength = 15;
            this.confirmNewPasswordEditBox.Name = "confirmNewPasswordEditBox";
            this.confirmNewPasswordEditBox.NullText = "Retype New Password";
            appearance31.ForeColor = System.Drawing.Color.Silver;
            this.confirmNewPasswordEditBox.NullTextAppearance = appearance31;
            this.confirmNewPasswordEditBox.PasswordChar = '*';
            this.confirmNewPasswordEditBox.Size = new System.Drawing.Size(271, 21);
            this.confirmNewPasswordEditBox.TabIndex = 3;
            // 
            // drarinixLabel23
            // 
            appearance32.BackColor = System.Drawing.Color.Transparent;
            appearance32.TextVAlignAsString = "Middle";
            this.drarinixLabel23.Appearance = appearance32;
            this.drarinixLabel23.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel23.Location = new System.Drawing.Point(35, 160);
            this.drarinixLabel23.Name = "drarinixLabel23";
            this.drarinixLabel23.Size = new System.Drawing.Size(123, 20);
            this.drarinixLabel23.TabIndex = 53;
            this.drarinixLabel23.Text = "Confirm New Password";
            this.drarinixLabel23.UseAppStyling = false;
            // 
            // newPasswordEditBox
            // 
            this.newPasswordEditBox.IsNumeric = false;
            this.newPasswordEditBox.Location = new System.Drawing.Point(164, 134);
            this.newPasswordEditBox.MaxLength = 15;
            this.newPasswordEditBox.Name = "newPasswordEditBox";
            this.newPasswordEditBox.NullText = "Type New Password";
            appearance33.ForeColor = System.Drawing.Color.Silver;
            this.newPasswordEditBox.NullTextAppearance = appearance33;
            this.newPasswordEditBox.PasswordChar = '*';
            this.newPasswordEditBox.Size = new System.Drawing.Size(271, 21);
            this.newPasswordEditBox.TabIndex = 2;
            // 
            // drarinixLabel22
            // 
            appearance34.BackColor = System.Drawing.Color.Transparent;
            appearance34.TextVAlignAsString = "Middle";
            this.drarinixLabel22.Appearance = appearance34;
            this.drarinixLabel22.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel22.Location = new System.Drawing.Point(35, 134);
            this.drarinixLabel22.Name = "drarinixLabel22";
            this.drarinixLabel22.Size = new System.Drawing.Size(123, 20);
            this.drarinixLabel22.TabIndex = 51;
            this.drarinixLabel22.Text = "New Password";
            this.drarinixLabel22.UseAppStyling = false;
            // 
            // oldPasswordEditBox
            // 
            this.oldPasswordEditBox.IsNumeric = false;
            this.oldPasswordEditBox.Location = new System.Drawing.Point(164, 108);
            this.oldPasswordEditBox.Name = "oldPasswordEditBox";
            this.oldPasswordEditBox.NullText = "Type Old Password";
            appearance35.ForeColor = System.Drawing.Color.Silver;
            this.oldPasswordEditBox.NullTextAppearance = appearance35;
            this.oldPasswordEditBox.PasswordChar = '*';
            this.oldPasswordEditBox.Size = new System.Drawing.Size(271, 21);
            this.oldPasswordEditBox.TabIndex = 1;
            // 
            // loginNameEditBox
            // 
            this.loginNameEditBox.IsNumeric = false;
            this.loginNameEditBox.Location = new System.Drawing.Point(164, 82);
            this.loginNameEditBox.Name = "loginNameEditBox";
            appearance36.ForeColor = System.Drawing.Color.Silver;
            this.loginNameEditBox.NullTextAppearance = appearance36;
            this.loginNameEditBox.ReadOnly = true;
            this.loginNameEditBox.Size = new System.Drawing.Size(271, 21);
            this.loginNameEditBox.TabIndex = 0;
            // 
            // drarinixLabel20
            // 
            appearance37.BackColor = System.Drawing.Color.Transparent;
            appearance37.TextVAlignAsString = "Middle";
            this.drarinixLabel20.Appearance = appearance37;
            this.drarinixLabel20.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel20.Location = new System.Drawing.Point(35, 108);
            this.drarinixLabel20.Name = "drarinixLabel20";
            this.drarinixLabel20.Size = new System.Drawing.Size(123, 20);
            this.drarinixLabel20.TabIndex = 49;
            this.drarinixLabel20.Text = "Old Password";
            this.drarinixLabel20.UseAppStyling = false;
            // 
            // drarinixLabel21
            // 
            appearance38.BackColor = System.Drawing.Color.Transparent;
            appearance38.TextVAlignAsString = "Middle";
            this.drarinixLabel21.Appearance = appearance38;
            this.drarinixLabel21.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel21.Location = new System.Drawing.Point(35, 82);
            this.drarinixLabel21.Name = "drarinixLabel21";
            this.drarinixLabel21.Size = new System.Drawing.Size(123, 20);
            this.drarinixLabel21.TabIndex = 48;
            this.drarinixLabel21.Text = "Login Name";
            this.drarinixLabel21.UseAppStyling = false;
            // 
            // pictureBox7
            // 
            this.pictureBox7.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox7.Image")));
            this.pictureBox7.Location = new System.Drawing.Point(25, 3);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(60, 60);
            this.pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox7.TabIndex = 45;
            this.pictureBox7.TabStop = false;
            // 
            // drarinixLabel19
            // 
            this.drarinixLabel19.Controls.Add(this.drarinixLabel16);
            this.drarinixLabel19.Dock = System.Windows.Forms.DockStyle.Top;
            this.drarinixLabel19.Location = new System.Drawing.Point(0, 0);
            this.drarinixLabel19.Name = "drarinixLabel19";
            this.drarinixLabel19.Size = new System.Drawing.Size(458, 75);
            this.drarinixLabel19.TabIndex = 44;
            // 
            // drarinixLabel16
            // 
            appearance39.BackColor = System.Drawing.Color.Transparent;
            appearance39.ForeColor = System.Drawing.Color.DimGray;
            appearance39.TextVAlignAsString = "Middle";
            this.drarinixLabel16.Appearance = appearance39;
            this.drarinixLabel16.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel16.Location = new System.Drawing.Point(99, 12);
            this.drarinixLabel16.Name = "drarinixLabel16";
            this.drarinixLabel16.Size = new System.Drawing.Size(347, 45);
            this.drarinixLabel16.TabIndex = 12;
            this.drarinixLabel16.Text = "Change Password";
            this.drarinixLabel16.UseAppStyling = false;
            // 
            // ultraTabPageControl8
            // 
            this.ultraTabPageControl8.Controls.Add(this.drarinixLinkLabel2);
            this.ultraTabPageControl8.Controls.Add(this.drarinixLabel24);
            this.ultraTabPageControl8.Controls.Add(this.pictureBox8);
            this.ultraTabPageControl8.Controls.Add(this.emailIDEditBox);
            this.ultraTabPageControl8.Controls.Add(this.drarinixLabel25);
            this.ultraTabPageControl8.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl8.Name = "ultraTabPageControl8";
            this.ultraTabPageControl8.Size = new System.Drawing.Size(458, 320);
            // 
            // drarinixLinkLabel2
            // 
            appearance40.BackColor = System.Drawing.Color.Transparent;
            this.drarinixLinkLabel2.Appearance = appearance40;
            this.drarinixLinkLabel2.Location = new System.Drawing.Point(35, 137);
            this.drarinixLinkLabel2.Name = "drarinixLinkLabel2";
            this.drarinixLinkLabel2.Size = new System.Drawing.Size(394, 91);
            this.drarinixLinkLabel2.TabIndex = 53;
            this.drarinixLinkLabel2.TabStop = true;
            this.drarinixLinkLabel2.UseAppStyling = false;
            this.drarinixLinkLabel2.Value = resources.GetString("drarinixLinkLabel2.Value");
            // 
            // drarinixLabel24
            // 
            appearance41.BackColor = System.Drawing.Color.Transparent;
            appearance41.TextVAlignAsString = "Middle";
            this.drarinixLabel24.Appearance = appearance41;
            this.drarinixLabel24.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel24.Location = new System.Drawing.Point(35, 90);
            this.drarinixLabel24.Name = "drarinixLabel24";
            this.drarinixLabel24.Size = new System.Drawing.Size(48, 20);
            this.drarinixLabel24.TabIndex = 52;
            this.drarinixLabel24.Text = "Email ID";
            this.drarinixLabel24.UseAppStyling = false;
            // 
            // pictureBox8
            // 
            this.pictureBox8.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox8.Image")));
            this.pictureBox8.Location = new System.Drawing.Point(25, 3);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(60, 60);
            this.pictureBox8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox8.TabIndex = 51;
            this.pictureBox8.TabStop = false;
            // 
            // emailIDEditBox
            // 
            this.emailIDEditBox.IsNumeric = false;
            this.emailIDEditBox.Location = new System.Drawing.Point(97, 90);
            this.emailIDEditBox.Name = "emailIDEditBox";
            this.emailIDEditBox.NullText = "Enter your Email ID";
            appearance42.ForeColor = System.Drawing.Color.Silver;
            this.emailIDEditBox.NullTextAppearance = appearance42;
            this.emailIDEditBox.Size = new System.Drawing.Size(332, 21);
            this.emailIDEditBox.TabIndex = 49;
            // 
            // drarinixLabel25
            // 
            appearance43.BackColor = System.Drawing.Color.Transparent;
            appearance43.ForeColor = System.Drawing.Color.DimGray;
            appearance43.TextVAlignAsString = "Middle";
            this.drarinixLabel25.Appearance = appearance43;
            this.drarinixLabel25.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel25.Location = new System.Drawing.Point(97, 12);
            this.drarinixLabel25.Name = "drarinixLabel25";
            this.drarinixLabel25.Size = new System.Drawing.Size(347, 45);
            this.drarinixLabel25.TabIndex = 50;
            this.drarinixLabel25.Text = "Forgot Password";
            this.drarinixLabel25.UseAppStyling = false;
            // 
            // ultraTabPageControl9
            // 
            this.ultraTabPageControl9.Controls.Add(this.drarinixErrorMessage);
            this.ultraTabPageControl9.Controls.Add(this.pictureBox9);
            this.ultraTabPageControl9.Controls.Add(this.errorHeaderLabel);
            this.ultraTabPageControl9.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl9.Name = "ultraTabPageControl9";
            this.ultraTabPageControl9.Size = new System.Drawing.Size(458, 320);
            // 
            // drarinixErrorMessage
            // 
            appearance44.FontData.Name = "Arial";
            appearance44.FontData.SizeInPoints = 8.25F;
            appearance44.TextHAlignAsString = "Left";
            appearance44.TextVAlignAsString = "Middle";
            this.drarinixErrorMessage.Appearance = appearance44;
            this.drarinixErrorMessage.Location = new System.Drawing.Point(25, 69);
            this.drarinixErrorMessage.Name = "drarinixErrorMessage";
            this.drarinixErrorMessage.Size = new System.Drawing.Size(422, 150);
            this.drarinixErrorMessage.TabIndex = 54;
            this.drarinixErrorMessage.TabStop = true;
            this.drarinixErrorMessage.Value = "Error Message";
            // 
            // pictureBox9
            // 
            this.pictureBox9.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox9.Image")));
            this.pictureBox9.Location = new System.Drawing.Point(25, 3);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(60, 60);
            this.pictureBox9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox9.TabIndex = 53;
            this.pictureBox9.TabStop = false;
            // 
            // errorHeaderLabel
            // 
            appearance45.BackColor = System.Drawing.Color.Transparent;
            appearance45.ForeColor = System.Drawing.Color.DimGray;
            appearance45.TextVAlignAsString = "Middle";
            this.errorHeaderLabel.Appearance = appearance45;
            this.errorHeaderLabel.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorHeaderLabel.Location = new System.Drawing.Point(97, 12);
            this.errorHeaderLabel.Name = "errorHeaderLabel";
            this.errorHeaderLabel.Size = new System.Drawing.Size(347, 45);
            this.errorHeaderLabel.TabIndex = 52;
            this.errorHeaderLabel.Text = "Error Message";
            this.errorHeaderLabel.UseAppStyling = false;
            // 
            // ultraTabPageControl10
            // 
            this.ultraTabPageControl10.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl10.Name = "ultraTabPageControl10";
            this.ultraTabPageControl10.Size = new System.Drawing.Size(458, 320);
            // 
            // InternetSettingsLinkLabel
            // 
            appearance46.BackColor = System.Drawing.Color.Transparent;
            this.InternetSettingsLinkLabel.Appearance = appearance46;
            this.InternetSettingsLinkLabel.Location = new System.Drawing.Point(390, 281);
            this.InternetSettingsLinkLabel.Name = "InternetSettingsLinkLabel";
            this.InternetSettingsLinkLabel.Size = new System.Drawing.Size(131, 17);
            this.InternetSettingsLinkLabel.TabIndex = 40;
            this.InternetSettingsLinkLabel.TabStop = true;
            this.InternetSettingsLinkLabel.UseAppStyling = false;
            this.InternetSettingsLinkLabel.Value = "<p style=\"text-align:Right;\"><span style=\"font-weight:normal; text-decoration:none; font-size:8pt;\"><a href=\"\">Internet Settings</a></span></p>";
            this.InternetSettingsLinkLabel.LinkClicked += new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(this.InternetSettingsLinkLabel_LinkClicked);
            // 
            // toolTip
            // 
            this.toolTip.ContainingControl = this;
            // 
            // statusLabel
            // 
            appearance47.BackColor = System.Drawing.Color.Transparent;
            appearance47.ForeColor = System.Drawing.Color.Red;
            appearance47.TextVAlignAsString = "Middle";
            this.statusLabel.Appearance = appearance47;
            this.statusLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusLabel.Location = new System.Drawing.Point(112, 309);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(410, 26);
            this.statusLabel.TabIndex = 48;
            this.statusLabel.UseAppStyling = false;
            // 
            // DRARINIXLoginWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(534, 373);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.InternetSettingsLinkLabel);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "DRARINIXLoginWizard";
            this.ShowIcon = false;
            this.ShowSeperator = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Login Wizard";
            this.Controls.SetChildIndex(this.drarinixTabControl1, 0);
            this.Controls.SetChildIndex(this.drarinixLabel1, 0);
            this.Controls.SetChildIndex(this.drarinixButtonNext, 0);
            this.Controls.SetChildIndex(this.drarinixButtonPrev, 0);
            this.Controls.SetChildIndex(this.drarinixButtonFinish, 0);
            this.Controls.SetChildIndex(this.InternetSettingsLinkLabel, 0);
            this.Controls.SetChildIndex(this.statusLabel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl1)).EndInit();
            this.drarinixTabControl1.ResumeLayout(false);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixRemPwdCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordEditBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loginEditBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CheckingInternetsettingspictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loadingPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.validatingPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.drarinixLabel3.ResumeLayout(false);
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CheckInternetsettingsFailedpictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loadingFailedPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.validatingFailedPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.drarinixLabel6.ResumeLayout(false);
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.drarinixLabel8.ResumeLayout(false);
            this.ultraTabPageControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.drarinixLabel10.ResumeLayout(false);
            this.ultraTabPageControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.drarinixLabel12.ResumeLayout(false);
            this.ultraTabPageControl7.ResumeLayout(false);
            this.ultraTabPageControl7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.confirmNewPasswordEditBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.newPasswordEditBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oldPasswordEditBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loginNameEditBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            this.drarinixLabel19.ResumeLayout(false);
            this.ultraTabPageControl8.ResumeLayout(false);
            this.ultraTabPageControl8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailIDEditBox)).EndInit();
            this.ultraTabPageControl9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
