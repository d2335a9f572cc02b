/*
 * A client-side SOAP proxy that forwards calls to a remote web service. Each remote operation is
 * offered as a blocking call, a Begin/End pair and an event-based Async call that reports back
 * through a completion event. Blocking and Begin/End calls go straight through Invoke, BeginInvoke
 * and EndInvoke of SoapHttpClientProtocol. These look up the operation by its method-name string
 * and take the SOAP action and namespaces from the attribute on the matching blocking method.
 * Async calls give InvokeAsync a cached SendOrPostCallback, which turns the framework result into
 * typed event args and passes them to a raise_ method that invokes the handlers stored in that
 * event's backing field.
 */
namespace AlriVex {
    using System;
    using System.ComponentModel;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    public partial class WKG_DBAccess : System.Web.Services.Protocols.SoapHttpClientProtocol {

        // Handlers of the events declared with explicit accessors below.
        private SLIMS_DeleteLicensesCompletedEventHandler caf;
        /// <summary>
        /// Each of these fields stays null until a handler is added and goes back to null once the
        /// last one is removed. That null is what the matching raise_ method tests for before it
        /// invokes anything.
        /// </summary>
        private SLIMS_GetUnreleasedCPUIDCompletedEventHandler cag;
        private SLIMS_GetProductCode_FromRIDCompletedEventHandler cah;
        private SLIMS_GetRegProdListForCPUIDCompletedEventHandler cai;
        private SLIMS_GetActiveProdsForCPUIDCompletedEventHandler caj;
        private SLIMS_ValidateSystemDateCompletedEventHandler cak;
        private SLIMS_GetPluginInfoFromCpuidCompletedEventHandler cal;
        private SLIMS_CreateSessionOrderCompletedEventHandler cam;
        private SLIMS_IncreaseUsersForSessionCompletedEventHandler can;
        private SLIMS_DecreaseUsersForSessionCompletedEventHandler cao;
        private SLIMS_SetUsersCountForSessionCompletedEventHandler cap;
        private SLIMS_ChangeEndDateCompletedEventHandler caq;
        private SLIMS_GetOrderDetailsFromRIDCompletedEventHandler car;

        /// <summary>
        /// Reads the event's current delegate into a local exactly once. A handler removed on
        /// another thread between the null test and the call therefore cannot leave a null to be
        /// invoked. Handlers run synchronously on the raising thread, in the order they were added,
        /// and an exception thrown by one stops the ones after it.
        /// </summary>
        protected void raise_SLIMS_ModifySubsPeriodCompleted(object value0, SLIMS_ModifySubsPeriodCompletedEventArgs value1) {
			SLIMS_ModifySubsPeriodCompletedEventHandler handler = SLIMS_ModifySubsPeriodCompleted;
			if (handler != null) {
				handler(value0, value1);
			}	
		}

        /// <summary>
        /// Explicit accessors keep the handler list in caf. Delegate.Combine on a null field just
        /// yields the new handler, and adding the same handler twice makes it run twice per
        /// completion.
        /// </summary>
        public event SLIMS_DeleteLicensesCompletedEventHandler SLIMS_DeleteLicensesCompleted {
            add {
                caf = (SLIMS_DeleteLicensesCompletedEventHandler)System.Delegate.Combine(caf, value);
            }
            remove {
                // Delegate.Remove drops the last occurrence of the given handler and leaves the
                // list unchanged if the handler is absent. Removing the final handler sets caf
                // back to null, so later raises do nothing.
                caf = (SLIMS_DeleteLicensesCompletedEventHandler)System.Delegate.Remove(caf, value);
            }
        }

        /// <summary>
        /// Invokes the handlers held in caf with the sender and args it receives. Nothing happens
        /// if no one is subscribed.
        /// </summary>
        protected void raise_SLIMS_DeleteLicensesCompleted(object value0, SLIMS_DeleteLicensesCompletedEventArgs value1) {
			SLIMS_DeleteLicensesCompletedEventHandler handler = caf;
			if (handler != null) {
				handler(value0, value1);
			}	
		}

        public event SLIMS_GetUnreleasedCPUIDCompletedEventHandler SLIMS_GetUnreleasedCPUIDCompleted {
            add {
                // Combine and Remove return a new delegate instead of changing the existing one. A
                // raise_ method that has already copied the old value into its local still runs
                // that old list unchanged.
                cag = (SLIMS_GetUnreleasedCPUIDCompletedEventHandler)System.Delegate.Combine(cag, value);
            }
            remove {
                cag = (SLIMS_GetUnreleasedCPUIDCompletedEventHandler)System.Delegate.Remove(cag, value);
            }
        }

        /// <summary>
        /// Same copy-then-test pattern as the other raise_ methods, reading cag. The args object is
        /// passed through untouched, so every handler sees the same instance.
        /// </summary>
        protected void raise_SLIMS_GetUnreleasedCPUIDCompleted(object value0, SLIMS_GetUnreleasedCPUIDCompletedEventArgs value1) {
			SLIMS_GetUnreleasedCPUIDCompletedEventHandler handler = cag;
			if (handler != null) {
				handler(value0, value1);
			}	
		}

        public event SLIMS_GetProductCode_FromRIDCompletedEventHandler SLIMS_GetProductCode_FromRIDCompleted {
            add {
                // Backed by cah. The add and remove pair is not wrapped in a lock, so each call
                // reads the field and then writes it back.
                cah = (SLIMS_GetProductCode_FromRIDCompletedEventHandler)System.Delegate.Combine(cah, value);
            }
            remove {
                cah = (SLIMS_GetProductCode_FromRIDCompletedEventHandler)System.Delegate.Remove(cah, value);
            }
        }

        /// <summary>
        /// Raises the event whose handlers live in cah. The args reach the handlers unmodified.
        /// </summary>
        protected void raise_SLIMS_GetProductCode_FromRIDCompleted(object value0, SLIMS_GetProductCode_FromRIDCompletedEventArgs value1) {
			SLIMS_GetProductCode_FromRIDCompletedEventHandler handler = cah;
			if (handler != null) {
				handler(value0, value1);
			}	
		}

        public event SLIMS_GetRegProdListForCPUIDCompletedEventHandler SLIMS_GetRegProdListForCPUIDCompleted {
            add {
                // Backed by cai, using the same Combine/Remove scheme as the events above.
                cai = (SLIMS_GetRegProdListForCPUIDCompletedEventHandler)System.Delegate.Combine(cai, value);
            }
            remove {
                cai = (SLIMS_GetRegProdListForCPUIDCompletedEventHandler)System.Delegate.Remove(cai, value);
            }
        }

        /// <summary>
        /// Reads cai once. Handlers added after this copy is taken are not called for this
        /// completion.
        /// </summary>
        protected void raise_SLIMS_GetRegProdListForCPUIDCompleted(object value0, SLIMS_GetRegProdListForCPUIDCompletedEventArgs value1) {
			SLIMS_GetRegProdListForCPUIDCompletedEventHandler handler = cai;
			if (handler != null) {
				handler(value0, value1);
			}	
		}

        public event SLIMS_GetActiveProdsForCPUIDCompletedEventHandler SLIMS_GetActiveProdsForCPUIDCompleted {
            add {
                // Backed by caj. Removing a handler that was never added is harmless, because
                // Remove returns the list unchanged.
                caj = (SLIMS_GetActiveProdsForCPUIDCompletedEventHandler)System.Delegate.Combine(caj, value);
            }
            remove {
                caj = (SLIMS_GetActiveProdsForCPUIDCompletedEventHandler)System.Delegate.Remove(caj, value);
            }
        }

        /// <summary>
        /// Copies caj before the null test, the same pattern as the raise_ methods above.
        /// </summary>
        protected void raise_SLIMS_GetActiveProdsForCPUIDCompleted(object value0, SLIMS_GetActiveProdsForCPUIDCompletedEventArgs value1) {
			SLIMS_GetActiveProdsForCPUIDCompletedEventHandler handler = caj;
			if (handler != null) {
				handler(value0, value1);
			}	
		}

        public event SLIMS_ValidateSystemDateCompletedEventHandler SLIMS_ValidateSystemDateCompleted {
            add {
                // Backed by cak. A lambda added here can only be removed later through the same
                // delegate instance, since Remove compares delegates by target and method.
                cak = (SLIMS_ValidateSystemDateCompletedEventHandler)System.Delegate.Combine(cak, value);
            }
            remove {
                cak = (SLIMS_ValidateSystemDateCompletedEventHandler)System.Delegate.Remove(cak, value);
            }
        }

        /// <summary>
        /// Invokes the handlers in cak, or does nothing when the field is null.
        /// </summary>
        protected void raise_SLIMS_ValidateSystemDateCompleted(object value0, SLIMS_ValidateSystemDateCompletedEventArgs value1) {
			SLIMS_ValidateSystemDateCompletedEventHandler handler = cak;
			if (handler != null) {
				handler(value0, value1);
			}	
		}

        public event SLIMS_GetPluginInfoFromCpuidCompletedEventHandler SLIMS_GetPluginInfoFromCpuidCompleted {
            add {
                // Backed by cal, with the same accessor pattern.
                cal = (SLIMS_GetPluginInfoFromCpuidCompletedEventHandler)System.Delegate.Combine(cal, value);
            }
            remove {
                cal = (SLIMS_GetPluginInfoFromCpuidCompletedEventHandler)System.Delegate.Remove(cal, value);
            }
        }

        /// <summary>
        /// Copies cal once, then invokes it if it is not null.
        /// </summary>
        protected void raise_SLIMS_GetPluginInfoFromCpuidCompleted(object value0, SLIMS_GetPluginInfoFromCpuidCompletedEventArgs value1) {
			SLIMS_GetPluginInfoFromCpuidCompletedEventHandler handler = cal;
			if (handler != null) {
				handler(value0, value1);
			}	
		}

        public event SLIMS_CreateSessionOrderCompletedEventHandler SLIMS_CreateSessionOrderCompleted {
            add {
                // Backed by cam.
                cam = (SLIMS_CreateSessionOrderCompletedEventHandler)System.Delegate.Combine(cam, value);
            }
            remove {
                cam = (SLIMS_CreateSessionOrderCompletedEventHandler)System.Delegate.Remove(cam, value);
            }
        }

        /// <summary>
        /// Raises the handlers stored in cam.
        /// </summary>
        protected void raise_SLIMS_CreateSessionOrderCompleted(object value0, SLIMS_CreateSessionOrderCompletedEventArgs value1) {
			SLIMS_CreateSessionOrderCompletedEventHandler handler = cam;
			if (handler != null) {
				handler(value0, value1);
			}	
		}

        public event SLIMS_IncreaseUsersForSessionCompletedEventHandler SLIMS_IncreaseUsersForSessionCompleted {
            add {
                // Backed by can.
                can = (SLIMS_IncreaseUsersForSessionCompletedEventHandler)System.Delegate.Combine(can, value);
            }
            remove {
                can = (SLIMS_IncreaseUsersForSessionCompletedEventHandler)System.Delegate.Remove(can, value);
            }
        }

        /// <summary>
        /// Raises the handlers stored in can.
        /// </summary>
        protected void raise_SLIMS_IncreaseUsersForSessionCompleted(object value0, SLIMS_IncreaseUsersForSessionCompletedEventArgs value1) {
			SLIMS_IncreaseUsersForSessionCompletedEventHandler handler = can;
			if (handler != null) {
				handler(value0, value1);
			}	
		}

        public event SLIMS_DecreaseUsersForSessionCompletedEventHandler SLIMS_DecreaseUsersForSessionCompleted {
            add {
                // Backed by cao.
                cao = (SLIMS_DecreaseUsersForSessionCompletedEventHandler)System.Delegate.Combine(cao, value);
            }
            remove {
                cao = (SLIMS_DecreaseUsersForSessionCompletedEventHandler)System.Delegate.Remove(cao, value);
            }
        }

        /// <summary>
        /// Raises the handlers stored in cao.
        /// </summary>
        protected void raise_SLIMS_DecreaseUsersForSessionCompleted(object value0, SLIMS_DecreaseUsersForSessionCompletedEventArgs value1) {
			SLIMS_DecreaseUsersForSessionCompletedEventHandler handler = cao;
			if (handler != null) {
				handler(value0, value1);
			}	
		}

        public event SLIMS_SetUsersCountForSessionCompletedEventHandler SLIMS_SetUsersCountForSessionCompleted {
            add {
                // Backed by cap.
                cap = (SLIMS_SetUsersCountForSessionCompletedEventHandler)System.Delegate.Combine(cap, value);
            }
            remove {
                cap = (SLIMS_SetUsersCountForSessionCompletedEventHandler)System.Delegate.Remove(cap, value);
            }
        }

        /// <summary>
        /// Raises the handlers stored in cap.
        /// </summary>
        protected void raise_SLIMS_SetUsersCountForSessionCompleted(object value0, SLIMS_SetUsersCountForSessionCompletedEventArgs value1) {
			SLIMS_SetUsersCountForSessionCompletedEventHandler handler = cap;
			if (handler != null) {
				handler(value0, value1);
			}	
		}

        public event SLIMS_ChangeEndDateCompletedEventHandler SLIMS_ChangeEndDateCompleted {
            add {
                // Backed by caq.
                caq = (SLIMS_ChangeEndDateCompletedEventHandler)System.Delegate.Combine(caq, value);
            }
            remove {
                caq = (SLIMS_ChangeEndDateCompletedEventHandler)System.Delegate.Remove(caq, value);
            }
        }

        /// <summary>
        /// Raises the handlers stored in caq.
        /// </summary>
        protected void raise_SLIMS_ChangeEndDateCompleted(object value0, SLIMS_ChangeEndDateCompletedEventArgs value1) {
			SLIMS_ChangeEndDateCompletedEventHandler handler = caq;
			if (handler != null) {
				handler(value0, value1);
			}	
		}

        public event SLIMS_GetOrderDetailsFromRIDCompletedEventHandler SLIMS_GetOrderDetailsFromRIDCompleted {
            add {
                // Backed by car, the last of the explicitly stored events here.
                car = (SLIMS_GetOrderDetailsFromRIDCompletedEventHandler)System.Delegate.Combine(car, value);
            }
            remove {
                car = (SLIMS_GetOrderDetailsFromRIDCompletedEventHandler)System.Delegate.Remove(car, value);
            }
        }

        /// <summary>
        /// Raises the handlers stored in car, using the same local-copy pattern.
        /// </summary>
        protected void raise_SLIMS_GetOrderDetailsFromRIDCompleted(object value0, SLIMS_GetOrderDetailsFromRIDCompletedEventArgs value1) {
			SLIMS_GetOrderDetailsFromRIDCompletedEventHandler handler = car;
			if (handler != null) {
				handler(value0, value1);
			}	
		}

        /// <summary>
        /// Sets the endpoint that Invoke, BeginInvoke and InvokeAsync all post to. Callers may
        /// reassign Url afterwards to reach another server.
        /// </summary>
        public WKG_DBAccess() {
            // This flag becomes true only after the Url assignment returns, so it records whether
            // construction finished.
            bool useDefaultCredentialsSetExplicitly = false;
            try {
                this.Url = "http://www.vendor.example/webkeygen/WKG_DBAccess.asmx";
                useDefaultCredentialsSetExplicitly = true;
            }
            finally {
                // If setting Url threw, the partly built proxy is disposed here before the
                // exception leaves the constructor. The caller never gets an instance it could
                // dispose itself.
                if ((useDefaultCredentialsSetExplicitly == false)) {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Every form of this operation sends the SOAP action and namespaces given here, because
        /// the Begin and Async variants find this method through the name string they pass.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.vendor.example/WebKeygen/SLIMS_UpdatePaymentDetails", RequestNamespace="http://www.vendor.example/WebKeygen", ResponseNamespace="http://www.vendor.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_UpdatePaymentDetails(int invoice, string WKGLoginID) {
            // Arguments are serialized by position against this method's parameters, so the array
            // order must match the signature: invoice first, then WKGLoginID.
            object[] results = this.Invoke("SLIMS_UpdatePaymentDetails", new object[] {
                        invoice,
                        WKGLoginID});
            // With the wrapped literal style, the return value comes back as the first element of
            // results. A SOAP fault surfaces as an exception from Invoke and never reaches this
            // cast.
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Starts the same request without blocking. callback runs when the response arrives, and
        /// asyncState comes back on the returned IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginSLIMS_UpdatePaymentDetails(int invoice, string WKGLoginID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SLIMS_UpdatePaymentDetails", new object[] {
                        invoice,
                        WKGLoginID}, callback, asyncState);
        }

        /// <summary>
        /// Must be given the IAsyncResult from BeginSLIMS_UpdatePaymentDetails. It blocks until the
        /// response is in and rethrows any error from the call.
        /// </summary>
        public bool EndSLIMS_UpdatePaymentDetails(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Creates the completion callback on first use and caches it in a field, so later calls
        /// reuse one delegate. InvokeAsync reports completion through the synchronization context
        /// current at this call, so a call started on a UI thread raises its event on that thread.
        /// </summary>
        public void SLIMS_UpdatePaymentDetailsAsync(int invoice, string WKGLoginID, object userState) {
            if ((this.SLIMS_UpdatePaymentDetailsOperationCompleted == null)) {
                this.SLIMS_UpdatePaymentDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_UpdatePaymentDetailsOperationCompleted);
            }
            // userState travels into the completion event args and also identifies this call if it
            // is later cancelled through CancelAsync.
            this.InvokeAsync("SLIMS_UpdatePaymentDetails", new object[] {
                        invoice,
                        WKGLoginID}, this.SLIMS_UpdatePaymentDetailsOperationCompleted, userState);
        }

        /// <summary>
        /// Overload that passes a null userState.
        /// </summary>
        public void SLIMS_UpdatePaymentDetailsAsync(int invoice, string WKGLoginID) {
            this.SLIMS_UpdatePaymentDetailsAsync(invoice, WKGLoginID, null);
        }

        /// <summary>
        /// Runs when InvokeAsync finishes, whether the call succeeded, failed or was cancelled. It
        /// copies the four InvokeCompletedEventArgs values into typed args and raises the
        /// completion event with this proxy as sender.
        /// </summary>
        private void OnSLIMS_UpdatePaymentDetailsOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.raise_SLIMS_UpdatePaymentDetailsCompleted(this, new SLIMS_UpdatePaymentDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }

        /// <summary>
        /// Takes no parameters, so an empty array is sent. The string result is read from
        /// results[0] the same way the boolean operations read theirs.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.vendor.example/WebKeygen/SLIMS_GetLastErrorCode", RequestNamespace="http://www.vendor.example/WebKeygen", ResponseNamespace="http://www.vendor.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SLIMS_GetLastErrorCode() {
            object[] results = this.Invoke("SLIMS_GetLastErrorCode", new object[0]);
            return ((string)(results[0]));
        }

