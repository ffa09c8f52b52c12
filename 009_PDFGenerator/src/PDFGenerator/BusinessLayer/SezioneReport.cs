/*
 * Turns one configured report section into PDF output on the shared DocumentPDF held by a
 * DataThread. Disegna drives the flow. It applies the intermediary filter, then LoadDataSection
 * picks a data loader by code and stores its result in _dataThread.Data, and LoadHeight sizes the
 * block. Only when the result's Esito is positive does it print the parent chapter heading, the
 * paragraph heading and the section body (StampaSezione), in that order. Chapter and paragraph
 * headings print once each, guarded by their CheckStampaElemento flags. Display constraints in
 * _vincolo come from ImpostaVincoli, are sometimes added during loading, and steer both the
 * loading and the choice of writer.
 */
#region using directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using PDFGenerator.Presentation;
using Dundas.Charting.WebControl;
using PDFGenerator.Presentation.Section;
using PDFGenerator.BusinessLayer.DataSection;
using GardaZa.Utilities;
using System.Data.SqlClient;
using DataAccessLayer;

#endregion

namespace PDFGenerator.BusinessLayer
{
    /// <summary>
    /// A report section node below a paragraph (SezioneParent). Its code selects the data loader,
    /// the height rule and the presentation writer. ImpostaVincoli, FiltroSezione and SezioneParent
    /// should be set before Disegna runs, because loading and printing read them.
    /// </summary>
    public class SezioneReport : ParagrafoReport
    {
        /// <summary>
        /// Static, so every instance shares it. When it equals 1, Disegna removes a page after the
        /// last section's notes have been printed. It starts at 0.
        /// </summary>
        static private int _biancoPagina = 0;
        #region variabili private
        private int _id;
        private string _codice;
        private string _titolo;
        private string _testoIntroduttivo;
        private string _testoIntroduttivoAlternativo;
        private string _nota;
        private string _notaAlternativa;
        /// <summary>
        /// Procedure name passed to getDataSection. LoadDataSection overwrites it in three cases:
        /// S43BIS outside monitoring, the S57 fallback and the S134BIS fallback. The new value
        /// stays on the instance.
        /// </summary>
        private string _querySql;
        /// <summary>
        /// Lowercased area code of the last CC block printed by the non-monitored S43BIS path. It
        /// starts null, so the first CC area on this instance always prints, and a later CC section
        /// with the same area on this instance is skipped.
        /// </summary>
        private string LastArea;
        /// <summary>
        /// Display constraints for this section. ImpostaVincoli fills it. Loading then adds
        /// SISTAMPA for CC areas in S43BIS and AREA_MONITORATA_CON_CONTROVOLORE_0 for zero-valued
        /// monitored areas. LoadHeight, StampaCapitolo, StampaSezione and
        /// BloccaStampaPERUlterioriVincoli read it. It is a List, so repeats are possible, and
        /// Contains is the only test used on it.
        /// </summary>
        private List<TipologiaVisualizzazione> _vincolo = new List<TipologiaVisualizzazione>();
        /// <summary>
        /// Chooses between the two S43BIS paths in both LoadDataSection and StampaSezione. It is
        /// false by default, which selects the plain DSS43 loader and the S43 writer.
        /// </summary>
        private bool _areaprogettosottomonitoraggio = false;
        /// <summary>
        /// Disegna calls ToLower on this value, so it must be non-null before Disegna runs.
        /// 'intermediario' in any case copies the chapter's intermediary into the data thread, an
        /// empty string clears it, and any other value leaves the previous section's intermediary
        /// in place. S175 also passes a non-empty value to its loader.
        /// </summary>
        private string _filtrosezione;
        private int _ordine;
        /// <summary>
        /// Set by LoadHeight inside Disegna before anything prints. StampaCapitolo passes it to
        /// setChapterTitolo when the chapter title does not start a new page.
        /// </summary>
        private float _height;
        /// <summary>
        /// Parent paragraph; its ParagrafoParent is the chapter. Disegna, StampaCapitolo and
        /// StampaParagrafo reach both through this field, so it must be set before Disegna.
        /// </summary>
        private ParagrafoReport _parent;
        /// <summary>
        /// The base constructor defaults this to true. The DataRow constructor replaces it with
        /// indicizzatoSezione and treats DBNull as false.
        /// </summary>
        private bool _indicizzato;
        /// <summary>
        /// Several loading and printing cases call ToLower or ToUpper on it (S43BIS, S82, S82BIS,
        /// S134, S135, S134BIS), so those codes need it non-null. It is also copied into
        /// _dataThread.Area before the monitoring queries.
        /// </summary>
        private string _areaprogettocodice;
        private string _areaprogettodescrizione;
        private string _nomeprogetto;
        /// <summary>
        /// Used together with the project name in S82BIS and S83. Only a value of exactly 1,
        /// combined with the name 'progetto investimento', selects the main intro text.
        /// </summary>
        private int _numeroprogettiinvestimento;
        /// <summary>
        /// Session tables, passed unchanged to every getDataSection call made here.
        /// </summary>
        private List<SessionStruct> _tabelleSessione;
        /// <summary>
        /// Shared per-report state: the PDF document, the schema rows, the report type, and the
        /// Area, Progetto, Intermediario and Data values. This class writes those values before
        /// each query or print, so whatever a section leaves there is what the next section starts
        /// from.
        /// </summary>
        private DataThread _dataThread;
        /// <summary>
        /// Intermediary used by S102, S103, S167 and S168. Their loaders copy it into the data
        /// thread, replacing whatever Disegna set from the filter.
        /// </summary>
        private string _intermediario = String.Empty;
        /// <summary>
        /// Nullable ordering value. It is handed to the monitoring loaders (S43BIS, S82, S82BIS,
        /// S83, S84, S85, S86, S134, S135, S134BIS) and, as a string, to the S43 writer. A null
        /// value becomes an empty string there.
        /// </summary>
        private int? _ordinamentoProgettoPerAreeMonitorate;
        /// <summary>
        /// Read from nuovaPaginaDopo in the DataRow constructor, with DBNull treated as false. It
        /// is cleared when S43BIS prints a CC block.
        /// </summary>
        private bool _nuovaPaginaDopo = false;

    

        #endregion


        /// <summary>
        /// Set this before Disegna for the intermediary sections whose loaders copy it into the
        /// data thread.
        /// </summary>
        public string IntermediarioSez
        {
            get { return _intermediario; }
            set { _intermediario = value; }
        }

        public bool NuovaPaginaDopo
        {
            get { return _nuovaPaginaDopo; }
            set { _nuovaPaginaDopo = value; }
        }


        /// <summary>
        /// Base constructor. It binds the data thread and session tables, takes the thread's
        /// DocumentPDF as this node's document, and marks the section as indexed. _filtrosezione
        /// stays null here, so FiltroSezione must still be assigned before Disegna.
        /// </summary>
        public SezioneReport(DataThread dataThread, List<SessionStruct> tabelleSessione)
        {
            _indicizzato = true;
            _dataThread = dataThread;
            _tabelleSessione = tabelleSessione;
            this.DocumentPDF = dataThread.DocumentPDF;
        }

        /// <summary>
        /// Adds the section code, which later selects the loader, the height rule and the writer.
        /// </summary>
        public SezioneReport(DataThread dataThread, List<SessionStruct> tabelleSessione, string Codice) : this(dataThread, tabelleSessione)
        {
            _codice = Codice;
        }

        /// <summary>
        /// Fills texts, query and flags from a schema row. titoloSezione, testoSezione and
        /// querySqlSezione are read with ToString, so a DBNull there turns into an empty string.
        /// The alternative intro and the two notes map DBNull to String.Empty explicitly.
        /// </summary>
        public SezioneReport(DataThread dataThread, List<SessionStruct> tabelleSessione, string Codice, DataRow SourceDatarow) :
            this(dataThread, tabelleSessione, Codice)
        {
            _titolo = SourceDatarow["titoloSezione"].ToString();
            _testoIntroduttivo = SourceDatarow["testoSezione"].ToString();
            _testoIntroduttivoAlternativo = SourceDatarow["testoSezioneAlternativo"] == DBNull.Value ? String.Empty : SourceDatarow["testoSezioneAlternativo"].ToString();
            _nota = SourceDatarow["notaSezione"] == DBNull.Value ? String.Empty : SourceDatarow["notaSezione"].ToString();
            _notaAlternativa = SourceDatarow["notaSezioneAlternativo"] == DBNull.Value ? String.Empty : SourceDatarow["notaSezioneAlternativo"].ToString();
            _querySql = SourceDatarow["querySqlSezione"].ToString();
            // A DBNull flag counts as false. The && short-circuits, so Convert.ToBoolean never
            // receives DBNull.
            _indicizzato = SourceDatarow["indicizzatoSezione"] != DBNull.Value && Convert.ToBoolean(SourceDatarow["indicizzatoSezione"]);
            _nuovaPaginaDopo = SourceDatarow["nuovaPaginaDopo"] != DBNull.Value && Convert.ToBoolean(SourceDatarow["nuovaPaginaDopo"]);
        }


        #region property pubbliche


        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Codice
        {
            get { return _codice; }
            set { _codice = value; }
        }

        public string TestoIntroduttivo
        {
            get { return _testoIntroduttivo; }
            set { _testoIntroduttivo = value; }
        }

        public string QuerySql
        {
            get { return _querySql; }
            set { _querySql = value; }
        }

        public int Ordine
        {
            get { return _ordine; }
            set { _ordine = value; }
        }

        public string Titolo
        {
            get { return _titolo; }
            set { _titolo = value; }
        }

        public string TestoIntroduttivoAlternativo
        {
            get { return _testoIntroduttivoAlternativo; }
            set { _testoIntroduttivoAlternativo = value; }
        }

        public string Nota
        {
            get { return _nota; }
            set { _nota = value; }
        }

        public string NotaAlternativa
        {
            get { return _notaAlternativa; }
            set { _notaAlternativa = value; }
        }

        /// <summary>
        /// Meaningful only after Disegna has run LoadHeight for this section.
        /// </summary>
        public float Height
        {
            get { return _height; }
            set { _height = value; }
        }

        /// <summary>
        /// The chapter is reached through this paragraph's ParagrafoParent, so replacing it also
        /// changes which chapter heading StampaCapitolo prints.
        /// </summary>
        public ParagrafoReport SezioneParent
        {
            get { return _parent; }
            set { _parent = value; }
        }

        public Boolean Indicizzato
        {
            get { return _indicizzato; }
            set { _indicizzato = value; }
        }

        /// <summary>
        /// The setter replaces the whole list. Constraints added later by ImpostaVincoli or during
        /// loading go into whichever list is current.
        /// </summary>
        public List<TipologiaVisualizzazione> Vincolo
        {
            get { return _vincolo; }
            set { _vincolo = value; }
        }

        public string FiltroSezione
        {
            get { return _filtrosezione; }
            set { _filtrosezione = value; }
        }

        public string AreaProgettoCodice
        {
            get { return _areaprogettocodice; }
            set { _areaprogettocodice = value; }
        }

        public string AreaProgettoDescrizione
        {
            get { return _areaprogettodescrizione; }
            set { _areaprogettodescrizione = value; }
        }

