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
    public partial class ListaClienteRes : object, System.ComponentModel.INotifyPropertyChanged {
        
        private InfoServer infoField;
        
        private ListaCliente[] allListaClienteField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public InfoServer info {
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
        [System.Xml.Serialization.XmlArrayItemAttribute("listaCliente", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ListaCliente[] allListaCliente {
            get {
                return this.allListaClienteField;
            }
            set {
                this.allListaClienteField = value;
                this.RaisePropertyChanged("allListaCliente");
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.648")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsRicCli.eltara.it/1.0")]
    public partial class ListaCliente : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string cittadiResidenzaField;
        
        private string codiceAgenteField;
        
        private string codiceFiscaleField;
        
        private string codiceMandatoField;
        
        private string codiceReteField;
        
        private string cognomeField;
        
        private System.DateTime datadinascitaField;
        
        private bool datadinascitaFieldSpecified;
        
        private System.DateTime dataFirmaField;
        
        private bool dataFirmaFieldSpecified;
        
        private string fiducianteMonoMandatarioField;
        
        private string flagOKeyField;
        
        private string nomeField;
        
        private decimal profiloDiRischioField;
        
        private decimal rFATotaleField;

        private string tipoClienteField;

        /// <remarks/>
        public string cittadiResidenza {
            get {
                return this.cittadiResidenzaField;
            }
            set {
                this.cittadiResidenzaField = value;
                this.RaisePropertyChanged("cittadiResidenza");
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
        public string codiceFiscale {
            get {
                return this.codiceFiscaleField;
            }
            set {
                this.codiceFiscaleField = value;
                this.RaisePropertyChanged("codiceFiscale");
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime datadinascita {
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime dataFirma {
            get {
                return this.dataFirmaField;
            }
            set {
                this.dataFirmaField = value;
                this.RaisePropertyChanged("dataFirma");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataFirmaSpecified {
            get {
                return this.dataFirmaFieldSpecified;
            }
            set {
                this.dataFirmaFieldSpecified = value;
                this.RaisePropertyChanged("dataFirmaSpecified");
            }
        }
        
        /// <remarks/>
        public string fiducianteMonoMandatario {
            get {
                return this.fiducianteMonoMandatarioField;
            }
            set {
                this.fiducianteMonoMandatarioField = value;
                this.RaisePropertyChanged("fiducianteMonoMandatario");
            }
        }
        
        /// <remarks/>
        public string flagOKey {
            get {
                return this.flagOKeyField;
            }
            set {
                this.flagOKeyField = value;
                this.RaisePropertyChanged("flagOKey");
            }
        }
        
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
        public decimal profiloDiRischio {
            get {
                return this.profiloDiRischioField;
            }
            set {
                this.profiloDiRischioField = value;
                this.RaisePropertyChanged("profiloDiRischio");
            }
        }
        
        /// <remarks/>
        public decimal RFATotale {
            get {
                return this.rFATotaleField;
            }
            set {
                this.rFATotaleField = value;
                this.RaisePropertyChanged("RFATotale");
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
    }

}
