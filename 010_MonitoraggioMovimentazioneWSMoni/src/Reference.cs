namespace MonitoraggioMovimentazione_WS.MonitMovimentazione_WS {
    using System;
    using System.Diagnostics;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    #region Tipi del servizio
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")]
    public partial class ChiaveCliente {
        
        /// <remarks/>
        public string codiceRete { get; set; }
        
        /// <remarks/>
        public string codiceAgente { get; set; }
        
        /// <remarks/>
        public string codicefiscale { get; set; }
        
        /// <remarks/>
        public string codiceMandato { get; set; }
        
        /// <remarks/>
        public bool potenzialeClienteNAC { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")]
    public partial class InfoClient {
        
        /// <remarks/>
        public string codiceApplicazione { get; set; }
        
        /// <remarks/>
        public string codiceRete { get; set; }
        
        /// <remarks/>
        public int versioneDatabaseJALDANEX { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")]
    public partial class InfoServer {
        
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")]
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
    #endregion
    
    #region Risposte
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")]
    public partial class ContrattoFondoMovimentoRes {
        
        /// <remarks/>
        public InfoServer info { get; set; }
    }
        
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")]
    public partial class ContrattoDossierTitoliMovimentoRes {
        
        /// <remarks/>
        public InfoServer info { get; set; }
    }
        
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")]
    public partial class ContrattoDossierTitoliPCTMovimentoRes {
        
        /// <remarks/>
        public InfoServer info { get; set; }
    }
        
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")]
    public partial class ContrattoGestioneMovimentoRes {
        
        /// <remarks/>
        public InfoServer info { get; set; }
    }
        
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")]
    public partial class ContrattoFinancialAgeMovimentoRes {
        
        /// <remarks/>
        public InfoServer info { get; set; }
    }
        
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")]
    public partial class ContrattoFCertaMovimentoRes {
        
        /// <remarks/>
        public InfoServer info { get; set; }
    }
        
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")]
    public partial class ContrattoFondoPensioneMovimentoRes {
        
        /// <remarks/>
        public InfoServer info { get; set; }
    }
        
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")]
    public partial class ContrattoFPPensioneMovimentoRes {
        
        /// <remarks/>
        public InfoServer info { get; set; }
    }
        
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")]
    public partial class ContrattoVitazzurraMovimentoRes {
        
        /// <remarks/>
        public InfoServer info { get; set; }
    }
        
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")]
    public partial class ContrattoVitazzurraCCMovimentoRes {
        
        /// <remarks/>
        public InfoServer info { get; set; }
    }
        
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")]
    public partial class ContrattoPolizzaVivaMovimentoRes {
        
        /// <remarks/>
        public InfoServer info { get; set; }
    }
        
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")]
    public partial class ContrattoPPFMovimentoRes {
        
        /// <remarks/>
        public InfoServer info { get; set; }
    }
        
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")]
    public partial class ContrattoIndexLinkedMovimentoRes {
        
        /// <remarks/>
        public InfoServer info { get; set; }
    }
        
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")]
    public partial class ContrattoGestioneMovimentoContenitoreRes {
        
        /// <remarks/>
        public InfoServer info { get; set; }
    }
        
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")]
    public partial class ContrattoASU1MovimentoRes {
        
        /// <remarks/>
        public InfoServer info { get; set; }
    }
        
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")]
    public partial class ContrattoASU2MovimentoRes {
        
        /// <remarks/>
        public InfoServer info { get; set; }
    }
        
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")]
    public partial class VarPtfCliRes {
        
        /// <remarks/>
        public InfoServer info { get; set; }
    }
        #endregion
    
    #region Eventi
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getContrattoFondoMovimentoMonCompletedEventHandler(object sender, getContrattoFondoMovimentoMonCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getContrattoFondoMovimentoMonCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoFondoMovimentoMonCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ContrattoFondoMovimentoRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoFondoMovimentoRes)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
     
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getContrattoDossierTitoliMovimentoMonCompletedEventHandler(object sender, getContrattoDossierTitoliMovimentoMonCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getContrattoDossierTitoliMovimentoMonCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoDossierTitoliMovimentoMonCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ContrattoDossierTitoliMovimentoRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoDossierTitoliMovimentoRes)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
     
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getContrattoDossierTitoliPCTMovimentoMonCompletedEventHandler(object sender, getContrattoDossierTitoliPCTMovimentoMonCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getContrattoDossierTitoliPCTMovimentoMonCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoDossierTitoliPCTMovimentoMonCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ContrattoDossierTitoliPCTMovimentoRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoDossierTitoliPCTMovimentoRes)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
     
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getContrattoGestioneMovimentoMonCompletedEventHandler(object sender, getContrattoGestioneMovimentoMonCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getContrattoGestioneMovimentoMonCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoGestioneMovimentoMonCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ContrattoGestioneMovimentoRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoGestioneMovimentoRes)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
     
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getContrattoFinancialAgeMovimentoMonCompletedEventHandler(object sender, getContrattoFinancialAgeMovimentoMonCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getContrattoFinancialAgeMovimentoMonCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoFinancialAgeMovimentoMonCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ContrattoFinancialAgeMovimentoRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoFinancialAgeMovimentoRes)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
     
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getContrattoFCertaMovimentoMonCompletedEventHandler(object sender, getContrattoFCertaMovimentoMonCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getContrattoFCertaMovimentoMonCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoFCertaMovimentoMonCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ContrattoFCertaMovimentoRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoFCertaMovimentoRes)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
     
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getContrattoFondoPensioneMovimentoMonCompletedEventHandler(object sender, getContrattoFondoPensioneMovimentoMonCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getContrattoFondoPensioneMovimentoMonCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoFondoPensioneMovimentoMonCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ContrattoFondoPensioneMovimentoRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoFondoPensioneMovimentoRes)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
     
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getContrattoFPPensioneMovimentoMonCompletedEventHandler(object sender, getContrattoFPPensioneMovimentoMonCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getContrattoFPPensioneMovimentoMonCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoFPPensioneMovimentoMonCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ContrattoFPPensioneMovimentoRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoFPPensioneMovimentoRes)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
     
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getContrattoVitazzurraMovimentoMonCompletedEventHandler(object sender, getContrattoVitazzurraMovimentoMonCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getContrattoVitazzurraMovimentoMonCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoVitazzurraMovimentoMonCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ContrattoVitazzurraMovimentoRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoVitazzurraMovimentoRes)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
     
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getContrattoVitazzurraCCMovimentoMonCompletedEventHandler(object sender, getContrattoVitazzurraCCMovimentoMonCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getContrattoVitazzurraCCMovimentoMonCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoVitazzurraCCMovimentoMonCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ContrattoVitazzurraCCMovimentoRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoVitazzurraCCMovimentoRes)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
     
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getContrattoPolizzaVivaMovimentoMonCompletedEventHandler(object sender, getContrattoPolizzaVivaMovimentoMonCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getContrattoPolizzaVivaMovimentoMonCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoPolizzaVivaMovimentoMonCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ContrattoPolizzaVivaMovimentoRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoPolizzaVivaMovimentoRes)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
     
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getContrattoPPFMovimentoMonCompletedEventHandler(object sender, getContrattoPPFMovimentoMonCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getContrattoPPFMovimentoMonCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoPPFMovimentoMonCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ContrattoPPFMovimentoRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoPPFMovimentoRes)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
     
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getContrattoIndexLinkedMovimentoMonCompletedEventHandler(object sender, getContrattoIndexLinkedMovimentoMonCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getContrattoIndexLinkedMovimentoMonCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoIndexLinkedMovimentoMonCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ContrattoIndexLinkedMovimentoRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoIndexLinkedMovimentoRes)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
     
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getContrattoGestioneMovimentoMonContenitoreCompletedEventHandler(object sender, getContrattoGestioneMovimentoMonContenitoreCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getContrattoGestioneMovimentoMonContenitoreCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoGestioneMovimentoMonContenitoreCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ContrattoGestioneMovimentoContenitoreRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoGestioneMovimentoContenitoreRes)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
     
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getContrattoASU1MovimentoMonCompletedEventHandler(object sender, getContrattoASU1MovimentoMonCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getContrattoASU1MovimentoMonCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoASU1MovimentoMonCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ContrattoASU1MovimentoRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoASU1MovimentoRes)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
     
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getContrattoASU2MovimentoMonCompletedEventHandler(object sender, getContrattoASU2MovimentoMonCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getContrattoASU2MovimentoMonCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoASU2MovimentoMonCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ContrattoASU2MovimentoRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoASU2MovimentoRes)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
     
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getVarPtfCliCompletedEventHandler(object sender, getVarPtfCliCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getVarPtfCliCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getVarPtfCliCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public VarPtfCliRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((VarPtfCliRes)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
     #endregion
}