        public string NomeProgetto
        {
            get { return _nomeprogetto; }
            set { _nomeprogetto = value; }
        }

        public bool AreaProgettoSottoMonitoraggio
        {
            get { return _areaprogettosottomonitoraggio; }
            set { _areaprogettosottomonitoraggio = value; }
        }

        public int NumeroProgettiInvestimento
        {
            get { return _numeroprogettiinvestimento; }
            set { _numeroprogettiinvestimento = value; }
        }

        /// <summary>
        /// Null is allowed. Loaders receive it as is, and the S43 writer receives its string form.
        /// </summary>
        public int? OrdinamentoProgettoPerAreeMonitorate
        {
            get { return _ordinamentoProgettoPerAreeMonitorate; }
            set { _ordinamentoProgettoPerAreeMonitorate = value; }
        }
        #endregion

        #region funzioni public

        /// <summary>
        /// Renders this section. The order matters. The filter and LoadDataSection run first so
        /// that _dataThread.Data holds this section's result before any writer reads it. The height
        /// and the constraint check come next, and headings and body print only with a positive
        /// Esito. The last-section check at the end runs whether or not anything printed.
        /// </summary>
        public void Disegna()
        {
            // ToLower means 'Intermediario' and 'INTERMEDIARIO' also match. The intermediary is
            // read from the chapter, reached through the parent paragraph.
            if (_filtrosezione.ToLower() == "intermediario")
                _dataThread.Intermediario = _parent.ParagrafoParent.Intermediario;
            else if (_filtrosezione.ToLower() == string.Empty)
                _dataThread.Intermediario = string.Empty;
                
            // Saved before loading because LoadDataSection may rewrite _codice, for example when
            // S134BIS falls back to S134. The last-section test below must compare the original
            // schema code.
            string codiceSezione = _codice;
            DataSection.DataSectionResult dataSectionResult = LoadDataSection();
            // Published on the shared thread so that StampaSezione's writers, and the S57 type
            // check, read this section's result.
            _dataThread.Data = dataSectionResult;

            // The 'bug' app setting is a semicolon-separated list of codes to suppress. An exact,
            // case-sensitive match with _codice forces Esito to 0, so nothing prints. 'S31;S32'
            // suppresses both codes, but 'S31; S32' yields ' S32', which matches nothing.
            // LoadDataSection repeats this test, but its early-returning cases (S83, S134,
            // S134BIS) skip it, so this check is the one that catches them.
            if (UtilityManager.getAppSetting("bug") != string.Empty)
            {
                foreach (string bug in UtilityManager.getAppSetting("bug").ToString().Split(';'))
                    if(bug.Equals(_codice))
                        dataSectionResult.Esito = 0;
            }
            // A positive Esito is the only gate for printing. Chapter and paragraph headings are
            // drawn lazily from here, so a chapter whose sections all return no data leaves no
            // heading at all.
            if (dataSectionResult.Esito > 0)
            {
                // Esito serves as the row count. For example, an unlisted code with Esito 10 gets
                // 23 * 10 = 230.
                _height = LoadHeight(dataSectionResult.Esito);

                // S76 and S77 are held back unless SISTAMPA is set. The chapter, paragraph,
                // section order keeps each heading above its body.
                if (!BloccaStampaPERUlterioriVincoli())
                {
                    StampaCapitolo();
                    StampaParagrafo();
                    StampaSezione();
                }
            }
            // Last row of the report schema, so the schema needs at least one row. When the saved
            // code equals that row's codiceSezione, this is the closing section: StampaNote is
            // called even if this section printed nothing.
            DataRow lastDataRow = _dataThread.Schema.Rows[_dataThread.Schema.Rows.Count - 1];
            if (codiceSezione == lastDataRow["codiceSezione"].ToString())
            {
                _dataThread.DocumentPDF.StampaNote();

                // When the static flag is 1, removes the page before the current one by calling
                // RemoveLastPage(CurrentPage - 1).
                if (_biancoPagina == 1)
                    _dataThread.DocumentPDF.RemoveLastPage(_dataThread.DocumentPDF.CurrentPage - 1);
            }
        }

        #endregion


        #region funzioni private


        /// <summary>
        /// Estimates vertical space from the code and the row count, using a 23 unit and a 140
        /// block. S26 with 4 rows gives (4 + 1) * 23 + 30 = 145. S80 gives (23 * 6 + 50) * 2 = 376.
        /// An unlisted code with 5 rows gives 115. Within this class the result only feeds
        /// setChapterTitolo through _height.
        /// </summary>
        private float LoadHeight(int numeroRigheSezione)
        {
            float itemHeight = 0;
            float dim = 23;
            float dimuno40 = 140;
            switch (_codice)
            {
                case "S26":
                    {
                        itemHeight = (numeroRigheSezione + 1) * dim + 30;
                        break;
                    }
                case "S31":
                    {
                        // The pie layout takes the fixed 140 block. Otherwise the height is 23 per
                        // row, so 6 rows give 138.
                        if (_vincolo.Contains(TipologiaVisualizzazione.TORTA))
                            itemHeight = dimuno40;
                        else
                            itemHeight = dim * numeroRigheSezione;
                        break;
                    }
                case "S32":
                    {
                        itemHeight = dimuno40;
                        break;
                    }
                // S43 reserves no height at all.
                case "S43":
                    {
                        itemHeight = 0;
                        break;
                    }
                case "S48":
                    {
                        // Fixed regardless of rows: 23 * 3 + 40 = 109.
                        itemHeight = dim * 3 + 40;
                        break;
                    }
                case "S76":
                case "S76BIS":
                    {
                        // S76 and S76BIS share a fixed 23 * 4 + 40 = 132.
                        itemHeight = dim * 4 + 40;
                        break;
                    }
                case "S80":
                    {
                        itemHeight = ( dim * 6 + 50 ) * 2;
                        break;
                    }
                case "S82":
                    {
                        // S82 gets 23 * 7 + 40 = 201. S82BIS and S83 below drop the 40 and get
                        // 161.
                        itemHeight = dim * 7 + 40;
                        break;
                    }
                case "S82BIS":
                    {
                        itemHeight = (dim * 7);
                        break;
                    }
                case "S83":
                    {
                        itemHeight = (dim * 7);
                        break;
                    }
                case "S84":
                    {
                        itemHeight = 330;
                        break;
                    }
                case "S85":
                    {                        
                        // DOPPIA adds room for a second part: 140 + 20 + 23 * 2 = 206, against 140
                        // for the single form.
                        if (_vincolo.Contains(TipologiaVisualizzazione.DOPPIA))
                            itemHeight = dimuno40 + 20 + (dim * 2);
                        else
                            itemHeight = dimuno40;
                        break;
                    }
                case "S86":
                    {
                        // Same rule as S85: 206 with DOPPIA and 140 without.
                        if (_vincolo.Contains(TipologiaVisualizzazione.DOPPIA))
                            itemHeight = dimuno40 + 20 + (dim * 2);
                        else
                            itemHeight = dimuno40;
                        break;
                    }
                case "S88":
                    {
                        // 23 * 2 + 40 = 86, independent of the row count.
                        itemHeight = (dim * 2) + 40;
                        break;
                    }


                // Unlisted codes scale linearly with Esito. A zero Esito never reaches this
                // method, because Disegna calls it only for a positive one.
                default:
                    {
                        itemHeight = dim * numeroRigheSezione;
                        break;
                    }
            }
            return itemHeight;
        }


        /// <summary>
        /// Prints the chapter heading and intro once per chapter. CheckStampaElemento is cleared at
        /// the end, so later sections of the same chapter skip this block. Titles and texts pass
        /// through ReplaceVariables with the data thread before they are drawn.
        /// </summary>
        private void StampaCapitolo()
        {
            CapitoloReport capitolo = _parent.ParagrafoParent;
            
            if (capitolo.CheckStampaElemento)
            {
                // A chapter marked to start on a new page uses setPageTitolo, with the extra true
                // argument for S57 and S146. Otherwise setChapterTitolo receives this section's
                // height, with the true argument for S57 only.
                if (capitolo.StampaInNuovaPagina)
                    if (_codice == "S57" || _codice == "S146")
                        this.DocumentPDF.setPageTitolo(UtilityBusinessLayer.ReplaceVariables(capitolo.Titolo, _dataThread), true);
                    else
                        this.DocumentPDF.setPageTitolo(UtilityBusinessLayer.ReplaceVariables(capitolo.Titolo, _dataThread));
                else
                    if (_codice == "S57")
                        this.DocumentPDF.setChapterTitolo(UtilityBusinessLayer.ReplaceVariables(capitolo.Titolo, _dataThread), _height, true);
                    else
                        this.DocumentPDF.setChapterTitolo(UtilityBusinessLayer.ReplaceVariables(capitolo.Titolo, _dataThread), _height);

                // Intro text prints only when the chapter's main intro is non-empty, even in the
                // branch that draws the alternative text.
                if (capitolo.TestoIntroduttivo != String.Empty)
                   if ( _codice == "S43" ||
                       _codice == "S47" & _vincolo.Contains(TipologiaVisualizzazione.RAGGRUPPAMENTO_PER_AREA) &
                       _dataThread.ReportType().TipoReport == TipoReport.MONITORAGGIO)
                   {
                       // These cases draw the chapter's alternative intro, with the same 0, 520, 8
                       // arguments as the default branch below.
                       this.DocumentPDF.setChapterHeader(UtilityBusinessLayer.ReplaceVariables(capitolo.TestoIntroduttivoAlternativo, _dataThread), 0, 520, 8);
                   }
                    else if (_codice == "S57")
                        this.DocumentPDF.setChapterHeader(UtilityBusinessLayer.ReplaceVariables(capitolo.TestoIntroduttivo, _dataThread), true);
                    else
                    {
                        this.DocumentPDF.setChapterHeader(UtilityBusinessLayer.ReplaceVariables(capitolo.TestoIntroduttivo, _dataThread), 0, 520, 8);

                        // S43 already took the first branch, so only S43BIS reaches this test. In
                        // a MONITORAGGIO report it resets the last position to 0 after the intro.
                        if ((_codice == "S43" || _codice == "S43BIS") && _dataThread.TipoReport.ToUpper().Equals("MONITORAGGIO"))
                        {
                            this.DocumentPDF.setLastPos(0);
                        }
                    }
                capitolo.CheckStampaElemento = false;
            }
        }


