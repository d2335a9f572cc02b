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
            this.m_ePageName = ePAGENAME.RELEASE_REQUEST_DISPLAY_RELEASES;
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

        /// <summary>
        /// Releases this computer's licence on the licence server. The server gives the RegID
        /// under which the licence can be installed elsewhere; the local keys are then removed and
        /// the user and the data centre are told. Without a RegID the release failed.
        /// </summary>
        public override CCCEParentPage CreateNextPage(CCCEParentPage Prev)
        {
            this.m_strRegID = this.m_pDRARINIXPageMgr.m_pSLIMSClient.ReleaseLicense(this.m_pDRARINIXPageMgr.GetCPUId(), this.m_pDRARINIXPageMgr.GetProductCode());
            if (string.IsNullOrEmpty(this.m_strRegID))
            {
                return new CCCENotifyError(0, "The license server did not release the license of this computer.", Prev, "", "", this.m_pDRARINIXPageMgr);
            }
            CCCEReleaseConfirmation pConfirmation = new CCCEReleaseConfirmation(this.m_strRegID, Prev, this.m_pDRARINIXPageMgr);
            string RetrieveBodyMsg = null;
            pConfirmation.RemoveRegistryKeys();
            pConfirmation.SendInfoEmailToCustomer(ref RetrieveBodyMsg);
            pConfirmation.SendEmailToDataCenter(ref RetrieveBodyMsg);
            return pConfirmation;
        }
    }
}
