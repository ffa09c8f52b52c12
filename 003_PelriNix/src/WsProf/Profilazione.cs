namespace PelriNix.WsProf {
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
    [System.Web.Services.WebServiceBindingAttribute(Name="ProfilazioneSoap", Namespace="http://bancaeltara.it/WSNAC/Profilazione")]
    public class Profilazione : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public Profilazione() {
            this.Url = global::PelriNix.Properties.Settings.Default.PelriNix_WSprof_Profilazione;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bancaeltara.it/WSNAC/Profilazione/getQuestionariClienteMiFID", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/Profilazione")]
        public QuestionariMiFIDRes getQuestionariClienteMiFID([System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/Profilazione")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/Profilazione")] InfoClient infoClient) {
            object[] results = this.Invoke("getQuestionariClienteMiFID", new object[] {
                        chiaveCliente,
                        infoClient});
            return ((QuestionariMiFIDRes)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bancaeltara.it/WSNAC/Profilazione/getProfili", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/Profilazione")]
        public ProfiliDiRischioRes getProfili([System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/WSNAC/Profilazione")] InfoClient infoClient) {
            object[] results = this.Invoke("getProfili", new object[] {
                        infoClient});
            return ((ProfiliDiRischioRes)(results[0]));
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsProf.eltara.it/1.0")]
    public partial class ProfiliDiRischioRes {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Info info { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("profiliDiRischio", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ProfiliDiRischio[] tuttiProfili { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsProf.eltara.it/1.0")]
    public partial class ProfiliDiRischio {
        
        /// <remarks/>
        public string codiceProfilo { get; set; }
        
        /// <remarks/>
        public string descrizioneProfilo { get; set; }
        
        /// <remarks/>
        public string descrizioneProfiloEstesa { get; set; }
        
        /// <remarks/>
        public decimal percentualeAssetAzionario { get; set; }
        
        /// <remarks/>
        public decimal percentualeAssetObbligazionario { get; set; }
        
        /// <remarks/>
        public decimal percentualeAssetMonetario { get; set; }
        
        /// <remarks/>
        public decimal volatilitaDa { get; set; }
        
        /// <remarks/>
        public decimal volatilitaA { get; set; }
        
        /// <remarks/>
        public decimal rendimentoAtteso { get; set; }
        
        /// <remarks/>
        public decimal varTrimastrale { get; set; }
        
        /// <remarks/>
        public string codiceClasseRC { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsProf.eltara.it/1.0")]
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsProf.eltara.it/1.0")]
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
    
    public partial class QuestionariMiFIDRes {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(string propertyName) {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    
    public partial class QuestionarioMiFID {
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
