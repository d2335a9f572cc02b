namespace RenlaNor
{
    /// <summary>
    /// Slot 5 holds the expiry date and slot 6 the user's choice, read by CreateNextPage.
    /// </summary>
    internal class CCCEInterimLicenseExpired : CCCEParentPage
    {
        public CCCEInterimLicenseExpired(CCCEParentPage Previous, CCCEPageMgr pDRARINIXPageMgr) : base(Previous, pDRARINIXPageMgr)
        {
            this.m_ePageName = ePAGENAME.INTERIM_LICENSE_EXPIRED_PAGE;
            string str = "Interim License Expired";
            this.m_pSA = new string[8];
            int num2 = (int) this.m_ePageName;
            this.m_pSA[0] = num2.ToString();
            this.m_pSA[1] = this.m_pDRARINIXPageMgr.m_bstrWindowTitle;
            this.m_pSA[2] = str;
            this.m_pSA[3] = this.m_pDRARINIXPageMgr.m_bstrPrdName;
            this.m_pSA[4] = this.m_pDRARINIXPageMgr.GetCPUId();
            this.m_pSA[5] = this.m_pDRARINIXPageMgr.GetMaintenanceDate();
            this.m_pSA[6] = "";
            this.m_pSA[7] = "";
        }

        /// <summary>
        /// "Product" means the user has the RegID of a bought licence to enter; otherwise a
        /// licence is asked for with a quote request.
        /// </summary>
        public override CCCEParentPage CreateNextPage(CCCEParentPage Prev)
        {
            if (string.Compare(this.m_pSA[6], "Product") == 0)
            {
                return new CCCEInterimProductRegistration(Prev, this.m_pDRARINIXPageMgr);
            }
            return new CCCERequestForQuote(Prev, this.m_pDRARINIXPageMgr);
        }
    }
}
