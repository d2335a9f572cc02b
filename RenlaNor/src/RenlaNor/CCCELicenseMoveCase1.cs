/*
 * "License Move Troubleshooting" page with five display slots. Its Next always leads to the
 * forgotten-RegID page, which prepares a troubleshooting mail to the data centre.
 */
namespace RenlaNor
{
    internal class CCCELicenseMoveCase1 : CCCEParentPage
    {
        public CCCELicenseMoveCase1(CCCEParentPage Previous, CCCEPageMgr pDRARINIXPageMgr) : base(Previous, pDRARINIXPageMgr)
        {
            string str = "License Move Troubleshooting";
            this.m_ePageName = ePAGENAME.TROUBLESHOOT_LICMOVE_CS1;
            this.m_pSA = new string[5];
            int num2 = (int) this.m_ePageName;
            this.m_pSA[0] = num2.ToString();
            this.m_pSA[1] = this.m_pDRARINIXPageMgr.m_bstrWindowTitle;
            this.m_pSA[2] = str;
            this.m_pSA[3] = this.m_pDRARINIXPageMgr.m_bstrPrdName;
            this.m_pSA[4] = "";
        }

        public CCCELicenseMoveCase1()
        {
        }

        public override CCCEParentPage CreateNextPage(CCCEParentPage Prev)
        {
            // No input is read from the slots; every Next goes to the same page, linked after
            // Prev.
            return new CCCELicenseMoveCase1ForgotRegID(Prev, this.m_pDRARINIXPageMgr);
        }
    }
}
