namespace RenlaNor
{
    /// <summary>
    /// Asks the user to confirm the release. The RegID field is not set in this constructor.
    /// </summary>
    internal class CCCEReleaseRequest : CCCEParentPage
    {
        private string m_strRegID;

        public CCCEReleaseRequest(CCCEParentPage Previous, CCCEPageMgr pDRARINIXPageMgr) : base(Previous, pDRARINIXPageMgr)
        {
            string str = "Release Request Confirmation";
            this.m_ePageName = ePAGENAME.RELEASE_REQUEST_CONFIRM;
            // Slot 4 is the CPU id, which the user confirms before the release.
            this.m_pSA = new string[6];
            int num2 = (int) this.m_ePageName;
            this.m_pSA[0] = num2.ToString();
            this.m_pSA[1] = this.m_pDRARINIXPageMgr.m_bstrWindowTitle;
            this.m_pSA[2] = str;
            this.m_pSA[3] = this.m_pDRARINIXPageMgr.m_bstrPrdName;
            this.m_pSA[4] = this.m_pDRARINIXPageMgr.GetCPUId();
            this.m_pSA[5] = "";
        }

        public CCCEReleaseRequest()
        {
        }
    }
}