        /// <summary>
        /// The empty argument array must match the parameterless blocking method that BeginInvoke
        /// finds by name.
        /// </summary>
        public System.IAsyncResult BeginSLIMS_GetLastErrorCode(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SLIMS_GetLastErrorCode", new object[0], callback, asyncState);
        }

        /// <summary>
        /// Rethrows any transport or SOAP error from the call started by
        /// BeginSLIMS_GetLastErrorCode.
        /// </summary>
        public string EndSLIMS_GetLastErrorCode(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }

        /// <summary>
        /// Uses its own cached callback field, so completions of different operations never share a
        /// callback.
        /// </summary>
        public void SLIMS_GetLastErrorCodeAsync(object userState) {
            if ((this.SLIMS_GetLastErrorCodeOperationCompleted == null)) {
                this.SLIMS_GetLastErrorCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_GetLastErrorCodeOperationCompleted);
            }
            this.InvokeAsync("SLIMS_GetLastErrorCode", new object[0], this.SLIMS_GetLastErrorCodeOperationCompleted, userState);
        }

        public void SLIMS_GetLastErrorCodeAsync() {
            this.SLIMS_GetLastErrorCodeAsync(null);
        }

        /// <summary>
        /// Wraps the result as SLIMS_GetLastErrorCodeCompletedEventArgs. Error and Cancelled are
        /// copied along with Results, so handlers can tell a failed call from a successful one.
        /// </summary>
        private void OnSLIMS_GetLastErrorCodeOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.raise_SLIMS_GetLastErrorCodeCompleted(this, new SLIMS_GetLastErrorCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }

        /// <summary>
        /// Each call is its own HTTP request. Nothing in this method ties the returned message to
        /// an earlier call made on this proxy.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.vendor.example/WebKeygen/SLIMS_GetLastErrorMessage", RequestNamespace="http://www.vendor.example/WebKeygen", ResponseNamespace="http://www.vendor.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SLIMS_GetLastErrorMessage() {
            object[] results = this.Invoke("SLIMS_GetLastErrorMessage", new object[0]);
            return ((string)(results[0]));
        }

        public System.IAsyncResult BeginSLIMS_GetLastErrorMessage(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SLIMS_GetLastErrorMessage", new object[0], callback, asyncState);
        }

        /// <summary>
        /// Blocks until the reply for the matching Begin call arrives, then casts its first element
        /// to string.
        /// </summary>
        public string EndSLIMS_GetLastErrorMessage(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }

        /// <summary>
        /// Lazily creates and caches the callback used to raise the last-error-message completion
        /// event.
        /// </summary>
        public void SLIMS_GetLastErrorMessageAsync(object userState) {
            if ((this.SLIMS_GetLastErrorMessageOperationCompleted == null)) {
                this.SLIMS_GetLastErrorMessageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_GetLastErrorMessageOperationCompleted);
            }
            this.InvokeAsync("SLIMS_GetLastErrorMessage", new object[0], this.SLIMS_GetLastErrorMessageOperationCompleted, userState);
        }

        public void SLIMS_GetLastErrorMessageAsync() {
            this.SLIMS_GetLastErrorMessageAsync(null);
        }

        /// <summary>
        /// Fires the completion event for this operation with this proxy as sender.
        /// </summary>
        private void OnSLIMS_GetLastErrorMessageOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.raise_SLIMS_GetLastErrorMessageCompleted(this, new SLIMS_GetLastErrorMessageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }

        /// <summary>
        /// Both strings are sent as given, Str_TableName first, and the boolean reply is whatever
        /// the server returns.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.vendor.example/WebKeygen/SLIMS_SQLStorProc_CascadeDelete", RequestNamespace="http://www.vendor.example/WebKeygen", ResponseNamespace="http://www.vendor.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_SQLStorProc_CascadeDelete(string Str_TableName, string Str_Constraint) {
            object[] results = this.Invoke("SLIMS_SQLStorProc_CascadeDelete", new object[] {
                        Str_TableName,
                        Str_Constraint});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Non-blocking form. Completion is reported to callback, not to an event.
        /// </summary>
        public System.IAsyncResult BeginSLIMS_SQLStorProc_CascadeDelete(string Str_TableName, string Str_Constraint, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SLIMS_SQLStorProc_CascadeDelete", new object[] {
                        Str_TableName,
                        Str_Constraint}, callback, asyncState);
        }

        /// <summary>
        /// Ends the call started by BeginSLIMS_SQLStorProc_CascadeDelete and returns its boolean.
        /// </summary>
        public bool EndSLIMS_SQLStorProc_CascadeDelete(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }

        /// <summary>
        /// The parameter order in this array must match the blocking method's signature, just as in
        /// the synchronous call.
        /// </summary>
        public void SLIMS_SQLStorProc_CascadeDeleteAsync(string Str_TableName, string Str_Constraint, object userState) {
            if ((this.SLIMS_SQLStorProc_CascadeDeleteOperationCompleted == null)) {
                this.SLIMS_SQLStorProc_CascadeDeleteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_SQLStorProc_CascadeDeleteOperationCompleted);
            }
            this.InvokeAsync("SLIMS_SQLStorProc_CascadeDelete", new object[] {
                        Str_TableName,
                        Str_Constraint}, this.SLIMS_SQLStorProc_CascadeDeleteOperationCompleted, userState);
        }

        /// <summary>
        /// Overload that passes a null userState.
        /// </summary>
        public void SLIMS_SQLStorProc_CascadeDeleteAsync(string Str_TableName, string Str_Constraint) {
            this.SLIMS_SQLStorProc_CascadeDeleteAsync(Str_TableName, Str_Constraint, null);
        }

        /// <summary>
        /// Hands the framework's results to the typed cascade-delete completion args.
        /// </summary>
        private void OnSLIMS_SQLStorProc_CascadeDeleteOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.raise_SLIMS_SQLStorProc_CascadeDeleteCompleted(this, new SLIMS_SQLStorProc_CascadeDeleteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }

        /// <summary>
        /// Returns a DataSet rebuilt from the XML in the response. Its tables and columns are
        /// whatever the server sends, since no schema is declared here.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.vendor.example/WebKeygen/SLIMS_GetLoginDetails", RequestNamespace="http://www.vendor.example/WebKeygen", ResponseNamespace="http://www.vendor.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SLIMS_GetLoginDetails(string Str_Login) {
            object[] results = this.Invoke("SLIMS_GetLoginDetails", new object[] {
                        Str_Login});
            // If the response holds no DataSet, this cast yields null instead of throwing, so
            // callers should check for null.
            return ((System.Data.DataSet)(results[0]));
        }

        public System.IAsyncResult BeginSLIMS_GetLoginDetails(string Str_Login, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SLIMS_GetLoginDetails", new object[] {
                        Str_Login}, callback, asyncState);
        }

        /// <summary>
        /// Ends the call started by BeginSLIMS_GetLoginDetails and returns the deserialized
        /// DataSet, or null.
        /// </summary>
        public System.Data.DataSet EndSLIMS_GetLoginDetails(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }

        /// <summary>
        /// Same lazy callback caching as the other Async methods, keyed to this operation's own
        /// field.
        /// </summary>
        public void SLIMS_GetLoginDetailsAsync(string Str_Login, object userState) {
            if ((this.SLIMS_GetLoginDetailsOperationCompleted == null)) {
                this.SLIMS_GetLoginDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_GetLoginDetailsOperationCompleted);
            }
            this.InvokeAsync("SLIMS_GetLoginDetails", new object[] {
                        Str_Login}, this.SLIMS_GetLoginDetailsOperationCompleted, userState);
        }

        public void SLIMS_GetLoginDetailsAsync(string Str_Login) {
            this.SLIMS_GetLoginDetailsAsync(Str_Login, null);
        }

        /// <summary>
        /// The typed args hold the DataSet in Results[0], along with the error and cancellation
        /// flags.
        /// </summary>
        private void OnSLIMS_GetLoginDetailsOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.raise_SLIMS_GetLoginDetailsCompleted(this, new SLIMS_GetLoginDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }

        /// <summary>
        /// Same shape as SLIMS_GetLoginDetails, but keyed by Str_UserID. The ID is sent as a
        /// string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.vendor.example/WebKeygen/SLIMS_GetLoginDetails_FromID", RequestNamespace="http://www.vendor.example/WebKeygen", ResponseNamespace="http://www.vendor.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SLIMS_GetLoginDetails_FromID(string Str_UserID) {
            object[] results = this.Invoke("SLIMS_GetLoginDetails_FromID", new object[] {
                        Str_UserID});
            return ((System.Data.DataSet)(results[0]));
        }

        public System.IAsyncResult BeginSLIMS_GetLoginDetails_FromID(string Str_UserID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SLIMS_GetLoginDetails_FromID", new object[] {
                        Str_UserID}, callback, asyncState);
        }

        /// <summary>
        /// Blocks until the response for the matching Begin call is in, then casts the result to
        /// DataSet.
        /// </summary>
        public System.Data.DataSet EndSLIMS_GetLoginDetails_FromID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }

        /// <summary>
        /// Starts the lookup and returns immediately. The result arrives through the completion
        /// event.
        /// </summary>
        public void SLIMS_GetLoginDetails_FromIDAsync(string Str_UserID, object userState) {
            if ((this.SLIMS_GetLoginDetails_FromIDOperationCompleted == null)) {
                this.SLIMS_GetLoginDetails_FromIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSLIMS_GetLoginDetails_FromIDOperationCompleted);
            }
            this.InvokeAsync("SLIMS_GetLoginDetails_FromID", new object[] {
                        Str_UserID}, this.SLIMS_GetLoginDetails_FromIDOperationCompleted, userState);
        }

        public void SLIMS_GetLoginDetails_FromIDAsync(string Str_UserID) {
            this.SLIMS_GetLoginDetails_FromIDAsync(Str_UserID, null);
        }

        /// <summary>
        /// Raises the FromID completion event with args built from the framework's results.
        /// </summary>
        private void OnSLIMS_GetLoginDetails_FromIDOperationCompleted(object arg) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.raise_SLIMS_GetLoginDetails_FromIDCompleted(this, new SLIMS_GetLoginDetails_FromIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }

        /// <summary>
        /// Str_Active is passed as a string rather than a bool, so callers must supply the text
        /// form the server expects.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.vendor.example/WebKeygen/SLIMS_UpdateLoginDetails", RequestNamespace="http://www.vendor.example/WebKeygen", ResponseNamespace="http://www.vendor.example/WebKeygen", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SLIMS_UpdateLoginDetails(string userid, string Str_Login, string Str_Email, string Str_Company, string Str_Alt1, string Str_Alt2, string Str_Alt3, string Str_Active) {
            // The eight values go out in declaration order. Because all of them are strings,
            // swapping two here would still compile and would send each value under the wrong
            // element name.
            object[] results = this.Invoke("SLIMS_UpdateLoginDetails", new object[] {
                        userid,
                        Str_Login,
                        Str_Email,
                        Str_Company,
                        Str_Alt1,
                        Str_Alt2,
                        Str_Alt3,
                        Str_Active});
            // The boolean comes from the first element of the wrapped response. Failures surface
            // as exceptions from Invoke, not as false.
            return ((bool)(results[0]));
        }
    }
}
