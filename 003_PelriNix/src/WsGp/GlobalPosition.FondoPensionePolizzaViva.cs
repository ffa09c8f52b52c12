/*
 * Exposes operations of a remote SOAP service as client methods on GlobalPosition. Every operation
 * takes a ChiaveCliente and an InfoClient around contract-specific strings. A blocking method
 * sends the request through Invoke, waits for the reply and casts the first element of the
 * returned array to the operation's result type. An async method hands the same argument array to
 * InvokeAsync, with a SendOrPostCallback kept in a per-operation field that is created on first
 * use and then reused. When the reply arrives, that callback wraps the completion data in an
 * operation-specific args object and passes it to the member named in its null check (cc to cm).
 * The base class finds the serialization attributes by the operation name string given to Invoke
 * and InvokeAsync, so that string has to stay identical to the attributed method's name.
 */
using System.Xml.Serialization;
using System.Web.Services.Protocols;
using System.Web.Services;
using System.ComponentModel;

namespace PelriNix.WsGp {
    public partial class GlobalPosition : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Starts the call without blocking the caller. userState is carried with the request and
        /// comes back as UserState in the completion args, which lets a caller that issues several
        /// calls tell them apart. The base class rejects a non-null userState that another call on
        /// this instance is still using.
        /// </summary>
        public void getContrattoProtezioneCaratteristicheAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient, object userState) {
            // The delegate is built once per instance and cached, so later calls reuse it rather
            // than allocating a new one. The check is not locked, so two threads passing it
            // together may each assign a delegate, but both delegates point at the same handler.
            if ((this.getContrattoProtezioneCaratteristicheOperationCompleted == null)) {
                this.getContrattoProtezioneCaratteristicheOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoProtezioneCaratteristicheOperationCompleted);
            }
            // The base class serializes this array by position against the operation's declared
            // parameters, so the order must match: index 0 is chiaveCliente, 1 is codiceContratto
            // and 2 is infoClient. The callback is posted through the synchronization context
            // captured here, so in a UI application it runs on the thread that started the call.
            this.InvokeAsync("getContrattoProtezioneCaratteristiche", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient}, this.getContrattoProtezioneCaratteristicheOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the base class posts the completion of getContrattoProtezioneCaratteristiche.
        /// The parameter is typed object because SendOrPostCallback requires that signature.
        /// </summary>
        private void OngetContrattoProtezioneCaratteristicheOperationCompleted(object arg) {
            // When cc is null nothing further happens, and the completion data, Error included, is
            // not passed anywhere.
            if ((this.cc != null)) {
                // The cast is needed because Results, Error, Cancelled and UserState exist only on
                // InvokeCompletedEventArgs. InvokeAsync supplies an instance of that type to this
                // callback.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // When the call succeeded, Results holds the deserialized reply with the return
                // value at index 0. Error and Cancelled are forwarded unchanged, so the receiver
                // can check them before it reads a result.
                this.cc(this, new getContrattoProtezioneCaratteristicheCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Literal use with the Bare parameter style puts each parameter into the SOAP body as its
        /// own top-level element, serialized by XmlSerializer as declared, with no wrapper element
        /// named after the operation. The first argument is sent as the SOAPAction header of the
        /// request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ixbetia.it/WSNAC/GlobalPosition/getContrattoProtezioneCopertura", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://ixbetia.it/WSNAC/GlobalPosition")]
        public ContrattoProtezioneCoperturaRes getContrattoProtezioneCopertura([System.Xml.Serialization.XmlElementAttribute(Namespace="http://ixbetia.it/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ixbetia.it/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ixbetia.it/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // Blocks the calling thread until the reply arrives or the request fails. A SOAP fault
            // from the server surfaces as a SoapException and a transport failure as a
            // WebException; neither is caught here, so both reach the caller.
            object[] results = this.Invoke("getContrattoProtezioneCopertura", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient});
            // Invoke returns the return value first, followed by any out parameters. This
            // operation declares none, so index 0 is the ContrattoProtezioneCoperturaRes
            // deserialized from the reply.
            return ((ContrattoProtezioneCoperturaRes)(results[0]));
        }
        
        /// <summary>
        /// This overload is for callers that do not need to match completions to calls. It forwards
        /// null as userState, and that null comes back as UserState in the completion args.
        /// </summary>
        public void getContrattoProtezioneCoperturaAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient) {
            this.getContrattoProtezioneCoperturaAsync(chiaveCliente, codiceContratto, infoClient, null);
        }
        
        /// <summary>
        /// Returns as soon as InvokeAsync has queued the request. The result reaches the caller
        /// only through OngetContrattoProtezioneCoperturaOperationCompleted, never as a return
        /// value.
        /// </summary>
        public void getContrattoProtezioneCoperturaAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient, object userState) {
            // The field must be set before InvokeAsync runs, because that call captures the
            // callback it will post to later.
            if ((this.getContrattoProtezioneCoperturaOperationCompleted == null)) {
                this.getContrattoProtezioneCoperturaOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoProtezioneCoperturaOperationCompleted);
            }
            // The operation name here must match getContrattoProtezioneCopertura exactly, since
            // the base class looks up that method's SOAP attributes to serialize the three
            // arguments.
            this.InvokeAsync("getContrattoProtezioneCopertura", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient}, this.getContrattoProtezioneCoperturaOperationCompleted, userState);
        }
        
        private void OngetContrattoProtezioneCoperturaOperationCompleted(object arg) {
            // Without a non-null cd, an async copertura call completes with no visible effect,
            // whether it succeeded, failed or was cancelled.
            if ((this.cd != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The args object gets the raw Results array. Reading a typed result from it is
                // left to getContrattoProtezioneCoperturaCompletedEventArgs.
                this.cd(this, new getContrattoProtezioneCoperturaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The two literals joined here form a single compile-time constant, so the SOAPAction sent
        /// is the full string for getContrattoFondoPensioneCaratteristiche.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ixbetia.it/WSNAC/GlobalPosition/getContrattoFondoPensioneCaratteristiche" +
            "", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://ixbetia.it/WSNAC/GlobalPosition")]
        public ContrattoFondoPensioneCaratteristicheRes getContrattoFondoPensioneCaratteristiche([System.Xml.Serialization.XmlElementAttribute(Namespace="http://ixbetia.it/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ixbetia.it/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ixbetia.it/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // For example, a call with codiceContratto "A1" builds the array {chiaveCliente, "A1",
            // infoClient}. With the Bare style, each value becomes one body element named after
            // its parameter.
            object[] results = this.Invoke("getContrattoFondoPensioneCaratteristiche", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient});
            // Invoke deserializes the reply to this method's declared return type, so the cast
            // matches what the base class produced.
            return ((ContrattoFondoPensioneCaratteristicheRes)(results[0]));
        }
        
        public void getContrattoFondoPensioneCaratteristicheAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient) {
            this.getContrattoFondoPensioneCaratteristicheAsync(chiaveCliente, codiceContratto, infoClient, null);
        }
        
        /// <summary>
        /// The lazy field and the handler form a pair. Pointing the SendOrPostCallback at a
        /// different handler would route fondo pensione completions to the wrong args type.
        /// </summary>
        public void getContrattoFondoPensioneCaratteristicheAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient, object userState) {
            if ((this.getContrattoFondoPensioneCaratteristicheOperationCompleted == null)) {
                this.getContrattoFondoPensioneCaratteristicheOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoFondoPensioneCaratteristicheOperationCompleted);
            }
            this.InvokeAsync("getContrattoFondoPensioneCaratteristiche", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient}, this.getContrattoFondoPensioneCaratteristicheOperationCompleted, userState);
        }
        
        private void OngetContrattoFondoPensioneCaratteristicheOperationCompleted(object arg) {
            // The ce check guards the call just below, so completions arriving with ce null are
            // discarded.
            if ((this.ce != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ce(this, new getContrattoFondoPensioneCaratteristicheCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same binding as the other operations: literal XML, bare parameters, and each element in
        /// the GlobalPosition namespace given by the XmlElementAttribute entries.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ixbetia.it/WSNAC/GlobalPosition/getContrattoFondoPensioneSaldo", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://ixbetia.it/WSNAC/GlobalPosition")]
        public ContrattoFondoPensioneSaldoRes getContrattoFondoPensioneSaldo([System.Xml.Serialization.XmlElementAttribute(Namespace="http://ixbetia.it/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ixbetia.it/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ixbetia.it/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // Element names on the wire come from the parameter names, because the
            // XmlElementAttribute entries set only a namespace. Renaming a parameter such as
            // codiceContratto would therefore change the XML sent.
            object[] results = this.Invoke("getContrattoFondoPensioneSaldo", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient});
            // The saldo result comes back as one ContrattoFondoPensioneSaldoRes. The cast runs
            // only if Invoke returned without throwing.
            return ((ContrattoFondoPensioneSaldoRes)(results[0]));
        }
        
        public void getContrattoFondoPensioneSaldoAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient) {
            this.getContrattoFondoPensioneSaldoAsync(chiaveCliente, codiceContratto, infoClient, null);
        }
        
        /// <summary>
        /// userState is not read by this class. It is handed to the base class and returned
        /// unchanged in the completion args.
        /// </summary>
        public void getContrattoFondoPensioneSaldoAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient, object userState) {
            if ((this.getContrattoFondoPensioneSaldoOperationCompleted == null)) {
                this.getContrattoFondoPensioneSaldoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoFondoPensioneSaldoOperationCompleted);
            }
            this.InvokeAsync("getContrattoFondoPensioneSaldo", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient}, this.getContrattoFondoPensioneSaldoOperationCompleted, userState);
        }
        
        private void OngetContrattoFondoPensioneSaldoOperationCompleted(object arg) {
            // cf is checked before the cast, so when cf is null the arg is never unpacked.
            if ((this.cf != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.cf(this, new getContrattoFondoPensioneSaldoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ixbetia.it/WSNAC/GlobalPosition/getContrattoFondoPensioneVersAnno", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://ixbetia.it/WSNAC/GlobalPosition")]
        public ContrattoFondoPensioneVersAnnoRes getContrattoFondoPensioneVersAnno([System.Xml.Serialization.XmlElementAttribute(Namespace="http://ixbetia.it/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ixbetia.it/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ixbetia.it/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // anno is not among these parameters. The year this operation reports on is chosen by
            // the service from the contract alone.
            object[] results = this.Invoke("getContrattoFondoPensioneVersAnno", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient});
            // ContrattoFondoPensioneVersAnnoRes is read from the single reply element. No out
            // parameters follow it in the results array.
            return ((ContrattoFondoPensioneVersAnnoRes)(results[0]));
        }
        
        public void getContrattoFondoPensioneVersAnnoAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient) {
            this.getContrattoFondoPensioneVersAnnoAsync(chiaveCliente, codiceContratto, infoClient, null);
        }
        
        /// <summary>
        /// InvokeAsync returns straight away. A failure such as an unreachable endpoint is
        /// therefore reported later through Error in the completion args, not thrown from here.
        /// </summary>
        public void getContrattoFondoPensioneVersAnnoAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient, object userState) {
            if ((this.getContrattoFondoPensioneVersAnnoOperationCompleted == null)) {
                this.getContrattoFondoPensioneVersAnnoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoFondoPensioneVersAnnoOperationCompleted);
            }
            this.InvokeAsync("getContrattoFondoPensioneVersAnno", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient}, this.getContrattoFondoPensioneVersAnnoOperationCompleted, userState);
        }
        
        private void OngetContrattoFondoPensioneVersAnnoOperationCompleted(object arg) {
            // The completion args keep Cancelled as given by the base class. A call cancelled
            // through CancelAsync still reaches cg, with Cancelled set, when cg is non-null.
            if ((this.cg != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.cg(this, new getContrattoFondoPensioneVersAnnoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ixbetia.it/WSNAC/GlobalPosition/getContrattoFondoPensioneMovxComparto" +
            "", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://ixbetia.it/WSNAC/GlobalPosition")]
        public ContrattoFondoPensioneMovimentoRes getContrattoFondoPensioneMovxComparto([System.Xml.Serialization.XmlElementAttribute(Namespace="http://ixbetia.it/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ixbetia.it/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ixbetia.it/WSNAC/GlobalPosition")] string codicesottoProdotto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ixbetia.it/WSNAC/GlobalPosition")] string DataDal, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ixbetia.it/WSNAC/GlobalPosition")] string DataAl, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ixbetia.it/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // Six values in declaration order: 0 chiaveCliente, 1 codiceContratto, 2
            // codicesottoProdotto, 3 DataDal, 4 DataAl, 5 infoClient. DataDal and DataAl are plain
            // strings that are neither parsed nor checked here, so the date text the caller gives
            // is sent as it is.
            object[] results = this.Invoke("getContrattoFondoPensioneMovxComparto", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        codicesottoProdotto,
                        DataDal,
                        DataAl,
                        infoClient});
            // This return type is shared with getContrattoFondoPensioneMovxAnno, so code that
            // reads movimenti can handle both operations' results the same way.
            return ((ContrattoFondoPensioneMovimentoRes)(results[0]));
        }
        
        /// <summary>
        /// Forwards all six values plus a null userState. Any change to the parameter list has to
        /// be made in both overloads and in the array below.
        /// </summary>
        public void getContrattoFondoPensioneMovxCompartoAsync(ChiaveCliente chiaveCliente, string codiceContratto, string codicesottoProdotto, string DataDal, string DataAl, InfoClient infoClient) {
            this.getContrattoFondoPensioneMovxCompartoAsync(chiaveCliente, codiceContratto, codicesottoProdotto, DataDal, DataAl, infoClient, null);
        }
        
        /// <summary>
        /// The null check on the cached callback keeps one delegate per instance even when many
        /// comparto queries are started.
        /// </summary>
        public void getContrattoFondoPensioneMovxCompartoAsync(ChiaveCliente chiaveCliente, string codiceContratto, string codicesottoProdotto, string DataDal, string DataAl, InfoClient infoClient, object userState) {
            if ((this.getContrattoFondoPensioneMovxCompartoOperationCompleted == null)) {
                this.getContrattoFondoPensioneMovxCompartoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoFondoPensioneMovxCompartoOperationCompleted);
            }
            // This array must list the same six values in the same order as the blocking method's
            // array, because both are serialized against the one attributed signature.
            this.InvokeAsync("getContrattoFondoPensioneMovxComparto", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        codicesottoProdotto,
                        DataDal,
                        DataAl,
                        infoClient}, this.getContrattoFondoPensioneMovxCompartoOperationCompleted, userState);
        }
        
        private void OngetContrattoFondoPensioneMovxCompartoOperationCompleted(object arg) {
            // ch receives getContrattoFondoPensioneMovxCompartoCompletedEventArgs. The args type
            // differs from MovxAnno's even though both operations return the same result type.
            if ((this.ch != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ch(this, new getContrattoFondoPensioneMovxCompartoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ixbetia.it/WSNAC/GlobalPosition/getContrattoFondoPensioneMovxAnno", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://ixbetia.it/WSNAC/GlobalPosition")]
        public ContrattoFondoPensioneMovimentoRes getContrattoFondoPensioneMovxAnno([System.Xml.Serialization.XmlElementAttribute(Namespace="http://ixbetia.it/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ixbetia.it/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ixbetia.it/WSNAC/GlobalPosition")] string anno, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ixbetia.it/WSNAC/GlobalPosition")] string DataDal, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ixbetia.it/WSNAC/GlobalPosition")] string DataAl, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ixbetia.it/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // Here anno is a string and goes over the wire as text alongside the DataDal and
            // DataAl range. Index 2 holds anno where the comparto query holds codicesottoProdotto.
            object[] results = this.Invoke("getContrattoFondoPensioneMovxAnno", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        anno,
                        DataDal,
                        DataAl,
                        infoClient});
            return ((ContrattoFondoPensioneMovimentoRes)(results[0]));
        }
        
        /// <summary>
        /// Passes null as userState, so completions of several concurrent MovxAnno calls started
        /// through this overload cannot be told apart by state.
        /// </summary>
        public void getContrattoFondoPensioneMovxAnnoAsync(ChiaveCliente chiaveCliente, string codiceContratto, string anno, string DataDal, string DataAl, InfoClient infoClient) {
            this.getContrattoFondoPensioneMovxAnnoAsync(chiaveCliente, codiceContratto, anno, DataDal, DataAl, infoClient, null);
        }
        
        public void getContrattoFondoPensioneMovxAnnoAsync(ChiaveCliente chiaveCliente, string codiceContratto, string anno, string DataDal, string DataAl, InfoClient infoClient, object userState) {
            if ((this.getContrattoFondoPensioneMovxAnnoOperationCompleted == null)) {
                this.getContrattoFondoPensioneMovxAnnoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoFondoPensioneMovxAnnoOperationCompleted);
            }
            // The order again follows the declaration, with anno third; swapping anno and DataDal
            // would send each value under the other's element.
            this.InvokeAsync("getContrattoFondoPensioneMovxAnno", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        anno,
                        DataDal,
                        DataAl,
                        infoClient}, this.getContrattoFondoPensioneMovxAnnoOperationCompleted, userState);
        }
        
        private void OngetContrattoFondoPensioneMovxAnnoOperationCompleted(object arg) {
            // ci gets its own args type for MovxAnno completions, so handlers attached for the
            // comparto query via ch are not called here.
            if ((this.ci != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ci(this, new getContrattoFondoPensioneMovxAnnoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ixbetia.it/WSNAC/GlobalPosition/getContrattoPolizzaVivaCaratteristiche", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://ixbetia.it/WSNAC/GlobalPosition")]
        public ContrattoPolizzaVivaCaratteristicheRes getContrattoPolizzaVivaCaratteristiche([System.Xml.Serialization.XmlElementAttribute(Namespace="http://ixbetia.it/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ixbetia.it/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ixbetia.it/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // Three-value request like the other Caratteristiche operation. Only the operation
            // name and the result type differ.
            object[] results = this.Invoke("getContrattoPolizzaVivaCaratteristiche", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient});
            return ((ContrattoPolizzaVivaCaratteristicheRes)(results[0]));
        }
        
        public void getContrattoPolizzaVivaCaratteristicheAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient) {
            this.getContrattoPolizzaVivaCaratteristicheAsync(chiaveCliente, codiceContratto, infoClient, null);
        }
        
        /// <summary>
        /// getContrattoPolizzaVivaCaratteristicheOperationCompleted is the cache for this operation
        /// alone. Each operation keeps a separate field, so their callbacks never cross.
        /// </summary>
        public void getContrattoPolizzaVivaCaratteristicheAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient, object userState) {
            if ((this.getContrattoPolizzaVivaCaratteristicheOperationCompleted == null)) {
                this.getContrattoPolizzaVivaCaratteristicheOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoPolizzaVivaCaratteristicheOperationCompleted);
            }
            this.InvokeAsync("getContrattoPolizzaVivaCaratteristiche", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient}, this.getContrattoPolizzaVivaCaratteristicheOperationCompleted, userState);
        }
        
        private void OngetContrattoPolizzaVivaCaratteristicheOperationCompleted(object arg) {
            // cj is read once for the check and again for the call. The call goes through the
            // field, not a local copy, so it uses whatever value cj holds at that moment.
            if ((this.cj != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.cj(this, new getContrattoPolizzaVivaCaratteristicheCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ixbetia.it/WSNAC/GlobalPosition/getIntestatarioPolizzaViva", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://ixbetia.it/WSNAC/GlobalPosition")]
        public IntestatarioPolizzaVivaRes getIntestatarioPolizzaViva([System.Xml.Serialization.XmlElementAttribute(Namespace="http://ixbetia.it/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ixbetia.it/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ixbetia.it/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // codiceContratto identifies the polizza, and chiaveCliente travels with it as on
            // every other call here. The reply is deserialized to IntestatarioPolizzaVivaRes.
            object[] results = this.Invoke("getIntestatarioPolizzaViva", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient});
            return ((IntestatarioPolizzaVivaRes)(results[0]));
        }
        
        public void getIntestatarioPolizzaVivaAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient) {
            this.getIntestatarioPolizzaVivaAsync(chiaveCliente, codiceContratto, infoClient, null);
        }
        
        /// <summary>
        /// Shares the start pattern of the other async calls. Its completion goes through
        /// OngetIntestatarioPolizzaVivaOperationCompleted to ck.
        /// </summary>
        public void getIntestatarioPolizzaVivaAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient, object userState) {
            if ((this.getIntestatarioPolizzaVivaOperationCompleted == null)) {
                this.getIntestatarioPolizzaVivaOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetIntestatarioPolizzaVivaOperationCompleted);
            }
            this.InvokeAsync("getIntestatarioPolizzaViva", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient}, this.getIntestatarioPolizzaVivaOperationCompleted, userState);
        }
        
        private void OngetIntestatarioPolizzaVivaOperationCompleted(object arg) {
            // When ck is null the Results array is discarded and nothing is raised.
            if ((this.ck != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ck(this, new getIntestatarioPolizzaVivaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ixbetia.it/WSNAC/GlobalPosition/getContrattoPolizzaVivaPremi", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://ixbetia.it/WSNAC/GlobalPosition")]
        public ContrattoPolizzaVivaPremiRes getContrattoPolizzaVivaPremi([System.Xml.Serialization.XmlElementAttribute(Namespace="http://ixbetia.it/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ixbetia.it/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ixbetia.it/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // Blocking premi query. Any SoapException or WebException from Invoke propagates out
            // of this method unchanged.
            object[] results = this.Invoke("getContrattoPolizzaVivaPremi", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient});
            return ((ContrattoPolizzaVivaPremiRes)(results[0]));
        }
        
        public void getContrattoPolizzaVivaPremiAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient) {
            this.getContrattoPolizzaVivaPremiAsync(chiaveCliente, codiceContratto, infoClient, null);
        }
        
        /// <summary>
        /// The callback field is checked on every call but assigned only the first time, when it is
        /// still null.
        /// </summary>
        public void getContrattoPolizzaVivaPremiAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient, object userState) {
            if ((this.getContrattoPolizzaVivaPremiOperationCompleted == null)) {
                this.getContrattoPolizzaVivaPremiOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoPolizzaVivaPremiOperationCompleted);
            }
            this.InvokeAsync("getContrattoPolizzaVivaPremi", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient}, this.getContrattoPolizzaVivaPremiOperationCompleted, userState);
        }
        
        private void OngetContrattoPolizzaVivaPremiOperationCompleted(object arg) {
            // cl is called with this client as sender, so one handler attached to several clients
            // can still tell which one completed.
            if ((this.cl != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.cl(this, new getContrattoPolizzaVivaPremiCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ixbetia.it/WSNAC/GlobalPosition/getContrattoPolizzaVivaMovimento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://ixbetia.it/WSNAC/GlobalPosition")]
        public ContrattoPolizzaVivaMovimentoRes getContrattoPolizzaVivaMovimento([System.Xml.Serialization.XmlElementAttribute(Namespace="http://ixbetia.it/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ixbetia.it/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ixbetia.it/WSNAC/GlobalPosition")] string DataDal, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ixbetia.it/WSNAC/GlobalPosition")] string DataAl, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ixbetia.it/WSNAC/GlobalPosition")] InfoClient infoClient) {
            // Five values, with the DataDal and DataAl strings between codiceContratto and
            // infoClient. The order must match the parameter list of this method, because
            // serialization uses that signature.
            object[] results = this.Invoke("getContrattoPolizzaVivaMovimento", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        DataDal,
                        DataAl,
                        infoClient});
            return ((ContrattoPolizzaVivaMovimentoRes)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the six-argument overload with null userState, keeping the DataDal and
        /// DataAl order unchanged.
        /// </summary>
        public void getContrattoPolizzaVivaMovimentoAsync(ChiaveCliente chiaveCliente, string codiceContratto, string DataDal, string DataAl, InfoClient infoClient) {
            this.getContrattoPolizzaVivaMovimentoAsync(chiaveCliente, codiceContratto, DataDal, DataAl, infoClient, null);
        }
        
        public void getContrattoPolizzaVivaMovimentoAsync(ChiaveCliente chiaveCliente, string codiceContratto, string DataDal, string DataAl, InfoClient infoClient, object userState) {
            if ((this.getContrattoPolizzaVivaMovimentoOperationCompleted == null)) {
                this.getContrattoPolizzaVivaMovimentoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoPolizzaVivaMovimentoOperationCompleted);
            }
            // The argument layout here must stay in step with getContrattoPolizzaVivaMovimento's
            // array above. A missing or extra value would no longer match the attributed signature
            // the base class serializes against.
            this.InvokeAsync("getContrattoPolizzaVivaMovimento", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        DataDal,
                        DataAl,
                        infoClient}, this.getContrattoPolizzaVivaMovimentoOperationCompleted, userState);
        }
        
        private void OngetContrattoPolizzaVivaMovimentoOperationCompleted(object arg) {
            // This is the last handler in the set. Like the others, it forwards to cm only when cm
            // is non-null and passes Results, Error, Cancelled and UserState through unchanged.
            if ((this.cm != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.cm(this, new getContrattoPolizzaVivaMovimentoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