        /// <summary>
        /// Prints the paragraph heading, the optional subtitle and the intro once per paragraph,
        /// then clears CheckStampaElemento. It runs after StampaCapitolo, so any page break decided
        /// here comes after the chapter heading.
        /// </summary>
        private void StampaParagrafo()
        {

            ParagrafoReport paragrafo = _parent;
            if (paragrafo.CheckStampaElemento)
            {
               
                // A positive SpazioNecessarioSezioneSuccessiva is passed to checkMargin. A true
                // answer starts a new page before the heading.
                if (paragrafo.SpazioNecessarioSezioneSuccessiva > 0)
                    if (this.DocumentPDF.checkMargin(paragrafo.SpazioNecessarioSezioneSuccessiva))
                        this.DocumentPDF.addPage();


                if (_codice == "S134" || _codice == "S134BIS")//per andare in pagina successiva
                {
                    // Starts a new page when the last drawn position is beyond 200. Because
                    // S134BIS can fall back to the S134 code during loading, the fallback gets
                    // this rule as well.
                    if (this.DocumentPDF.getLastPos() > 200)
                        this.DocumentPDF.addPage();
                }


                // A non-indexed paragraph gets no title. In a DIAGNOSI report, S162 uses
                // setSezTitolo and every other code uses setSezTitoloDiagnosi. In other reports,
                // S43 and S43BIS get an unnumbered title.
                if (paragrafo.Indicizzato)
                {
                    if (_dataThread.TipoReport.ToUpper().Equals("DIAGNOSI") && _codice=="S162")
                    {
                        this.DocumentPDF.setSezTitolo(UtilityBusinessLayer.ReplaceVariables(paragrafo.Titolo, _dataThread));
                    }
                    else if (_dataThread.TipoReport.ToUpper().Equals("DIAGNOSI"))
                    {
                        this.DocumentPDF.setSezTitoloDiagnosi(UtilityBusinessLayer.ReplaceVariables(paragrafo.Titolo, _dataThread));
                    }
                    else
                    {
                        if (_codice != "S43BIS" && _codice != "S43")
                            this.DocumentPDF.setSezTitolo(UtilityBusinessLayer.ReplaceVariables(paragrafo.Titolo, _dataThread));
                        else
                            this.DocumentPDF.setSezTitoloWithoutNumber(UtilityBusinessLayer.ReplaceVariables(paragrafo.Titolo, _dataThread));
                    }
                }
                    

                // Null, empty or whitespace-only subtitles are skipped. The IsNullOrEmpty test
                // keeps Trim from running on a null.
                if (!String.IsNullOrEmpty(paragrafo.SottoTitolo) && paragrafo.SottoTitolo.Trim().Length > 0)
                    this.DocumentPDF.setTitolo(UtilityBusinessLayer.ReplaceVariables(paragrafo.SottoTitolo, _dataThread));

                // The intro is drawn even when it is empty, using the default header overload.
                this.DocumentPDF.setChapterHeader(UtilityBusinessLayer.ReplaceVariables(paragrafo.TestoIntroduttivo, _dataThread));


                paragrafo.CheckStampaElemento = false;
            }
        }

