/*
 * "License Options" page whose page name comes from the caller, so one class serves several page
 * names. It shows the CPU id and maintenance date, and its Next always starts a release request.
 */
namespace RenlaNor
{
    internal class CCCEValidLicense : CCCEParentPage
    {
        public CCCEValidLicense(ePAGENAME epagename, CCCEParentPage Previous, CCCEPageMgr pDRARINIXPageMgr) : base(Previous, pDRARINIXPageMgr)
        {
            string str = "License Options";
            this.m_ePageName = epagename;
            this.m_pSA = new string[7];
            // Uses the parameter directly; it holds the same value just stored in m_ePageName.
            int num2 = (int) epagename;
            this.m_pSA[0] = num2.ToString();
            this.m_pSA[1] = this.m_pDRARINIXPageMgr.m_bstrWindowTitle;
            this.m_pSA[2] = str;
            this.m_pSA[3] = this.m_pDRARINIXPageMgr.m_bstrPrdName;
            this.m_pSA[4] = this.m_pDRARINIXPageMgr.GetCPUId();
            this.m_pSA[5] = this.m_pDRARINIXPageMgr.GetMaintenanceDate();
            this.m_pSA[6] = "";
        }

        public CCCEValidLicense()
        {
        }

        public override CCCEParentPage CreateNextPage(CCCEParentPage Prev)
        {
            // No slot is read back; every Next builds the release page.
            return new CCCEReleaseRequest(Prev, this.m_pDRARINIXPageMgr);
        }
    }
}
