/*
 * Models a paragraph node of a report tree: it extends CapitoloReport, keeps its own print
 * settings and project or area labels, and owns an ordered list of SezioneReport children.
 * Instances are built empty, from an id, or from a database row whose columns fill title, text,
 * query, order, index flag and spacing. Disegna walks the children in insertion order and gives
 * each a back-reference to this paragraph before asking it to draw itself.
 */
using PDFGenerator.Presentation.Section;
using System;
using System.Collections.Generic;
using System.Data;

namespace PDFGenerator.BusinessLayer
{
    public class ParagrafoReport : CapitoloReport
    {
        private int _id;
        private string _titolo;
        private string _sottoTitolo;
        private string _testoIntroduttivo;
        private string _querySql;
        private int _ordine;
        private CapitoloReport _parent;
        public List<SezioneReport> Children { 
            get { return this._children; } 
        }
        /// <summary>
        /// Created with the instance, so Children is never null; the Children getter returns this
        /// same list, so callers can edit it without going through Add or Remove.
        /// </summary>
        List<SezioneReport> _children = new List<SezioneReport>();
        private bool _checkstampaelemento;
        /// <summary>
        /// Field initializers run before every constructor body, so repeat-printing starts off,
        /// spacing at 0, the name to index empty and the monitored-area ordering null.
        /// </summary>
        private Boolean _ripetistampaelemento = false;
        private Boolean _indicizzato;
        private float _spazionecessariosezionesuccessiva = 0;
        private string _areaprogettocodice;
        private string _areaprogettodescrizione;
        private string _nomeprogetto;
        private string _nomeprogettodaindicizzare = string.Empty;
        private int? _ordinamentoProgettoPerAreeMonitorate = null;
        private Boolean _areaprogettosottomonitoraggio = false;
        private int _numeroprogettiinvestimento;
        private string _intermediario = string.Empty;
        private string _codiceAreaSelf;

