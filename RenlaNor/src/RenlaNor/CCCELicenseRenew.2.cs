namespace RenlaNor
{
    internal partial class CCCELicenseRenew
    {
        internal const string ConnectingMsg = "Connecting to the Server. This process could take a few minutes. Please wait...";

        /// <summary>
        /// Shows the status message passed in, then asks the licence server for this computer's
        /// licence: with a RegID the licence is registered here first (moved here for a licence
        /// move). Slot 5 then holds the outcome, which is returned; null means the user closed
        /// the wizard while the status was shown.
        /// </summary>
        public string CallStatusMessages()
        {
            CCCEPageMgr pManager = this.m_pDRARINIXPageMgr;
            pManager.m_pCurrentPage = this;
            if (this.Fire_Tab() == 0)
            {
                return null;
            }
            bool bHasRegID = !string.IsNullOrEmpty(this.m_bstrRegID);
            SLIMSClient pClient = pManager.m_pSLIMSClient;
            int status = bHasRegID ?
                pClient.RegisterLicense(this.m_bstrRegID, pManager.GetCPUId(), pManager.GetProductCode(), pManager.GetProductVersion(), this.m_bIsLicenseMove) :
                pClient.GetLicenseStatus(pManager.GetCPUId(), pManager.GetProductCode());
            // The licence counts as installed only when the local key check agrees with the
            // server.
            if (status == 11 && pManager.m_pLicenseEntryClass.DRARINIXCheckLicense() == 0)
            {
                this.m_pSA[5] = "The license of " + pManager.m_bstrPrdName + " is installed on this computer.";
                if (bHasRegID)
                {
                    string RetrieveBodyMsg = null;
                    pManager.SendEMailToDC_RegistrationSuccess(this.m_bstrRegID, ref RetrieveBodyMsg);
                }
            }
            else if (bHasRegID)
            {
                this.m_pSA[5] = "The license server did not accept the registration ID " + this.m_bstrRegID + " for this computer.";
            }
            else
            {
                this.m_pSA[5] = "The license server has no active license of " + pManager.m_bstrPrdName + " for this computer.";
            }
            return this.m_pSA[5];
        }

        /// <summary>
        /// The outcome is the last page.
        /// </summary>
        public override CCCEParentPage CreateNextPage(CCCEParentPage Prev)
        {
            return null;
        }
    }
}
