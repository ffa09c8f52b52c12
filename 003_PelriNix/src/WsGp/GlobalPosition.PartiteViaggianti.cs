#pragma warning disable 1591

namespace PelriNix.WsGp {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    public partial class GlobalPosition : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private void OngetContrattoFPPensioneSaldoOperationCompleted(object arg) {
            if ((this.dk != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.dk(this, new getContrattoFPPensioneSaldoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bancaeltara.it/WSNAC/GlobalPosition/getContrattoSintesiperClienteFASE1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")]
        public ContrattoSintesiperClienteFASE1Res getContrattoSintesiperClienteFASE1([System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] string status, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] InfoClient infoClient) {
            object[] results = this.Invoke("getContrattoSintesiperClienteFASE1", new object[] {
                        chiaveCliente,
                        status,
                        infoClient});
            return ((ContrattoSintesiperClienteFASE1Res)(results[0]));
        }
        
        /// <remarks/>
        public void getContrattoSintesiperClienteFASE1Async(ChiaveCliente chiaveCliente, string status, InfoClient infoClient) {
            this.getContrattoSintesiperClienteFASE1Async(chiaveCliente, status, infoClient, null);
        }
        
        /// <remarks/>
        public void getContrattoSintesiperClienteFASE1Async(ChiaveCliente chiaveCliente, string status, InfoClient infoClient, object userState) {
            if ((this.getContrattoSintesiperClienteFASE1OperationCompleted == null)) {
                this.getContrattoSintesiperClienteFASE1OperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoSintesiperClienteFASE1OperationCompleted);
            }
            this.InvokeAsync("getContrattoSintesiperClienteFASE1", new object[] {
                        chiaveCliente,
                        status,
                        infoClient}, this.getContrattoSintesiperClienteFASE1OperationCompleted, userState);
        }
        
        private void OngetContrattoSintesiperClienteFASE1OperationCompleted(object arg) {
            if ((this.dl != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.dl(this, new getContrattoSintesiperClienteFASE1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bancaeltara.it/WSNAC/GlobalPosition/getContrattoUnitLinkedSaldo", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")]
        public ContrattoUnitLinkedSaldoRes getContrattoUnitLinkedSaldo([System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] InfoClient infoClient) {
            object[] results = this.Invoke("getContrattoUnitLinkedSaldo", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient});
            return ((ContrattoUnitLinkedSaldoRes)(results[0]));
        }
        
        /// <remarks/>
        public void getContrattoUnitLinkedSaldoAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient) {
            this.getContrattoUnitLinkedSaldoAsync(chiaveCliente, codiceContratto, infoClient, null);
        }
        
        /// <remarks/>
        public void getContrattoUnitLinkedSaldoAsync(ChiaveCliente chiaveCliente, string codiceContratto, InfoClient infoClient, object userState) {
            if ((this.getContrattoUnitLinkedSaldoOperationCompleted == null)) {
                this.getContrattoUnitLinkedSaldoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoUnitLinkedSaldoOperationCompleted);
            }
            this.InvokeAsync("getContrattoUnitLinkedSaldo", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        infoClient}, this.getContrattoUnitLinkedSaldoOperationCompleted, userState);
        }
        
        private void OngetContrattoUnitLinkedSaldoOperationCompleted(object arg) {
            if ((this.dm != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.dm(this, new getContrattoUnitLinkedSaldoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bancaeltara.it/WSNAC/GlobalPosition/getContrattoGestioneCaratteristicheContenit" +
            "ore", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")]
        public ContrattoGestioneCaratteristicheContenitoreRes getContrattoGestioneCaratteristicheContenitore([System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] string codiceLinea, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] InfoClient infoClient) {
            object[] results = this.Invoke("getContrattoGestioneCaratteristicheContenitore", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        codiceLinea,
                        infoClient});
            return ((ContrattoGestioneCaratteristicheContenitoreRes)(results[0]));
        }
        
        /// <remarks/>
        public void getContrattoGestioneCaratteristicheContenitoreAsync(ChiaveCliente chiaveCliente, string codiceContratto, string codiceLinea, InfoClient infoClient) {
            this.getContrattoGestioneCaratteristicheContenitoreAsync(chiaveCliente, codiceContratto, codiceLinea, infoClient, null);
        }
        
        /// <remarks/>
        public void getContrattoGestioneCaratteristicheContenitoreAsync(ChiaveCliente chiaveCliente, string codiceContratto, string codiceLinea, InfoClient infoClient, object userState) {
            if ((this.getContrattoGestioneCaratteristicheContenitoreOperationCompleted == null)) {
                this.getContrattoGestioneCaratteristicheContenitoreOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoGestioneCaratteristicheContenitoreOperationCompleted);
            }
            this.InvokeAsync("getContrattoGestioneCaratteristicheContenitore", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        codiceLinea,
                        infoClient}, this.getContrattoGestioneCaratteristicheContenitoreOperationCompleted, userState);
        }
        
