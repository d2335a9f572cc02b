namespace DRARINIX.DocumentManager
{
    /// <summary>
    /// The licence wizard pages of the licence component (RenlaNor). A page sends its number, as
    /// text, in slot 0 of its string array; the values are the component's page numbers. The
    /// pages from SubscriptionActiveLicenseIssue on are pages the component does not send.
    /// </summary>
    public enum LICENSEWIZARDTABNAME
    {
        ActiveDemoLicense = 0,
        ActiveInterimLicense = 1,
        ActiveSubscriptionLicense = 2,
        ActiveLicense = 3,
        SubscriptionActive = 4,
        ConnectionFailure = 5,
        DemoLicenseExpired = 6,
        InterimLicenseExpired = 7,
        SubscriptionLicenseExpired = 8,
        ProductRegistration = 9,
        NotifyError = 11,
        LicenseNotification = 13,
        LicenseRenew = 15,
        ReleaseRequestInfo = 17,
        ReleaseConfirmation = 18,
        InterimProductRegistration = 24,
        ConfirmLicenseInstallation = 25,
        RequestForQuote = 26,
        EmailInformation = 27,
        TempEMailInformation = 28,
        LicenseMoveCase1 = 29,
        LicenseMoveCase1_ForgotRegID = 30,
        RequestCompletedForPricingQuote = 31,
        ConfirmInformRequest = 32,
        RequestCompletedForAdditionalInfo = 33,
        RequestCompletedForPaymentDetails = 34,
        ConfirmRequestForLicenseMove = 35,
        RequestCompletedForTroubleShoot = 36,
        TamperKeySupportRequest = 37,
        SubscriptionActiveLicenseIssue = 38,
        SubscriptionNotFound,
        NewOrExistingUser,
        QuoteAndContact,
        InvalidRegID,
        PostDatedRegID,
        ExistingCustomer,
        LicenseMove,
        ProductInfoRequest,
        LicenseMoveCase2,
        LicenseMoveCase3,
        SubscriptionReleased,
        ExistingCustomerOtherIssues,
        InvalidRegIDTroubleShooting1,
        InvalidRegIDTroubleShooting2,
        InterimLicenseExpiredMail,
        NewUser,
        LicenseMoveCase1_InvalidRegID,
        SubscriptionRenewalRequest,
        SubRenewalRequestCompleted,
        TimeTamperedPage,
        TamperKeyFixed
    }
}
