/*
 * Final "Email Information" page that shows in slot 4 the mail text it is given. The intermediate
 * mail page and the quote page pass the fallback text here when sending fails, so the user can
 * send it by hand.
 */
namespace RenlaNor
{
    internal class CCCEEmailInformation : CCCEParentPage
    {
        public CCCEEmailInformation(string strMailContent, CCCEParentPage Previous, CCCEPageMgr pDRARINIXPageMgr) : base(Previous, pDRARINIXPageMgr)
        {
            string str = "Email Information";
            this.m_ePageName = ePAGENAME.EMAIL_INFORMATION;
            this.m_pSA = new string[6];
            int num2 = (int) this.m_ePageName;
            this.m_pSA[0] = num2.ToString();
            this.m_pSA[1] = this.m_pDRARINIXPageMgr.m_bstrWindowTitle;
            this.m_pSA[2] = str;
            this.m_pSA[3] = this.m_pDRARINIXPageMgr.m_bstrPrdName;
            this.m_pSA[4] = strMailContent;
            this.m_pSA[5] = "";
        }

        public CCCEEmailInformation()
        {
        }

        public override CCCEParentPage CreateNextPage(CCCEParentPage Prev)
        {
            // Showing the mail is the last step; no page follows.
            return null;
        }
    }
}
