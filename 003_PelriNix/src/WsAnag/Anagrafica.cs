namespace PelriNix.WsAnag {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="AnagraficaSoap", Namespace="http://bancaeltara.it/WSNAC/Anagrafica")]
    public class Anagrafica : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public Anagrafica() {
            this.Url = global::PelriNix.Properties.Settings.Default.PelriNix_WsAnag_Anagrafica;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bancaeltara.it/WSNAC/Anagrafica/getUtenteNac", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/Anagrafica")]
        public PBRes getUtenteNac([System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/Anagrafica")] string codicePortaleAutorizzazioni, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/Anagrafica")] InfoClient infoClient) {
            object[] results = this.Invoke("getUtenteNac", new object[] {
                        codicePortaleAutorizzazioni,
                        infoClient});
            return ((PBRes)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bancaeltara.it/WSNAC/Anagrafica/getCliente", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/Anagrafica")]
        public ClienteRes getCliente([System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/Anagrafica")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/Anagrafica")] InfoClient infoClient) {
            object[] results = this.Invoke("getCliente", new object[] {
                        chiaveCliente,
                        infoClient});
            return ((ClienteRes)(results[0]));
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsAnag.eltara.it/1.0")]
    public partial class Info {
        
        /// <remarks/>
        public bool sistemaInAggiornamento { get; set; }
        
        /// <remarks/>
        public int versioneDatabaseJALDANEX { get; set; }
        
        /// <remarks/>
        public string codiceApplicazione { get; set; }
        
        /// <remarks/>
        public Errore[] errors { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsAnag.eltara.it/1.0")]
    public partial class Errore {
        
        /// <remarks/>
        public int codiceErrore { get; set; }
        
        /// <remarks/>
        public int livelloDiSeverita { get; set; }
        
        /// <remarks/>
        public string messaggioPerUtenteFinale { get; set; }
        
        /// <remarks/>
        public string descrizioneInterna { get; set; }
        
        /// <remarks/>
        public string stackTrace { get; set; }
        
        /// <remarks/>
        public string codiceRete { get; set; }
    }
    
    public partial class PBRes {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(string propertyName) {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    
    public partial class PB {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(string propertyName) {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    
    public partial class ClienteRes {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(string propertyName) {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    
    public partial class Cliente {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(string propertyName) {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    
    public partial class ChiaveCliente {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(string propertyName) {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    
    public partial class InfoClient {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(string propertyName) {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
