namespace AlriVex {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WKG_DBAccessSoap", Namespace="http://www.webkeygen.example/WebKeygen")]
    public partial class WKG_DBAccess : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback SLIMS_UpdatePaymentDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_GetLastErrorCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_GetLastErrorMessageOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_SQLStorProc_CascadeDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_GetLoginDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_GetLoginDetails_FromIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_UpdateLoginDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_UpdateLoginDetails2OperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_GetUserLicenseDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_GetUserLicenseDetails1OperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_GetUserLicenseDetails2OperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_GetCompanyListOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_GetProductsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_GetProductDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_GetProductVersionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_GetLicenseHistoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_GetLicenseMoveHistoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_GetOrderDetailsListOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_GetCurrentActiveLicenseForProductOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_InsertLicHistoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_GetUsersListOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_MoveLicenseOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_MoveLicense_OptionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_SetMaxMovesOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_UpdateMaintenanceOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_UpgradeVersionForLicIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_UpdateLicTimeOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_UpdateFloatingLicOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_AddNewUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_DeleteUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_DeleteLicenseOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_AddNewUserLicenseOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_AddNewUserLicense2OperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_UpdateUserLicenseOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_GetRIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_GetRegIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_PlaceOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_GetRegID2OperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_SetOrderTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_RegisterUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_CreateDemoLicenseOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_IsRecordAvailableOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_SetPaymentReceivedOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_ModifySubsEndDateOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_CancelOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_GetLicenseStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_GetLicenseStatus_FromLicenseIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_GetCurrentReleasedLicense_FromRIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_GetCurrentReleasedLicense_FromRID_PcodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_ReleaseLicenseOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_ValidateRIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_ValidateRIDForProductOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_IsFreshOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_IsRenewedOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_LicenseDetailsForProdOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_LicenseDetailsForUserIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_LicenseDetailsForCPUIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_MoveLicenseForRIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_MoveLicenseForRID_PcodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_ExtendExpiredSubscriptionOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_SendMailOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_GetUserIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_GetOrderDetailsFromOrderIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_GetOrderDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateSubscriptionDateOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_DeleteEmptySessionOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_ExtendSubsPeriodOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_GetStartEndDateTimeOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_GetMaintTimeOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_DecreaseLicensesOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_IncreaseLicensesOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_ModifySubsPeriodOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_DeleteLicensesOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_GetUnreleasedCPUIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_GetProductCode_FromRIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_GetRegProdListForCPUIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_GetActiveProdsForCPUIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_ValidateSystemDateOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_GetPluginInfoFromCpuidOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_CreateSessionOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_IncreaseUsersForSessionOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_DecreaseUsersForSessionOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_SetUsersCountForSessionOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_ChangeEndDateOperationCompleted;
        
        private System.Threading.SendOrPostCallback SLIMS_GetOrderDetailsFromRIDOperationCompleted;
        
        public event SLIMS_UpdatePaymentDetailsCompletedEventHandler SLIMS_UpdatePaymentDetailsCompleted;
        
        public event SLIMS_GetLastErrorCodeCompletedEventHandler SLIMS_GetLastErrorCodeCompleted;
        
        public event SLIMS_GetLastErrorMessageCompletedEventHandler SLIMS_GetLastErrorMessageCompleted;
        
        public event SLIMS_SQLStorProc_CascadeDeleteCompletedEventHandler SLIMS_SQLStorProc_CascadeDeleteCompleted;
        
        public event SLIMS_GetLoginDetailsCompletedEventHandler SLIMS_GetLoginDetailsCompleted;
        
        public event SLIMS_GetLoginDetails_FromIDCompletedEventHandler SLIMS_GetLoginDetails_FromIDCompleted;
        
        public event SLIMS_UpdateLoginDetailsCompletedEventHandler SLIMS_UpdateLoginDetailsCompleted;
        
        public event SLIMS_UpdateLoginDetails2CompletedEventHandler SLIMS_UpdateLoginDetails2Completed;
        
        public event SLIMS_GetUserLicenseDetailsCompletedEventHandler SLIMS_GetUserLicenseDetailsCompleted;
        
        public event SLIMS_GetUserLicenseDetails1CompletedEventHandler SLIMS_GetUserLicenseDetails1Completed;
        
        public event SLIMS_GetUserLicenseDetails2CompletedEventHandler SLIMS_GetUserLicenseDetails2Completed;
        
        public event SLIMS_GetCompanyListCompletedEventHandler SLIMS_GetCompanyListCompleted;
        
        public event SLIMS_GetProductsCompletedEventHandler SLIMS_GetProductsCompleted;
        
        public event SLIMS_GetProductDetailsCompletedEventHandler SLIMS_GetProductDetailsCompleted;
        
        public event SLIMS_GetProductVersionsCompletedEventHandler SLIMS_GetProductVersionsCompleted;

