namespace PelriNix.WsAdeg {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SimulazioneRes : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Info infoField;
        
        private ValoriSimulazione[] valoriSimulazioneField;
        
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
        [System.Xml.Serialization.XmlElementAttribute("ValoriSimulazione")]
        public ValoriSimulazione[] ValoriSimulazione {
            get {
                return this.valoriSimulazioneField;
            }
            set {
                this.valoriSimulazioneField = value;
                this.RaisePropertyChanged("ValoriSimulazione");
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsAdeg.eltara.it/1.0")]
    public partial class TipoDettaglioContratto : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string codiceContrattoField;
        
        private string tipologiaContrattoField;
        
        private string codiceProdottoField;
        
        private string codiceSottoProdottoField;
        
        private string descrizioneSottoProdottoFild;
        
        private string tipoProdottoField;
        
        private string codiceISINField;
        
        private string codiceISINProxyField;
        
        private string codiceTitoloField;
        
        private string codiceTipoAssetField;
        
        private string contoField;
        
        private string custodiaGaranziaField;
        
        private string flagPCTField;
        
        private decimal codiceTipoOperazioneField;
        
        private string descrizioneTipoOperazioneField;
        
        private double valoreCTVField;
        
        private double valorePluriField;
        
        private double quantitaOValoreNominaleField;
        
        private string codiceDivisaField;
        
        private string flagCoveredWarrantField;
        
        /// <remarks/>
        public string CodiceContratto {
            get {
                return this.codiceContrattoField;
            }
            set {
                this.codiceContrattoField = value;
                this.RaisePropertyChanged("CodiceContratto");
            }
        }
        
        /// <remarks/>
        public string TipologiaContratto {
            get {
                return this.tipologiaContrattoField;
            }
            set {
                this.tipologiaContrattoField = value;
                this.RaisePropertyChanged("TipologiaContratto");
            }
        }
        
        /// <remarks/>
        public string CodiceProdotto {
            get {
                return this.codiceProdottoField;
            }
            set {
                this.codiceProdottoField = value;
                this.RaisePropertyChanged("CodiceProdotto");
            }
        }
        
        /// <remarks/>
        public string CodiceSottoProdotto {
            get {
                return this.codiceSottoProdottoField;
            }
            set {
                this.codiceSottoProdottoField = value;
                this.RaisePropertyChanged("CodiceSottoProdotto");
            }
        }
        
        /// <remarks/>
        public string DescrizioneSottoProdotto {
            get {
                return this.descrizioneSottoProdottoFild;
            }
            set {
                this.descrizioneSottoProdottoFild = value;
                this.RaisePropertyChanged("DescrizioneSottoProdotto");
            }
        }
        
        /// <remarks/>
        public string TipoProdotto {
            get {
                return this.tipoProdottoField;
            }
            set {
                this.tipoProdottoField = value;
                this.RaisePropertyChanged("TipoProdotto");
            }
        }
        
        /// <remarks/>
        public string CodiceISIN {
            get {
                return this.codiceISINField;
            }
            set {
                this.codiceISINField = value;
                this.RaisePropertyChanged("CodiceISIN");
            }
        }
        
        /// <remarks/>
        public string CodiceISINProxy {
            get {
                return this.codiceISINProxyField;
            }
            set {
                this.codiceISINProxyField = value;
                this.RaisePropertyChanged("CodiceISINProxy");
            }
        }
        
        /// <remarks/>
        public string CodiceTitolo {
            get {
                return this.codiceTitoloField;
            }
            set {
                this.codiceTitoloField = value;
                this.RaisePropertyChanged("CodiceTitolo");
            }
        }
        
        /// <remarks/>
        public string CodiceTipoAsset {
            get {
                return this.codiceTipoAssetField;
            }
            set {
                this.codiceTipoAssetField = value;
                this.RaisePropertyChanged("CodiceTipoAsset");
            }
        }
        
        /// <remarks/>
        public string Conto {
            get {
                return this.contoField;
            }
            set {
                this.contoField = value;
                this.RaisePropertyChanged("Conto");
            }
        }
        
        /// <remarks/>
        public string CustodiaGaranzia {
            get {
                return this.custodiaGaranziaField;
            }
            set {
                this.custodiaGaranziaField = value;
                this.RaisePropertyChanged("CustodiaGaranzia");
            }
        }
        
        /// <remarks/>
        public string FlagPCT {
            get {
                return this.flagPCTField;
            }
            set {
                this.flagPCTField = value;
                this.RaisePropertyChanged("FlagPCT");
            }
        }
        
        /// <remarks/>
        public decimal CodiceTipoOperazione {
            get {
                return this.codiceTipoOperazioneField;
            }
            set {
                this.codiceTipoOperazioneField = value;
                this.RaisePropertyChanged("CodiceTipoOperazione");
            }
        }
        
        /// <remarks/>
        public string DescrizioneTipoOperazione {
            get {
                return this.descrizioneTipoOperazioneField;
            }
            set {
                this.descrizioneTipoOperazioneField = value;
                this.RaisePropertyChanged("DescrizioneTipoOperazione");
            }
        }
        
        /// <remarks/>
        public double ValoreCTV {
            get {
                return this.valoreCTVField;
            }
            set {
                this.valoreCTVField = value;
                this.RaisePropertyChanged("ValoreCTV");
            }
        }
        
        /// <remarks/>
        public double ValorePluri {
            get {
                return this.valorePluriField;
            }
            set {
                this.valorePluriField = value;
                this.RaisePropertyChanged("ValorePluri");
            }
        }
        
        /// <remarks/>
        public double QuantitaOValoreNominale {
            get {
                return this.quantitaOValoreNominaleField;
            }
            set {
                this.quantitaOValoreNominaleField = value;
                this.RaisePropertyChanged("QuantitaOValoreNominale");
            }
        }
        
        /// <remarks/>
        public string CodiceDivisa {
            get {
                return this.codiceDivisaField;
            }
            set {
                this.codiceDivisaField = value;
                this.RaisePropertyChanged("CodiceDivisa");
            }
        }
        
        /// <remarks/>
        public string FlagCoveredWarrant {
            get {
                return this.flagCoveredWarrantField;
            }
            set {
                this.flagCoveredWarrantField = value;
                this.RaisePropertyChanged("FlagCoveredWarrant");
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsAdeg.eltara.it/1.0")]
    public partial class ChiaveCliente : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string codiceAgenteField;
        
        private string codiceAgenteRealeField;
        
        private string cognomeAgenteRealeField;
        
        private string nomeAgenteRealeField;
        
        private string codiceFiscaleField;
        
        private string codiceMandatoField;
        
        /// <remarks/>
        public string CodiceAgente {
            get {
                return this.codiceAgenteField;
            }
            set {
                this.codiceAgenteField = value;
                this.RaisePropertyChanged("CodiceAgente");
            }
        }
        
        /// <remarks/>
        public string CodiceAgenteReale {
            get {
                return this.codiceAgenteRealeField;
            }
            set {
                this.codiceAgenteRealeField = value;
                this.RaisePropertyChanged("CodiceAgenteReale");
            }
        }
        
        /// <remarks/>
        public string CognomeAgenteReale {
            get {
                return this.cognomeAgenteRealeField;
            }
            set {
                this.cognomeAgenteRealeField = value;
                this.RaisePropertyChanged("CognomeAgenteReale");
            }
        }
        
        /// <remarks/>
        public string NomeAgenteReale {
            get {
                return this.nomeAgenteRealeField;
            }
            set {
                this.nomeAgenteRealeField = value;
                this.RaisePropertyChanged("NomeAgenteReale");
            }
        }
        
        /// <remarks/>
        public string CodiceFiscale {
            get {
                return this.codiceFiscaleField;
            }
            set {
                this.codiceFiscaleField = value;
                this.RaisePropertyChanged("CodiceFiscale");
            }
        }
        
        /// <remarks/>
        public string CodiceMandato {
            get {
                return this.codiceMandatoField;
            }
            set {
                this.codiceMandatoField = value;
                this.RaisePropertyChanged("CodiceMandato");
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsAdeg.eltara.it/1.0")]
    public partial class InfoClient : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string codiceApplicazioneField;
        
        private string codiceReteField;
        
        private int versioneDatabaseJALDANEXField;
        
        /// <remarks/>
        public string CodiceApplicazione {
            get {
                return this.codiceApplicazioneField;
            }
            set {
                this.codiceApplicazioneField = value;
                this.RaisePropertyChanged("CodiceApplicazione");
            }
        }
        
        /// <remarks/>
        public string CodiceRete {
            get {
                return this.codiceReteField;
            }
            set {
                this.codiceReteField = value;
                this.RaisePropertyChanged("CodiceRete");
            }
        }
        
        /// <remarks/>
        public int VersioneDatabaseJALDANEX {
            get {
                return this.versioneDatabaseJALDANEXField;
            }
            set {
                this.versioneDatabaseJALDANEXField = value;
                this.RaisePropertyChanged("VersioneDatabaseJALDANEX");
            }
        }
    }
}
