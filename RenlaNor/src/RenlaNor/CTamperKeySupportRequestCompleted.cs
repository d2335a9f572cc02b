/*
 * "Request Completed" end page reached from the intermediate mail page when a troubleshooting mail
 * with index 0 has been sent. It has five display slots and no next page.
 */
namespace RenlaNor
{
    internal class CTamperKeySupportRequestCompleted : CCCEParentPage
    {
        public CTamperKeySupportRequestCompleted(CCCEParentPage Previous, CCCEPageMgr pDRARINIXPageMgr) : base(Previous, pDRARINIXPageMgr)
        {
            string str = "Request Completed";
            this.m_ePageName = ePAGENAME.TAMPERKEY_REQUEST_COMPLETED_TKSUPPORT;
            this.m_pSA = new string[5];
            int num2 = (int) this.m_ePageName;
            this.m_pSA[0] = num2.ToString();
            this.m_pSA[1] = this.m_pDRARINIXPageMgr.m_bstrWindowTitle;
            this.m_pSA[2] = str;
            this.m_pSA[3] = this.m_pDRARINIXPageMgr.m_bstrPrdName;
            this.m_pSA[4] = "";
        }

        public CTamperKeySupportRequestCompleted()
        {
        }

        public override CCCEParentPage CreateNextPage(CCCEParentPage Prev)
        {
            // Returning null closes the flow after the tamper-key confirmation.
            return null;
        }
    }
}
