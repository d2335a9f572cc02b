/*
 * Partial class for the "License Renewed" page, which carries a RegID and a move flag and a silent
 * flag, all fixed at construction. The constructor fills seven display slots with the status
 * message in slot 5, then runs CallStatusMessages. A null result marks Close as pressed on the
 * shared manager. Fire_Tab pushes display strings to the host and reports whether the user closed;
 * ProductExistsAlready looks up plugin details by product code.
 */
namespace RenlaNor
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;

    internal partial class CCCELicenseRenew : CCCEParentPage
    {
        private bool m_bIsLicenseMove;
        private bool m_bIsSilentMode;
        private string m_bstrRegID;

        /// <summary>
        /// Returns 0 when the host reports Close after the tab change and 1 otherwise. In silent
        /// mode no event is raised and the result is always 1.
        /// </summary>
        private int Fire_Tab()
        {
            if (!this.m_bIsSilentMode)
            {
                CCCEPageMgr m_pDRARINIXPageMgr = this.m_pDRARINIXPageMgr;
                // Sends the slots of the manager's current page, which need not be this page's
                // array.
                m_pDRARINIXPageMgr.m_pLicenseEntryClass.Fire_OnTabChanged(m_pDRARINIXPageMgr.m_pCurrentPage.m_pSA);
                if (string.Compare(this.m_pDRARINIXPageMgr.GetButtonPressed(), "Close") == 0)
                {
                    return 0;
                }
            }
            return 1;
        }

        public CCCELicenseRenew(string StatusMsg, CCCEParentPage Previous, string EnteredRegId, [MarshalAs(UnmanagedType.U1)] bool LicenseMove, CCCEPageMgr pDRARINIXPageMgr, [MarshalAs(UnmanagedType.U1)] bool IsSilentMode) : base(Previous, pDRARINIXPageMgr)
        {
            this.m_bIsLicenseMove = LicenseMove;
            this.m_bstrRegID = EnteredRegId;
            this.m_bIsSilentMode = IsSilentMode;
            string str = "License Renewed";
            this.m_ePageName = ePAGENAME.LICENSE_RENEW_DISPLAY_PAGE;
            this.m_pSA = new string[7];
            int num2 = (int) this.m_ePageName;
            this.m_pSA[0] = num2.ToString();
            this.m_pSA[1] = this.m_pDRARINIXPageMgr.m_bstrWindowTitle;
            this.m_pSA[2] = str;
            this.m_pSA[3] = this.m_pDRARINIXPageMgr.m_bstrPrdName;
            this.m_pSA[4] = this.m_pDRARINIXPageMgr.GetCPUId();
            this.m_pSA[5] = StatusMsg;
            this.m_pSA[6] = "";
            // This runs inside the constructor, so the page's work happens while it is being
            // built, before any caller can use the object.
            if (this.CallStatusMessages() == null)
            {
                this.m_pDRARINIXPageMgr.m_bIsClosePressed = true;
            }
        }

        public CCCELicenseRenew()
        {
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool ProductExistsAlready(string ProductCode, ArrayList vPluginDetails)
        {
            int index = 0;
            if (0 < vPluginDetails.Count)
            {
                do
                {
                    if (((PluginDetails) vPluginDetails[index]).strProductCode == ProductCode)
                    {
                        return true;
                    }
                    index++;
                }
                while (index < vPluginDetails.Count);
            }
            return false;
        }
    }
}
