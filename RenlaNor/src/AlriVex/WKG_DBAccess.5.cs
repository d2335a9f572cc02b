/*
 * Wraps eight operations of a remote SOAP service (user deletion, license add, delete and update,
 * registration-ID lookups and order placement) as methods on an HTTP SOAP client proxy. Each
 * operation comes in three call styles: a blocking call, a Begin/End pair built on IAsyncResult,
 * and an event-based Async call with a private completion handler. Every style packs its arguments
 * into an object array in parameter order and hands it to the inherited Invoke, BeginInvoke or
 * InvokeAsync, which serialize the request and return the response elements as an object array.
 * Slot 0 of that array is cast to bool or DataSet. The only state shared between calls is one
 * completion delegate per operation, created on the first event-based call and reused afterwards.
 */
namespace AlriVex {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Data;

    public partial class WKG_DBAccess : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The first string is the SOAPAction header sent with the request. Wrapped literal style
        /// sends one request element named after the operation in RequestNamespace, with one child
        /// element per parameter named exactly as the C# parameter, so renaming a parameter changes
        /// the XML the server receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.keygen-vendor.example/WebKeygen/SLIMS_DeleteUser", RequestNamespace="http://www.keygen-vendor.example/WebKeygen", ResponseNamespace="http://www.keygen-vendor.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_DeleteUser(string userid) {
            // Invoke finds this method's serialization metadata by the name string, so the string
            // must match the method name exactly. The call blocks until the response arrives, and
            // a SOAP fault comes back as a thrown exception rather than a false result.
            object[] results = this.Invoke("SLIMS_DeleteUser", new object[] {
                        userid});
            // Slot 0 holds the deserialized return element; the unboxing cast assumes the server
            // replied with a boolean.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Starts the same request without blocking. The callback fires when the response is ready,
        /// and asyncState comes back as the AsyncState of the returned IAsyncResult. The caller
        /// must pass that result to EndSLIMS_DeleteUser to get the value.
        /// </summary>
        public System.IAsyncResult BeginSLIMS_DeleteUser(string userid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SLIMS_DeleteUser", new object[] {
                        userid}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke waits if the call has not finished yet and throws any error the call hit, so
        /// exceptions surface here rather than in Begin.
        /// </summary>
        public bool EndSLIMS_DeleteUser(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Event-based variant. InvokeAsync captures the caller's synchronization context, so the
        /// completion delegate is posted back there, for example to a UI thread. userState is
        /// returned in the completion args and is the key CancelAsync uses to find this call.
        /// </summary>
        public void SLIMS_DeleteUserAsync(string userid, object userState) {
            // The delegate is created on the first call and kept in the field, so repeated calls
            // do not allocate a new one each time.
            if ((this.SLIMS_DeleteUserOperationCompleted == null)) {
                this.SLIMS_DeleteUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_DeleteUserOperationCompleted);
            }
            this.InvokeAsync("SLIMS_DeleteUser", new object[] {
                        userid}, this.SLIMS_DeleteUserOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes a null userState, so the completion args carry a null UserState and the caller
        /// cannot tell concurrent calls apart by state.
        /// </summary>
        public void SLIMS_DeleteUserAsync(string userid) {
            this.SLIMS_DeleteUserAsync(userid, null);
        }
        
        /// <summary>
        /// Receives the framework's completion object. If nobody has subscribed to
        /// SLIMS_DeleteUserCompleted, the result and any error are dropped without notice.
        /// </summary>
        private void OnSLIMS_DeleteUserOperationCompleted(object arg) {
            if ((this.SLIMS_DeleteUserCompleted != null)) {
                // InvokeAsync hands this callback an InvokeCompletedEventArgs, so the cast matches
                // what it receives.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies the raw Results array, Error, Cancelled flag and UserState into the typed
                // args before raising the event, with this proxy as the sender.
                this.SLIMS_DeleteUserCompleted(this, new SLIMS_DeleteUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same pattern as SLIMS_DeleteUser but with two request children, userid then licid, under
        /// a separate SOAPAction.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.keygen-vendor.example/WebKeygen/SLIMS_DeleteLicense", RequestNamespace="http://www.keygen-vendor.example/WebKeygen", ResponseNamespace="http://www.keygen-vendor.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_DeleteLicense(string userid, string licid) {
            // The array is matched to parameters by position, so swapping userid and licid here
            // would send each value under the other element name.
            object[] results = this.Invoke("SLIMS_DeleteLicense", new object[] {
                        userid,
                        licid});
            // Boolean reply from the server, unboxed from slot 0.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start; the argument order must stay identical to the synchronous method,
        /// because BeginInvoke reuses that method's metadata through the name string.
        /// </summary>
        public System.IAsyncResult BeginSLIMS_DeleteLicense(string userid, string licid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SLIMS_DeleteLicense", new object[] {
                        userid,
                        licid}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until completion if needed and rethrows the call's error before the result is
        /// unboxed.
        /// </summary>
        public bool EndSLIMS_DeleteLicense(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The completion delegate for this operation is separate from the one used by
        /// SLIMS_DeleteUser, so each operation raises only its own event.
        /// </summary>
        public void SLIMS_DeleteLicenseAsync(string userid, string licid, object userState) {
            if ((this.SLIMS_DeleteLicenseOperationCompleted == null)) {
                this.SLIMS_DeleteLicenseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_DeleteLicenseOperationCompleted);
            }
            this.InvokeAsync("SLIMS_DeleteLicense", new object[] {
                        userid,
                        licid}, this.SLIMS_DeleteLicenseOperationCompleted, userState);
        }
        
        /// <summary>
        /// Convenience overload that forwards a null userState.
        /// </summary>
        public void SLIMS_DeleteLicenseAsync(string userid, string licid) {
            this.SLIMS_DeleteLicenseAsync(userid, licid, null);
        }
        
        /// <summary>
        /// Raises SLIMS_DeleteLicenseCompleted only when a handler is attached; otherwise the
        /// outcome is discarded.
        /// </summary>
        private void OnSLIMS_DeleteLicenseOperationCompleted(object arg) {
            if ((this.SLIMS_DeleteLicenseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_DeleteLicenseCompleted(this, new SLIMS_DeleteLicenseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Eleven request children. Their element names are the parameter names verbatim, prefixes
        /// included (for example Str_UserID, Bool_IsFloating), and the bool and int values are
        /// serialized as XML boolean and integer text.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.keygen-vendor.example/WebKeygen/SLIMS_AddNewUserLicense", RequestNamespace="http://www.keygen-vendor.example/WebKeygen", ResponseNamespace="http://www.keygen-vendor.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_AddNewUserLicense(string Str_UserID, string Str_PCode, string Str_Version, string Str_CPUID, string Str_MDate, bool Bool_IsFloating, int Int_NumOfUsers, int Int_LicTime, string Str_PDate, bool Bool_IsRenewable, int Int_MaxMoves) {
            // Value types such as Bool_IsFloating and Int_MaxMoves are boxed into the object
            // array. The position of each entry must match the declaration order for the
            // serializer to name it correctly.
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
            // True or false as returned by the server; transport or fault errors throw instead.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The callback and asyncState trail the eleven operation arguments and are not part of the
        /// SOAP message.
        /// </summary>
        public System.IAsyncResult BeginSLIMS_AddNewUserLicense(string Str_UserID, string Str_PCode, string Str_Version, string Str_CPUID, string Str_MDate, bool Bool_IsFloating, int Int_NumOfUsers, int Int_LicTime, string Str_PDate, bool Bool_IsRenewable, int Int_MaxMoves, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SLIMS_AddNewUserLicense", new object[] {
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
                        Int_MaxMoves}, callback, asyncState);
        }
        
        /// <summary>
        /// Pairs with BeginSLIMS_AddNewUserLicense; calling it on the IAsyncResult of that Begin
        /// call yields the boolean reply.
        /// </summary>
        public bool EndSLIMS_AddNewUserLicense(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Same eleven values as the blocking call, sent through InvokeAsync with this operation's
        /// lazily created completion delegate.
        /// </summary>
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
        
        /// <summary>
        /// Forwards every argument unchanged and adds a null userState as the last argument.
        /// </summary>
        public void SLIMS_AddNewUserLicenseAsync(string Str_UserID, string Str_PCode, string Str_Version, string Str_CPUID, string Str_MDate, bool Bool_IsFloating, int Int_NumOfUsers, int Int_LicTime, string Str_PDate, bool Bool_IsRenewable, int Int_MaxMoves) {
            this.SLIMS_AddNewUserLicenseAsync(Str_UserID, Str_PCode, Str_Version, Str_CPUID, Str_MDate, Bool_IsFloating, Int_NumOfUsers, Int_LicTime, Str_PDate, Bool_IsRenewable, Int_MaxMoves, null);
        }
        
        /// <summary>
        /// Turns the generic completion data into SLIMS_AddNewUserLicenseCompletedEventArgs for
        /// subscribers.
        /// </summary>
        private void OnSLIMS_AddNewUserLicenseOperationCompleted(object arg) {
            if ((this.SLIMS_AddNewUserLicenseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_AddNewUserLicenseCompleted(this, new SLIMS_AddNewUserLicenseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same eleven-field shape as SLIMS_AddNewUserLicense except that the first element is
        /// Str_OrderID instead of Str_UserID. It has its own SOAPAction and operation name, so the
        /// server treats it as a distinct method.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.keygen-vendor.example/WebKeygen/SLIMS_AddNewUserLicense2", RequestNamespace="http://www.keygen-vendor.example/WebKeygen", ResponseNamespace="http://www.keygen-vendor.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_AddNewUserLicense2(string Str_OrderID, string Str_PCode, string Str_Version, string Str_CPUID, string Str_MDate, bool Bool_IsFloating, int Int_NumOfUsers, int Int_LicTime, string Str_PDate, bool Bool_IsRenewable, int Int_MaxMoves) {
            // The first slot now carries the order identifier; the other ten positions match
            // SLIMS_AddNewUserLicense one for one.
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
            // Unboxes the server's boolean reply.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous start. Results come back only through EndSLIMS_AddNewUserLicense2, not
        /// through the callback's arguments.
        /// </summary>
        public System.IAsyncResult BeginSLIMS_AddNewUserLicense2(string Str_OrderID, string Str_PCode, string Str_Version, string Str_CPUID, string Str_MDate, bool Bool_IsFloating, int Int_NumOfUsers, int Int_LicTime, string Str_PDate, bool Bool_IsRenewable, int Int_MaxMoves, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SLIMS_AddNewUserLicense2", new object[] {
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
                        Int_MaxMoves}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for and rethrows from the pending call, then reads slot 0.
        /// </summary>
        public bool EndSLIMS_AddNewUserLicense2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Uses its own completion field, so its event never fires for SLIMS_AddNewUserLicense
        /// calls and the reverse.
        /// </summary>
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
        
        /// <summary>
        /// Null-state overload of the event-based call.
        /// </summary>
        public void SLIMS_AddNewUserLicense2Async(string Str_OrderID, string Str_PCode, string Str_Version, string Str_CPUID, string Str_MDate, bool Bool_IsFloating, int Int_NumOfUsers, int Int_LicTime, string Str_PDate, bool Bool_IsRenewable, int Int_MaxMoves) {
            this.SLIMS_AddNewUserLicense2Async(Str_OrderID, Str_PCode, Str_Version, Str_CPUID, Str_MDate, Bool_IsFloating, Int_NumOfUsers, Int_LicTime, Str_PDate, Bool_IsRenewable, Int_MaxMoves, null);
        }
        
        /// <summary>
        /// Raises SLIMS_AddNewUserLicense2Completed when at least one handler is attached.
        /// </summary>
        private void OnSLIMS_AddNewUserLicense2OperationCompleted(object arg) {
            if ((this.SLIMS_AddNewUserLicense2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_AddNewUserLicense2Completed(this, new SLIMS_AddNewUserLicense2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Twelve request children: the same list as SLIMS_AddNewUserLicense with licid inserted
        /// second. Note that licid has no prefix, unlike its neighbours, and that name becomes its
        /// XML element name as is.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.keygen-vendor.example/WebKeygen/SLIMS_UpdateUserLicense", RequestNamespace="http://www.keygen-vendor.example/WebKeygen", ResponseNamespace="http://www.keygen-vendor.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_UpdateUserLicense(string Str_UserID, string licid, string Str_PCode, string Str_Version, string Str_CPUID, string Str_MDate, bool Bool_IsFloating, int Int_NumOfUsers, int Int_LicTime, string Str_PDate, bool Bool_IsRenewable, int Int_MaxMoves) {
            // licid sits in slot 1, directly after Str_UserID, which shifts every later field by
            // one position compared with the add operations.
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
            // Boolean reply unboxed from slot 0.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Same twelve arguments plus callback and state; BeginInvoke reads the layout from the
        /// synchronous method through the name string.
        /// </summary>
        public System.IAsyncResult BeginSLIMS_UpdateUserLicense(string Str_UserID, string licid, string Str_PCode, string Str_Version, string Str_CPUID, string Str_MDate, bool Bool_IsFloating, int Int_NumOfUsers, int Int_LicTime, string Str_PDate, bool Bool_IsRenewable, int Int_MaxMoves, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SLIMS_UpdateUserLicense", new object[] {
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
                        Int_MaxMoves}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call started by BeginSLIMS_UpdateUserLicense and returns its boolean.
        /// </summary>
        public bool EndSLIMS_UpdateUserLicense(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Event-based update; the completion delegate is created once and reused for later calls.
        /// </summary>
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
        
        /// <summary>
        /// Forwards all twelve values with a null userState.
        /// </summary>
        public void SLIMS_UpdateUserLicenseAsync(string Str_UserID, string licid, string Str_PCode, string Str_Version, string Str_CPUID, string Str_MDate, bool Bool_IsFloating, int Int_NumOfUsers, int Int_LicTime, string Str_PDate, bool Bool_IsRenewable, int Int_MaxMoves) {
            this.SLIMS_UpdateUserLicenseAsync(Str_UserID, licid, Str_PCode, Str_Version, Str_CPUID, Str_MDate, Bool_IsFloating, Int_NumOfUsers, Int_LicTime, Str_PDate, Bool_IsRenewable, Int_MaxMoves, null);
        }
        
        /// <summary>
        /// Wraps the completion data in SLIMS_UpdateUserLicenseCompletedEventArgs and raises the
        /// event if anyone subscribed.
        /// </summary>
        private void OnSLIMS_UpdateUserLicenseOperationCompleted(object arg) {
            if ((this.SLIMS_UpdateUserLicenseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_UpdateUserLicenseCompleted(this, new SLIMS_UpdateUserLicenseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Unlike the operations above, the reply is a DataSet. The serializer rebuilds it from the
        /// schema and data the service sends back, so the caller reads its tables rather than a
        /// flag.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.keygen-vendor.example/WebKeygen/SLIMS_GetRID", RequestNamespace="http://www.keygen-vendor.example/WebKeygen", ResponseNamespace="http://www.keygen-vendor.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SLIMS_GetRID(string companyname, string email, string licenses) {
            // Three string parameters in the order companyname, email, licenses; null strings are
            // serialized as absent elements by the literal serializer.
            object[] results = this.Invoke("SLIMS_GetRID", new object[] {
                        companyname,
                        email,
                        licenses});
            // Casts the deserialized reply to DataSet; a missing reply element would make this
            // null rather than throw.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous start of the DataSet-returning lookup.
        /// </summary>
        public System.IAsyncResult BeginSLIMS_GetRID(string companyname, string email, string licenses, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SLIMS_GetRID", new object[] {
                        companyname,
                        email,
                        licenses}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the DataSet once the call completes, or throws the call's error.
        /// </summary>
        public System.Data.DataSet EndSLIMS_GetRID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Event-based variant; the DataSet arrives inside the completion args' Results array.
        /// </summary>
        public void SLIMS_GetRIDAsync(string companyname, string email, string licenses, object userState) {
            if ((this.SLIMS_GetRIDOperationCompleted == null)) {
                this.SLIMS_GetRIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_GetRIDOperationCompleted);
            }
            this.InvokeAsync("SLIMS_GetRID", new object[] {
                        companyname,
                        email,
                        licenses}, this.SLIMS_GetRIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Overload without user state.
        /// </summary>
        public void SLIMS_GetRIDAsync(string companyname, string email, string licenses) {
            this.SLIMS_GetRIDAsync(companyname, email, licenses, null);
        }
        
        /// <summary>
        /// Raises SLIMS_GetRIDCompleted with the DataSet-bearing results when a handler is
        /// attached.
        /// </summary>
        private void OnSLIMS_GetRIDOperationCompleted(object arg) {
            if ((this.SLIMS_GetRIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_GetRIDCompleted(this, new SLIMS_GetRIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Extends the SLIMS_GetRID parameter list with subsperiod, pcode and ispaymentreceived.
        /// ispaymentreceived is an int, not a bool, so it travels as integer text such as 0 or 1.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.keygen-vendor.example/WebKeygen/SLIMS_GetRegID", RequestNamespace="http://www.keygen-vendor.example/WebKeygen", ResponseNamespace="http://www.keygen-vendor.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SLIMS_GetRegID(string companyname, string email, string licenses, int subsperiod, string pcode, int ispaymentreceived) {
            // Six values in declaration order; the two ints are boxed.
            object[] results = this.Invoke("SLIMS_GetRegID", new object[] {
                        companyname,
                        email,
                        licenses,
                        subsperiod,
                        pcode,
                        ispaymentreceived});
            // DataSet reply, cast from slot 0.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous start with the same six arguments.
        /// </summary>
        public System.IAsyncResult BeginSLIMS_GetRegID(string companyname, string email, string licenses, int subsperiod, string pcode, int ispaymentreceived, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SLIMS_GetRegID", new object[] {
                        companyname,
                        email,
                        licenses,
                        subsperiod,
                        pcode,
                        ispaymentreceived}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the pending call and returns its DataSet.
        /// </summary>
        public System.Data.DataSet EndSLIMS_GetRegID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Lazily creates this operation's completion delegate, then starts the event-based
        /// request.
        /// </summary>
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
        
        /// <summary>
        /// Forwards a null userState.
        /// </summary>
        public void SLIMS_GetRegIDAsync(string companyname, string email, string licenses, int subsperiod, string pcode, int ispaymentreceived) {
            this.SLIMS_GetRegIDAsync(companyname, email, licenses, subsperiod, pcode, ispaymentreceived, null);
        }
        
        /// <summary>
        /// Raises SLIMS_GetRegIDCompleted for subscribers.
        /// </summary>
        private void OnSLIMS_GetRegIDOperationCompleted(object arg) {
            if ((this.SLIMS_GetRegIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_GetRegIDCompleted(this, new SLIMS_GetRegIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same six values as SLIMS_GetRegID plus two dates. orderdate is a plain DateTime and is
        /// always sent. enddate is nullable and marked IsNullable=true, so when it has no value an
        /// element with xsi:nil="true" is sent instead of the element being left out.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.keygen-vendor.example/WebKeygen/SLIMS_PlaceOrder", RequestNamespace="http://www.keygen-vendor.example/WebKeygen", ResponseNamespace="http://www.keygen-vendor.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SLIMS_PlaceOrder(string companyname, string email, string licenses, int subsperiod, string pcode, int ispaymentreceived, System.DateTime orderdate, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> enddate) {
            // A Nullable<DateTime> with no value boxes to null in this array, which is what the
            // serializer turns into the nil element.
            object[] results = this.Invoke("SLIMS_PlaceOrder", new object[] {
                        companyname,
                        email,
                        licenses,
                        subsperiod,
                        pcode,
                        ispaymentreceived,
                        orderdate,
                        enddate});
            // The order result comes back as a DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// The enddate parameter here carries no IsNullable attribute, but BeginInvoke takes its
        /// layout from the synchronous SLIMS_PlaceOrder through the name string, so null handling
        /// is the same.
        /// </summary>
        public System.IAsyncResult BeginSLIMS_PlaceOrder(string companyname, string email, string licenses, int subsperiod, string pcode, int ispaymentreceived, System.DateTime orderdate, System.Nullable<System.DateTime> enddate, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SLIMS_PlaceOrder", new object[] {
                        companyname,
                        email,
                        licenses,
                        subsperiod,
                        pcode,
                        ispaymentreceived,
                        orderdate,
                        enddate}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the order call, rethrows its error, and returns the DataSet.
        /// </summary>
        public System.Data.DataSet EndSLIMS_PlaceOrder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Event-based order placement; completion is posted back to the caller's captured
        /// synchronization context.
        /// </summary>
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
        
        /// <summary>
        /// Forwards both dates and a null userState.
        /// </summary>
        public void SLIMS_PlaceOrderAsync(string companyname, string email, string licenses, int subsperiod, string pcode, int ispaymentreceived, System.DateTime orderdate, System.Nullable<System.DateTime> enddate) {
            this.SLIMS_PlaceOrderAsync(companyname, email, licenses, subsperiod, pcode, ispaymentreceived, orderdate, enddate, null);
        }
        
        /// <summary>
        /// Raises SLIMS_PlaceOrderCompleted with the typed args if a handler is attached; otherwise
        /// the reply and any error are ignored.
        /// </summary>
        private void OnSLIMS_PlaceOrderOperationCompleted(object arg) {
            if ((this.SLIMS_PlaceOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SLIMS_PlaceOrderCompleted(this, new SLIMS_PlaceOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