        /// <summary>
        /// Builds the data loader for this code, may adjust shared thread state and _querySql, then
        /// runs the query. There are three outcomes. S83, S134 and S134BIS return a result straight
        /// away. Other cases set bContinue false and return the freshly built result, or the one
        /// S57 already fetched. The rest fall through to a single getDataSection call at the end,
        /// so every case that leaves bContinue true must assign section.
        /// </summary>
        private DataSectionResult LoadDataSection()
        {
            DataSectionResult dataSectionResult = new DataSectionResult();
            bool bContinue = true;
            DataSection.IDataSection section = null;

            DocumentPDF doc = this.DocumentPDF;

            // The switch key prefixes DS to the code: S43BIS becomes DSS43BIS and COPERTINA
            // becomes DSCOPERTINA.
            switch ("DS" + _codice)
            {
                #region DSCodici
                // Cover, index and glossary act directly on the document and load no data.
                case "DSCOPERTINA":
                    {
                        bContinue = false;
                        // NO_NOMECLIENTE_PER_COPERTINA passes false as the second creaCopertina
                        // argument, otherwise true. The first argument is the report type's
                        // description.
                        if (_vincolo.Contains(TipologiaVisualizzazione.NO_NOMECLIENTE_PER_COPERTINA))
                            doc.creaCopertina(_dataThread.ReportType().Descrizione, false);
                        else
                            doc.creaCopertina(_dataThread.ReportType().Descrizione, true);
                        break;
                    }
                case "DSINDICE":
                    {
                        bContinue = false;
                        doc.creaIndice();                        
                        break;
                    }
                case "DSGLOSSARIO":
                    {
                        bContinue = false;
                        // Only sets the Glossario flag on the document; nothing is drawn here.
                        doc.Glossario = true;
                        break;
                    }
                case "DSS1":
                    {
                        section = new DSS1PatrimonioComplessivo();
                        break;
                    }
                case "DSS2":
                    {
                        //se il patrimonio in banca = 0 oppure terzi = 0 allora non va stampata
                        if (_dataThread.Patrimoniobancaeltaractv > decimal.Zero && _dataThread.Patrimonioterzictv > decimal.Zero)
                            section = new DSS2PatrimonioFinanziario();
                        else
                            bContinue = false;
                        break;
                    }
                case "DSS6":
                    {
                        // Same rule as S2: Patrimoniobancaeltaractv and Patrimonioterzictv must
                        // both be above zero.
                        if (_dataThread.Patrimoniobancaeltaractv > decimal.Zero && _dataThread.Patrimonioterzictv > decimal.Zero)
                            section = new DSS6PatrimonioFinanziario();
                        else
                            bContinue = false;
                        break;
                    }

                case "DSS10":
                    {
                        section = new DSS10PatrimonioFinanziario();
                        break;
                    }
                case "DSS18":
                    {
                        section = new DSS18PatrimonioFinanziarioRischio();
                        // onlyBF is set when the total equals the bank value, for example 100 and
                        // 100. Any difference leaves the loader's default.
                        if (_dataThread.Patrimoniocomplessivototalectv == _dataThread.Patrimoniobancaeltaractv)
                            ((DSS18PatrimonioFinanziarioRischio)section).onlyBF = true;
                        break;
                    }
                case "DSS23":
                    {
                        section = new DSS23GradoCopertura();
                        break;
                    }
                case "DSS25":
                    {
                        section = new DS25Anagrafica();
                        break; 
                    }
                case "DSS26":
                    {
                        section = new DSS26PatrimonioImmobiliare();
                        break;
                    }
                case "DSS27":
                    {
                        section = new DSS27AltroPatrimonio();
                        break;
                    }
                case "DSS31":
                    {
                        // Needs more than one intermediary. With 1 or 0, the section loads
                        // nothing.
                        if (_dataThread.NumeroIntermediari > 1)
                            section = new DSS31PatrimonioFinanziario();
                        else
                            bContinue = false;
                        break;
                    }
                case "DSS32":
                    {
                        section = new DSS32PatrimonioFinanziario();
                        break;
                    }
                // S36 loads no data here. Its writer in StampaSezione reuses S95 and would only
                // run if a positive Esito reached Disegna.
                case "DSS36":
                    bContinue = false;
                    break;
                case "DSS37":
                    {
                        section = new DSS37PiramideModello();
                        break;
                    }
                case "DSS42":
                    {
                        section = new DSS42RischioDiversificazione();
                        break;
                    }
                case "DSS43":
                    {
                        section = new DSS43ProdottiAreeBisogno();
                        break;
                    }
                case "DSS43BIS":
                    {
                        // Outside monitoring, the plain S43 loader runs against a fixed procedure
                        // that replaces _querySql on the instance, and Area and Progetto are
                        // copied to the thread. A CC area, in any case, also gains SISTAMPA.
                        if (!_areaprogettosottomonitoraggio)
                        {
                            section = new DSS43ProdottiAreeBisogno();
                            _querySql = "[C6MartPeriodico].PL_S43DettaglioProdottiBF";
                            _dataThread.Area = _areaprogettocodice;
                            _dataThread.Progetto = _nomeprogetto;

                            if (_areaprogettocodice.ToUpper() == "CC")
                                _vincolo.Add(TipologiaVisualizzazione.SISTAMPA);
                        }
                        else
                        {
                            // Monitored areas use the BIS loader with the ordering value and keep
                            // the configured _querySql.
                            section = new DSS43BISProdottiAreeBisogno();
                            ((DSS43BISProdottiAreeBisogno)section).OrdinamentoProgettoPerAreeMonitorate = _ordinamentoProgettoPerAreeMonitorate;
                            _dataThread.Area = _areaprogettocodice;
                            _dataThread.Progetto = _nomeprogetto;
                        }
                        break;

                    }
                case "DSS47":
                    {
                        // In a DIAGNOSI report the loader is built, but bContinue is false, so no
                        // query runs. StampaSezione also skips S47 in that report type.
                        if (_dataThread.ReportType().TipoReport == TipoReport.DIAGNOSI)
                            bContinue = false;                        
                        section = new DSS47ContoCorrenteBF();
                        break;
                    }
                case "DSS48":
                    {
                        section = new DSS48DettaglioProdotti();
                        break;
                    }
                case "DSS49":
                    {
                        section = new DSS49PolizzeAltriIstituti();
                        break;
                    }
                case "DSS50":
                    {
                        section = new DSS50FondiAltriIstituti();
                        break;
                    }
                case "DSS51":
                    {
                        section = new DSS51ContoCorrenteAI();
                        break;
                    }
                case "DSS56":
                    {
                        section = new DSS56PatrimonioBFAreeBisogno();
                        break;
                    }
                case "DSS57":
                    {
                        // Runs the S57 query first. With Esito 0 it switches to the S56 loader and
                        // procedure, and bContinue stays true, so the final call loads that data
                        // instead. With a positive Esito the S57 result is kept, and bContinue
                        // prevents a second query. StampaSezione later tells the two apart by
                        // whether DatiSezione is a DataSetS57.
                        section = new DSS57ConfrontoPiramidi();
                        //!!! almeno utilizza una tabella. se non ne utilizza prima di eseguire query svuotare e aggiornare il vettore sessione
                        dataSectionResult = section.getDataSection(_tabelleSessione, _querySql, _dataThread);
                        if (dataSectionResult.Esito == 0)
                        {
                            section = new DSS56PatrimonioBFAreeBisogno();
                            _querySql = "[C6Mart].PL_S56PatrimonioBFAreeBisogno";
                        }
                        else
                        {
                            bContinue = false;
                        }
                        break;
                    }
                case "DSS57BIS":
                    {
                        section = new DSS57BISConfrontoPiramideAttualeModello();
                        break;
                    }
                case "DSS75":
                    {
                        section = new DSS75GradoCopertura();
                        break;
                    }
                case "DSS76":
                    {
                        // Default rendering mode; S76BIS below sets the alternative one.
                        DSS76PatrimonioNonRappresentabileAssettClass dsssect = new DSS76PatrimonioNonRappresentabileAssettClass();
                        section = dsssect;
                        break;
                    }
                case "DSS76BIS":
                    {
                        DSS76PatrimonioNonRappresentabileAssettClass dsssect = new DSS76PatrimonioNonRappresentabileAssettClass();
                        // Alternative rendering. In a MONITORAGGIO report both S86 flags are
                        // raised on the loader that section ends up holding.
                        dsssect.modalitaRappresentazione = DSS76PatrimonioNonRappresentabileAssettClass.EmodalitaRappresentazione.alternativa;
                        if (_dataThread.TipoReport.ToUpper() == "MONITORAGGIO")
                        {
                            dsssect.FlagS86 = true;
                            dsssect.FlagS86BIS = true;
                        }
                        section = new DSS76PatrimonioNonRappresentabileAssettClass();
                        section = dsssect;
                        break;
                    }
                
                case "DSS80":
                    {
                        section = new DSS80EvoluzionePiramideBisogni();
                        break;
                    }

                case "DSS80ALT":
                    {
                        section = new DSS80Alternativa();
                        break;
                    }

                case "DSS80BIS":
                    {
                        section = new DSS80BISEvoluzioneRischio();
                        break;
                    }
                case "DSS82":
                    {
                        // S82 covers every area except 'inv' and clears Progetto. S82BIS below
                        // covers only 'inv' and sets Progetto. For any area code, exactly one of
                        // the two loads.
                        if (_areaprogettocodice.ToLower() != "inv")
                        {
                            section = new DSS82DatiSintetici();
                            _dataThread.Area = _areaprogettocodice;
                            _dataThread.Progetto = string.Empty;
                            ((DSS82DatiSintetici)section).OrdinamentoProgettoPerAreeMonitorate = _ordinamentoProgettoPerAreeMonitorate;
                        }
                        else
                            bContinue = false;
                        break;
                    }
                case "DSS82BIS":
                    {
                        if (_areaprogettocodice.ToLower() == "inv")
                        {
                            section = new DSS82DatiSinteticiBIS();
                            _dataThread.Area = _areaprogettocodice;
                            _dataThread.Progetto = _nomeprogetto;
                            ((DSS82DatiSinteticiBIS)section).OrdinamentoProgettoPerAreeMonitorate = _ordinamentoProgettoPerAreeMonitorate;
                        }
                        else
                            bContinue = false;
                        break;
                    }
                case "DSS83":
                    {                       
                        // Monitored performance for an area. Area and Progetto are set, the loader
                        // runs its fixed procedure, and the method returns at once, so the
                        // bug-setting check at the end is never reached.
                        _dataThread.Area = _areaprogettocodice;
                        _dataThread.Progetto = _nomeprogetto;
                        DataSectionResult DSResult = new DataSectionResult();
                        DSS83PerformanceArea s83 = new DSS83PerformanceArea();
                        ((DSS83PerformanceArea)s83).OrdinamentoProgettoPerAreeMonitorate = _ordinamentoProgettoPerAreeMonitorate;
                        DSResult = s83.getDataSection(_tabelleSessione, "[C6MartPeriodico].[PL_S83DatiRendimento]", _dataThread);
                        // A positive result whose first Monitoraggio row has a trimmed Valore
                        // equal to '0,00 €' adds AREA_MONITORATA_CON_CONTROVOLORE_0, which makes
                        // StampaSezione print the text-only layout. Any other value, or no data,
                        // removes the flag, so a value from an earlier call on this instance does
                        // not carry over.
                        if (DSResult.Esito > 0)
                        {
                            if (DSResult.DatiSezione.Tables["Monitoraggio"].Rows[0]["Valore"].ToString().Trim() == "0,00 €")
                                _vincolo.Add(TipologiaVisualizzazione.AREA_MONITORATA_CON_CONTROVOLORE_0);
                            else if (_vincolo.Contains(TipologiaVisualizzazione.AREA_MONITORATA_CON_CONTROVOLORE_0)) _vincolo.Remove(TipologiaVisualizzazione.AREA_MONITORATA_CON_CONTROVOLORE_0);
                        }
                        else
                        {
                            if (_vincolo.Contains(TipologiaVisualizzazione.AREA_MONITORATA_CON_CONTROVOLORE_0)) _vincolo.Remove(TipologiaVisualizzazione.AREA_MONITORATA_CON_CONTROVOLORE_0);
                        }
                        return DSResult;
                    }
                case "DSS84":
                    {
                        // S84 loads only when VerificaPresenzaS83 finds a non-zero monitored
                        // value. That check runs the S83 query once more and sets Area and
                        // Progetto on the thread.
                        if (VerificaPresenzaS83())
                        {
                            section = new DSS84ControvaloreRisorseApportate();
                            ((DSS84ControvaloreRisorseApportate)section).OrdinamentoProgettoPerAreeMonitorate = _ordinamentoProgettoPerAreeMonitorate;
                        }
                        else
                            bContinue = false;
                        break;
                    }
                case "DSS85":
                    {
                        // S85 depends on the S134 liquidity check in the same way.
                        if (VerificaPresenzaS134())
                        {
                            section = new DSS85RendimentoPortafoglio();
                            ((DSS85RendimentoPortafoglio)section).OrdinamentoProgettoPerAreeMonitorate = _ordinamentoProgettoPerAreeMonitorate;
                        }
                        else
                            bContinue = false;
                        break;
                    }
                case "DSS86":
                    {                        
                        section = new DSS86MacroAssetClass();
                        ((DSS86MacroAssetClass)section).OrdinamentoProgettoPerAreeMonitorate = _ordinamentoProgettoPerAreeMonitorate;
                        break;
                    }
                case "DSS88":
                    {
                        section = new DSS88PatrimonioNonRappresentabileCalcoloRendimento();
                        break;
                    }
                case "DSS93":
                    {
                        bContinue = false;
                        break;
                    }
                case "DSS94":
                    {
                        bContinue = false;
                        // A loader is created, but bContinue is already false, so S94 never
                        // queries. Its writer case prints nothing either.
                        section = new DSS95ProfiloDiRischio();
                        break;
                    }
                case "DSS95":
                    {
                        section = new DSS95ProfiloDiRischio();
                        break;
                    }
                case "DSS96":
                    {
                        section = new DSS96RischioMercatoRischioCredito();
                        break;
                    }
                case "DSS96BIS":
                    {
                        section = new DSS96RischioMercatoRischioCredito();
                        break;
                    }
                case "DSS102":
                    {
                        section = new DSS102DistribuzioneRischioCredito();
                        // These intermediary sections override the thread's Intermediario with
                        // IntermediarioSez, replacing whatever Disegna set from the filter.
                        _dataThread.Intermediario = IntermediarioSez;
                        break;
                    }
                case "DSS103":
                    {
                        section = new DSS103TabellaEmittenti();
                        _dataThread.Intermediario = IntermediarioSez;
                        break;
                    }
                case "DSS128":
                    {
                        section = new DSS128ProfiliRischioAdeguatezza();
                        break;
                    }
                case "DSS129":
                    {
                        section = new DSS129Patrimonio();
                        break;
                    }
                case "DSS130":
                    {
                        section = new DSS130PrincipaliPosizioni();
                        break;
                    }
                case "DSS131":
                    {
                        section = new DSS131ContributoAlRischio();
                        break;
                    }
                case "DSS132":
                    {
                        section = new DSS132ProfiloRischioAdeguatezza();
                        break;
                    }
                case "DSS133":
                    {
                        section = new DSS133AreeBisognoPrincProd();
                        break;
                    }
                case "DSS133BIS":
                    {
                        section = new DSS133BISPrincipaliProdotti();
                        break;
                    }
                case "DSS134":
                    {
                        // Liquidity monitoring for areas other than 'inv' and 'ris'. The query
                        // runs here with _querySql, and the result returns directly after the same
                        // zero-value flag rule as S83. For 'inv' and 'ris', bContinue becomes
                        // false.
                        if (_areaprogettocodice.ToLower() != "inv" && _areaprogettocodice.ToLower() != "ris")
                        {
                            _dataThread.Area = _areaprogettocodice;
                            DSS134MonitoraggioLiquidita s134 = new DSS134MonitoraggioLiquidita();
                            ((DSS134MonitoraggioLiquidita)s134).OrdinamentoProgettoPerAreeMonitorate = _ordinamentoProgettoPerAreeMonitorate;
                            DataSectionResult DSResul = new DataSectionResult();
                            DSResul = s134.getDataSection(_tabelleSessione, _querySql, _dataThread);
                            if (DSResul.Esito > 0)
                            {
                                if (DSResul.DatiSezione.Tables["Monitoraggio"].Rows[0]["Valore"].ToString().Trim() == "0,00 €")
                                {
                                    _vincolo.Add(TipologiaVisualizzazione.AREA_MONITORATA_CON_CONTROVOLORE_0);
                                }
                                else if (_vincolo.Contains(TipologiaVisualizzazione.AREA_MONITORATA_CON_CONTROVOLORE_0)) _vincolo.Remove(TipologiaVisualizzazione.AREA_MONITORATA_CON_CONTROVOLORE_0);
                            }
                            else
                            {
                                if (_vincolo.Contains(TipologiaVisualizzazione.AREA_MONITORATA_CON_CONTROVOLORE_0)) _vincolo.Remove(TipologiaVisualizzazione.AREA_MONITORATA_CON_CONTROVOLORE_0);
                            }
                            return DSResul;
                        }

                        bContinue = false;
                        break;
                    }
                case "DSS135":
                    {
                        // Loads only for areas other than 'inv' and 'ris', and only if
                        // VerificaPresenzaS134 finds a non-zero value. When both hold, a loader
                        // carrying the ordering value replaces the one built first.
                        section = new DSS135MonitoraggioInvestimento();
                        if (_areaprogettocodice.ToLower() != "inv" && _areaprogettocodice.ToLower() != "ris")
                        {
                            if (VerificaPresenzaS134())
                            {
                                section = new DSS135MonitoraggioInvestimento();
                                ((DSS135MonitoraggioInvestimento)section).OrdinamentoProgettoPerAreeMonitorate = _ordinamentoProgettoPerAreeMonitorate;
                            }
                            else
                                bContinue = false;
                        }
                        else
                            bContinue = false;
                        break;
                    }

                case "DSS134BIS":
                    {
                        // Area is set in every case; Progetto is set here only for 'inv'.
                        if (_areaprogettocodice.ToLower() == "inv")
                        {
                            _dataThread.Area = _areaprogettocodice;
                            _dataThread.Progetto = _nomeprogetto;
                        }

                        _dataThread.Area = _areaprogettocodice;
                        section = new DSS134BISMonitoraggioLiqInv();
                        DSS134BISMonitoraggioLiqInv s134bis = new DSS134BISMonitoraggioLiqInv();
                        // For 'inv' or 'ris' the BIS query runs first. An Esito below 5, for
                        // example 3, falls back to the plain S134 loader and procedure; 5 or more,
                        // for example 7, keeps the BIS data. Both paths apply the zero-value flag
                        // rule and return directly. Any other area sets bContinue false.
                        if (_areaprogettocodice.ToLower() == "inv" || _areaprogettocodice.ToLower() == "ris")
                        {
                            ((DSS134BISMonitoraggioLiqInv)s134bis).OrdinamentoProgettoPerAreeMonitorate = _ordinamentoProgettoPerAreeMonitorate;
                            dataSectionResult = s134bis.getDataSection(_tabelleSessione, _querySql, _dataThread);
                            if (dataSectionResult.Esito < 5)
                            {
                                DSS134MonitoraggioLiquidita s134 = new DSS134MonitoraggioLiquidita();
                                // This rewrites the section code, and the change stays on the
                                // instance. From here on StampaSezione prints the S134 layout,
                                // and StampaParagrafo applies the S134 page-break rule. The
                                // last-section check in Disegna uses the code saved before
                                // loading.
                                _codice = "S134";
                                _querySql = "[C6MartPeriodico].PL_MP_S134MonitoraggioLiquidita";
                                ((DSS134MonitoraggioLiquidita)s134).OrdinamentoProgettoPerAreeMonitorate = _ordinamentoProgettoPerAreeMonitorate;
                                dataSectionResult = s134.getDataSection(_tabelleSessione, _querySql, _dataThread);
                                if (dataSectionResult.Esito > 0)
                                {
                                    if (dataSectionResult.DatiSezione.Tables["Monitoraggio"].Rows[0]["Valore"].ToString().Trim() == "0,00 €")
                                    {
                                        _vincolo.Add(TipologiaVisualizzazione.AREA_MONITORATA_CON_CONTROVOLORE_0);
                                    }
                                    else if (_vincolo.Contains(TipologiaVisualizzazione.AREA_MONITORATA_CON_CONTROVOLORE_0)) _vincolo.Remove(TipologiaVisualizzazione.AREA_MONITORATA_CON_CONTROVOLORE_0);
                                }
                                else
                                {
                                    if (_vincolo.Contains(TipologiaVisualizzazione.AREA_MONITORATA_CON_CONTROVOLORE_0)) _vincolo.Remove(TipologiaVisualizzazione.AREA_MONITORATA_CON_CONTROVOLORE_0);
                                }
                            }
                            else
                            {
                                // BIS result kept. The zero-value check reads the same
                                // Monitoraggio table and Valore column as the fallback path.
                                if (dataSectionResult.Esito > 0)
                                {
                                    if (dataSectionResult.DatiSezione.Tables["Monitoraggio"].Rows[0]["Valore"].ToString().Trim() == "0,00 €")
                                    {
                                        _vincolo.Add(TipologiaVisualizzazione.AREA_MONITORATA_CON_CONTROVOLORE_0);
                                    }
                                    else if (_vincolo.Contains(TipologiaVisualizzazione.AREA_MONITORATA_CON_CONTROVOLORE_0)) _vincolo.Remove(TipologiaVisualizzazione.AREA_MONITORATA_CON_CONTROVOLORE_0);
                                }
                                else
                                {
                                    if (_vincolo.Contains(TipologiaVisualizzazione.AREA_MONITORATA_CON_CONTROVOLORE_0)) _vincolo.Remove(TipologiaVisualizzazione.AREA_MONITORATA_CON_CONTROVOLORE_0);
                                }   
                            }

                           return dataSectionResult;
                        }
                        else
                            bContinue = false;
                        break;
                    }
                case "DSS137":
                    {
                        section = new DSS137Bonus();
                        break;
                    }
                case "DSS138":
                    {
                        section = new DSS138Proventi();
                        break;
                    }
                case "DSS139":
                    {
                        section = new DSS139Scadenze();
                        break;
                    }
                case "DSS140":
                    {
                        section = new DSS140AnalisiRisparmioCharts();
                        break;
                    }
                case "DSS141":
                    {
                        section = new DSS141AnalisiRisparmioTable();
                        break;
                    }
                case "DSS142":
                    {
                        section = new DSS142DistibuzionePerRating();
                        break;
                    }
                case "DSS143":
                    {
                        section = new DSS143DistibuzionePerEmittente();
                        break;
                    }
                case "DSS144":
                    {
                        section = new DSS144DistibuzionePerScadenze();
                        break;
                    }
                case "DSS145":
                    {
                        section = new DSS145DistibuzionePerTassoRendimento();
                        break;
                    }
                case "DSS146":
                    {
                        section = new DSS146RischioDiversificazione();
                        break;
                    }
                case "DSS147":
                    {
                        section = new DSS147SintesiValute();
                        break;
                    }
                case "DSS148":
                    {
                        section = new DSS148DistribuzioneAssetClass();
                        break;
                    }
                case "DSS149":
                    {
                        section = new DSS149DettaglioProdottiAffluent();
                        break;
                    }
                case "DSS150":
                    {
                        section = new DSS150Anagrafica();
                        break;
                    }
                case "DSS151":
                    {
                        section = new DSS151ProfiloDiRischio();
                        break;
                    }
                case "DSS152":
                    {
                        section = new DSS152PatrimonioComplessivo();
                        break;
                    }
                case "DSS153":
                    {
                        // Same both-above-zero rule as S2 and S6.
                        if (_dataThread.Patrimoniobancaeltaractv > decimal.Zero && _dataThread.Patrimonioterzictv > decimal.Zero)
                            section = new DSS153PatrimonioFinanziario();
                        else
                            bContinue = false;
                        break;
                    }
                case "DSS154":
                    {
                        // Same both-above-zero rule again.
                        if (_dataThread.Patrimoniobancaeltaractv > decimal.Zero && _dataThread.Patrimonioterzictv > decimal.Zero)
                            section = new DSS154PatrimonioFinanziario();
                        else
                            bContinue = false;
                        break;
                    }
                case "DSS155":
                    {
                        section = new DSS155PatrimonioImmobiliare();
                        break;
                    }
                case "DSS156":
                    {
                        section = new DSS156AltroPatrimonio();
                        break;
                    }
                case "DSS157":
                    {
                        section = new DSS157ConfrontoPiramideAttualeModello();
                        break;
                    }
                case "DSS158":
                    {
                        section = new DSS158PiramideModello();
                        break;
                    }
                case "DSS159":
                    {
                        section = new DSS159PatrimonioFinanziario();
                        break;
                    }
                case "DSS160":
                    {
                        section = new DSS160ProdottiAreeBisogno();
                        break;
                    }
                case "DSS162":
                    {
                        section = new DSS162DettaglioProdotti();
                        break;
                    }
                case "DSS163":
                    {
                        section = new DSS163PatrimonioFinanziario();
                        break;
                    }
                case "DSS164":
                    {
                        section = new DSS164PolizzeAltriIstituti();
                        break;
                    }
                case "DSS165":
                    {
                        section = new DSS165FondiAltriIstituti();
                        break;
                    }
                case "DSS166":
                    {
                        section = new DSS166ContoCorrenteAI();
                        break;
                    }
                case "DSS167":
                    {
                        section = new DSS167DistribuzioneRischioCredito();
                        // Like S102 and S103, this replaces the thread's intermediary with
                        // IntermediarioSez.
                        _dataThread.Intermediario = IntermediarioSez;
                        break;
                    }
                case "DSS168":
                    {
                        section = new DSS168TabellaEmittenti();
                        _dataThread.Intermediario = IntermediarioSez;
                        break;
                    }
                case "DSS169":
                    {
                        section = new DSS169RischioMercatoRischioCredito();
                        break;
                    }
                case "DSS170":
                    {
                        section = new DSS170RischioDiversificazione();
                        break;
                    }
                case "DSS171":
                    {
                        section = new DSS171PatrimonioNonRappresentabileAssettClass();
                        break;
                    }
                case "DSS172":
                    {
                        section = new DSS172ProtezioneCapitaleAreeBisogno();
                        break;
                    }
                case "DSS173":
                    {
                        section = new DSS173DettaglioProdottiProtetti();
                        break;
                    }
                case "DSS174":
                    {
                        section = new DSS174DettaglioBonus();
                        break;
                    }
                case "DSS175":
                    {
                        // A non-empty filter is passed to the loader's constructor. A null or
                        // empty filter uses the parameterless constructor.
                        if (!String.IsNullOrEmpty(_filtrosezione))
                            section = new DSS175DettaglioProdottiProtettiBlueWhite(_filtrosezione);
                        else
                            section = new DSS175DettaglioProdottiProtettiBlueWhite();
                        break;
                    }
                case "DSS176":
                    {
                        section = new DSS176EvoluzioneLineaProtettaMultiramo();
                        break;
                    }
                case "DSS177":
                    {
                        section = new DSS177ProfiloDiRischioAdeguatezza();
                        break;
                    }
                case "DSS178":
                    {
                        section = new DSS178IndicatoriEsitoAdeguatezza();
                        break;
                    }
                case "DSS179":
                    {
                        section = new DSS179EmittentiConcentrazioneAlta();
                        break;
                    }
                case "DSS180":
                    {
                        section = new DSS180ProdottiAltaComplessita();
                        break;
                    }
                case "DSS331":
                    {
                        section = new DSS331AreeBisogno();
                        break;
                    }
                case "DSS332":
                    {
                        section = new DSS332FviCS80();
                        break;
                    }
                case "DSS333":
                    {
                        section = new DSS333Pelratra80();
                        break;
                    }
                case "DSS334":
                    {
                        section = new DSS334CrescitaProt80();
                        break;
                    }

            }
                #endregion
            // Same suppression list as in Disegna. Any exception while reading or splitting the
            // setting is swallowed and leaves bContinue as it was.
            try
            {
                

                    foreach (string bug in UtilityManager.getAppSetting("bug").ToString().Split(';'))
                    {
                        if(bug.Equals(_codice))
                            bContinue = false;
                    }
               
                    
            }
            catch { }
            
                // Reached only by cases that did not return early. With bContinue false, this
                // returns either the result built at the top or the one S57 already fetched.
                if(bContinue)
                     dataSectionResult = section.getDataSection(_tabelleSessione, _querySql, _dataThread);


            return dataSectionResult;
        }

       

