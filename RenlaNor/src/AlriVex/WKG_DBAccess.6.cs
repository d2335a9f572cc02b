#pragma warning disable 1591

namespace AlriVex {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Data;
    
    public partial class WKG_DBAccess : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.vendor.example/WebKeygen/SLIMS_GetRegID2", RequestNamespace="http://www.vendor.example/WebKeygen", ResponseNamespace="http://www.vendor.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SLIMS_GetRegID2(string companyname, string email, string licenses, int subsperiod, string pcode, int ispaymentreceived, int isDemo, int demoPeriod) {
            // Invoke sends these values in this order, matched to the parameters of this method,
            // so the array must follow the signature's order; ispaymentreceived, isDemo and
            // demoPeriod go out as xsd:int. A SOAP fault is thrown here as SoapException, and a
            // transport failure as WebException.
            object[] results = this.Invoke("SLIMS_GetRegID2", new object[] {
                        companyname,
                        email,
                        licenses,
                        subsperiod,
                        pcode,
                        ispaymentreceived,
                        isDemo,
                        demoPeriod});
            // results[0] is the deserialized return value. It is null when the response carries no
            // DataSet; any other type would throw InvalidCastException at this cast.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSLIMS_GetRegID2(string companyname, string email, string licenses, int subsperiod, string pcode, int ispaymentreceived, int isDemo, int demoPeriod, System.AsyncCallback callback, object asyncState) {
            // Starts the same request without blocking. EndSLIMS_GetRegID2 must be called with the
            // returned IAsyncResult to obtain the result or the exception.
            return this.BeginInvoke("SLIMS_GetRegID2", new object[] {
                        companyname,
                        email,
                        licenses,
                        subsperiod,
                        pcode,
                        ispaymentreceived,
                        isDemo,
                        demoPeriod}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndSLIMS_GetRegID2(System.IAsyncResult asyncResult) {
            // EndInvoke blocks until the response arrives, if it has not already, and rethrows any
            // fault from the request.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void SLIMS_GetRegID2Async(string companyname, string email, string licenses, int subsperiod, string pcode, int ispaymentreceived, int isDemo, int demoPeriod, object userState) {
            // The callback delegate is created on first use and then reused for every later call
            // to this operation.
            if ((this.SLIMS_GetRegID2OperationCompleted == null)) {
                this.SLIMS_GetRegID2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_GetRegID2OperationCompleted);
            }
            // InvokeAsync captures the current SynchronizationContext, so the completed event runs
            // there, e.g. on the UI thread of a forms app. A userState equal to that of a call
            // still pending is rejected, and null counts as one shared value.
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

        /// <remarks/>
        public void SLIMS_GetRegID2Async(string companyname, string email, string licenses, int subsperiod, string pcode, int ispaymentreceived, int isDemo, int demoPeriod) {
            // Passes null as userState, so only one such call can be outstanding at a time across
            // all operations of this client.
            this.SLIMS_GetRegID2Async(companyname, email, licenses, subsperiod, pcode, ispaymentreceived, isDemo, demoPeriod, null);
        }

        /// <summary>
        /// Runs on the captured context. The event fires only when someone has subscribed;
        /// otherwise the result is dropped.
        /// </summary>
        private void OnSLIMS_GetRegID2OperationCompleted(object arg) {
            if ((this.SLIMS_GetRegID2Completed != null)) {
                // arg is the InvokeCompletedEventArgs posted by InvokeAsync. Results holds the
                // return value, and Error is set instead when the call failed.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_GetRegID2Completed(this, new SLIMS_GetRegID2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.vendor.example/WebKeygen/SLIMS_SetOrderType", RequestNamespace="http://www.vendor.example/WebKeygen", ResponseNamespace="http://www.vendor.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_SetOrderType(string orderID, int orderType) {
            // orderType travels as an xsd:int; the meaning of its values is defined by the
            // service.
            object[] results = this.Invoke("SLIMS_SetOrderType", new object[] {
                        orderID,
                        orderType});
            // Unboxing needs a non-null value, so a null in results[0] would throw
            // NullReferenceException here.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSLIMS_SetOrderType(string orderID, int orderType, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SLIMS_SetOrderType", new object[] {
                        orderID,
                        orderType}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndSLIMS_SetOrderType(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SLIMS_SetOrderTypeAsync(string orderID, int orderType, object userState) {
            if ((this.SLIMS_SetOrderTypeOperationCompleted == null)) {
                this.SLIMS_SetOrderTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_SetOrderTypeOperationCompleted);
            }
            this.InvokeAsync("SLIMS_SetOrderType", new object[] {
                        orderID,
                        orderType}, this.SLIMS_SetOrderTypeOperationCompleted, userState);
        }

        /// <remarks/>
        public void SLIMS_SetOrderTypeAsync(string orderID, int orderType) {
            this.SLIMS_SetOrderTypeAsync(orderID, orderType, null);
        }

        private void OnSLIMS_SetOrderTypeOperationCompleted(object arg) {
            if ((this.SLIMS_SetOrderTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_SetOrderTypeCompleted(this, new SLIMS_SetOrderTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.vendor.example/WebKeygen/SLIMS_RegisterUser", RequestNamespace="http://www.vendor.example/WebKeygen", ResponseNamespace="http://www.vendor.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_RegisterUser(string RID, string strCPUID, string strPcode, string strVersion) {
            // The four values are sent under fixed element names by position, so reordering them
            // sends each value under the wrong name.
            object[] results = this.Invoke("SLIMS_RegisterUser", new object[] {
                        RID,
                        strCPUID,
                        strPcode,
                        strVersion});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSLIMS_RegisterUser(string RID, string strCPUID, string strPcode, string strVersion, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SLIMS_RegisterUser", new object[] {
                        RID,
                        strCPUID,
                        strPcode,
                        strVersion}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndSLIMS_RegisterUser(System.IAsyncResult asyncResult) {
            // asyncResult must come from BeginSLIMS_RegisterUser on this same client instance.
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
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

        /// <remarks/>
        public void SLIMS_RegisterUserAsync(string RID, string strCPUID, string strPcode, string strVersion) {
            this.SLIMS_RegisterUserAsync(RID, strCPUID, strPcode, strVersion, null);
        }

        private void OnSLIMS_RegisterUserOperationCompleted(object arg) {
            if ((this.SLIMS_RegisterUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_RegisterUserCompleted(this, new SLIMS_RegisterUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.vendor.example/WebKeygen/SLIMS_CreateDemoLicense", RequestNamespace="http://www.vendor.example/WebKeygen", ResponseNamespace="http://www.vendor.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SLIMS_CreateDemoLicense(string strCPUID, string strPcode, string strVersion, string strEmailID, string strCompanyName, string strNoOfDays) {
            // strNoOfDays is a string on the wire, so the caller formats the number, unlike
            // demoPeriod in SLIMS_GetRegID2, which is an int.
            object[] results = this.Invoke("SLIMS_CreateDemoLicense", new object[] {
                        strCPUID,
                        strPcode,
                        strVersion,
                        strEmailID,
                        strCompanyName,
                        strNoOfDays});
            // The string result is null when the response holds no value.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSLIMS_CreateDemoLicense(string strCPUID, string strPcode, string strVersion, string strEmailID, string strCompanyName, string strNoOfDays, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SLIMS_CreateDemoLicense", new object[] {
                        strCPUID,
                        strPcode,
                        strVersion,
                        strEmailID,
                        strCompanyName,
                        strNoOfDays}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndSLIMS_CreateDemoLicense(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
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

        /// <remarks/>
        public void SLIMS_CreateDemoLicenseAsync(string strCPUID, string strPcode, string strVersion, string strEmailID, string strCompanyName, string strNoOfDays) {
            this.SLIMS_CreateDemoLicenseAsync(strCPUID, strPcode, strVersion, strEmailID, strCompanyName, strNoOfDays, null);
        }

        private void OnSLIMS_CreateDemoLicenseOperationCompleted(object arg) {
            if ((this.SLIMS_CreateDemoLicenseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_CreateDemoLicenseCompleted(this, new SLIMS_CreateDemoLicenseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.vendor.example/WebKeygen/SLIMS_IsRecordAvailable", RequestNamespace="http://www.vendor.example/WebKeygen", ResponseNamespace="http://www.vendor.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SLIMS_IsRecordAvailable(string strCPUID, string strPcode, string strVersion) {
            // The meaning of the int result is defined by the service. A missing value would fail
            // the unboxing cast below.
            object[] results = this.Invoke("SLIMS_IsRecordAvailable", new object[] {
                        strCPUID,
                        strPcode,
                        strVersion});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSLIMS_IsRecordAvailable(string strCPUID, string strPcode, string strVersion, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SLIMS_IsRecordAvailable", new object[] {
                        strCPUID,
                        strPcode,
                        strVersion}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndSLIMS_IsRecordAvailable(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void SLIMS_IsRecordAvailableAsync(string strCPUID, string strPcode, string strVersion, object userState) {
            if ((this.SLIMS_IsRecordAvailableOperationCompleted == null)) {
                this.SLIMS_IsRecordAvailableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_IsRecordAvailableOperationCompleted);
            }
            this.InvokeAsync("SLIMS_IsRecordAvailable", new object[] {
                        strCPUID,
                        strPcode,
                        strVersion}, this.SLIMS_IsRecordAvailableOperationCompleted, userState);
        }

        /// <remarks/>
        public void SLIMS_IsRecordAvailableAsync(string strCPUID, string strPcode, string strVersion) {
            this.SLIMS_IsRecordAvailableAsync(strCPUID, strPcode, strVersion, null);
        }

        private void OnSLIMS_IsRecordAvailableOperationCompleted(object arg) {
            if ((this.SLIMS_IsRecordAvailableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_IsRecordAvailableCompleted(this, new SLIMS_IsRecordAvailableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.vendor.example/WebKeygen/SLIMS_SetPaymentReceived", RequestNamespace="http://www.vendor.example/WebKeygen", ResponseNamespace="http://www.vendor.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_SetPaymentReceived(string RID, string UserID, string Subs_EndDate, string Lic_count) {
            // Subs_EndDate and Lic_count are strings here, so their format is agreed with the
            // service rather than checked by the serializer. Compare SLIMS_ModifySubsEndDate,
            // which sends a DateTime.
            object[] results = this.Invoke("SLIMS_SetPaymentReceived", new object[] {
                        RID,
                        UserID,
                        Subs_EndDate,
                        Lic_count});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSLIMS_SetPaymentReceived(string RID, string UserID, string Subs_EndDate, string Lic_count, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SLIMS_SetPaymentReceived", new object[] {
                        RID,
                        UserID,
                        Subs_EndDate,
                        Lic_count}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndSLIMS_SetPaymentReceived(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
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

        /// <remarks/>
        public void SLIMS_SetPaymentReceivedAsync(string RID, string UserID, string Subs_EndDate, string Lic_count) {
            this.SLIMS_SetPaymentReceivedAsync(RID, UserID, Subs_EndDate, Lic_count, null);
        }

        private void OnSLIMS_SetPaymentReceivedOperationCompleted(object arg) {
            if ((this.SLIMS_SetPaymentReceivedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_SetPaymentReceivedCompleted(this, new SLIMS_SetPaymentReceivedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.vendor.example/WebKeygen/SLIMS_ModifySubsEndDate", RequestNamespace="http://www.vendor.example/WebKeygen", ResponseNamespace="http://www.vendor.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_ModifySubsEndDate(string CPUID, string PCode, System.DateTime EndDate) {
            // EndDate is serialized as xsd:dateTime, with its time of day and, depending on
            // DateTime.Kind, a zone offset. A local value and a UTC value of the same clock time
            // therefore reach the server as different instants.
            object[] results = this.Invoke("SLIMS_ModifySubsEndDate", new object[] {
                        CPUID,
                        PCode,
                        EndDate});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSLIMS_ModifySubsEndDate(string CPUID, string PCode, System.DateTime EndDate, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SLIMS_ModifySubsEndDate", new object[] {
                        CPUID,
                        PCode,
                        EndDate}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndSLIMS_ModifySubsEndDate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SLIMS_ModifySubsEndDateAsync(string CPUID, string PCode, System.DateTime EndDate, object userState) {
            if ((this.SLIMS_ModifySubsEndDateOperationCompleted == null)) {
                this.SLIMS_ModifySubsEndDateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_ModifySubsEndDateOperationCompleted);
            }
            this.InvokeAsync("SLIMS_ModifySubsEndDate", new object[] {
                        CPUID,
                        PCode,
                        EndDate}, this.SLIMS_ModifySubsEndDateOperationCompleted, userState);
        }

        /// <remarks/>
        public void SLIMS_ModifySubsEndDateAsync(string CPUID, string PCode, System.DateTime EndDate) {
            this.SLIMS_ModifySubsEndDateAsync(CPUID, PCode, EndDate, null);
        }

        private void OnSLIMS_ModifySubsEndDateOperationCompleted(object arg) {
            if ((this.SLIMS_ModifySubsEndDateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_ModifySubsEndDateCompleted(this, new SLIMS_ModifySubsEndDateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.vendor.example/WebKeygen/SLIMS_CancelOrder", RequestNamespace="http://www.vendor.example/WebKeygen", ResponseNamespace="http://www.vendor.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_CancelOrder(string RID, string UserID, string Lic_count) {
            // Takes the same RID, UserID and Lic_count strings as SLIMS_SetPaymentReceived,
            // without the end date.
            object[] results = this.Invoke("SLIMS_CancelOrder", new object[] {
                        RID,
                        UserID,
                        Lic_count});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSLIMS_CancelOrder(string RID, string UserID, string Lic_count, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SLIMS_CancelOrder", new object[] {
                        RID,
                        UserID,
                        Lic_count}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndSLIMS_CancelOrder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SLIMS_CancelOrderAsync(string RID, string UserID, string Lic_count, object userState) {
            if ((this.SLIMS_CancelOrderOperationCompleted == null)) {
                this.SLIMS_CancelOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_CancelOrderOperationCompleted);
            }
            this.InvokeAsync("SLIMS_CancelOrder", new object[] {
                        RID,
                        UserID,
                        Lic_count}, this.SLIMS_CancelOrderOperationCompleted, userState);
        }

        /// <remarks/>
        public void SLIMS_CancelOrderAsync(string RID, string UserID, string Lic_count) {
            this.SLIMS_CancelOrderAsync(RID, UserID, Lic_count, null);
        }

        private void OnSLIMS_CancelOrderOperationCompleted(object arg) {
            if ((this.SLIMS_CancelOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_CancelOrderCompleted(this, new SLIMS_CancelOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.vendor.example/WebKeygen/SLIMS_GetLicenseStatus", RequestNamespace="http://www.vendor.example/WebKeygen", ResponseNamespace="http://www.vendor.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SLIMS_GetLicenseStatus(string CPUID, string pcode) {
            // Returns the status string exactly as the service sends it; parsing it is left to the
            // caller.
            object[] results = this.Invoke("SLIMS_GetLicenseStatus", new object[] {
                        CPUID,
                        pcode});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSLIMS_GetLicenseStatus(string CPUID, string pcode, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SLIMS_GetLicenseStatus", new object[] {
                        CPUID,
                        pcode}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndSLIMS_GetLicenseStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void SLIMS_GetLicenseStatusAsync(string CPUID, string pcode, object userState) {
            if ((this.SLIMS_GetLicenseStatusOperationCompleted == null)) {
                this.SLIMS_GetLicenseStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_GetLicenseStatusOperationCompleted);
            }
            this.InvokeAsync("SLIMS_GetLicenseStatus", new object[] {
                        CPUID,
                        pcode}, this.SLIMS_GetLicenseStatusOperationCompleted, userState);
        }

        /// <remarks/>
        public void SLIMS_GetLicenseStatusAsync(string CPUID, string pcode) {
            this.SLIMS_GetLicenseStatusAsync(CPUID, pcode, null);
        }

        private void OnSLIMS_GetLicenseStatusOperationCompleted(object arg) {
            if ((this.SLIMS_GetLicenseStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_GetLicenseStatusCompleted(this, new SLIMS_GetLicenseStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.vendor.example/WebKeygen/SLIMS_GetLicenseStatus_FromLicenseID", RequestNamespace="http://www.vendor.example/WebKeygen", ResponseNamespace="http://www.vendor.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SLIMS_GetLicenseStatus_FromLicenseID(string LicenseID) {
            // Looks up the status by license ID alone, instead of by CPUID and pcode as
            // SLIMS_GetLicenseStatus does.
            object[] results = this.Invoke("SLIMS_GetLicenseStatus_FromLicenseID", new object[] {
                        LicenseID});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSLIMS_GetLicenseStatus_FromLicenseID(string LicenseID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SLIMS_GetLicenseStatus_FromLicenseID", new object[] {
                        LicenseID}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndSLIMS_GetLicenseStatus_FromLicenseID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void SLIMS_GetLicenseStatus_FromLicenseIDAsync(string LicenseID, object userState) {
            if ((this.SLIMS_GetLicenseStatus_FromLicenseIDOperationCompleted == null)) {
                this.SLIMS_GetLicenseStatus_FromLicenseIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_GetLicenseStatus_FromLicenseIDOperationCompleted);
            }
            this.InvokeAsync("SLIMS_GetLicenseStatus_FromLicenseID", new object[] {
                        LicenseID}, this.SLIMS_GetLicenseStatus_FromLicenseIDOperationCompleted, userState);
        }

        /// <remarks/>
        public void SLIMS_GetLicenseStatus_FromLicenseIDAsync(string LicenseID) {
            this.SLIMS_GetLicenseStatus_FromLicenseIDAsync(LicenseID, null);
        }

        private void OnSLIMS_GetLicenseStatus_FromLicenseIDOperationCompleted(object arg) {
            if ((this.SLIMS_GetLicenseStatus_FromLicenseIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_GetLicenseStatus_FromLicenseIDCompleted(this, new SLIMS_GetLicenseStatus_FromLicenseIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.vendor.example/WebKeygen/SLIMS_GetCurrentReleasedLicense_FromRID", RequestNamespace="http://www.vendor.example/WebKeygen", ResponseNamespace="http://www.vendor.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SLIMS_GetCurrentReleasedLicense_FromRID(string RID) {
            // The DataSet is rebuilt from the schema and data in the response, so its tables and
            // columns are whatever the service sends.
            object[] results = this.Invoke("SLIMS_GetCurrentReleasedLicense_FromRID", new object[] {
                        RID});
            // null when the response carries no DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSLIMS_GetCurrentReleasedLicense_FromRID(string RID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SLIMS_GetCurrentReleasedLicense_FromRID", new object[] {
                        RID}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndSLIMS_GetCurrentReleasedLicense_FromRID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void SLIMS_GetCurrentReleasedLicense_FromRIDAsync(string RID, object userState) {
            if ((this.SLIMS_GetCurrentReleasedLicense_FromRIDOperationCompleted == null)) {
                this.SLIMS_GetCurrentReleasedLicense_FromRIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_GetCurrentReleasedLicense_FromRIDOperationCompleted);
            }
            this.InvokeAsync("SLIMS_GetCurrentReleasedLicense_FromRID", new object[] {
                        RID}, this.SLIMS_GetCurrentReleasedLicense_FromRIDOperationCompleted, userState);
        }

        /// <remarks/>
        public void SLIMS_GetCurrentReleasedLicense_FromRIDAsync(string RID) {
            this.SLIMS_GetCurrentReleasedLicense_FromRIDAsync(RID, null);
        }

        private void OnSLIMS_GetCurrentReleasedLicense_FromRIDOperationCompleted(object arg) {
            if ((this.SLIMS_GetCurrentReleasedLicense_FromRIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_GetCurrentReleasedLicense_FromRIDCompleted(this, new SLIMS_GetCurrentReleasedLicense_FromRIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}

#pragma warning restore 1591
