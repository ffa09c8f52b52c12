/*
 * Carries the context one report-generation run needs: network, agent and client identity,
 * contract and report type, asset totals in decimal fields, result DataTables, the current
 * document, section and data, and a data-access object. Nearly every member is a plain get/set
 * pair over a private field or an auto-property. The members with logic are NomeFileReport and
 * DataLotto, which build strings from the current local date, and the
 * SetSelfNegativeValue/GetSelfNegativeValue pair, which stores (code, description, value) tuples
 * and looks up a value by code. Clone returns a MemberwiseClone, so value-typed fields are copied
 * while lists, DataTables, DocumentPDF, section, data and data access are shared between original
 * and copy.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

namespace PDFGenerator.BusinessLayer
{
    /// <summary>
    /// Classe utilizzata per tutti i Dati accessori al thread
    /// </summary>
    public class DataThreadModel : ICloneable
    {
        private string _rete;
        private string _nomeRete;
        private string _agente;
        private string _cognomeAgente;
        private string _nomeAgente;
        private string _indirizzoAgente;
        private string _capAgente;
        private string _cittaAgente;
        private string _telefonoAgente;
        private string _codiceFiscale;
        private string _cognomeCliente;
        private string _nomeCliente;
        private string _tipoReport;
        private string _dataLotto;
        private bool _profiloIsAct;
        /// <summary>
        /// No initializer, so ReportsType stays null until a caller assigns a list; readers must
        /// not assume an empty list.
        /// </summary>
        private List<ReportType> _reportsType;
        private string _intermediario;
        private string _area;
        private string _areaestesa;
        private string _progetto;
        private int _idReportPDFDiagnosi;
        private int _idReportPDFMonitoraggio;
        /// <summary>
        /// The decimal totals below start at zero, so an amount never assigned reads as 0 instead
        /// of failing.
        /// </summary>
        private decimal _patrimoniocomplessivototalectv;
        private decimal _patrimoniofinanziarioctv;
        private decimal _patrimoniobancaeltaractv;
        private decimal _patrimoniobancaeltaractvalnettocontocorrente;
        private decimal _patrimonioterzictv;
        private decimal _patrimonioterzicontocorrente;
        private decimal _patrimonioterzictvalnettocontocorrente;
        private decimal _patrimonioimmobiliarectv;
        private decimal _patrimonioaltroctv;
        private decimal _contoCorrente;
        private decimal _partiteviaggiantiinvestimento;
        private decimal _partiteviaggiantidisinvestimento;
        private decimal _patrimonioNonRappresentabile;
        private decimal _risorseNonAssociate;
        private int _numeroIntermediari;
        /// <summary>
        /// Both flags default to false and are exposed through plain get/set properties.
        /// </summary>
        private bool adesioneSuccessivaAvanzato;
        private bool generaDiagnosi;
        private decimal _totaleS6;
        private decimal _totaleS57;
        /// <summary>
        /// These DataTables, like Schema and DtDSS6Intermediari, are null until assigned, and the
        /// setters store the caller's reference rather than a copy.
        /// </summary>
        private DataTable _pesopercentuale;
        private DataTable _rischiorelativo;
        private DataTable _controvaloritotali;
        /// <summary>
        /// Default is DateTime.MinValue, which DataFineTrimestreCorrente returns before any
        /// assignment.
        /// </summary>
        private DateTime _datafinetrimestrecorrente;
        private Boolean periodico;
        private DocumentPDF _documentPDF;
        private string _CodiceContratto;
        private PDFGenerator.BusinessLayer.DataSection.DataSectionResult _data;
        private SezioneReport _sezioneReport;
        private decimal _varrisorsenonassociate;
        private decimal _coperturarisorsenonassociate;
        private decimal _vartotalerisorsefinanziarie;
        private decimal _coperturatotalerisorsefinanziarie;
        private string _flgprof;
        DataTable _schema;
        decimal _totalNegativeCurrentAccountValue;
        decimal _totalSelfNegCurrentAccountValue;
        /// <summary>
        /// Starts null; GetSelfNegativeValue reads it through SelfNegativeValue, so one of its
        /// setters must run first or the Where call throws ArgumentNullException.
        /// </summary>
        List<Tuple<string, string, decimal>> _selfNegativeValue;
        private string _ultimaSezioneStampata;
        /// <summary>
        /// Public field that also backs the TipoContratto property; writing either one changes the
        /// same value.
        /// </summary>
        public TipoContratto _tipoContratto;

        public int NumeroIntermediari
        {
            get { return _numeroIntermediari; }
            set { _numeroIntermediari = value; }
        }
        public decimal RisorseNonAssociate
        {
            get { return _risorseNonAssociate; }
            set { _risorseNonAssociate = value; }
        }
        public decimal TotaleS57
        {
            get { return _totaleS57; }
            set { _totaleS57 = value; }
        }
        public decimal TotaleS6
        {
            get { return _totaleS6; }
            set { _totaleS6 = value; }
        }
        public bool GeneraDiagnosi
        {
            get { return this.generaDiagnosi; }
            set { this.generaDiagnosi = value; }
        }
        public string Flgprof
        {
            get { return _flgprof; }
            set { _flgprof = value; }
        }
        public string Progetto
        {
            get { return _progetto; }
            set { _progetto = value; }
        }
        public bool profiloIsAct
        {
            get { return _profiloIsAct; }
            set { _profiloIsAct = value; }
        }
        public decimal PatrimonioNonRappresentabile
        {
            get { return this._patrimonioNonRappresentabile; }
            set { this._patrimonioNonRappresentabile = value; }
        }
        public decimal PartiteViaggiantiInvestimento
        {
            get { return this._partiteviaggiantiinvestimento; }
            set { this._partiteviaggiantiinvestimento = value; }
        }
        public decimal PartiteViaggiantiDisinvestimento
        {
            get { return this._partiteviaggiantidisinvestimento; }
            set { this._partiteviaggiantidisinvestimento = value; }
        }
        public decimal ContoCorrente
        {
            get { return this._contoCorrente; }
            set { this._contoCorrente = value; }
        }
        public decimal Patrimonioaltroctv
        {
            get { return _patrimonioaltroctv; }
            set { _patrimonioaltroctv = value; }
        }
        public decimal Patrimonioimmobiliarectv
        {
            get { return _patrimonioimmobiliarectv; }
            set { _patrimonioimmobiliarectv = value; }
        }
        public decimal PatrimonioterzictvAlNettoContoCorrente
        {
            get { return _patrimonioterzictvalnettocontocorrente; }
            set { _patrimonioterzictvalnettocontocorrente = value; }
        }
        public decimal Patrimonioterzictv
        {
            get { return _patrimonioterzictv; }
            set { _patrimonioterzictv = value; }
        }
        public decimal PatrimonioTerziContoCorrente
        {
            get { return _patrimonioterzicontocorrente; }
            set { _patrimonioterzicontocorrente = value; }
        }
        public bool AdesioneSuccessivaAvanzato
        {
            get { return this.adesioneSuccessivaAvanzato; }
            set { this.adesioneSuccessivaAvanzato = value; }
        }
        public decimal Patrimoniobancaeltaractv
        {
            get { return _patrimoniobancaeltaractv; }
            set { _patrimoniobancaeltaractv = value; }
        }
        public decimal PatrimonioBancaEltaraCtvAlNettoContoCorrente
        {
            get { return _patrimoniobancaeltaractvalnettocontocorrente; }
            set { _patrimoniobancaeltaractvalnettocontocorrente = value; }
        }
        public decimal Patrimoniofinanziarioctv
        {
            get { return _patrimoniofinanziarioctv; }
            set { _patrimoniofinanziarioctv = value; }
        }
        public decimal Patrimoniocomplessivototalectv
        {
            get { return _patrimoniocomplessivototalectv; }
            set { _patrimoniocomplessivototalectv = value; }
        }
        public string AreaEstesa
        {
            get { return _areaestesa; }
            set { _areaestesa = value; }
        }
        public string Area
        {
            get { return _area; }
            set { _area = value; }
        }
        public string Rete
        {
            get { return _rete; }
            set { _rete = value; }
        }
        public string NomeRete
        {
            get { return _nomeRete; }
            set { _nomeRete = value; }
        }
        public string Agente
        {
            get { return _agente; }
            set { _agente = value; }
        }
        /// <summary>
        /// Auto-properties with no backing field above: the strings start null and the ints start
        /// at 0.
        /// </summary>
        public string Flagnqp { get; set; }
        public string Flagprlrde { get; set; }
        public int Flagpg { get; set; }
        public int RiskArea { get; set; }
        public string CognomeAgente
        {
            get { return _cognomeAgente; }
            set { _cognomeAgente = value; }
        }
        public string NomeAgente
        {
            get { return _nomeAgente; }
            set { _nomeAgente = value; }
        }
        public string IndirizzoAgente
        {
            get { return _indirizzoAgente; }
            set { _indirizzoAgente = value; }
        }
        public string CapAgente
        {
            get { return _capAgente; }
            set { _capAgente = value; }
        }
        public string CittaAgente
        {
            get { return _cittaAgente; }
            set { _cittaAgente = value; }
        }
        public string TelefonoAgente
        {
            get { return _telefonoAgente; }
            set { _telefonoAgente = value; }
        }
        public string CodiceFiscale
        {
            get { return _codiceFiscale; }
            set { _codiceFiscale = value; }
        }
        public int IdReportPDFDiagnosi
        {
            get { return _idReportPDFDiagnosi; }
            set { _idReportPDFDiagnosi = value; }
        }
        public int IdReportPDFMonitoraggio
        {
            get { return _idReportPDFMonitoraggio; }
            set { _idReportPDFMonitoraggio = value; }
        }
        public string CognomeCliente
        {
            get { return _cognomeCliente; }
            set { _cognomeCliente = value; }
        }
        
        public string NomeCliente
        {
            get { return _nomeCliente; }
            set { _nomeCliente = value; }
        }
        
        public string TipoReport
        {
            get { return _tipoReport; }
            set { _tipoReport = value; }
        }
        public TipoContratto TipoContratto
        {
            get { return _tipoContratto; }
            set { _tipoContratto = value; }
        }
        /// <summary>
        /// Both flags default to false until set.
        /// </summary>
        private Boolean _contrattoOld;
        private Boolean _noMonitoraggio;
        public Boolean ContrattoOld
        {
            get { return _contrattoOld; }
            set { _contrattoOld = value; }
        }
        public Boolean NoMonitoraggio
        {
            get { return _noMonitoraggio; }
            set { _noMonitoraggio = value; }
        }
        
        /// <summary>
        /// Returns the stored list itself, so adding to or removing from it changes this instance's
        /// list and, after Clone, the copy's list too.
        /// </summary>
        public List<ReportType> ReportsType
        {
            get { return _reportsType; }
            set { _reportsType = value; }
        }
        
        
        public string Intermediario
        {
            get { return _intermediario; }
            set { _intermediario = value; }
        }
        
        
        public string CodiceContratto
        {
            get { return _CodiceContratto; }
            set { _CodiceContratto = value; }
        }
        
        
        public Boolean Periodico
        {
            get { return this.periodico; }
            set { this.periodico = value; }
        }
        
        /// <summary>
        /// Recomputed on every read as CodiceContratto, an underscore and today's local date as
        /// eight digits year-month-day, formatted with the invariant culture so the digits never
        /// depend on the thread culture. A null CodiceContratto contributes nothing, leaving a name
        /// that starts with the underscore, and two reads either side of midnight give different
        /// names.
        /// </summary>
        public string NomeFileReport
        {
            get
            {
                //for now forcing file's name as contract's number
                return CodiceContratto + "_" + DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
            }
        }
        
        public string DataLotto
        {
            get
            {
                // Lazily defaults to today's date in the same yyyyMMdd form and stores it, so
                // every later read returns the same batch date even if the run crosses midnight;
                // assigning null or an empty string makes the next read fill it again.
                if (string.IsNullOrEmpty(this._dataLotto))
                    this._dataLotto = DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
                return this._dataLotto;
            }
            set { _dataLotto = value; }
        }
       
        /// <summary>
        /// DocumentPDF, Data and SezioneReport hold references the caller sets; nothing in this
        /// class creates them, so they are null until assigned.
        /// </summary>
        public DocumentPDF DocumentPDF
        {
            get { return _documentPDF; }
            set { _documentPDF = value; }
        }
        public DataSection.DataSectionResult Data
        {
            get { return this._data; }
            set { this._data = value; }
        }
        public SezioneReport SezioneReport
        {
            get { return this._sezioneReport; }
            set { this._sezioneReport = value; }
        }
        /// <summary>
        /// Nullable, so a value never assigned stays null and distinct from an explicit false.
        /// </summary>
        public bool? IsAdequatezza { get; set; }
        public decimal VaRRisorseNonAssociate
        {
            get { return this._varrisorsenonassociate; }
            set { this._varrisorsenonassociate = value; }
        }
        public decimal CoperturaRisorseNonAssociate
        {
            get { return this._coperturarisorsenonassociate; }
            set { this._coperturarisorsenonassociate = value; }
        }
        public decimal VaRTotaleRisorseFinanziarie
        {
            get { return this._vartotalerisorsefinanziarie; }
            set { this._vartotalerisorsefinanziarie = value; }
        }
        public decimal CoperturaTotaleRisorseFinanziarie
        {
            get { return this._coperturatotalerisorsefinanziarie; }
            set { this._coperturatotalerisorsefinanziarie = value; }
        }
        public DataTable PesoPercentuale
        {
            get { return this._pesopercentuale; }
            set { this._pesopercentuale = value; }
        }
        public DataTable RischioRelativo
        {
            get { return this._rischiorelativo; }
            set { this._rischiorelativo = value; }
        }
        public DataTable ControvaloriTotali
        {
            get { return this._controvaloritotali; }
            set { this._controvaloritotali = value; }
        }
        public DateTime DataFineTrimestreCorrente
        {
            get { return this._datafinetrimestrecorrente; }
            set { this._datafinetrimestrecorrente = value; }
        }
        public DataTable Schema
        {
            get { return _schema; }
            set { _schema = value; }
        }
        /// <summary>
        /// Totale del valore conto correnti negativi.
        /// </summary>
        public decimal TotalNegativeCurrentAccountValue
        {
            get { return _totalNegativeCurrentAccountValue; }
            set { _totalNegativeCurrentAccountValue = value; }
        }
        /// <summary>
        /// Totale del valore dei controconti negativi (Ref. S22 e S24)
        /// </summary>
        public decimal TotalSelfNegCurrentAccountValue
        {
            get { return _totalSelfNegCurrentAccountValue; }
            set { _totalSelfNegCurrentAccountValue = value; }
        }
        /// <summary>
        /// Restituisce un elenco di tutri i controconti negativi (Ref. S22 e S24).
        /// Tuple<string,string,decimal> :
        ///   item1 == codice progetto investimento
        ///   item2 == descrizione progetto
        ///   item3 == valore controconto
        /// </summary>
        public List<Tuple<string, string, decimal>> SelfNegativeValue
        {
            // Assigning here keeps the caller's list instance, unlike SetSelfNegativeValue, so
            // later changes to that list show up here.
            get { return _selfNegativeValue; }
            set { _selfNegativeValue = value; }
        }
        /// <summary>
        /// Imposta l'elenco di tutri i controconti negativi (Ref. S22 e S24)
        /// Il parametro sostituisce la lista precedente
        /// </summary>
        public void SetSelfNegativeValue(List<Tuple<string, string, decimal>> t)
        {
            // Copies the entries into a new list so later edits to the caller's list do not reach
            // this one; the tuples themselves are immutable. A null argument makes the List
            // constructor throw ArgumentNullException.
            _selfNegativeValue = new List<Tuple<string, string, decimal>>(t);
        }
        /// <summary>
        /// Restituisce il valore del primo controconto negativo corrispondente al criterio di ricerca
        /// <paramref name="key"/>
        /// </summary>
        public decimal GetSelfNegativeValue(string key)
        {
            decimal _value;
            // Matches Item1 with case-sensitive ordinal string equality. Example: entries (P1, A,
            // -120), (P2, B, -40), (P1, C, -15) with key P1 give -120, the first match in list
            // order; key P3 matches nothing and gives zero. An entry whose Item1 is null throws
            // when it is reached.
            var t = SelfNegativeValue.Where(x => x.Item1.Equals(key)).ToList();
            if (t.Count > 0)
                _value = t.FirstOrDefault().Item3;
            else
                _value = decimal.Zero;
            return _value;
        }
        /// <summary>
        /// Nothing in this class updates it, so it holds whatever the caller last assigned, null at
        /// first.
        /// </summary>
        public string UltimaSezioneStampata
        {
            get { return _ultimaSezioneStampata; }
            set { _ultimaSezioneStampata = value; }
        }
        public DataTable DtDSS6Intermediari { get; set; }
        /// <summary>
        /// Stored by reference, so Clone shares the same data-access instance between original and
        /// copy.
        /// </summary>
        private DataAccessLayer.DataAccessDE dataAccess;

        public DataAccessLayer.DataAccessDE DataAccess
        {
            get { return dataAccess; }
            set { dataAccess = value; }
        }
        
        /// <summary>
        /// METODO CLONE PER IMPLEMENTARE IL THREAD SAFE
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // MemberwiseClone copies numbers, bools and dates and shares strings, which is
            // harmless since strings are immutable. Lists, DataTables and other objects stay
            // shared, so a copy that edits SelfNegativeValue in place or changes a DataTable
            // affects the original; calling SetSelfNegativeValue on the copy gives it its own
            // list.
            return this.MemberwiseClone();
        }
        

    }
}