        /// <summary>
        /// Reports whether the S83 monitored value for the current area and project is non-zero. It
        /// sets Area and Progetto on the thread, runs the fixed S83 procedure, and returns true
        /// only for a positive Esito whose first Monitoraggio row has a trimmed Valore other than
        /// '0,00 €'. No data gives false.
        /// </summary>
        private bool VerificaPresenzaS83()
        {
            DataSectionResult DSResul = new DataSectionResult();
            DSS83PerformanceArea s134 = new DSS83PerformanceArea();
            _dataThread.Area = _areaprogettocodice;
            _dataThread.Progetto = _nomeprogetto;
            DSResul = s134.getDataSection(_tabelleSessione,
                              "[C6MartPeriodico].[PL_S83DatiRendimento]", _dataThread);
            if (DSResul.Esito > 0)
                if (DSResul.DatiSezione.Tables["Monitoraggio"].Rows[0]["Valore"].ToString().Trim() != "0,00 €")
                    return true;
                else
                    return false;
            else
                return false;
        }

        /// <summary>
        /// Same check against the S134 liquidity procedure. It gates S85 and S135 and also leaves
        /// Area and Progetto set on the thread.
        /// </summary>
        private bool VerificaPresenzaS134()
        {
            DataSectionResult DSResul = new DataSectionResult();
            DSS134MonitoraggioLiquidita s134 = new DSS134MonitoraggioLiquidita();
            _dataThread.Area = _areaprogettocodice;
            _dataThread.Progetto = _nomeprogetto;
            DSResul = s134.getDataSection(_tabelleSessione,
                                          "[C6MartPeriodico].[PL_MP_S134MonitoraggioLiquidita]", _dataThread);
            if (DSResul.Esito > 0)
                if (DSResul.DatiSezione.Tables["Monitoraggio"].Rows[0]["Valore"].ToString().Trim() != "0,00 €")
                    return true;
                else
                    return false;
            else
                return false;
        }

        /// <summary>
        /// Looser variant. It runs the S134 loader against the BIS procedure and returns true for
        /// any positive Esito, without looking at the value.
        /// </summary>
        private bool VerificaPresenzaS134BIS()
        {
            DataSectionResult DSResul = new DataSectionResult();
            DSS134MonitoraggioLiquidita s134 = new DSS134MonitoraggioLiquidita();
            _dataThread.Area = _areaprogettocodice;
            _dataThread.Progetto = _nomeprogetto;
            DSResul = s134.getDataSection(_tabelleSessione,
                                          "[C6MartPeriodico].[PL_MP_S134BISMonitoraggioLiqInv]", _dataThread);
            if (DSResul.Esito > 0)
                return true;
            else
                return false;
        }

