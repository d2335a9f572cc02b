namespace RenlaNor
{
    /// <summary>
    /// RegID entry for a computer without a valid licence. Slot 5 holds a status message; when
    /// it is empty the host writes the dialog index ("Registration", "New" or "Existing") to
    /// slot 6 and the entered RegID to slot 7.
    /// </summary>
    internal class CCCEProductRegistration : CCCEParentPage
    {
        public CCCEProductRegistration(CCCEParentPage Previous, string StatusMsg, CCCEPageMgr pDRARINIXPageMgr) : base(Previous, pDRARINIXPageMgr)
        {
            string str = "Product Registration";
            this.m_ePageName = ePAGENAME.INVALID_LICENSE_PAGE;
            this.m_pSA = new string[9];
            int num2 = (int) this.m_ePageName;
            this.m_pSA[0] = num2.ToString();
            this.m_pSA[1] = this.m_pDRARINIXPageMgr.m_bstrWindowTitle;
            this.m_pSA[2] = str;
            this.m_pSA[3] = this.m_pDRARINIXPageMgr.m_bstrPrdName;
            this.m_pSA[4] = this.m_pDRARINIXPageMgr.GetCPUId();
            this.m_pSA[5] = StatusMsg;
            this.m_pSA[6] = "";
            this.m_pSA[7] = "";
            this.m_pSA[8] = "";
        }

        /// <summary>
        /// "Registration" registers the entered RegID with the licence server; "New" asks for a
        /// quote and "Existing" helps an existing customer whose licence moved. Any other value
        /// returns null.
        /// </summary>
        public override CCCEParentPage CreateNextPage(CCCEParentPage Prev)
        {
            string anOtherString = this.m_pSA[6];
            if (string.Compare(anOtherString, "Registration") == 0)
            {
                return new CCCELicenseRenew(CCCELicenseRenew.ConnectingMsg, Prev, this.m_pSA[7], false, this.m_pDRARINIXPageMgr, false);
            }
            if (string.Compare(anOtherString, "New") == 0)
            {
                return new CCCERequestForQuote(Prev, this.m_pDRARINIXPageMgr);
            }
            if (string.Compare(anOtherString, "Existing") != 0)
            {
                return null;
            }
            return new CCCELicenseMoveCase1(Prev, this.m_pDRARINIXPageMgr);
        }
    }
}
