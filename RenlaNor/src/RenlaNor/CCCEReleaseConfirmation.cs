/*
 * "License Released Successfully" page plus the clean-up after a release. It holds the RegID the
 * server returned, shows it in slot 4, and ends the wizard. Other methods delete the product's
 * machine-wide registry key for its major version and send release notices to the user and the
 * data centre. Each mail method returns 1 on success and otherwise fills RetrieveBodyMsg for
 * sending by hand. The release request calls the key removal and both mails, in that order, right
 * after constructing this page.
 */
namespace RenlaNor
{
    using Microsoft.Win32;
    using System;
    using System.Runtime.InteropServices;

    internal class CCCEReleaseConfirmation : CCCEParentPage
    {
        /// <summary>
        /// RegID from the release; it appears on the page and in both mail subjects and bodies.
        /// </summary>
        private string m_strRegID;

        public CCCEReleaseConfirmation(string strRegID, CCCEParentPage Previous, CCCEPageMgr pDRARINIXPageMgr) : base(Previous, pDRARINIXPageMgr)
        {
            this.m_strRegID = strRegID;
            string str = "License Released Successfully";
            this.m_ePageName = ePAGENAME.RELEASE_CONFIRMATION;
            this.m_pSA = new string[6];
            int num2 = (int) this.m_ePageName;
            this.m_pSA[0] = num2.ToString();
            this.m_pSA[1] = this.m_pDRARINIXPageMgr.m_bstrWindowTitle;
            this.m_pSA[2] = str;
            this.m_pSA[3] = this.m_pDRARINIXPageMgr.m_bstrPrdName;
            this.m_pSA[4] = strRegID;
            this.m_pSA[5] = "";
        }

        public CCCEReleaseConfirmation()
        {
        }

