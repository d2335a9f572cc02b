using System.CodeDom.Compiler;



namespace RenlaNor
{
    public struct PluginDetails
    {
        public string strProductName;
        public string strProductCode;
        public string strVersionCode;
        public string strVersion;
        public string strPVCode;
        public string strUserId;
        public string strLicId;
        public string strCPUId;
    }

    public struct PluginInfo
    {
        public string m_strProductName;
        public string m_strPrdtCode;
        public string m_strVerCode;
        public string m_strPrdtVersion;
        public string m_PVcode;
    }

    public struct ProductDetails
    {
        public string strCode;
        public string strVersion;
        public string strLicId;
        public string strCPUId;
        public string strmaintdate;
        public string strPaymentFlag;
        public string strUserId;
        public string strDemoLic;
    }

    public struct ProductInfo
    {
        public string m_strProductName;
        public string m_strPrdtCode;
        public string m_strVerCode;
        public string m_strPrdtVersion;
        public string m_strInstallPath;
        public uint m_lBuildNumber;
        public uint m_lPVcode;
    }

    public struct ProxySettings
    {
        public string m_strFlag;
        public string m_strProxyServer;
        public string m_strProxyPort;
        public string m_strProxyUser;
        public string m_strProxyPassword;
        public string m_strProxyDomain;
        public string m_UseWindowsAuthentication;
    }

    public struct RIDDetails
    {
        public string strRID;
        public string strStatus;
    }

    public struct UserProfile
    {
        public string m_strUserName;
        public string m_strEmail;
        public string m_strCompanyName;
        public string m_strCompanyAddress;
        public string m_strPhoneNo;
    }
}