        protected void raise_SLIMS_UpdatePaymentDetailsCompleted(object value0, SLIMS_UpdatePaymentDetailsCompletedEventArgs value1) {
            SLIMS_UpdatePaymentDetailsCompletedEventHandler handler = SLIMS_UpdatePaymentDetailsCompleted;
            if ((handler != null)) {
                handler(value0, value1);
            }
        }

        protected void raise_SLIMS_GetLastErrorCodeCompleted(object value0, SLIMS_GetLastErrorCodeCompletedEventArgs value1) {
            SLIMS_GetLastErrorCodeCompletedEventHandler handler = SLIMS_GetLastErrorCodeCompleted;
            if ((handler != null)) {
                handler(value0, value1);
            }
        }

        protected void raise_SLIMS_GetLastErrorMessageCompleted(object value0, SLIMS_GetLastErrorMessageCompletedEventArgs value1) {
            SLIMS_GetLastErrorMessageCompletedEventHandler handler = SLIMS_GetLastErrorMessageCompleted;
            if ((handler != null)) {
                handler(value0, value1);
            }
        }

        protected void raise_SLIMS_SQLStorProc_CascadeDeleteCompleted(object value0, SLIMS_SQLStorProc_CascadeDeleteCompletedEventArgs value1) {
            SLIMS_SQLStorProc_CascadeDeleteCompletedEventHandler handler = SLIMS_SQLStorProc_CascadeDeleteCompleted;
            if ((handler != null)) {
                handler(value0, value1);
            }
        }

        protected void raise_SLIMS_GetLoginDetailsCompleted(object value0, SLIMS_GetLoginDetailsCompletedEventArgs value1) {
            SLIMS_GetLoginDetailsCompletedEventHandler handler = SLIMS_GetLoginDetailsCompleted;
            if ((handler != null)) {
                handler(value0, value1);
            }
        }

        protected void raise_SLIMS_GetLoginDetails_FromIDCompleted(object value0, SLIMS_GetLoginDetails_FromIDCompletedEventArgs value1) {
            SLIMS_GetLoginDetails_FromIDCompletedEventHandler handler = SLIMS_GetLoginDetails_FromIDCompleted;
            if ((handler != null)) {
                handler(value0, value1);
            }
        }

        protected void raise_SLIMS_UpdateLoginDetailsCompleted(object value0, SLIMS_UpdateLoginDetailsCompletedEventArgs value1) {
            SLIMS_UpdateLoginDetailsCompletedEventHandler handler = SLIMS_UpdateLoginDetailsCompleted;
            if ((handler != null)) {
                handler(value0, value1);
            }
        }

        protected void raise_SLIMS_UpdateLoginDetails2Completed(object value0, SLIMS_UpdateLoginDetails2CompletedEventArgs value1) {
            SLIMS_UpdateLoginDetails2CompletedEventHandler handler = SLIMS_UpdateLoginDetails2Completed;
            if ((handler != null)) {
                handler(value0, value1);
            }
        }

        protected void raise_SLIMS_GetUserLicenseDetailsCompleted(object value0, SLIMS_GetUserLicenseDetailsCompletedEventArgs value1) {
            SLIMS_GetUserLicenseDetailsCompletedEventHandler handler = SLIMS_GetUserLicenseDetailsCompleted;
            if ((handler != null)) {
                handler(value0, value1);
            }
        }

        protected void raise_SLIMS_GetUserLicenseDetails1Completed(object value0, SLIMS_GetUserLicenseDetails1CompletedEventArgs value1) {
            SLIMS_GetUserLicenseDetails1CompletedEventHandler handler = SLIMS_GetUserLicenseDetails1Completed;
            if ((handler != null)) {
                handler(value0, value1);
            }
        }

        protected void raise_SLIMS_GetUserLicenseDetails2Completed(object value0, SLIMS_GetUserLicenseDetails2CompletedEventArgs value1) {
            SLIMS_GetUserLicenseDetails2CompletedEventHandler handler = SLIMS_GetUserLicenseDetails2Completed;
            if ((handler != null)) {
                handler(value0, value1);
            }
        }

        protected void raise_SLIMS_GetCompanyListCompleted(object value0, SLIMS_GetCompanyListCompletedEventArgs value1) {
            SLIMS_GetCompanyListCompletedEventHandler handler = SLIMS_GetCompanyListCompleted;
            if ((handler != null)) {
                handler(value0, value1);
            }
        }

        protected void raise_SLIMS_GetProductsCompleted(object value0, SLIMS_GetProductsCompletedEventArgs value1) {
            SLIMS_GetProductsCompletedEventHandler handler = SLIMS_GetProductsCompleted;
            if ((handler != null)) {
                handler(value0, value1);
            }
        }

        protected void raise_SLIMS_GetProductDetailsCompleted(object value0, SLIMS_GetProductDetailsCompletedEventArgs value1) {
            SLIMS_GetProductDetailsCompletedEventHandler handler = SLIMS_GetProductDetailsCompleted;
            if ((handler != null)) {
                handler(value0, value1);
            }
        }
    }
}
