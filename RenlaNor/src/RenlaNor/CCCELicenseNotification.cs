namespace RenlaNor
{
    /// <summary>
    /// Warns that the licence expires soon: slot 4 holds the licence type ("Subscription" or
    /// "Interim") and slot 5 the days left.
    /// </summary>
    internal class CCCELicenseNotification : CCCEParentPage
    {
        public CCCELicenseNotification(CCCEParentPage Previous, CCCEPageMgr pDRARINIXPageMgr) : base(Previous, pDRARINIXPageMgr)
        {
            string str = "License Notification";
            this.m_ePageName = ePAGENAME.LICENSE_NOTIFICATION_DISPLAY_PAGE;
            this.m_pSA = new string[7];
            int num2 = (int) this.m_ePageName;
            this.m_pSA[0] = num2.ToString();
            this.m_pSA[1] = this.m_pDRARINIXPageMgr.m_bstrWindowTitle;
            this.m_pSA[2] = str;
            this.m_pSA[3] = this.m_pDRARINIXPageMgr.m_bstrPrdName;
            this.m_pSA[4] = this.m_pDRARINIXPageMgr.GetLicenseType();
            this.m_pSA[5] = this.m_pDRARINIXPageMgr.GetRemainingDaysForNotification().ToString();
            this.m_pSA[6] = "";
        }

        /// <summary>
        /// Shows the renewal request to the data centre before it is sent: an interim renewal
        /// (index 1) or a subscription renewal (index 2).
        /// </summary>
        public override CCCEParentPage CreateNextPage(CCCEParentPage Prev)
        {
            string RetrieveBodyMsg = null;
            string MsgBody = null;
            int index = (string.Compare(this.m_pDRARINIXPageMgr.GetLicenseType(), "Interim") == 0) ? 1 : 2;
            this.m_pDRARINIXPageMgr.SendLicenseNofifyMailToDataCenter(index, ref RetrieveBodyMsg, ref MsgBody, 0);
            return new CCCEIntermediateEmailInfo(RetrieveBodyMsg, MsgBody, Prev, index, "", true, this.m_pDRARINIXPageMgr);
        }
    }
}