namespace AlriVex
{
    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_AddNewUserCompletedEventHandler(object sender, SLIMS_AddNewUserCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_AddNewUserLicense2CompletedEventHandler(object sender, SLIMS_AddNewUserLicense2CompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_AddNewUserLicenseCompletedEventHandler(object sender, SLIMS_AddNewUserLicenseCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_CancelOrderCompletedEventHandler(object sender, SLIMS_CancelOrderCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_ChangeEndDateCompletedEventHandler(object sender, SLIMS_ChangeEndDateCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_CreateDemoLicenseCompletedEventHandler(object sender, SLIMS_CreateDemoLicenseCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_CreateSessionOrderCompletedEventHandler(object sender, SLIMS_CreateSessionOrderCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_DecreaseLicensesCompletedEventHandler(object sender, SLIMS_DecreaseLicensesCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_DecreaseUsersForSessionCompletedEventHandler(object sender, SLIMS_DecreaseUsersForSessionCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_DeleteEmptySessionOrderCompletedEventHandler(object sender, SLIMS_DeleteEmptySessionOrderCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_DeleteLicenseCompletedEventHandler(object sender, SLIMS_DeleteLicenseCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_DeleteLicensesCompletedEventHandler(object sender, SLIMS_DeleteLicensesCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_DeleteUserCompletedEventHandler(object sender, SLIMS_DeleteUserCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_ExtendExpiredSubscriptionCompletedEventHandler(object sender, SLIMS_ExtendExpiredSubscriptionCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_ExtendSubsPeriodCompletedEventHandler(object sender, SLIMS_ExtendSubsPeriodCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_GetActiveProdsForCPUIDCompletedEventHandler(object sender, SLIMS_GetActiveProdsForCPUIDCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_GetCompanyListCompletedEventHandler(object sender, SLIMS_GetCompanyListCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_GetCurrentActiveLicenseForProductCompletedEventHandler(object sender, SLIMS_GetCurrentActiveLicenseForProductCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_GetCurrentReleasedLicense_FromRIDCompletedEventHandler(object sender, SLIMS_GetCurrentReleasedLicense_FromRIDCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_GetCurrentReleasedLicense_FromRID_PcodeCompletedEventHandler(object sender, SLIMS_GetCurrentReleasedLicense_FromRID_PcodeCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_GetLastErrorCodeCompletedEventHandler(object sender, SLIMS_GetLastErrorCodeCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_GetLastErrorMessageCompletedEventHandler(object sender, SLIMS_GetLastErrorMessageCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_GetLicenseHistoryCompletedEventHandler(object sender, SLIMS_GetLicenseHistoryCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_GetLicenseMoveHistoryCompletedEventHandler(object sender, SLIMS_GetLicenseMoveHistoryCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_GetLicenseStatusCompletedEventHandler(object sender, SLIMS_GetLicenseStatusCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_GetLicenseStatus_FromLicenseIDCompletedEventHandler(object sender, SLIMS_GetLicenseStatus_FromLicenseIDCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_GetLoginDetailsCompletedEventHandler(object sender, SLIMS_GetLoginDetailsCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_GetLoginDetails_FromIDCompletedEventHandler(object sender, SLIMS_GetLoginDetails_FromIDCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_GetMaintTimeCompletedEventHandler(object sender, SLIMS_GetMaintTimeCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_GetOrderDetailsCompletedEventHandler(object sender, SLIMS_GetOrderDetailsCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_GetOrderDetailsFromOrderIDCompletedEventHandler(object sender, SLIMS_GetOrderDetailsFromOrderIDCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_GetOrderDetailsFromRIDCompletedEventHandler(object sender, SLIMS_GetOrderDetailsFromRIDCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_GetOrderDetailsListCompletedEventHandler(object sender, SLIMS_GetOrderDetailsListCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_GetPluginInfoFromCpuidCompletedEventHandler(object sender, SLIMS_GetPluginInfoFromCpuidCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_GetProductCode_FromRIDCompletedEventHandler(object sender, SLIMS_GetProductCode_FromRIDCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_GetProductDetailsCompletedEventHandler(object sender, SLIMS_GetProductDetailsCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_GetProductVersionsCompletedEventHandler(object sender, SLIMS_GetProductVersionsCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_GetProductsCompletedEventHandler(object sender, SLIMS_GetProductsCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_GetRIDCompletedEventHandler(object sender, SLIMS_GetRIDCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_GetRegID2CompletedEventHandler(object sender, SLIMS_GetRegID2CompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_GetRegIDCompletedEventHandler(object sender, SLIMS_GetRegIDCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_GetRegProdListForCPUIDCompletedEventHandler(object sender, SLIMS_GetRegProdListForCPUIDCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_GetStartEndDateTimeCompletedEventHandler(object sender, SLIMS_GetStartEndDateTimeCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_GetUnreleasedCPUIDCompletedEventHandler(object sender, SLIMS_GetUnreleasedCPUIDCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_GetUserIDCompletedEventHandler(object sender, SLIMS_GetUserIDCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_GetUserLicenseDetails1CompletedEventHandler(object sender, SLIMS_GetUserLicenseDetails1CompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_GetUserLicenseDetails2CompletedEventHandler(object sender, SLIMS_GetUserLicenseDetails2CompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_GetUserLicenseDetailsCompletedEventHandler(object sender, SLIMS_GetUserLicenseDetailsCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_GetUsersListCompletedEventHandler(object sender, SLIMS_GetUsersListCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_IncreaseLicensesCompletedEventHandler(object sender, SLIMS_IncreaseLicensesCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_IncreaseUsersForSessionCompletedEventHandler(object sender, SLIMS_IncreaseUsersForSessionCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_InsertLicHistoryCompletedEventHandler(object sender, SLIMS_InsertLicHistoryCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_IsFreshOrderCompletedEventHandler(object sender, SLIMS_IsFreshOrderCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_IsRecordAvailableCompletedEventHandler(object sender, SLIMS_IsRecordAvailableCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_IsRenewedOrderCompletedEventHandler(object sender, SLIMS_IsRenewedOrderCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_LicenseDetailsForCPUIDCompletedEventHandler(object sender, SLIMS_LicenseDetailsForCPUIDCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_LicenseDetailsForProdCompletedEventHandler(object sender, SLIMS_LicenseDetailsForProdCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_LicenseDetailsForUserIDCompletedEventHandler(object sender, SLIMS_LicenseDetailsForUserIDCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_ModifySubsEndDateCompletedEventHandler(object sender, SLIMS_ModifySubsEndDateCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_ModifySubsPeriodCompletedEventHandler(object sender, SLIMS_ModifySubsPeriodCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_MoveLicenseCompletedEventHandler(object sender, SLIMS_MoveLicenseCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_MoveLicenseForRIDCompletedEventHandler(object sender, SLIMS_MoveLicenseForRIDCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_MoveLicenseForRID_PcodeCompletedEventHandler(object sender, SLIMS_MoveLicenseForRID_PcodeCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_MoveLicense_OptionsCompletedEventHandler(object sender, SLIMS_MoveLicense_OptionsCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_PlaceOrderCompletedEventHandler(object sender, SLIMS_PlaceOrderCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_RegisterUserCompletedEventHandler(object sender, SLIMS_RegisterUserCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_ReleaseLicenseCompletedEventHandler(object sender, SLIMS_ReleaseLicenseCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_SQLStorProc_CascadeDeleteCompletedEventHandler(object sender, SLIMS_SQLStorProc_CascadeDeleteCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_SendMailCompletedEventHandler(object sender, SLIMS_SendMailCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_SetMaxMovesCompletedEventHandler(object sender, SLIMS_SetMaxMovesCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_SetOrderTypeCompletedEventHandler(object sender, SLIMS_SetOrderTypeCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_SetPaymentReceivedCompletedEventHandler(object sender, SLIMS_SetPaymentReceivedCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_SetUsersCountForSessionCompletedEventHandler(object sender, SLIMS_SetUsersCountForSessionCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_UpdateFloatingLicCompletedEventHandler(object sender, SLIMS_UpdateFloatingLicCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_UpdateLicTimeCompletedEventHandler(object sender, SLIMS_UpdateLicTimeCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_UpdateLoginDetails2CompletedEventHandler(object sender, SLIMS_UpdateLoginDetails2CompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_UpdateLoginDetailsCompletedEventHandler(object sender, SLIMS_UpdateLoginDetailsCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_UpdateMaintenanceCompletedEventHandler(object sender, SLIMS_UpdateMaintenanceCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_UpdatePaymentDetailsCompletedEventHandler(object sender, SLIMS_UpdatePaymentDetailsCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_UpdateUserLicenseCompletedEventHandler(object sender, SLIMS_UpdateUserLicenseCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_UpgradeVersionForLicIDCompletedEventHandler(object sender, SLIMS_UpgradeVersionForLicIDCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_ValidateRIDCompletedEventHandler(object sender, SLIMS_ValidateRIDCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_ValidateRIDForProductCompletedEventHandler(object sender, SLIMS_ValidateRIDForProductCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_ValidateSystemDateCompletedEventHandler(object sender, SLIMS_ValidateSystemDateCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void UpdateSubscriptionDateCompletedEventHandler(object sender, UpdateSubscriptionDateCompletedEventArgs e);
}

namespace DalvaFen
{
    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_GetLicenseKeyString1CompletedEventHandler(object sender, SLIMS_GetLicenseKeyString1CompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_GetLicenseKeyStringCompletedEventHandler(object sender, SLIMS_GetLicenseKeyStringCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_GetLicenseKeys1CompletedEventHandler(object sender, SLIMS_GetLicenseKeys1CompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SLIMS_GetLicenseKeysCompletedEventHandler(object sender, SLIMS_GetLicenseKeysCompletedEventArgs e);
}
