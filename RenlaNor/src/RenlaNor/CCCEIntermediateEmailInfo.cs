namespace RenlaNor
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Keeps the message body, RegID, index and notify flag for the following step; only the mail
    /// content is shown.
    /// </summary>
    internal class CCCEIntermediateEmailInfo : CCCEParentPage
    {
        private string m_strMsgDetails;
        private string m_strBodyMsg;
        private string m_strRegID;
        private int m_Index;
        private bool m_blicenseNotify;

        public CCCEIntermediateEmailInfo(string strMailContent, string strMsgBody, CCCEParentPage Previous, int iIndex, string strRegID, [MarshalAs(UnmanagedType.U1)] bool bLicenseNotify, CCCEPageMgr pDRARINIXPageMgr) : base(Previous, pDRARINIXPageMgr)
        {
            string str = "Email Information";
            this.m_ePageName = ePAGENAME.EMAIL_INFORMATION_INTERMEDIATE;
            this.m_strMsgDetails = strMailContent;
            this.m_strBodyMsg = strMsgBody;
            this.m_strRegID = strRegID;
            this.m_blicenseNotify = bLicenseNotify;
            this.m_Index = iIndex;
            // Six slots, with the mail content in slot 4 as on the final e-mail page.
            this.m_pSA = new string[6];
            int num2 = (int) this.m_ePageName;
            this.m_pSA[0] = num2.ToString();
            this.m_pSA[1] = this.m_pDRARINIXPageMgr.m_bstrWindowTitle;
            this.m_pSA[2] = str;
            this.m_pSA[3] = this.m_pDRARINIXPageMgr.m_bstrPrdName;
            this.m_pSA[4] = strMailContent;
            this.m_pSA[5] = "";
        }

        public CCCEIntermediateEmailInfo()
        {
        }

        /// <summary>
        /// Sends the mail shown: a licence notification goes to the data centre, anything else as
        /// a troubleshooting mail for the index. A sent corrupted-licence mail (index 0) ends on
        /// the tamper-key page, any other sent mail on the request-completed page; a mail that
        /// could not be sent is shown for sending by hand.
        /// </summary>
        public override CCCEParentPage CreateNextPage(CCCEParentPage Prev)
        {
            string RetrieveBodyMsg = null;
            int iRet = this.m_blicenseNotify ?
                this.m_pDRARINIXPageMgr.SendLicenseNofifyMailToDataCenter(this.m_Index, ref RetrieveBodyMsg, ref this.m_strBodyMsg, 1) :
                this.m_pDRARINIXPageMgr.SendTroubleShootMail(this.m_strBodyMsg, ref RetrieveBodyMsg, this.m_Index, this.m_strRegID);
            if (iRet != 1)
            {
                return new CCCEEmailInformation(RetrieveBodyMsg, Prev, this.m_pDRARINIXPageMgr);
            }
            if (!this.m_blicenseNotify && this.m_Index == 0)
            {
                return new CTamperKeySupportRequestCompleted(Prev, this.m_pDRARINIXPageMgr);
            }
            return new CRequestCompleted(Prev, this.m_pDRARINIXPageMgr);
        }
    }
}