        public override CCCEParentPage CreateNextPage(CCCEParentPage Prev)
        {
            // The release is already complete when this page is shown, so Next leads nowhere.
            return null;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool RemoveRegistryKeys()
        {
            // Name and version come from the manager, so the key removed belongs to the product
            // this wizard runs for.
            string prodname = this.m_pDRARINIXPageMgr.GetProductName();
            string prodversion = this.m_pDRARINIXPageMgr.GetProductVersion();
            // True when the key was deleted or never existed; false only when deletion threw.
            return (this.DeleteRegistryKeys(prodname, prodversion) == 0);
        }

        /// <summary>
        /// Only the major version picks the key, so "13.2" maps to
        /// SOFTWARE\WELVIFEN\&lt;name&gt;\13.X. A version without a dot uses the whole string.
        /// </summary>
        public int DeleteRegistryKeys(string strPrdName, string strPrdVer)
        {
            string str = null;
            RegistryKey key;
            // Split keeps the text before the first dot: "13.2.1" gives "13", then "13.X". A null
            // version throws here.
            string strMajorVer = strPrdVer.Split(new char[] { '.' })[0];
            strMajorVer = strMajorVer + ".X";
            str = "";
            str = str + @"SOFTWARE\WELVIFEN\";
            str = str + strPrdName;
            str = str + @"\";
            str = str + strMajorVer;
            // Opened for writing only to test whether the key exists, then closed before deletion.
            // This call is outside the try, so an exception from it reaches the caller.
            key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(str, true);
            if (key != null)
            {
                key.Close();
                try
                {
                    // DeleteSubKey throws when the key still has subkeys or cannot be deleted; any
                    // such exception becomes -1.
                    Microsoft.Win32.Registry.LocalMachine.DeleteSubKey(str);
                }
                catch (Exception)
                {
                    return -1;
                }
            }
            return 0;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool RemovePluginProductRegistryKeys(string strProductName, string strProductVersion)
        {
            string str = null;
            RegistryKey key;
            string strPrdVer = strProductVersion.Split(new char[] { '.' })[0];
            strPrdVer = strPrdVer + ".X";
            str = "";
            str = str + @"SOFTWARE\WELVIFEN\";
            str = str + strProductName;
            str = str + @"\";
            str = str + strPrdVer;
            key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(str);
            if (key != null)
            {
                key.Close();
                try
                {
                    Microsoft.Win32.Registry.LocalMachine.DeleteSubKey(str);
                }
                catch (Exception)
                {
                    return false;
                }
            }
            return true;
        }

        public int SendInfoEmailToCustomer(ref string RetrieveBodyMsg)
        {
            string str = "Hello, \r\n\r\n";
            // The body holds the formatted user profile, this CPU id, the RegID and the manager's
            // installation directions, which are appended directly after the RegID.
            str = str + this.m_pDRARINIXPageMgr.GetFormatedUserProfile();
            str = str + "\r\n\r\nYour license has been successfully released from this computer (CPU ID: ";
            str = str + this.m_pDRARINIXPageMgr.GetCPUId();
            str = str + ")\r\n\r\nPlease make a note of the registration ID: ";
            str = str + this.m_strRegID;
            str = str + this.m_pDRARINIXPageMgr.GetDirectionsForInstallation();
            str = str + "\r\n\r\nIn case of any issues, please contact Technical support at ";
            string supportAddress;
            if (string.Compare(this.m_pDRARINIXPageMgr.GetProductName(), "EnSuite") == 0)
            {
                supportAddress = "support@licensing.example";
            }
            else
            {
                supportAddress = "support@licensing.example";
            }
            str = str + supportAddress;
            str = str + "\r\n\r\n\r\nThank you";
            str = str + "\r\n";
            str = str + this.m_pDRARINIXPageMgr.GetProductName();
            str = str + ".";
            // The subject is the product display name, a fixed phrase and the bracketed RegID:
            // product P and RegID R1 give "P - RegID of released license [RegID : R1]".
            string m_strSubject = this.m_pDRARINIXPageMgr.m_bstrPrdName;
            m_strSubject = m_strSubject + " - RegID of released license";
            m_strSubject = m_strSubject + " [RegID : ";
            m_strSubject = m_strSubject + this.m_strRegID;
            m_strSubject = m_strSubject + "]";
            string m_strMessage = null;
            // The web service receives the support address first and the user's address second.
            int num2 = this.m_pDRARINIXPageMgr.m_pSLIMSClient.SendMailtoWebService(supportAddress, this.m_pDRARINIXPageMgr.GetUserEmailAddress(), null, m_strSubject, str) ? 1 : 0;
            if (num2 == 0)
            {
                // The fallback text names the user's address as recipient, then CRLF, the subject,
                // CRLF and the body. RetrieveBodyMsg ends holding the whole text.
                RetrieveBodyMsg = "E-mail to  : ";
                m_strMessage = RetrieveBodyMsg + this.m_pDRARINIXPageMgr.GetUserEmailAddress();
                RetrieveBodyMsg = m_strMessage;
                m_strMessage = m_strMessage + "\r\n";
                RetrieveBodyMsg = m_strMessage;
                m_strMessage = m_strMessage + "Subject   : ";
                RetrieveBodyMsg = m_strMessage;
                m_strMessage = m_strMessage + m_strSubject;
                RetrieveBodyMsg = m_strMessage;
                m_strMessage = m_strMessage + "\r\n";
                RetrieveBodyMsg = m_strMessage;
                m_strMessage = m_strMessage + str;
                RetrieveBodyMsg = m_strMessage;
            }
            return num2;
        }

        public int SendEmailToDataCenter(ref string RetrieveBodyMsg)
        {
            // Release notice for the data centre listing the product code, this CPU id and the
            // RegID under a NEW RID label, then the user profile and the product name.
            string str = "Hello DataCenter,\r\n\r\n";
            str = str + "License is released from computer. The details are given below:\r\n\r\n";
            str = str + "PRODUCT CODE   :";
            str = str + this.m_pDRARINIXPageMgr.GetProductCode();
            str = str + "\r\n";
            str = str + "CPUID          :";
            str = str + this.m_pDRARINIXPageMgr.GetCPUId();
            str = str + "\r\n";
            str = str + "NEW RID        :";
            str = str + this.m_strRegID;
            str = str + "\r\n\r\n";
            str = str + this.m_pDRARINIXPageMgr.GetFormatedUserProfile();
            str = str + "\r\n";
            str = str + this.m_pDRARINIXPageMgr.GetProductName();
            str = str + ".";
            string m_strMessage = null;
            string ccAddress = "datacenter@licensing.example";
            string m_strSubject = "License Release Notification";
            m_strSubject = m_strSubject + " [RegID : ";
            m_strSubject = m_strSubject + this.m_strRegID;
            m_strSubject = m_strSubject + "]";
            // The user's address goes first and the data-centre address second, as in the move
            // notice.
            int num2 = this.m_pDRARINIXPageMgr.m_pSLIMSClient.SendMailtoWebService(this.m_pDRARINIXPageMgr.GetUserEmailAddress(), ccAddress, null, m_strSubject, str) ? 1 : 0;
            if (num2 == 0)
            {
                // As in the customer mail, RetrieveBodyMsg is rewritten after each append; here it
                // names the data-centre address as recipient.
                m_strMessage = "E-mail to  : ";
                RetrieveBodyMsg = m_strMessage;
                m_strMessage = m_strMessage + ccAddress;
                RetrieveBodyMsg = m_strMessage;
                m_strMessage = m_strMessage + "\r\n";
                RetrieveBodyMsg = m_strMessage;
                m_strMessage = m_strMessage + "Subject   : ";
                RetrieveBodyMsg = m_strMessage;
                m_strMessage = m_strMessage + m_strSubject;
                RetrieveBodyMsg = m_strMessage;
                m_strMessage = m_strMessage + "\r\n";
                RetrieveBodyMsg = m_strMessage;
                m_strMessage = m_strMessage + str;
                RetrieveBodyMsg = m_strMessage;
            }
            return num2;
        }
    }
}
