/*
 * "Product Registration" page where the host enters a RegID. Its eight slots hold page number,
 * window title, heading, product name and CPU id, followed by three empty slots. CreateNextPage
 * copies slot 6 into the field and opens a licence-renew page that is neither a move nor silent.
 */
namespace RenlaNor
{
    internal class CCCEInterimProductRegistration : CCCEParentPage
    {
        /// <summary>
        /// Null until CreateNextPage runs; it then holds whatever text the host left in slot 6,
        /// even if that is empty.
        /// </summary>
        private string m_strEnteredRegID;

        public CCCEInterimProductRegistration(CCCEParentPage Previous, CCCEPageMgr pDRARINIXPageMgr) : base(Previous, pDRARINIXPageMgr)
        {
            string str = "Product Registration";
            this.m_ePageName = ePAGENAME.INTERIM_PRODUCT_REGISTRATION;
            this.m_pSA = new string[8];
            int num2 = (int) this.m_ePageName;
            this.m_pSA[0] = num2.ToString();
            this.m_pSA[1] = this.m_pDRARINIXPageMgr.m_bstrWindowTitle;
            this.m_pSA[2] = str;
            this.m_pSA[3] = this.m_pDRARINIXPageMgr.m_bstrPrdName;
            this.m_pSA[4] = this.m_pDRARINIXPageMgr.GetCPUId();
            // Slots 5 and 7 start empty; only slot 6 is read back by this class.
            this.m_pSA[5] = "";
            this.m_pSA[6] = "";
            this.m_pSA[7] = "";
        }

        public CCCEInterimProductRegistration()
        {
        }

        /// <summary>
        /// The host writes the entered RegID to slot 6; it is registered with the licence server.
        /// </summary>
        public override CCCEParentPage CreateNextPage(CCCEParentPage Prev)
        {
            this.m_strEnteredRegID = this.m_pSA[6];
            return new CCCELicenseRenew(CCCELicenseRenew.ConnectingMsg, Prev, this.m_strEnteredRegID, false, this.m_pDRARINIXPageMgr, false);
        }
    }
}
