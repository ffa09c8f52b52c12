namespace PelriNix.WsAnag {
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsAnag.eltara.it/1.0")]
    public partial class PBRes : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Info infoField;
        
        private PB pbField;
        
        /// <remarks/>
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
        public PB pb {
            get {
                return this.pbField;
            }
            set {
                this.pbField = value;
                this.RaisePropertyChanged("pb");
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsAnag.eltara.it/1.0")]
    public partial class PB : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string cognomenomeField;
        
        private string codiceAgenteField;
        
        private string reteField;
        
        private string codiceReteField;
        
        private string codiceManagerField;
        
        private decimal livelloNellaGerarchiaField;
        
        private PB[] subordinatiField;
        
        /// <remarks/>
        public string cognomenome {
            get {
                return this.cognomenomeField;
            }
            set {
                this.cognomenomeField = value;
                this.RaisePropertyChanged("cognomenome");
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
        public string rete {
            get {
                return this.reteField;
            }
            set {
                this.reteField = value;
                this.RaisePropertyChanged("rete");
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
        public string codiceManager {
            get {
                return this.codiceManagerField;
            }
            set {
                this.codiceManagerField = value;
                this.RaisePropertyChanged("codiceManager");
            }
        }
        
        /// <remarks/>
        public decimal livelloNellaGerarchia {
            get {
                return this.livelloNellaGerarchiaField;
            }
            set {
                this.livelloNellaGerarchiaField = value;
                this.RaisePropertyChanged("livelloNellaGerarchia");
            }
        }
        
        /// <remarks/>
        public PB[] subordinati {
            get {
                return this.subordinatiField;
            }
            set {
                this.subordinatiField = value;
                this.RaisePropertyChanged("subordinati");
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsAnag.eltara.it/1.0")]
    public partial class ClienteRes : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Info infoField;
        
        private Cliente clienteField;
        
        /// <remarks/>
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
        public Cliente cliente {
            get {
                return this.clienteField;
            }
            set {
                this.clienteField = value;
                this.RaisePropertyChanged("cliente");
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsAnag.eltara.it/1.0")]
    public partial class Cliente : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string nomeField;
        
        private string cognomeField;
        
        private string datadinascitaField;
        
        private bool datadinascitaFieldSpecified;
        
        private string nazionediNascitaField;
        
        private string comunediNascitaField;
        
        private string sessoField;
        
        private string cittadinanzaField;
        
        private decimal titolodiStudioCodiceField;
        
        private string titolodiStudioDescrizioneField;
        
        private string tipoClienteField;
        
        private string dataAttivazioneClienteField;
        
        private bool dataAttivazioneClienteFieldSpecified;
        
        private string codiceReteField;
        
        private string codiceAgenteField;
        
        /// <remarks/>
        public string nome {
            get {
                return this.nomeField;
            }
            set {
                this.nomeField = value;
                this.RaisePropertyChanged("nome");
            }
        }
        
        /// <remarks/>
        public string cognome {
            get {
                return this.cognomeField;
            }
            set {
                this.cognomeField = value;
                this.RaisePropertyChanged("cognome");
            }
        }
        
        /// <remarks/>
        public string datadinascita {
            get {
                return this.datadinascitaField;
            }
            set {
                this.datadinascitaField = value;
                this.RaisePropertyChanged("datadinascita");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool datadinascitaSpecified {
            get {
                return this.datadinascitaFieldSpecified;
            }
            set {
                this.datadinascitaFieldSpecified = value;
                this.RaisePropertyChanged("datadinascitaSpecified");
            }
        }
        
        /// <remarks/>
        public string nazionediNascita {
            get {
                return this.nazionediNascitaField;
            }
            set {
                this.nazionediNascitaField = value;
                this.RaisePropertyChanged("nazionediNascita");
            }
        }
        
        /// <remarks/>
        public string comunediNascita {
            get {
                return this.comunediNascitaField;
            }
            set {
                this.comunediNascitaField = value;
                this.RaisePropertyChanged("comunediNascita");
            }
        }
        
        /// <remarks/>
        public string Sesso {
            get {
                return this.sessoField;
            }
            set {
                this.sessoField = value;
                this.RaisePropertyChanged("Sesso");
            }
        }
        
        /// <remarks/>
        public string cittadinanza {
            get {
                return this.cittadinanzaField;
            }
            set {
                this.cittadinanzaField = value;
                this.RaisePropertyChanged("cittadinanza");
            }
        }
        
        /// <remarks/>
        public decimal titolodiStudioCodice {
            get {
                return this.titolodiStudioCodiceField;
            }
            set {
                this.titolodiStudioCodiceField = value;
                this.RaisePropertyChanged("titolodiStudioCodice");
            }
        }
        
        /// <remarks/>
        public string titolodiStudioDescrizione {
            get {
                return this.titolodiStudioDescrizioneField;
            }
            set {
                this.titolodiStudioDescrizioneField = value;
                this.RaisePropertyChanged("titolodiStudioDescrizione");
            }
        }
        
        /// <remarks/>
        public string tipoCliente {
            get {
                return this.tipoClienteField;
            }
            set {
                this.tipoClienteField = value;
                this.RaisePropertyChanged("tipoCliente");
            }
        }
        
        /// <remarks/>
        public string dataAttivazioneCliente {
            get {
                return this.dataAttivazioneClienteField;
            }
            set {
                this.dataAttivazioneClienteField = value;
                this.RaisePropertyChanged("dataAttivazioneCliente");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataAttivazioneClienteSpecified {
            get {
                return this.dataAttivazioneClienteFieldSpecified;
            }
            set {
                this.dataAttivazioneClienteFieldSpecified = value;
                this.RaisePropertyChanged("dataAttivazioneClienteSpecified");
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
        public string codiceAgente {
            get {
                return this.codiceAgenteField;
            }
            set {
                this.codiceAgenteField = value;
                this.RaisePropertyChanged("codiceAgente");
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsAnag.eltara.it/1.0")]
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsAnag.eltara.it/1.0")]
    public partial class InfoClient : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string codiceApplicazioneField;
        
        private string codiceReteField;
        
        private int versioneDatabaseJALDANEXField;
        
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
    }
}
