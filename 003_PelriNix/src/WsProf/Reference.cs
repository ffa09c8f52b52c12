namespace PelriNix.WsProf {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsProf.eltara.it/1.0")]
    public partial class QuestionariMiFIDRes : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Info infoField;
        
        private QuestionarioMiFID[] allQuestionariClienteField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Info info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
                this.RaisePropertyChanged("info");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("questionarioMiFID", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public QuestionarioMiFID[] allQuestionariCliente {
            get {
                return this.allQuestionariClienteField;
            }
            set {
                this.allQuestionariClienteField = value;
                this.RaisePropertyChanged("allQuestionariCliente");
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsProf.eltara.it/1.0")]
    public partial class QuestionarioMiFID : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string accettaCompilazioneField;
        
        private string codiceProfiloAssegnatoField;
        
        private string codiceProfiloCalcolatoField;
        
        private string codiceQuestionarioField;
        
        private string dataFineValiditaField;
        
        private string dataInizioValiditaField;
        
        private string codiceAgenteField;
        
        private string codiceAgenteResponsabileField;
        
        private string codiceAgenteRealeField;
        
        private string tipoQuestionarioField;
        
        private string statusField;
        
        private int profiloEsperienzaConoscenzaField;
        
        /// <remarks/>
        public string accettaCompilazione {
            get {
                return this.accettaCompilazioneField;
            }
            set {
                this.accettaCompilazioneField = value;
                this.RaisePropertyChanged("accettaCompilazione");
            }
        }
        
        /// <remarks/>
        public string codiceProfiloAssegnato {
            get {
                return this.codiceProfiloAssegnatoField;
            }
            set {
                this.codiceProfiloAssegnatoField = value;
                this.RaisePropertyChanged("codiceProfiloAssegnato");
            }
        }
        
        /// <remarks/>
        public string codiceProfiloCalcolato {
            get {
                return this.codiceProfiloCalcolatoField;
            }
            set {
                this.codiceProfiloCalcolatoField = value;
                this.RaisePropertyChanged("codiceProfiloCalcolato");
            }
        }
        
        /// <remarks/>
        public string codiceQuestionario {
            get {
                return this.codiceQuestionarioField;
            }
            set {
                this.codiceQuestionarioField = value;
                this.RaisePropertyChanged("codiceQuestionario");
            }
        }
        
        /// <remarks/>
        public string dataFineValidita {
            get {
                return this.dataFineValiditaField;
            }
            set {
                this.dataFineValiditaField = value;
                this.RaisePropertyChanged("dataFineValidita");
            }
        }
        
        /// <remarks/>
        public string dataInizioValidita {
            get {
                return this.dataInizioValiditaField;
            }
            set {
                this.dataInizioValiditaField = value;
                this.RaisePropertyChanged("dataInizioValidita");
            }
        }
        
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
        public string codiceAgenteResponsabile {
            get {
                return this.codiceAgenteResponsabileField;
            }
            set {
                this.codiceAgenteResponsabileField = value;
                this.RaisePropertyChanged("codiceAgenteResponsabile");
            }
        }
        
        /// <remarks/>
        public string codiceAgenteReale {
            get {
                return this.codiceAgenteRealeField;
            }
            set {
                this.codiceAgenteRealeField = value;
                this.RaisePropertyChanged("codiceAgenteReale");
            }
        }
        
        /// <remarks/>
        public string TipoQuestionario {
            get {
                return this.tipoQuestionarioField;
            }
            set {
                this.tipoQuestionarioField = value;
                this.RaisePropertyChanged("TipoQuestionario");
            }
        }
        
        /// <remarks/>
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("status");
            }
        }
        
        /// <remarks/>
        public int profiloEsperienzaConoscenza {
            get {
                return this.profiloEsperienzaConoscenzaField;
            }
            set {
                this.profiloEsperienzaConoscenzaField = value;
                this.RaisePropertyChanged("profiloEsperienzaConoscenza");
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsProf.eltara.it/1.0")]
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsProf.eltara.it/1.0")]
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