        #endregion

        #region stampaSezione
        /// <summary>
        /// Chooses the presentation writer by code and draws the body. It runs after
        /// LoadDataSection has filled _dataThread.Data, and _codice may already have been rewritten
        /// there. Many writers run only when _dataThread.profiloIsAct is true, and several also
        /// receive this section's title and intro. A code with no case draws no body.
        /// </summary>
        private void StampaSezione()
        {
            // Published so that writers can reach this section through the thread.
            _dataThread.SezioneReport = this;
            #region switch

            switch (_codice)
            {
                case "S1":
                    {
                        S1 s1 = new Presentation.Section.S1();
                        s1.writeSezione(_dataThread);
                        break;
                    }
                case "S2":
                    {
                        S2 s2 = new Presentation.Section.S2();

                        // DOPPIA selects the combined writer. S10, S32, S163 and S332 follow the
                        // same pattern.
                        if (_vincolo.Contains(TipologiaVisualizzazione.DOPPIA))
                            s2.writeSezioneCombo(_dataThread);
                        else
                            s2.writeSezione(_dataThread);

                        break;
                    }
                case "S6":
                    {
                        S6 s6 = new S6();

                        // S6 prints only with TORTA. Without it, this case draws nothing even
                        // though data loaded and the headings have already printed.
                        if (_vincolo.Contains(TipologiaVisualizzazione.TORTA))
                            s6.writeSezione(_dataThread);

                        break;
                    }
                case "S10":
                    {
                        S10 s10 = new S10();

                        if (_vincolo.Contains(TipologiaVisualizzazione.DOPPIA))
                            s10.writeSezioneCombo(_dataThread);
                        else
                            s10.writeSezione(_dataThread);
                        break;
                    }
                case "S18":
                    {
                        S18 s18 = new S18();
                        // Legend and index are set before writeSezione.
                        s18.setLegend();
                        s18.setIndice();
                        s18.writeSezione(_dataThread);
                        break;
                    }
                case "S23":
                    {
                        S23 s23 = new S23();
                        // With an active profile the full writer runs; otherwise the variant
                        // without a profile runs. Unlike the profile-gated cases, S23 always draws
                        // something.
                        if (_dataThread.profiloIsAct)
                            s23.writeSezione(_dataThread);
                        else
                            s23.writeSezioneSenzaProfilo(_dataThread);
                        break;
                    }
                case "S25":
                    {
                        S25 s25 = new S25();
                        s25.writeSezione(_dataThread);
                        break;
                    }
                case "S26":
                    {
                        S26 s26 = new S26();
                        s26.writeSezione(_dataThread);
                        break;
                    }
                case "S27":
                    {
                        S27 s27 = new S27();
                        s27.writeSezione(_dataThread);
                        break;
                    }
                case "S31":
                    {
                        S31 s31 = new S31();
                        
                        if (_vincolo.Contains(TipologiaVisualizzazione.TORTA))
                            s31.writeSezioneTorta(_dataThread);
                        else
                            s31.writeSezione(_dataThread);
                        break;
                    }
                case "S32":
                    {
                        S32 s32 = new S32();
                        if (_vincolo.Contains(TipologiaVisualizzazione.DOPPIA))
                            s32.writeSezioneCombo(_dataThread);
                        else
                            s32.writeSezione(_dataThread);
                        break;
                    }
                case "S36":
                    {
                        // S36 reuses the S95 writer, gated by the active profile.
                        Presentation.Section.S95 s95 = new Presentation.Section.S95();
                        if (_dataThread.profiloIsAct)
                            s95.writeSezione(_dataThread);
                        break;
                    }
                case "S37":
                    {
                        S37 s37 = new S37();
                        s37.writeSezione(_dataThread);
                        break;
                    }
                case "S42":
                    {
                        S42 s42 = new S42();
                        // Title and intro are passed through the public properties, which return
                        // the same fields.
                        s42.TestoIntroduttivo = TestoIntroduttivo;
                        s42.TestoTitolo = Titolo;
                        s42.writeSezione(_dataThread);
                        break;
                    }
                case "S43":
                    {
                        S43 s43 = new S43();
                        s43.writeSezione(_dataThread);
                        break;
                    }
                case "S43BIS":
                    // Monitored areas use the BIS writer with the net-paid and gain-loss view
                    // switched off, titled with this section's title and tagged with area and
                    // project.
                    if (_areaprogettosottomonitoraggio)
                    {
                        S43BIS s43bis = new S43BIS();
                        s43bis.VersatoNetto_UtilePerdita = false;

                        s43bis.setTitolo(_titolo);

                        s43bis.Area = _areaprogettocodice;
                        s43bis.Progetto = _nomeprogetto;

                        s43bis.writeSezione(_dataThread);
                    }
                    else
                    {
                        // Non-monitored areas use the S43 writer, with the ordering passed as a
                        // string. For CC, the block prints only when the area differs from
                        // LastArea: it hides its section title, records the area and clears
                        // NuovaPaginaDopo. For NA, the section title is hidden. Other areas print
                        // with their title.
                        S43 s43 = new S43();
                        s43.Area = _areaprogettocodice;
                        s43.Progetto = _nomeprogetto;
                        s43.Area = _areaprogettocodice;
                        s43.Progetto = _nomeprogetto;
                        s43.OrdinamentoProgetto = _ordinamentoProgettoPerAreeMonitorate.ToString();
                        if (_areaprogettocodice.ToLower() == "cc")
                        {
                            if (_areaprogettocodice.ToLower() != LastArea)
                            {
                                s43.MostraTitoloSezione = false;
                                LastArea = _areaprogettocodice.ToLower();
                                s43.writeSezione(_dataThread);
                                NuovaPaginaDopo = false;
                            }
                        }
                        else
                        {
                            if (_areaprogettocodice.ToLower() == "na")
                                s43.MostraTitoloSezione = false;
                            s43.writeSezione(_dataThread);
                        }
                    }
                    break;
                case "S47":
                    {
                        S47 s47 = new S47();
                        // Skipped in DIAGNOSI reports, matching the loader.
                        if (_dataThread.ReportType().TipoReport != TipoReport.DIAGNOSI)
                            s47.writeSezione(_dataThread);
                       
                        break;
                    }
                case "S48":
                    {
                        S48 s48 = new S48();
                        s48.writeSezione(_dataThread);
                        break;
                    }
                case "S49":
                    {
                        S49 s49 = new S49();
                        s49.writeSezione(_dataThread);
                        break;
                    }
                case "S50":
                    {
                        S50 s50 = new S50();
                        s50.writeSezione(_dataThread);
                        break;
                    }
                case "S51":
                    {
                        S51 s51 = new S51();
                        s51.writeSezione(_dataThread);
                        break;
                    }
                case "S56":
                    {
                        S56 s56 = new S56();
                        s56.writeSezione(_dataThread);
                        break;
                    }
                case "S57":
                    {
                            
                        DataSetS57 a = new DataSetS57();
                        // The type of DatiSezione shows whether LoadDataSection kept S57 data or
                        // fell back to S56, and the matching writer is chosen. A DataSetS57
                        // instance is built only to obtain its type.
                        if (_dataThread.Data.DatiSezione.GetType() == a.GetType())
                        {
                            S57 s57 = new Presentation.Section.S57();
                            s57.writeSezione(_dataThread);
                        }
                        else
                        {
                            S56 s56 = new Presentation.Section.S56();
                            s56.writeSezione(_dataThread);
                        }
                        break;
                    }
                case "S57BIS":
                    {

                        S57BIS s57 = new S57BIS();
                        s57.TestoTitolo = _titolo;
                        s57.TestoIntroduttivo = _testoIntroduttivo;
                        s57.writeSezione(_dataThread);




                        break;
                    }
                case "S75":
                    {
                        S75 s75 = new S75();
                        s75.writeSezione(_dataThread);
                        break;
                    }
                case "S76":
                    {
                        S76 s76 = new Presentation.Section.S76();
                        // S76 sets the alternative mode through the property, and S76BIS below
                        // through the constructor. Both print the title and intro.
                        s76.modalitaRappresentazione = S76.EmodalitaRappresentazione.alternativa;
                        s76.setTitolo(_titolo);
                        s76.TestoIntroduttivo = _testoIntroduttivo;
                        s76.writeSezione(_dataThread);
                        break;
                    }
                case "S76BIS":
                    {
                        S76 s76 = new Presentation.Section.S76(S76.EmodalitaRappresentazione.alternativa);
                        s76.setTitolo(_titolo);
                        s76.TestoIntroduttivo = _testoIntroduttivo;
                        s76.writeSezione(_dataThread);
                        break;
                    }
                case "S80ALT":
                    {
                        S80ALT s80 = new S80ALT();
                        s80.setTitolo(_titolo);
                        s80.TestoIntroduttivo = _testoIntroduttivo;
                        s80.writeSezione(_dataThread);

                        break;
                    }
                case "S80":
                    {
                        S80 s80 = new Presentation.Section.S80();
                        s80.setTitolo(_titolo);
                        s80.TestoIntroduttivo = _testoIntroduttivo;
                        s80.writeSezione(_dataThread);

                        break;
                    }
                case "S80BIS":
                    {
                        S80BIS s80 = new Presentation.Section.S80BIS();
                        s80.setTitolo(_titolo);
                        s80.TestoIntroduttivo = _testoIntroduttivo;
                        s80.writeSezione(_dataThread);

                        break;
                    }
                case "S82":
                    {
                        S82 s823 = new S82();
                        s823.setTitolo(_titolo);
                        // The intro's variables are replaced against this section rather than
                        // against the data thread.
                        s823.TestoIntroduttivo = UtilityBusinessLayer.ReplaceVariables(_testoIntroduttivo, this);
                        s823.writeSezione(_dataThread);
                        break;
                    }
                case "S82BIS":
                    {
                        S82BIS s82 = new S82BIS();
                        s82.setTitolo(_titolo);
                        // For 'inv' areas, the main intro is used only when the project name is
                        // 'progetto investimento' (in any case) and there is exactly 1 investment
                        // project. Otherwise the alternative intro is filled, with the extra true
                        // argument. Other areas use the main intro.
                        if (_areaprogettocodice.ToLower() == "inv")
                        {
                            if (_nomeprogetto.ToLower() == "progetto investimento" && _numeroprogettiinvestimento == 1)
                                s82.TestoIntroduttivo = UtilityBusinessLayer.ReplaceVariables(_testoIntroduttivo, this);
                            else
                                s82.TestoIntroduttivo = UtilityBusinessLayer.ReplaceVariables(_testoIntroduttivoAlternativo, this, true);
                        }
                        else
                            s82.TestoIntroduttivo = UtilityBusinessLayer.ReplaceVariables(_testoIntroduttivo, this);
                        s82.writeSezione(_dataThread);
                        break;
                    }
                case "S83":
                    {
                        S83 s83 = new S83();
                        s83.HasSelectedPatrimNonRap = true; 
                        s83.setTitolo(_titolo);
                        if (_areaprogettocodice.ToLower() == "inv")
                        {
                            if (_nomeprogetto.ToLower() == "progetto investimento" && _numeroprogettiinvestimento == 1)
                            {
                                s83.TestoIntroduttivo = UtilityBusinessLayer.ReplaceVariables(_testoIntroduttivo, this);
                            }
                            else
                                s83.TestoIntroduttivo = UtilityBusinessLayer.ReplaceVariables(_testoIntroduttivoAlternativo, this, true);
                        }
                        else
                            s83.TestoIntroduttivo = UtilityBusinessLayer.ReplaceVariables(_testoIntroduttivo, this);

                        // A zero-valued monitored area, flagged during loading, replaces the intro
                        // with a fixed message and uses the text-only writer. S134 and S134BIS
                        // follow the same rule.
                        if (_vincolo.Contains(TipologiaVisualizzazione.AREA_MONITORATA_CON_CONTROVOLORE_0))
                        {
                            s83.TestoIntroduttivo = "I prodotti presenti in quest'area/progetto non contribuiscono al calcolo del rendimento. Il dettaglio viene fornito nel capitolo ''Patrimonio non rappresentabile.''";
                            s83.writeSezioneFormatoSoloTesto(_dataThread);
                        }
                        else
                            s83.writeSezione(_dataThread);
                      
                        break;
                    }
                case "S84":
                    {
                        S84 s84 = new S84();
                        s84.setTitolo(_titolo);
                        s84.TestoIntroduttivo = _testoIntroduttivo;
                        s84.writeSezione(_dataThread);
                        break;
                    }
                case "S85":
                    {
                        S85 s85 = new S85();
                        s85.setTitolo(_titolo);
                        s85.TestoIntroduttivo = _testoIntroduttivo;
                        s85.writeSezione(_dataThread);
                        break;
                    }
                case "S86":
                    {
                        S86 s86 = new S86();
                        s86.HasSelectedPatrimNonRap = true; 
                        s86.setTitolo(_titolo);
                        // S86 receives its variable-replaced intro through Header rather than
                        // TestoIntroduttivo.
                        s86.Header = UtilityBusinessLayer.ReplaceVariables(_testoIntroduttivo, this);
                        s86.writeSezione(_dataThread);
                        break;
                    }
                case "S88":
                    {
                        S88 s88 = new S88();
                        s88.setTitolo(_titolo);
                        // S88 is told to print area and project.
                        s88.StampaAreaProgetto = true;
                        s88.TestoIntroduttivo = _testoIntroduttivo;
                        s88.writeSezione(_dataThread);
                        break;
                    }
                case "S94":
                    {
                        // S94 draws nothing here.
                        break;
                    }
                case "S95":
                    {
                        Presentation.Section.S95 s95 = new Presentation.Section.S95();
                        if (_dataThread.profiloIsAct)
                            s95.writeSezione(_dataThread);
                        break;
                    }

                case "S96BIS":
                    {
                        S96 s96 = new Presentation.Section.S96();
                        // S96BIS differs from S96 only in also passing the title.
                        s96.Titolo = _titolo;
                        s96.TestoIntroduttivo = _testoIntroduttivo;
                        s96.writeSezione(_dataThread);
                        break;
                    }
                case "S96":
                    {
                        S96 s96 = new Presentation.Section.S96();
                        s96.TestoIntroduttivo = _testoIntroduttivo;
                        s96.writeSezione(_dataThread);
                        break;
                    }
                case "S102":
                    {
                        S102 s102 = new S102();
                        s102.Titolo = _titolo;
                        s102.TestoIntroduttivo = _testoIntroduttivo;
                        s102.writeSezione(_dataThread);
                        break;
                    }
                case "S103":
                    {
                        S103 s103 = new S103();

                        s103.TestoIntroduttivo = _testoIntroduttivo;

                        s103.writeSezione(_dataThread);
                        break;
                    }
                case "S128":
                    {
                        // From here, most codes draw only when the profile is active. If a
                        // section's data loaded but the profile is inactive, its chapter and
                        // paragraph headings stay on the page without a body.
                        S128 s128 = new Presentation.Section.S128();
                        if (_dataThread.profiloIsAct)
                            s128.writeSezione(_dataThread);
                        break;
                    }
                case "S129":
                    {
                        Presentation.Section.S129 s129 = new S129();
                        if (_dataThread.profiloIsAct)
                            s129.writeSezione(_dataThread);
                        break;
                    }
                case "S130":
                    {
                        Presentation.Section.S130 s130 = new Presentation.Section.S130();
                        if (_dataThread.profiloIsAct)
                            s130.writeSezione(_dataThread);
                        break;
                    }
                case "S131":
                    {
                        Presentation.Section.S131 s131 = new Presentation.Section.S131();
                        if (_dataThread.profiloIsAct)
                            s131.writeSezione(_dataThread);
                        break;
                    }
                case "S132":
                    {
                        S132 s132 = new S132();
                        if (_dataThread.profiloIsAct)
                            s132.writeSezione(_dataThread);
                        break;
                    }
                case "S133":
                    {
                        S133 s133 = new S133();
                        if (_dataThread.profiloIsAct)
                            s133.writeSezione(_dataThread);
                        break;
                    }
                case "S133BIS":
                    {
                        Presentation.Section.S133BIS s133BIS = new S133BIS();
                        if (_dataThread.profiloIsAct)
                            s133BIS.writeSezione(_dataThread);
                        break;
                    }
                case "S134":
                    {
                        S134 s134 = new Presentation.Section.S134();
                        s134.HasSelectedPatrimNonRap = true;
                        // A zero-valued area prints the fixed message in text-only form. Otherwise
                        // the full S134 writer runs, with no profile check.
                        if (_vincolo.Contains(TipologiaVisualizzazione.AREA_MONITORATA_CON_CONTROVOLORE_0))
                        {
                            s134.TestoIntroduttivo = "I prodotti presenti in quest'area/progetto non contribuiscono al calcolo del rendimento. Il dettaglio viene fornito nel capitolo ''Patrimonio non rappresentabile.''";
                            s134.writeSezioneFormatoSoloTesto(_dataThread);
                        }
                        else
                            s134.writeSezione(_dataThread);
                        break;
                    }
                case "S135":
                    {
                       S135 s135 = new Presentation.Section.S135();
                       if (_dataThread.profiloIsAct)
                           s135.writeSezione(_dataThread);
                        break;
                    }


                case "S134BIS":
                    {
                        S134BIS s134BIS = new Presentation.Section.S134BIS();
                        s134BIS.HasSelectedPatrimNonRap = true; 
                        if (_vincolo.Contains(TipologiaVisualizzazione.AREA_MONITORATA_CON_CONTROVOLORE_0))
                        {
                            s134BIS.TestoIntroduttivo = "I prodotti presenti in quest'area/progetto non contribuiscono al calcolo del rendimento. Il dettaglio viene fornito nel capitolo ''Patrimonio non rappresentabile.''";
                            s134BIS.writeSezioneFormatoSoloTesto(_dataThread);
                        }
                        else
                        {
                            // Unlike S134, the full S134BIS writer also needs an active profile,
                            // while the zero-value message prints regardless.
                            if (_dataThread.profiloIsAct)
                                s134BIS.writeSezione(_dataThread);
                        }
                        break;
                    }
                case "S137":
                    {
                        // S137 draws nothing, even though its loader ran.
                        break;
                    }
                case "S138":
                    {
                        Presentation.Section.S138 s138 = new Presentation.Section.S138();
                        if (_dataThread.profiloIsAct)
                            s138.writeSezione(_dataThread);
                        break;
                    }
                case "S139":
                    {
                        Presentation.Section.S139 s139 = new Presentation.Section.S139();
                        if (_dataThread.profiloIsAct)
                            s139.writeSezione(_dataThread);
                        break;
                    }
                case "S140":
                    {
                        Presentation.Section.S140 s140 = new Presentation.Section.S140();
                        if (_dataThread.profiloIsAct)
                            s140.writeSezione(_dataThread);
                        break;
                    }
                case "S141":
                    {
                        Presentation.Section.S141 s141 = new Presentation.Section.S141();
                        if (_dataThread.profiloIsAct)
                            s141.writeSezione(_dataThread);
                        break;
                    }
                case "S142":
                    {
                        Presentation.Section.S142 s142 = new Presentation.Section.S142();
                        if (_dataThread.profiloIsAct)
                            s142.writeSezione(_dataThread);
                        break;
                    }
                case "S143":
                    {
                        Presentation.Section.S143 s143 = new Presentation.Section.S143();
                        if (_dataThread.profiloIsAct)
                            s143.writeSezione(_dataThread);
                        break;
                    }
                case "S144":
                    {
                        Presentation.Section.S144 s144 = new Presentation.Section.S144();
                        if (_dataThread.profiloIsAct)
                            s144.writeSezione(_dataThread);
                        break;
                    }
                case "S145":
                    {
                        Presentation.Section.S145 s145 = new Presentation.Section.S145();
                        if (_dataThread.profiloIsAct)
                            s145.writeSezione(_dataThread);
                        break;
                    }
                case "S146":
                    {
                        Presentation.Section.S146 s146 = new Presentation.Section.S146();
                        if (_dataThread.profiloIsAct)
                            s146.writeSezione(_dataThread);
                        break;
                    }
                case "S147":
                    {
                        Presentation.Section.S147 s147 = new Presentation.Section.S147();
                        if (_dataThread.profiloIsAct)
                            s147.writeSezione(_dataThread);
                        break;
                    }
                case "S148":
                    {
                        Presentation.Section.S148 s148 = new Presentation.Section.S148();
                        if (_dataThread.profiloIsAct)
                            s148.writeSezione(_dataThread);
                        break;
                    }
                case "S149":
                    {
                        Presentation.Section.S149 s149 = new Presentation.Section.S149();
                        if (_dataThread.profiloIsAct)
                            s149.writeSezione(_dataThread);
                        break;
                    }
                case "S150":
                    {
                        Presentation.Section.S150 s150 = new Presentation.Section.S150();
                        if (_dataThread.profiloIsAct)
                            s150.writeSezione(_dataThread);
                        break;
                    }
                case "S151":
                    {
                        Presentation.Section.S151 s151 = new Presentation.Section.S151();
                        if (_dataThread.profiloIsAct)
                            s151.writeSezione(_dataThread);
                        break;
                    }
                case "S152":
                    {
                        Presentation.Section.S152 s152 = new Presentation.Section.S152();
                        if (_dataThread.profiloIsAct)
                            s152.writeSezione(_dataThread);
                        break;
                    }
                case "S153":
                    {
                        Presentation.Section.S153 s153 = new Presentation.Section.S153();
                        // S153 to S156 print without a profile check.
                        s153.writeSezione(_dataThread);
                        break;
                    }
                case "S154":
                    {
                        Presentation.Section.S154 s154 = new Presentation.Section.S154();
                        s154.writeSezione(_dataThread);
                        break;
                    }
                case "S155":
                    {
                        Presentation.Section.S155 s155 = new Presentation.Section.S155();
                        s155.writeSezione(_dataThread);
                        break;
                    }
                case "S156":
                    {
                        Presentation.Section.S156 s156 = new Presentation.Section.S156();
                        s156.writeSezione(_dataThread);
                        break;
                    }
                case "S157":
                    {
                        
                        Presentation.Section.S157 s157 = new Presentation.Section.S157();
                        // S157 receives the title and intro, as S57BIS does.
                        s157.TestoTitolo = _titolo;
                        s157.TestoIntroduttivo = _testoIntroduttivo;
                        s157.writeSezione(_dataThread);
                        break;
                    }
                case "S158":
                    {
                        Presentation.Section.S158 s158 = new Presentation.Section.S158();
                        if (_dataThread.profiloIsAct)
                            s158.writeSezione(_dataThread);
                        break;
                    }
                case "S159":
                    {
                        Presentation.Section.S159 s159 = new Presentation.Section.S159();
                        if (_dataThread.profiloIsAct)
                            s159.writeSezione(_dataThread);
                        break;
                    }
                case "S160":
                    {
                        Presentation.Section.S160 s160 = new Presentation.Section.S160();
                        s160.writeSezione(_dataThread);
                        break;
                    }
                case "S162":
                    {
                        Presentation.Section.S162 s162 = new Presentation.Section.S162();
                        s162.writeSezione(_dataThread);
                        break;
                    }
                case "S163":
                    {
                        Presentation.Section.S163 s163 = new Presentation.Section.S163();
                        if (_vincolo.Contains(TipologiaVisualizzazione.DOPPIA))
                            s163.writeSezioneCombo(_dataThread);
                        else
                            s163.writeSezione(_dataThread);

                        break;
                    }
                case "S164":
                    {
                        Presentation.Section.S164 s164 = new Presentation.Section.S164();
                        s164.writeSezione(_dataThread);
                        break;
                    }
                case "S165":
                    {
                        Presentation.Section.S165 s165 = new Presentation.Section.S165();
                        s165.writeSezione(_dataThread);
                        break;
                    }
                case "S166":
                    {
                        Presentation.Section.S166 s166 = new Presentation.Section.S166();
                        s166.writeSezione(_dataThread);
                        break;
                    }
                case "S167":
                    {
                        Presentation.Section.S167 s167 = new Presentation.Section.S167();
                        s167.Titolo = _titolo;
                        s167.TestoIntroduttivo = _testoIntroduttivo;
                        s167.writeSezione(_dataThread);
                        break;
                    }
                case "S168":
                    {
                        Presentation.Section.S168 s168 = new Presentation.Section.S168();

                        s168.TestoIntroduttivo = _testoIntroduttivo;

                        s168.writeSezione(_dataThread);
                        break;
                    }
                case "S169":
                    {
                        Presentation.Section.S169 s169 = new Presentation.Section.S169();
                        
                        s169.TestoIntroduttivo = _testoIntroduttivo;
                        s169.writeSezione(_dataThread);
                        break;
                    }
                case "S170":
                    {
                        Presentation.Section.S170 s170 = new Presentation.Section.S170();
                        s170.TestoIntroduttivo = TestoIntroduttivo;
                        s170.TestoTitolo = Titolo;
                        s170.writeSezione(_dataThread);
                        break;
                    }
                case "S171":
                    {
                        Presentation.Section.S171 s171 = new Presentation.Section.S171();
                        // Alternative mode, as in S76.
                        s171.modalitaRappresentazione = S171.EmodalitaRappresentazione.alternativa;
                        s171.setTitolo(_titolo);
                        s171.TestoIntroduttivo = _testoIntroduttivo;
                        s171.writeSezione(_dataThread);
                        break;
                    }
                case "S172":
                    {
                        // For S172 to S176, the writer is only built when the profile is active.
                        if (_dataThread.profiloIsAct)
                        {
                            S172 s172 = new S172();
                            s172.writeSezione(_dataThread);
                        }
                        break;
                    }
                case "S173":
                    {
                        if (_dataThread.profiloIsAct)
                        {
                            Presentation.Section.S173 s173 = new Presentation.Section.S173();
                            s173.writeSezione(_dataThread);
                        }
                        break;
                    }
                case "S174":
                    {
                        if (_dataThread.profiloIsAct)
                        {
                            Presentation.Section.S174 s174 = new Presentation.Section.S174();
                            s174.writeSezione(_dataThread);
                        }
                        break;
                    }
                case "S175":
                    {
                        if (_dataThread.profiloIsAct)
                        {
                            Presentation.Section.S175 s175 = new Presentation.Section.S175();
                            s175.writeSezione(_dataThread);
                        }
                        break;
                    }
                case "S176":
                    {
                        if (_dataThread.profiloIsAct)
                        {
                            Presentation.Section.S176 s176 = new Presentation.Section.S176();
                            s176.writeSezione(_dataThread);
                        }
                        break;
                    }
                case "S177":
                    {
                        Presentation.Section.S177 s177 = new Presentation.Section.S177();
                        if (_dataThread.profiloIsAct)
                            s177.writeSezione(_dataThread);
                        break;
                    }
                case "S178":
                    {
                        Presentation.Section.S178 s178 = new Presentation.Section.S178();
                        if (_dataThread.profiloIsAct)
                            s178.writeSezione(_dataThread);
                        break;
                    }

                case "S179":
                    {
                        Presentation.Section.S179 s179 = new Presentation.Section.S179();
                        if (_dataThread.profiloIsAct)
                            s179.writeSezione(_dataThread);
                        break;
                    }
                case "S180":
                    {
                        Presentation.Section.S180 s180 = new Presentation.Section.S180();
                        if (_dataThread.profiloIsAct)
                            s180.writeSezione(_dataThread);
                        break;
                    }
                case "S331":
                    {
                        Presentation.Section.S331 s331 = new Presentation.Section.S331();
                        if (_dataThread.profiloIsAct)
                            s331.writeSezione(_dataThread);
                        break;
                    }
                case "S332":
                    {
                        Presentation.Section.S332 s332 = new Presentation.Section.S332();
                        // S332 follows the DOPPIA rule with no profile check.
                        if (_vincolo.Contains(TipologiaVisualizzazione.DOPPIA))
                            s332.writeSezioneCombo(_dataThread);
                        else
                            s332.writeSezione(_dataThread);

                        break;
                    }
                case "S333":
                    {
                        Presentation.Section.S333 s333 = new Presentation.Section.S333();
                        if (_dataThread.profiloIsAct)
                            s333.writeSezione(_dataThread);
                        break;
                    }
                case "S334":
                    {
                        Presentation.Section.S334 s334 = new Presentation.Section.S334();
                        if (_dataThread.profiloIsAct)
                            s334.writeSezione(_dataThread);
                        break;
                    }
            }
            #endregion

        }
        #endregion
        