        private void OngetContrattoGestioneCaratteristicheContenitoreOperationCompleted(object arg) {
            if ((this.dn != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.dn(this, new getContrattoGestioneCaratteristicheContenitoreCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bancaeltara.it/WSNAC/GlobalPosition/getContrattoGestioneSaldoContenitore", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")]
        public ContrattoGestioneSaldoContenitoreRes getContrattoGestioneSaldoContenitore([System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] string codiceLinea, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] InfoClient infoClient) {
            object[] results = this.Invoke("getContrattoGestioneSaldoContenitore", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        codiceLinea,
                        infoClient});
            return ((ContrattoGestioneSaldoContenitoreRes)(results[0]));
        }
        
        /// <remarks/>
        public void getContrattoGestioneSaldoContenitoreAsync(ChiaveCliente chiaveCliente, string codiceContratto, string codiceLinea, InfoClient infoClient) {
            this.getContrattoGestioneSaldoContenitoreAsync(chiaveCliente, codiceContratto, codiceLinea, infoClient, null);
        }
        
        /// <remarks/>
        public void getContrattoGestioneSaldoContenitoreAsync(ChiaveCliente chiaveCliente, string codiceContratto, string codiceLinea, InfoClient infoClient, object userState) {
            if ((this.getContrattoGestioneSaldoContenitoreOperationCompleted == null)) {
                this.getContrattoGestioneSaldoContenitoreOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoGestioneSaldoContenitoreOperationCompleted);
            }
            this.InvokeAsync("getContrattoGestioneSaldoContenitore", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        codiceLinea,
                        infoClient}, this.getContrattoGestioneSaldoContenitoreOperationCompleted, userState);
        }
        
        private void OngetContrattoGestioneSaldoContenitoreOperationCompleted(object arg) {
            if ((this.dp != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.dp(this, new getContrattoGestioneSaldoContenitoreCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bancaeltara.it/WSNAC/GlobalPosition/getContrattoGestioneSaldoCompartoContenitor" +
            "e", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")]
        public ContrattoGestioneSaldoCompartoContenitoreRes getContrattoGestioneSaldoCompartoContenitore([System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] bool attivo, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] string codiceLinea, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] InfoClient infoClient) {
            object[] results = this.Invoke("getContrattoGestioneSaldoCompartoContenitore", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        attivo,
                        codiceLinea,
                        infoClient});
            return ((ContrattoGestioneSaldoCompartoContenitoreRes)(results[0]));
        }
        
        /// <remarks/>
        public void getContrattoGestioneSaldoCompartoContenitoreAsync(ChiaveCliente chiaveCliente, string codiceContratto, bool attivo, string codiceLinea, InfoClient infoClient) {
            this.getContrattoGestioneSaldoCompartoContenitoreAsync(chiaveCliente, codiceContratto, attivo, codiceLinea, infoClient, null);
        }
        
        /// <remarks/>
        public void getContrattoGestioneSaldoCompartoContenitoreAsync(ChiaveCliente chiaveCliente, string codiceContratto, bool attivo, string codiceLinea, InfoClient infoClient, object userState) {
            if ((this.getContrattoGestioneSaldoCompartoContenitoreOperationCompleted == null)) {
                this.getContrattoGestioneSaldoCompartoContenitoreOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoGestioneSaldoCompartoContenitoreOperationCompleted);
            }
            this.InvokeAsync("getContrattoGestioneSaldoCompartoContenitore", new object[] {
                        chiaveCliente,
                        codiceContratto,
                        attivo,
                        codiceLinea,
                        infoClient}, this.getContrattoGestioneSaldoCompartoContenitoreOperationCompleted, userState);
        }
        
        private void OngetContrattoGestioneSaldoCompartoContenitoreOperationCompleted(object arg) {
            if ((this.dq != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.dq(this, new getContrattoGestioneSaldoCompartoContenitoreCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bancaeltara.it/WSNAC/GlobalPosition/getPartiteViaggiantiInv", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")]
        public PartiteViaggiantiInvRes getPartiteViaggiantiInv([System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] InfoClient infoClient) {
            object[] results = this.Invoke("getPartiteViaggiantiInv", new object[] {
                        chiaveCliente,
                        infoClient});
            return ((PartiteViaggiantiInvRes)(results[0]));
        }
        
        /// <remarks/>
        public void getPartiteViaggiantiInvAsync(ChiaveCliente chiaveCliente, InfoClient infoClient) {
            this.getPartiteViaggiantiInvAsync(chiaveCliente, infoClient, null);
        }
        
        /// <remarks/>
        public void getPartiteViaggiantiInvAsync(ChiaveCliente chiaveCliente, InfoClient infoClient, object userState) {
            if ((this.getPartiteViaggiantiInvOperationCompleted == null)) {
                this.getPartiteViaggiantiInvOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetPartiteViaggiantiInvOperationCompleted);
            }
            this.InvokeAsync("getPartiteViaggiantiInv", new object[] {
                        chiaveCliente,
                        infoClient}, this.getPartiteViaggiantiInvOperationCompleted, userState);
        }
        
        private void OngetPartiteViaggiantiInvOperationCompleted(object arg) {
            if ((this.dr != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.dr(this, new getPartiteViaggiantiInvCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bancaeltara.it/WSNAC/GlobalPosition/getPartiteViaggiantiDisInv", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")]
        public PartiteViaggiantiDisInvRes getPartiteViaggiantiDisInv([System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] InfoClient infoClient) {
            object[] results = this.Invoke("getPartiteViaggiantiDisInv", new object[] {
                        chiaveCliente,
                        infoClient});
            return ((PartiteViaggiantiDisInvRes)(results[0]));
        }
        
        /// <remarks/>
        public void getPartiteViaggiantiDisInvAsync(ChiaveCliente chiaveCliente, InfoClient infoClient) {
            this.getPartiteViaggiantiDisInvAsync(chiaveCliente, infoClient, null);
        }
        
        /// <remarks/>
        public void getPartiteViaggiantiDisInvAsync(ChiaveCliente chiaveCliente, InfoClient infoClient, object userState) {
            if ((this.getPartiteViaggiantiDisInvOperationCompleted == null)) {
                this.getPartiteViaggiantiDisInvOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetPartiteViaggiantiDisInvOperationCompleted);
            }
            this.InvokeAsync("getPartiteViaggiantiDisInv", new object[] {
                        chiaveCliente,
                        infoClient}, this.getPartiteViaggiantiDisInvOperationCompleted, userState);
        }
        
        private void OngetPartiteViaggiantiDisInvOperationCompleted(object arg) {
            if ((this.ds != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ds(this, new getPartiteViaggiantiDisInvCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bancaeltara.it/WSNAC/GlobalPosition/getPartiteViaggianti", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")]
        public PartiteViaggiantiRes getPartiteViaggianti([System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")] InfoClient infoClient) {
            object[] results = this.Invoke("getPartiteViaggianti", new object[] {
                        chiaveCliente,
                        infoClient});
            return ((PartiteViaggiantiRes)(results[0]));
        }
        
        /// <remarks/>
        public void getPartiteViaggiantiAsync(ChiaveCliente chiaveCliente, InfoClient infoClient) {
            this.getPartiteViaggiantiAsync(chiaveCliente, infoClient, null);
        }
        
        /// <remarks/>
        public void getPartiteViaggiantiAsync(ChiaveCliente chiaveCliente, InfoClient infoClient, object userState) {
            if ((this.getPartiteViaggiantiOperationCompleted == null)) {
                this.getPartiteViaggiantiOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetPartiteViaggiantiOperationCompleted);
            }
            this.InvokeAsync("getPartiteViaggianti", new object[] {
                        chiaveCliente,
                        infoClient}, this.getPartiteViaggiantiOperationCompleted, userState);
        }
        
        private void OngetPartiteViaggiantiOperationCompleted(object arg) {
            if ((this.du != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.du(this, new getPartiteViaggiantiCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")]
    public partial class PartiteViaggianti {
        
        private string codFisField;
        
        private string codConfField;
        
        private string codProdField;
        
        private string codAnaField;
        
        private string codManField;
        
        private string dtIncField;
        
        private string progMovField;
        
        private string tipoOperField;
        
        private string tipoOpesField;
        
        private double impVersField;
        
        private string dtValutaFondoField;
        
        private string dtValidField;
        
        /// <remarks/>
        public string codFis {
            get {
                return this.codFisField;
            }
            set {
                this.codFisField = value;
            }
        }
        
        /// <remarks/>
        public string codConf {
            get {
                return this.codConfField;
            }
            set {
                this.codConfField = value;
            }
        }
        
        /// <remarks/>
        public string codProd {
            get {
                return this.codProdField;
            }
            set {
                this.codProdField = value;
            }
        }
        
        /// <remarks/>
        public string codAna {
            get {
                return this.codAnaField;
            }
            set {
                this.codAnaField = value;
            }
        }
        
        /// <remarks/>
        public string codMan {
            get {
                return this.codManField;
            }
            set {
                this.codManField = value;
            }
        }
        
        /// <remarks/>
        public string dtInc {
            get {
                return this.dtIncField;
            }
            set {
                this.dtIncField = value;
            }
        }
        
        /// <remarks/>
        public string progMov {
            get {
                return this.progMovField;
            }
            set {
                this.progMovField = value;
            }
        }
        
        /// <remarks/>
        public string tipoOper {
            get {
                return this.tipoOperField;
            }
            set {
                this.tipoOperField = value;
            }
        }
        
        /// <remarks/>
        public string tipoOpes {
            get {
                return this.tipoOpesField;
            }
            set {
                this.tipoOpesField = value;
            }
        }
        
        /// <remarks/>
        public double impVers {
            get {
                return this.impVersField;
            }
            set {
                this.impVersField = value;
            }
        }
        
        /// <remarks/>
        public string dtValutaFondo {
            get {
                return this.dtValutaFondoField;
            }
            set {
                this.dtValutaFondoField = value;
            }
        }
        
        /// <remarks/>
        public string dtValid {
            get {
                return this.dtValidField;
            }
            set {
                this.dtValidField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")]
    public partial class PartiteViaggiantiRes {
        
        private PartiteViaggianti[] partiteViaggiantiField;
        
        private InfoServer infoField;
        
        /// <remarks/>
        public PartiteViaggianti[] PartiteViaggianti {
            get {
                return this.partiteViaggiantiField;
            }
            set {
                this.partiteViaggiantiField = value;
            }
        }
        
        /// <remarks/>
        public InfoServer info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")]
    public partial class InfoServer {
        
        private bool sistemaInAggiornamentoField;
        
        private int versioneDatabaseJALDANEXField;
        
        private string codiceApplicazioneField;
        
        private Errore[] errorsField;
        
        /// <remarks/>
        public bool sistemaInAggiornamento {
            get {
                return this.sistemaInAggiornamentoField;
            }
            set {
                this.sistemaInAggiornamentoField = value;
            }
        }
        
        /// <remarks/>
        public int versioneDatabaseJALDANEX {
            get {
                return this.versioneDatabaseJALDANEXField;
            }
            set {
                this.versioneDatabaseJALDANEXField = value;
            }
        }
        
        /// <remarks/>
        public string codiceApplicazione {
            get {
                return this.codiceApplicazioneField;
            }
            set {
                this.codiceApplicazioneField = value;
            }
        }
        
        /// <remarks/>
        public Errore[] errors {
            get {
                return this.errorsField;
            }
            set {
                this.errorsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bancaeltara.it/WSNAC/GlobalPosition")]
    public partial class Errore {
        
        private int codiceErroreField;
        
        private int livelloDiSeveritaField;
        
        private string messaggioPerUtenteFinaleField;
        
        private string descrizioneInternaField;
        
        private string stackTraceField;
        
        private string codiceReteField;
        
        /// <remarks/>
        public int codiceErrore {
            get {
                return this.codiceErroreField;
            }
            set {
                this.codiceErroreField = value;
            }
        }
        
        /// <remarks/>
        public int livelloDiSeverita {
            get {
                return this.livelloDiSeveritaField;
            }
            set {
                this.livelloDiSeveritaField = value;
            }
        }
        
        /// <remarks/>
        public string messaggioPerUtenteFinale {
            get {
                return this.messaggioPerUtenteFinaleField;
            }
            set {
                this.messaggioPerUtenteFinaleField = value;
            }
        }
        
        /// <remarks/>
        public string descrizioneInterna {
            get {
                return this.descrizioneInternaField;
            }
            set {
                this.descrizioneInternaField = value;
            }
        }
        
        /// <remarks/>
        public string stackTrace {
            get {
                return this.stackTraceField;
            }
            set {
                this.stackTraceField = value;
            }
        }
        
        /// <remarks/>
        public string codiceRete {
            get {
                return this.codiceReteField;
            }
            set {
                this.codiceReteField = value;
            }
        }
    }
    
}

#pragma warning restore 1591
