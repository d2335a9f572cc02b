namespace CydaLin.WKG_DBAccess {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Data;
    using AlriVex;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WKG_DBAccessSoap", Namespace="http://www.licensing.example/WebKeygen")]
    public class WKG_DBAccess : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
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
        
        private System.Threading.SendOrPostCallback SLIMS_UpdatePaymentDetailsOperationCompleted;
        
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
        
        private bool useDefaultCredentialsSetExplicitly;

        public WKG_DBAccess() {
            this.Url = global::CydaLin.Properties.Settings.Default.CydaLin_WKG_DBAccess_WKG_DBAccess;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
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
        
        public event SLIMS_GetLicenseHistoryCompletedEventHandler SLIMS_GetLicenseHistoryCompleted;
        
        public event SLIMS_GetLicenseMoveHistoryCompletedEventHandler SLIMS_GetLicenseMoveHistoryCompleted;
        
        public event SLIMS_GetOrderDetailsListCompletedEventHandler SLIMS_GetOrderDetailsListCompleted;
        
        public event SLIMS_GetCurrentActiveLicenseForProductCompletedEventHandler SLIMS_GetCurrentActiveLicenseForProductCompleted;
        
        public event SLIMS_InsertLicHistoryCompletedEventHandler SLIMS_InsertLicHistoryCompleted;
        
        public event SLIMS_GetUsersListCompletedEventHandler SLIMS_GetUsersListCompleted;
        
        public event SLIMS_MoveLicenseCompletedEventHandler SLIMS_MoveLicenseCompleted;
        
        public event SLIMS_MoveLicense_OptionsCompletedEventHandler SLIMS_MoveLicense_OptionsCompleted;
        
        public event SLIMS_SetMaxMovesCompletedEventHandler SLIMS_SetMaxMovesCompleted;
        
        public event SLIMS_UpdateMaintenanceCompletedEventHandler SLIMS_UpdateMaintenanceCompleted;
        
        public event SLIMS_UpgradeVersionForLicIDCompletedEventHandler SLIMS_UpgradeVersionForLicIDCompleted;
        
        public event SLIMS_UpdateLicTimeCompletedEventHandler SLIMS_UpdateLicTimeCompleted;
        
        public event SLIMS_UpdateFloatingLicCompletedEventHandler SLIMS_UpdateFloatingLicCompleted;
        
        public event SLIMS_AddNewUserCompletedEventHandler SLIMS_AddNewUserCompleted;
        
        public event SLIMS_DeleteUserCompletedEventHandler SLIMS_DeleteUserCompleted;
        
        public event SLIMS_DeleteLicenseCompletedEventHandler SLIMS_DeleteLicenseCompleted;
        
        public event SLIMS_AddNewUserLicenseCompletedEventHandler SLIMS_AddNewUserLicenseCompleted;
        
        public event SLIMS_AddNewUserLicense2CompletedEventHandler SLIMS_AddNewUserLicense2Completed;
        
        public event SLIMS_UpdateUserLicenseCompletedEventHandler SLIMS_UpdateUserLicenseCompleted;
        
        public event SLIMS_GetRIDCompletedEventHandler SLIMS_GetRIDCompleted;
        
        public event SLIMS_GetRegIDCompletedEventHandler SLIMS_GetRegIDCompleted;
        
        public event SLIMS_PlaceOrderCompletedEventHandler SLIMS_PlaceOrderCompleted;
        
        public event SLIMS_GetRegID2CompletedEventHandler SLIMS_GetRegID2Completed;
        
        public event SLIMS_SetOrderTypeCompletedEventHandler SLIMS_SetOrderTypeCompleted;
        
        public event SLIMS_RegisterUserCompletedEventHandler SLIMS_RegisterUserCompleted;
        
        public event SLIMS_CreateDemoLicenseCompletedEventHandler SLIMS_CreateDemoLicenseCompleted;
        
        public event SLIMS_IsRecordAvailableCompletedEventHandler SLIMS_IsRecordAvailableCompleted;
        
        public event SLIMS_SetPaymentReceivedCompletedEventHandler SLIMS_SetPaymentReceivedCompleted;
        
        public event SLIMS_ModifySubsEndDateCompletedEventHandler SLIMS_ModifySubsEndDateCompleted;
        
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
        
        public event SLIMS_UpdatePaymentDetailsCompletedEventHandler SLIMS_UpdatePaymentDetailsCompleted;
        
        public event UpdateSubscriptionDateCompletedEventHandler UpdateSubscriptionDateCompleted;
        
        public event SLIMS_DeleteEmptySessionOrderCompletedEventHandler SLIMS_DeleteEmptySessionOrderCompleted;
        
        public event SLIMS_ExtendSubsPeriodCompletedEventHandler SLIMS_ExtendSubsPeriodCompleted;
        
        public event SLIMS_GetStartEndDateTimeCompletedEventHandler SLIMS_GetStartEndDateTimeCompleted;
        
        public event SLIMS_GetMaintTimeCompletedEventHandler SLIMS_GetMaintTimeCompleted;
        
        public event SLIMS_DecreaseLicensesCompletedEventHandler SLIMS_DecreaseLicensesCompleted;
        
        public event SLIMS_IncreaseLicensesCompletedEventHandler SLIMS_IncreaseLicensesCompleted;
        
        public event SLIMS_ModifySubsPeriodCompletedEventHandler SLIMS_ModifySubsPeriodCompleted;
        
        public event SLIMS_DeleteLicensesCompletedEventHandler SLIMS_DeleteLicensesCompleted;
        
        public event SLIMS_GetUnreleasedCPUIDCompletedEventHandler SLIMS_GetUnreleasedCPUIDCompleted;
        
        public event SLIMS_GetProductCode_FromRIDCompletedEventHandler SLIMS_GetProductCode_FromRIDCompleted;
        
        public event SLIMS_GetRegProdListForCPUIDCompletedEventHandler SLIMS_GetRegProdListForCPUIDCompleted;
        
        public event SLIMS_GetActiveProdsForCPUIDCompletedEventHandler SLIMS_GetActiveProdsForCPUIDCompleted;
        
        public event SLIMS_ValidateSystemDateCompletedEventHandler SLIMS_ValidateSystemDateCompleted;
        
        public event SLIMS_GetPluginInfoFromCpuidCompletedEventHandler SLIMS_GetPluginInfoFromCpuidCompleted;
        
        public event SLIMS_CreateSessionOrderCompletedEventHandler SLIMS_CreateSessionOrderCompleted;
        
        public event SLIMS_IncreaseUsersForSessionCompletedEventHandler SLIMS_IncreaseUsersForSessionCompleted;
        
        public event SLIMS_DecreaseUsersForSessionCompletedEventHandler SLIMS_DecreaseUsersForSessionCompleted;
        
        public event SLIMS_SetUsersCountForSessionCompletedEventHandler SLIMS_SetUsersCountForSessionCompleted;
        
        public event SLIMS_ChangeEndDateCompletedEventHandler SLIMS_ChangeEndDateCompleted;
        
        public event SLIMS_GetOrderDetailsFromRIDCompletedEventHandler SLIMS_GetOrderDetailsFromRIDCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_GetLastErrorCode", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SLIMS_GetLastErrorCode() {
            object[] results = this.Invoke("SLIMS_GetLastErrorCode", new object[0]);
            return ((string)(results[0]));
        }
        
        public void SLIMS_GetLastErrorCodeAsync() {
            this.SLIMS_GetLastErrorCodeAsync(null);
        }
        
        public void SLIMS_GetLastErrorCodeAsync(object userState) {
            if ((this.SLIMS_GetLastErrorCodeOperationCompleted == null)) {
                this.SLIMS_GetLastErrorCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_GetLastErrorCodeOperationCompleted);
            }
            this.InvokeAsync("SLIMS_GetLastErrorCode", new object[0], this.SLIMS_GetLastErrorCodeOperationCompleted, userState);
        }
        
        private void OnSLIMS_GetLastErrorCodeOperationCompleted(object arg) {
            if ((this.SLIMS_GetLastErrorCodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_GetLastErrorCodeCompleted(this, new SLIMS_GetLastErrorCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_GetLastErrorMessage", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SLIMS_GetLastErrorMessage() {
            object[] results = this.Invoke("SLIMS_GetLastErrorMessage", new object[0]);
            return ((string)(results[0]));
        }
        
        public void SLIMS_GetLastErrorMessageAsync() {
            this.SLIMS_GetLastErrorMessageAsync(null);
        }
        
        public void SLIMS_GetLastErrorMessageAsync(object userState) {
            if ((this.SLIMS_GetLastErrorMessageOperationCompleted == null)) {
                this.SLIMS_GetLastErrorMessageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_GetLastErrorMessageOperationCompleted);
            }
            this.InvokeAsync("SLIMS_GetLastErrorMessage", new object[0], this.SLIMS_GetLastErrorMessageOperationCompleted, userState);
        }
        
        private void OnSLIMS_GetLastErrorMessageOperationCompleted(object arg) {
            if ((this.SLIMS_GetLastErrorMessageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_GetLastErrorMessageCompleted(this, new SLIMS_GetLastErrorMessageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_SQLStorProc_CascadeDelete", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_SQLStorProc_CascadeDelete(string Str_TableName, string Str_Constraint) {
            object[] results = this.Invoke("SLIMS_SQLStorProc_CascadeDelete", new object[] {
                        Str_TableName,
                        Str_Constraint});
            return ((bool)(results[0]));
        }
        
        public void SLIMS_SQLStorProc_CascadeDeleteAsync(string Str_TableName, string Str_Constraint) {
            this.SLIMS_SQLStorProc_CascadeDeleteAsync(Str_TableName, Str_Constraint, null);
        }
        
        public void SLIMS_SQLStorProc_CascadeDeleteAsync(string Str_TableName, string Str_Constraint, object userState) {
            if ((this.SLIMS_SQLStorProc_CascadeDeleteOperationCompleted == null)) {
                this.SLIMS_SQLStorProc_CascadeDeleteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_SQLStorProc_CascadeDeleteOperationCompleted);
            }
            this.InvokeAsync("SLIMS_SQLStorProc_CascadeDelete", new object[] {
                        Str_TableName,
                        Str_Constraint}, this.SLIMS_SQLStorProc_CascadeDeleteOperationCompleted, userState);
        }
        
        private void OnSLIMS_SQLStorProc_CascadeDeleteOperationCompleted(object arg) {
            if ((this.SLIMS_SQLStorProc_CascadeDeleteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_SQLStorProc_CascadeDeleteCompleted(this, new SLIMS_SQLStorProc_CascadeDeleteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_GetLoginDetails", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SLIMS_GetLoginDetails(string Str_Login) {
            object[] results = this.Invoke("SLIMS_GetLoginDetails", new object[] {
                        Str_Login});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void SLIMS_GetLoginDetailsAsync(string Str_Login) {
            this.SLIMS_GetLoginDetailsAsync(Str_Login, null);
        }
        
        public void SLIMS_GetLoginDetailsAsync(string Str_Login, object userState) {
            if ((this.SLIMS_GetLoginDetailsOperationCompleted == null)) {
                this.SLIMS_GetLoginDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_GetLoginDetailsOperationCompleted);
            }
            this.InvokeAsync("SLIMS_GetLoginDetails", new object[] {
                        Str_Login}, this.SLIMS_GetLoginDetailsOperationCompleted, userState);
        }
        
        private void OnSLIMS_GetLoginDetailsOperationCompleted(object arg) {
            if ((this.SLIMS_GetLoginDetailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_GetLoginDetailsCompleted(this, new SLIMS_GetLoginDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_GetLoginDetails_FromID", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SLIMS_GetLoginDetails_FromID(string Str_UserID) {
            object[] results = this.Invoke("SLIMS_GetLoginDetails_FromID", new object[] {
                        Str_UserID});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void SLIMS_GetLoginDetails_FromIDAsync(string Str_UserID) {
            this.SLIMS_GetLoginDetails_FromIDAsync(Str_UserID, null);
        }
        
        public void SLIMS_GetLoginDetails_FromIDAsync(string Str_UserID, object userState) {
            if ((this.SLIMS_GetLoginDetails_FromIDOperationCompleted == null)) {
                this.SLIMS_GetLoginDetails_FromIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_GetLoginDetails_FromIDOperationCompleted);
            }
            this.InvokeAsync("SLIMS_GetLoginDetails_FromID", new object[] {
                        Str_UserID}, this.SLIMS_GetLoginDetails_FromIDOperationCompleted, userState);
        }
        
        private void OnSLIMS_GetLoginDetails_FromIDOperationCompleted(object arg) {
            if ((this.SLIMS_GetLoginDetails_FromIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_GetLoginDetails_FromIDCompleted(this, new SLIMS_GetLoginDetails_FromIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_UpdateLoginDetails", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_UpdateLoginDetails(string userid, string Str_Login, string Str_Email, string Str_Company, string Str_Alt1, string Str_Alt2, string Str_Alt3, string Str_Active) {
            object[] results = this.Invoke("SLIMS_UpdateLoginDetails", new object[] {
                        userid,
                        Str_Login,
                        Str_Email,
                        Str_Company,
                        Str_Alt1,
                        Str_Alt2,
                        Str_Alt3,
                        Str_Active});
            return ((bool)(results[0]));
        }
        
        public void SLIMS_UpdateLoginDetailsAsync(string userid, string Str_Login, string Str_Email, string Str_Company, string Str_Alt1, string Str_Alt2, string Str_Alt3, string Str_Active) {
            this.SLIMS_UpdateLoginDetailsAsync(userid, Str_Login, Str_Email, Str_Company, Str_Alt1, Str_Alt2, Str_Alt3, Str_Active, null);
        }
        
        public void SLIMS_UpdateLoginDetailsAsync(string userid, string Str_Login, string Str_Email, string Str_Company, string Str_Alt1, string Str_Alt2, string Str_Alt3, string Str_Active, object userState) {
            if ((this.SLIMS_UpdateLoginDetailsOperationCompleted == null)) {
                this.SLIMS_UpdateLoginDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_UpdateLoginDetailsOperationCompleted);
            }
            this.InvokeAsync("SLIMS_UpdateLoginDetails", new object[] {
                        userid,
                        Str_Login,
                        Str_Email,
                        Str_Company,
                        Str_Alt1,
                        Str_Alt2,
                        Str_Alt3,
                        Str_Active}, this.SLIMS_UpdateLoginDetailsOperationCompleted, userState);
        }
        
        private void OnSLIMS_UpdateLoginDetailsOperationCompleted(object arg) {
            if ((this.SLIMS_UpdateLoginDetailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_UpdateLoginDetailsCompleted(this, new SLIMS_UpdateLoginDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_UpdateLoginDetails2", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_UpdateLoginDetails2(string Str_Login, string Str_Email, string Str_Company) {
            object[] results = this.Invoke("SLIMS_UpdateLoginDetails2", new object[] {
                        Str_Login,
                        Str_Email,
                        Str_Company});
            return ((bool)(results[0]));
        }
        
        public void SLIMS_UpdateLoginDetails2Async(string Str_Login, string Str_Email, string Str_Company) {
            this.SLIMS_UpdateLoginDetails2Async(Str_Login, Str_Email, Str_Company, null);
        }
        
        public void SLIMS_UpdateLoginDetails2Async(string Str_Login, string Str_Email, string Str_Company, object userState) {
            if ((this.SLIMS_UpdateLoginDetails2OperationCompleted == null)) {
                this.SLIMS_UpdateLoginDetails2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_UpdateLoginDetails2OperationCompleted);
            }
            this.InvokeAsync("SLIMS_UpdateLoginDetails2", new object[] {
                        Str_Login,
                        Str_Email,
                        Str_Company}, this.SLIMS_UpdateLoginDetails2OperationCompleted, userState);
        }
        
        private void OnSLIMS_UpdateLoginDetails2OperationCompleted(object arg) {
            if ((this.SLIMS_UpdateLoginDetails2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_UpdateLoginDetails2Completed(this, new SLIMS_UpdateLoginDetails2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_GetUserLicenseDetails_FromUserID", RequestElementName="SLIMS_GetUserLicenseDetails_FromUserID", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseElementName="SLIMS_GetUserLicenseDetails_FromUserIDResponse", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("SLIMS_GetUserLicenseDetails_FromUserIDResult")]
        public System.Data.DataSet SLIMS_GetUserLicenseDetails(string Str_UserID) {
            object[] results = this.Invoke("SLIMS_GetUserLicenseDetails", new object[] {
                        Str_UserID});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void SLIMS_GetUserLicenseDetailsAsync(string Str_UserID) {
            this.SLIMS_GetUserLicenseDetailsAsync(Str_UserID, null);
        }
        
        public void SLIMS_GetUserLicenseDetailsAsync(string Str_UserID, object userState) {
            if ((this.SLIMS_GetUserLicenseDetailsOperationCompleted == null)) {
                this.SLIMS_GetUserLicenseDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_GetUserLicenseDetailsOperationCompleted);
            }
            this.InvokeAsync("SLIMS_GetUserLicenseDetails", new object[] {
                        Str_UserID}, this.SLIMS_GetUserLicenseDetailsOperationCompleted, userState);
        }
        
        private void OnSLIMS_GetUserLicenseDetailsOperationCompleted(object arg) {
            if ((this.SLIMS_GetUserLicenseDetailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_GetUserLicenseDetailsCompleted(this, new SLIMS_GetUserLicenseDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.WebMethodAttribute(MessageName="SLIMS_GetUserLicenseDetails1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_GetUserLicenseDetails_FromCPUID", RequestElementName="SLIMS_GetUserLicenseDetails_FromCPUID", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseElementName="SLIMS_GetUserLicenseDetails_FromCPUIDResponse", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("SLIMS_GetUserLicenseDetails_FromCPUIDResult")]
        public System.Data.DataSet SLIMS_GetUserLicenseDetails(string Str_UserID, string Str_PCode, string Str_CPUID) {
            object[] results = this.Invoke("SLIMS_GetUserLicenseDetails1", new object[] {
                        Str_UserID,
                        Str_PCode,
                        Str_CPUID});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void SLIMS_GetUserLicenseDetails1Async(string Str_UserID, string Str_PCode, string Str_CPUID) {
            this.SLIMS_GetUserLicenseDetails1Async(Str_UserID, Str_PCode, Str_CPUID, null);
        }
        
        public void SLIMS_GetUserLicenseDetails1Async(string Str_UserID, string Str_PCode, string Str_CPUID, object userState) {
            if ((this.SLIMS_GetUserLicenseDetails1OperationCompleted == null)) {
                this.SLIMS_GetUserLicenseDetails1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_GetUserLicenseDetails1OperationCompleted);
            }
            this.InvokeAsync("SLIMS_GetUserLicenseDetails1", new object[] {
                        Str_UserID,
                        Str_PCode,
                        Str_CPUID}, this.SLIMS_GetUserLicenseDetails1OperationCompleted, userState);
        }
        
        private void OnSLIMS_GetUserLicenseDetails1OperationCompleted(object arg) {
            if ((this.SLIMS_GetUserLicenseDetails1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_GetUserLicenseDetails1Completed(this, new SLIMS_GetUserLicenseDetails1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.WebMethodAttribute(MessageName="SLIMS_GetUserLicenseDetails2")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_GetUserLicenseDetails_FromProd", RequestElementName="SLIMS_GetUserLicenseDetails_FromProd", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseElementName="SLIMS_GetUserLicenseDetails_FromProdResponse", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("SLIMS_GetUserLicenseDetails_FromProdResult")]
        public System.Data.DataSet SLIMS_GetUserLicenseDetails(string Str_PCode, string Str_CPUID) {
            object[] results = this.Invoke("SLIMS_GetUserLicenseDetails2", new object[] {
                        Str_PCode,
                        Str_CPUID});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void SLIMS_GetUserLicenseDetails2Async(string Str_PCode, string Str_CPUID) {
            this.SLIMS_GetUserLicenseDetails2Async(Str_PCode, Str_CPUID, null);
        }
        
        public void SLIMS_GetUserLicenseDetails2Async(string Str_PCode, string Str_CPUID, object userState) {
            if ((this.SLIMS_GetUserLicenseDetails2OperationCompleted == null)) {
                this.SLIMS_GetUserLicenseDetails2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_GetUserLicenseDetails2OperationCompleted);
            }
            this.InvokeAsync("SLIMS_GetUserLicenseDetails2", new object[] {
                        Str_PCode,
                        Str_CPUID}, this.SLIMS_GetUserLicenseDetails2OperationCompleted, userState);
        }
        
        private void OnSLIMS_GetUserLicenseDetails2OperationCompleted(object arg) {
            if ((this.SLIMS_GetUserLicenseDetails2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_GetUserLicenseDetails2Completed(this, new SLIMS_GetUserLicenseDetails2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_GetCompanyList", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SLIMS_GetCompanyList() {
            object[] results = this.Invoke("SLIMS_GetCompanyList", new object[0]);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void SLIMS_GetCompanyListAsync() {
            this.SLIMS_GetCompanyListAsync(null);
        }
        
        public void SLIMS_GetCompanyListAsync(object userState) {
            if ((this.SLIMS_GetCompanyListOperationCompleted == null)) {
                this.SLIMS_GetCompanyListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_GetCompanyListOperationCompleted);
            }
            this.InvokeAsync("SLIMS_GetCompanyList", new object[0], this.SLIMS_GetCompanyListOperationCompleted, userState);
        }
        
        private void OnSLIMS_GetCompanyListOperationCompleted(object arg) {
            if ((this.SLIMS_GetCompanyListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_GetCompanyListCompleted(this, new SLIMS_GetCompanyListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_GetProducts", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SLIMS_GetProducts() {
            object[] results = this.Invoke("SLIMS_GetProducts", new object[0]);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void SLIMS_GetProductsAsync() {
            this.SLIMS_GetProductsAsync(null);
        }
        
        public void SLIMS_GetProductsAsync(object userState) {
            if ((this.SLIMS_GetProductsOperationCompleted == null)) {
                this.SLIMS_GetProductsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_GetProductsOperationCompleted);
            }
            this.InvokeAsync("SLIMS_GetProducts", new object[0], this.SLIMS_GetProductsOperationCompleted, userState);
        }
        
        private void OnSLIMS_GetProductsOperationCompleted(object arg) {
            if ((this.SLIMS_GetProductsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_GetProductsCompleted(this, new SLIMS_GetProductsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_GetProductDetails", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SLIMS_GetProductDetails(string Str_PCode, string Str_PVer) {
            object[] results = this.Invoke("SLIMS_GetProductDetails", new object[] {
                        Str_PCode,
                        Str_PVer});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void SLIMS_GetProductDetailsAsync(string Str_PCode, string Str_PVer) {
            this.SLIMS_GetProductDetailsAsync(Str_PCode, Str_PVer, null);
        }
        
        public void SLIMS_GetProductDetailsAsync(string Str_PCode, string Str_PVer, object userState) {
            if ((this.SLIMS_GetProductDetailsOperationCompleted == null)) {
                this.SLIMS_GetProductDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_GetProductDetailsOperationCompleted);
            }
            this.InvokeAsync("SLIMS_GetProductDetails", new object[] {
                        Str_PCode,
                        Str_PVer}, this.SLIMS_GetProductDetailsOperationCompleted, userState);
        }
        
        private void OnSLIMS_GetProductDetailsOperationCompleted(object arg) {
            if ((this.SLIMS_GetProductDetailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_GetProductDetailsCompleted(this, new SLIMS_GetProductDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_GetProductVersions", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SLIMS_GetProductVersions(string Str_PCode) {
            object[] results = this.Invoke("SLIMS_GetProductVersions", new object[] {
                        Str_PCode});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void SLIMS_GetProductVersionsAsync(string Str_PCode) {
            this.SLIMS_GetProductVersionsAsync(Str_PCode, null);
        }
        
        public void SLIMS_GetProductVersionsAsync(string Str_PCode, object userState) {
            if ((this.SLIMS_GetProductVersionsOperationCompleted == null)) {
                this.SLIMS_GetProductVersionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_GetProductVersionsOperationCompleted);
            }
            this.InvokeAsync("SLIMS_GetProductVersions", new object[] {
                        Str_PCode}, this.SLIMS_GetProductVersionsOperationCompleted, userState);
        }
        
        private void OnSLIMS_GetProductVersionsOperationCompleted(object arg) {
            if ((this.SLIMS_GetProductVersionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_GetProductVersionsCompleted(this, new SLIMS_GetProductVersionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_GetLicenseHistory", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SLIMS_GetLicenseHistory(string Str_LicID) {
            object[] results = this.Invoke("SLIMS_GetLicenseHistory", new object[] {
                        Str_LicID});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void SLIMS_GetLicenseHistoryAsync(string Str_LicID) {
            this.SLIMS_GetLicenseHistoryAsync(Str_LicID, null);
        }
        
        public void SLIMS_GetLicenseHistoryAsync(string Str_LicID, object userState) {
            if ((this.SLIMS_GetLicenseHistoryOperationCompleted == null)) {
                this.SLIMS_GetLicenseHistoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_GetLicenseHistoryOperationCompleted);
            }
            this.InvokeAsync("SLIMS_GetLicenseHistory", new object[] {
                        Str_LicID}, this.SLIMS_GetLicenseHistoryOperationCompleted, userState);
        }
        
        private void OnSLIMS_GetLicenseHistoryOperationCompleted(object arg) {
            if ((this.SLIMS_GetLicenseHistoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_GetLicenseHistoryCompleted(this, new SLIMS_GetLicenseHistoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_GetLicenseMoveHistory", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SLIMS_GetLicenseMoveHistory(string Str_LicID) {
            object[] results = this.Invoke("SLIMS_GetLicenseMoveHistory", new object[] {
                        Str_LicID});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void SLIMS_GetLicenseMoveHistoryAsync(string Str_LicID) {
            this.SLIMS_GetLicenseMoveHistoryAsync(Str_LicID, null);
        }
        
        public void SLIMS_GetLicenseMoveHistoryAsync(string Str_LicID, object userState) {
            if ((this.SLIMS_GetLicenseMoveHistoryOperationCompleted == null)) {
                this.SLIMS_GetLicenseMoveHistoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_GetLicenseMoveHistoryOperationCompleted);
            }
            this.InvokeAsync("SLIMS_GetLicenseMoveHistory", new object[] {
                        Str_LicID}, this.SLIMS_GetLicenseMoveHistoryOperationCompleted, userState);
        }
        
        private void OnSLIMS_GetLicenseMoveHistoryOperationCompleted(object arg) {
            if ((this.SLIMS_GetLicenseMoveHistoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_GetLicenseMoveHistoryCompleted(this, new SLIMS_GetLicenseMoveHistoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_GetOrderDetailsList", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SLIMS_GetOrderDetailsList() {
            object[] results = this.Invoke("SLIMS_GetOrderDetailsList", new object[0]);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void SLIMS_GetOrderDetailsListAsync() {
            this.SLIMS_GetOrderDetailsListAsync(null);
        }
        
        public void SLIMS_GetOrderDetailsListAsync(object userState) {
            if ((this.SLIMS_GetOrderDetailsListOperationCompleted == null)) {
                this.SLIMS_GetOrderDetailsListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_GetOrderDetailsListOperationCompleted);
            }
            this.InvokeAsync("SLIMS_GetOrderDetailsList", new object[0], this.SLIMS_GetOrderDetailsListOperationCompleted, userState);
        }
        
        private void OnSLIMS_GetOrderDetailsListOperationCompleted(object arg) {
            if ((this.SLIMS_GetOrderDetailsListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_GetOrderDetailsListCompleted(this, new SLIMS_GetOrderDetailsListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_GetCurrentActiveLicenseForProduct", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SLIMS_GetCurrentActiveLicenseForProduct(string Str_PCode, string Str_CPUID) {
            object[] results = this.Invoke("SLIMS_GetCurrentActiveLicenseForProduct", new object[] {
                        Str_PCode,
                        Str_CPUID});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void SLIMS_GetCurrentActiveLicenseForProductAsync(string Str_PCode, string Str_CPUID) {
            this.SLIMS_GetCurrentActiveLicenseForProductAsync(Str_PCode, Str_CPUID, null);
        }
        
        public void SLIMS_GetCurrentActiveLicenseForProductAsync(string Str_PCode, string Str_CPUID, object userState) {
            if ((this.SLIMS_GetCurrentActiveLicenseForProductOperationCompleted == null)) {
                this.SLIMS_GetCurrentActiveLicenseForProductOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_GetCurrentActiveLicenseForProductOperationCompleted);
            }
            this.InvokeAsync("SLIMS_GetCurrentActiveLicenseForProduct", new object[] {
                        Str_PCode,
                        Str_CPUID}, this.SLIMS_GetCurrentActiveLicenseForProductOperationCompleted, userState);
        }
        
        private void OnSLIMS_GetCurrentActiveLicenseForProductOperationCompleted(object arg) {
            if ((this.SLIMS_GetCurrentActiveLicenseForProductCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_GetCurrentActiveLicenseForProductCompleted(this, new SLIMS_GetCurrentActiveLicenseForProductCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_InsertLicHistory", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_InsertLicHistory(string licid, string pcode, string ver, string keycode, string CPUID, string sdate, string edate) {
            object[] results = this.Invoke("SLIMS_InsertLicHistory", new object[] {
                        licid,
                        pcode,
                        ver,
                        keycode,
                        CPUID,
                        sdate,
                        edate});
            return ((bool)(results[0]));
        }
        
        public void SLIMS_InsertLicHistoryAsync(string licid, string pcode, string ver, string keycode, string CPUID, string sdate, string edate) {
            this.SLIMS_InsertLicHistoryAsync(licid, pcode, ver, keycode, CPUID, sdate, edate, null);
        }
        
        public void SLIMS_InsertLicHistoryAsync(string licid, string pcode, string ver, string keycode, string CPUID, string sdate, string edate, object userState) {
            if ((this.SLIMS_InsertLicHistoryOperationCompleted == null)) {
                this.SLIMS_InsertLicHistoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_InsertLicHistoryOperationCompleted);
            }
            this.InvokeAsync("SLIMS_InsertLicHistory", new object[] {
                        licid,
                        pcode,
                        ver,
                        keycode,
                        CPUID,
                        sdate,
                        edate}, this.SLIMS_InsertLicHistoryOperationCompleted, userState);
        }
        
        private void OnSLIMS_InsertLicHistoryOperationCompleted(object arg) {
            if ((this.SLIMS_InsertLicHistoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_InsertLicHistoryCompleted(this, new SLIMS_InsertLicHistoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_GetUsersList", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SLIMS_GetUsersList() {
            object[] results = this.Invoke("SLIMS_GetUsersList", new object[0]);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void SLIMS_GetUsersListAsync() {
            this.SLIMS_GetUsersListAsync(null);
        }
        
        public void SLIMS_GetUsersListAsync(object userState) {
            if ((this.SLIMS_GetUsersListOperationCompleted == null)) {
                this.SLIMS_GetUsersListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_GetUsersListOperationCompleted);
            }
            this.InvokeAsync("SLIMS_GetUsersList", new object[0], this.SLIMS_GetUsersListOperationCompleted, userState);
        }
        
        private void OnSLIMS_GetUsersListOperationCompleted(object arg) {
            if ((this.SLIMS_GetUsersListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_GetUsersListCompleted(this, new SLIMS_GetUsersListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_MoveLicense", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_MoveLicense(string userid, string licid, string oldpcuid, string newcpuid) {
            object[] results = this.Invoke("SLIMS_MoveLicense", new object[] {
                        userid,
                        licid,
                        oldpcuid,
                        newcpuid});
            return ((bool)(results[0]));
        }
        
        public void SLIMS_MoveLicenseAsync(string userid, string licid, string oldpcuid, string newcpuid) {
            this.SLIMS_MoveLicenseAsync(userid, licid, oldpcuid, newcpuid, null);
        }
        
        public void SLIMS_MoveLicenseAsync(string userid, string licid, string oldpcuid, string newcpuid, object userState) {
            if ((this.SLIMS_MoveLicenseOperationCompleted == null)) {
                this.SLIMS_MoveLicenseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_MoveLicenseOperationCompleted);
            }
            this.InvokeAsync("SLIMS_MoveLicense", new object[] {
                        userid,
                        licid,
                        oldpcuid,
                        newcpuid}, this.SLIMS_MoveLicenseOperationCompleted, userState);
        }
        
        private void OnSLIMS_MoveLicenseOperationCompleted(object arg) {
            if ((this.SLIMS_MoveLicenseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_MoveLicenseCompleted(this, new SLIMS_MoveLicenseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_MoveLicense_Options", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_MoveLicense_Options(string userid, string licid, string oldcpuid, string newcpuid, bool SaveHistory, bool DecMaxMoves) {
            object[] results = this.Invoke("SLIMS_MoveLicense_Options", new object[] {
                        userid,
                        licid,
                        oldcpuid,
                        newcpuid,
                        SaveHistory,
                        DecMaxMoves});
            return ((bool)(results[0]));
        }
        
        public void SLIMS_MoveLicense_OptionsAsync(string userid, string licid, string oldcpuid, string newcpuid, bool SaveHistory, bool DecMaxMoves) {
            this.SLIMS_MoveLicense_OptionsAsync(userid, licid, oldcpuid, newcpuid, SaveHistory, DecMaxMoves, null);
        }
        
        public void SLIMS_MoveLicense_OptionsAsync(string userid, string licid, string oldcpuid, string newcpuid, bool SaveHistory, bool DecMaxMoves, object userState) {
            if ((this.SLIMS_MoveLicense_OptionsOperationCompleted == null)) {
                this.SLIMS_MoveLicense_OptionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_MoveLicense_OptionsOperationCompleted);
            }
            this.InvokeAsync("SLIMS_MoveLicense_Options", new object[] {
                        userid,
                        licid,
                        oldcpuid,
                        newcpuid,
                        SaveHistory,
                        DecMaxMoves}, this.SLIMS_MoveLicense_OptionsOperationCompleted, userState);
        }
        
        private void OnSLIMS_MoveLicense_OptionsOperationCompleted(object arg) {
            if ((this.SLIMS_MoveLicense_OptionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_MoveLicense_OptionsCompleted(this, new SLIMS_MoveLicense_OptionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_SetMaxMoves", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_SetMaxMoves(string userid, string licid, string newval) {
            object[] results = this.Invoke("SLIMS_SetMaxMoves", new object[] {
                        userid,
                        licid,
                        newval});
            return ((bool)(results[0]));
        }
        
        public void SLIMS_SetMaxMovesAsync(string userid, string licid, string newval) {
            this.SLIMS_SetMaxMovesAsync(userid, licid, newval, null);
        }
        
        public void SLIMS_SetMaxMovesAsync(string userid, string licid, string newval, object userState) {
            if ((this.SLIMS_SetMaxMovesOperationCompleted == null)) {
                this.SLIMS_SetMaxMovesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_SetMaxMovesOperationCompleted);
            }
            this.InvokeAsync("SLIMS_SetMaxMoves", new object[] {
                        userid,
                        licid,
                        newval}, this.SLIMS_SetMaxMovesOperationCompleted, userState);
        }
        
        private void OnSLIMS_SetMaxMovesOperationCompleted(object arg) {
            if ((this.SLIMS_SetMaxMovesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_SetMaxMovesCompleted(this, new SLIMS_SetMaxMovesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_UpdateMaintenance", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_UpdateMaintenance(string userid, string licid, string mdate) {
            object[] results = this.Invoke("SLIMS_UpdateMaintenance", new object[] {
                        userid,
                        licid,
                        mdate});
            return ((bool)(results[0]));
        }
        
        public void SLIMS_UpdateMaintenanceAsync(string userid, string licid, string mdate) {
            this.SLIMS_UpdateMaintenanceAsync(userid, licid, mdate, null);
        }
        
        public void SLIMS_UpdateMaintenanceAsync(string userid, string licid, string mdate, object userState) {
            if ((this.SLIMS_UpdateMaintenanceOperationCompleted == null)) {
                this.SLIMS_UpdateMaintenanceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_UpdateMaintenanceOperationCompleted);
            }
            this.InvokeAsync("SLIMS_UpdateMaintenance", new object[] {
                        userid,
                        licid,
                        mdate}, this.SLIMS_UpdateMaintenanceOperationCompleted, userState);
        }
        
        private void OnSLIMS_UpdateMaintenanceOperationCompleted(object arg) {
            if ((this.SLIMS_UpdateMaintenanceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_UpdateMaintenanceCompleted(this, new SLIMS_UpdateMaintenanceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_UpgradeVersionForLicID", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_UpgradeVersionForLicID(string licid) {
            object[] results = this.Invoke("SLIMS_UpgradeVersionForLicID", new object[] {
                        licid});
            return ((bool)(results[0]));
        }
        
        public void SLIMS_UpgradeVersionForLicIDAsync(string licid) {
            this.SLIMS_UpgradeVersionForLicIDAsync(licid, null);
        }
        
        public void SLIMS_UpgradeVersionForLicIDAsync(string licid, object userState) {
            if ((this.SLIMS_UpgradeVersionForLicIDOperationCompleted == null)) {
                this.SLIMS_UpgradeVersionForLicIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_UpgradeVersionForLicIDOperationCompleted);
            }
            this.InvokeAsync("SLIMS_UpgradeVersionForLicID", new object[] {
                        licid}, this.SLIMS_UpgradeVersionForLicIDOperationCompleted, userState);
        }
        
        private void OnSLIMS_UpgradeVersionForLicIDOperationCompleted(object arg) {
            if ((this.SLIMS_UpgradeVersionForLicIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_UpgradeVersionForLicIDCompleted(this, new SLIMS_UpgradeVersionForLicIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_UpdateLicTime", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_UpdateLicTime(string userid, string licid, string lictime) {
            object[] results = this.Invoke("SLIMS_UpdateLicTime", new object[] {
                        userid,
                        licid,
                        lictime});
            return ((bool)(results[0]));
        }
        
        public void SLIMS_UpdateLicTimeAsync(string userid, string licid, string lictime) {
            this.SLIMS_UpdateLicTimeAsync(userid, licid, lictime, null);
        }
        
        public void SLIMS_UpdateLicTimeAsync(string userid, string licid, string lictime, object userState) {
            if ((this.SLIMS_UpdateLicTimeOperationCompleted == null)) {
                this.SLIMS_UpdateLicTimeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_UpdateLicTimeOperationCompleted);
            }
            this.InvokeAsync("SLIMS_UpdateLicTime", new object[] {
                        userid,
                        licid,
                        lictime}, this.SLIMS_UpdateLicTimeOperationCompleted, userState);
        }
        
        private void OnSLIMS_UpdateLicTimeOperationCompleted(object arg) {
            if ((this.SLIMS_UpdateLicTimeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_UpdateLicTimeCompleted(this, new SLIMS_UpdateLicTimeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_UpdateFloatingLic", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_UpdateFloatingLic(string userid, string licid, string lictime, string maxusers) {
            object[] results = this.Invoke("SLIMS_UpdateFloatingLic", new object[] {
                        userid,
                        licid,
                        lictime,
                        maxusers});
            return ((bool)(results[0]));
        }
        
        public void SLIMS_UpdateFloatingLicAsync(string userid, string licid, string lictime, string maxusers) {
            this.SLIMS_UpdateFloatingLicAsync(userid, licid, lictime, maxusers, null);
        }
        
        public void SLIMS_UpdateFloatingLicAsync(string userid, string licid, string lictime, string maxusers, object userState) {
            if ((this.SLIMS_UpdateFloatingLicOperationCompleted == null)) {
                this.SLIMS_UpdateFloatingLicOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_UpdateFloatingLicOperationCompleted);
            }
            this.InvokeAsync("SLIMS_UpdateFloatingLic", new object[] {
                        userid,
                        licid,
                        lictime,
                        maxusers}, this.SLIMS_UpdateFloatingLicOperationCompleted, userState);
        }
        
        private void OnSLIMS_UpdateFloatingLicOperationCompleted(object arg) {
            if ((this.SLIMS_UpdateFloatingLicCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_UpdateFloatingLicCompleted(this, new SLIMS_UpdateFloatingLicCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_AddNewUser", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SLIMS_AddNewUser(string Str_Login, string Str_Email, string Str_Company, string Str_Alt1, string Str_Alt2, string Str_Alt3, string Str_Active) {
            object[] results = this.Invoke("SLIMS_AddNewUser", new object[] {
                        Str_Login,
                        Str_Email,
                        Str_Company,
                        Str_Alt1,
                        Str_Alt2,
                        Str_Alt3,
                        Str_Active});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void SLIMS_AddNewUserAsync(string Str_Login, string Str_Email, string Str_Company, string Str_Alt1, string Str_Alt2, string Str_Alt3, string Str_Active) {
            this.SLIMS_AddNewUserAsync(Str_Login, Str_Email, Str_Company, Str_Alt1, Str_Alt2, Str_Alt3, Str_Active, null);
        }
        
        public void SLIMS_AddNewUserAsync(string Str_Login, string Str_Email, string Str_Company, string Str_Alt1, string Str_Alt2, string Str_Alt3, string Str_Active, object userState) {
            if ((this.SLIMS_AddNewUserOperationCompleted == null)) {
                this.SLIMS_AddNewUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_AddNewUserOperationCompleted);
            }
            this.InvokeAsync("SLIMS_AddNewUser", new object[] {
                        Str_Login,
                        Str_Email,
                        Str_Company,
                        Str_Alt1,
                        Str_Alt2,
                        Str_Alt3,
                        Str_Active}, this.SLIMS_AddNewUserOperationCompleted, userState);
        }
        
        private void OnSLIMS_AddNewUserOperationCompleted(object arg) {
            if ((this.SLIMS_AddNewUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_AddNewUserCompleted(this, new SLIMS_AddNewUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_DeleteUser", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_DeleteUser(string userid) {
            object[] results = this.Invoke("SLIMS_DeleteUser", new object[] {
                        userid});
            return ((bool)(results[0]));
        }
        
        public void SLIMS_DeleteUserAsync(string userid) {
            this.SLIMS_DeleteUserAsync(userid, null);
        }
        
        public void SLIMS_DeleteUserAsync(string userid, object userState) {
            if ((this.SLIMS_DeleteUserOperationCompleted == null)) {
                this.SLIMS_DeleteUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_DeleteUserOperationCompleted);
            }
            this.InvokeAsync("SLIMS_DeleteUser", new object[] {
                        userid}, this.SLIMS_DeleteUserOperationCompleted, userState);
        }
        
        private void OnSLIMS_DeleteUserOperationCompleted(object arg) {
            if ((this.SLIMS_DeleteUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_DeleteUserCompleted(this, new SLIMS_DeleteUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_DeleteLicense", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_DeleteLicense(string userid, string licid) {
            object[] results = this.Invoke("SLIMS_DeleteLicense", new object[] {
                        userid,
                        licid});
            return ((bool)(results[0]));
        }
        
        public void SLIMS_DeleteLicenseAsync(string userid, string licid) {
            this.SLIMS_DeleteLicenseAsync(userid, licid, null);
        }
        
        public void SLIMS_DeleteLicenseAsync(string userid, string licid, object userState) {
            if ((this.SLIMS_DeleteLicenseOperationCompleted == null)) {
                this.SLIMS_DeleteLicenseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_DeleteLicenseOperationCompleted);
            }
            this.InvokeAsync("SLIMS_DeleteLicense", new object[] {
                        userid,
                        licid}, this.SLIMS_DeleteLicenseOperationCompleted, userState);
        }
        
        private void OnSLIMS_DeleteLicenseOperationCompleted(object arg) {
            if ((this.SLIMS_DeleteLicenseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_DeleteLicenseCompleted(this, new SLIMS_DeleteLicenseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_AddNewUserLicense", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_AddNewUserLicense(string Str_UserID, string Str_PCode, string Str_Version, string Str_CPUID, string Str_MDate, bool Bool_IsFloating, int Int_NumOfUsers, int Int_LicTime, string Str_PDate, bool Bool_IsRenewable, int Int_MaxMoves) {
            object[] results = this.Invoke("SLIMS_AddNewUserLicense", new object[] {
                        Str_UserID,
                        Str_PCode,
                        Str_Version,
                        Str_CPUID,
                        Str_MDate,
                        Bool_IsFloating,
                        Int_NumOfUsers,
                        Int_LicTime,
                        Str_PDate,
                        Bool_IsRenewable,
                        Int_MaxMoves});
            return ((bool)(results[0]));
        }
        
        public void SLIMS_AddNewUserLicenseAsync(string Str_UserID, string Str_PCode, string Str_Version, string Str_CPUID, string Str_MDate, bool Bool_IsFloating, int Int_NumOfUsers, int Int_LicTime, string Str_PDate, bool Bool_IsRenewable, int Int_MaxMoves) {
            this.SLIMS_AddNewUserLicenseAsync(Str_UserID, Str_PCode, Str_Version, Str_CPUID, Str_MDate, Bool_IsFloating, Int_NumOfUsers, Int_LicTime, Str_PDate, Bool_IsRenewable, Int_MaxMoves, null);
        }
        
        public void SLIMS_AddNewUserLicenseAsync(string Str_UserID, string Str_PCode, string Str_Version, string Str_CPUID, string Str_MDate, bool Bool_IsFloating, int Int_NumOfUsers, int Int_LicTime, string Str_PDate, bool Bool_IsRenewable, int Int_MaxMoves, object userState) {
            if ((this.SLIMS_AddNewUserLicenseOperationCompleted == null)) {
                this.SLIMS_AddNewUserLicenseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_AddNewUserLicenseOperationCompleted);
            }
            this.InvokeAsync("SLIMS_AddNewUserLicense", new object[] {
                        Str_UserID,
                        Str_PCode,
                        Str_Version,
                        Str_CPUID,
                        Str_MDate,
                        Bool_IsFloating,
                        Int_NumOfUsers,
                        Int_LicTime,
                        Str_PDate,
                        Bool_IsRenewable,
                        Int_MaxMoves}, this.SLIMS_AddNewUserLicenseOperationCompleted, userState);
        }
        
        private void OnSLIMS_AddNewUserLicenseOperationCompleted(object arg) {
            if ((this.SLIMS_AddNewUserLicenseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_AddNewUserLicenseCompleted(this, new SLIMS_AddNewUserLicenseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_AddNewUserLicense2", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_AddNewUserLicense2(string Str_OrderID, string Str_PCode, string Str_Version, string Str_CPUID, string Str_MDate, bool Bool_IsFloating, int Int_NumOfUsers, int Int_LicTime, string Str_PDate, bool Bool_IsRenewable, int Int_MaxMoves) {
            object[] results = this.Invoke("SLIMS_AddNewUserLicense2", new object[] {
                        Str_OrderID,
                        Str_PCode,
                        Str_Version,
                        Str_CPUID,
                        Str_MDate,
                        Bool_IsFloating,
                        Int_NumOfUsers,
                        Int_LicTime,
                        Str_PDate,
                        Bool_IsRenewable,
                        Int_MaxMoves});
            return ((bool)(results[0]));
        }
        
        public void SLIMS_AddNewUserLicense2Async(string Str_OrderID, string Str_PCode, string Str_Version, string Str_CPUID, string Str_MDate, bool Bool_IsFloating, int Int_NumOfUsers, int Int_LicTime, string Str_PDate, bool Bool_IsRenewable, int Int_MaxMoves) {
            this.SLIMS_AddNewUserLicense2Async(Str_OrderID, Str_PCode, Str_Version, Str_CPUID, Str_MDate, Bool_IsFloating, Int_NumOfUsers, Int_LicTime, Str_PDate, Bool_IsRenewable, Int_MaxMoves, null);
        }
        
        public void SLIMS_AddNewUserLicense2Async(string Str_OrderID, string Str_PCode, string Str_Version, string Str_CPUID, string Str_MDate, bool Bool_IsFloating, int Int_NumOfUsers, int Int_LicTime, string Str_PDate, bool Bool_IsRenewable, int Int_MaxMoves, object userState) {
            if ((this.SLIMS_AddNewUserLicense2OperationCompleted == null)) {
                this.SLIMS_AddNewUserLicense2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_AddNewUserLicense2OperationCompleted);
            }
            this.InvokeAsync("SLIMS_AddNewUserLicense2", new object[] {
                        Str_OrderID,
                        Str_PCode,
                        Str_Version,
                        Str_CPUID,
                        Str_MDate,
                        Bool_IsFloating,
                        Int_NumOfUsers,
                        Int_LicTime,
                        Str_PDate,
                        Bool_IsRenewable,
                        Int_MaxMoves}, this.SLIMS_AddNewUserLicense2OperationCompleted, userState);
        }
        
        private void OnSLIMS_AddNewUserLicense2OperationCompleted(object arg) {
            if ((this.SLIMS_AddNewUserLicense2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_AddNewUserLicense2Completed(this, new SLIMS_AddNewUserLicense2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_UpdateUserLicense", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_UpdateUserLicense(string Str_UserID, string licid, string Str_PCode, string Str_Version, string Str_CPUID, string Str_MDate, bool Bool_IsFloating, int Int_NumOfUsers, int Int_LicTime, string Str_PDate, bool Bool_IsRenewable, int Int_MaxMoves) {
            object[] results = this.Invoke("SLIMS_UpdateUserLicense", new object[] {
                        Str_UserID,
                        licid,
                        Str_PCode,
                        Str_Version,
                        Str_CPUID,
                        Str_MDate,
                        Bool_IsFloating,
                        Int_NumOfUsers,
                        Int_LicTime,
                        Str_PDate,
                        Bool_IsRenewable,
                        Int_MaxMoves});
            return ((bool)(results[0]));
        }
        
        public void SLIMS_UpdateUserLicenseAsync(string Str_UserID, string licid, string Str_PCode, string Str_Version, string Str_CPUID, string Str_MDate, bool Bool_IsFloating, int Int_NumOfUsers, int Int_LicTime, string Str_PDate, bool Bool_IsRenewable, int Int_MaxMoves) {
            this.SLIMS_UpdateUserLicenseAsync(Str_UserID, licid, Str_PCode, Str_Version, Str_CPUID, Str_MDate, Bool_IsFloating, Int_NumOfUsers, Int_LicTime, Str_PDate, Bool_IsRenewable, Int_MaxMoves, null);
        }
        
        public void SLIMS_UpdateUserLicenseAsync(string Str_UserID, string licid, string Str_PCode, string Str_Version, string Str_CPUID, string Str_MDate, bool Bool_IsFloating, int Int_NumOfUsers, int Int_LicTime, string Str_PDate, bool Bool_IsRenewable, int Int_MaxMoves, object userState) {
            if ((this.SLIMS_UpdateUserLicenseOperationCompleted == null)) {
                this.SLIMS_UpdateUserLicenseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_UpdateUserLicenseOperationCompleted);
            }
            this.InvokeAsync("SLIMS_UpdateUserLicense", new object[] {
                        Str_UserID,
                        licid,
                        Str_PCode,
                        Str_Version,
                        Str_CPUID,
                        Str_MDate,
                        Bool_IsFloating,
                        Int_NumOfUsers,
                        Int_LicTime,
                        Str_PDate,
                        Bool_IsRenewable,
                        Int_MaxMoves}, this.SLIMS_UpdateUserLicenseOperationCompleted, userState);
        }
        
        private void OnSLIMS_UpdateUserLicenseOperationCompleted(object arg) {
            if ((this.SLIMS_UpdateUserLicenseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_UpdateUserLicenseCompleted(this, new SLIMS_UpdateUserLicenseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_GetRID", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SLIMS_GetRID(string companyname, string email, string licenses) {
            object[] results = this.Invoke("SLIMS_GetRID", new object[] {
                        companyname,
                        email,
                        licenses});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void SLIMS_GetRIDAsync(string companyname, string email, string licenses) {
            this.SLIMS_GetRIDAsync(companyname, email, licenses, null);
        }
        
        public void SLIMS_GetRIDAsync(string companyname, string email, string licenses, object userState) {
            if ((this.SLIMS_GetRIDOperationCompleted == null)) {
                this.SLIMS_GetRIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_GetRIDOperationCompleted);
            }
            this.InvokeAsync("SLIMS_GetRID", new object[] {
                        companyname,
                        email,
                        licenses}, this.SLIMS_GetRIDOperationCompleted, userState);
        }
        
        private void OnSLIMS_GetRIDOperationCompleted(object arg) {
            if ((this.SLIMS_GetRIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_GetRIDCompleted(this, new SLIMS_GetRIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_GetRegID", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SLIMS_GetRegID(string companyname, string email, string licenses, int subsperiod, string pcode, int ispaymentreceived) {
            object[] results = this.Invoke("SLIMS_GetRegID", new object[] {
                        companyname,
                        email,
                        licenses,
                        subsperiod,
                        pcode,
                        ispaymentreceived});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void SLIMS_GetRegIDAsync(string companyname, string email, string licenses, int subsperiod, string pcode, int ispaymentreceived) {
            this.SLIMS_GetRegIDAsync(companyname, email, licenses, subsperiod, pcode, ispaymentreceived, null);
        }
        
        public void SLIMS_GetRegIDAsync(string companyname, string email, string licenses, int subsperiod, string pcode, int ispaymentreceived, object userState) {
            if ((this.SLIMS_GetRegIDOperationCompleted == null)) {
                this.SLIMS_GetRegIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_GetRegIDOperationCompleted);
            }
            this.InvokeAsync("SLIMS_GetRegID", new object[] {
                        companyname,
                        email,
                        licenses,
                        subsperiod,
                        pcode,
                        ispaymentreceived}, this.SLIMS_GetRegIDOperationCompleted, userState);
        }
        
        private void OnSLIMS_GetRegIDOperationCompleted(object arg) {
            if ((this.SLIMS_GetRegIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_GetRegIDCompleted(this, new SLIMS_GetRegIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_PlaceOrder", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SLIMS_PlaceOrder(string companyname, string email, string licenses, int subsperiod, string pcode, int ispaymentreceived, System.DateTime orderdate, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> enddate) {
            object[] results = this.Invoke("SLIMS_PlaceOrder", new object[] {
                        companyname,
                        email,
                        licenses,
                        subsperiod,
                        pcode,
                        ispaymentreceived,
                        orderdate,
                        enddate});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void SLIMS_PlaceOrderAsync(string companyname, string email, string licenses, int subsperiod, string pcode, int ispaymentreceived, System.DateTime orderdate, System.Nullable<System.DateTime> enddate) {
            this.SLIMS_PlaceOrderAsync(companyname, email, licenses, subsperiod, pcode, ispaymentreceived, orderdate, enddate, null);
        }
        
        public void SLIMS_PlaceOrderAsync(string companyname, string email, string licenses, int subsperiod, string pcode, int ispaymentreceived, System.DateTime orderdate, System.Nullable<System.DateTime> enddate, object userState) {
            if ((this.SLIMS_PlaceOrderOperationCompleted == null)) {
                this.SLIMS_PlaceOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_PlaceOrderOperationCompleted);
            }
            this.InvokeAsync("SLIMS_PlaceOrder", new object[] {
                        companyname,
                        email,
                        licenses,
                        subsperiod,
                        pcode,
                        ispaymentreceived,
                        orderdate,
                        enddate}, this.SLIMS_PlaceOrderOperationCompleted, userState);
        }
        
        private void OnSLIMS_PlaceOrderOperationCompleted(object arg) {
            if ((this.SLIMS_PlaceOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_PlaceOrderCompleted(this, new SLIMS_PlaceOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_GetRegID2", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SLIMS_GetRegID2(string companyname, string email, string licenses, int subsperiod, string pcode, int ispaymentreceived, int isDemo, int demoPeriod) {
            object[] results = this.Invoke("SLIMS_GetRegID2", new object[] {
                        companyname,
                        email,
                        licenses,
                        subsperiod,
                        pcode,
                        ispaymentreceived,
                        isDemo,
                        demoPeriod});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void SLIMS_GetRegID2Async(string companyname, string email, string licenses, int subsperiod, string pcode, int ispaymentreceived, int isDemo, int demoPeriod) {
            this.SLIMS_GetRegID2Async(companyname, email, licenses, subsperiod, pcode, ispaymentreceived, isDemo, demoPeriod, null);
        }
        
        public void SLIMS_GetRegID2Async(string companyname, string email, string licenses, int subsperiod, string pcode, int ispaymentreceived, int isDemo, int demoPeriod, object userState) {
            if ((this.SLIMS_GetRegID2OperationCompleted == null)) {
                this.SLIMS_GetRegID2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_GetRegID2OperationCompleted);
            }
            this.InvokeAsync("SLIMS_GetRegID2", new object[] {
                        companyname,
                        email,
                        licenses,
                        subsperiod,
                        pcode,
                        ispaymentreceived,
                        isDemo,
                        demoPeriod}, this.SLIMS_GetRegID2OperationCompleted, userState);
        }
        
        private void OnSLIMS_GetRegID2OperationCompleted(object arg) {
            if ((this.SLIMS_GetRegID2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_GetRegID2Completed(this, new SLIMS_GetRegID2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_SetOrderType", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_SetOrderType(string orderID, int orderType) {
            object[] results = this.Invoke("SLIMS_SetOrderType", new object[] {
                        orderID,
                        orderType});
            return ((bool)(results[0]));
        }
        
        public void SLIMS_SetOrderTypeAsync(string orderID, int orderType) {
            this.SLIMS_SetOrderTypeAsync(orderID, orderType, null);
        }
        
        public void SLIMS_SetOrderTypeAsync(string orderID, int orderType, object userState) {
            if ((this.SLIMS_SetOrderTypeOperationCompleted == null)) {
                this.SLIMS_SetOrderTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_SetOrderTypeOperationCompleted);
            }
            this.InvokeAsync("SLIMS_SetOrderType", new object[] {
                        orderID,
                        orderType}, this.SLIMS_SetOrderTypeOperationCompleted, userState);
        }
        
        private void OnSLIMS_SetOrderTypeOperationCompleted(object arg) {
            if ((this.SLIMS_SetOrderTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_SetOrderTypeCompleted(this, new SLIMS_SetOrderTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_RegisterUser", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_RegisterUser(string RID, string strCPUID, string strPcode, string strVersion) {
            object[] results = this.Invoke("SLIMS_RegisterUser", new object[] {
                        RID,
                        strCPUID,
                        strPcode,
                        strVersion});
            return ((bool)(results[0]));
        }
        
        public void SLIMS_RegisterUserAsync(string RID, string strCPUID, string strPcode, string strVersion) {
            this.SLIMS_RegisterUserAsync(RID, strCPUID, strPcode, strVersion, null);
        }
        
        public void SLIMS_RegisterUserAsync(string RID, string strCPUID, string strPcode, string strVersion, object userState) {
            if ((this.SLIMS_RegisterUserOperationCompleted == null)) {
                this.SLIMS_RegisterUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_RegisterUserOperationCompleted);
            }
            this.InvokeAsync("SLIMS_RegisterUser", new object[] {
                        RID,
                        strCPUID,
                        strPcode,
                        strVersion}, this.SLIMS_RegisterUserOperationCompleted, userState);
        }
        
        private void OnSLIMS_RegisterUserOperationCompleted(object arg) {
            if ((this.SLIMS_RegisterUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_RegisterUserCompleted(this, new SLIMS_RegisterUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_CreateDemoLicense", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SLIMS_CreateDemoLicense(string strCPUID, string strPcode, string strVersion, string strEmailID, string strCompanyName, string strNoOfDays) {
            object[] results = this.Invoke("SLIMS_CreateDemoLicense", new object[] {
                        strCPUID,
                        strPcode,
                        strVersion,
                        strEmailID,
                        strCompanyName,
                        strNoOfDays});
            return ((string)(results[0]));
        }
        
        public void SLIMS_CreateDemoLicenseAsync(string strCPUID, string strPcode, string strVersion, string strEmailID, string strCompanyName, string strNoOfDays) {
            this.SLIMS_CreateDemoLicenseAsync(strCPUID, strPcode, strVersion, strEmailID, strCompanyName, strNoOfDays, null);
        }
        
        public void SLIMS_CreateDemoLicenseAsync(string strCPUID, string strPcode, string strVersion, string strEmailID, string strCompanyName, string strNoOfDays, object userState) {
            if ((this.SLIMS_CreateDemoLicenseOperationCompleted == null)) {
                this.SLIMS_CreateDemoLicenseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_CreateDemoLicenseOperationCompleted);
            }
            this.InvokeAsync("SLIMS_CreateDemoLicense", new object[] {
                        strCPUID,
                        strPcode,
                        strVersion,
                        strEmailID,
                        strCompanyName,
                        strNoOfDays}, this.SLIMS_CreateDemoLicenseOperationCompleted, userState);
        }
        
        private void OnSLIMS_CreateDemoLicenseOperationCompleted(object arg) {
            if ((this.SLIMS_CreateDemoLicenseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_CreateDemoLicenseCompleted(this, new SLIMS_CreateDemoLicenseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_IsRecordAvailable", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SLIMS_IsRecordAvailable(string strCPUID, string strPcode, string strVersion) {
            object[] results = this.Invoke("SLIMS_IsRecordAvailable", new object[] {
                        strCPUID,
                        strPcode,
                        strVersion});
            return ((int)(results[0]));
        }
        
        public void SLIMS_IsRecordAvailableAsync(string strCPUID, string strPcode, string strVersion) {
            this.SLIMS_IsRecordAvailableAsync(strCPUID, strPcode, strVersion, null);
        }
        
        public void SLIMS_IsRecordAvailableAsync(string strCPUID, string strPcode, string strVersion, object userState) {
            if ((this.SLIMS_IsRecordAvailableOperationCompleted == null)) {
                this.SLIMS_IsRecordAvailableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_IsRecordAvailableOperationCompleted);
            }
            this.InvokeAsync("SLIMS_IsRecordAvailable", new object[] {
                        strCPUID,
                        strPcode,
                        strVersion}, this.SLIMS_IsRecordAvailableOperationCompleted, userState);
        }
        
        private void OnSLIMS_IsRecordAvailableOperationCompleted(object arg) {
            if ((this.SLIMS_IsRecordAvailableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_IsRecordAvailableCompleted(this, new SLIMS_IsRecordAvailableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_SetPaymentReceived", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_SetPaymentReceived(string RID, string UserID, string Subs_EndDate, string Lic_count) {
            object[] results = this.Invoke("SLIMS_SetPaymentReceived", new object[] {
                        RID,
                        UserID,
                        Subs_EndDate,
                        Lic_count});
            return ((bool)(results[0]));
        }
        
        public void SLIMS_SetPaymentReceivedAsync(string RID, string UserID, string Subs_EndDate, string Lic_count) {
            this.SLIMS_SetPaymentReceivedAsync(RID, UserID, Subs_EndDate, Lic_count, null);
        }
        
        public void SLIMS_SetPaymentReceivedAsync(string RID, string UserID, string Subs_EndDate, string Lic_count, object userState) {
            if ((this.SLIMS_SetPaymentReceivedOperationCompleted == null)) {
                this.SLIMS_SetPaymentReceivedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_SetPaymentReceivedOperationCompleted);
            }
            this.InvokeAsync("SLIMS_SetPaymentReceived", new object[] {
                        RID,
                        UserID,
                        Subs_EndDate,
                        Lic_count}, this.SLIMS_SetPaymentReceivedOperationCompleted, userState);
        }
        
        private void OnSLIMS_SetPaymentReceivedOperationCompleted(object arg) {
            if ((this.SLIMS_SetPaymentReceivedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_SetPaymentReceivedCompleted(this, new SLIMS_SetPaymentReceivedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_ModifySubsEndDate", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_ModifySubsEndDate(string CPUID, string PCode, System.DateTime EndDate) {
            object[] results = this.Invoke("SLIMS_ModifySubsEndDate", new object[] {
                        CPUID,
                        PCode,
                        EndDate});
            return ((bool)(results[0]));
        }
        
        public void SLIMS_ModifySubsEndDateAsync(string CPUID, string PCode, System.DateTime EndDate) {
            this.SLIMS_ModifySubsEndDateAsync(CPUID, PCode, EndDate, null);
        }
        
        public void SLIMS_ModifySubsEndDateAsync(string CPUID, string PCode, System.DateTime EndDate, object userState) {
            if ((this.SLIMS_ModifySubsEndDateOperationCompleted == null)) {
                this.SLIMS_ModifySubsEndDateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_ModifySubsEndDateOperationCompleted);
            }
            this.InvokeAsync("SLIMS_ModifySubsEndDate", new object[] {
                        CPUID,
                        PCode,
                        EndDate}, this.SLIMS_ModifySubsEndDateOperationCompleted, userState);
        }
        
        private void OnSLIMS_ModifySubsEndDateOperationCompleted(object arg) {
            if ((this.SLIMS_ModifySubsEndDateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_ModifySubsEndDateCompleted(this, new SLIMS_ModifySubsEndDateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_CancelOrder", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_CancelOrder(string RID, string UserID, string Lic_count) {
            object[] results = this.Invoke("SLIMS_CancelOrder", new object[] {
                        RID,
                        UserID,
                        Lic_count});
            return ((bool)(results[0]));
        }
        
        public void SLIMS_CancelOrderAsync(string RID, string UserID, string Lic_count) {
            this.SLIMS_CancelOrderAsync(RID, UserID, Lic_count, null);
        }
        
        public void SLIMS_CancelOrderAsync(string RID, string UserID, string Lic_count, object userState) {
            if ((this.SLIMS_CancelOrderOperationCompleted == null)) {
                this.SLIMS_CancelOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_CancelOrderOperationCompleted);
            }
            this.InvokeAsync("SLIMS_CancelOrder", new object[] {
                        RID,
                        UserID,
                        Lic_count}, this.SLIMS_CancelOrderOperationCompleted, userState);
        }
        
        private void OnSLIMS_CancelOrderOperationCompleted(object arg) {
            if ((this.SLIMS_CancelOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_CancelOrderCompleted(this, new SLIMS_CancelOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_GetLicenseStatus", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SLIMS_GetLicenseStatus(string CPUID, string pcode) {
            object[] results = this.Invoke("SLIMS_GetLicenseStatus", new object[] {
                        CPUID,
                        pcode});
            return ((string)(results[0]));
        }
        
        public void SLIMS_GetLicenseStatusAsync(string CPUID, string pcode) {
            this.SLIMS_GetLicenseStatusAsync(CPUID, pcode, null);
        }
        
        public void SLIMS_GetLicenseStatusAsync(string CPUID, string pcode, object userState) {
            if ((this.SLIMS_GetLicenseStatusOperationCompleted == null)) {
                this.SLIMS_GetLicenseStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_GetLicenseStatusOperationCompleted);
            }
            this.InvokeAsync("SLIMS_GetLicenseStatus", new object[] {
                        CPUID,
                        pcode}, this.SLIMS_GetLicenseStatusOperationCompleted, userState);
        }
        
        private void OnSLIMS_GetLicenseStatusOperationCompleted(object arg) {
            if ((this.SLIMS_GetLicenseStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_GetLicenseStatusCompleted(this, new SLIMS_GetLicenseStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_GetLicenseStatus_FromLicenseID", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SLIMS_GetLicenseStatus_FromLicenseID(string LicenseID) {
            object[] results = this.Invoke("SLIMS_GetLicenseStatus_FromLicenseID", new object[] {
                        LicenseID});
            return ((string)(results[0]));
        }
        
        public void SLIMS_GetLicenseStatus_FromLicenseIDAsync(string LicenseID) {
            this.SLIMS_GetLicenseStatus_FromLicenseIDAsync(LicenseID, null);
        }
        
        public void SLIMS_GetLicenseStatus_FromLicenseIDAsync(string LicenseID, object userState) {
            if ((this.SLIMS_GetLicenseStatus_FromLicenseIDOperationCompleted == null)) {
                this.SLIMS_GetLicenseStatus_FromLicenseIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_GetLicenseStatus_FromLicenseIDOperationCompleted);
            }
            this.InvokeAsync("SLIMS_GetLicenseStatus_FromLicenseID", new object[] {
                        LicenseID}, this.SLIMS_GetLicenseStatus_FromLicenseIDOperationCompleted, userState);
        }
        
        private void OnSLIMS_GetLicenseStatus_FromLicenseIDOperationCompleted(object arg) {
            if ((this.SLIMS_GetLicenseStatus_FromLicenseIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_GetLicenseStatus_FromLicenseIDCompleted(this, new SLIMS_GetLicenseStatus_FromLicenseIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_GetCurrentReleasedLicense_FromRID", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SLIMS_GetCurrentReleasedLicense_FromRID(string RID) {
            object[] results = this.Invoke("SLIMS_GetCurrentReleasedLicense_FromRID", new object[] {
                        RID});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void SLIMS_GetCurrentReleasedLicense_FromRIDAsync(string RID) {
            this.SLIMS_GetCurrentReleasedLicense_FromRIDAsync(RID, null);
        }
        
        public void SLIMS_GetCurrentReleasedLicense_FromRIDAsync(string RID, object userState) {
            if ((this.SLIMS_GetCurrentReleasedLicense_FromRIDOperationCompleted == null)) {
                this.SLIMS_GetCurrentReleasedLicense_FromRIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_GetCurrentReleasedLicense_FromRIDOperationCompleted);
            }
            this.InvokeAsync("SLIMS_GetCurrentReleasedLicense_FromRID", new object[] {
                        RID}, this.SLIMS_GetCurrentReleasedLicense_FromRIDOperationCompleted, userState);
        }
        
        private void OnSLIMS_GetCurrentReleasedLicense_FromRIDOperationCompleted(object arg) {
            if ((this.SLIMS_GetCurrentReleasedLicense_FromRIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_GetCurrentReleasedLicense_FromRIDCompleted(this, new SLIMS_GetCurrentReleasedLicense_FromRIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_GetCurrentReleasedLicense_FromRID_Pcode", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SLIMS_GetCurrentReleasedLicense_FromRID_Pcode(string RID, string Pcode) {
            object[] results = this.Invoke("SLIMS_GetCurrentReleasedLicense_FromRID_Pcode", new object[] {
                        RID,
                        Pcode});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void SLIMS_GetCurrentReleasedLicense_FromRID_PcodeAsync(string RID, string Pcode) {
            this.SLIMS_GetCurrentReleasedLicense_FromRID_PcodeAsync(RID, Pcode, null);
        }
        
        public void SLIMS_GetCurrentReleasedLicense_FromRID_PcodeAsync(string RID, string Pcode, object userState) {
            if ((this.SLIMS_GetCurrentReleasedLicense_FromRID_PcodeOperationCompleted == null)) {
                this.SLIMS_GetCurrentReleasedLicense_FromRID_PcodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_GetCurrentReleasedLicense_FromRID_PcodeOperationCompleted);
            }
            this.InvokeAsync("SLIMS_GetCurrentReleasedLicense_FromRID_Pcode", new object[] {
                        RID,
                        Pcode}, this.SLIMS_GetCurrentReleasedLicense_FromRID_PcodeOperationCompleted, userState);
        }
        
        private void OnSLIMS_GetCurrentReleasedLicense_FromRID_PcodeOperationCompleted(object arg) {
            if ((this.SLIMS_GetCurrentReleasedLicense_FromRID_PcodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_GetCurrentReleasedLicense_FromRID_PcodeCompleted(this, new SLIMS_GetCurrentReleasedLicense_FromRID_PcodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_ReleaseLicense", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SLIMS_ReleaseLicense(string CPUID, string pcode) {
            object[] results = this.Invoke("SLIMS_ReleaseLicense", new object[] {
                        CPUID,
                        pcode});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void SLIMS_ReleaseLicenseAsync(string CPUID, string pcode) {
            this.SLIMS_ReleaseLicenseAsync(CPUID, pcode, null);
        }
        
        public void SLIMS_ReleaseLicenseAsync(string CPUID, string pcode, object userState) {
            if ((this.SLIMS_ReleaseLicenseOperationCompleted == null)) {
                this.SLIMS_ReleaseLicenseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_ReleaseLicenseOperationCompleted);
            }
            this.InvokeAsync("SLIMS_ReleaseLicense", new object[] {
                        CPUID,
                        pcode}, this.SLIMS_ReleaseLicenseOperationCompleted, userState);
        }
        
        private void OnSLIMS_ReleaseLicenseOperationCompleted(object arg) {
            if ((this.SLIMS_ReleaseLicenseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_ReleaseLicenseCompleted(this, new SLIMS_ReleaseLicenseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_ValidateRID", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SLIMS_ValidateRID(string RID) {
            object[] results = this.Invoke("SLIMS_ValidateRID", new object[] {
                        RID});
            return ((string)(results[0]));
        }
        
        public void SLIMS_ValidateRIDAsync(string RID) {
            this.SLIMS_ValidateRIDAsync(RID, null);
        }
        
        public void SLIMS_ValidateRIDAsync(string RID, object userState) {
            if ((this.SLIMS_ValidateRIDOperationCompleted == null)) {
                this.SLIMS_ValidateRIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_ValidateRIDOperationCompleted);
            }
            this.InvokeAsync("SLIMS_ValidateRID", new object[] {
                        RID}, this.SLIMS_ValidateRIDOperationCompleted, userState);
        }
        
        private void OnSLIMS_ValidateRIDOperationCompleted(object arg) {
            if ((this.SLIMS_ValidateRIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_ValidateRIDCompleted(this, new SLIMS_ValidateRIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_ValidateRIDForProduct", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SLIMS_ValidateRIDForProduct(string RID, string PCode) {
            object[] results = this.Invoke("SLIMS_ValidateRIDForProduct", new object[] {
                        RID,
                        PCode});
            return ((string)(results[0]));
        }
        
        public void SLIMS_ValidateRIDForProductAsync(string RID, string PCode) {
            this.SLIMS_ValidateRIDForProductAsync(RID, PCode, null);
        }
        
        public void SLIMS_ValidateRIDForProductAsync(string RID, string PCode, object userState) {
            if ((this.SLIMS_ValidateRIDForProductOperationCompleted == null)) {
                this.SLIMS_ValidateRIDForProductOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_ValidateRIDForProductOperationCompleted);
            }
            this.InvokeAsync("SLIMS_ValidateRIDForProduct", new object[] {
                        RID,
                        PCode}, this.SLIMS_ValidateRIDForProductOperationCompleted, userState);
        }
        
        private void OnSLIMS_ValidateRIDForProductOperationCompleted(object arg) {
            if ((this.SLIMS_ValidateRIDForProductCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_ValidateRIDForProductCompleted(this, new SLIMS_ValidateRIDForProductCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_IsFreshOrder", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_IsFreshOrder(string StrLicID) {
            object[] results = this.Invoke("SLIMS_IsFreshOrder", new object[] {
                        StrLicID});
            return ((bool)(results[0]));
        }
        
        public void SLIMS_IsFreshOrderAsync(string StrLicID) {
            this.SLIMS_IsFreshOrderAsync(StrLicID, null);
        }
        
        public void SLIMS_IsFreshOrderAsync(string StrLicID, object userState) {
            if ((this.SLIMS_IsFreshOrderOperationCompleted == null)) {
                this.SLIMS_IsFreshOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_IsFreshOrderOperationCompleted);
            }
            this.InvokeAsync("SLIMS_IsFreshOrder", new object[] {
                        StrLicID}, this.SLIMS_IsFreshOrderOperationCompleted, userState);
        }
        
        private void OnSLIMS_IsFreshOrderOperationCompleted(object arg) {
            if ((this.SLIMS_IsFreshOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_IsFreshOrderCompleted(this, new SLIMS_IsFreshOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_IsRenewedOrder", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_IsRenewedOrder(string StrUserID) {
            object[] results = this.Invoke("SLIMS_IsRenewedOrder", new object[] {
                        StrUserID});
            return ((bool)(results[0]));
        }
        
        public void SLIMS_IsRenewedOrderAsync(string StrUserID) {
            this.SLIMS_IsRenewedOrderAsync(StrUserID, null);
        }
        
        public void SLIMS_IsRenewedOrderAsync(string StrUserID, object userState) {
            if ((this.SLIMS_IsRenewedOrderOperationCompleted == null)) {
                this.SLIMS_IsRenewedOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_IsRenewedOrderOperationCompleted);
            }
            this.InvokeAsync("SLIMS_IsRenewedOrder", new object[] {
                        StrUserID}, this.SLIMS_IsRenewedOrderOperationCompleted, userState);
        }
        
        private void OnSLIMS_IsRenewedOrderOperationCompleted(object arg) {
            if ((this.SLIMS_IsRenewedOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_IsRenewedOrderCompleted(this, new SLIMS_IsRenewedOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_LicenseDetailsForProd", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SLIMS_LicenseDetailsForProd(string Str_PCode, string Str_CPUID) {
            object[] results = this.Invoke("SLIMS_LicenseDetailsForProd", new object[] {
                        Str_PCode,
                        Str_CPUID});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void SLIMS_LicenseDetailsForProdAsync(string Str_PCode, string Str_CPUID) {
            this.SLIMS_LicenseDetailsForProdAsync(Str_PCode, Str_CPUID, null);
        }
        
        public void SLIMS_LicenseDetailsForProdAsync(string Str_PCode, string Str_CPUID, object userState) {
            if ((this.SLIMS_LicenseDetailsForProdOperationCompleted == null)) {
                this.SLIMS_LicenseDetailsForProdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_LicenseDetailsForProdOperationCompleted);
            }
            this.InvokeAsync("SLIMS_LicenseDetailsForProd", new object[] {
                        Str_PCode,
                        Str_CPUID}, this.SLIMS_LicenseDetailsForProdOperationCompleted, userState);
        }
        
        private void OnSLIMS_LicenseDetailsForProdOperationCompleted(object arg) {
            if ((this.SLIMS_LicenseDetailsForProdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_LicenseDetailsForProdCompleted(this, new SLIMS_LicenseDetailsForProdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_LicenseDetailsForUserID", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SLIMS_LicenseDetailsForUserID(string Str_UserID) {
            object[] results = this.Invoke("SLIMS_LicenseDetailsForUserID", new object[] {
                        Str_UserID});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void SLIMS_LicenseDetailsForUserIDAsync(string Str_UserID) {
            this.SLIMS_LicenseDetailsForUserIDAsync(Str_UserID, null);
        }
        
        public void SLIMS_LicenseDetailsForUserIDAsync(string Str_UserID, object userState) {
            if ((this.SLIMS_LicenseDetailsForUserIDOperationCompleted == null)) {
                this.SLIMS_LicenseDetailsForUserIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_LicenseDetailsForUserIDOperationCompleted);
            }
            this.InvokeAsync("SLIMS_LicenseDetailsForUserID", new object[] {
                        Str_UserID}, this.SLIMS_LicenseDetailsForUserIDOperationCompleted, userState);
        }
        
        private void OnSLIMS_LicenseDetailsForUserIDOperationCompleted(object arg) {
            if ((this.SLIMS_LicenseDetailsForUserIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_LicenseDetailsForUserIDCompleted(this, new SLIMS_LicenseDetailsForUserIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_LicenseDetailsForCPUID", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SLIMS_LicenseDetailsForCPUID(string Str_UserID, string Str_PCode, string Str_CPUID) {
            object[] results = this.Invoke("SLIMS_LicenseDetailsForCPUID", new object[] {
                        Str_UserID,
                        Str_PCode,
                        Str_CPUID});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void SLIMS_LicenseDetailsForCPUIDAsync(string Str_UserID, string Str_PCode, string Str_CPUID) {
            this.SLIMS_LicenseDetailsForCPUIDAsync(Str_UserID, Str_PCode, Str_CPUID, null);
        }
        
        public void SLIMS_LicenseDetailsForCPUIDAsync(string Str_UserID, string Str_PCode, string Str_CPUID, object userState) {
            if ((this.SLIMS_LicenseDetailsForCPUIDOperationCompleted == null)) {
                this.SLIMS_LicenseDetailsForCPUIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_LicenseDetailsForCPUIDOperationCompleted);
            }
            this.InvokeAsync("SLIMS_LicenseDetailsForCPUID", new object[] {
                        Str_UserID,
                        Str_PCode,
                        Str_CPUID}, this.SLIMS_LicenseDetailsForCPUIDOperationCompleted, userState);
        }
        
        private void OnSLIMS_LicenseDetailsForCPUIDOperationCompleted(object arg) {
            if ((this.SLIMS_LicenseDetailsForCPUIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_LicenseDetailsForCPUIDCompleted(this, new SLIMS_LicenseDetailsForCPUIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_MoveLicenseForRID", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_MoveLicenseForRID(string RID, string NewCPUID) {
            object[] results = this.Invoke("SLIMS_MoveLicenseForRID", new object[] {
                        RID,
                        NewCPUID});
            return ((bool)(results[0]));
        }
        
        public void SLIMS_MoveLicenseForRIDAsync(string RID, string NewCPUID) {
            this.SLIMS_MoveLicenseForRIDAsync(RID, NewCPUID, null);
        }
        
        public void SLIMS_MoveLicenseForRIDAsync(string RID, string NewCPUID, object userState) {
            if ((this.SLIMS_MoveLicenseForRIDOperationCompleted == null)) {
                this.SLIMS_MoveLicenseForRIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_MoveLicenseForRIDOperationCompleted);
            }
            this.InvokeAsync("SLIMS_MoveLicenseForRID", new object[] {
                        RID,
                        NewCPUID}, this.SLIMS_MoveLicenseForRIDOperationCompleted, userState);
        }
        
        private void OnSLIMS_MoveLicenseForRIDOperationCompleted(object arg) {
            if ((this.SLIMS_MoveLicenseForRIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_MoveLicenseForRIDCompleted(this, new SLIMS_MoveLicenseForRIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_MoveLicenseForRID_Pcode", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_MoveLicenseForRID_Pcode(string RID, string Pcode, string NewCPUID) {
            object[] results = this.Invoke("SLIMS_MoveLicenseForRID_Pcode", new object[] {
                        RID,
                        Pcode,
                        NewCPUID});
            return ((bool)(results[0]));
        }
        
        public void SLIMS_MoveLicenseForRID_PcodeAsync(string RID, string Pcode, string NewCPUID) {
            this.SLIMS_MoveLicenseForRID_PcodeAsync(RID, Pcode, NewCPUID, null);
        }
        
        public void SLIMS_MoveLicenseForRID_PcodeAsync(string RID, string Pcode, string NewCPUID, object userState) {
            if ((this.SLIMS_MoveLicenseForRID_PcodeOperationCompleted == null)) {
                this.SLIMS_MoveLicenseForRID_PcodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_MoveLicenseForRID_PcodeOperationCompleted);
            }
            this.InvokeAsync("SLIMS_MoveLicenseForRID_Pcode", new object[] {
                        RID,
                        Pcode,
                        NewCPUID}, this.SLIMS_MoveLicenseForRID_PcodeOperationCompleted, userState);
        }
        
        private void OnSLIMS_MoveLicenseForRID_PcodeOperationCompleted(object arg) {
            if ((this.SLIMS_MoveLicenseForRID_PcodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_MoveLicenseForRID_PcodeCompleted(this, new SLIMS_MoveLicenseForRID_PcodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_ExtendExpiredSubscription", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_ExtendExpiredSubscription(string LicID) {
            object[] results = this.Invoke("SLIMS_ExtendExpiredSubscription", new object[] {
                        LicID});
            return ((bool)(results[0]));
        }
        
        public void SLIMS_ExtendExpiredSubscriptionAsync(string LicID) {
            this.SLIMS_ExtendExpiredSubscriptionAsync(LicID, null);
        }
        
        public void SLIMS_ExtendExpiredSubscriptionAsync(string LicID, object userState) {
            if ((this.SLIMS_ExtendExpiredSubscriptionOperationCompleted == null)) {
                this.SLIMS_ExtendExpiredSubscriptionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_ExtendExpiredSubscriptionOperationCompleted);
            }
            this.InvokeAsync("SLIMS_ExtendExpiredSubscription", new object[] {
                        LicID}, this.SLIMS_ExtendExpiredSubscriptionOperationCompleted, userState);
        }
        
        private void OnSLIMS_ExtendExpiredSubscriptionOperationCompleted(object arg) {
            if ((this.SLIMS_ExtendExpiredSubscriptionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_ExtendExpiredSubscriptionCompleted(this, new SLIMS_ExtendExpiredSubscriptionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_SendMail", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_SendMail(string FromAddr, string ToAddr, string Cc, string Subject, string Body) {
            object[] results = this.Invoke("SLIMS_SendMail", new object[] {
                        FromAddr,
                        ToAddr,
                        Cc,
                        Subject,
                        Body});
            return ((bool)(results[0]));
        }
        
        public void SLIMS_SendMailAsync(string FromAddr, string ToAddr, string Cc, string Subject, string Body) {
            this.SLIMS_SendMailAsync(FromAddr, ToAddr, Cc, Subject, Body, null);
        }
        
        public void SLIMS_SendMailAsync(string FromAddr, string ToAddr, string Cc, string Subject, string Body, object userState) {
            if ((this.SLIMS_SendMailOperationCompleted == null)) {
                this.SLIMS_SendMailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_SendMailOperationCompleted);
            }
            this.InvokeAsync("SLIMS_SendMail", new object[] {
                        FromAddr,
                        ToAddr,
                        Cc,
                        Subject,
                        Body}, this.SLIMS_SendMailOperationCompleted, userState);
        }
        
        private void OnSLIMS_SendMailOperationCompleted(object arg) {
            if ((this.SLIMS_SendMailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_SendMailCompleted(this, new SLIMS_SendMailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_GetUserID", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SLIMS_GetUserID(string LoginID) {
            object[] results = this.Invoke("SLIMS_GetUserID", new object[] {
                        LoginID});
            return ((int)(results[0]));
        }
        
        public void SLIMS_GetUserIDAsync(string LoginID) {
            this.SLIMS_GetUserIDAsync(LoginID, null);
        }
        
        public void SLIMS_GetUserIDAsync(string LoginID, object userState) {
            if ((this.SLIMS_GetUserIDOperationCompleted == null)) {
                this.SLIMS_GetUserIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_GetUserIDOperationCompleted);
            }
            this.InvokeAsync("SLIMS_GetUserID", new object[] {
                        LoginID}, this.SLIMS_GetUserIDOperationCompleted, userState);
        }
        
        private void OnSLIMS_GetUserIDOperationCompleted(object arg) {
            if ((this.SLIMS_GetUserIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_GetUserIDCompleted(this, new SLIMS_GetUserIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_GetOrderDetailsFromOrderID", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SLIMS_GetOrderDetailsFromOrderID(string OrderID) {
            object[] results = this.Invoke("SLIMS_GetOrderDetailsFromOrderID", new object[] {
                        OrderID});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void SLIMS_GetOrderDetailsFromOrderIDAsync(string OrderID) {
            this.SLIMS_GetOrderDetailsFromOrderIDAsync(OrderID, null);
        }
        
        public void SLIMS_GetOrderDetailsFromOrderIDAsync(string OrderID, object userState) {
            if ((this.SLIMS_GetOrderDetailsFromOrderIDOperationCompleted == null)) {
                this.SLIMS_GetOrderDetailsFromOrderIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_GetOrderDetailsFromOrderIDOperationCompleted);
            }
            this.InvokeAsync("SLIMS_GetOrderDetailsFromOrderID", new object[] {
                        OrderID}, this.SLIMS_GetOrderDetailsFromOrderIDOperationCompleted, userState);
        }
        
        private void OnSLIMS_GetOrderDetailsFromOrderIDOperationCompleted(object arg) {
            if ((this.SLIMS_GetOrderDetailsFromOrderIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_GetOrderDetailsFromOrderIDCompleted(this, new SLIMS_GetOrderDetailsFromOrderIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_GetOrderDetails", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SLIMS_GetOrderDetails(int UserID) {
            object[] results = this.Invoke("SLIMS_GetOrderDetails", new object[] {
                        UserID});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void SLIMS_GetOrderDetailsAsync(int UserID) {
            this.SLIMS_GetOrderDetailsAsync(UserID, null);
        }
        
        public void SLIMS_GetOrderDetailsAsync(int UserID, object userState) {
            if ((this.SLIMS_GetOrderDetailsOperationCompleted == null)) {
                this.SLIMS_GetOrderDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_GetOrderDetailsOperationCompleted);
            }
            this.InvokeAsync("SLIMS_GetOrderDetails", new object[] {
                        UserID}, this.SLIMS_GetOrderDetailsOperationCompleted, userState);
        }
        
        private void OnSLIMS_GetOrderDetailsOperationCompleted(object arg) {
            if ((this.SLIMS_GetOrderDetailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_GetOrderDetailsCompleted(this, new SLIMS_GetOrderDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_UpdatePaymentDetails", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_UpdatePaymentDetails(int invoice, string WKGLoginID) {
            object[] results = this.Invoke("SLIMS_UpdatePaymentDetails", new object[] {
                        invoice,
                        WKGLoginID});
            return ((bool)(results[0]));
        }
        
        public void SLIMS_UpdatePaymentDetailsAsync(int invoice, string WKGLoginID) {
            this.SLIMS_UpdatePaymentDetailsAsync(invoice, WKGLoginID, null);
        }
        
        public void SLIMS_UpdatePaymentDetailsAsync(int invoice, string WKGLoginID, object userState) {
            if ((this.SLIMS_UpdatePaymentDetailsOperationCompleted == null)) {
                this.SLIMS_UpdatePaymentDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_UpdatePaymentDetailsOperationCompleted);
            }
            this.InvokeAsync("SLIMS_UpdatePaymentDetails", new object[] {
                        invoice,
                        WKGLoginID}, this.SLIMS_UpdatePaymentDetailsOperationCompleted, userState);
        }
        
        private void OnSLIMS_UpdatePaymentDetailsOperationCompleted(object arg) {
            if ((this.SLIMS_UpdatePaymentDetailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_UpdatePaymentDetailsCompleted(this, new SLIMS_UpdatePaymentDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/UpdateSubscriptionDate", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateSubscriptionDate(string OrderID, System.DateTime SubsEndDate, int LicOrdered) {
            object[] results = this.Invoke("UpdateSubscriptionDate", new object[] {
                        OrderID,
                        SubsEndDate,
                        LicOrdered});
            return ((bool)(results[0]));
        }
        
        public void UpdateSubscriptionDateAsync(string OrderID, System.DateTime SubsEndDate, int LicOrdered) {
            this.UpdateSubscriptionDateAsync(OrderID, SubsEndDate, LicOrdered, null);
        }
        
        public void UpdateSubscriptionDateAsync(string OrderID, System.DateTime SubsEndDate, int LicOrdered, object userState) {
            if ((this.UpdateSubscriptionDateOperationCompleted == null)) {
                this.UpdateSubscriptionDateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateSubscriptionDateOperationCompleted);
            }
            this.InvokeAsync("UpdateSubscriptionDate", new object[] {
                        OrderID,
                        SubsEndDate,
                        LicOrdered}, this.UpdateSubscriptionDateOperationCompleted, userState);
        }
        
        private void OnUpdateSubscriptionDateOperationCompleted(object arg) {
            if ((this.UpdateSubscriptionDateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateSubscriptionDateCompleted(this, new UpdateSubscriptionDateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_DeleteEmptySessionOrder", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_DeleteEmptySessionOrder(string EnsuiteAdminPwd, string OrderID) {
            object[] results = this.Invoke("SLIMS_DeleteEmptySessionOrder", new object[] {
                        EnsuiteAdminPwd,
                        OrderID});
            return ((bool)(results[0]));
        }
        
        public void SLIMS_DeleteEmptySessionOrderAsync(string EnsuiteAdminPwd, string OrderID) {
            this.SLIMS_DeleteEmptySessionOrderAsync(EnsuiteAdminPwd, OrderID, null);
        }
        
        public void SLIMS_DeleteEmptySessionOrderAsync(string EnsuiteAdminPwd, string OrderID, object userState) {
            if ((this.SLIMS_DeleteEmptySessionOrderOperationCompleted == null)) {
                this.SLIMS_DeleteEmptySessionOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_DeleteEmptySessionOrderOperationCompleted);
            }
            this.InvokeAsync("SLIMS_DeleteEmptySessionOrder", new object[] {
                        EnsuiteAdminPwd,
                        OrderID}, this.SLIMS_DeleteEmptySessionOrderOperationCompleted, userState);
        }
        
        private void OnSLIMS_DeleteEmptySessionOrderOperationCompleted(object arg) {
            if ((this.SLIMS_DeleteEmptySessionOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_DeleteEmptySessionOrderCompleted(this, new SLIMS_DeleteEmptySessionOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_ExtendSubsPeriod", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_ExtendSubsPeriod(string EnSuiteID, int days) {
            object[] results = this.Invoke("SLIMS_ExtendSubsPeriod", new object[] {
                        EnSuiteID,
                        days});
            return ((bool)(results[0]));
        }
        
        public void SLIMS_ExtendSubsPeriodAsync(string EnSuiteID, int days) {
            this.SLIMS_ExtendSubsPeriodAsync(EnSuiteID, days, null);
        }
        
        public void SLIMS_ExtendSubsPeriodAsync(string EnSuiteID, int days, object userState) {
            if ((this.SLIMS_ExtendSubsPeriodOperationCompleted == null)) {
                this.SLIMS_ExtendSubsPeriodOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_ExtendSubsPeriodOperationCompleted);
            }
            this.InvokeAsync("SLIMS_ExtendSubsPeriod", new object[] {
                        EnSuiteID,
                        days}, this.SLIMS_ExtendSubsPeriodOperationCompleted, userState);
        }
        
        private void OnSLIMS_ExtendSubsPeriodOperationCompleted(object arg) {
            if ((this.SLIMS_ExtendSubsPeriodCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_ExtendSubsPeriodCompleted(this, new SLIMS_ExtendSubsPeriodCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_GetStartEndDateTime", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SLIMS_GetStartEndDateTime(string Hours) {
            object[] results = this.Invoke("SLIMS_GetStartEndDateTime", new object[] {
                        Hours});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void SLIMS_GetStartEndDateTimeAsync(string Hours) {
            this.SLIMS_GetStartEndDateTimeAsync(Hours, null);
        }
        
        public void SLIMS_GetStartEndDateTimeAsync(string Hours, object userState) {
            if ((this.SLIMS_GetStartEndDateTimeOperationCompleted == null)) {
                this.SLIMS_GetStartEndDateTimeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_GetStartEndDateTimeOperationCompleted);
            }
            this.InvokeAsync("SLIMS_GetStartEndDateTime", new object[] {
                        Hours}, this.SLIMS_GetStartEndDateTimeOperationCompleted, userState);
        }
        
        private void OnSLIMS_GetStartEndDateTimeOperationCompleted(object arg) {
            if ((this.SLIMS_GetStartEndDateTimeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_GetStartEndDateTimeCompleted(this, new SLIMS_GetStartEndDateTimeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_GetMaintTime", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SLIMS_GetMaintTime(string EndDate) {
            object[] results = this.Invoke("SLIMS_GetMaintTime", new object[] {
                        EndDate});
            return ((string)(results[0]));
        }
        
        public void SLIMS_GetMaintTimeAsync(string EndDate) {
            this.SLIMS_GetMaintTimeAsync(EndDate, null);
        }
        
        public void SLIMS_GetMaintTimeAsync(string EndDate, object userState) {
            if ((this.SLIMS_GetMaintTimeOperationCompleted == null)) {
                this.SLIMS_GetMaintTimeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_GetMaintTimeOperationCompleted);
            }
            this.InvokeAsync("SLIMS_GetMaintTime", new object[] {
                        EndDate}, this.SLIMS_GetMaintTimeOperationCompleted, userState);
        }
        
        private void OnSLIMS_GetMaintTimeOperationCompleted(object arg) {
            if ((this.SLIMS_GetMaintTimeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_GetMaintTimeCompleted(this, new SLIMS_GetMaintTimeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_DecreaseLicenses", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] SLIMS_DecreaseLicenses(int UserID, int NumDiff, int RID) {
            object[] results = this.Invoke("SLIMS_DecreaseLicenses", new object[] {
                        UserID,
                        NumDiff,
                        RID});
            return ((string[])(results[0]));
        }
        
        public void SLIMS_DecreaseLicensesAsync(int UserID, int NumDiff, int RID) {
            this.SLIMS_DecreaseLicensesAsync(UserID, NumDiff, RID, null);
        }
        
        public void SLIMS_DecreaseLicensesAsync(int UserID, int NumDiff, int RID, object userState) {
            if ((this.SLIMS_DecreaseLicensesOperationCompleted == null)) {
                this.SLIMS_DecreaseLicensesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_DecreaseLicensesOperationCompleted);
            }
            this.InvokeAsync("SLIMS_DecreaseLicenses", new object[] {
                        UserID,
                        NumDiff,
                        RID}, this.SLIMS_DecreaseLicensesOperationCompleted, userState);
        }
        
        private void OnSLIMS_DecreaseLicensesOperationCompleted(object arg) {
            if ((this.SLIMS_DecreaseLicensesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_DecreaseLicensesCompleted(this, new SLIMS_DecreaseLicensesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_IncreaseLicenses", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SLIMS_IncreaseLicenses(int UserID, int NumDiff, int RID) {
            object[] results = this.Invoke("SLIMS_IncreaseLicenses", new object[] {
                        UserID,
                        NumDiff,
                        RID});
            return ((string)(results[0]));
        }
        
        public void SLIMS_IncreaseLicensesAsync(int UserID, int NumDiff, int RID) {
            this.SLIMS_IncreaseLicensesAsync(UserID, NumDiff, RID, null);
        }
        
        public void SLIMS_IncreaseLicensesAsync(int UserID, int NumDiff, int RID, object userState) {
            if ((this.SLIMS_IncreaseLicensesOperationCompleted == null)) {
                this.SLIMS_IncreaseLicensesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_IncreaseLicensesOperationCompleted);
            }
            this.InvokeAsync("SLIMS_IncreaseLicenses", new object[] {
                        UserID,
                        NumDiff,
                        RID}, this.SLIMS_IncreaseLicensesOperationCompleted, userState);
        }
        
        private void OnSLIMS_IncreaseLicensesOperationCompleted(object arg) {
            if ((this.SLIMS_IncreaseLicensesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_IncreaseLicensesCompleted(this, new SLIMS_IncreaseLicensesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_ModifySubsPeriod", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_ModifySubsPeriod(string OrderID, int Subsperiod) {
            object[] results = this.Invoke("SLIMS_ModifySubsPeriod", new object[] {
                        OrderID,
                        Subsperiod});
            return ((bool)(results[0]));
        }
        
        public void SLIMS_ModifySubsPeriodAsync(string OrderID, int Subsperiod) {
            this.SLIMS_ModifySubsPeriodAsync(OrderID, Subsperiod, null);
        }
        
        public void SLIMS_ModifySubsPeriodAsync(string OrderID, int Subsperiod, object userState) {
            if ((this.SLIMS_ModifySubsPeriodOperationCompleted == null)) {
                this.SLIMS_ModifySubsPeriodOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_ModifySubsPeriodOperationCompleted);
            }
            this.InvokeAsync("SLIMS_ModifySubsPeriod", new object[] {
                        OrderID,
                        Subsperiod}, this.SLIMS_ModifySubsPeriodOperationCompleted, userState);
        }
        
        private void OnSLIMS_ModifySubsPeriodOperationCompleted(object arg) {
            if ((this.SLIMS_ModifySubsPeriodCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_ModifySubsPeriodCompleted(this, new SLIMS_ModifySubsPeriodCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_DeleteLicenses", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_DeleteLicenses(int UserID, int NewLic, string CPUID) {
            object[] results = this.Invoke("SLIMS_DeleteLicenses", new object[] {
                        UserID,
                        NewLic,
                        CPUID});
            return ((bool)(results[0]));
        }
        
        public void SLIMS_DeleteLicensesAsync(int UserID, int NewLic, string CPUID) {
            this.SLIMS_DeleteLicensesAsync(UserID, NewLic, CPUID, null);
        }
        
        public void SLIMS_DeleteLicensesAsync(int UserID, int NewLic, string CPUID, object userState) {
            if ((this.SLIMS_DeleteLicensesOperationCompleted == null)) {
                this.SLIMS_DeleteLicensesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_DeleteLicensesOperationCompleted);
            }
            this.InvokeAsync("SLIMS_DeleteLicenses", new object[] {
                        UserID,
                        NewLic,
                        CPUID}, this.SLIMS_DeleteLicensesOperationCompleted, userState);
        }
        
        private void OnSLIMS_DeleteLicensesOperationCompleted(object arg) {
            if ((this.SLIMS_DeleteLicensesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_DeleteLicensesCompleted(this, new SLIMS_DeleteLicensesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_GetUnreleasedCPUID", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_GetUnreleasedCPUID(int UserID) {
            object[] results = this.Invoke("SLIMS_GetUnreleasedCPUID", new object[] {
                        UserID});
            return ((bool)(results[0]));
        }
        
        public void SLIMS_GetUnreleasedCPUIDAsync(int UserID) {
            this.SLIMS_GetUnreleasedCPUIDAsync(UserID, null);
        }
        
        public void SLIMS_GetUnreleasedCPUIDAsync(int UserID, object userState) {
            if ((this.SLIMS_GetUnreleasedCPUIDOperationCompleted == null)) {
                this.SLIMS_GetUnreleasedCPUIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_GetUnreleasedCPUIDOperationCompleted);
            }
            this.InvokeAsync("SLIMS_GetUnreleasedCPUID", new object[] {
                        UserID}, this.SLIMS_GetUnreleasedCPUIDOperationCompleted, userState);
        }
        
        private void OnSLIMS_GetUnreleasedCPUIDOperationCompleted(object arg) {
            if ((this.SLIMS_GetUnreleasedCPUIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_GetUnreleasedCPUIDCompleted(this, new SLIMS_GetUnreleasedCPUIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_GetProductCode_FromRID", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SLIMS_GetProductCode_FromRID(string RID) {
            object[] results = this.Invoke("SLIMS_GetProductCode_FromRID", new object[] {
                        RID});
            return ((string)(results[0]));
        }
        
        public void SLIMS_GetProductCode_FromRIDAsync(string RID) {
            this.SLIMS_GetProductCode_FromRIDAsync(RID, null);
        }
        
        public void SLIMS_GetProductCode_FromRIDAsync(string RID, object userState) {
            if ((this.SLIMS_GetProductCode_FromRIDOperationCompleted == null)) {
                this.SLIMS_GetProductCode_FromRIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_GetProductCode_FromRIDOperationCompleted);
            }
            this.InvokeAsync("SLIMS_GetProductCode_FromRID", new object[] {
                        RID}, this.SLIMS_GetProductCode_FromRIDOperationCompleted, userState);
        }
        
        private void OnSLIMS_GetProductCode_FromRIDOperationCompleted(object arg) {
            if ((this.SLIMS_GetProductCode_FromRIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_GetProductCode_FromRIDCompleted(this, new SLIMS_GetProductCode_FromRIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_GetRegProdListForCPUID", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SLIMS_GetRegProdListForCPUID(string Cpuid) {
            object[] results = this.Invoke("SLIMS_GetRegProdListForCPUID", new object[] {
                        Cpuid});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void SLIMS_GetRegProdListForCPUIDAsync(string Cpuid) {
            this.SLIMS_GetRegProdListForCPUIDAsync(Cpuid, null);
        }
        
        public void SLIMS_GetRegProdListForCPUIDAsync(string Cpuid, object userState) {
            if ((this.SLIMS_GetRegProdListForCPUIDOperationCompleted == null)) {
                this.SLIMS_GetRegProdListForCPUIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_GetRegProdListForCPUIDOperationCompleted);
            }
            this.InvokeAsync("SLIMS_GetRegProdListForCPUID", new object[] {
                        Cpuid}, this.SLIMS_GetRegProdListForCPUIDOperationCompleted, userState);
        }
        
        private void OnSLIMS_GetRegProdListForCPUIDOperationCompleted(object arg) {
            if ((this.SLIMS_GetRegProdListForCPUIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_GetRegProdListForCPUIDCompleted(this, new SLIMS_GetRegProdListForCPUIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_GetActiveProdsForCPUID", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SLIMS_GetActiveProdsForCPUID(string Cpuid) {
            object[] results = this.Invoke("SLIMS_GetActiveProdsForCPUID", new object[] {
                        Cpuid});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void SLIMS_GetActiveProdsForCPUIDAsync(string Cpuid) {
            this.SLIMS_GetActiveProdsForCPUIDAsync(Cpuid, null);
        }
        
        public void SLIMS_GetActiveProdsForCPUIDAsync(string Cpuid, object userState) {
            if ((this.SLIMS_GetActiveProdsForCPUIDOperationCompleted == null)) {
                this.SLIMS_GetActiveProdsForCPUIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_GetActiveProdsForCPUIDOperationCompleted);
            }
            this.InvokeAsync("SLIMS_GetActiveProdsForCPUID", new object[] {
                        Cpuid}, this.SLIMS_GetActiveProdsForCPUIDOperationCompleted, userState);
        }
        
        private void OnSLIMS_GetActiveProdsForCPUIDOperationCompleted(object arg) {
            if ((this.SLIMS_GetActiveProdsForCPUIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_GetActiveProdsForCPUIDCompleted(this, new SLIMS_GetActiveProdsForCPUIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_ValidateSystemDate", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SLIMS_ValidateSystemDate(string localSysDate) {
            object[] results = this.Invoke("SLIMS_ValidateSystemDate", new object[] {
                        localSysDate});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void SLIMS_ValidateSystemDateAsync(string localSysDate) {
            this.SLIMS_ValidateSystemDateAsync(localSysDate, null);
        }
        
        public void SLIMS_ValidateSystemDateAsync(string localSysDate, object userState) {
            if ((this.SLIMS_ValidateSystemDateOperationCompleted == null)) {
                this.SLIMS_ValidateSystemDateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_ValidateSystemDateOperationCompleted);
            }
            this.InvokeAsync("SLIMS_ValidateSystemDate", new object[] {
                        localSysDate}, this.SLIMS_ValidateSystemDateOperationCompleted, userState);
        }
        
        private void OnSLIMS_ValidateSystemDateOperationCompleted(object arg) {
            if ((this.SLIMS_ValidateSystemDateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_ValidateSystemDateCompleted(this, new SLIMS_ValidateSystemDateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_GetPluginInfoFromCpuid", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SLIMS_GetPluginInfoFromCpuid(string pcode, string cpuid) {
            object[] results = this.Invoke("SLIMS_GetPluginInfoFromCpuid", new object[] {
                        pcode,
                        cpuid});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void SLIMS_GetPluginInfoFromCpuidAsync(string pcode, string cpuid) {
            this.SLIMS_GetPluginInfoFromCpuidAsync(pcode, cpuid, null);
        }
        
        public void SLIMS_GetPluginInfoFromCpuidAsync(string pcode, string cpuid, object userState) {
            if ((this.SLIMS_GetPluginInfoFromCpuidOperationCompleted == null)) {
                this.SLIMS_GetPluginInfoFromCpuidOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_GetPluginInfoFromCpuidOperationCompleted);
            }
            this.InvokeAsync("SLIMS_GetPluginInfoFromCpuid", new object[] {
                        pcode,
                        cpuid}, this.SLIMS_GetPluginInfoFromCpuidOperationCompleted, userState);
        }
        
        private void OnSLIMS_GetPluginInfoFromCpuidOperationCompleted(object arg) {
            if ((this.SLIMS_GetPluginInfoFromCpuidCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_GetPluginInfoFromCpuidCompleted(this, new SLIMS_GetPluginInfoFromCpuidCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_CreateSessionOrder", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SLIMS_CreateSessionOrder(string companyname, string email, string licenses, int subsperiod, string pcode, int ispaymentreceived) {
            object[] results = this.Invoke("SLIMS_CreateSessionOrder", new object[] {
                        companyname,
                        email,
                        licenses,
                        subsperiod,
                        pcode,
                        ispaymentreceived});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void SLIMS_CreateSessionOrderAsync(string companyname, string email, string licenses, int subsperiod, string pcode, int ispaymentreceived) {
            this.SLIMS_CreateSessionOrderAsync(companyname, email, licenses, subsperiod, pcode, ispaymentreceived, null);
        }
        
        public void SLIMS_CreateSessionOrderAsync(string companyname, string email, string licenses, int subsperiod, string pcode, int ispaymentreceived, object userState) {
            if ((this.SLIMS_CreateSessionOrderOperationCompleted == null)) {
                this.SLIMS_CreateSessionOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_CreateSessionOrderOperationCompleted);
            }
            this.InvokeAsync("SLIMS_CreateSessionOrder", new object[] {
                        companyname,
                        email,
                        licenses,
                        subsperiod,
                        pcode,
                        ispaymentreceived}, this.SLIMS_CreateSessionOrderOperationCompleted, userState);
        }
        
        private void OnSLIMS_CreateSessionOrderOperationCompleted(object arg) {
            if ((this.SLIMS_CreateSessionOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_CreateSessionOrderCompleted(this, new SLIMS_CreateSessionOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_IncreaseUsersForSession", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SLIMS_IncreaseUsersForSession(string OrderID, int noOfUsers) {
            object[] results = this.Invoke("SLIMS_IncreaseUsersForSession", new object[] {
                        OrderID,
                        noOfUsers});
            return ((int)(results[0]));
        }
        
        public void SLIMS_IncreaseUsersForSessionAsync(string OrderID, int noOfUsers) {
            this.SLIMS_IncreaseUsersForSessionAsync(OrderID, noOfUsers, null);
        }
        
        public void SLIMS_IncreaseUsersForSessionAsync(string OrderID, int noOfUsers, object userState) {
            if ((this.SLIMS_IncreaseUsersForSessionOperationCompleted == null)) {
                this.SLIMS_IncreaseUsersForSessionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_IncreaseUsersForSessionOperationCompleted);
            }
            this.InvokeAsync("SLIMS_IncreaseUsersForSession", new object[] {
                        OrderID,
                        noOfUsers}, this.SLIMS_IncreaseUsersForSessionOperationCompleted, userState);
        }
        
        private void OnSLIMS_IncreaseUsersForSessionOperationCompleted(object arg) {
            if ((this.SLIMS_IncreaseUsersForSessionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_IncreaseUsersForSessionCompleted(this, new SLIMS_IncreaseUsersForSessionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_DecreaseUsersForSession", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SLIMS_DecreaseUsersForSession(string OrderID, int noOfUsers) {
            object[] results = this.Invoke("SLIMS_DecreaseUsersForSession", new object[] {
                        OrderID,
                        noOfUsers});
            return ((int)(results[0]));
        }
        
        public void SLIMS_DecreaseUsersForSessionAsync(string OrderID, int noOfUsers) {
            this.SLIMS_DecreaseUsersForSessionAsync(OrderID, noOfUsers, null);
        }
        
        public void SLIMS_DecreaseUsersForSessionAsync(string OrderID, int noOfUsers, object userState) {
            if ((this.SLIMS_DecreaseUsersForSessionOperationCompleted == null)) {
                this.SLIMS_DecreaseUsersForSessionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_DecreaseUsersForSessionOperationCompleted);
            }
            this.InvokeAsync("SLIMS_DecreaseUsersForSession", new object[] {
                        OrderID,
                        noOfUsers}, this.SLIMS_DecreaseUsersForSessionOperationCompleted, userState);
        }
        
        private void OnSLIMS_DecreaseUsersForSessionOperationCompleted(object arg) {
            if ((this.SLIMS_DecreaseUsersForSessionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_DecreaseUsersForSessionCompleted(this, new SLIMS_DecreaseUsersForSessionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_SetUsersCountForSession", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SLIMS_SetUsersCountForSession(string OrderID, int noOfUsers) {
            object[] results = this.Invoke("SLIMS_SetUsersCountForSession", new object[] {
                        OrderID,
                        noOfUsers});
            return ((int)(results[0]));
        }
        
        public void SLIMS_SetUsersCountForSessionAsync(string OrderID, int noOfUsers) {
            this.SLIMS_SetUsersCountForSessionAsync(OrderID, noOfUsers, null);
        }
        
        public void SLIMS_SetUsersCountForSessionAsync(string OrderID, int noOfUsers, object userState) {
            if ((this.SLIMS_SetUsersCountForSessionOperationCompleted == null)) {
                this.SLIMS_SetUsersCountForSessionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_SetUsersCountForSessionOperationCompleted);
            }
            this.InvokeAsync("SLIMS_SetUsersCountForSession", new object[] {
                        OrderID,
                        noOfUsers}, this.SLIMS_SetUsersCountForSessionOperationCompleted, userState);
        }
        
        private void OnSLIMS_SetUsersCountForSessionOperationCompleted(object arg) {
            if ((this.SLIMS_SetUsersCountForSessionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_SetUsersCountForSessionCompleted(this, new SLIMS_SetUsersCountForSessionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_ChangeEndDate", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_ChangeEndDate(string OrderID, System.DateTime EndDate) {
            object[] results = this.Invoke("SLIMS_ChangeEndDate", new object[] {
                        OrderID,
                        EndDate});
            return ((bool)(results[0]));
        }
        
        public void SLIMS_ChangeEndDateAsync(string OrderID, System.DateTime EndDate) {
            this.SLIMS_ChangeEndDateAsync(OrderID, EndDate, null);
        }
        
        public void SLIMS_ChangeEndDateAsync(string OrderID, System.DateTime EndDate, object userState) {
            if ((this.SLIMS_ChangeEndDateOperationCompleted == null)) {
                this.SLIMS_ChangeEndDateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_ChangeEndDateOperationCompleted);
            }
            this.InvokeAsync("SLIMS_ChangeEndDate", new object[] {
                        OrderID,
                        EndDate}, this.SLIMS_ChangeEndDateOperationCompleted, userState);
        }
        
        private void OnSLIMS_ChangeEndDateOperationCompleted(object arg) {
            if ((this.SLIMS_ChangeEndDateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_ChangeEndDateCompleted(this, new SLIMS_ChangeEndDateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/WebKeygen/SLIMS_GetOrderDetailsFromRID", RequestNamespace="http://www.licensing.example/WebKeygen", ResponseNamespace="http://www.licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SLIMS_GetOrderDetailsFromRID(int RID) {
            object[] results = this.Invoke("SLIMS_GetOrderDetailsFromRID", new object[] {
                        RID});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void SLIMS_GetOrderDetailsFromRIDAsync(int RID) {
            this.SLIMS_GetOrderDetailsFromRIDAsync(RID, null);
        }
        
        public void SLIMS_GetOrderDetailsFromRIDAsync(int RID, object userState) {
            if ((this.SLIMS_GetOrderDetailsFromRIDOperationCompleted == null)) {
                this.SLIMS_GetOrderDetailsFromRIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_GetOrderDetailsFromRIDOperationCompleted);
            }
            this.InvokeAsync("SLIMS_GetOrderDetailsFromRID", new object[] {
                        RID}, this.SLIMS_GetOrderDetailsFromRIDOperationCompleted, userState);
        }
        
        private void OnSLIMS_GetOrderDetailsFromRIDOperationCompleted(object arg) {
            if ((this.SLIMS_GetOrderDetailsFromRIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_GetOrderDetailsFromRIDCompleted(this, new SLIMS_GetOrderDetailsFromRIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}

#pragma warning restore 1591