        /// <summary>
        /// Printing check and indexing start true; with this constructor and the id-only one the
        /// area codes, descriptions and project name stay null.
        /// </summary>
        public ParagrafoReport()
        {
            this._checkstampaelemento = true;
            this._indicizzato = true;
        }
        public ParagrafoReport(int idParagrafo)
        {
            this._id = idParagrafo;
            this._checkstampaelemento = true;
            this._indicizzato = true;
        }
        /// <summary>
        /// Expects the row to carry ordineParagrafo, titoloParagrafo, testoParagrafo,
        /// querySqlParagrafo, indicizzatoParagrafo and spazionecessariosezionesuccessiva; a missing
        /// column makes the row indexer throw.
        /// </summary>
        public ParagrafoReport(int idParagrafo, DataRow SourceDatarow)
            : this(idParagrafo)
        {
            // Order and spacing fall back to 0 on DBNull; the text columns go through ToString, so
            // a DBNull there becomes an empty string rather than null.
            this._ordine = SourceDatarow["ordineParagrafo"] == DBNull.Value ? 0 : Convert.ToInt32(SourceDatarow["ordineParagrafo"]);
            this._titolo = SourceDatarow["titoloParagrafo"].ToString();
            this._testoIntroduttivo = SourceDatarow["testoParagrafo"].ToString();
            this._querySql = SourceDatarow["querySqlParagrafo"].ToString();
            // This column must hold a value, since Convert.ToBoolean on DBNull throws
            // InvalidCastException; its result overrides the true set by the chained constructor.
            this._indicizzato = Convert.ToBoolean(SourceDatarow["indicizzatoParagrafo"]);
            this._spazionecessariosezionesuccessiva = SourceDatarow["spazionecessariosezionesuccessiva"] == DBNull.Value ? 0 : Convert.ToSingle(SourceDatarow["spazionecessariosezionesuccessiva"]);
            // Area and project strings are set to empty here, so row-built paragraphs never expose
            // null for them; the monitored-area ordering stays null.
            this._areaprogettocodice = string.Empty;
            this._areaprogettodescrizione = string.Empty;
            this._nomeprogetto = string.Empty;
            this._nomeprogettodaindicizzare = string.Empty;
            this._ordinamentoProgettoPerAreeMonitorate = null;
        }
        public int Id
        {
            get { return this._id; }
            set { this._id = value; }
        }
        public CapitoloReport ParagrafoParent
        {
            get { return this._parent; }
            set { this._parent = value; }
        }
        public string Titolo
        {
            get { return this._titolo; }
            set { this._titolo = value; }
        }
        public string SottoTitolo
        {
            get { return this._sottoTitolo; }
            set { this._sottoTitolo = value; }
        }
        public string TestoIntroduttivo
        {
            get { return this._testoIntroduttivo; }
            set { this._testoIntroduttivo = value; }
        }
        public string QuerySql
        {
            get { return this._querySql; }
            set { this._querySql = value; }
        }
        public int Ordine
        {
            get { return this._ordine; }
            set { this._ordine = value; }
        }
        public Boolean CheckStampaElemento
        {
            get { return this._checkstampaelemento; }
            set { this._checkstampaelemento = value; }
        }
        public Boolean RipetiStampaElemento
        {
            get { return this._ripetistampaelemento; }
            set { this._ripetistampaelemento = value; }
        }
        public Boolean Indicizzato
        {
            get { return this._indicizzato; }
            set { this._indicizzato = value; }
        }
        public float SpazioNecessarioSezioneSuccessiva
        {
            get { return this._spazionecessariosezionesuccessiva; }
            set { this._spazionecessariosezionesuccessiva = value; }
        }
        public string AreaProgettoCodice
        {
            get { return this._areaprogettocodice; }
            set { this._areaprogettocodice = value; }
        }
        public string CodiceAreaSelf
        {
            get { return _codiceAreaSelf; }
            set { _codiceAreaSelf = value; }
        }
        public string AreaProgettoDescrizione
        {
            get { return this._areaprogettodescrizione; }
            set { this._areaprogettodescrizione = value; }
        }
        public string NomeProgetto
        {
            get { return this._nomeprogetto; }
            set { this._nomeprogetto = value; }
        }
        public int? OrdinamentoProgettoPerAreeMonitorate
        {
            get { return this._ordinamentoProgettoPerAreeMonitorate; }
            set { this._ordinamentoProgettoPerAreeMonitorate = value; }
        }
        public string NomeProgettoDaIndicizzare
        {
            get { return this._nomeprogettodaindicizzare; }
            set { this._nomeprogettodaindicizzare = value; }
        }
        public Boolean AreaProgettoSottoMonitoraggio
        {
            get { return this._areaprogettosottomonitoraggio; }
            set { this._areaprogettosottomonitoraggio = value; }
        }
        public int NumeroProgettiInvestimento
        {
            get { return this._numeroprogettiinvestimento; }
            set { this._numeroprogettiinvestimento = value; }
        }
        public string IntermediarioPar
        {
            get { return this._intermediario; }
            set { this._intermediario = value; }
        }
        public void Add(SezioneReport child)
        {
            this._children.Add(child);
        }
        /// <summary>
        /// List.Remove drops only the first equal entry and does nothing if the child is absent.
        /// </summary>
        public void Remove(SezioneReport child)
        {
            this._children.Remove(child);
        }
        public void Disegna()
        {
            // SezioneParent is set just before each child draws, so the section can reach this
            // paragraph while drawing, and a section shared by two paragraphs ends up pointing at
            // whichever drew it last. Children must not be added or removed from inside a child's
            // Disegna, because changing a List during foreach throws InvalidOperationException.
            foreach (SezioneReport sezione in this._children)
            {
                sezione.SezioneParent = this;
                sezione.Disegna();
            }
        }

    }
}
