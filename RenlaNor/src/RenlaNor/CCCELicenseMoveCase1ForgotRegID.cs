/*
 * Second "License Move Troubleshooting" page. On Next it has the manager compose a troubleshooting
 * mail to the data centre, then shows that mail on the intermediate mail page before anything is
 * sent.
 */
namespace RenlaNor
{
    internal class CCCELicenseMoveCase1ForgotRegID : CCCEParentPage
    {
        public CCCELicenseMoveCase1ForgotRegID(CCCEParentPage Previous, CCCEPageMgr pDRARINIXPageMgr) : base(Previous, pDRARINIXPageMgr)
        {
            string str = "License Move Troubleshooting";
            this.m_ePageName = ePAGENAME.TROUBLESHOOT_LICMOVE_CS1_FORGOTRID;
            this.m_pSA = new string[5];
            int num2 = (int) this.m_ePageName;
            this.m_pSA[0] = num2.ToString();
            this.m_pSA[1] = this.m_pDRARINIXPageMgr.m_bstrWindowTitle;
            this.m_pSA[2] = str;
            this.m_pSA[3] = this.m_pDRARINIXPageMgr.m_bstrPrdName;
            this.m_pSA[4] = "";
        }

        public CCCELicenseMoveCase1ForgotRegID()
        {
        }

        /// <summary>
        /// Asks the data centre for the forgotten RegID; the mail is shown before it is sent.
        /// </summary>
        public override CCCEParentPage CreateNextPage(CCCEParentPage Prev)
        {
            string RetrieveBodyMsg = null;
            string MsgBody = null;
            // The return value is ignored: the call is used only to fill the display text and the
            // mail body, with 1 as its first argument and an empty RegID.
            this.m_pDRARINIXPageMgr.SendTroubleShootMailToDataCenter(1, ref RetrieveBodyMsg, ref MsgBody, "");
            // Index 3 with bLicenseNotify false makes the intermediate page send through
            // SendTroubleShootMail; a successful send then ends on the plain request-completed
            // page, not the tamper-key one.
            return new CCCEIntermediateEmailInfo(RetrieveBodyMsg, MsgBody, Prev, 3, "", false, this.m_pDRARINIXPageMgr);
        }
    }
}
