#pragma warning disable 1591

namespace PelriNix.WsGp {
    public partial class GlobalPosition : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event getContrattoFPPensioneCaratteristicheCompletedEventHandler getContrattoFPPensioneCaratteristicheCompleted {
            // Handlers are combined into the backing field with +=, so adding the same handler
            // twice makes it run twice on each raise. Because -= goes through Delegate.Remove,
            // removing a handler that was never added leaves the field unchanged, and removing the
            // last one sets the field back to null.
            add { this.dj += value; }
            remove { this.dj -= value; }
        }
        
        /// <remarks/>
        public event getContrattoFPPensioneSaldoCompletedEventHandler getContrattoFPPensioneSaldoCompleted {
            // Same pattern as the accessor pair above, using its own field, so handlers for
            // different events never share an invocation list.
            add { this.dk += value; }
            remove { this.dk -= value; }
        }
        
        /// <remarks/>
        public event getContrattoSintesiperClienteFASE1CompletedEventHandler getContrattoSintesiperClienteFASE1Completed {
            add { this.dl += value; }
            remove { this.dl -= value; }
        }
        
        /// <remarks/>
        public event getContrattoUnitLinkedSaldoCompletedEventHandler getContrattoUnitLinkedSaldoCompleted {
            add { this.dm += value; }
            remove { this.dm -= value; }
        }
        
        /// <remarks/>
        public event getContrattoGestioneCaratteristicheContenitoreCompletedEventHandler getContrattoGestioneCaratteristicheContenitoreCompleted {
            // Each of these ten events has a distinct field (dj through du, skipping some
            // letters), so a maintainer adding an event must give it a new field rather than reuse
            // one.
            add { this.dn += value; }
            remove { this.dn -= value; }
        }
        
        /// <remarks/>
        public event getContrattoGestioneSaldoContenitoreCompletedEventHandler getContrattoGestioneSaldoContenitoreCompleted {
            add { this.dp += value; }
            remove { this.dp -= value; }
        }
        
        /// <remarks/>
        public event getContrattoGestioneSaldoCompartoContenitoreCompletedEventHandler getContrattoGestioneSaldoCompartoContenitoreCompleted {
            add { this.dq += value; }
            remove { this.dq -= value; }
        }
        
        /// <remarks/>
        public event getPartiteViaggiantiInvCompletedEventHandler getPartiteViaggiantiInvCompleted {
            add { this.dr += value; }
            remove { this.dr -= value; }
        }
        
        /// <remarks/>
        public event getPartiteViaggiantiDisInvCompletedEventHandler getPartiteViaggiantiDisInvCompleted {
            add { this.ds += value; }
            remove { this.ds -= value; }
        }
        
