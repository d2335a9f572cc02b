/*
 * "Error Notification" page that shows a message in slot 4 and the caller's Next-button flag in
 * slot 5. It keeps an index and a RegID for the support mail. CreateNextPage has the manager
 * compose that mail, then passes it with the same index and RegID to the intermediate mail page,
 * which does the sending.
 */
namespace RenlaNor
{
    internal class CCCENotifyError : CCCEParentPage
    {
        /// <summary>
        /// Passed unchanged to the manager and to the intermediate page; there, a sent
        /// troubleshooting mail with index 0 ends on the tamper-key completed page.
        /// </summary>
        private int m_Index;
        private string m_strRegID;

        public CCCENotifyError(int iIndex, string strErrMsg, CCCEParentPage Previous, string strRegID, string IsNextBtnReqd, CCCEPageMgr pDRARINIXPageMgr) : base(Previous, pDRARINIXPageMgr)
        {
            string str = "Error Notification";
            this.m_ePageName = ePAGENAME.NOTIFY_ERROR_PAGE;
            this.m_Index = iIndex;
            this.m_strRegID = strRegID;
            this.m_pSA = new string[6];
            int num2 = (int) this.m_ePageName;
            this.m_pSA[0] = num2.ToString();
            this.m_pSA[1] = this.m_pDRARINIXPageMgr.m_bstrWindowTitle;
            this.m_pSA[2] = str;
            this.m_pSA[3] = this.m_pDRARINIXPageMgr.m_bstrPrdName;
            this.m_pSA[4] = strErrMsg;
            // Slot 5 is stored exactly as given; the release request passes an empty string here.
            this.m_pSA[5] = IsNextBtnReqd;
        }

        public CCCENotifyError()
        {
        }

        /// <summary>
        /// Next is offered only for a corrupted licence (index 0) and a failed licence component
        /// (index 2): it shows the mail to support before it is sent.
        /// </summary>
        public override CCCEParentPage CreateNextPage(CCCEParentPage Prev)
        {
            string RetrieveBodyMsg = null;
            string MsgBody = null;
            // The return value is ignored; only the two out strings are used, as the display text
            // and the body to send.
            this.m_pDRARINIXPageMgr.SendMailtoDRARINIXSupport(ref RetrieveBodyMsg, ref MsgBody, this.m_strRegID, this.m_Index);
            return new CCCEIntermediateEmailInfo(RetrieveBodyMsg, MsgBody, Prev, this.m_Index, this.m_strRegID, false, this.m_pDRARINIXPageMgr);
        }
    }
}
