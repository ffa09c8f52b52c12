/*
 * Wraps operations of the GlobalPosition SOAP service as methods of the GlobalPosition client.
 * Each takes a client key, a contract code and client info (the two movement queries also take
 * DataDal and DataAl) and returns a typed response object. Every operation follows one pattern: a
 * synchronous method hands its arguments to the base class Invoke and casts the first result, and
 * a short Async overload forwards with a null user state. The full Async overload lazily creates a
 * cached SendOrPostCallback and calls InvokeAsync, and a private completion method unwraps
 * InvokeCompletedEventArgs for a per-operation field when that field is set. Warning 1591, which
 * reports public members without XML documentation comments, is turned off here and restored at
 * the end.
 */
#pragma warning disable 1591

namespace PelriNix.WsGp {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class GlobalPosition : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// This URI is sent as the SOAP action. Literal use with Bare parameter style writes each
        /// parameter as its own element directly in the SOAP body, not wrapped in an element named
        /// after the operation. The XmlElement namespace on every parameter and on the return value
        /// qualifies those elements. Changing any of these attributes changes the request and
        /// response shape on the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wealth.example/WSNAC/GlobalPosition/getContrattoPolizzaVivaPrestazione" +
            "", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://wealth.example/WSNAC/GlobalPosition")]
        public ContrattoPolizzaVivaPrestazioneRes getContrattoPolizzaVivaPrestazione([System.Xml.Serialization.XmlElementAttribute(Namespace="http://wealth.example/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://wealth.example/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://wealth.example/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // Invoke finds this method's serialization metadata by the name string, so the string
            // must stay equal to the C# method name. The array must list the arguments in
            // signature order, because they are matched by position. The call blocks until the
            // response arrives, and a SOAP fault surfaces here as an exception rather than as a
            // return value.
            object[] results = this.Invoke("getContrattoPolizzaVivaPrestazione", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient});
            // With Bare style the single response element is deserialized into results[0]. A null
            // result stays null through the cast, while an object of another type would make the
            // cast throw InvalidCastException.
            return ((ContrattoPolizzaVivaPrestazioneRes)(results[0]));
        }
        
        /// <summary>
        /// Starts the call without a caller state object, so the outcome is reported only through
        /// the completion path.
        /// </summary>
        public void getContrattoPolizzaVivaPrestazioneAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient) {
            // Passing null as userState means the completion cannot tell this call apart from
            // other calls of the same operation started through this overload.
            this.getContrattoPolizzaVivaPrestazioneAsync(chiaveCliente, codiceContratto, infoClient, null);
        }
        
