/*
 * Declares the completion events of a SOAP client class that inherits its HTTP transport and
 * message handling from SoapHttpClientProtocol. The class is partial, so its other members live in
 * separate declarations of the same class, and these twenty-eight public events are what this part
 * adds. Each event has its own delegate type, so a handler must match the signature of that
 * operation's delegate.
 */
namespace AlriVex {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class WKG_DBAccess : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// These are field-like events: each stays null until a handler is attached, and the add
        /// and remove accessors that C# generates update the backing delegate so that subscribers
        /// need no locking of their own.
        /// </summary>
        public event SLIMS_CancelOrderCompletedEventHandler SLIMS_CancelOrderCompleted;
        public event SLIMS_GetLicenseStatusCompletedEventHandler SLIMS_GetLicenseStatusCompleted;
        public event SLIMS_GetLicenseStatus_FromLicenseIDCompletedEventHandler SLIMS_GetLicenseStatus_FromLicenseIDCompleted;
        public event SLIMS_GetCurrentReleasedLicense_FromRIDCompletedEventHandler SLIMS_GetCurrentReleasedLicense_FromRIDCompleted;
        public event SLIMS_GetCurrentReleasedLicense_FromRID_PcodeCompletedEventHandler SLIMS_GetCurrentReleasedLicense_FromRID_PcodeCompleted;
        public event SLIMS_ReleaseLicenseCompletedEventHandler SLIMS_ReleaseLicenseCompleted;
        public event SLIMS_ValidateRIDCompletedEventHandler SLIMS_ValidateRIDCompleted;
        public event SLIMS_ValidateRIDForProductCompletedEventHandler SLIMS_ValidateRIDForProductCompleted;
        public event SLIMS_IsFreshOrderCompletedEventHandler SLIMS_IsFreshOrderCompleted;
        public event SLIMS_IsRenewedOrderCompletedEventHandler SLIMS_IsRenewedOrderCompleted;
        public event SLIMS_LicenseDetailsForProdCompletedEventHandler SLIMS_LicenseDetailsForProdCompleted;
        public event SLIMS_LicenseDetailsForUserIDCompletedEventHandler SLIMS_LicenseDetailsForUserIDCompleted;
        public event SLIMS_LicenseDetailsForCPUIDCompletedEventHandler SLIMS_LicenseDetailsForCPUIDCompleted;
        public event SLIMS_MoveLicenseForRIDCompletedEventHandler SLIMS_MoveLicenseForRIDCompleted;
        public event SLIMS_MoveLicenseForRID_PcodeCompletedEventHandler SLIMS_MoveLicenseForRID_PcodeCompleted;
        public event SLIMS_ExtendExpiredSubscriptionCompletedEventHandler SLIMS_ExtendExpiredSubscriptionCompleted;
        public event SLIMS_SendMailCompletedEventHandler SLIMS_SendMailCompleted;
        public event SLIMS_GetUserIDCompletedEventHandler SLIMS_GetUserIDCompleted;
        public event SLIMS_GetOrderDetailsFromOrderIDCompletedEventHandler SLIMS_GetOrderDetailsFromOrderIDCompleted;
        public event SLIMS_GetOrderDetailsCompletedEventHandler SLIMS_GetOrderDetailsCompleted;
        /// <summary>
        /// This is the only event here whose name and delegate type lack the SLIMS_ prefix, so any
        /// lookup or subscription keyed on that prefix would skip it.
        /// </summary>
        public event UpdateSubscriptionDateCompletedEventHandler UpdateSubscriptionDateCompleted;
        public event SLIMS_DeleteEmptySessionOrderCompletedEventHandler SLIMS_DeleteEmptySessionOrderCompleted;
        public event SLIMS_ExtendSubsPeriodCompletedEventHandler SLIMS_ExtendSubsPeriodCompleted;
        public event SLIMS_GetStartEndDateTimeCompletedEventHandler SLIMS_GetStartEndDateTimeCompleted;
        public event SLIMS_GetMaintTimeCompletedEventHandler SLIMS_GetMaintTimeCompleted;
        public event SLIMS_DecreaseLicensesCompletedEventHandler SLIMS_DecreaseLicensesCompleted;
        public event SLIMS_IncreaseLicensesCompletedEventHandler SLIMS_IncreaseLicensesCompleted;
        /// <summary>
        /// Several handlers can be attached to one event with +=. When it is raised they run in the
        /// order they subscribed, and a handler that throws stops the ones after it.
        /// </summary>
        public event SLIMS_ModifySubsPeriodCompletedEventHandler SLIMS_ModifySubsPeriodCompleted;
    }
}
