/*
 * Final "Request Completed" page with five display slots: page number, window title, heading,
 * product name and an empty last slot. CreateNextPage returns null, so the wizard stops here.
 */
namespace RenlaNor
{
    internal class CCCERequestCompletedForLicenseMove : CCCEParentPage
    {
        public CCCERequestCompletedForLicenseMove(CCCEParentPage Previous, CCCEPageMgr pDRARINIXPageMgr) : base(Previous, pDRARINIXPageMgr)
        {
            string str = "Request Completed";
            this.m_ePageName = ePAGENAME.LICENSE_MOVE_REQUEST_COMPLETED;
            this.m_pSA = new string[5];
            int num2 = (int) this.m_ePageName;
            this.m_pSA[0] = num2.ToString();
            this.m_pSA[1] = this.m_pDRARINIXPageMgr.m_bstrWindowTitle;
            this.m_pSA[2] = str;
            this.m_pSA[3] = this.m_pDRARINIXPageMgr.m_bstrPrdName;
            this.m_pSA[4] = "";
        }

        public CCCERequestCompletedForLicenseMove()
        {
        }

        public override CCCEParentPage CreateNextPage(CCCEParentPage Prev)
        {
            // No page follows the completed move request.
            return null;
        }
    }
}