        /// <summary>
        /// Returns as soon as the request is queued; the response is delivered later through
        /// OngetContrattoPolizzaVivaPrestazioneOperationCompleted.
        /// </summary>
        public void getContrattoPolizzaVivaPrestazioneAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient, object userState) {
            // The callback delegate is built only on the first asynchronous call and kept in the
            // field, so later calls reuse the same SendOrPostCallback instead of allocating one
            // per request.
            if ((this.getContrattoPolizzaVivaPrestazioneOperationCompleted == null)) {
                this.getContrattoPolizzaVivaPrestazioneOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoPolizzaVivaPrestazioneOperationCompleted);
            }
            // InvokeAsync uses the same operation name as the synchronous method, so it depends on
            // that method's attributes and on the same argument order. When the exchange ends, the
            // base class calls the stored callback with an InvokeCompletedEventArgs. That callback
            // is posted through the synchronization context that was current when the call
            // started.
            this.InvokeAsync("getContrattoPolizzaVivaPrestazione", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient}, this.getContrattoPolizzaVivaPrestazioneOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once per finished asynchronous getContrattoPolizzaVivaPrestazione call, whether it
        /// succeeded, failed or was cancelled.
        /// </summary>
        private void OngetContrattoPolizzaVivaPrestazioneOperationCompleted(object arg) {
            // When cn is null the completion is dropped: neither the result nor any error is
            // reported anywhere.
            if ((this.cn != null)) {
                // The argument arrives as object because SendOrPostCallback takes object, so it is
                // cast back to the InvokeCompletedEventArgs that InvokeAsync hands to this
                // callback.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The results array, error, cancellation flag and user state are passed on
                // unchanged. A failed call therefore does not throw here; the failure travels in
                // the Error value.
                this.cn(this, new getContrattoPolizzaVivaPrestazioneCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same binding as the other operations, with the action URI naming
        /// getContrattoIndexLinkedCaratteristiche.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wealth.example/WSNAC/GlobalPosition/getContrattoIndexLinkedCaratteristiche" +
            "", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://wealth.example/WSNAC/GlobalPosition")]
        public ContrattoIndexLinkedCaratteristicheRes getContrattoIndexLinkedCaratteristiche([System.Xml.Serialization.XmlElementAttribute(Namespace="http://wealth.example/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://wealth.example/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://wealth.example/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // The name string and the three-element array must match this method's name and
            // parameter order for Invoke to serialize the request.
            object[] results = this.Invoke("getContrattoIndexLinkedCaratteristiche", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient});
            // Takes the single Bare response element; a null element passes through the cast as
            // null.
            return ((ContrattoIndexLinkedCaratteristicheRes)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload that starts the call with no user state.
        /// </summary>
        public void getContrattoIndexLinkedCaratteristicheAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient) {
            this.getContrattoIndexLinkedCaratteristicheAsync(chiaveCliente, codiceContratto, infoClient, null);
        }
        
        /// <summary>
        /// Asynchronous form of getContrattoIndexLinkedCaratteristiche; the caller gets no return
        /// value and must rely on the completion path.
        /// </summary>
        public void getContrattoIndexLinkedCaratteristicheAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient, object userState) {
            // Lazily creates and caches the completion delegate on first use.
            if ((this.getContrattoIndexLinkedCaratteristicheOperationCompleted == null)) {
                this.getContrattoIndexLinkedCaratteristicheOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoIndexLinkedCaratteristicheOperationCompleted);
            }
            // The array mirrors the synchronous call exactly, since both resolve to the same
            // operation metadata.
            this.InvokeAsync("getContrattoIndexLinkedCaratteristiche", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient}, this.getContrattoIndexLinkedCaratteristicheOperationCompleted, userState);
        }
        
        private void OngetContrattoIndexLinkedCaratteristicheOperationCompleted(object arg) {
            // If co is null the finished call is ignored, including any error it carries.
            if ((this.co != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, error, cancellation flag and user state are copied into
                // getContrattoIndexLinkedCaratteristicheCompletedEventArgs without inspection.
                this.co(this, new getContrattoIndexLinkedCaratteristicheCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Action URI for getIntestatarioIndexLinked; parameters and the return element share the
        /// GlobalPosition namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wealth.example/WSNAC/GlobalPosition/getIntestatarioIndexLinked", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://wealth.example/WSNAC/GlobalPosition")]
        public IntestatarioIndexLinkedRes getIntestatarioIndexLinked([System.Xml.Serialization.XmlElementAttribute(Namespace="http://wealth.example/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://wealth.example/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://wealth.example/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // Blocks until the service answers; the argument order chiaveCliente, codiceContratto,
            // infoClient must match the signature.
            object[] results = this.Invoke("getIntestatarioIndexLinked", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient});
            // The first and only result element is cast to IntestatarioIndexLinkedRes.
            return ((IntestatarioIndexLinkedRes)(results[0]));
        }
        
        public void getIntestatarioIndexLinkedAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient) {
            // Forwards with a null user state.
            this.getIntestatarioIndexLinkedAsync(chiaveCliente, codiceContratto, infoClient, null);
        }
        
        public void getIntestatarioIndexLinkedAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient, object userState) {
            // The SendOrPostCallback field is filled once and then reused by every later
            // asynchronous call of this operation.
            if ((this.getIntestatarioIndexLinkedOperationCompleted == null)) {
                this.getIntestatarioIndexLinkedOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetIntestatarioIndexLinkedOperationCompleted);
            }
            // Queues the request; completion is delivered through
            // OngetIntestatarioIndexLinkedOperationCompleted.
            this.InvokeAsync("getIntestatarioIndexLinked", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient}, this.getIntestatarioIndexLinkedOperationCompleted, userState);
        }
        
        private void OngetIntestatarioIndexLinkedOperationCompleted(object arg) {
            // Nothing is raised when cp is null.
            if ((this.cp != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the completion data to cp with this client as the first argument.
                this.cp(this, new getIntestatarioIndexLinkedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Action URI for getContrattoIndexLinkedPremi, with literal, bare body elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wealth.example/WSNAC/GlobalPosition/getContrattoIndexLinkedPremi", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://wealth.example/WSNAC/GlobalPosition")]
        public ContrattoIndexLinkedPremiRes getContrattoIndexLinkedPremi([System.Xml.Serialization.XmlElementAttribute(Namespace="http://wealth.example/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://wealth.example/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://wealth.example/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // Synchronous exchange; the operation name string keys the metadata lookup in Invoke.
            object[] results = this.Invoke("getContrattoIndexLinkedPremi", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient});
            // Casts the single response element to ContrattoIndexLinkedPremiRes.
            return ((ContrattoIndexLinkedPremiRes)(results[0]));
        }
        
        public void getContrattoIndexLinkedPremiAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient) {
            // No user state is attached to calls started through this overload.
            this.getContrattoIndexLinkedPremiAsync(chiaveCliente, codiceContratto, infoClient, null);
        }
        
        public void getContrattoIndexLinkedPremiAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient, object userState) {
            // First asynchronous call creates the cached completion delegate; later calls skip
            // this branch.
            if ((this.getContrattoIndexLinkedPremiOperationCompleted == null)) {
                this.getContrattoIndexLinkedPremiOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoIndexLinkedPremiOperationCompleted);
            }
            // Same operation name and argument order as the synchronous method.
            this.InvokeAsync("getContrattoIndexLinkedPremi", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient}, this.getContrattoIndexLinkedPremiOperationCompleted, userState);
        }
        
        private void OngetContrattoIndexLinkedPremiOperationCompleted(object arg) {
            // A null cq means the completion, and any error in it, is discarded.
            if ((this.cq != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Completion data is forwarded unchanged inside
                // getContrattoIndexLinkedPremiCompletedEventArgs.
                this.cq(this, new getContrattoIndexLinkedPremiCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Movement query for index-linked contracts; besides the usual three arguments it sends
        /// DataDal and DataAl as separate body elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wealth.example/WSNAC/GlobalPosition/getContrattoIndexLinkedMovimento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://wealth.example/WSNAC/GlobalPosition")]
        public ContrattoIndexLinkedMovimentoRes getContrattoIndexLinkedMovimento([System.Xml.Serialization.XmlElementAttribute(Namespace="http://wealth.example/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://wealth.example/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://wealth.example/WSNAC/GlobalPosition")] string DataDal, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://wealth.example/WSNAC/GlobalPosition")] string DataAl, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://wealth.example/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // DataDal and DataAl go out as plain strings between the contract code and infoClient.
            // No parsing or range check happens here, so a malformed or reversed pair reaches the
            // service as given.
            object[] results = this.Invoke("getContrattoIndexLinkedMovimento", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        DataDal,
                        DataAl,
                        infoClient});
            // Casts the single response element to ContrattoIndexLinkedMovimentoRes.
            return ((ContrattoIndexLinkedMovimentoRes)(results[0]));
        }
        
        public void getContrattoIndexLinkedMovimentoAsync(ChiaveCliente chiaveCliente, string codiceContratto, string DataDal, string DataAl, InfoClient infoClient) {
            // Forwards all five arguments and a null user state.
            this.getContrattoIndexLinkedMovimentoAsync(chiaveCliente, codiceContratto, DataDal, DataAl, infoClient, null);
        }
        
        public void getContrattoIndexLinkedMovimentoAsync(ChiaveCliente chiaveCliente, string codiceContratto, string DataDal, string DataAl, InfoClient infoClient, object userState) {
            // Creates the completion delegate once and caches it.
            if ((this.getContrattoIndexLinkedMovimentoOperationCompleted == null)) {
                this.getContrattoIndexLinkedMovimentoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoIndexLinkedMovimentoOperationCompleted);
            }
            // The five arguments keep the synchronous order, dates included, because both calls
            // share the operation metadata.
            this.InvokeAsync("getContrattoIndexLinkedMovimento", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        DataDal,
                        DataAl,
                        infoClient}, this.getContrattoIndexLinkedMovimentoOperationCompleted, userState);
        }
        
        private void OngetContrattoIndexLinkedMovimentoOperationCompleted(object arg) {
            // When cr is null the finished movement query is not reported.
            if ((this.cr != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards results, error, cancellation flag and user state inside
                // getContrattoIndexLinkedMovimentoCompletedEventArgs.
                this.cr(this, new getContrattoIndexLinkedMovimentoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Action URI for getContrattoIndexLinkedPrestazione.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wealth.example/WSNAC/GlobalPosition/getContrattoIndexLinkedPrestazione", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://wealth.example/WSNAC/GlobalPosition")]
        public ContrattoIndexLinkedPrestazioneRes getContrattoIndexLinkedPrestazione([System.Xml.Serialization.XmlElementAttribute(Namespace="http://wealth.example/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://wealth.example/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://wealth.example/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // Synchronous exchange with the standard three arguments in signature order.
            object[] results = this.Invoke("getContrattoIndexLinkedPrestazione", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient});
            // Casts the single response element to ContrattoIndexLinkedPrestazioneRes.
            return ((ContrattoIndexLinkedPrestazioneRes)(results[0]));
        }
        
        public void getContrattoIndexLinkedPrestazioneAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient) {
            // Starts the asynchronous call with no user state.
            this.getContrattoIndexLinkedPrestazioneAsync(chiaveCliente, codiceContratto, infoClient, null);
        }
        
        public void getContrattoIndexLinkedPrestazioneAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient, object userState) {
            // The cached delegate is created only on the first asynchronous call.
            if ((this.getContrattoIndexLinkedPrestazioneOperationCompleted == null)) {
                this.getContrattoIndexLinkedPrestazioneOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoIndexLinkedPrestazioneOperationCompleted);
            }
            // Queues the request with the same name and arguments as the synchronous form.
            this.InvokeAsync("getContrattoIndexLinkedPrestazione", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient}, this.getContrattoIndexLinkedPrestazioneOperationCompleted, userState);
        }
        
        private void OngetContrattoIndexLinkedPrestazioneOperationCompleted(object arg) {
            // Completion is dropped if cs is null.
            if ((this.cs != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The args object receives the raw results array and error unchanged.
                this.cs(this, new getContrattoIndexLinkedPrestazioneCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Action URI for getContrattoPPFCaratteristiche; the remaining binding matches the
        /// index-linked operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wealth.example/WSNAC/GlobalPosition/getContrattoPPFCaratteristiche", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://wealth.example/WSNAC/GlobalPosition")]
        public ContrattoPPFCaratteristicheRes getContrattoPPFCaratteristiche([System.Xml.Serialization.XmlElementAttribute(Namespace="http://wealth.example/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://wealth.example/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://wealth.example/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // Invoke resolves metadata by this name string and serializes the three arguments by
            // position.
            object[] results = this.Invoke("getContrattoPPFCaratteristiche", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient});
            // Casts the single response element to ContrattoPPFCaratteristicheRes.
            return ((ContrattoPPFCaratteristicheRes)(results[0]));
        }
        
        public void getContrattoPPFCaratteristicheAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient) {
            // Forwards with a null user state.
            this.getContrattoPPFCaratteristicheAsync(chiaveCliente, codiceContratto, infoClient, null);
        }
        
        public void getContrattoPPFCaratteristicheAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient, object userState) {
            // The first asynchronous call builds and stores the completion delegate.
            if ((this.getContrattoPPFCaratteristicheOperationCompleted == null)) {
                this.getContrattoPPFCaratteristicheOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoPPFCaratteristicheOperationCompleted);
            }
            // Queues the request; the outcome is delivered through
            // OngetContrattoPPFCaratteristicheOperationCompleted.
            this.InvokeAsync("getContrattoPPFCaratteristiche", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient}, this.getContrattoPPFCaratteristicheOperationCompleted, userState);
        }
        
        private void OngetContrattoPPFCaratteristicheOperationCompleted(object arg) {
            // If ct is null the result and any error are discarded.
            if ((this.ct != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the completion data in getContrattoPPFCaratteristicheCompletedEventArgs
                // and passes it to ct.
                this.ct(this, new getContrattoPPFCaratteristicheCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Action URI for getIntestatarioPPF.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wealth.example/WSNAC/GlobalPosition/getIntestatarioPPF", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://wealth.example/WSNAC/GlobalPosition")]
        public IntestatarioPPFRes getIntestatarioPPF([System.Xml.Serialization.XmlElementAttribute(Namespace="http://wealth.example/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://wealth.example/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://wealth.example/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // Blocks until the response arrives; a SOAP fault is thrown from here.
            object[] results = this.Invoke("getIntestatarioPPF", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient});
            // Casts the single response element to IntestatarioPPFRes.
            return ((IntestatarioPPFRes)(results[0]));
        }
        
        public void getIntestatarioPPFAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient) {
            // Forwards with a null user state.
            this.getIntestatarioPPFAsync(chiaveCliente, codiceContratto, infoClient, null);
        }
        
        public void getIntestatarioPPFAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient, object userState) {
            // The completion delegate is created lazily and reused afterwards.
            if ((this.getIntestatarioPPFOperationCompleted == null)) {
                this.getIntestatarioPPFOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetIntestatarioPPFOperationCompleted);
            }
            // Same operation name and argument order as the synchronous call.
            this.InvokeAsync("getIntestatarioPPF", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient}, this.getIntestatarioPPFOperationCompleted, userState);
        }
        
        private void OngetIntestatarioPPFOperationCompleted(object arg) {
            // Completion is ignored when cu is null.
            if ((this.cu != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards results, error, cancellation flag and user state unchanged.
                this.cu(this, new getIntestatarioPPFCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Action URI for getContrattoPPFPremi.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wealth.example/WSNAC/GlobalPosition/getContrattoPPFPremi", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://wealth.example/WSNAC/GlobalPosition")]
        public ContrattoPPFPremiRes getContrattoPPFPremi([System.Xml.Serialization.XmlElementAttribute(Namespace="http://wealth.example/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://wealth.example/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://wealth.example/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // The three-element array must follow the signature order for positional
            // serialization.
            object[] results = this.Invoke("getContrattoPPFPremi", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient});
            // Casts the single response element to ContrattoPPFPremiRes.
            return ((ContrattoPPFPremiRes)(results[0]));
        }
        
        public void getContrattoPPFPremiAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient) {
            // Forwards with a null user state.
            this.getContrattoPPFPremiAsync(chiaveCliente, codiceContratto, infoClient, null);
        }
        
        public void getContrattoPPFPremiAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient, object userState) {
            // Builds the cached completion delegate on first use.
            if ((this.getContrattoPPFPremiOperationCompleted == null)) {
                this.getContrattoPPFPremiOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoPPFPremiOperationCompleted);
            }
            // Queues the request; it returns before any response is received.
            this.InvokeAsync("getContrattoPPFPremi", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient}, this.getContrattoPPFPremiOperationCompleted, userState);
        }
        
        private void OngetContrattoPPFPremiOperationCompleted(object arg) {
            // When cv is null the finished call is not reported.
            if ((this.cv != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the completion data on inside getContrattoPPFPremiCompletedEventArgs.
                this.cv(this, new getContrattoPPFPremiCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Movement query for PPF contracts, mirroring the index-linked one, with DataDal and
        /// DataAl sent as extra body elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wealth.example/WSNAC/GlobalPosition/getContrattoPPFMovimento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://wealth.example/WSNAC/GlobalPosition")]
        public ContrattoPPFMovimentoRes getContrattoPPFMovimento([System.Xml.Serialization.XmlElementAttribute(Namespace="http://wealth.example/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://wealth.example/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://wealth.example/WSNAC/GlobalPosition")] string DataDal, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://wealth.example/WSNAC/GlobalPosition")] string DataAl, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://wealth.example/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // The dates are sent as given, in the fixed order chiaveCliente, codiceContratto,
            // DataDal, DataAl, infoClient.
            object[] results = this.Invoke("getContrattoPPFMovimento", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        DataDal,
                        DataAl,
                        infoClient});
            // Casts the single response element to ContrattoPPFMovimentoRes.
            return ((ContrattoPPFMovimentoRes)(results[0]));
        }
        
        public void getContrattoPPFMovimentoAsync(ChiaveCliente chiaveCliente, string codiceContratto, string DataDal, string DataAl, InfoClient infoClient) {
            // Forwards the five arguments with a null user state.
            this.getContrattoPPFMovimentoAsync(chiaveCliente, codiceContratto, DataDal, DataAl, infoClient, null);
        }
        
        public void getContrattoPPFMovimentoAsync(ChiaveCliente chiaveCliente, string codiceContratto, string DataDal, string DataAl, InfoClient infoClient, object userState) {
            // The first asynchronous call creates and caches the completion delegate.
            if ((this.getContrattoPPFMovimentoOperationCompleted == null)) {
                this.getContrattoPPFMovimentoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoPPFMovimentoOperationCompleted);
            }
            // The five-element array must match the synchronous parameter order, since both share
            // the operation metadata.
            this.InvokeAsync("getContrattoPPFMovimento", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        DataDal,
                        DataAl,
                        infoClient}, this.getContrattoPPFMovimentoOperationCompleted, userState);
        }
        
        private void OngetContrattoPPFMovimentoOperationCompleted(object arg) {
            // A null cw means the completion is discarded.
            if ((this.cw != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards results, error, cancellation flag and user state inside
                // getContrattoPPFMovimentoCompletedEventArgs.
                this.cw(this, new getContrattoPPFMovimentoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Action URI for getContrattoPPFPrestazione.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wealth.example/WSNAC/GlobalPosition/getContrattoPPFPrestazione", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://wealth.example/WSNAC/GlobalPosition")]
        public ContrattoPPFPrestazioneRes getContrattoPPFPrestazione([System.Xml.Serialization.XmlElementAttribute(Namespace="http://wealth.example/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://wealth.example/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://wealth.example/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // Synchronous exchange with the standard three arguments.
            object[] results = this.Invoke("getContrattoPPFPrestazione", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient});
            // Casts the single response element to ContrattoPPFPrestazioneRes.
            return ((ContrattoPPFPrestazioneRes)(results[0]));
        }
        
        public void getContrattoPPFPrestazioneAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient) {
            // Forwards with a null user state.
            this.getContrattoPPFPrestazioneAsync(chiaveCliente, codiceContratto, infoClient, null);
        }
        
        public void getContrattoPPFPrestazioneAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient, object userState) {
            // Completion delegate is built once and cached in the field.
            if ((this.getContrattoPPFPrestazioneOperationCompleted == null)) {
                this.getContrattoPPFPrestazioneOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoPPFPrestazioneOperationCompleted);
            }
            // Queues the request under the same operation name as the synchronous form.
            this.InvokeAsync("getContrattoPPFPrestazione", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient}, this.getContrattoPPFPrestazioneOperationCompleted, userState);
        }
        
        private void OngetContrattoPPFPrestazioneOperationCompleted(object arg) {
            // Completion is dropped when cx is null.
            if ((this.cx != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the completion data in getContrattoPPFPrestazioneCompletedEventArgs for
                // cx.
                this.cx(this, new getContrattoPPFPrestazioneCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Action URI for getContrattoFCertaCaratteristiche, with the same literal, bare binding
        /// and namespace as the rest.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wealth.example/WSNAC/GlobalPosition/getContrattoFCertaCaratteristiche", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://wealth.example/WSNAC/GlobalPosition")]
        public ContrattoFCertaCaratteristicheRes getContrattoFCertaCaratteristiche([System.Xml.Serialization.XmlElementAttribute(Namespace="http://wealth.example/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://wealth.example/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://wealth.example/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // Blocks on the exchange; the name string must equal the method name for Invoke to
            // locate its metadata.
            object[] results = this.Invoke("getContrattoFCertaCaratteristiche", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient});
            // Casts the single response element to ContrattoFCertaCaratteristicheRes; a null
            // element stays null.
            return ((ContrattoFCertaCaratteristicheRes)(results[0]));
        }
    }
}

#pragma warning restore 1591
