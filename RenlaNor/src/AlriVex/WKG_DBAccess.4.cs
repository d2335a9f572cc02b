/*
 * Calls a remote SOAP licensing service, with each web method offered in three forms: a blocking
 * call, a Begin/End pair and an event-based Async call. Every form goes through the
 * SoapHttpClientProtocol base class, passing the name of the synchronous method and an argument
 * array in parameter order. The base class reads that method's SoapDocumentMethod attribute to
 * build the request, and returns an object array whose element 0 is the reply. For the event-based
 * form, each operation builds one SendOrPostCallback on first use and keeps it in a field; when
 * the call finishes, that callback raises the matching Completed event with typed arguments. User
 * lookups, license lookups and user creation return a DataSet, and the other operations return a
 * bool.
 */
namespace AlriVex {
    public partial class WKG_DBAccess : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Starts the request and returns without waiting. The string must equal the name of the
        /// method that carries this operation's SOAP attribute, because the base class looks that
        /// method up by name to get the action and namespaces. The array order must match that
        /// method's parameters.
        /// </summary>
        public System.IAsyncResult BeginSLIMS_GetCurrentActiveLicenseForProduct(string Str_PCode, string Str_CPUID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SLIMS_GetCurrentActiveLicenseForProduct", new object[] {
                        Str_PCode,
                        Str_CPUID}, callback, asyncState);
        }
        
        /// <summary>
        /// Takes the IAsyncResult from the matching Begin call and blocks if the reply has not
        /// arrived yet. A SOAP fault or transport failure is thrown here, not from Begin.
        /// </summary>
        public System.Data.DataSet EndSLIMS_GetCurrentActiveLicenseForProduct(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Element 0 is the deserialized return value. Casting null to a reference type does
            // not throw, so a null DataSet comes back as null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Returns at once and reports through SLIMS_GetCurrentActiveLicenseForProductCompleted. A
        /// non-null userState identifies the call, and the base class rejects a userState still
        /// attached to another pending call, so reuse a state object only after its completion
        /// event.
        /// </summary>
        public void SLIMS_GetCurrentActiveLicenseForProductAsync(string Str_PCode, string Str_CPUID, object userState) {
            // The delegate is created on the first async call and kept in the field, so later
            // calls reuse it instead of allocating a new one.
            if ((this.SLIMS_GetCurrentActiveLicenseForProductOperationCompleted == null)) {
                this.SLIMS_GetCurrentActiveLicenseForProductOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_GetCurrentActiveLicenseForProductOperationCompleted);
            }
            // InvokeAsync captures the caller's synchronization context. In a UI or ASP.NET
            // context, the completion callback below is therefore posted back to that context.
            this.InvokeAsync("SLIMS_GetCurrentActiveLicenseForProduct", new object[] {
                        Str_PCode,
                        Str_CPUID}, this.SLIMS_GetCurrentActiveLicenseForProductOperationCompleted, userState);
        }
        
        /// <summary>
        /// A null userState leaves handlers without a token for telling replies apart when several
        /// of these calls are in flight at once.
        /// </summary>
        public void SLIMS_GetCurrentActiveLicenseForProductAsync(string Str_PCode, string Str_CPUID) {
            this.SLIMS_GetCurrentActiveLicenseForProductAsync(Str_PCode, Str_CPUID, null);
        }
        
        /// <summary>
        /// The base class calls this when the async call ends, whether it succeeded, failed or was
        /// cancelled, and passes an InvokeCompletedEventArgs as arg.
        /// </summary>
        private void OnSLIMS_GetCurrentActiveLicenseForProductOperationCompleted(object arg) {
            // If nothing is subscribed when the call ends, the outcome is dropped, including any
            // error. Attach handlers before starting the call.
            if ((this.SLIMS_GetCurrentActiveLicenseForProductCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the raw results array, the error, the cancel flag and the caller's state
                // into the operation's own event-args type. On the async path a failure arrives in
                // Error instead of being thrown.
                this.SLIMS_GetCurrentActiveLicenseForProductCompleted(this, new SLIMS_GetCurrentActiveLicenseForProductCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The attribute sets the SOAPAction header and the request and response namespaces. With
        /// Literal use and Wrapped style, each parameter name below becomes a child element name in
        /// the request wrapper, so renaming a parameter changes the XML that is sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.example/WebKeygen/SLIMS_InsertLicHistory", RequestNamespace="http://licensing.example/WebKeygen", ResponseNamespace="http://licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_InsertLicHistory(string licid, string pcode, string ver, string keycode, string CPUID, string sdate, string edate) {
            // Blocks until the reply arrives. The seven values are matched to parameters by
            // position, so a value at the wrong index is sent under the wrong element name. The
            // dates sdate and edate are plain strings, sent as given with no formatting by this
            // client.
            object[] results = this.Invoke("SLIMS_InsertLicHistory", new object[] {
                        licid,
                        pcode,
                        ver,
                        keycode,
                        CPUID,
                        sdate,
                        edate});
            // Element 0 is the web method's return value. Further elements would hold out
            // parameters, and this signature declares none.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Takes the same seven arguments as the blocking form, plus the standard callback and
        /// state. After the callback fires, the IAsyncResult must go to EndSLIMS_InsertLicHistory
        /// to obtain the bool or the error.
        /// </summary>
        public System.IAsyncResult BeginSLIMS_InsertLicHistory(string licid, string pcode, string ver, string keycode, string CPUID, string sdate, string edate, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SLIMS_InsertLicHistory", new object[] {
                        licid,
                        pcode,
                        ver,
                        keycode,
                        CPUID,
                        sdate,
                        edate}, callback, asyncState);
        }
        
        /// <summary>
        /// Unwraps the bool from element 0 of the finished call. Any fault recorded during the call
        /// is thrown from here.
        /// </summary>
        public bool EndSLIMS_InsertLicHistory(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The operation name passed below is SLIMS_InsertLicHistory, the blocking method, because
        /// its attribute describes the request. The name of this Async method would not resolve to
        /// any SOAP metadata.
        /// </summary>
        public void SLIMS_InsertLicHistoryAsync(string licid, string pcode, string ver, string keycode, string CPUID, string sdate, string edate, object userState) {
            // The field is filled once per client instance, and every later InsertLicHistory call
            // reuses the same delegate.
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
        
        /// <summary>
        /// Convenience overload that supplies a null userState.
        /// </summary>
        public void SLIMS_InsertLicHistoryAsync(string licid, string pcode, string ver, string keycode, string CPUID, string sdate, string edate) {
            this.SLIMS_InsertLicHistoryAsync(licid, pcode, ver, keycode, CPUID, sdate, edate, null);
        }
        
        /// <summary>
        /// Runs in the context captured when the call began, then forwards the result to
        /// SLIMS_InsertLicHistoryCompleted.
        /// </summary>
        private void OnSLIMS_InsertLicHistoryOperationCompleted(object arg) {
            // The subscriber check happens at completion time, so a handler removed before then
            // receives nothing.
            if ((this.SLIMS_InsertLicHistoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_InsertLicHistoryCompleted(this, new SLIMS_InsertLicHistoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Has no parameters, so the request body is just the empty wrapper element in the service
        /// namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.example/WebKeygen/SLIMS_GetUsersList", RequestNamespace="http://licensing.example/WebKeygen", ResponseNamespace="http://licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SLIMS_GetUsersList() {
            // The empty array matches the empty parameter list. The reply's element 0 is cast to a
            // DataSet.
            object[] results = this.Invoke("SLIMS_GetUsersList", new object[0]);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Even with no arguments, the empty array is still required so the base class can match it
        /// against the named method's zero parameters.
        /// </summary>
        public System.IAsyncResult BeginSLIMS_GetUsersList(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SLIMS_GetUsersList", new object[0], callback, asyncState);
        }
        
        /// <summary>
        /// Blocks if needed, then returns the users DataSet, or throws the failure recorded for
        /// this call.
        /// </summary>
        public System.Data.DataSet EndSLIMS_GetUsersList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// The only argument is the caller's state, which comes back as UserState in
        /// SLIMS_GetUsersListCompleted.
        /// </summary>
        public void SLIMS_GetUsersListAsync(object userState) {
            if ((this.SLIMS_GetUsersListOperationCompleted == null)) {
                this.SLIMS_GetUsersListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_GetUsersListOperationCompleted);
            }
            // The request goes out with the same empty argument array as the blocking form.
            this.InvokeAsync("SLIMS_GetUsersList", new object[0], this.SLIMS_GetUsersListOperationCompleted, userState);
        }
        
        public void SLIMS_GetUsersListAsync() {
            this.SLIMS_GetUsersListAsync(null);
        }
        
        /// <summary>
        /// Raises SLIMS_GetUsersListCompleted when a handler is attached. The raw results array
        /// goes into the event args untouched.
        /// </summary>
        private void OnSLIMS_GetUsersListOperationCompleted(object arg) {
            if ((this.SLIMS_GetUsersListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_GetUsersListCompleted(this, new SLIMS_GetUsersListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The wire element names come from these parameter names as written. That includes
        /// oldpcuid, which is spelled differently from oldcpuid in SLIMS_MoveLicense_Options, and
        /// changing either spelling changes the element sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.example/WebKeygen/SLIMS_MoveLicense", RequestNamespace="http://licensing.example/WebKeygen", ResponseNamespace="http://licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_MoveLicense(string userid, string licid, string oldpcuid, string newcpuid) {
            // Sends four strings in declared order: user, license, old machine id, new machine id.
            object[] results = this.Invoke("SLIMS_MoveLicense", new object[] {
                        userid,
                        licid,
                        oldpcuid,
                        newcpuid});
            // The bool is the service's answer for this move. A transport failure never reaches
            // this line, because Invoke throws first.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Starts the move without waiting. The same four-string order applies as in the blocking
        /// form.
        /// </summary>
        public System.IAsyncResult BeginSLIMS_MoveLicense(string userid, string licid, string oldpcuid, string newcpuid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SLIMS_MoveLicense", new object[] {
                        userid,
                        licid,
                        oldpcuid,
                        newcpuid}, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult from BeginSLIMS_MoveLicense, not one from another
        /// operation's Begin call.
        /// </summary>
        public bool EndSLIMS_MoveLicense(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Completion is reported through SLIMS_MoveLicenseCompleted, and userState lets a handler
        /// tell which move finished.
        /// </summary>
        public void SLIMS_MoveLicenseAsync(string userid, string licid, string oldpcuid, string newcpuid, object userState) {
            if ((this.SLIMS_MoveLicenseOperationCompleted == null)) {
                this.SLIMS_MoveLicenseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_MoveLicenseOperationCompleted);
            }
            // Uses the blocking method's name, so the SOAPAction and namespaces come from that
            // method's attribute.
            this.InvokeAsync("SLIMS_MoveLicense", new object[] {
                        userid,
                        licid,
                        oldpcuid,
                        newcpuid}, this.SLIMS_MoveLicenseOperationCompleted, userState);
        }
        
        public void SLIMS_MoveLicenseAsync(string userid, string licid, string oldpcuid, string newcpuid) {
            this.SLIMS_MoveLicenseAsync(userid, licid, oldpcuid, newcpuid, null);
        }
        
        /// <summary>
        /// Casts arg to InvokeCompletedEventArgs, the type the base class hands its completion
        /// callback.
        /// </summary>
        private void OnSLIMS_MoveLicenseOperationCompleted(object arg) {
            if ((this.SLIMS_MoveLicenseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_MoveLicenseCompleted(this, new SLIMS_MoveLicenseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Adds two bool flags after the four strings, and they are serialized as XML booleans.
        /// Element order in the request follows the parameter order here.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.example/WebKeygen/SLIMS_MoveLicense_Options", RequestNamespace="http://licensing.example/WebKeygen", ResponseNamespace="http://licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_MoveLicense_Options(string userid, string licid, string oldcpuid, string newcpuid, bool SaveHistory, bool DecMaxMoves) {
            // SaveHistory and DecMaxMoves are boxed into the object array. The base class
            // serializes them according to the bool parameter types declared above.
            object[] results = this.Invoke("SLIMS_MoveLicense_Options", new object[] {
                        userid,
                        licid,
                        oldcpuid,
                        newcpuid,
                        SaveHistory,
                        DecMaxMoves});
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Takes the same six arguments as the blocking form, plus callback and state.
        /// </summary>
        public System.IAsyncResult BeginSLIMS_MoveLicense_Options(string userid, string licid, string oldcpuid, string newcpuid, bool SaveHistory, bool DecMaxMoves, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SLIMS_MoveLicense_Options", new object[] {
                        userid,
                        licid,
                        oldcpuid,
                        newcpuid,
                        SaveHistory,
                        DecMaxMoves}, callback, asyncState);
        }
        
        public bool EndSLIMS_MoveLicense_Options(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Passes both flags through unchanged. This client applies no default or validation to
        /// them.
        /// </summary>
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
        
        public void SLIMS_MoveLicense_OptionsAsync(string userid, string licid, string oldcpuid, string newcpuid, bool SaveHistory, bool DecMaxMoves) {
            this.SLIMS_MoveLicense_OptionsAsync(userid, licid, oldcpuid, newcpuid, SaveHistory, DecMaxMoves, null);
        }
        
        /// <summary>
        /// Forwards results, error, cancel flag and state to SLIMS_MoveLicense_OptionsCompleted.
        /// </summary>
        private void OnSLIMS_MoveLicense_OptionsOperationCompleted(object arg) {
            if ((this.SLIMS_MoveLicense_OptionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_MoveLicense_OptionsCompleted(this, new SLIMS_MoveLicense_OptionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// newval is a string, so this client does no numeric check on it and sends the text as
        /// given.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.example/WebKeygen/SLIMS_SetMaxMoves", RequestNamespace="http://licensing.example/WebKeygen", ResponseNamespace="http://licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_SetMaxMoves(string userid, string licid, string newval) {
            // Three values go out, in the order user, license, new value.
            object[] results = this.Invoke("SLIMS_SetMaxMoves", new object[] {
                        userid,
                        licid,
                        newval});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginSLIMS_SetMaxMoves(string userid, string licid, string newval, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SLIMS_SetMaxMoves", new object[] {
                        userid,
                        licid,
                        newval}, callback, asyncState);
        }
        
        public bool EndSLIMS_SetMaxMoves(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Reports through SLIMS_SetMaxMovesCompleted. Reusing a userState that is still pending
        /// causes the base class to reject the call.
        /// </summary>
        public void SLIMS_SetMaxMovesAsync(string userid, string licid, string newval, object userState) {
            if ((this.SLIMS_SetMaxMovesOperationCompleted == null)) {
                this.SLIMS_SetMaxMovesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_SetMaxMovesOperationCompleted);
            }
            this.InvokeAsync("SLIMS_SetMaxMoves", new object[] {
                        userid,
                        licid,
                        newval}, this.SLIMS_SetMaxMovesOperationCompleted, userState);
        }
        
        public void SLIMS_SetMaxMovesAsync(string userid, string licid, string newval) {
            this.SLIMS_SetMaxMovesAsync(userid, licid, newval, null);
        }
        
        /// <summary>
        /// With no subscriber, the bool result of this call is discarded.
        /// </summary>
        private void OnSLIMS_SetMaxMovesOperationCompleted(object arg) {
            if ((this.SLIMS_SetMaxMovesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_SetMaxMovesCompleted(this, new SLIMS_SetMaxMovesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// mdate travels as an unformatted string, so the caller must supply it in whatever form
        /// the service expects.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.example/WebKeygen/SLIMS_UpdateMaintenance", RequestNamespace="http://licensing.example/WebKeygen", ResponseNamespace="http://licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_UpdateMaintenance(string userid, string licid, string mdate) {
            // Blocks for the reply. Faults arrive as exceptions, not as a false return.
            object[] results = this.Invoke("SLIMS_UpdateMaintenance", new object[] {
                        userid,
                        licid,
                        mdate});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginSLIMS_UpdateMaintenance(string userid, string licid, string mdate, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SLIMS_UpdateMaintenance", new object[] {
                        userid,
                        licid,
                        mdate}, callback, asyncState);
        }
        
        public bool EndSLIMS_UpdateMaintenance(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The delegate is built once per client instance, as for the other operations.
        /// </summary>
        public void SLIMS_UpdateMaintenanceAsync(string userid, string licid, string mdate, object userState) {
            if ((this.SLIMS_UpdateMaintenanceOperationCompleted == null)) {
                this.SLIMS_UpdateMaintenanceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_UpdateMaintenanceOperationCompleted);
            }
            this.InvokeAsync("SLIMS_UpdateMaintenance", new object[] {
                        userid,
                        licid,
                        mdate}, this.SLIMS_UpdateMaintenanceOperationCompleted, userState);
        }
        
        public void SLIMS_UpdateMaintenanceAsync(string userid, string licid, string mdate) {
            this.SLIMS_UpdateMaintenanceAsync(userid, licid, mdate, null);
        }
        
        private void OnSLIMS_UpdateMaintenanceOperationCompleted(object arg) {
            if ((this.SLIMS_UpdateMaintenanceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_UpdateMaintenanceCompleted(this, new SLIMS_UpdateMaintenanceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a single argument, the license id, in a one-element array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.example/WebKeygen/SLIMS_UpgradeVersionForLicID", RequestNamespace="http://licensing.example/WebKeygen", ResponseNamespace="http://licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_UpgradeVersionForLicID(string licid) {
            // The one-element array maps to the lone licid parameter, which becomes the licid
            // element in the request.
            object[] results = this.Invoke("SLIMS_UpgradeVersionForLicID", new object[] {
                        licid});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginSLIMS_UpgradeVersionForLicID(string licid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SLIMS_UpgradeVersionForLicID", new object[] {
                        licid}, callback, asyncState);
        }
        
        public bool EndSLIMS_UpgradeVersionForLicID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Completion goes to SLIMS_UpgradeVersionForLicIDCompleted, carrying the bool result in
        /// the raw results array.
        /// </summary>
        public void SLIMS_UpgradeVersionForLicIDAsync(string licid, object userState) {
            if ((this.SLIMS_UpgradeVersionForLicIDOperationCompleted == null)) {
                this.SLIMS_UpgradeVersionForLicIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_UpgradeVersionForLicIDOperationCompleted);
            }
            this.InvokeAsync("SLIMS_UpgradeVersionForLicID", new object[] {
                        licid}, this.SLIMS_UpgradeVersionForLicIDOperationCompleted, userState);
        }
        
        public void SLIMS_UpgradeVersionForLicIDAsync(string licid) {
            this.SLIMS_UpgradeVersionForLicIDAsync(licid, null);
        }
        
        private void OnSLIMS_UpgradeVersionForLicIDOperationCompleted(object arg) {
            if ((this.SLIMS_UpgradeVersionForLicIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_UpgradeVersionForLicIDCompleted(this, new SLIMS_UpgradeVersionForLicIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// lictime is a string and is passed through unchanged, like the other date and time values
        /// in this client.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.example/WebKeygen/SLIMS_UpdateLicTime", RequestNamespace="http://licensing.example/WebKeygen", ResponseNamespace="http://licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_UpdateLicTime(string userid, string licid, string lictime) {
            object[] results = this.Invoke("SLIMS_UpdateLicTime", new object[] {
                        userid,
                        licid,
                        lictime});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginSLIMS_UpdateLicTime(string userid, string licid, string lictime, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SLIMS_UpdateLicTime", new object[] {
                        userid,
                        licid,
                        lictime}, callback, asyncState);
        }
        
        public bool EndSLIMS_UpdateLicTime(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Same flow as the other Async methods: build the callback once, then hand the three
        /// strings to InvokeAsync.
        /// </summary>
        public void SLIMS_UpdateLicTimeAsync(string userid, string licid, string lictime, object userState) {
            if ((this.SLIMS_UpdateLicTimeOperationCompleted == null)) {
                this.SLIMS_UpdateLicTimeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_UpdateLicTimeOperationCompleted);
            }
            this.InvokeAsync("SLIMS_UpdateLicTime", new object[] {
                        userid,
                        licid,
                        lictime}, this.SLIMS_UpdateLicTimeOperationCompleted, userState);
        }
        
        public void SLIMS_UpdateLicTimeAsync(string userid, string licid, string lictime) {
            this.SLIMS_UpdateLicTimeAsync(userid, licid, lictime, null);
        }
        
        private void OnSLIMS_UpdateLicTimeOperationCompleted(object arg) {
            if ((this.SLIMS_UpdateLicTimeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_UpdateLicTimeCompleted(this, new SLIMS_UpdateLicTimeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// maxusers is sent as a string, not a number, next to the license time. The four values go
        /// out in the declared order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.example/WebKeygen/SLIMS_UpdateFloatingLic", RequestNamespace="http://licensing.example/WebKeygen", ResponseNamespace="http://licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_UpdateFloatingLic(string userid, string licid, string lictime, string maxusers) {
            object[] results = this.Invoke("SLIMS_UpdateFloatingLic", new object[] {
                        userid,
                        licid,
                        lictime,
                        maxusers});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginSLIMS_UpdateFloatingLic(string userid, string licid, string lictime, string maxusers, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SLIMS_UpdateFloatingLic", new object[] {
                        userid,
                        licid,
                        lictime,
                        maxusers}, callback, asyncState);
        }
        
        public bool EndSLIMS_UpdateFloatingLic(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Completion is raised on SLIMS_UpdateFloatingLicCompleted, in the context captured here.
        /// </summary>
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
        
        public void SLIMS_UpdateFloatingLicAsync(string userid, string licid, string lictime, string maxusers) {
            this.SLIMS_UpdateFloatingLicAsync(userid, licid, lictime, maxusers, null);
        }
        
        private void OnSLIMS_UpdateFloatingLicOperationCompleted(object arg) {
            if ((this.SLIMS_UpdateFloatingLicCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_UpdateFloatingLicCompleted(this, new SLIMS_UpdateFloatingLicCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a DataSet rather than a bool. Str_Active is a string, not a bool, and is sent as
        /// given.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.example/WebKeygen/SLIMS_AddNewUser", RequestNamespace="http://licensing.example/WebKeygen", ResponseNamespace="http://licensing.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SLIMS_AddNewUser(string Str_Login, string Str_Email, string Str_Company, string Str_Alt1, string Str_Alt2, string Str_Alt3, string Str_Active) {
            // Seven strings in declared order make up the request. Str_Alt1 to Str_Alt3 become
            // separate elements named after the parameters.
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
        
        public System.IAsyncResult BeginSLIMS_AddNewUser(string Str_Login, string Str_Email, string Str_Company, string Str_Alt1, string Str_Alt2, string Str_Alt3, string Str_Active, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SLIMS_AddNewUser", new object[] {
                        Str_Login,
                        Str_Email,
                        Str_Company,
                        Str_Alt1,
                        Str_Alt2,
                        Str_Alt3,
                        Str_Active}, callback, asyncState);
        }
        
        /// <summary>
        /// Element 0 of the finished call is cast to the DataSet that the service returns for the
        /// new user.
        /// </summary>
        public System.Data.DataSet EndSLIMS_AddNewUser(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Reports through SLIMS_AddNewUserCompleted. A non-null userState must not belong to
        /// another AddNewUser call that is still pending.
        /// </summary>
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
        
        public void SLIMS_AddNewUserAsync(string Str_Login, string Str_Email, string Str_Company, string Str_Alt1, string Str_Alt2, string Str_Alt3, string Str_Active) {
            this.SLIMS_AddNewUserAsync(Str_Login, Str_Email, Str_Company, Str_Alt1, Str_Alt2, Str_Alt3, Str_Active, null);
        }
        
        /// <summary>
        /// Last completion handler in this group. It forwards everything to
        /// SLIMS_AddNewUserCompleted only when a handler is attached.
        /// </summary>
        private void OnSLIMS_AddNewUserOperationCompleted(object arg) {
            if ((this.SLIMS_AddNewUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_AddNewUserCompleted(this, new SLIMS_AddNewUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
