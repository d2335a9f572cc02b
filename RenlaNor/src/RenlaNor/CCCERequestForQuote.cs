namespace RenlaNor
{
    /// <summary>
    /// Quote request page. It fills user details instead of the product name in slot 3.
    /// </summary>
    internal class CCCERequestForQuote : CCCEParentPage
    {
        public CCCERequestForQuote(CCCEParentPage Previous, CCCEPageMgr pDRARINIXPageMgr) : base(Previous, pDRARINIXPageMgr)
        {
            this.m_ePageName = ePAGENAME.RFQ_MISSING_ID;
            string str = "Request for Quote";
            // Nine slots: slots 3 to 6 hold the user's name, company, e-mail and phone, and slots
            // 7 and 8 start empty for user input.
            this.m_pSA = new string[9];
            int num2 = (int) this.m_ePageName;
            this.m_pSA[0] = num2.ToString();
            this.m_pSA[1] = this.m_pDRARINIXPageMgr.m_bstrWindowTitle;
            this.m_pSA[2] = str;
            this.m_pSA[3] = this.m_pDRARINIXPageMgr.GetUserName();
            this.m_pSA[4] = this.m_pDRARINIXPageMgr.GetUserCompanyName();
            this.m_pSA[5] = this.m_pDRARINIXPageMgr.GetUserEmailAddress();
            this.m_pSA[6] = this.m_pDRARINIXPageMgr.GetUserPhoneNum();
            this.m_pSA[7] = "";
            this.m_pSA[8] = "";
        }

        public CCCERequestForQuote()
        {
        }

        /// <summary>
        /// Sends the request to sales with the contact details of slots 3 to 6 and the period the
        /// host wrote to slot 7: a subscription renewal after an expired subscription, a quote
        /// otherwise. A mail that could not be sent is shown for sending by hand.
        /// </summary>
        public override CCCEParentPage CreateNextPage(CCCEParentPage Prev)
        {
            string RetrieveBodyMsg = null;
            int index = (this.m_pPrevious is CCCESubLicenseExpired) ? 4 : 0;
            if (this.m_pDRARINIXPageMgr.SendQuoteMail(index, this.m_pSA[7], "", ref RetrieveBodyMsg, this) == 1)
            {
                return new CRequestCompleted(Prev, this.m_pDRARINIXPageMgr);
            }
            return new CCCEEmailInformation(RetrieveBodyMsg, Prev, this.m_pDRARINIXPageMgr);
        }
    }
}
