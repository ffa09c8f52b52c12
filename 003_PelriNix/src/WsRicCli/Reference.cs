namespace PelriNix.WsRicCli {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.648")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsRicCli.eltara.it/1.0")]
    public partial class ChiaveCliente : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string codiceAgenteField;
        
        private string codiceReteField;
        
        private string codiceFiscaleField;
        
        private string codiceMandatoField;
        
        private bool potenzialeClienteNACField;
        
        /// <remarks/>
        public string codiceAgente {
            get {
                return this.codiceAgenteField;
            }
            set {
                this.codiceAgenteField = value;
                this.RaisePropertyChanged("codiceAgente");
            }
        }
        
        /// <remarks/>
        public string codiceRete {
            get {
                return this.codiceReteField;
            }
            set {
                this.codiceReteField = value;
                this.RaisePropertyChanged("codiceRete");
            }
        }
        
        /// <remarks/>
        public string codicefiscale {
            get {
                return this.codiceFiscaleField;
            }
            set {
                this.codiceFiscaleField = value;
                this.RaisePropertyChanged("codicefiscale");
            }
        }
        
        /// <remarks/>
        public string codiceMandato {
            get {
                return this.codiceMandatoField;
            }
            set {
                this.codiceMandatoField = value;
                this.RaisePropertyChanged("codiceMandato");
            }
        }
        
        /// <remarks/>
        public bool potenzialeClienteNAC {
            get {
                return this.potenzialeClienteNACField;
            }
            set {
                this.potenzialeClienteNACField = value;
                this.RaisePropertyChanged("potenzialeClienteNAC");
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.648")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsRicCli.eltara.it/1.0")]
    public partial class InfoClient : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string codiceApplicazioneField;
        
        private string codiceReteField;
        
        private int versioneDatabaseJALDANEXField;
        
        private bool versioneDatabaseJALDANEXFieldSpecified;
        
        /// <remarks/>
        public string codiceApplicazione {
            get {
                return this.codiceApplicazioneField;
            }
            set {
                this.codiceApplicazioneField = value;
                this.RaisePropertyChanged("codiceApplicazione");
            }
        }
        
        /// <remarks/>
        public string codiceRete {
            get {
                return this.codiceReteField;
            }
            set {
                this.codiceReteField = value;
                this.RaisePropertyChanged("codiceRete");
            }
        }
        
        /// <remarks/>
        public int versioneDatabaseJALDANEX {
            get {
                return this.versioneDatabaseJALDANEXField;
            }
            set {
                this.versioneDatabaseJALDANEXField = value;
                this.RaisePropertyChanged("versioneDatabaseJALDANEX");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool versioneDatabaseJALDANEXSpecified {
            get {
                return this.versioneDatabaseJALDANEXFieldSpecified;
            }
            set {
                this.versioneDatabaseJALDANEXFieldSpecified = value;
                this.RaisePropertyChanged("versioneDatabaseJALDANEXSpecified");
            }
        }
    }
}
