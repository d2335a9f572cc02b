/*
 * Final "Request Completed" page with only four display slots: page number, window title, heading
 * and an empty slot. Unlike its siblings it carries no product name.
 */
namespace RenlaNor
{
    internal class CCCEConfirmRequestForPayment : CCCEParentPage
    {
        public CCCEConfirmRequestForPayment(CCCEParentPage Previous, CCCEPageMgr pDRARINIXPageMgr) : base(Previous, pDRARINIXPageMgr)
        {
            string str = "Request Completed";
            this.m_ePageName = ePAGENAME.CONFIRM_REQ_FOR_PMT;
            this.m_pSA = new string[4];
            int num2 = (int) this.m_ePageName;
            this.m_pSA[0] = num2.ToString();
            this.m_pSA[1] = this.m_pDRARINIXPageMgr.m_bstrWindowTitle;
            this.m_pSA[2] = str;
            this.m_pSA[3] = "";
        }

        public CCCEConfirmRequestForPayment()
        {
        }

        public override CCCEParentPage CreateNextPage(CCCEParentPage Prev)
        {
            // Null means Next leads nowhere from this page.
            return null;
        }
    }
}
