/*
 * Confirmation page for installing a released licence on this computer. The constructor keeps the
 * entered RegID and an old CPU id. It fills six display slots with the page number, window title,
 * heading, product name and this computer's CPU id. CreateNextPage passes the RegID to a
 * licence-renew page flagged as a move. SendEMailTODC_LicenseMove builds a plain-text move notice
 * and sends it through the manager's mail web service. Disposing only drops the display array.
 */
namespace RenlaNor
{
    using System;
    using System.Runtime.InteropServices;

    internal class CCCEConfirmLicenseInstallation : CCCEParentPage, IDisposable
    {
        /// <summary>
        /// RegID received from the page that built this one; CreateNextPage forwards it unchanged
        /// to the renew page.
        /// </summary>
        private string m_strEnteredRegID;
        private string m_strOldCPUid;

        public CCCEConfirmLicenseInstallation(string OldCPUid, string RegID, CCCEParentPage Previous, CCCEPageMgr pDRARINIXPageMgr) : base(Previous, pDRARINIXPageMgr)
        {
            this.m_strEnteredRegID = RegID;
            this.m_strOldCPUid = OldCPUid;
            string str = "Confirm License Installation";
            this.m_pSA = new string[6];
            this.m_ePageName = ePAGENAME.ACKNOWLEDGE_LICENSE_INSTALLED;
            // Slot 0 carries the page's enum value as a decimal string, so an enum value of 12
            // would be stored as "12".
            int num2 = (int) this.m_ePageName;
            this.m_pSA[0] = num2.ToString();
            this.m_pSA[1] = this.m_pDRARINIXPageMgr.m_bstrWindowTitle;
            this.m_pSA[2] = str;
            this.m_pSA[3] = this.m_pDRARINIXPageMgr.m_bstrPrdName;
            // Slot 4 is the CPU id of this computer as the manager reports it, not the old CPU id
            // given to the constructor.
            this.m_pSA[4] = this.m_pDRARINIXPageMgr.GetCPUId();
            this.m_pSA[5] = "";
        }

        public CCCEConfirmLicenseInstallation()
        {
        }

        /// <summary>
        /// Returns 1 when the mail web service reports success and 0 otherwise. RetrieveBodyMsg is
        /// written only on 0, so on success it keeps whatever the caller passed in. The user's own
        /// address is sent as the first address and the data-centre address as the second.
        /// </summary>
        public int SendEMailTODC_LicenseMove(string oldcpuid, string newcpuid, string RegID, ref string RetrieveBodyMsg)
        {
            string str = null;
            string m_strMessage = null;
            string toAddress = this.m_pDRARINIXPageMgr.GetUserEmailAddress();
            // Body lines end in CRLF, and the labels are padded to one width so the values line up
            // in a fixed-width font.
            str = "Hello DataCenter,\r\n\r\n";
            str = str + "Released license is moved from old computer to new computer. The details \r\nare given below:\r\n\r\n";
            str = str + "RegID           :";
            str = str + RegID;
            str = str + "\r\n";
            str = str + "PRODUCT CODE    :";
            str = str + this.m_pDRARINIXPageMgr.GetProductCode();
            str = str + "\r\n";
            str = str + "PRODUCT VERSION :";
            str = str + this.m_pDRARINIXPageMgr.GetProductVersion();
            str = str + "\r\n";
            str = str + "OLD CPUID       :";
            str = str + oldcpuid;
            str = str + "\r\n";
            str = str + "NEW CPUID       :";
            str = str + newcpuid;
            str = str + "\r\n\r\n";
            str = str + this.m_pDRARINIXPageMgr.GetUserName();
            str = str + "\r\n";
            str = str + this.m_pDRARINIXPageMgr.GetProductName();
            str = str + ".";
            string ccAddress = "datacenter@licensing.example";
            string m_strSubject = "License Fetch Notification";
            // The subject ends with the RegID in brackets: RegID R1 gives "License Fetch
            // Notification [RegID : R1]".
            m_strSubject = m_strSubject + " [RegID : ";
            m_strSubject = m_strSubject + RegID;
            m_strSubject = m_strSubject + "]";
            int num2 = this.m_pDRARINIXPageMgr.m_pSLIMSClient.SendMailtoWebService(toAddress, ccAddress, null, m_strSubject, str) ? 1 : 0;
            if (num2 == 0)
            {
                // RetrieveBodyMsg is reassigned after every append, so it ends as the full text:
                // "E-mail to  : ", the data-centre address, CRLF, "Subject   : ", the subject,
                // CRLF, then the body.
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

        /// <summary>
        /// With disposing true the display array is released; the false path does nothing.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.m_pSA = null;
            }
        }

        /// <summary>
        /// DeleteTail on the previous page reaches this method through IDisposable when it cuts
        /// this page off the chain.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Confirming moves the released licence of the entered RegID to this computer.
        /// </summary>
        public override CCCEParentPage CreateNextPage(CCCEParentPage Prev)
        {
            return new CCCELicenseRenew(CCCELicenseRenew.ConnectingMsg, Prev, this.m_strEnteredRegID, true, this.m_pDRARINIXPageMgr, false);
        }
    }
}
