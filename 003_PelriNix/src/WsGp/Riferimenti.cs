namespace PelriNix.WsGp {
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoSintesiperClienteRes : object, System.ComponentModel.INotifyPropertyChanged {
        
        private InfoServer infoField;
        
        private ContrattoSintesiperCliente[] tuttiContrattiSintesiField;
        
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
        [System.Xml.Serialization.XmlArrayItemAttribute("contrattoSintesiperCliente", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ContrattoSintesiperCliente[] tuttiContrattiSintesi {
            get {
                return this.tuttiContrattiSintesiField;
            }
            set {
                this.tuttiContrattiSintesiField = value;
                this.RaisePropertyChanged("tuttiContrattiSintesi");
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoSintesiperCliente : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string codiceContrattoField;
        
        private string conto;
        
        private string codicesottoProdottoField;
        
        private string isinField;
        
        private decimal numeroPolizzaField;
        
        private string codiceInternoField;
        
        private decimal quoteField;
        
        private decimal prezzoField;
        
        private decimal ctvField;
        
        private double valoreField;
        
        private string rubricato;
        
        private string custodiaGaranzia;
        
        private string tipoProdottoField;
        
        private string pctKeyField;
        
        private string pctTitoloCollegatoField;
        
        private string pctDescrizionteTitoloCollegatoField;
        
        private string datadiRiferimentoField;
        
        private string datadiSottoscrizioneField;
        
        private string partviaField;
        
        private string partviaalField;
        
        private string dataValNavAlField;
        
        private string codiceStatoField;
        
        private string dataInizioRendimentoField;
        
        private string dataTrimestreRendimentoField;
        
        private decimal rendimentoDaSottoscrizioneField;
        
        private decimal rendimentoDaInizioTrimestreField;
        
        private string dataAnnoRendimentoField;
        
        private decimal rendimentoDaInizioAnnoField;
        
        private decimal cVN;
        
        private string codiceMAFField;
        
        /// <remarks/>
        public string codiceContratto {
            get {
                return this.codiceContrattoField;
            }
            set {
                this.codiceContrattoField = value;
                this.RaisePropertyChanged("codiceContratto");
            }
        }
        
        /// <remarks/>
        public string Conto {
            get {
                return this.conto;
            }
            set {
                this.conto = value;
                this.RaisePropertyChanged("Conto");
            }
        }
        
        /// <remarks/>
        public string codicesottoProdotto {
            get {
                return this.codicesottoProdottoField;
            }
            set {
                this.codicesottoProdottoField = value;
                this.RaisePropertyChanged("codicesottoProdotto");
            }
        }
        
        /// <remarks/>
        public string isin {
            get {
                return this.isinField;
            }
            set {
                this.isinField = value;
                this.RaisePropertyChanged("isin");
            }
        }
        
        /// <remarks/>
        public decimal numeroPolizza {
            get {
                return this.numeroPolizzaField;
            }
            set {
                this.numeroPolizzaField = value;
                this.RaisePropertyChanged("numeroPolizza");
            }
        }
        
        /// <remarks/>
        public string codiceInterno {
            get {
                return this.codiceInternoField;
            }
            set {
                this.codiceInternoField = value;
                this.RaisePropertyChanged("codiceInterno");
            }
        }
        
        /// <remarks/>
        public decimal quote {
            get {
                return this.quoteField;
            }
            set {
                this.quoteField = value;
                this.RaisePropertyChanged("quote");
            }
        }
        
        /// <remarks/>
        public decimal prezzo {
            get {
                return this.prezzoField;
            }
            set {
                this.prezzoField = value;
                this.RaisePropertyChanged("prezzo");
            }
        }
        
        /// <remarks/>
        public decimal ctv {
            get {
                return this.ctvField;
            }
            set {
                this.ctvField = value;
                this.RaisePropertyChanged("ctv");
            }
        }
        
        /// <remarks/>
        public double valore {
            get {
                return this.valoreField;
            }
            set {
                this.valoreField = value;
                this.RaisePropertyChanged("valore");
            }
        }
        
        /// <remarks/>
        public string Rubricato {
            get {
                return this.rubricato;
            }
            set {
                this.rubricato = value;
                this.RaisePropertyChanged("Rubricato");
            }
        }
        
        /// <remarks/>
        public string CustodiaGaranzia {
            get {
                return this.custodiaGaranzia;
            }
            set {
                this.custodiaGaranzia = value;
                this.RaisePropertyChanged("CustodiaGaranzia");
            }
        }
        
        /// <remarks/>
        public string tipoProdotto {
            get {
                return this.tipoProdottoField;
            }
            set {
                this.tipoProdottoField = value;
                this.RaisePropertyChanged("tipoProdotto");
            }
        }
        
        /// <remarks/>
        public string pctKey {
            get {
                return this.pctKeyField;
            }
            set {
                this.pctKeyField = value;
                this.RaisePropertyChanged("pctKey");
            }
        }
        
        /// <remarks/>
        public string pctTitoloCollegato {
            get {
                return this.pctTitoloCollegatoField;
            }
            set {
                this.pctTitoloCollegatoField = value;
                this.RaisePropertyChanged("pctTitoloCollegato");
            }
        }
        
        /// <remarks/>
        public string pctDescrizionteTitoloCollegato {
            get {
                return this.pctDescrizionteTitoloCollegatoField;
            }
            set {
                this.pctDescrizionteTitoloCollegatoField = value;
                this.RaisePropertyChanged("pctDescrizionteTitoloCollegato");
            }
        }
        
        /// <remarks/>
        public string datadiRiferimento {
            get {
                return this.datadiRiferimentoField;
            }
            set {
                this.datadiRiferimentoField = value;
                this.RaisePropertyChanged("datadiRiferimento");
            }
        }
        
        /// <remarks/>
        public string datadiSottoscrizione {
            get {
                return this.datadiSottoscrizioneField;
            }
            set {
                this.datadiSottoscrizioneField = value;
                this.RaisePropertyChanged("datadiSottoscrizione");
            }
        }
        
        /// <remarks/>
        public string partvia {
            get {
                return this.partviaField;
            }
            set {
                this.partviaField = value;
                this.RaisePropertyChanged("partvia");
            }
        }
        
        /// <remarks/>
        public string partviaal {
            get {
                return this.partviaalField;
            }
            set {
                this.partviaalField = value;
                this.RaisePropertyChanged("partviaal");
            }
        }
        
        /// <remarks/>
        public string dataValNavAl {
            get {
                return this.dataValNavAlField;
            }
            set {
                this.dataValNavAlField = value;
                this.RaisePropertyChanged("dataValNavAl");
            }
        }
        
        /// <remarks/>
        public string codiceStato {
            get {
                return this.codiceStatoField;
            }
            set {
                this.codiceStatoField = value;
                this.RaisePropertyChanged("codiceStato");
            }
        }
        
        /// <remarks/>
        public string dataInizioRendimento {
            get {
                return this.dataInizioRendimentoField;
            }
            set {
                this.dataInizioRendimentoField = value;
                this.RaisePropertyChanged("dataInizioRendimento");
            }
        }
        
        /// <remarks/>
        public string dataTrimestreRendimento {
            get {
                return this.dataTrimestreRendimentoField;
            }
            set {
                this.dataTrimestreRendimentoField = value;
                this.RaisePropertyChanged("dataTrimestreRendimento");
            }
        }
        
        /// <remarks/>
        public decimal rendimentoDaSottoscrizione {
            get {
                return this.rendimentoDaSottoscrizioneField;
            }
            set {
                this.rendimentoDaSottoscrizioneField = value;
                this.RaisePropertyChanged("rendimentoDaSottoscrizione");
            }
        }
        
        /// <remarks/>
        public decimal rendimentoDaInizioTrimestre {
            get {
                return this.rendimentoDaInizioTrimestreField;
            }
            set {
                this.rendimentoDaInizioTrimestreField = value;
                this.RaisePropertyChanged("rendimentoDaInizioTrimestre");
            }
        }
        
        /// <remarks/>
        public string dataAnnoRendimento {
            get {
                return this.dataAnnoRendimentoField;
            }
            set {
                this.dataAnnoRendimentoField = value;
                this.RaisePropertyChanged("dataAnnoRendimento");
            }
        }
        
        /// <remarks/>
        public decimal rendimentoDaInizioAnno {
            get {
                return this.rendimentoDaInizioAnnoField;
            }
            set {
                this.rendimentoDaInizioAnnoField = value;
                this.RaisePropertyChanged("rendimentoDaInizioAnno");
            }
        }
        
        /// <remarks/>
        public decimal CVN {
            get {
                return this.cVN;
            }
            set {
                this.cVN = value;
                this.RaisePropertyChanged("CVN");
            }
        }
        
        /// <remarks/>
        public string codiceMAF {
            get {
                return this.codiceMAFField;
            }
            set {
                this.codiceMAFField = value;
                this.RaisePropertyChanged("codiceMAF");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class PartiteViaggiantiInvRes : object, System.ComponentModel.INotifyPropertyChanged {
        
        private InfoServer infoField;
        
        private PartiteViaggiantiInv[] partiteViaggiantiInvField;
        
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
        [System.Xml.Serialization.XmlArrayItemAttribute("PartiteViaggiantiInv", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public PartiteViaggiantiInv[] PartiteViaggiantiInv {
            get {
                return this.partiteViaggiantiInvField;
            }
            set {
                this.partiteViaggiantiInvField = value;
                this.RaisePropertyChanged("PartiteViaggiantiInv");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class PartiteViaggiantiInv : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string codiceConferimentoField;
        
        private string descrProdottoField;
        
        private decimal importoVersatoField;
        
        private string dataAcquisizioneField;
        
        private string dataIncassoField;
        
        private string dataValutaFondoField;
        
        private string notaField;
        
        /// <remarks/>
        public string codiceConferimento {
            get {
                return this.codiceConferimentoField;
            }
            set {
                this.codiceConferimentoField = value;
                this.RaisePropertyChanged("codiceConferimento");
            }
        }
        
        /// <remarks/>
        public string descrProdotto {
            get {
                return this.descrProdottoField;
            }
            set {
                this.descrProdottoField = value;
                this.RaisePropertyChanged("descrProdotto");
            }
        }
        
        /// <remarks/>
        public decimal importoVersato {
            get {
                return this.importoVersatoField;
            }
            set {
                this.importoVersatoField = value;
                this.RaisePropertyChanged("importoVersato");
            }
        }
        
        /// <remarks/>
        public string dataAcquisizione {
            get {
                return this.dataAcquisizioneField;
            }
            set {
                this.dataAcquisizioneField = value;
                this.RaisePropertyChanged("dataAcquisizione");
            }
        }
        
        /// <remarks/>
        public string dataIncasso {
            get {
                return this.dataIncassoField;
            }
            set {
                this.dataIncassoField = value;
                this.RaisePropertyChanged("dataIncasso");
            }
        }
        
        /// <remarks/>
        public string dataValutaFondo {
            get {
                return this.dataValutaFondoField;
            }
            set {
                this.dataValutaFondoField = value;
                this.RaisePropertyChanged("dataValutaFondo");
            }
        }
        
        /// <remarks/>
        public string nota {
            get {
                return this.notaField;
            }
            set {
                this.notaField = value;
                this.RaisePropertyChanged("nota");
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class PartiteViaggiantiDisInvRes : object, System.ComponentModel.INotifyPropertyChanged {
        
        private InfoServer infoField;
        
        private PartiteViaggiantiDisInv[] partiteViaggiantiDisInvField;
        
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
        [System.Xml.Serialization.XmlArrayItemAttribute("PartiteViaggiantiDisInv", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public PartiteViaggiantiDisInv[] PartiteViaggiantiDisInv {
            get {
                return this.partiteViaggiantiDisInvField;
            }
            set {
                this.partiteViaggiantiDisInvField = value;
                this.RaisePropertyChanged("PartiteViaggiantiDisInv");
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class PartiteViaggiantiDisInv : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string codiceConferimentoField;
        
        private string descrProdottoField;
        
        private decimal importoVersatoField;
        
        private string dataAcquisizioneField;
        
        private string dataIncassoField;
        
        private string dataValutaFondoField;
        
        private string notaField;
        
        /// <remarks/>
        public string codiceConferimento {
            get {
                return this.codiceConferimentoField;
            }
            set {
                this.codiceConferimentoField = value;
                this.RaisePropertyChanged("codiceConferimento");
            }
        }
        
        /// <remarks/>
        public string descrProdotto {
            get {
                return this.descrProdottoField;
            }
            set {
                this.descrProdottoField = value;
                this.RaisePropertyChanged("descrProdotto");
            }
        }
        
        /// <remarks/>
        public decimal importoVersato {
            get {
                return this.importoVersatoField;
            }
            set {
                this.importoVersatoField = value;
                this.RaisePropertyChanged("importoVersato");
            }
        }
        
        /// <remarks/>
        public string dataAcquisizione {
            get {
                return this.dataAcquisizioneField;
            }
            set {
                this.dataAcquisizioneField = value;
                this.RaisePropertyChanged("dataAcquisizione");
            }
        }
        
        /// <remarks/>
        public string dataIncasso {
            get {
                return this.dataIncassoField;
            }
            set {
                this.dataIncassoField = value;
                this.RaisePropertyChanged("dataIncasso");
            }
        }
        
        /// <remarks/>
        public string dataValutaFondo {
            get {
                return this.dataValutaFondoField;
            }
            set {
                this.dataValutaFondoField = value;
                this.RaisePropertyChanged("dataValutaFondo");
            }
        }
        
        /// <remarks/>
        public string nota {
            get {
                return this.notaField;
            }
            set {
                this.notaField = value;
                this.RaisePropertyChanged("nota");
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoUnitLinkedSaldoRes : object, System.ComponentModel.INotifyPropertyChanged {
        
        private InfoServer infoField;
        
        private ContrattoUnitLinkedSaldo[] tuttiContrattiUnitLinkedSaldoField;
        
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
        [System.Xml.Serialization.XmlArrayItemAttribute("contrattoUnitLinkedSaldo", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ContrattoUnitLinkedSaldo[] tuttiContrattiUnitLinkedSaldo {
            get {
                return this.tuttiContrattiUnitLinkedSaldoField;
            }
            set {
                this.tuttiContrattiUnitLinkedSaldoField = value;
                this.RaisePropertyChanged("tuttiContrattiUnitLinkedSaldo");
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoUnitLinkedSaldo : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string codiceContrattoField;
        
        private string codiceInternoField;
        
        private string codicesottoProdottoField;
        
        private decimal controvaloreField;
        
        private string datadiRiferimentoField;
        
        private string isinFittizioField;
        
        private string codiceISINsottostanteField;
        
        private string codiceMAFsottostanteField;
        
        /// <remarks/>
        public string codiceContratto {
            get {
                return this.codiceContrattoField;
            }
            set {
                this.codiceContrattoField = value;
                this.RaisePropertyChanged("codiceContratto");
            }
        }
        
        /// <remarks/>
        public string codiceInterno {
            get {
                return this.codiceInternoField;
            }
            set {
                this.codiceInternoField = value;
                this.RaisePropertyChanged("codiceInterno");
            }
        }
        
        /// <remarks/>
        public string codicesottoProdotto {
            get {
                return this.codicesottoProdottoField;
            }
            set {
                this.codicesottoProdottoField = value;
                this.RaisePropertyChanged("codicesottoProdotto");
            }
        }
        
        /// <remarks/>
        public decimal controvalore {
            get {
                return this.controvaloreField;
            }
            set {
                this.controvaloreField = value;
                this.RaisePropertyChanged("controvalore");
            }
        }
        
        /// <remarks/>
        public string datadiRiferimento {
            get {
                return this.datadiRiferimentoField;
            }
            set {
                this.datadiRiferimentoField = value;
                this.RaisePropertyChanged("datadiRiferimento");
            }
        }
        
        /// <remarks/>
        public string isinFittizio {
            get {
                return this.isinFittizioField;
            }
            set {
                this.isinFittizioField = value;
                this.RaisePropertyChanged("isinFittizio");
            }
        }
        
        /// <remarks/>
        public string codiceISINsottostante {
            get {
                return this.codiceISINsottostanteField;
            }
            set {
                this.codiceISINsottostanteField = value;
                this.RaisePropertyChanged("codiceISINsottostante");
            }
        }
        
        /// <remarks/>
        public string codiceMAFsottostante {
            get {
                return this.codiceMAFsottostanteField;
            }
            set {
                this.codiceMAFsottostanteField = value;
                this.RaisePropertyChanged("codiceMAFsottostante");
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoContoCorrenteSaldoRes : object, System.ComponentModel.INotifyPropertyChanged {
        
        private InfoServer infoField;
        
        private ContrattoContoCorrenteSaldo contrattoContoCorrenteSaldoField;
        
        /// <remarks/>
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
        public ContrattoContoCorrenteSaldo contrattoContoCorrenteSaldo {
            get {
                return this.contrattoContoCorrenteSaldoField;
            }
            set {
                this.contrattoContoCorrenteSaldoField = value;
                this.RaisePropertyChanged("contrattoContoCorrenteSaldo");
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoContoCorrenteSaldo : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string codiceContrattoField;
        
        private string contoField;
        
        private decimal saldoContabileField;
        
        private decimal saldoDisponibileField;
        
        /// <remarks/>
        public string codiceContratto {
            get {
                return this.codiceContrattoField;
            }
            set {
                this.codiceContrattoField = value;
                this.RaisePropertyChanged("codiceContratto");
            }
        }
        
        /// <remarks/>
        public string conto {
            get {
                return this.contoField;
            }
            set {
                this.contoField = value;
                this.RaisePropertyChanged("conto");
            }
        }
        
        /// <remarks/>
        public decimal saldoContabile {
            get {
                return this.saldoContabileField;
            }
            set {
                this.saldoContabileField = value;
                this.RaisePropertyChanged("saldoContabile");
            }
        }
        
        /// <remarks/>
        public decimal saldoDisponibile {
            get {
                return this.saldoDisponibileField;
            }
            set {
                this.saldoDisponibileField = value;
                this.RaisePropertyChanged("saldoDisponibile");
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ClienteRes : object, System.ComponentModel.INotifyPropertyChanged {
        
        private InfoServer infoField;
        
        private Cliente clienteField;
        
        /// <remarks/>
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class Cliente : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string nomeField;
        
        private string cognomeField;
        
        private System.DateTime datadinascitaField;
        
        private bool datadinascitaFieldSpecified;
        
        private string nazionediNascitaField;
        
        private string comunediNascitaField;
        
        private string sessoField;
        
        private string cittadinanzaField;
        
        private decimal titolodiStudioCodiceField;
        
        private string titolodiStudioDescrizioneField;
        
        private string tipoClienteField;
        
        private System.DateTime dataAttivazioneClienteField;
        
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime dataAttivazioneCliente {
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
}
