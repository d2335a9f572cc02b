namespace RenlaNor
{
    /// <summary>
    /// The server holds an active subscription for this computer while the local licence is
    /// missing; going on fetches the licence.
    /// </summary>
    internal class CCCESubscriptionActive : CCCEParentPage
    {
        public CCCESubscriptionActive(ePAGENAME epagename, CCCEParentPage Previous, CCCEPageMgr pDRARINIXPageMgr) : base(Previous, pDRARINIXPageMgr)
        {
            string str = "Subscription Active";
            this.m_ePageName = epagename;
            this.m_pSA = new string[7];
            int num2 = (int) epagename;
            this.m_pSA[0] = num2.ToString();
            this.m_pSA[1] = this.m_pDRARINIXPageMgr.m_bstrWindowTitle;
            this.m_pSA[2] = str;
            this.m_pSA[3] = this.m_pDRARINIXPageMgr.m_bstrPrdName;
            this.m_pSA[4] = this.m_pDRARINIXPageMgr.GetCPUId();
            this.m_pSA[5] = this.m_pDRARINIXPageMgr.GetMaintenanceDate();
            this.m_pSA[6] = "";
        }

        public override CCCEParentPage CreateNextPage(CCCEParentPage Prev)
        {
            return new CCCELicenseRenew(CCCELicenseRenew.ConnectingMsg, Prev, "", false, this.m_pDRARINIXPageMgr, false);
        }
    }
}