        #region gestione vincolo
        /// <summary>
        /// Final gate after a positive Esito; returning true holds back printing. S76 and S77 print
        /// only with SISTAMPA in _vincolo, and every other code returns false. A held-back section
        /// also prints no chapter or paragraph heading, since those are drawn only in the same
        /// block of Disegna.
        /// </summary>
        private bool BloccaStampaPERUlterioriVincoli()
        {
            switch (_codice)
            {
                case "S76":
                    {
                        if (!_vincolo.Contains(TipologiaVisualizzazione.SISTAMPA))
                            return true;
                        break;
                    }
                case "S77":
                    {
                        if (_vincolo.Contains(TipologiaVisualizzazione.SISTAMPA))
                            return false;
                        else
                            return true;
                    }
            }
            return false;
        }
        #endregion

        #region carica vincoli
        /// <summary>
        /// Appends one TipologiaVisualizzazione per row, matching the trimmed
        /// CodiceVincoloApplicativo text exactly and case-sensitively. Unknown codes are ignored,
        /// and the list is not cleared first, so a repeated row or a second call adds again;
        /// because only Contains is used, repeats change nothing.
        /// AREA_MONITORATA_CON_CONTROVOLORE_0 cannot come from here, because only loading sets it.
        /// </summary>
        public void ImpostaVincoli(DataTable datatableVincoli)
        {
            foreach (DataRow dr in datatableVincoli.Rows)
            {
                // A DBNull code becomes an empty string through ToString and matches no case.
                switch (dr["CodiceVincoloApplicativo"].ToString().Trim())
                {
                    // Each case appends the enum member with the same name as the code text.
                    case "TORTA":
                        {
                            _vincolo.Add(TipologiaVisualizzazione.TORTA);
                            break;
                        }
                    case "BARRE":
                        {
                            _vincolo.Add(TipologiaVisualizzazione.BARRE);
                            break;
                        }
                    case "SINGOLA":
                        {
                            _vincolo.Add(TipologiaVisualizzazione.SINGOLA);
                            break;
                        }
                    case "DOPPIA":
                        {
                            _vincolo.Add(TipologiaVisualizzazione.DOPPIA);
                            break;
                        }
                    case "NO_CONFRONTO":
                        {
                            _vincolo.Add(TipologiaVisualizzazione.NO_CONFRONTO);
                            break;
                        }
                    case "CONFRONTO":
                        {
                            _vincolo.Add(TipologiaVisualizzazione.CONFRONTO);
                            break;
                        }
                    case "PERFORMANCE":
                        {
                            _vincolo.Add(TipologiaVisualizzazione.PERFORMANCE);
                            break;
                        }
                    case "VERSATONETTO_UTILEPERDITA":
                        {
                            _vincolo.Add(TipologiaVisualizzazione.VERSATONETTO_UTILEPERDITA);
                            break;
                        }
                    case "RENDIMENTO_DA_INIZIOANNO":
                        {
                            _vincolo.Add(TipologiaVisualizzazione.RENDIMENTO_DA_INIZIOANNO);
                            break;
                        }
                    case "RENDIMENTO_DA_SOTTOSCRIZIONE":
                        {
                            _vincolo.Add(TipologiaVisualizzazione.RENDIMENTO_DA_SOTTOSCRIZIONE);
                            break;
                        }
                    case "RAGGRUPPAMENTO_PER_AREA":
                        {
                            _vincolo.Add(TipologiaVisualizzazione.RAGGRUPPAMENTO_PER_AREA);
                            break;
                        }
                    case "RAGGRUPPAMENTO_PER_TIPOLOGIA":
                        {
                            _vincolo.Add(TipologiaVisualizzazione.RAGGRUPPAMENTO_PER_TIPOLOGIA);
                            break;
                        }
                    case "SISTAMPA":
                        {
                            _vincolo.Add(TipologiaVisualizzazione.SISTAMPA);
                            break;
                        }
                    case "NO_NOMECLIENTE_PER_COPERTINA":
                        {
                            _vincolo.Add(TipologiaVisualizzazione.NO_NOMECLIENTE_PER_COPERTINA);
                            break;
                        }
                    case "NOTA_DETTAGLIO_PATRIM_NONRAPP_ASSET":
                        {
                            _vincolo.Add(TipologiaVisualizzazione.NOTA_DETTAGLIO_PATRIM_NONRAPP_ASSET);
                            break;
                        }
                    case "NOTA_DETTAGLIO_PATRIM_NONRAPP_POLITICAINV":
                        {
                            _vincolo.Add(TipologiaVisualizzazione.NOTA_DETTAGLIO_PATRIM_NONRAPP_POLITICAINV);
                            break;
                        }
                    case "RISCHIO":
                        {
                            _vincolo.Add(TipologiaVisualizzazione.RISCHIO);
                            break;
                        }
                }
            }




        }



        #endregion
    }
}
