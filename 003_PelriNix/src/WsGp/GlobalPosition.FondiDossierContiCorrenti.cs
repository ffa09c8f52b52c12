#pragma warning disable 1591

namespace PelriNix.WsGp {
    public partial class GlobalPosition : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bancaeltara.it/WSNAC/GlobalPosition/getContrattoFondoSaldo", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")]
        public ContrattoFondoSaldoRes getContrattoFondoSaldo([System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] bool attivo, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // Invoke finds this method's SOAP metadata by the name string and serializes the array
            // by position as bare, literal body elements. So the string must equal the C# method
            // name, and the array order must match the parameter list; swapping codiceContratto
            // and attivo would send each value under the wrong element.
            object[] results = this.Invoke("getContrattoFondoSaldo", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        attivo,
                        infoClient});
            // Invoke returns the return value first, then any out parameters. This operation has
            // no out parameters, so the array holds only the response at index 0. SOAP faults and
            // transport errors come out of Invoke as exceptions before this cast runs.
            return ((ContrattoFondoSaldoRes)(results[0]));
        }
        
        /// <remarks/>
        public void getContrattoFondoSaldoAsync(ChiaveCliente chiaveCliente, string codiceContratto, bool attivo, InfoClient infoClient) {
            // Forwards with a null userState, so the completion args for this call report a null
            // UserState.
            this.getContrattoFondoSaldoAsync(chiaveCliente, codiceContratto, attivo, infoClient, null);
        }
        
        /// <remarks/>
        public void getContrattoFondoSaldoAsync(ChiaveCliente chiaveCliente, string codiceContratto, bool attivo, InfoClient infoClient, object userState) {
            // The callback is built on the first async call and kept in this field. Later calls
            // reuse the same instance instead of allocating a new delegate each time.
            if ((this.getContrattoFondoSaldoOperationCompleted == null)) {
                // The target is OngetContrattoFondoSaldoOperationCompleted below, which turns the
                // generic completion into the typed args for this operation.
                this.getContrattoFondoSaldoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoFondoSaldoOperationCompleted);
            }
            // InvokeAsync returns at once. The base class sends the request, and on completion it
            // posts the cached callback through the synchronization context captured here. The
            // callback receives an InvokeCompletedEventArgs holding results, error, cancellation
            // flag and userState.
            this.InvokeAsync("getContrattoFondoSaldo", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        attivo,
                        infoClient}, this.getContrattoFondoSaldoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the captured context after the async getContrattoFondoSaldo finishes. When bg is
        /// null, the completion, including any error, goes nowhere. Otherwise bg is called with
        /// this client as sender and a getContrattoFondoSaldoCompletedEventArgs built from the same
        /// four values.
        /// </summary>
        private void OngetContrattoFondoSaldoOperationCompleted(object arg) {
            if ((this.bg != null)) {
                // The cast holds because InvokeAsync passes an InvokeCompletedEventArgs to the
                // callback it was given.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState pass through unchanged. No result cast
                // happens in this method, so a failed call still reaches bg, with Error set.
                this.bg(this, new getContrattoFondoSaldoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bancaeltara.it/WSNAC/GlobalPosition/getContrattoFondoMovimento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")]
        public ContrattoFondoMovimentoRes getContrattoFondoMovimento([System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] string DataDal, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] string DataAl, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // The date bounds DataDal and DataAl are plain strings, neither parsed nor formatted
            // here, so the service receives exactly the text the caller gives. They must stay
            // third and fourth in the array, as in the signature.
            object[] results = this.Invoke("getContrattoFondoMovimento", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        DataDal,
                        DataAl,
                        infoClient});
            // Same unpacking as the balance call: index 0 holds the movement response.
            return ((ContrattoFondoMovimentoRes)(results[0]));
        }
        
        /// <remarks/>
        public void getContrattoFondoMovimentoAsync(ChiaveCliente chiaveCliente, string codiceContratto, string DataDal, string DataAl, InfoClient infoClient) {
            // Passes null as userState to the six-argument overload, so handlers of this
            // completion see a null UserState.
            this.getContrattoFondoMovimentoAsync(chiaveCliente, codiceContratto, DataDal, DataAl, infoClient, null);
        }
        
        /// <remarks/>
        public void getContrattoFondoMovimentoAsync(ChiaveCliente chiaveCliente, string codiceContratto, string DataDal, string DataAl, InfoClient infoClient, object userState) {
            // One callback instance per operation: this field is separate from the fund-balance
            // one, so each completion reaches its own handler.
            if ((this.getContrattoFondoMovimentoOperationCompleted == null)) {
                this.getContrattoFondoMovimentoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoFondoMovimentoOperationCompleted);
            }
            // Five values go out in signature order, including both date strings; the cached
            // callback and userState go along with them to InvokeAsync.
            this.InvokeAsync("getContrattoFondoMovimento", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        DataDal,
                        DataAl,
                        infoClient}, this.getContrattoFondoMovimentoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for movement queries; it does nothing further unless bh is set.
        /// </summary>
        private void OngetContrattoFondoMovimentoOperationCompleted(object arg) {
            if ((this.bh != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // bh receives this client and a getContrattoFondoMovimentoCompletedEventArgs
                // holding the untouched results, error, cancellation flag and userState.
                this.bh(this, new getContrattoFondoMovimentoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bancaeltara.it/WSNAC/GlobalPosition/getContrattoDossierTitoliCaratteristich" +
            "e", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")]
        public ContrattoDossierTitoliCaratteristicheRes getContrattoDossierTitoliCaratteristiche([System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] string conto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] string custodiaGaranzia, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // The SOAP action in the attribute above is split by a + between two literals;
            // constant concatenation rebuilds the full action. This operation takes conto and
            // custodiaGaranzia instead of a contract code, and both strings go out in that order.
            object[] results = this.Invoke("getContrattoDossierTitoliCaratteristiche", new object[] {
                        chiaveCliente,
                        conto,
                        custodiaGaranzia,
                        infoClient});
            // Index 0 is the characteristics response; any fault has already been thrown by
            // Invoke.
            return ((ContrattoDossierTitoliCaratteristicheRes)(results[0]));
        }
        
        /// <remarks/>
        public void getContrattoDossierTitoliCaratteristicheAsync(ChiaveCliente chiaveCliente, string conto, string custodiaGaranzia, InfoClient infoClient) {
            // Shorter overload: supplies a null userState and otherwise passes the arguments
            // through as given.
            this.getContrattoDossierTitoliCaratteristicheAsync(chiaveCliente, conto, custodiaGaranzia, infoClient, null);
        }
        
        /// <remarks/>
        public void getContrattoDossierTitoliCaratteristicheAsync(ChiaveCliente chiaveCliente, string conto, string custodiaGaranzia, InfoClient infoClient, object userState) {
            // Creates the shared callback only on the first async characteristics call; later
            // calls reuse it.
            if ((this.getContrattoDossierTitoliCaratteristicheOperationCompleted == null)) {
                this.getContrattoDossierTitoliCaratteristicheOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoDossierTitoliCaratteristicheOperationCompleted);
            }
            // Starts the request without blocking; the result arrives later through the callback
            // below, not as a return value.
            this.InvokeAsync("getContrattoDossierTitoliCaratteristiche", new object[] {
                        chiaveCliente,
                        conto,
                        custodiaGaranzia,
                        infoClient}, this.getContrattoDossierTitoliCaratteristicheOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the completion to bi only when bi is set; otherwise the outcome is not reported
        /// anywhere.
        /// </summary>
        private void OngetContrattoDossierTitoliCaratteristicheOperationCompleted(object arg) {
            if ((this.bi != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the four completion values in
                // getContrattoDossierTitoliCaratteristicheCompletedEventArgs and calls bi with
                // this client as sender.
                this.bi(this, new getContrattoDossierTitoliCaratteristicheCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bancaeltara.it/WSNAC/GlobalPosition/getContrattoDossierTitoliSaldo", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")]
        public ContrattoDossierTitoliSaldoRes getContrattoDossierTitoliSaldo([System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] string conto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] string custodiaGaranzia, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // Same inputs as the dossier characteristics call, in the same positions, but a
            // different operation name, so the server returns the balance type instead.
            object[] results = this.Invoke("getContrattoDossierTitoliSaldo", new object[] {
                        chiaveCliente,
                        conto,
                        custodiaGaranzia,
                        infoClient});
            // The cast to ContrattoDossierTitoliSaldoRes relies on the serializer having read the
            // reply with this method's return metadata.
            return ((ContrattoDossierTitoliSaldoRes)(results[0]));
        }
        
        /// <remarks/>
        public void getContrattoDossierTitoliSaldoAsync(ChiaveCliente chiaveCliente, string conto, string custodiaGaranzia, InfoClient infoClient) {
            // Delegates with userState null.
            this.getContrattoDossierTitoliSaldoAsync(chiaveCliente, conto, custodiaGaranzia, infoClient, null);
        }
        
        /// <remarks/>
        public void getContrattoDossierTitoliSaldoAsync(ChiaveCliente chiaveCliente, string conto, string custodiaGaranzia, InfoClient infoClient, object userState) {
            // Lazily creates the dossier-balance callback, once, into its own field.
            if ((this.getContrattoDossierTitoliSaldoOperationCompleted == null)) {
                this.getContrattoDossierTitoliSaldoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoDossierTitoliSaldoOperationCompleted);
            }
            // The argument array matches the synchronous overload exactly; only the completion
            // path differs.
            this.InvokeAsync("getContrattoDossierTitoliSaldo", new object[] {
                        chiaveCliente,
                        conto,
                        custodiaGaranzia,
                        infoClient}, this.getContrattoDossierTitoliSaldoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Dossier-balance completion: it checks bj first and skips the rest when bj is null.
        /// </summary>
        private void OngetContrattoDossierTitoliSaldoOperationCompleted(object arg) {
            if ((this.bj != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Calls bj with a getContrattoDossierTitoliSaldoCompletedEventArgs carrying the
                // results, error, cancellation flag and userState unchanged.
                this.bj(this, new getContrattoDossierTitoliSaldoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bancaeltara.it/WSNAC/GlobalPosition/getContrattoDossierTitoliMovimento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")]
        public ContrattoDossierTitoliMovimentoRes getContrattoDossierTitoliMovimento([System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] string conto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] string custodiaGaranzia, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] string DataDal, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] string DataAl, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // Six values in order: client key, conto, custodiaGaranzia, then the two date strings,
            // then infoClient. Inserting a parameter in the signature means inserting it at the
            // same index here and in the async overload.
            object[] results = this.Invoke("getContrattoDossierTitoliMovimento", new object[] {
                        chiaveCliente,
                        conto,
                        custodiaGaranzia,
                        DataDal,
                        DataAl,
                        infoClient});
            // Index 0 holds the dossier movement response.
            return ((ContrattoDossierTitoliMovimentoRes)(results[0]));
        }
        
        /// <remarks/>
        public void getContrattoDossierTitoliMovimentoAsync(ChiaveCliente chiaveCliente, string conto, string custodiaGaranzia, string DataDal, string DataAl, InfoClient infoClient) {
            // Passes a null userState so the call can be started without a caller token.
            this.getContrattoDossierTitoliMovimentoAsync(chiaveCliente, conto, custodiaGaranzia, DataDal, DataAl, infoClient, null);
        }
        
        /// <remarks/>
        public void getContrattoDossierTitoliMovimentoAsync(ChiaveCliente chiaveCliente, string conto, string custodiaGaranzia, string DataDal, string DataAl, InfoClient infoClient, object userState) {
            // Builds the dossier-movement callback on first use and keeps it for later calls.
            if ((this.getContrattoDossierTitoliMovimentoOperationCompleted == null)) {
                this.getContrattoDossierTitoliMovimentoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoDossierTitoliMovimentoOperationCompleted);
            }
            // Same six-element order as the synchronous call; a mismatch between the two would
            // make the sync and async paths send different requests.
            this.InvokeAsync("getContrattoDossierTitoliMovimento", new object[] {
                        chiaveCliente,
                        conto,
                        custodiaGaranzia,
                        DataDal,
                        DataAl,
                        infoClient}, this.getContrattoDossierTitoliMovimentoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Dossier-movement completion: it hands off to bk only when bk is set.
        /// </summary>
        private void OngetContrattoDossierTitoliMovimentoOperationCompleted(object arg) {
            if ((this.bk != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // bk receives this client and a
                // getContrattoDossierTitoliMovimentoCompletedEventArgs built from the completion's
                // four values.
                this.bk(this, new getContrattoDossierTitoliMovimentoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bancaeltara.it/WSNAC/GlobalPosition/getContrattoContoCorrenteCaratteristic" +
            "he", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")]
        public ContrattoContoCorrenteCaratteristicheRes getContrattoContoCorrenteCaratteristiche([System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] string conto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // The smallest request shape here: client key, conto and infoClient, with no flag or
            // dates.
            object[] results = this.Invoke("getContrattoContoCorrenteCaratteristiche", new object[] {
                        chiaveCliente,
                        conto,
                        infoClient});
            // Index 0 holds the current-account characteristics response.
            return ((ContrattoContoCorrenteCaratteristicheRes)(results[0]));
        }
        
        /// <remarks/>
        public void getContrattoContoCorrenteCaratteristicheAsync(ChiaveCliente chiaveCliente, string conto, InfoClient infoClient) {
            // Uses a null userState.
            this.getContrattoContoCorrenteCaratteristicheAsync(chiaveCliente, conto, infoClient, null);
        }
        
        /// <remarks/>
        public void getContrattoContoCorrenteCaratteristicheAsync(ChiaveCliente chiaveCliente, string conto, InfoClient infoClient, object userState) {
            // Creates the callback for this operation once and stores it for reuse.
            if ((this.getContrattoContoCorrenteCaratteristicheOperationCompleted == null)) {
                this.getContrattoContoCorrenteCaratteristicheOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoContoCorrenteCaratteristicheOperationCompleted);
            }
            // Three-element array in the same order as the synchronous method.
            this.InvokeAsync("getContrattoContoCorrenteCaratteristiche", new object[] {
                        chiaveCliente,
                        conto,
                        infoClient}, this.getContrattoContoCorrenteCaratteristicheOperationCompleted, userState);
        }
        
        /// <summary>
        /// Current-account characteristics completion: it does nothing unless bl is set.
        /// </summary>
        private void OngetContrattoContoCorrenteCaratteristicheOperationCompleted(object arg) {
            if ((this.bl != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands bl the results, error, cancellation flag and userState inside
                // getContrattoContoCorrenteCaratteristicheCompletedEventArgs.
                this.bl(this, new getContrattoContoCorrenteCaratteristicheCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bancaeltara.it/WSNAC/GlobalPosition/getContrattoContoCorrenteSaldo", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")]
        public ContrattoContoCorrenteSaldoRes getContrattoContoCorrenteSaldo([System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] string conto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // Same three inputs as the characteristics call; the operation name alone selects the
            // balance reply.
            object[] results = this.Invoke("getContrattoContoCorrenteSaldo", new object[] {
                        chiaveCliente,
                        conto,
                        infoClient});
            // Index 0 holds the current-account balance response.
            return ((ContrattoContoCorrenteSaldoRes)(results[0]));
        }
        
        /// <remarks/>
        public void getContrattoContoCorrenteSaldoAsync(ChiaveCliente chiaveCliente, string conto, InfoClient infoClient) {
            // Passes null as userState.
            this.getContrattoContoCorrenteSaldoAsync(chiaveCliente, conto, infoClient, null);
        }
        
        /// <remarks/>
        public void getContrattoContoCorrenteSaldoAsync(ChiaveCliente chiaveCliente, string conto, InfoClient infoClient, object userState) {
            // Lazy, one-time creation of the current-account balance callback.
            if ((this.getContrattoContoCorrenteSaldoOperationCompleted == null)) {
                this.getContrattoContoCorrenteSaldoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoContoCorrenteSaldoOperationCompleted);
            }
            // Sends the same three values without blocking; the outcome comes through the handler
            // below.
            this.InvokeAsync("getContrattoContoCorrenteSaldo", new object[] {
                        chiaveCliente,
                        conto,
                        infoClient}, this.getContrattoContoCorrenteSaldoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Current-account balance completion, passed on to bm only when bm is set.
        /// </summary>
        private void OngetContrattoContoCorrenteSaldoOperationCompleted(object arg) {
            if ((this.bm != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Calls bm with this client and the four completion values inside
                // getContrattoContoCorrenteSaldoCompletedEventArgs.
                this.bm(this, new getContrattoContoCorrenteSaldoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bancaeltara.it/WSNAC/GlobalPosition/getContrattoContoCorrenteMovimento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")]
        public ContrattoContoCorrenteMovimentoRes getContrattoContoCorrenteMovimento([System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] string conto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] string DataDal, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] string DataAl, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // conto, then the DataDal and DataAl strings, then infoClient. The dates go out
            // unvalidated, exactly as for the fund and dossier movement calls.
            object[] results = this.Invoke("getContrattoContoCorrenteMovimento", new object[] {
                        chiaveCliente,
                        conto,
                        DataDal,
                        DataAl,
                        infoClient});
            // Index 0 holds the current-account movement response.
            return ((ContrattoContoCorrenteMovimentoRes)(results[0]));
        }
        
        /// <remarks/>
        public void getContrattoContoCorrenteMovimentoAsync(ChiaveCliente chiaveCliente, string conto, string DataDal, string DataAl, InfoClient infoClient) {
            // Adds a null userState and forwards.
            this.getContrattoContoCorrenteMovimentoAsync(chiaveCliente, conto, DataDal, DataAl, infoClient, null);
        }
        
        /// <remarks/>
        public void getContrattoContoCorrenteMovimentoAsync(ChiaveCliente chiaveCliente, string conto, string DataDal, string DataAl, InfoClient infoClient, object userState) {
            // The movement callback is created once and reused by every later async movement call
            // on this client.
            if ((this.getContrattoContoCorrenteMovimentoOperationCompleted == null)) {
                this.getContrattoContoCorrenteMovimentoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoContoCorrenteMovimentoOperationCompleted);
            }
            // Five values in signature order go to InvokeAsync together with the cached callback.
            this.InvokeAsync("getContrattoContoCorrenteMovimento", new object[] {
                        chiaveCliente,
                        conto,
                        DataDal,
                        DataAl,
                        infoClient}, this.getContrattoContoCorrenteMovimentoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Current-account movement completion: it skips the rest when bn is null.
        /// </summary>
        private void OngetContrattoContoCorrenteMovimentoOperationCompleted(object arg) {
            if ((this.bn != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // bn receives the unchanged completion values in a
                // getContrattoContoCorrenteMovimentoCompletedEventArgs.
                this.bn(this, new getContrattoContoCorrenteMovimentoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bancaeltara.it/WSNAC/GlobalPosition/getContrattoContoCorrenteServizi", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")]
        public ContrattoContoCorrenteServiziRes getContrattoContoCorrenteServizi([System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] string conto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // The services query for an account takes the same three inputs as the other
            // single-account calls.
            object[] results = this.Invoke("getContrattoContoCorrenteServizi", new object[] {
                        chiaveCliente,
                        conto,
                        infoClient});
            // Index 0 holds the services response.
            return ((ContrattoContoCorrenteServiziRes)(results[0]));
        }
        
        /// <remarks/>
        public void getContrattoContoCorrenteServiziAsync(ChiaveCliente chiaveCliente, string conto, InfoClient infoClient) {
            // Uses a null userState.
            this.getContrattoContoCorrenteServiziAsync(chiaveCliente, conto, infoClient, null);
        }
        
        /// <remarks/>
        public void getContrattoContoCorrenteServiziAsync(ChiaveCliente chiaveCliente, string conto, InfoClient infoClient, object userState) {
            // Caches the services callback after the first async call.
            if ((this.getContrattoContoCorrenteServiziOperationCompleted == null)) {
                this.getContrattoContoCorrenteServiziOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoContoCorrenteServiziOperationCompleted);
            }
            // Starts the services request in the background with the caller's userState.
            this.InvokeAsync("getContrattoContoCorrenteServizi", new object[] {
                        chiaveCliente,
                        conto,
                        infoClient}, this.getContrattoContoCorrenteServiziOperationCompleted, userState);
        }
        
        /// <summary>
        /// Services completion: it forwards to bo only when bo is set.
        /// </summary>
        private void OngetContrattoContoCorrenteServiziOperationCompleted(object arg) {
            if ((this.bo != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds getContrattoContoCorrenteServiziCompletedEventArgs from the four
                // completion values and calls bo with this client as sender.
                this.bo(this, new getContrattoContoCorrenteServiziCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bancaeltara.it/WSNAC/GlobalPosition/getContrattoFinancialAgeCaratteristich" +
            "e", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")]
        public ContrattoFinancialAgeCaratteristicheRes getContrattoFinancialAgeCaratteristiche([System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // Identified by codiceContratto, like the fund calls, not by conto. Its SOAP action is
            // also split by + in the attribute above.
            object[] results = this.Invoke("getContrattoFinancialAgeCaratteristiche", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient});
            // Index 0 holds the FinancialAge characteristics response.
            return ((ContrattoFinancialAgeCaratteristicheRes)(results[0]));
        }
        
        /// <remarks/>
        public void getContrattoFinancialAgeCaratteristicheAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient) {
            // Supplies a null userState.
            this.getContrattoFinancialAgeCaratteristicheAsync(chiaveCliente, codiceContratto, infoClient, null);
        }
        
        /// <remarks/>
        public void getContrattoFinancialAgeCaratteristicheAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient, object userState) {
            // Creates the FinancialAge characteristics callback on first use and keeps it in its
            // field.
            if ((this.getContrattoFinancialAgeCaratteristicheOperationCompleted == null)) {
                this.getContrattoFinancialAgeCaratteristicheOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoFinancialAgeCaratteristicheOperationCompleted);
            }
            // Sends the three values without blocking; the completion is delivered to the handler
            // below.
            this.InvokeAsync("getContrattoFinancialAgeCaratteristiche", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient}, this.getContrattoFinancialAgeCaratteristicheOperationCompleted, userState);
        }
        
        /// <summary>
        /// FinancialAge characteristics completion: it acts only when bp is set.
        /// </summary>
        private void OngetContrattoFinancialAgeCaratteristicheOperationCompleted(object arg) {
            if ((this.bp != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Calls bp with this client and the completion values inside
                // getContrattoFinancialAgeCaratteristicheCompletedEventArgs.
                this.bp(this, new getContrattoFinancialAgeCaratteristicheCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bancaeltara.it/WSNAC/GlobalPosition/getContrattoFinancialAgeSaldo", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")]
        public ContrattoFinancialAgeSaldoRes getContrattoFinancialAgeSaldo([System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] bool attivo, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // Same shape as the fund-balance call: contract code plus the attivo flag, which stays
            // third in the array.
            object[] results = this.Invoke("getContrattoFinancialAgeSaldo", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        attivo,
                        infoClient});
            // Index 0 holds the FinancialAge balance response.
            return ((ContrattoFinancialAgeSaldoRes)(results[0]));
        }
        
        /// <remarks/>
        public void getContrattoFinancialAgeSaldoAsync(ChiaveCliente chiaveCliente, string codiceContratto, bool attivo, InfoClient infoClient) {
            // Forwards to the five-argument overload with a null userState.
            this.getContrattoFinancialAgeSaldoAsync(chiaveCliente, codiceContratto, attivo, infoClient, null);
        }
    }
}

#pragma warning restore 1591