        /// <remarks/>
        public event getPartiteViaggiantiCompletedEventHandler getPartiteViaggiantiCompleted {
            add { this.du += value; }
            remove { this.du -= value; }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bank.example/WSNAC/GlobalPosition/getSiaRID", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://bank.example/WSNAC/GlobalPosition")]
        public SiaRIDRes getSiaRID([System.Xml.Serialization.XmlElementAttribute(Namespace="http://bank.example/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bank.example/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bank.example/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // Invoke writes each array element as its own top-level body element, because of the
            // Bare parameter style, and Literal use means the XmlSerializer schema is used
            // directly with no SOAP encoding. The array order must match the signature's parameter
            // order. The call blocks until the reply arrives, and it throws on failure instead of
            // returning: SoapException for a server fault, WebException for a transport error.
            object[] results = this.Invoke("getSiaRID", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient});
            // results[0] holds the deserialized return element. A null reply element passes
            // through the cast as a null reference, but an object of another type throws
            // InvalidCastException.
            return ((SiaRIDRes)(results[0]));
        }
        
        /// <remarks/>
        public void getSiaRIDAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient) {
            // Delegates to the four-argument overload with a null userState, so the completion
            // arguments carry no caller token to tell overlapping calls apart.
            this.getSiaRIDAsync(chiaveCliente, codiceContratto, infoClient, null);
        }
        
        /// <remarks/>
        public void getSiaRIDAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient, object userState) {
            // The callback delegate is built only on the first asynchronous call, and every later
            // call on this proxy instance reuses the same delegate.
            if ((this.getSiaRIDOperationCompleted == null)) {
                this.getSiaRIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSiaRIDOperationCompleted);
            }
            // InvokeAsync returns at once. The completion is posted through the synchronization
            // context captured when the call starts, so a call begun on a UI thread has its
            // callback run on that thread.
            this.InvokeAsync("getSiaRID", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient}, this.getSiaRIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// arg is always the InvokeCompletedEventArgs that InvokeAsync hands to the callback, which
        /// makes the unchecked cast below hold for this path.
        /// </summary>
        private void OngetSiaRIDOperationCompleted(object arg) {
            // When the field is null, the completion is dropped, including any Error, so a caller
            // that starts the call without attaching a handler never sees failures.
            if ((this.az != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is the reply array and Error is the exception from a failed call.
                // Cancelled is true after CancelAsync with the matching userState, and UserState
                // echoes the value passed to the starter.
                this.az(this, new getSiaRIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bank.example/WSNAC/GlobalPosition/getIntestatari", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://bank.example/WSNAC/GlobalPosition")]
        public IntestatariRes getIntestatari([System.Xml.Serialization.XmlElementAttribute(Namespace="http://bank.example/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bank.example/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bank.example/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // Same three-element shape as getSiaRID, {chiaveCliente, codiceContratto, infoClient},
            // sent under a different operation name and SOAPAction.
            object[] results = this.Invoke("getIntestatari", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient});
            // The cast target differs per operation, so changing the service's reply type requires
            // changing this cast and the method's return type together.
            return ((IntestatariRes)(results[0]));
        }
        
        /// <remarks/>
        public void getIntestatariAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient) {
            this.getIntestatariAsync(chiaveCliente, codiceContratto, infoClient, null);
        }
        
        /// <remarks/>
        public void getIntestatariAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient, object userState) {
            // This operation has its own cached callback field, separate from getSiaRID's, so each
            // operation's completions go to its own callback.
            if ((this.getIntestatariOperationCompleted == null)) {
                this.getIntestatariOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetIntestatariOperationCompleted);
            }
            this.InvokeAsync("getIntestatari", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient}, this.getIntestatariOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the delegate in ba through typed arguments specific to this operation; its
        /// handlers are not shared with any other operation's callback.
        /// </summary>
        private void OngetIntestatariOperationCompleted(object arg) {
            if ((this.ba != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ba(this, new getIntestatariCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bank.example/WSNAC/GlobalPosition/getIndirizzo", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://bank.example/WSNAC/GlobalPosition")]
        public IndirizzoRes getIndirizzo([System.Xml.Serialization.XmlElementAttribute(Namespace="http://bank.example/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bank.example/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bank.example/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // The request carries the client key, contract code and client info, in that order,
            // matching the element order the XmlSerializer writes.
            object[] results = this.Invoke("getIndirizzo", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient});
            return ((IndirizzoRes)(results[0]));
        }
        
        /// <remarks/>
        public void getIndirizzoAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient) {
            this.getIndirizzoAsync(chiaveCliente, codiceContratto, infoClient, null);
        }
        
        /// <remarks/>
        public void getIndirizzoAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient, object userState) {
            // The check-then-assign is repeated per operation rather than done in a constructor,
            // so no callback delegate exists until its operation is first started asynchronously.
            if ((this.getIndirizzoOperationCompleted == null)) {
                this.getIndirizzoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetIndirizzoOperationCompleted);
            }
            this.InvokeAsync("getIndirizzo", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient}, this.getIndirizzoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Structure matches the other callbacks; only the field bb and the event argument type
        /// change.
        /// </summary>
        private void OngetIndirizzoOperationCompleted(object arg) {
            if ((this.bb != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bb(this, new getIndirizzoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bank.example/WSNAC/GlobalPosition/getContrattoSintesiperCliente", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://bank.example/WSNAC/GlobalPosition")]
        public ContrattoSintesiperClienteRes getContrattoSintesiperCliente([System.Xml.Serialization.XmlElementAttribute(Namespace="http://bank.example/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bank.example/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // Unlike the operations above, this one sends no contract code, so the array has two
            // elements, {chiaveCliente, infoClient}, and the reply must be the summary result
            // type.
            object[] results = this.Invoke("getContrattoSintesiperCliente", new object[] {
                        chiaveCliente,
                        infoClient});
            return ((ContrattoSintesiperClienteRes)(results[0]));
        }
        
        /// <remarks/>
        public void getContrattoSintesiperClienteAsync(ChiaveCliente chiaveCliente, InfoClient infoClient) {
            // Passing null here has the same effect as in the other operations' short overloads.
            this.getContrattoSintesiperClienteAsync(chiaveCliente, infoClient, null);
        }
        
        /// <remarks/>
        public void getContrattoSintesiperClienteAsync(ChiaveCliente chiaveCliente, InfoClient infoClient, object userState) {
            if ((this.getContrattoSintesiperClienteOperationCompleted == null)) {
                this.getContrattoSintesiperClienteOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoSintesiperClienteOperationCompleted);
            }
            this.InvokeAsync("getContrattoSintesiperCliente", new object[] {
                        chiaveCliente,
                        infoClient}, this.getContrattoSintesiperClienteOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion in getContrattoSintesiperClienteCompletedEventArgs and invokes bc
        /// only when it is non-null.
        /// </summary>
        private void OngetContrattoSintesiperClienteOperationCompleted(object arg) {
            if ((this.bc != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bc(this, new getContrattoSintesiperClienteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bank.example/WSNAC/GlobalPosition/getContrattoSintesiConTmd", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://bank.example/WSNAC/GlobalPosition")]
        public ContrattoSintesiConTmdRes getContrattoSintesiConTmd([System.Xml.Serialization.XmlElementAttribute(Namespace="http://bank.example/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bank.example/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // Two-element request, {chiaveCliente, infoClient}, like the previous operation but
            // sent under its own name and SOAPAction, with its own reply type.
            object[] results = this.Invoke("getContrattoSintesiConTmd", new object[] {
                        chiaveCliente,
                        infoClient});
            return ((ContrattoSintesiConTmdRes)(results[0]));
        }
        
        /// <remarks/>
        public void getContrattoSintesiConTmdAsync(ChiaveCliente chiaveCliente, InfoClient infoClient) {
            this.getContrattoSintesiConTmdAsync(chiaveCliente, infoClient, null);
        }
        
        /// <remarks/>
        public void getContrattoSintesiConTmdAsync(ChiaveCliente chiaveCliente, InfoClient infoClient, object userState) {
            if ((this.getContrattoSintesiConTmdOperationCompleted == null)) {
                this.getContrattoSintesiConTmdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoSintesiConTmdOperationCompleted);
            }
            // The userState passed here is handed back unchanged in the completion arguments. It
            // is the only link between a particular start and its completion.
            this.InvokeAsync("getContrattoSintesiConTmd", new object[] {
                        chiaveCliente,
                        infoClient}, this.getContrattoSintesiConTmdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion in its own event argument type and invokes bd only when that field
        /// is non-null.
        /// </summary>
        private void OngetContrattoSintesiConTmdOperationCompleted(object arg) {
            if ((this.bd != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bd(this, new getContrattoSintesiConTmdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bank.example/WSNAC/GlobalPosition/getListaContrattiperCliente", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://bank.example/WSNAC/GlobalPosition")]
        public ListaContrattiperClienteRes getListaContrattiperCliente([System.Xml.Serialization.XmlElementAttribute(Namespace="http://bank.example/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bank.example/WSNAC/GlobalPosition")] string status, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bank.example/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // Here the middle element is the status string rather than a contract code, giving
            // {chiaveCliente, status, infoClient}. The string is sent as given, with no check in
            // this method.
            object[] results = this.Invoke("getListaContrattiperCliente", new object[] {
                        chiaveCliente,
                        status,
                        infoClient});
            // If the service returns a list result of a different type, this cast throws before
            // the caller sees any data.
            return ((ListaContrattiperClienteRes)(results[0]));
        }
        
        /// <remarks/>
        public void getListaContrattiperClienteAsync(ChiaveCliente chiaveCliente, string status, InfoClient infoClient) {
            this.getListaContrattiperClienteAsync(chiaveCliente, status, infoClient, null);
        }
        
        /// <remarks/>
        public void getListaContrattiperClienteAsync(ChiaveCliente chiaveCliente, string status, InfoClient infoClient, object userState) {
            // This operation has its own cached callback delegate, separate from all the others,
            // so completions never cross between operations.
            if ((this.getListaContrattiperClienteOperationCompleted == null)) {
                this.getListaContrattiperClienteOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetListaContrattiperClienteOperationCompleted);
            }
            this.InvokeAsync("getListaContrattiperCliente", new object[] {
                        chiaveCliente,
                        status,
                        infoClient}, this.getListaContrattiperClienteOperationCompleted, userState);
        }
        
        /// <summary>
        /// Invokes be only when it is non-null. An exception thrown by a handler propagates out of
        /// this callback on the posting thread.
        /// </summary>
        private void OngetListaContrattiperClienteOperationCompleted(object arg) {
            if ((this.be != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.be(this, new getListaContrattiperClienteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bank.example/WSNAC/GlobalPosition/getContrattoFondoCaratteristiche", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://bank.example/WSNAC/GlobalPosition")]
        public ContrattoFondoCaratteristicheRes getContrattoFondoCaratteristiche([System.Xml.Serialization.XmlElementAttribute(Namespace="http://bank.example/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bank.example/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bank.example/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // Three elements again, {chiaveCliente, codiceContratto, infoClient}. The operation
            // name string must match the one in the SoapDocumentMethod attribute's action path for
            // the request to reach the intended service method.
            object[] results = this.Invoke("getContrattoFondoCaratteristiche", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient});
            return ((ContrattoFondoCaratteristicheRes)(results[0]));
        }
        
        /// <remarks/>
        public void getContrattoFondoCaratteristicheAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient) {
            this.getContrattoFondoCaratteristicheAsync(chiaveCliente, codiceContratto, infoClient, null);
        }
        
        /// <remarks/>
        public void getContrattoFondoCaratteristicheAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient, object userState) {
            // The same lazy setup applies to the last operation in the file.
            if ((this.getContrattoFondoCaratteristicheOperationCompleted == null)) {
                this.getContrattoFondoCaratteristicheOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoFondoCaratteristicheOperationCompleted);
            }
            this.InvokeAsync("getContrattoFondoCaratteristiche", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient}, this.getContrattoFondoCaratteristicheOperationCompleted, userState);
        }
        
        /// <summary>
        /// Final completion callback. It raises bf with typed arguments when handlers are attached
        /// and otherwise discards the result.
        /// </summary>
        private void OngetContrattoFondoCaratteristicheOperationCompleted(object arg) {
            if ((this.bf != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bf(this, new getContrattoFondoCaratteristicheCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}

#pragma warning restore 1591
