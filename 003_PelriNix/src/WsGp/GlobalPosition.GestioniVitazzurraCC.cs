/*
 * Client-side proxy calls to a remote SOAP service that looks up contract details, balances,
 * movements, holders and premiums for a customer key and contract code. Most operations come in
 * three forms: a blocking method, an async overload without state, and an async overload that
 * takes a user state. The blocking method packs its arguments into an array in parameter order,
 * calls Invoke and casts the first result. The async path stores a SendOrPostCallback in a
 * per-operation field the first time it is needed, then calls InvokeAsync. When the call ends, the
 * private On…Completed method wraps the outcome in typed args and hands them on, but only if the
 * matching two-letter member is non-null at completion time.
 */
namespace PelriNix.WsGp {
    public partial class GlobalPosition : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Returns at once without waiting for the reply, which arrives later through
        /// OngetContrattoFinancialAgeSaldoOperationCompleted. userState is handed back unchanged in
        /// the completion args, and it can be passed to CancelAsync to target this call; null is
        /// accepted.
        /// </summary>
        public void getContrattoFinancialAgeSaldoAsync(ChiaveCliente chiaveCliente, string codiceContratto, bool attivo, InfoClient infoClient, object userState) {
            // The callback is created on the first call and stored, so every later call of this
            // operation on the same proxy reuses one delegate instead of allocating a new one.
            if ((this.getContrattoFinancialAgeSaldoOperationCompleted == null)) {
                this.getContrattoFinancialAgeSaldoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoFinancialAgeSaldoOperationCompleted);
            }
            // The array order must match the service method's declared parameter order, because
            // the SOAP layer maps entries to parameter elements by position. For example, attivo
            // false is serialized as the XML boolean text false in the third element.
            this.InvokeAsync("getContrattoFinancialAgeSaldo", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        attivo,
                        infoClient}, this.getContrattoFinancialAgeSaldoOperationCompleted, userState);
        }

        /// <summary>
        /// Invoked through the callback when the async call ends, on the synchronization context
        /// captured at start, such as the UI thread in a forms application. InvokeAsync always
        /// passes an InvokeCompletedEventArgs, so the cast holds.
        /// </summary>
        private void OngetContrattoFinancialAgeSaldoOperationCompleted(object arg) {
            // The null test runs at completion, not at start, so a receiver assigned while the
            // request is in flight still gets the outcome; if bq is null the result, including any
            // error, is dropped with no trace.
            if ((this.bq != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied as they stand, so a failed or
                // cancelled call is reported here instead of being thrown. The receiver must check
                // Error and Cancelled before relying on Results.
                this.bq(this, new getContrattoFinancialAgeSaldoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The SOAP action goes in the request header. Literal use with the Bare style puts each
        /// parameter directly under the SOAP body as its own element in the stated namespace, with
        /// no wrapper element named after the operation. The async overloads rely on this same
        /// metadata by passing this method's name as a string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://privatebank.example/WSNAC/GlobalPosition/getIntestatariFinancialAge", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://privatebank.example/WSNAC/GlobalPosition")]
        public IntestatarioFinancialAgeRes getIntestatariFinancialAge([System.Xml.Serialization.XmlElementAttribute(Namespace="http://privatebank.example/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://privatebank.example/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://privatebank.example/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // Blocks the calling thread until the response arrives or the proxy's Timeout expires.
            // A SOAP fault is raised as SoapException and a transport failure as WebException, so
            // callers must be ready for both.
            object[] results = this.Invoke("getIntestatariFinancialAge", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient});
            // Invoke returns the response parts as an array whose first entry is the deserialized
            // response element. A null entry returns null, and an entry of another type throws
            // InvalidCastException.
            return ((IntestatarioFinancialAgeRes)(results[0]));
        }
        
        /// <summary>
        /// Passes null as userState, so the completion args carry a null UserState and the caller
        /// cannot tell concurrent calls apart by state.
        /// </summary>
        public void getIntestatariFinancialAgeAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient) {
            this.getIntestatariFinancialAgeAsync(chiaveCliente, codiceContratto, infoClient, null);
        }
        
        /// <summary>
        /// Same pattern as the blocking method, but non-blocking. The three arguments are
        /// serialized only when the request is sent, so any change the caller makes to
        /// chiaveCliente or infoClient before then may end up in the message.
        /// </summary>
        public void getIntestatariFinancialAgeAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient, object userState) {
            // The field is filled on the first async call and kept for the lifetime of the proxy
            // instance.
            if ((this.getIntestatariFinancialAgeOperationCompleted == null)) {
                this.getIntestatariFinancialAgeOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetIntestatariFinancialAgeOperationCompleted);
            }
            // The string must equal the C# method name exactly, because InvokeAsync looks up
            // getIntestatariFinancialAge's SOAP attributes by that name. Renaming one without the
            // other breaks the call at run time.
            this.InvokeAsync("getIntestatariFinancialAge", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient}, this.getIntestatariFinancialAgeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the untyped completion argument into
        /// getIntestatariFinancialAgeCompletedEventArgs so the receiver gets the holder response in
        /// its own args type.
        /// </summary>
        private void OngetIntestatariFinancialAgeOperationCompleted(object arg) {
            // If br is null when the reply arrives, nothing happens and the response is lost,
            // including any Error it carried.
            if ((this.br != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The proxy itself is passed as sender, so one receiver can serve several proxy
                // instances and tell them apart.
                this.br(this, new getIntestatariFinancialAgeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Declares getContrattoGestioneCaratteristiche as a document/literal Bare operation. Its
        /// parameter list has the same shape as getIntestatariFinancialAge and differs only in the
        /// SOAP action and the response type.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://privatebank.example/WSNAC/GlobalPosition/getContrattoGestioneCaratteristiche", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://privatebank.example/WSNAC/GlobalPosition")]
        public ContrattoGestioneCaratteristicheRes getContrattoGestioneCaratteristiche([System.Xml.Serialization.XmlElementAttribute(Namespace="http://privatebank.example/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://privatebank.example/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://privatebank.example/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // The three values travel as separate body elements in declared order: customer key,
            // contract code, client info.
            object[] results = this.Invoke("getContrattoGestioneCaratteristiche", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient});
            // The first array entry is the response. A mismatch with the declared response type
            // shows up as InvalidCastException here, not during deserialization.
            return ((ContrattoGestioneCaratteristicheRes)(results[0]));
        }
        
        /// <summary>
        /// A shorthand for callers that don't need to correlate completions; it forwards with
        /// userState null.
        /// </summary>
        public void getContrattoGestioneCaratteristicheAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient) {
            this.getContrattoGestioneCaratteristicheAsync(chiaveCliente, codiceContratto, infoClient, null);
        }
        
        /// <summary>
        /// Starts the request on a background path and returns at once. The outcome comes back
        /// through OngetContrattoGestioneCaratteristicheOperationCompleted.
        /// </summary>
        public void getContrattoGestioneCaratteristicheAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient, object userState) {
            // Lazy creation means a proxy that only ever uses the blocking form never allocates
            // this delegate.
            if ((this.getContrattoGestioneCaratteristicheOperationCompleted == null)) {
                this.getContrattoGestioneCaratteristicheOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoGestioneCaratteristicheOperationCompleted);
            }
            // The operation name must match the blocking method above, since that method's
            // attributes define the message that gets sent.
            this.InvokeAsync("getContrattoGestioneCaratteristiche", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient}, this.getContrattoGestioneCaratteristicheOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the captured context, so a receiver that updates UI controls needs no
        /// marshalling of its own.
        /// </summary>
        private void OngetContrattoGestioneCaratteristicheOperationCompleted(object arg) {
            // If bs is null at completion, the result is discarded.
            if ((this.bs != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the raw outcome into
                // getContrattoGestioneCaratteristicheCompletedEventArgs, preserving the error and
                // cancel flag so they are never thrown on this path.
                this.bs(this, new getContrattoGestioneCaratteristicheCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Balance query with the same three-part input as the other Gestione calls. Only the SOAP
        /// action and the response element differ.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://privatebank.example/WSNAC/GlobalPosition/getContrattoGestioneSaldo", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://privatebank.example/WSNAC/GlobalPosition")]
        public ContrattoGestioneSaldoRes getContrattoGestioneSaldo([System.Xml.Serialization.XmlElementAttribute(Namespace="http://privatebank.example/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://privatebank.example/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://privatebank.example/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // Blocking request. The order customer key, contract code, client info must stay in
            // line with the signature.
            object[] results = this.Invoke("getContrattoGestioneSaldo", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient});
            // Returns the deserialized balance response, or null when the first result entry is
            // null.
            return ((ContrattoGestioneSaldoRes)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the five-argument overload with a null state object.
        /// </summary>
        public void getContrattoGestioneSaldoAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient) {
            this.getContrattoGestioneSaldoAsync(chiaveCliente, codiceContratto, infoClient, null);
        }
        
        /// <summary>
        /// userState, when given, is passed back untouched as UserState in the completion args, so
        /// a caller with several balance requests pending can match each reply.
        /// </summary>
        public void getContrattoGestioneSaldoAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient, object userState) {
            // The field is checked each time, but the delegate is built only the first time.
            if ((this.getContrattoGestioneSaldoOperationCompleted == null)) {
                this.getContrattoGestioneSaldoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoGestioneSaldoOperationCompleted);
            }
            // Uses the same name-based metadata lookup as the blocking getContrattoGestioneSaldo.
            this.InvokeAsync("getContrattoGestioneSaldo", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient}, this.getContrattoGestioneSaldoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the balance call, reached only through the callback stored in
        /// getContrattoGestioneSaldoOperationCompleted.
        /// </summary>
        private void OngetContrattoGestioneSaldoOperationCompleted(object arg) {
            // A null bt means the completion, including any failure, goes unreported.
            if ((this.bt != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is passed as the raw array; the typed args object takes the response
                // from it.
                this.bt(this, new getContrattoGestioneSaldoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Like the plain balance call, but with a fourth element, attivo, between the contract
        /// code and the client info. The Bare style sends it as its own XML boolean element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://privatebank.example/WSNAC/GlobalPosition/getContrattoGestioneSaldoComparto", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://privatebank.example/WSNAC/GlobalPosition")]
        public ContrattoGestioneSaldoCompartoRes getContrattoGestioneSaldoComparto([System.Xml.Serialization.XmlElementAttribute(Namespace="http://privatebank.example/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://privatebank.example/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://privatebank.example/WSNAC/GlobalPosition")] bool attivo, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://privatebank.example/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // attivo must stay third in the array. Moving it would pair the boolean with the wrong
            // schema element and break serialization or the server's reading of the request.
            object[] results = this.Invoke("getContrattoGestioneSaldoComparto", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        attivo,
                        infoClient});
            // The cast targets ContrattoGestioneSaldoCompartoRes. A null first entry returns null.
            return ((ContrattoGestioneSaldoCompartoRes)(results[0]));
        }
        
        /// <summary>
        /// The four-argument overload passes attivo through unchanged and a null state.
        /// </summary>
        public void getContrattoGestioneSaldoCompartoAsync(ChiaveCliente chiaveCliente, string codiceContratto, bool attivo, InfoClient infoClient) {
            this.getContrattoGestioneSaldoCompartoAsync(chiaveCliente, codiceContratto, attivo, infoClient, null);
        }
        
        /// <summary>
        /// Non-blocking form of the per-compartment balance query. For example, a call with attivo
        /// true and userState "A" comes back later with UserState "A".
        /// </summary>
        public void getContrattoGestioneSaldoCompartoAsync(ChiaveCliente chiaveCliente, string codiceContratto, bool attivo, InfoClient infoClient, object userState) {
            // The callback is created once and then reused for every later call.
            if ((this.getContrattoGestioneSaldoCompartoOperationCompleted == null)) {
                this.getContrattoGestioneSaldoCompartoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoGestioneSaldoCompartoOperationCompleted);
            }
            // The parameter array has four entries, in the same order as the blocking method.
            this.InvokeAsync("getContrattoGestioneSaldoComparto", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        attivo,
                        infoClient}, this.getContrattoGestioneSaldoCompartoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the generic completion into getContrattoGestioneSaldoCompartoCompletedEventArgs.
        /// </summary>
        private void OngetContrattoGestioneSaldoCompartoOperationCompleted(object arg) {
            // Nothing is raised when bu is null at the time the reply arrives.
            if ((this.bu != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Errors and cancellation are passed on inside the args instead of being thrown,
                // so the receiver has to check them.
                this.bu(this, new getContrattoGestioneSaldoCompartoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Movement query over a range. DataDal and DataAl are plain strings sent as given, and
        /// this proxy neither parses nor validates them, so their format is whatever the service
        /// accepts.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://privatebank.example/WSNAC/GlobalPosition/getContrattoGestioneMovimento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://privatebank.example/WSNAC/GlobalPosition")]
        public ContrattoGestioneMovimentoRes getContrattoGestioneMovimento([System.Xml.Serialization.XmlElementAttribute(Namespace="http://privatebank.example/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://privatebank.example/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://privatebank.example/WSNAC/GlobalPosition")] string DataDal, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://privatebank.example/WSNAC/GlobalPosition")] string DataAl, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://privatebank.example/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // Five elements in fixed order: customer key, contract code, start, end, client info.
            // Swapping DataDal and DataAl would send a reversed range without any error here.
            object[] results = this.Invoke("getContrattoGestioneMovimento", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        DataDal,
                        DataAl,
                        infoClient});
            // Returns the deserialized movement response from the first result entry.
            return ((ContrattoGestioneMovimentoRes)(results[0]));
        }
        
        /// <summary>
        /// Passes the date strings through untouched and adds a null state.
        /// </summary>
        public void getContrattoGestioneMovimentoAsync(ChiaveCliente chiaveCliente, string codiceContratto, string DataDal, string DataAl, InfoClient infoClient) {
            this.getContrattoGestioneMovimentoAsync(chiaveCliente, codiceContratto, DataDal, DataAl, infoClient, null);
        }
        
        /// <summary>
        /// Asynchronous movement query. The dates are still strings and are serialized only when
        /// the request is actually sent.
        /// </summary>
        public void getContrattoGestioneMovimentoAsync(ChiaveCliente chiaveCliente, string codiceContratto, string DataDal, string DataAl, InfoClient infoClient, object userState) {
            // The callback is shared by every movement request made through this proxy.
            if ((this.getContrattoGestioneMovimentoOperationCompleted == null)) {
                this.getContrattoGestioneMovimentoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoGestioneMovimentoOperationCompleted);
            }
            // The array mirrors the blocking call's five-parameter order, which the name-based
            // metadata requires.
            this.InvokeAsync("getContrattoGestioneMovimento", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        DataDal,
                        DataAl,
                        infoClient}, this.getContrattoGestioneMovimentoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Builds getContrattoGestioneMovimentoCompletedEventArgs from the raw completion data.
        /// </summary>
        private void OngetContrattoGestioneMovimentoOperationCompleted(object arg) {
            // When bv is null, the movement result is dropped.
            if ((this.bv != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The proxy is the sender and the original userState travels back unchanged.
                this.bv(this, new getContrattoGestioneMovimentoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Characteristics query for the VitazzurraCC contract family, with the same
        /// three-parameter Bare shape as the other characteristics calls.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://privatebank.example/WSNAC/GlobalPosition/getContrattoVitazzurraCCCaratteristiche", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://privatebank.example/WSNAC/GlobalPosition")]
        public ContrattoVitazzurraCCCaratteristicheRes getContrattoVitazzurraCCCaratteristiche([System.Xml.Serialization.XmlElementAttribute(Namespace="http://privatebank.example/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://privatebank.example/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://privatebank.example/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // Sends customer key, contract code and client info as three separate body elements.
            object[] results = this.Invoke("getContrattoVitazzurraCCCaratteristiche", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient});
            // Casts the first result entry to ContrattoVitazzurraCCCaratteristicheRes; a null
            // entry gives null.
            return ((ContrattoVitazzurraCCCaratteristicheRes)(results[0]));
        }
        
        /// <summary>
        /// Overload without state; completions it triggers carry a null UserState.
        /// </summary>
        public void getContrattoVitazzurraCCCaratteristicheAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient) {
            this.getContrattoVitazzurraCCCaratteristicheAsync(chiaveCliente, codiceContratto, infoClient, null);
        }
        
        /// <summary>
        /// Non-blocking version; the result is delivered through
        /// OngetContrattoVitazzurraCCCaratteristicheOperationCompleted.
        /// </summary>
        public void getContrattoVitazzurraCCCaratteristicheAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient, object userState) {
            // The callback is allocated on first use and cached in the field.
            if ((this.getContrattoVitazzurraCCCaratteristicheOperationCompleted == null)) {
                this.getContrattoVitazzurraCCCaratteristicheOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoVitazzurraCCCaratteristicheOperationCompleted);
            }
            // The operation name string has to match the blocking method exactly for the metadata
            // lookup to succeed.
            this.InvokeAsync("getContrattoVitazzurraCCCaratteristiche", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient}, this.getContrattoVitazzurraCCCaratteristicheOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the captured context once the characteristics call ends.
        /// </summary>
        private void OngetContrattoVitazzurraCCCaratteristicheOperationCompleted(object arg) {
            // A null bw at completion means nobody is told of the result.
            if ((this.bw != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args keep Error and Cancelled, so a failed request appears here as
                // data rather than as an exception.
                this.bw(this, new getContrattoVitazzurraCCCaratteristicheCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Holder lookup for the VitazzurraCC contract family, parallel to
        /// getIntestatariFinancialAge but with its own SOAP action and response type.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://privatebank.example/WSNAC/GlobalPosition/getIntestatarioVitazzurraCC", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://privatebank.example/WSNAC/GlobalPosition")]
        public IntestatarioVitazzurraCCRes getIntestatarioVitazzurraCC([System.Xml.Serialization.XmlElementAttribute(Namespace="http://privatebank.example/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://privatebank.example/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://privatebank.example/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // Blocking request with the three parameters in declared order.
            object[] results = this.Invoke("getIntestatarioVitazzurraCC", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient});
            // Returns the holder response, or null if the service sent no element.
            return ((IntestatarioVitazzurraCCRes)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void getIntestatarioVitazzurraCCAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient) {
            this.getIntestatarioVitazzurraCCAsync(chiaveCliente, codiceContratto, infoClient, null);
        }
        
        /// <summary>
        /// Asynchronous holder lookup; userState identifies this request in the completion and for
        /// CancelAsync.
        /// </summary>
        public void getIntestatarioVitazzurraCCAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient, object userState) {
            // The callback field is set once and reused afterwards.
            if ((this.getIntestatarioVitazzurraCCOperationCompleted == null)) {
                this.getIntestatarioVitazzurraCCOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetIntestatarioVitazzurraCCOperationCompleted);
            }
            // Relies on the blocking getIntestatarioVitazzurraCC for its message layout, since
            // InvokeAsync looks it up by this name.
            this.InvokeAsync("getIntestatarioVitazzurraCC", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient}, this.getIntestatarioVitazzurraCCOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion in getIntestatarioVitazzurraCCCompletedEventArgs.
        /// </summary>
        private void OngetIntestatarioVitazzurraCCOperationCompleted(object arg) {
            // Completion is silent when bx is null.
            if ((this.bx != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the raw results, error, cancel flag and user state straight through.
                this.bx(this, new getIntestatarioVitazzurraCCCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Premium query for a VitazzurraCC contract; same input shape as its characteristics and
        /// holder calls.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://privatebank.example/WSNAC/GlobalPosition/getContrattoVitazzurraCCPremi", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://privatebank.example/WSNAC/GlobalPosition")]
        public ContrattoVitazzurraCCPremiRes getContrattoVitazzurraCCPremi([System.Xml.Serialization.XmlElementAttribute(Namespace="http://privatebank.example/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://privatebank.example/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://privatebank.example/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // Serializes the three arguments positionally into the request body.
            object[] results = this.Invoke("getContrattoVitazzurraCCPremi", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient});
            // The first result entry is the premium response; any other runtime type throws
            // InvalidCastException.
            return ((ContrattoVitazzurraCCPremiRes)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload with a null state object.
        /// </summary>
        public void getContrattoVitazzurraCCPremiAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient) {
            this.getContrattoVitazzurraCCPremiAsync(chiaveCliente, codiceContratto, infoClient, null);
        }
        
        /// <summary>
        /// Non-blocking premium query, returning before the request completes.
        /// </summary>
        public void getContrattoVitazzurraCCPremiAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient, object userState) {
            // Created lazily, so repeated premium calls share one delegate.
            if ((this.getContrattoVitazzurraCCPremiOperationCompleted == null)) {
                this.getContrattoVitazzurraCCPremiOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoVitazzurraCCPremiOperationCompleted);
            }
            // Same parameter order as the blocking premium method.
            this.InvokeAsync("getContrattoVitazzurraCCPremi", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient}, this.getContrattoVitazzurraCCPremiOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the premium outcome on the context captured at start.
        /// </summary>
        private void OngetContrattoVitazzurraCCPremiOperationCompleted(object arg) {
            // This handler checks bz; if it is null, the outcome is discarded.
            if ((this.bz != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds getContrattoVitazzurraCCPremiCompletedEventArgs, keeping failure and
                // cancellation as data.
                this.bz(this, new getContrattoVitazzurraCCPremiCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Movement query for VitazzurraCC, with the same five-parameter layout as
        /// getContrattoGestioneMovimento, including the two date strings sent without validation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://privatebank.example/WSNAC/GlobalPosition/getContrattoVitazzurraCCMovimento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://privatebank.example/WSNAC/GlobalPosition")]
        public ContrattoVitazzurraCCMovimentoRes getContrattoVitazzurraCCMovimento([System.Xml.Serialization.XmlElementAttribute(Namespace="http://privatebank.example/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://privatebank.example/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://privatebank.example/WSNAC/GlobalPosition")] string DataDal, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://privatebank.example/WSNAC/GlobalPosition")] string DataAl, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://privatebank.example/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // The order of the start and end strings must hold, because nothing here checks that
            // DataDal comes before DataAl.
            object[] results = this.Invoke("getContrattoVitazzurraCCMovimento", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        DataDal,
                        DataAl,
                        infoClient});
            // Returns the deserialized VitazzurraCC movement response.
            return ((ContrattoVitazzurraCCMovimentoRes)(results[0]));
        }
        
        /// <summary>
        /// Passes the date strings through unchanged, with a null state.
        /// </summary>
        public void getContrattoVitazzurraCCMovimentoAsync(ChiaveCliente chiaveCliente, string codiceContratto, string DataDal, string DataAl, InfoClient infoClient) {
            this.getContrattoVitazzurraCCMovimentoAsync(chiaveCliente, codiceContratto, DataDal, DataAl, infoClient, null);
        }
        
        /// <summary>
        /// Asynchronous movement query; the five arguments go into InvokeAsync in declared order.
        /// </summary>
        public void getContrattoVitazzurraCCMovimentoAsync(ChiaveCliente chiaveCliente, string codiceContratto, string DataDal, string DataAl, InfoClient infoClient, object userState) {
            // The callback is stored on first use for all later VitazzurraCC movement calls.
            if ((this.getContrattoVitazzurraCCMovimentoOperationCompleted == null)) {
                this.getContrattoVitazzurraCCMovimentoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoVitazzurraCCMovimentoOperationCompleted);
            }
            // The name must match the blocking method so the right five-element message is built.
            this.InvokeAsync("getContrattoVitazzurraCCMovimento", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        DataDal,
                        DataAl,
                        infoClient}, this.getContrattoVitazzurraCCMovimentoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the generic completion into
        /// getContrattoVitazzurraCCMovimentoCompletedEventArgs.
        /// </summary>
        private void OngetContrattoVitazzurraCCMovimentoOperationCompleted(object arg) {
            // No notification is raised while ca is null.
            if ((this.ca != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The original userState is returned so concurrent movement requests can be told
                // apart.
                this.ca(this, new getContrattoVitazzurraCCMovimentoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Query for VitazzurraCC contract benefits, using the standard three-parameter Bare
        /// layout.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://privatebank.example/WSNAC/GlobalPosition/getContrattoVitazzurraCCPrestazione", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://privatebank.example/WSNAC/GlobalPosition")]
        public ContrattoVitazzurraCCPrestazioneRes getContrattoVitazzurraCCPrestazione([System.Xml.Serialization.XmlElementAttribute(Namespace="http://privatebank.example/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://privatebank.example/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://privatebank.example/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // Blocking call that sends customer key, contract code and client info.
            object[] results = this.Invoke("getContrattoVitazzurraCCPrestazione", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient});
            // Casts the first result entry; a null entry yields null.
            return ((ContrattoVitazzurraCCPrestazioneRes)(results[0]));
        }
        
        /// <summary>
        /// Forwards with userState null.
        /// </summary>
        public void getContrattoVitazzurraCCPrestazioneAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient) {
            this.getContrattoVitazzurraCCPrestazioneAsync(chiaveCliente, codiceContratto, infoClient, null);
        }
        
        /// <summary>
        /// Non-blocking benefits query; the result arrives through
        /// OngetContrattoVitazzurraCCPrestazioneOperationCompleted.
        /// </summary>
        public void getContrattoVitazzurraCCPrestazioneAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient, object userState) {
            // The delegate is built only on the first async benefits call of this proxy.
            if ((this.getContrattoVitazzurraCCPrestazioneOperationCompleted == null)) {
                this.getContrattoVitazzurraCCPrestazioneOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoVitazzurraCCPrestazioneOperationCompleted);
            }
            // Parameter order must follow the blocking method's signature.
            this.InvokeAsync("getContrattoVitazzurraCCPrestazione", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient}, this.getContrattoVitazzurraCCPrestazioneOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion step for the benefits call, running on the captured context.
        /// </summary>
        private void OngetContrattoVitazzurraCCPrestazioneOperationCompleted(object arg) {
            // Nothing is delivered when cb is null at completion.
            if ((this.cb != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Errors are reported inside the args, not thrown, so the receiver checks Error
                // before using the result.
                this.cb(this, new getContrattoVitazzurraCCPrestazioneCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Characteristics query for the Protezione contract family, with the same three-element
        /// Bare request as the other characteristics calls.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://privatebank.example/WSNAC/GlobalPosition/getContrattoProtezioneCaratteristiche", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://privatebank.example/WSNAC/GlobalPosition")]
        public ContrattoProtezioneCaratteristicheRes getContrattoProtezioneCaratteristiche([System.Xml.Serialization.XmlElementAttribute(Namespace="http://privatebank.example/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://privatebank.example/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://privatebank.example/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // Blocks until the Protezione characteristics response or a fault arrives.
            object[] results = this.Invoke("getContrattoProtezioneCaratteristiche", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient});
            // Returns the first result entry cast to ContrattoProtezioneCaratteristicheRes.
            return ((ContrattoProtezioneCaratteristicheRes)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState, so this call's completion carries no state to match it by.
        /// </summary>
        public void getContrattoProtezioneCaratteristicheAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient) {
            this.getContrattoProtezioneCaratteristicheAsync(chiaveCliente, codiceContratto, infoClient, null);
        }
    }
}
