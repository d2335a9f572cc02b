/*
 * "Request Completed" end page for troubleshooting that shows the given message in slot 4, after
 * the page number, window title, heading and product name. It has no next page.
 */
namespace RenlaNor
{
    internal class CRequestCompletedForTroubleshoot : CCCEParentPage
    {
        public CRequestCompletedForTroubleshoot(string strErrMsg, CCCEParentPage Previous, CCCEPageMgr pDRARINIXPageMgr) : base(Previous, pDRARINIXPageMgr)
        {
            string str = "Request Completed";
            this.m_ePageName = ePAGENAME.TROUBLESHOOT_REQUEST_COMPLETED;
            this.m_pSA = new string[6];
            int num2 = (int) this.m_ePageName;
            this.m_pSA[0] = num2.ToString();
            this.m_pSA[1] = this.m_pDRARINIXPageMgr.m_bstrWindowTitle;
            this.m_pSA[2] = str;
            this.m_pSA[3] = this.m_pDRARINIXPageMgr.m_bstrPrdName;
            // The message is shown as passed; a null here reaches the host as a null slot.
            this.m_pSA[4] = strErrMsg;
            this.m_pSA[5] = "";
        }

        public CRequestCompletedForTroubleshoot()
        {
        }

        public override CCCEParentPage CreateNextPage(CCCEParentPage Prev)
        {
            // Troubleshooting ends on this page; nothing follows.
            return null;
        }
    }
}
