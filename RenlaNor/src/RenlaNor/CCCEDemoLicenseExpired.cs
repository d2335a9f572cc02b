/*
 * "Demo License Expired" page showing this computer's CPU id and maintenance date. It chooses the
 * next page from the text the host writes into slot 6.
 */
namespace RenlaNor
{
    internal class CCCEDemoLicenseExpired : CCCEParentPage
    {
        public CCCEDemoLicenseExpired(CCCEParentPage Previous, CCCEPageMgr pDRARINIXPageMgr) : base(Previous, pDRARINIXPageMgr)
        {
            this.m_ePageName = ePAGENAME.DEMO_LICENSE_EXPIRED_PAGE;
            string str = "Demo License Expired";
            // Eight slots: 0 to 5 are filled here, slot 6 receives the host's choice read by
            // CreateNextPage, and slot 7 starts empty.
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

        public CCCEDemoLicenseExpired()
        {
        }

        public override CCCEParentPage CreateNextPage(CCCEParentPage Prev)
        {
            // string.Compare is exact and case-sensitive here. "Request for Quote" builds the
            // quote page, "Enter RegID" builds the registration page, and any other text returns
            // null.
            string anOtherString = this.m_pSA[6];
            if (string.Compare(anOtherString, "Request for Quote") == 0)
            {
                return new CCCERequestForQuote(Prev, this.m_pDRARINIXPageMgr);
            }
            if (string.Compare(anOtherString, "Enter RegID") != 0)
            {
                return null;
            }
            return new CCCEInterimProductRegistration(Prev, this.m_pDRARINIXPageMgr);
        }
    }
}
