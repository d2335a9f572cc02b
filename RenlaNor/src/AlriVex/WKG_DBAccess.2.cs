using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace AlriVex
{
    public partial class WKG_DBAccess : SoapHttpClientProtocol
    {
        /// <remarks />
        public event SLIMS_GetLicenseHistoryCompletedEventHandler SLIMS_GetLicenseHistoryCompleted;

        /// <remarks />
        public event SLIMS_GetLicenseMoveHistoryCompletedEventHandler SLIMS_GetLicenseMoveHistoryCompleted;

        /// <remarks />
        public event SLIMS_GetOrderDetailsListCompletedEventHandler SLIMS_GetOrderDetailsListCompleted;

        /// <remarks />
        public event SLIMS_GetCurrentActiveLicenseForProductCompletedEventHandler SLIMS_GetCurrentActiveLicenseForProductCompleted;

        /// <remarks />
        public event SLIMS_InsertLicHistoryCompletedEventHandler SLIMS_InsertLicHistoryCompleted;

        /// <remarks />
        public event SLIMS_GetUsersListCompletedEventHandler SLIMS_GetUsersListCompleted;

        /// <remarks />
        public event SLIMS_MoveLicenseCompletedEventHandler SLIMS_MoveLicenseCompleted;

        /// <remarks />
        public event SLIMS_MoveLicense_OptionsCompletedEventHandler SLIMS_MoveLicense_OptionsCompleted;

        /// <remarks />
        public event SLIMS_SetMaxMovesCompletedEventHandler SLIMS_SetMaxMovesCompleted;

        /// <remarks />
        public event SLIMS_UpdateMaintenanceCompletedEventHandler SLIMS_UpdateMaintenanceCompleted;

        /// <remarks />
        public event SLIMS_UpgradeVersionForLicIDCompletedEventHandler SLIMS_UpgradeVersionForLicIDCompleted;

        /// <remarks />
        public event SLIMS_UpdateLicTimeCompletedEventHandler SLIMS_UpdateLicTimeCompleted;

        /// <remarks />
        public event SLIMS_UpdateFloatingLicCompletedEventHandler SLIMS_UpdateFloatingLicCompleted;

        /// <remarks />
        public event SLIMS_AddNewUserCompletedEventHandler SLIMS_AddNewUserCompleted;

        /// <remarks />
        public event SLIMS_DeleteUserCompletedEventHandler SLIMS_DeleteUserCompleted;

        /// <remarks />
        public event SLIMS_DeleteLicenseCompletedEventHandler SLIMS_DeleteLicenseCompleted;

        /// <remarks />
        public event SLIMS_AddNewUserLicenseCompletedEventHandler SLIMS_AddNewUserLicenseCompleted;

        /// <remarks />
        public event SLIMS_AddNewUserLicense2CompletedEventHandler SLIMS_AddNewUserLicense2Completed;

        /// <remarks />
        public event SLIMS_UpdateUserLicenseCompletedEventHandler SLIMS_UpdateUserLicenseCompleted;

        /// <remarks />
        public event SLIMS_GetRIDCompletedEventHandler SLIMS_GetRIDCompleted;

        /// <remarks />
        public event SLIMS_GetRegIDCompletedEventHandler SLIMS_GetRegIDCompleted;

        /// <remarks />
        public event SLIMS_PlaceOrderCompletedEventHandler SLIMS_PlaceOrderCompleted;

        /// <remarks />
        public event SLIMS_GetRegID2CompletedEventHandler SLIMS_GetRegID2Completed;

        /// <remarks />
        public event SLIMS_SetOrderTypeCompletedEventHandler SLIMS_SetOrderTypeCompleted;

        /// <remarks />
        public event SLIMS_RegisterUserCompletedEventHandler SLIMS_RegisterUserCompleted;

        /// <remarks />
        public event SLIMS_CreateDemoLicenseCompletedEventHandler SLIMS_CreateDemoLicenseCompleted;

        /// <remarks />
        public event SLIMS_IsRecordAvailableCompletedEventHandler SLIMS_IsRecordAvailableCompleted;

        /// <remarks />
        public event SLIMS_SetPaymentReceivedCompletedEventHandler SLIMS_SetPaymentReceivedCompleted;

        /// <remarks />
        public event SLIMS_ModifySubsEndDateCompletedEventHandler SLIMS_ModifySubsEndDateCompleted;
    }
}
