/*
 * "Error Notification" end page with five display slots: page number, window title, heading,
 * product name and an empty last slot. The wizard cannot continue from it.
 */
namespace RenlaNor
{
    internal class CCCEConnectionFailure : CCCEParentPage
    {
        public CCCEConnectionFailure(CCCEParentPage Prev, CCCEPageMgr pDRARINIXPageMgr) : base(Prev, pDRARINIXPageMgr)
        {
            this.m_ePageName = ePAGENAME.CONNECTFAILURE_PAGE;
            string str = "Error Notification";
            this.m_pSA = new string[5];
            int num2 = (int) this.m_ePageName;
            this.m_pSA[0] = num2.ToString();
            this.m_pSA[1] = this.m_pDRARINIXPageMgr.m_bstrWindowTitle;
            this.m_pSA[2] = str;
            this.m_pSA[3] = this.m_pDRARINIXPageMgr.m_bstrPrdName;
            this.m_pSA[4] = "";
        }

        public CCCEConnectionFailure()
        {
        }

        public override CCCEParentPage CreateNextPage(CCCEParentPage Prev)
        {
            // No recovery page is built; returning null ends the chain at the failure notice.
            return null;
        }
    }
}
