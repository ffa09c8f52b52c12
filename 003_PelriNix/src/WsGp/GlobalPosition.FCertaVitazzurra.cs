/*
 * Client calls to the GlobalPosition SOAP service for FCerta, Vitazzurra, FGPatrimoni and
 * FPPensione contract operations. Each operation has a blocking form and a two-overload
 * asynchronous form. Every call sends ChiaveCliente, contract code and InfoClient; the Vitazzurra
 * movement call puts DataDal and DataAl before InfoClient. The blocking form gives the operation
 * name and argument array to Invoke and casts the first returned element. The asynchronous form
 * gives the same array to InvokeAsync with a callback kept in a per-operation field, and on
 * completion the callback repacks the outcome into typed arguments.
 */
namespace PelriNix.WsGp {
    public partial class GlobalPosition : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public void getContrattoFCertaCaratteristicheAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient) {
            // Forwards with userState null, so the completion arguments cannot tell two pending
            // calls of this operation apart. Use the four-argument overload with distinct state
            // objects when several run at once.
            this.getContrattoFCertaCaratteristicheAsync(chiaveCliente, codiceContratto, infoClient, null);
        }
        
        /// <remarks/>
        public void getContrattoFCertaCaratteristicheAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient, object userState) {
            // The callback is built on the first asynchronous call of this operation on this
            // proxy, and the same delegate is reused on every later call.
            if ((this.getContrattoFCertaCaratteristicheOperationCompleted == null)) {
                this.getContrattoFCertaCaratteristicheOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoFCertaCaratteristicheOperationCompleted);
            }
            // InvokeAsync returns before the reply arrives; the base class later runs the stored
            // callback through the synchronization context current at this call. The name must
            // match a SOAP method of this proxy class, whose signature fixes how the array items
            // are serialized.
            this.InvokeAsync("getContrattoFCertaCaratteristiche", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient}, this.getContrattoFCertaCaratteristicheOperationCompleted, userState);
        }
        
        private void OngetContrattoFCertaCaratteristicheOperationCompleted(object arg) {
            // When cy is null, nothing is built and the outcome, including any error, is dropped.
            if ((this.cy != null)) {
                // The cast holds because InvokeAsync always hands its callback an
                // InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed on unchanged and in that
                // order; an error is carried here, not thrown.
                this.cy(this, new getContrattoFCertaCaratteristicheCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bancaeltara.it/WSNAC/GlobalPosition/getContrattoFCertaIntestatario", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")]
        public ContrattoFCertaIntestatarioRes getContrattoFCertaIntestatario([System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // Blocks the calling thread until the reply arrives. The string must equal this
            // method's own name, because Invoke takes the SOAP action and element namespaces from
            // that method's attributes. Renaming one without the other fails only at run time. A
            // SOAP fault surfaces as SoapException and a transport failure as WebException;
            // neither is caught here.
            object[] results = this.Invoke("getContrattoFCertaIntestatario", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient});
            // Element 0 holds the operation's return value; the cast matches the declared
            // ContrattoFCertaIntestatarioRes.
            return ((ContrattoFCertaIntestatarioRes)(results[0]));
        }
        
        /// <remarks/>
        public void getContrattoFCertaIntestatarioAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient) {
            // Example: key k, code "A1" and info i continue as the four-argument call with k,
            // "A1", i and a null state.
            this.getContrattoFCertaIntestatarioAsync(chiaveCliente, codiceContratto, infoClient, null);
        }
        
        /// <remarks/>
        public void getContrattoFCertaIntestatarioAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient, object userState) {
            // This field is separate from the other operations' callback fields, so each
            // completion reaches its own handler below.
            if ((this.getContrattoFCertaIntestatarioOperationCompleted == null)) {
                this.getContrattoFCertaIntestatarioOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoFCertaIntestatarioOperationCompleted);
            }
            // Same three items in the same order as the blocking call above; userState is held by
            // the base class and comes back with the completion.
            this.InvokeAsync("getContrattoFCertaIntestatario", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient}, this.getContrattoFCertaIntestatarioOperationCompleted, userState);
        }
        
        private void OngetContrattoFCertaIntestatarioOperationCompleted(object arg) {
            // With cz null, the finished call has no further effect.
            if ((this.cz != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A cancelled call arrives here too, with Cancelled set and its UserState, so the
                // receiver can match it to the call that started it.
                this.cz(this, new getContrattoFCertaIntestatarioCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bancaeltara.it/WSNAC/GlobalPosition/getContrattoFCertaBeneficiario", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")]
        public ContrattoFCertaBeneficiarioRes getContrattoFCertaBeneficiario([System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // The items are matched to the parameters by position: ChiaveCliente, then contract
            // code, then InfoClient. Swapping two of them would send values under the wrong
            // element names.
            object[] results = this.Invoke("getContrattoFCertaBeneficiario", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient});
            // With Bare parameter style, the reply's single body element in the GlobalPosition
            // namespace is deserialized into this result.
            return ((ContrattoFCertaBeneficiarioRes)(results[0]));
        }
        
        /// <remarks/>
        public void getContrattoFCertaBeneficiarioAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient) {
            // Example: the state reaching the completion arguments is null for every call made
            // through this overload.
            this.getContrattoFCertaBeneficiarioAsync(chiaveCliente, codiceContratto, infoClient, null);
        }
        
        /// <remarks/>
        public void getContrattoFCertaBeneficiarioAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient, object userState) {
            if ((this.getContrattoFCertaBeneficiarioOperationCompleted == null)) {
                // Created at most once per proxy instance; later calls find the field set and skip
                // this line.
                this.getContrattoFCertaBeneficiarioOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoFCertaBeneficiarioOperationCompleted);
            }
            // Queues the request and returns at once; the outcome, including a fault, arrives only
            // through the callback.
            this.InvokeAsync("getContrattoFCertaBeneficiario", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient}, this.getContrattoFCertaBeneficiarioOperationCompleted, userState);
        }
        
        private void OngetContrattoFCertaBeneficiarioOperationCompleted(object arg) {
            // Only a non-null db leads to an args object; otherwise this handler returns without
            // effect.
            if ((this.db != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed arguments carry the same object array that the blocking form reads
                // element 0 from.
                this.db(this, new getContrattoFCertaBeneficiarioCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bancaeltara.it/WSNAC/GlobalPosition/getContrattoFCertaPrestazione", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")]
        public ContrattoFCertaPrestazioneRes getContrattoFCertaPrestazione([System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // Synchronous counterpart of the two overloads below; it shares the operation name and
            // argument layout with them.
            object[] results = this.Invoke("getContrattoFCertaPrestazione", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient});
            // Returns the first element cast to ContrattoFCertaPrestazioneRes; later elements
            // would be out values, and this signature declares none.
            return ((ContrattoFCertaPrestazioneRes)(results[0]));
        }
        
        /// <remarks/>
        public void getContrattoFCertaPrestazioneAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient) {
            // A null userState is passed on, so every call through here shares the same state in
            // its completion.
            this.getContrattoFCertaPrestazioneAsync(chiaveCliente, codiceContratto, infoClient, null);
        }
        
        /// <remarks/>
        public void getContrattoFCertaPrestazioneAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient, object userState) {
            if ((this.getContrattoFCertaPrestazioneOperationCompleted == null)) {
                // The delegate targets the handler below, so every asynchronous completion of this
                // operation funnels through it.
                this.getContrattoFCertaPrestazioneOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoFCertaPrestazioneOperationCompleted);
            }
            // Three items in signature order, with userState passed apart from the array so it
            // never reaches the service.
            this.InvokeAsync("getContrattoFCertaPrestazione", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient}, this.getContrattoFCertaPrestazioneOperationCompleted, userState);
        }
        
        private void OngetContrattoFCertaPrestazioneOperationCompleted(object arg) {
            // If dc is null, this returns at once and the outcome is lost.
            if ((this.dc != null)) {
                // The cast is valid because the callback is only ever stored for InvokeAsync.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.dc(this, new getContrattoFCertaPrestazioneCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bancaeltara.it/WSNAC/GlobalPosition/getContrattoVitazzurraCaratteristiche", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")]
        public ContrattoVitazzurraCaratteristicheRes getContrattoVitazzurraCaratteristiche([System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // Same key layout as the FCerta calls: ChiaveCliente, contract code, InfoClient. The
            // name string is what Invoke uses to find this method's SOAP attributes.
            object[] results = this.Invoke("getContrattoVitazzurraCaratteristiche", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient});
            // The cast to ContrattoVitazzurraCaratteristicheRes follows the declared return type,
            // so changing one means changing the other.
            return ((ContrattoVitazzurraCaratteristicheRes)(results[0]));
        }
        
        /// <remarks/>
        public void getContrattoVitazzurraCaratteristicheAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient) {
            // Example: getContrattoVitazzurraCaratteristicheAsync(k, "V1", i) goes on as the same
            // call with a fourth argument of null.
            this.getContrattoVitazzurraCaratteristicheAsync(chiaveCliente, codiceContratto, infoClient, null);
        }
        
        /// <remarks/>
        public void getContrattoVitazzurraCaratteristicheAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient, object userState) {
            if ((this.getContrattoVitazzurraCaratteristicheOperationCompleted == null)) {
                // The field is filled on the first call and reused afterwards, so no new delegate
                // is created per call.
                this.getContrattoVitazzurraCaratteristicheOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoVitazzurraCaratteristicheOperationCompleted);
            }
            // Not blocking: the reply comes later through the stored callback, through the context
            // current when this call was made.
            this.InvokeAsync("getContrattoVitazzurraCaratteristiche", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient}, this.getContrattoVitazzurraCaratteristicheOperationCompleted, userState);
        }
        
        private void OngetContrattoVitazzurraCaratteristicheOperationCompleted(object arg) {
            // dd is checked before anything is built, so a null dd costs no allocation.
            if ((this.dd != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error is non-null when the call failed; the four values keep the order the typed
                // arguments' constructor takes.
                this.dd(this, new getContrattoVitazzurraCaratteristicheCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bancaeltara.it/WSNAC/GlobalPosition/getContrattoVitazzurraIntestatario", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")]
        public ContrattoVitazzurraIntestatarioRes getContrattoVitazzurraIntestatario([System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // Blocks until the service answers. A SOAP fault is raised as SoapException to the
            // caller; the method adds no handling of its own.
            object[] results = this.Invoke("getContrattoVitazzurraIntestatario", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient});
            // Element 0 of the reply is the ContrattoVitazzurraIntestatarioRes result.
            return ((ContrattoVitazzurraIntestatarioRes)(results[0]));
        }
        
        /// <remarks/>
        public void getContrattoVitazzurraIntestatarioAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient) {
            // Delegates to the state-taking overload with null; the two overloads send identical
            // requests.
            this.getContrattoVitazzurraIntestatarioAsync(chiaveCliente, codiceContratto, infoClient, null);
        }
        
        /// <remarks/>
        public void getContrattoVitazzurraIntestatarioAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient, object userState) {
            if ((this.getContrattoVitazzurraIntestatarioOperationCompleted == null)) {
                // Builds the SendOrPostCallback for the handler below the first time it is needed.
                this.getContrattoVitazzurraIntestatarioOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoVitazzurraIntestatarioOperationCompleted);
            }
            // The operation name here must match the blocking method's name above, because the
            // base class looks it up on this proxy class to serialize the array.
            this.InvokeAsync("getContrattoVitazzurraIntestatario", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient}, this.getContrattoVitazzurraIntestatarioOperationCompleted, userState);
        }
        
        private void OngetContrattoVitazzurraIntestatarioOperationCompleted(object arg) {
            // With de null, the outcome is discarded.
            if ((this.de != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState go into the typed arguments exactly as
                // the base class reported them.
                this.de(this, new getContrattoVitazzurraIntestatarioCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bancaeltara.it/WSNAC/GlobalPosition/getContrattoVitazzurraPremi", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")]
        public ContrattoVitazzurraPremiRes getContrattoVitazzurraPremi([System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // Sends the three items in declaration order; a change to the method's parameters must
            // be mirrored in this array.
            object[] results = this.Invoke("getContrattoVitazzurraPremi", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient});
            // The cast yields ContrattoVitazzurraPremiRes from the first reply element.
            return ((ContrattoVitazzurraPremiRes)(results[0]));
        }
        
        /// <remarks/>
        public void getContrattoVitazzurraPremiAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient) {
            // Example: a call with key k, code "V2" and info i continues with k, "V2", i and null
            // as the state.
            this.getContrattoVitazzurraPremiAsync(chiaveCliente, codiceContratto, infoClient, null);
        }
        
        /// <remarks/>
        public void getContrattoVitazzurraPremiAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient, object userState) {
            if ((this.getContrattoVitazzurraPremiOperationCompleted == null)) {
                // Lazily created; later calls on this proxy reuse the same delegate.
                this.getContrattoVitazzurraPremiOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoVitazzurraPremiOperationCompleted);
            }
            // Returns immediately; the callback below is queued to run when the call ends,
            // successfully or not.
            this.InvokeAsync("getContrattoVitazzurraPremi", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient}, this.getContrattoVitazzurraPremiOperationCompleted, userState);
        }
        
        private void OngetContrattoVitazzurraPremiOperationCompleted(object arg) {
            // Skips all work when df is null.
            if ((this.df != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed arguments are built from the same four values every handler here
                // passes on, in the same order.
                this.df(this, new getContrattoVitazzurraPremiCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bancaeltara.it/WSNAC/GlobalPosition/getContrattoVitazzurraMovimento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")]
        public ContrattoVitazzurraMovimentoRes getContrattoVitazzurraMovimento([System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] string DataDal, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] string DataAl, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // Five items in signature order: key, contract code, DataDal, DataAl, InfoClient. The
            // two date strings are sent exactly as given, with no parsing or checking here.
            object[] results = this.Invoke("getContrattoVitazzurraMovimento", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        DataDal,
                        DataAl,
                        infoClient});
            // The first reply element is cast to ContrattoVitazzurraMovimentoRes.
            return ((ContrattoVitazzurraMovimentoRes)(results[0]));
        }
        
        /// <remarks/>
        public void getContrattoVitazzurraMovimentoAsync(ChiaveCliente chiaveCliente, string codiceContratto, string DataDal, string DataAl, InfoClient infoClient) {
            // Example: a call with k, "V3", d1, d2 and i continues as the six-argument call with
            // null as the sixth argument.
            this.getContrattoVitazzurraMovimentoAsync(chiaveCliente, codiceContratto, DataDal, DataAl, infoClient, null);
        }
        
        /// <remarks/>
        public void getContrattoVitazzurraMovimentoAsync(ChiaveCliente chiaveCliente, string codiceContratto, string DataDal, string DataAl, InfoClient infoClient, object userState) {
            if ((this.getContrattoVitazzurraMovimentoOperationCompleted == null)) {
                // Created once per proxy and reused for every later movement call.
                this.getContrattoVitazzurraMovimentoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoVitazzurraMovimentoOperationCompleted);
            }
            // The same five items as the blocking call, in the same order, so both forms send
            // identical requests.
            this.InvokeAsync("getContrattoVitazzurraMovimento", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        DataDal,
                        DataAl,
                        infoClient}, this.getContrattoVitazzurraMovimentoOperationCompleted, userState);
        }
        
        private void OngetContrattoVitazzurraMovimentoOperationCompleted(object arg) {
            // When dg is null, nothing is passed on.
            if ((this.dg != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // UserState is the object given to the six-argument overload, or null when the
                // five-argument one was used.
                this.dg(this, new getContrattoVitazzurraMovimentoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bancaeltara.it/WSNAC/GlobalPosition/getContrattoVitazzurraPrestazione", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")]
        public ContrattoVitazzurraPrestazioneRes getContrattoVitazzurraPrestazione([System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // Blocking call with the standard three-item key; faults surface as exceptions to the
            // caller.
            object[] results = this.Invoke("getContrattoVitazzurraPrestazione", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient});
            // Cast to the declared ContrattoVitazzurraPrestazioneRes.
            return ((ContrattoVitazzurraPrestazioneRes)(results[0]));
        }
        
        /// <remarks/>
        public void getContrattoVitazzurraPrestazioneAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient) {
            // Adds a null userState and continues with the full overload.
            this.getContrattoVitazzurraPrestazioneAsync(chiaveCliente, codiceContratto, infoClient, null);
        }
        
        /// <remarks/>
        public void getContrattoVitazzurraPrestazioneAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient, object userState) {
            if ((this.getContrattoVitazzurraPrestazioneOperationCompleted == null)) {
                // The delegate is built once, on the first call, and stored for the rest of the
                // proxy's life.
                this.getContrattoVitazzurraPrestazioneOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoVitazzurraPrestazioneOperationCompleted);
            }
            // Array order and operation name match the blocking form above; the call returns
            // before the reply.
            this.InvokeAsync("getContrattoVitazzurraPrestazione", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient}, this.getContrattoVitazzurraPrestazioneOperationCompleted, userState);
        }
        
        private void OngetContrattoVitazzurraPrestazioneOperationCompleted(object arg) {
            // Returns without effect when dh is null.
            if ((this.dh != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The outcome reaches the receiver only through the typed arguments; nothing is
                // thrown from this handler.
                this.dh(this, new getContrattoVitazzurraPrestazioneCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bancaeltara.it/WSNAC/GlobalPosition/getContrattoFGPatrimoniSaldo", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")]
        public ContrattoFGPatrimoniSaldoRes getContrattoFGPatrimoniSaldo([System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // The blocking form waits for the reply; the string ties the call to this method's
            // SOAP action and namespaces.
            object[] results = this.Invoke("getContrattoFGPatrimoniSaldo", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient});
            // The first element becomes the ContrattoFGPatrimoniSaldoRes result.
            return ((ContrattoFGPatrimoniSaldoRes)(results[0]));
        }
        
        /// <remarks/>
        public void getContrattoFGPatrimoniSaldoAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient) {
            // Example: key k, code "P1" and info i continue as k, "P1", i and null.
            this.getContrattoFGPatrimoniSaldoAsync(chiaveCliente, codiceContratto, infoClient, null);
        }
        
        /// <remarks/>
        public void getContrattoFGPatrimoniSaldoAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient, object userState) {
            if ((this.getContrattoFGPatrimoniSaldoOperationCompleted == null)) {
                // Filled on first use only, so every completion of this operation on this proxy
                // runs the same delegate.
                this.getContrattoFGPatrimoniSaldoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoFGPatrimoniSaldoOperationCompleted);
            }
            // Queued rather than waited for; the result comes later through the handler below.
            this.InvokeAsync("getContrattoFGPatrimoniSaldo", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient}, this.getContrattoFGPatrimoniSaldoOperationCompleted, userState);
        }
        
        private void OngetContrattoFGPatrimoniSaldoOperationCompleted(object arg) {
            // With di null, the completed call is dropped.
            if ((this.di != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The four values are handed on as the base class reported them, with no check of
                // Error or Cancelled here.
                this.di(this, new getContrattoFGPatrimoniSaldoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bancaeltara.it/WSNAC/GlobalPosition/getContrattoFPPensioneCaratteristiche", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")]
        public ContrattoFPPensioneCaratteristicheRes getContrattoFPPensioneCaratteristiche([System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // Three items in signature order; the name string must stay equal to this method's
            // name for Invoke to find its attributes.
            object[] results = this.Invoke("getContrattoFPPensioneCaratteristiche", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient});
            // Cast to ContrattoFPPensioneCaratteristicheRes, matching the declared return type.
            return ((ContrattoFPPensioneCaratteristicheRes)(results[0]));
        }
        
        /// <remarks/>
        public void getContrattoFPPensioneCaratteristicheAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient) {
            // Passes null as userState to the full overload.
            this.getContrattoFPPensioneCaratteristicheAsync(chiaveCliente, codiceContratto, infoClient, null);
        }
        
        /// <remarks/>
        public void getContrattoFPPensioneCaratteristicheAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient, object userState) {
            if ((this.getContrattoFPPensioneCaratteristicheOperationCompleted == null)) {
                // Built the first time and reused for later calls of this operation on this proxy.
                this.getContrattoFPPensioneCaratteristicheOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoFPPensioneCaratteristicheOperationCompleted);
            }
            // Non-blocking counterpart of the blocking call above, with the same array.
            this.InvokeAsync("getContrattoFPPensioneCaratteristiche", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient}, this.getContrattoFPPensioneCaratteristicheOperationCompleted, userState);
        }
        
        private void OngetContrattoFPPensioneCaratteristicheOperationCompleted(object arg) {
            // dj must be non-null for anything to happen.
            if ((this.dj != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error, Cancelled and UserState travel with Results, so a failed or cancelled
                // call still reaches the receiver.
                this.dj(this, new getContrattoFPPensioneCaratteristicheCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bancaeltara.it/WSNAC/GlobalPosition/getContrattoFPPensioneSaldo", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")]
        public ContrattoFPPensioneSaldoRes getContrattoFPPensioneSaldo([System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // Blocks until the reply arrives; an uncaught SoapException or WebException ends the
            // call with no result.
            object[] results = this.Invoke("getContrattoFPPensioneSaldo", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient});
            // The first reply element is returned as ContrattoFPPensioneSaldoRes.
            return ((ContrattoFPPensioneSaldoRes)(results[0]));
        }
        
        /// <remarks/>
        public void getContrattoFPPensioneSaldoAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient) {
            // Example: key k, code "S1" and info i continue as the four-argument call with a null
            // state.
            this.getContrattoFPPensioneSaldoAsync(chiaveCliente, codiceContratto, infoClient, null);
        }
        
        /// <remarks/>
        public void getContrattoFPPensioneSaldoAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient, object userState) {
            if ((this.getContrattoFPPensioneSaldoOperationCompleted == null)) {
                // On the first call only, this creates the callback for this operation's
                // completions.
                this.getContrattoFPPensioneSaldoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoFPPensioneSaldoOperationCompleted);
            }
            // Same three items as the blocking form, passed together with that stored callback and
            // the caller's state.
            this.InvokeAsync("getContrattoFPPensioneSaldo", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient}, this.getContrattoFPPensioneSaldoOperationCompleted, userState);
        }
    }
}
