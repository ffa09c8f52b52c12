namespace PelriNix.WsRicCli {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="RicercaClienteSoap", Namespace="http://bancaeltara.it/WSNAC/RicercaCliente")]
    public class RicercaCliente : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback getListaClientiOperationCompleted;
        
        private System.Threading.SendOrPostCallback getListaClienteSempliceOperationCompleted;
        
        private System.Threading.SendOrPostCallback getListaClienteSemplice_TeamEltaraOperationCompleted;
        
        private System.Threading.SendOrPostCallback getListaClientiPerProfilazioneOperationCompleted;
        
        private System.Threading.SendOrPostCallback getListaClientiperRFAOperationCompleted;

        private System.Threading.SendOrPostCallback getListaClientiPersonalizzataOperationCompleted;

        private bool useDefaultCredentialsSetExplicitly;
        
        public RicercaCliente() {
            this.Url = global::PelriNix.Properties.Settings.Default.PelriNix_WsRicCli_RicercaCliente;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event getListaClientiCompletedEventHandler getListaClientiCompleted;
        
        public event getListaClienteSempliceCompletedEventHandler getListaClienteSempliceCompleted;
        
        public event getListaClienteSemplice_TeamEltaraCompletedEventHandler getListaClienteSemplice_TeamEltaraCompleted;
        
        public event getListaClientiPerProfilazioneCompletedEventHandler getListaClientiPerProfilazioneCompleted;
        
        public event getListaClientiperRFACompletedEventHandler getListaClientiperRFACompleted;

        public event getListaClientiPersonalizzataCompletedEventHandler getListaClientiPersonalizzataCompleted;

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bancaeltara.it/WSNAC/RicercaCliente/getListaClienti", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/RicercaCliente")]
        public ListaClienteRes getListaClienti([System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/RicercaCliente")] ChiavePB chiavePB, [System.Xml.Serialization.XmlArrayAttribute(Namespace="http://bancaeltara.it/WSNAC/RicercaCliente")] ChiaveCliente[] chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/RicercaCliente")] string flagOKey, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/RicercaCliente")] InfoClient infoClient) {
            object[] results = this.Invoke("getListaClienti", new object[] {
                        chiavePB,
                        chiaveCliente,
                        flagOKey,
                        infoClient});
            return ((ListaClienteRes)(results[0]));
        }
        
        public void getListaClientiAsync(ChiavePB chiavePB, ChiaveCliente[] chiaveCliente, string flagOKey, InfoClient infoClient) {
            this.getListaClientiAsync(chiavePB, chiaveCliente, flagOKey, infoClient, null);
        }
        
        public void getListaClientiAsync(ChiavePB chiavePB, ChiaveCliente[] chiaveCliente, string flagOKey, InfoClient infoClient, object userState) {
            if ((this.getListaClientiOperationCompleted == null)) {
                this.getListaClientiOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetListaClientiOperationCompleted);
            }
            this.InvokeAsync("getListaClienti", new object[] {
                        chiavePB,
                        chiaveCliente,
                        flagOKey,
                        infoClient}, this.getListaClientiOperationCompleted, userState);
        }
        
        private void OngetListaClientiOperationCompleted(object arg) {
            if ((this.getListaClientiCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getListaClientiCompleted(this, new getListaClientiCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bancaeltara.it/WSNAC/RicercaCliente/getListaClienteSemplice", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/RicercaCliente")]
        public ListaClienteSempliceRes getListaClienteSemplice([System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/RicercaCliente")] ChiavePB chiavePB, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/RicercaCliente")] FiltroBaseRicercaCliente filtroBaseRicercaCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/RicercaCliente")] InfoClient infoClient, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/RicercaCliente")] int NmaxRighe) {
            object[] results = this.Invoke("getListaClienteSemplice", new object[] {
                        chiavePB,
                        filtroBaseRicercaCliente,
                        infoClient,
                        NmaxRighe});
            return ((ListaClienteSempliceRes)(results[0]));
        }
        
        public void getListaClienteSempliceAsync(ChiavePB chiavePB, FiltroBaseRicercaCliente filtroBaseRicercaCliente, InfoClient infoClient, int NmaxRighe) {
            this.getListaClienteSempliceAsync(chiavePB, filtroBaseRicercaCliente, infoClient, NmaxRighe, null);
        }
        
        public void getListaClienteSempliceAsync(ChiavePB chiavePB, FiltroBaseRicercaCliente filtroBaseRicercaCliente, InfoClient infoClient, int NmaxRighe, object userState) {
            if ((this.getListaClienteSempliceOperationCompleted == null)) {
                this.getListaClienteSempliceOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetListaClienteSempliceOperationCompleted);
            }
            this.InvokeAsync("getListaClienteSemplice", new object[] {
                        chiavePB,
                        filtroBaseRicercaCliente,
                        infoClient,
                        NmaxRighe}, this.getListaClienteSempliceOperationCompleted, userState);
        }
        
        private void OngetListaClienteSempliceOperationCompleted(object arg) {
            if ((this.getListaClienteSempliceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getListaClienteSempliceCompleted(this, new getListaClienteSempliceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bancaeltara.it/WSNAC/RicercaCliente/getListaClienteSemplice_TeamFideu" +
            "ram", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/RicercaCliente")]
        public ListaClienteSemplice_TeamEltaraRes getListaClienteSemplice_TeamEltara([System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/RicercaCliente")] ChiavePB chiavePB, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/RicercaCliente")] FiltroBaseRicercaCliente filtroBaseRicercaCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/RicercaCliente")] InfoClient infoClient, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/RicercaCliente")] int NmaxRighe) {
            object[] results = this.Invoke("getListaClienteSemplice_TeamEltara", new object[] {
                        chiavePB,
                        filtroBaseRicercaCliente,
                        infoClient,
                        NmaxRighe});
            return ((ListaClienteSemplice_TeamEltaraRes)(results[0]));
        }
        
        public void getListaClienteSemplice_TeamEltaraAsync(ChiavePB chiavePB, FiltroBaseRicercaCliente filtroBaseRicercaCliente, InfoClient infoClient, int NmaxRighe) {
            this.getListaClienteSemplice_TeamEltaraAsync(chiavePB, filtroBaseRicercaCliente, infoClient, NmaxRighe, null);
        }
        
        public void getListaClienteSemplice_TeamEltaraAsync(ChiavePB chiavePB, FiltroBaseRicercaCliente filtroBaseRicercaCliente, InfoClient infoClient, int NmaxRighe, object userState) {
            if ((this.getListaClienteSemplice_TeamEltaraOperationCompleted == null)) {
                this.getListaClienteSemplice_TeamEltaraOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetListaClienteSemplice_TeamEltaraOperationCompleted);
            }
            this.InvokeAsync("getListaClienteSemplice_TeamEltara", new object[] {
                        chiavePB,
                        filtroBaseRicercaCliente,
                        infoClient,
                        NmaxRighe}, this.getListaClienteSemplice_TeamEltaraOperationCompleted, userState);
        }
        
        private void OngetListaClienteSemplice_TeamEltaraOperationCompleted(object arg) {
            if ((this.getListaClienteSemplice_TeamEltaraCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getListaClienteSemplice_TeamEltaraCompleted(this, new getListaClienteSemplice_TeamEltaraCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bancaeltara.it/WSNAC/RicercaCliente/getListaClientiPerProfilazione", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/RicercaCliente")]
        public ListaClienteRes getListaClientiPerProfilazione([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://bancaeltara.it/WSNAC/RicercaCliente")] ChiaveCliente[] chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/RicercaCliente")] string profilato, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/RicercaCliente")] string flagOKey, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/RicercaCliente")] InfoClient infoClient) {
            object[] results = this.Invoke("getListaClientiPerProfilazione", new object[] {
                        chiaveCliente,
                        profilato,
                        flagOKey,
                        infoClient});
            return ((ListaClienteRes)(results[0]));
        }
        
        public void getListaClientiPerProfilazioneAsync(ChiaveCliente[] chiaveCliente, string profilato, string flagOKey, InfoClient infoClient) {
            this.getListaClientiPerProfilazioneAsync(chiaveCliente, profilato, flagOKey, infoClient, null);
        }
        
        public void getListaClientiPerProfilazioneAsync(ChiaveCliente[] chiaveCliente, string profilato, string flagOKey, InfoClient infoClient, object userState) {
            if ((this.getListaClientiPerProfilazioneOperationCompleted == null)) {
                this.getListaClientiPerProfilazioneOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetListaClientiPerProfilazioneOperationCompleted);
            }
            this.InvokeAsync("getListaClientiPerProfilazione", new object[] {
                        chiaveCliente,
                        profilato,
                        flagOKey,
                        infoClient}, this.getListaClientiPerProfilazioneOperationCompleted, userState);
        }
        
        private void OngetListaClientiPerProfilazioneOperationCompleted(object arg) {
            if ((this.getListaClientiPerProfilazioneCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getListaClientiPerProfilazioneCompleted(this, new getListaClientiPerProfilazioneCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bancaeltara.it/WSNAC/RicercaCliente/getListaClientiperRFA", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/RicercaCliente")]
        public ListaClienteRFARes getListaClientiperRFA([System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/RicercaCliente")] ChiavePB chiavePB, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/RicercaCliente")] InfoClient infoClient, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/RicercaCliente")] int NmaxRighe, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/RicercaCliente")] string flagOKey) {
            object[] results = this.Invoke("getListaClientiperRFA", new object[] {
                        chiavePB,
                        infoClient,
                        NmaxRighe,
                        flagOKey});
            return ((ListaClienteRFARes)(results[0]));
        }
        
        public void getListaClientiperRFAAsync(ChiavePB chiavePB, InfoClient infoClient, int NmaxRighe, string flagOKey) {
            this.getListaClientiperRFAAsync(chiavePB, infoClient, NmaxRighe, flagOKey, null);
        }
        
        public void getListaClientiperRFAAsync(ChiavePB chiavePB, InfoClient infoClient, int NmaxRighe, string flagOKey, object userState) {
            if ((this.getListaClientiperRFAOperationCompleted == null)) {
                this.getListaClientiperRFAOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetListaClientiperRFAOperationCompleted);
            }
            this.InvokeAsync("getListaClientiperRFA", new object[] {
                        chiavePB,
                        infoClient,
                        NmaxRighe,
                        flagOKey}, this.getListaClientiperRFAOperationCompleted, userState);
        }
        
        private void OngetListaClientiperRFAOperationCompleted(object arg) {
            if ((this.getListaClientiperRFACompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getListaClientiperRFACompleted(this, new getListaClientiperRFACompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bancaeltara.it/WSNAC/RicercaCliente/getListaClientiPersonalizzata", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace = "http://bancaeltara.it/WSNAC/RicercaCliente")]
        public ListaClientePersonalizzataRes getListaClientiPersonalizzata([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://bancaeltara.it/WSNAC/RicercaCliente")] ChiavePB chiavePB, [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://bancaeltara.it/WSNAC/RicercaCliente")] FiltroRicercaClientePersonalizzata filtroRicercaClientePersonalizzata, [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://bancaeltara.it/WSNAC/RicercaCliente")] int NmaxRighe, [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://bancaeltara.it/WSNAC/RicercaCliente")] InfoClient infoClient) {
            object[] results = this.Invoke("getListaClientiPersonalizzata", new object[] {
                        chiavePB,
                        filtroRicercaClientePersonalizzata,
                        NmaxRighe,
                        infoClient});
            return ((ListaClientePersonalizzataRes)(results[0]));
        }
        
        public void getListaClientiPersonalizzataAsync(ChiavePB chiavePB, FiltroRicercaClientePersonalizzata filtroRicercaClientePersonalizzata, int NmaxRighe, InfoClient infoClient) {
            this.getListaClientiPersonalizzataAsync(chiavePB, filtroRicercaClientePersonalizzata, NmaxRighe, infoClient, null);
        }
        
        public void getListaClientiPersonalizzataAsync(ChiavePB chiavePB, FiltroRicercaClientePersonalizzata filtroRicercaClientePersonalizzata, int NmaxRighe, InfoClient infoClient, object userState) {
            if ((this.getListaClientiPersonalizzataOperationCompleted == null)) {
                this.getListaClientiPersonalizzataOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetListaClientiPersonalizzataOperationCompleted);
            }
            this.InvokeAsync("getListaClientiPersonalizzata", new object[] {
                        chiavePB,
                        filtroRicercaClientePersonalizzata,
                        NmaxRighe,
                        infoClient}, this.getListaClientiPersonalizzataOperationCompleted, userState);
        }
        
        private void OngetListaClientiPersonalizzataOperationCompleted(object arg) {
            if ((this.getListaClientiPersonalizzataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getListaClientiPersonalizzataCompleted(this, new getListaClientiPersonalizzataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bancaeltara.it/WSNAC/RicercaCliente")]
    public class ChiavePB {
        
        private string codiceReteField;
        
        private string codiceAgenteField;

        public string codiceRete {
            get {
                return this.codiceReteField;
            }
            set {
                this.codiceReteField = value;
            }
        }
        
        public string codiceAgente {
            get {
                return this.codiceAgenteField;
            }
            set {
                this.codiceAgenteField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://bancaeltara.it/WSNAC/RicercaCliente")]
    public class ListaClientePersonalizzata {

        private string codiceReteField;

        private string codiceAgenteField;

        private string cognomeField;

        private string nomeField;

        private double rFATotaleField;

        private string tipoClienteField;

        private int profiloDiRischioField;

        public string codiceRete {
            get {
                return this.codiceReteField;
            }
            set {
                this.codiceReteField = value;
            }
        }

        public string codiceAgente {
            get {
                return this.codiceAgenteField;
            }
            set {
                this.codiceAgenteField = value;
            }
        }

        public string cognome {
            get {
                return this.cognomeField;
            }
            set {
                this.cognomeField = value;
            }
        }

        public string nome {
            get {
                return this.nomeField;
            }
            set {
                this.nomeField = value;
            }
        }

        public double RFATotale {
            get {
                return this.rFATotaleField;
            }
            set {
                this.rFATotaleField = value;
            }
        }

        public string tipoCliente {
            get {
                return this.tipoClienteField;
            }
            set {
                this.tipoClienteField = value;
            }
        }

        public int profiloDiRischio {
            get {
                return this.profiloDiRischioField;
            }
            set {
                this.profiloDiRischioField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://bancaeltara.it/WSNAC/RicercaCliente")]
    public class ListaClientePersonalizzataRes {

        private ListaClientePersonalizzata[] allListaClientePersonalizzataField;

        private InfoServer infoField;

        public ListaClientePersonalizzata[] allListaClientePersonalizzata {
            get {
                return this.allListaClientePersonalizzataField;
            }
            set {
                this.allListaClientePersonalizzataField = value;
            }
        }

        public InfoServer info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bancaeltara.it/WSNAC/RicercaCliente")]
    public class InfoServer {
        
        private bool sistemaInAggiornamentoField;
        
        private int versioneDatabaseJALDANEXField;
        
        private string codiceApplicazioneField;
        
        private Errore[] errorsField;

        public bool sistemaInAggiornamento {
            get {
                return this.sistemaInAggiornamentoField;
            }
            set {
                this.sistemaInAggiornamentoField = value;
            }
        }
        
        public int versioneDatabaseJALDANEX {
            get {
                return this.versioneDatabaseJALDANEXField;
            }
            set {
                this.versioneDatabaseJALDANEXField = value;
            }
        }
        
        public string codiceApplicazione {
            get {
                return this.codiceApplicazioneField;
            }
            set {
                this.codiceApplicazioneField = value;
            }
        }
        
        public Errore[] errors {
            get {
                return this.errorsField;
            }
            set {
                this.errorsField = value;
            }
        }
    }
}
