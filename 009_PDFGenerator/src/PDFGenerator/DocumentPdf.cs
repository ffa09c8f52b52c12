/*
 * Builds a paginated PDF report with DynamicPDF. Callers write chapters, sections, text, charts
 * and tables onto the current page at a vertical cursor, and each writing method opens a new page
 * through addPage when checkMargin or its own height test finds too little room. Body pages
 * collect in _core and cover and index pages in _index, while chapter and section titles add rows
 * to _strutturaIndice; completeIndice later shifts those rows' page numbers by the count of front
 * pages. getData assembles index pages, body pages and the optional glossary into _document, draws
 * it once and caches the bytes in _data. The letter methods merge a letter ahead of those bytes
 * into _documentoFinale, which scriviSuFileSystem writes to disk and insertIntoDB stores.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Drawing;
using DataAccessLayer;
using Dundas.Charting.WebControl;
using System.IO;
using PDFGenerator;
using GardaZa.Utilities;

using ceTe.DynamicPDF;
using ceTe.DynamicPDF.Merger; 
using ceTe.DynamicPDF.PageElements;
using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.BusinessLayer.Utils;
using PDFGenerator.Presentation;
using System.Collections.Generic;
using NLog;
using FontFamily = ceTe.DynamicPDF.FontFamily;
using Rectangle = System.Drawing.Rectangle;
using GestoreLettera = PDFGeneratorLetteraBenvenuto.GestoreLettera;

namespace PDFGenerator
{
    ///<summary> Classe DocumentPDF.cs utilizzata da ogni report per la generazione del PDF
    /// </summary>
    public class DocumentPDF
    {
        #region PROPERTIES
        private String _tipologia;
        /// <summary>
        /// Front pages, covers first and then index pages; getData copies only the first _indexPage
        /// entries of this list into the document.
        /// </summary>
        private ArrayList _index;
        /// <summary>
        /// Body pages in creation order. getPageAt and WriteNote address them with a zero-based
        /// index, while index rows and DocumentNotes store one-based page numbers.
        /// </summary>
        private ArrayList _core;
        /// <summary>
        /// Count of front pages claimed in _index. creaCopertina and completeIndice raise it but
        /// creaIndice does not, so after the covers it is also the position of the first index
        /// page, which completeIndice reads.
        /// </summary>
        private int _indexPage;
        /// <summary>
        /// Body pages created so far, which is also the one-based number of the newest body page;
        /// updateIndice stores this value in each index row.
        /// </summary>
        private int _corePage;//numero della pagina dove sto scrivendo
        /// <summary>
        /// Equals _corePage except after returnLastPage, which lowers it by one; addPage and
        /// setLastPos compare the two to decide between creating a page and going back to
        /// _backPage.
        /// </summary>
        private int _currentPage;
        private float _margineUP;
        private float _pageHeight; //altezza della pagina
        /// <summary>
        /// Space reserved at the page bottom. setNotaPièDiPagina raises it by each note's height,
        /// and addPage and completeIndice reset it to 105, so checkMargin keeps body text above
        /// placed notes.
        /// </summary>
        private float _margineDOWN;
        private float _margineLEFT;
        private float _margineRIGHT;
        /// <summary>
        /// Pending height set by setPotenzialeLastPos. getLastPos and setLastPos consume it to move
        /// the cursor past the taller of two side-by-side blocks, and setSezFooter uses it as a
        /// minimum offset.
        /// </summary>
        private float _writableYPot;
        public string LastSectionCheckIn { get; set; }
        /// <summary>
        /// Vertical position of the next entry on the index page currently being filled.
        /// </summary>
        private float _indiceY;
        /// <summary>
        /// Vertical cursor on the current page: the y where the next block is written. Most title
        /// and header methods move it, while writeText and the chart methods place elements without
        /// moving it.
        /// </summary>
        private float _writableY;
        /// <summary>
        /// Gap that setLastPos adds after each finished block.
        /// </summary>
        private int _sectionSpace;
        private int _numlastpage;
        private bool _glossario;
        /// <summary>
        /// Set by creaIndice. While it is false, titles are still drawn but no index rows are
        /// recorded and completeIndice adds nothing.
        /// </summary>
        private bool _activeIndex;
        /// <summary>
        /// Merged output. It stays an empty merge document until a letter method assigns the merge
        /// of a letter and the report; NumPage, scriviSuFileSystem and insertIntoDB read it.
        /// </summary>
        private ceTe.DynamicPDF.Merger.MergeDocument _documentoFinale;
        /// <summary>
        /// Index rows in the order the titles were written, each holding its type, its numbered
        /// title and its body page.
        /// </summary>
        private DataSetIndice _strutturaIndice;
        private MemoryStream _imgGrafico;
        /// <summary>
        /// Chapter counter and the number the next section of that chapter will receive; every
        /// chapter title resets the section number to 1.
        /// </summary>
        private int _chapterNum;
        private int _sectionNum;
        /// <summary>
        /// Document that getData fills with front, body and glossary pages before drawing.
        /// </summary>
        private Document _document;
        private BusinessLayer.ReportType _reportType;
        private BusinessLayer.DataThread _dataThread;
        private ceTe.DynamicPDF.Text.OpenTypeFont _verdana;
        private ceTe.DynamicPDF.Text.OpenTypeFont _verdanaBold;
        private ceTe.DynamicPDF.Text.OpenTypeFont _verdanaItalic;
        private ceTe.DynamicPDF.Text.OpenTypeFont _verdanaBoldItalic;
        /// <summary>
        /// Page that every write method adds its elements to.
        /// </summary>
        private ceTe.DynamicPDF.Merger.ImportedPage _page;
        /// <summary>
        /// Most recent index page made by creaIndice.
        /// </summary>
        private ceTe.DynamicPDF.Merger.ImportedPage _indice;
        /// <summary>
        /// Later page saved by returnLastPage, so that addPage or a jump in setLastPos can return
        /// to it after writing on the earlier page.
        /// </summary>
        private ceTe.DynamicPDF.Merger.ImportedPage _backPage;
        /// <summary>
        /// Cursor value saved by addPage before a page change and by setLastPos; returnLastPage
        /// restores it.
        /// </summary>
        private float _writableYold;
        /// <summary>
        /// Drawn PDF bytes. Once set, getData returns them without redrawing, and the letter
        /// methods replace them with the merged output.
        /// </summary>
        private byte[] _data;
        private string _banca;
        int _numNotePiePaginaVarProxato = 0;
        private string _notaPieDiPagina;
        private bool _flagnotaPieDiPagina;
        /// <summary>
        /// Jump flag stored with the pending height. When it is set and the writer is on an earlier
        /// page, setLastPos returns to _backPage.
        /// </summary>
        private bool _saltoPagina;
        private string _AsteriscoVarProxato;
        private string _AsteriscoGradoCopertura;
        /// <summary>
        /// Footnotes collected for the current page. addPage prints and clears them, while the
        /// table variant of addPage keeps those that belong to the given table.
        /// </summary>
        private ListaNote _note = new ListaNote();
        /// <summary>
        /// Y of the next footnote. Notes stack upward from 740, and every page change resets this
        /// value.
        /// </summary>
        private float _ynotapiedipagina = 740;

        /// <summary>
        /// Supplies the template PDFs, the band colour and the footer margins that match the
        /// contract type, the network and the periodic flag.
        /// </summary>
        private TemplateProvider _templateProvider;

        public int AreasCount { get; set; }
        /// <summary>
        /// Per-page positions for one shared note: each row ties an area name to a note position on
        /// a one-based body page. AddDocumentNote fills the table and WriteNote consumes and clears
        /// it.
        /// </summary>
        public DataTable Areas { get; set; }
        public DataTable DocumentNotes { get; set; }

        private static NLog.Logger logger = LogManager.GetCurrentClassLogger();
        #endregion
        #region COSTRUTTORE
        /// <summary>
        /// The order at the end of this constructor matters: the fonts must exist before addPage,
        /// because addPage stamps header and footer labels with them on the first page.
        /// </summary>
        public DocumentPDF(BusinessLayer.DataThread dataThread, string tipoReport)
        {
            
            _dataThread = dataThread;

            _templateProvider = new TemplateProvider((int)dataThread.TipoContratto, dataThread.Rete, dataThread.Periodico);

            _index = new ArrayList();
            _core = new ArrayList();
            _indexPage = 0;
            _corePage = 0;//numero della pagina dove sto scrivendo
            _currentPage = 0;
            _margineUP = 160;
            // 841.9 points is the A4 height; with the default bottom reserve of 105 points, the
            // writable limit is 736.9.
            _pageHeight = 841.9F; //altezza della pagina
            _margineDOWN = 105;
            _margineLEFT = 42;
            _margineRIGHT = 259;
            _writableYPot = 0;
            _sectionSpace = 30;
            _numlastpage = -1;
            _glossario = false;
            _activeIndex = false;
            _strutturaIndice = new DataSetIndice();
            _imgGrafico = new MemoryStream();
            _documentoFinale = new ceTe.DynamicPDF.Merger.MergeDocument();
            _chapterNum = 0;
            _sectionNum = 0;
            _document = new ceTe.DynamicPDF.Document();
            // Only the stored Descrizione is upper-cased, so tipoReport must already be upper case
            // to match. Find yields null when nothing matches, and the next line reads from the
            // result.
            _reportType = _dataThread.ReportsType.Find(r => r.Descrizione.ToUpper() == tipoReport);
            _document.Title = _reportType.Descrizione;
            _document.CompressionLevel = 9;
            _AsteriscoVarProxato = "";
            _AsteriscoGradoCopertura = "";
            LastSectionCheckIn = "";
            AreasCount = 0;
            Areas = new DataTable();
            DocumentNotes = new DataTable();
            DocumentNotes.Columns.Add("Area", typeof(string));
            DocumentNotes.Columns.Add("Posizione", typeof(float));
            DocumentNotes.Columns.Add("Pagina", typeof(short));
        


            #region CREA IDENTIFY PDFDOCUMENT
            // The license key comes from the application settings. If registering it fails, the
            // error is logged with the client's tax code and rethrown, so construction fails.
            string lincenza = UtilityManager.getAppSetting("Licenza");
            try
            {
                Document.AddLicense(lincenza);
            }
            catch (Exception ex)
            {
                // Failures of the logger itself are ignored, so the exception that gets rethrown
                // is the original one.
                try { logger.Error(ex.Message + " " + dataThread.CodiceFiscale); } catch { }
                throw;
            }
            // Readers are told not to allow copying or editing of the content.
            StandardSecurity security = new StandardSecurity();
            security.AllowCopy = false;
            security.AllowEdit = false;
            _document.Security = security;
            // PDF 1.4 with PDF/X-1a:2003 conformance. That standard needs an output intent, which
            // the next lines build from an ICC profile embedded in the assembly.
            _document.PdfVersion = ceTe.DynamicPDF.PdfVersion.v1_4;
            _document.PdfXVersion = ceTe.DynamicPDF.PdfXVersion.PDF_X_1a_2003;

            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
            string path_profile_ch = UtilityManager.getAppSetting("ICCprofile");
            // The resource name comes from settings, and the profile is read from the assembly's
            // manifest resources.
            System.IO.Stream profilestream = assembly.GetManifestResourceStream(path_profile_ch);
            ceTe.DynamicPDF.IccProfile icprofile = new ceTe.DynamicPDF.IccProfile(profilestream);
            string dest = UtilityManager.getAppSetting("ICCconfiguration");
            string dest1 = UtilityManager.getAppSetting("ICCconfiguration1");
            string dest2 = UtilityManager.getAppSetting("ICCconfiguration2");
            string dest3 = UtilityManager.getAppSetting("ICCconfiguration3");
            OutputIntent intent = new OutputIntent(dest, dest1, dest2, dest3, icprofile);
            _document.OutputIntents.Add(intent);
            _document.Trapped = ceTe.DynamicPDF.Trapped.True;
            #endregion CREA IDENTIFY PDFDOCUMENT
            // Writing starts at the top margin of 160 points; the first addPage saves this value
            // into _writableYold and sets the cursor to it again.
            _writableY = _margineUP;
            this.createFont();
            // With _corePage and _currentPage both 0, addPage takes its new-page branch. It
            // imports the first template page into _core, stamps it and sets both counters to 1.
            this.addPage();
        }
        #endregion

        #region GENERAZIONE GRAFICA E FONT

        /// <summary>Metodo per la generazione del layout generale di un documento. Crea la colonna di sinistra nella quale
        /// verranno scritti i titoli con i numeri di pagina e genera poi la testatina nella parte superiore</summary>
        private void SetTemplate(ImportedPage p)
        {
            //testata report
            p.Elements.Add(new ceTe.DynamicPDF.PageElements.Label("REPORT " + _document.Title.ToUpper(), 38, 43, 250, 12, _verdanaBold, 11, _templateProvider.ChapterFontColor));
            //numero pagina
            p.Elements.Add(new PageNumberingLabel("pagina %%SP%% di %%ST%%", 0, 820, 542, 12, _verdana, 7, TextAlign.Right));
        }

        /// <summary>Aggiunge il nome del cliente alla pagina passata sotto al numero di pagine a bordo pagina</summary>
        public void insertCliente()
        {
            // Writes the production date and the client name in the footer area of the current
            // page.
            this.setPageFooterNomeCliente(_page);

        }
        /// <summary>ritorna la pagina corrente</summary>
        public ceTe.DynamicPDF.Merger.ImportedPage getCurrentPage()
        {
            return _page;
        }
        /// <summary>ritorna la pagina all'indice indicato</summary>
        public ceTe.DynamicPDF.Merger.ImportedPage getPageAt(int index)
        {
            //ritorna la pagina in base all'indice nell'arraylist
            return (ceTe.DynamicPDF.Merger.ImportedPage)_core[index];

        }
        /// <summary>ritorna la distanza tra le sezioni</summary>
        public float getSectionSpace()
        {
            return _sectionSpace;
        }
        /// <summary>Crea i tipi di font disponibili per l'allinemanto del testo nel documento
        ///</summary>

        private void createFont()
        {
            _verdana = Globals.OpenTypeFontVerdana;
            _verdanaBold = Globals.OpenTypeFontVerdanaB;
            // Both the italic and the bold-italic slots receive the same font object.
            _verdanaItalic = Globals.OpenTypeFontVerdanaZ;
            _verdanaBoldItalic = Globals.OpenTypeFontVerdanaZ;
        }
        #endregion
        #region NOTE
        /// <summary>
        /// Prints the footnotes collected for the page being left. addPage calls it before
        /// switching, so the notes land on the old page.
        /// </summary>
        public void StampaNote()
        {
            // Sorting by asterisk number and then reversing gives descending order. The loop keeps
            // one note per asterisk number, the first one met in that order, and that list
            // replaces _note.
            _note.Sort((nota, nota2) => nota.NumeroAsterisco.CompareTo(nota2.NumeroAsterisco));
            _note.Reverse();
            ListaNote note = new ListaNote();
            foreach (Nota objNota in _note)
            {
                if (note.Find(nota => nota.NumeroAsterisco == objNota.NumeroAsterisco) == null)
                    note.Insert(objNota);
            }
            this._note = note;

            //stampo le note a pie' di pagina
            foreach (Nota objNota in _note.FindAll(t => t.Posizionamento == Nota.TipologiaPosizionamento.PièDiPagina && t.Stato == Nota.StatoNota.DaStampare))
            {
                // Only footer notes still marked to print are placed, and each is then marked
                // printed so a later call does not repeat it. A note over 200 characters first
                // moves up 10, and the next position drops by 22 instead of 12. Starting from 740,
                // a short note sits at 740 and a following long note at 718, which leaves 696 for
                // the next one. A note of exactly 200 characters gets no first shift but the 22
                // drop.
                if (objNota.Testo.Length > 200)
                    _ynotapiedipagina -= 10;
                this.writeText(_margineLEFT, _ynotapiedipagina, objNota.Testo, 7, 512);
                objNota.Stato = Nota.StatoNota.Stampata;
                if (objNota.Testo.Length < 200)
                    _ynotapiedipagina -= 12;
                else
                    _ynotapiedipagina -= 22;
            }
        }
        /// <summary>
        /// Same placement as the overload without parameters, but it prints every footer note
        /// whatever its state and leaves the states unchanged. addPage(idtabella, false) calls it
        /// when a table continues, so the notes it keeps are printed again on the next page.
        /// </summary>
        public void StampaNote(string idtabella)
        {
            _note.Sort((nota, nota2) => nota.NumeroAsterisco.CompareTo(nota2.NumeroAsterisco));
            _note.Reverse();
            ListaNote note = new ListaNote();
            foreach (Nota objNota in _note)
            {
                if (note.Find(nota => nota.NumeroAsterisco == objNota.NumeroAsterisco) == null)
                    note.Insert(objNota);
            }
            this._note = note;

            //stampo le note a pie' di pagina
            foreach (Nota objNota in _note.FindAll(t => t.Posizionamento == Nota.TipologiaPosizionamento.PièDiPagina))
            {
                if (objNota.Testo.Length > 200)
                    _ynotapiedipagina -= 10;
                this.writeText(_margineLEFT, _ynotapiedipagina, objNota.Testo, 7, 512);
                if (objNota.Testo.Length < 200)
                    _ynotapiedipagina -= 12;
                else
                    _ynotapiedipagina -= 22;
            }
        }

        /// <summary>
        /// Records where the shared note sits on a page. Rows with the same area (compared
        /// case-insensitively), the same page and a position still 0 take pos; if none match, a new
        /// row is added. Adding with pos 0 and later with the real position therefore fills in the
        /// placeholder.
        /// </summary>
        public void AddDocumentNote(string area, float pos, int pag)
        {
            var rows = DocumentNotes.AsEnumerable().Where(x => x.Field<string>("Area").ToUpper().Equals(area.ToUpper()) && x.Field<float>("Posizione") == 0 && x.Field<Int16>("Pagina") == pag);
            int count = 0;
            foreach (DataRow row in rows)
            {
                row["Posizione"] = pos;
                count++;
            }
            if (count == 0)
                DocumentNotes.Rows.Add(new object[] { area, pos, pag });
        }

        public void WriteNote(string note)
        {
            // Pages run from the lowest to the highest page number stored. With no rows, Compute
            // returns DBNull, which Convert.ToInt16 cannot convert, so this needs at least one
            // AddDocumentNote call first.
            Int16 min = Convert.ToInt16(DocumentNotes.Compute("MIN([Pagina])", ""));
            Int16 max = Convert.ToInt16(DocumentNotes.Compute("MAX([Pagina])", ""));

            float initHeight = 710f;
            float height = 710;

            // Every page in the range gets the note, including pages in between that have no row.
            // Page numbers are one-based here, hence i - 1 into _core.
            for (int i = min; i <= max; i++)
            {
                var page = this.getPageAt(i - 1);
                var rows = new DataView(DocumentNotes, "Pagina = " + i, "", DataViewRowState.CurrentRows);
                // The note's top is 710 unless exactly one row exists for the page with a non-zero
                // position; then the note sits 8 points above that position, so a row at 500 puts
                // it at 492.
                if (rows.Count == 0 || rows.Count > 1)
                    height = initHeight;
                else if (rows.Count == 1)
                    height = (float)rows.ToTable().Rows[0]["Posizione"] == 0 ? initHeight : (float)rows.ToTable().Rows[0]["Posizione"] - 8;

                var testo = new FormattedTextArea(note, this.getMargineLeft(), height, 510F, 50F, new FontFamily("pipp", Globals.OpenTypeFontVerdana, Globals.OpenTypeFontVerdanaB, Globals.OpenTypeFontVerdanaZ, Globals.OpenTypeFontVerdanaZ), 7, false);
                // Height becomes what the justified text needs, so the 50 passed to the
                // constructor is only the first value.
                testo.Height = testo.GetRequiredHeight();
                testo.Style.Paragraph.Align = TextAlign.Justify;
                page.Elements.Add(testo);
            }

            // Clearing the table lets a later note start from empty positions.
            DocumentNotes.Clear();
        }
       
        /// <summary>
        /// Appends glossary pages straight to _document. getData calls this after adding the index
        /// and body pages, so the glossary comes last, matching the page number completeIndice
        /// prints for it.
        /// </summary>
        private void addGlossario()
        {
            // Which glossary pages are used depends on report type, network, contract, two flags,
            // the adequacy check and whether the client is professional, passed as the string 1 or
            // 0.
            int iIsPrivate = _dataThread.IsProffesionalClient ? 1 : 0;
            bool bloccosconf = System.Convert.ToBoolean(_dataThread.clienteAdeguato(_dataThread.Rete, _dataThread.CodiceFiscale, _dataThread.Periodico));
            PDFGenerator.Presentation.TemplateGenerator.TemplateGenerator tg = new PDFGenerator.Presentation.TemplateGenerator.TemplateGenerator();

            List<ImportedPage> pagineGlossario = tg.getGlossario(_dataThread.TipoReport.ToUpper(), _dataThread.Rete.ToUpper(), _dataThread.TipoContratto, _dataThread.Periodico, _dataThread.Flagnqp, _dataThread.Flagprlrde, iIsPrivate.ToString(), bloccosconf);

            // Glossary pages come from templates, so each one gets the same header, page
            // numbering, agent footer and client footer as the body pages.
            foreach (ImportedPage p in pagineGlossario)
            {
                this.SetTemplate(p);
                this.setPageFooter(p);
                this.setPageFooterNomeCliente(p);
                // These pages are added to _document only, not to _core, so getPageAt cannot reach
                // them.
                _document.Pages.Add(p);
            }
            // These index updates happen after getData has already copied _index into _document,
            // so they add no pages to this drawing.
            _index.Add(_indice);
            _indiceY = _margineUP + 30;

            _activeIndex = true;
            _indexPage += 1;
            _indiceY = _margineUP;
        }
        #endregion
        #region SALVATAGGIO E COSTRUZIONE PDF
        /// <summary> Cancella il file PDF dal repository condviso
        /// </summary>
        public void deleteReportSuFileSystem(int idReport, string nomefile)
        {
            // The file name is the id, an underscore, the given name and .pdf, appended directly
            // to the configured folder.
            string strPathFolder = getPdfForlder();
            string pathPDF = strPathFolder + idReport + "_" + nomefile + ".pdf";

            // Only the folder is checked; File.Delete does not throw when the file itself is
            // absent.
            if (System.IO.Directory.Exists(Path.GetDirectoryName(pathPDF)))
            {
                System.IO.File.Delete(pathPDF);
            }
        }
        /// <summary> Scrive il file PDF sul repository condiviso
        /// </summary>
        public bool scriviSuFileSystem(int idReport)
        {
            string strPathFolder = "";
            // The SavePDFtoDISK setting picks the target. 0 writes nothing yet reports success; 1
            // writes to its own folder under report type, tax code and network; 2 writes to
            // pathFolder under the id and the report file name; any other value returns false.
            string SavePDFtoDISK = UtilityManager.getAppSetting("SavePDFtoDISK");
            bool done = false;
            try
            {
                switch (SavePDFtoDISK)
                {
                    case "0":
                        //Non fa niente
                        done = true;
                        break;
                    case "1":
                        strPathFolder = UtilityManager.getAppSetting("SavePDFtoDISK_Folder");
                        // This draws _documentoFinale, which holds pages only after a letter
                        // method has merged the report into it.
                        _documentoFinale.Draw(strPathFolder + _dataThread.TipoReport + "_" + _dataThread.CodiceFiscale + "_" + _dataThread.Rete + ".pdf");
                        done = true;
                        break;
                    case "2":
                        strPathFolder = getPdfForlder();
                        _documentoFinale.Draw(strPathFolder + idReport + "_" + _dataThread.NomeFileReport + ".pdf");
                        done = true;
                        break;
                    default:
                        break;
                }

                return done;
            }
            catch (Exception ex)
            {
                // Failures are logged and turned into false, so callers have to check the result.
                try { logger.Error(ex.Message + " " + idReport.ToString()); } catch { }
                return false;
            }
        }
        /// <summary> Salvataggio del report sul repository SQL Server
        /// </summary>
        public int insertIntoDB()
        {
            ////Verifica la chiave di configurazione e se è settata a salvare sul file 
            ////restituisce 0
            string SavePDFtoDISK = UtilityManager.getAppSetting("SavePDFtoDISK");
            // Settings 1 and 2 keep the PDF on disk, so nothing is stored and 0 is returned. Any
            // other value, including 0, inserts the report into the database.
            switch (SavePDFtoDISK)
            {
                case "1":
                    return 0;
                case "2":
                    return 0;
                default:
                    #region Insert on DB
                    List<Parametro> param = new List<Parametro>();
                    Parametro p;
                    p = new Parametro();
                    p.ParameterName = "CodiceContratto";
                    p.DbType = DbType.String;
                    p.Value = _dataThread.CodiceContratto;
                    param.Add(p);
                    p = new Parametro();
                    p.ParameterName = "Rete";
                    p.DbType = DbType.String;
                    p.Value = _dataThread.Rete;
                    param.Add(p);
                    p = new Parametro();
                    p.ParameterName = "CodiceFiscale";
                    p.DbType = DbType.String;
                    p.Value = _dataThread.CodiceFiscale;
                    param.Add(p);
                    p = new Parametro();
                    p.ParameterName = "NomeCliente";
                    p.DbType = DbType.String;
                    p.Value = _dataThread.NomeCliente;
                    param.Add(p);
                    p = new Parametro();
                    p.ParameterName = "CognomeCliente";
                    p.DbType = DbType.String;
                    p.Value = _dataThread.CognomeCliente; ;
                    param.Add(p);
                    p = new Parametro();
                    p.ParameterName = "TipoReport";
                    p.DbType = DbType.String;
                    p.Value = _reportType.Descrizione;
                    param.Add(p);
                    p = new Parametro();
                    p.ParameterName = "codReport";
                    p.DbType = DbType.Int32;
                    p.Value = _reportType.IdReport;
                    param.Add(p);
                    p = new Parametro();
                    p.ParameterName = "img";
                    p.DbType = DbType.Binary;
                    // getData returns the cached bytes, which after a letter merge are the merged
                    // document rather than the bare report.
                    p.Value = this.getData();
                    param.Add(p);
                    p = new Parametro();
                    p.ParameterName = "CodicePB";
                    p.DbType = DbType.String;
                    p.Value = _dataThread.Agente;
                    param.Add(p);
                    p = new Parametro();
                    p.ParameterName = "NomePB";
                    p.DbType = DbType.String;
                    p.Value = _dataThread.NomeAgente;
                    param.Add(p);
                    p = new Parametro();
                    p.ParameterName = "CognomePB";
                    p.DbType = DbType.String;
                    p.Value = _dataThread.CognomeAgente;
                    param.Add(p);
                    p = new Parametro();
                    p.ParameterName = "NumeroPagine";
                    p.DbType = DbType.Int32;
                    // Page count of the merged document, which is 0 when no letter merge has
                    // assigned it.
                    p.Value = _documentoFinale.Pages.Count;

                    param.Add(p);
                    p = new Parametro();
                    p.ParameterName = "Identificativo";
                    p.DbType = DbType.Int32;
                    // Diagnosis reports send the diagnosis id; every other report type sends the
                    // monitoring id.
                    p.Value = (_reportType.TipoReport == TipoReport.DIAGNOSI) ? _dataThread.IdReportPDFDiagnosi : _dataThread.IdReportPDFMonitoraggio;
                    param.Add(p);
                    string query = UtilityManager.getAppSetting("QueryInserimento");
                    // The stored procedure name comes from settings, and its scalar result is
                    // converted to int and returned.
                    return Convert.ToInt32(DataAccess.ExecuteScalarStoredProcedure(DBProvider.FIN, query, param));
                    #endregion
            }

        }
        #endregion
        /// <summary> Inserisce la lettera di accompagnamento  in caso di trimestrale e la lettera di benvenuto in caso di primo report 
        ///e i sucessivi/successivi avanzati per N_TABELLAD
        /// </summary>
        public void inserisciCommercialeLettera()
        {
            // getData draws the report now if it was not drawn before; index or body changes made
            // after this point no longer reach the output.
            byte[] translateData = this.getData();

            ceTe.DynamicPDF.Merger.PdfDocument loadedDocument;
            ceTe.DynamicPDF.Merger.PdfDocument toTranslate;

            GestoreLettera letteraLoader = new GestoreLettera(_dataThread.DataAccess);

            letteraLoader.RestGestoreLettera();

            // Only periodic runs for GPF contracts receive commercial letters; otherwise the
            // report bytes stay as they are and _documentoFinale is not assigned.
            if (UtilityManager.getAppSetting("Periodico") == "1" && _dataThread.TipoContratto == TipoContratto.GPF)
            {
                List<byte[]> documenti = letteraLoader.componiLetteraCommerciale(_dataThread.CodiceFiscale, _dataThread.Rete, TipoLettera.CommercialeAccompagnamento, _dataThread.TipoContratto, LetteraAccompagnamento.TipoReport.Diagnosi, _dataThread.IsProffesionalClient);
                //le lettere devono essre unite alla documentazione generata con il traduttore, disponibile in data:
                documenti.Reverse();
                // Each pass merges one letter in front of the current bytes, which is why the list
                // was reversed. With letters A and B, the passes give B then the report, and then
                // A, B and the report, keeping the original order.
                foreach (byte[] stringayariba in documenti)
                {
                    loadedDocument = new ceTe.DynamicPDF.Merger.PdfDocument(stringayariba);
                    toTranslate = new ceTe.DynamicPDF.Merger.PdfDocument(translateData);
                    _documentoFinale = ceTe.DynamicPDF.Merger.MergeDocument.Merge(loadedDocument, toTranslate);
                    // Drawing the merge and caching it in _data makes the next getData call return
                    // the merged bytes, and the next letter is placed before those.
                    _data = _documentoFinale.Draw();
                    translateData = this.getData();
                }

            }
        }
        /// <summary> Inserisce la lettera di accompagnamento  in caso di trimestrale e la lettera di benvenuto in caso di primo report 
        ///e i sucessivi/successivi avanzati per N_TABELLAD
        /// </summary>
        public void inserisciLettera()
        {

            byte[] translateData = this.getData();

            ceTe.DynamicPDF.Merger.PdfDocument loadedDocument;
            ceTe.DynamicPDF.Merger.PdfDocument toTranslate;

            GestoreLettera letteraLoader = new GestoreLettera(_dataThread.DataAccess);

            letteraLoader.RestGestoreLettera();

            // Non-periodic runs get a welcome letter: the Benvenuto kind for later advanced
            // subscriptions or old contracts, and the PrimaAdesione kind otherwise. Periodic runs
            // get an accompanying letter for either a diagnosis or a quarterly report.
            if (UtilityManager.getAppSetting("Periodico") != "1")
            {
                if (_dataThread.AdesioneSuccessivaAvanzato || _dataThread.ContrattoOld)
                {
                    loadedDocument = new ceTe.DynamicPDF.Merger.PdfDocument(letteraLoader.componiLetteraBenvenuto(_dataThread.CodiceFiscale, _dataThread.Rete, TipoLettera.Benvenuto, _dataThread.TipoContratto, LetteraAccompagnamento.TipoReport.Diagnosi, _dataThread.IsProffesionalClient));
                }
                else
                {
                    loadedDocument = new ceTe.DynamicPDF.Merger.PdfDocument(letteraLoader.componiLetteraBenvenuto(_dataThread.CodiceFiscale, _dataThread.Rete, TipoLettera.PrimaAdesione, _dataThread.TipoContratto, LetteraAccompagnamento.TipoReport.Diagnosi,_dataThread.IsProffesionalClient));
                }
            }
            else
            {
                // TipoReport is trimmed and upper-cased, so letter case and surrounding spaces do
                // not affect the choice.
                if (_dataThread.TipoReport.ToUpper().Trim() == "DIAGNOSI")
                {
                    loadedDocument = new ceTe.DynamicPDF.Merger.PdfDocument(letteraLoader.componiLetteraAccompagnamento(_dataThread.CodiceFiscale, _dataThread.Rete, _dataThread.TipoContratto, LetteraAccompagnamento.TipoReport.Diagnosi, _dataThread.IsProffesionalClient));       
                }
                else
                {
                    loadedDocument = new ceTe.DynamicPDF.Merger.PdfDocument(letteraLoader.componiLetteraAccompagnamento(_dataThread.CodiceFiscale, _dataThread.Rete, _dataThread.TipoContratto, LetteraAccompagnamento.TipoReport.Trimestrale,_dataThread.IsProffesionalClient));
                }
            }
                
            toTranslate = new ceTe.DynamicPDF.Merger.PdfDocument(translateData);
            // One letter is placed before the cached bytes. If inserisciCommercialeLettera ran
            // first, its letters end up after this one, because the cached bytes already contain
            // them.
            _documentoFinale = ceTe.DynamicPDF.Merger.MergeDocument.Merge(loadedDocument, toTranslate);
            _data = _documentoFinale.Draw();
        }

        /// <summary>
        /// Ritorna il codice del report
        /// </summary>
        /// <param name="rete">Codice della rete</param>
        /// <param name="codicefiscale">Codice fiscale del cliente</param>
        /// <param name="tipoReport">Tipologia del report: DIAGNOSI, TRIMESTRALE, PRIMOREPORT, BENVENUTO</param>
        /// <returns></returns>
        public int getIdentityReport(string rete, string codicefiscale, string tipoReport)
        {
            List<Parametro> param = new List<Parametro>();
            Parametro p = new Parametro();
            p.ParameterName = "Rete";
            // Rete is sent as a fixed-length ANSI string, unlike the other two parameters.
            p.DbType = DbType.AnsiStringFixedLength;
            p.Value = rete;
            param.Add(p);
            p = new Parametro();
            p.ParameterName = "CodiceFiscale";
            p.DbType = DbType.String;
            p.Value = codicefiscale;
            param.Add(p);
            p = new Parametro();
            p.ParameterName = "TipoReport";
            p.DbType = DbType.String;
            p.Value = tipoReport;
            param.Add(p);
            string query = UtilityManager.getAppSetting("GetIdReport");
            try
            {
                // Uses the data access object and provider held by the thread data, not the static
                // call that insertIntoDB makes.
                return Convert.ToInt32(_dataThread.DataAccess.ExecuteScalarStoredProcedure(DBProvider.Finanziario, query, param));
            }
            catch (Exception ex)
            {
                try { logger.Error(ex.Message + " " + codicefiscale.ToString()); } catch { }
                // Any failure is logged with the tax code and returned as -1, which callers must
                // treat as no id.
                return -1;
            }
        }
        #region FUNZIONI PER LA GESTIONE GENERALE DEL DOCUMENTO PDF
        /// <summary> cre il nome del file in locale e lo utilizza anche per depositare il pdf
        /// </summary>
        private string getNomeFileReport(string pathFolder)
        {
            string nomefile = "";
            try
            {
                nomefile = pathFolder;
                nomefile = nomefile + "_" + _dataThread.CodiceFiscale;
                return nomefile;
            }
            catch (Exception ex)
            {
                try { logger.Error(ex.Message + " " + pathFolder.ToString()); } catch { }
                throw ex;
            }
        }
        /// <summary> Ottiene l'url in cui deve essere depositato il report . 
        /// </summary> 
        private static string getPdfForlder()
        {
            string strPathFolder = "";
            try
            {
                // The setting is used as a plain prefix, because deleteReportSuFileSystem and
                // scriviSuFileSystem append the file name directly; it must therefore end with a
                // directory separator.
                strPathFolder = UtilityManager.getAppSetting("pathFolder");
                return strPathFolder;
            }
            catch (Exception ex)
            {
                try { logger.Error(ex.Message + " " + strPathFolder.ToString()); } catch { }
                throw ex;
            }
        }
        #endregion

        #region GESTIONE DELLE PAGINE
        #region FUNZIONI PER LA GESTIONE DELLE ASCISSE ED ORDINATE
        /// <summary> Completa l'indice, compone le pagine del documento e ne restituisce il contenuto PDF
        /// </summary>
        private byte[] getData()
        {
            // Builds the document only once. completeIndice may add index pages and raises
            // _indexPage, so it must run before the loop that copies the first _indexPage front
            // pages.
            if (_data == null)
            {
                this.completeIndice();
                for (int i = 0; i < _indexPage; i++)
                {
                    _document.Pages.Add((ImportedPage)_index[i]);
                }
                // Body pages follow the front pages in creation order.
                for (int i = 0; i < _core.Count; i++)
                {
                    _document.Pages.Add((ImportedPage)_core[i]);
                }
                // Glossary pages go last, after the body, as completeIndice assumed when numbering
                // them.
                if (_glossario)
                {
                    this.addGlossario();
                }
                _document.InitialPage = 1;
                // The drawn bytes are cached, and later writes to pages are not redrawn by
                // getData.
                _data = _document.Draw();
            }
            return _data;
        }
        /// <summary> Ritorna la dimensione sinistra del margine
        /// </summary>
        public float getMargineLeft()
        {
            return this._margineLEFT;
        }
        /// <summary> Ritorna la dimensione Destrs del margine
        /// </summary>
        private float getMargineRight()
        {
            return this._margineRIGHT;
        }
        /// <summary> Ritorna la dimensione ultima posizione y a cui è arrivato lo scrittore
        /// </summary>

        public float getLastPos()
        {
            // Reading the position has a side effect: a pending height from setPotenzialeLastPos
            // is applied through setLastPos first. With the cursor at 300, a pending 200 and no
            // jump, the result is 300 + 200 + 30 = 530, and the pending height is cleared.
            if (_writableYPot != 0)
                this.setLastPos(_writableYPot);
            return this._writableY;
        }
        /// <summary> Ritorna la dimensione ultima posizione y a cui è arrivato lo scrittore
        /// </summary>
        public float getLastPos(string combo)
        {
            // Unlike the overload without arguments, this returns the cursor and leaves any
            // pending height untouched.
            return this._writableY;
        }
        /// <summary> Imposta dimensione ultima posizione y a cui è arrivato lo scrittore
        /// </summary>

        public void setLastPos(float y)
        {
            //rifinitura tabella
            if (_saltoPagina && _currentPage < _corePage)
            {
                //FARE ATTENZIONE AL TIPO DI TEMPLATE IN CASO DI BENVENUTO!!!
                //QUESTO ALGORITMO VA BENE PER ALTRI REPORT
                this._page = _backPage;
                // When a jump is pending and the writer is on an earlier page, writing returns to
                // the later page saved in _backPage and continues below the pending height; with a
                // pending 200 the cursor becomes 160 + 200 + 30 = 390.
                this._currentPage = _corePage;
                this._writableY = _margineUP + _writableYPot + _sectionSpace;
            }
            else
            {
                // Otherwise the cursor moves by the block height y plus the section gap, except
                // that a larger pending height wins when y is positive. At 300 with y 150 and
                // pending 200 the cursor becomes 530; with y 0 it becomes 330.
                if (_writableYPot > y && y > 0)
                    this._writableY += _writableYPot + _sectionSpace;
                else
                    this._writableY += y + _sectionSpace;
            }
            // The new position becomes the restore point for returnLastPage, and both the jump
            // flag and the pending height are cleared.
            this._writableYold = this._writableY;
            this._saltoPagina = false;
            this._writableYPot = 0;
        }
        /// <summary>
        /// metodo ad uso interno per la composizione della tabella di sintesi. calcola le altezze di ciascuna sezione
        /// per posizionarsi poi al punto successivo in cui si può continuare a cambiando di pagina in quelle sotto posizionate
        /// </summary>
        /// <param name="y">è il parametro da applicare alla prossima scrittura in caso di posizionamento di una sezione relative ad un testo 
        /// allo stesso piano di visualizzazione in cui deve essere visualizzata la tabella</param>
        /// <param name="salto">è il flag che mi da la direttiva da eseguire!</param>
        public void setPotenzialeLastPos(float y, bool salto)
        {
            // Only stores the values; nothing moves until getLastPos, setLastPos or addPage uses
            // them, and addPage keeps the height only when the jump flag is set.
            this._writableYPot = y;
            this._saltoPagina = salto;
        }
        /// <summary> Ritorna nella pagina precedente, resetta i parametri di posizinameti per poi ciclare sull'ultima pagina formattata
        /// </summary>
        public void returnLastPage()
        {
            // Goes back to the previous body page to write beside something that continued onto
            // the new one. The cursor returns to the last saved position, the page being left is
            // kept in _backPage, and _currentPage drops below _corePage. That makes the next
            // addPage, or a jump in setLastPos, return to _backPage instead of creating a page. At
            // least two body pages must exist, because the one before the last is read.
            this._writableY = _writableYold;

            this._backPage = this._page;
            this._currentPage--;

            this._page = ((ImportedPage)this._core[_core.Count - 2]);

        }
        #endregion

        #region GARFICI E TABELLE
        /// <summary> Funzione che crea l'indice del report+ glossario e avertenze finali. Il layout è composto da:
        ///	chapter-->sezioni nel chapter-->sottosezioni nella sezione
        ///In caso di chapter con poche sezioni o senza sezioni devo mantenere lo stesso layout del chapter generico.
        /// </summary>
        public void creaIndice()
        {
            // Starts an index page from the report template with an Indice band, the header and
            // both footers, and turns the index on so that later titles record rows. It does not
            // raise _indexPage. creaCopertina must run first, because completeIndice takes the
            // page at position _indexPage in _index as the first index page.
            System.IO.Stream template = _templateProvider.TemplateReport;
            ceTe.DynamicPDF.Merger.PdfDocument loadedDocument = new ceTe.DynamicPDF.Merger.PdfDocument(template);
            this._indice = new ceTe.DynamicPDF.Merger.ImportedPage(loadedDocument.GetPage(1));
            this._indice.Elements.Add(new ceTe.DynamicPDF.PageElements.Rectangle(_margineLEFT - 5, 122, 330, 13, 0, _templateProvider.ChapterBackgroundColor));
            this._indice.Elements.Add(new ceTe.DynamicPDF.PageElements.Label("Indice", _margineLEFT + 8, 119, 100, 8, _verdanaBold, 15, ceTe.DynamicPDF.CmykColor.White));
            this.SetTemplate(_indice);
            this.setPageFooter(_indice);
            this.setPageFooterNomeCliente(_indice);
            this._index.Add(_indice);

            // Entries start 30 points below the top margin, at 190.
            this._indiceY = _margineUP + 30;
            this._activeIndex = true;
        }
        /// <summary> Funzione che completa l'indice del report+ glossario e avertenze finali. 
        ///</summary>
        private void completeIndice()
        {
            // Restores the default bottom reserve, so the entry limit does not depend on footnotes
            // placed on the last body page.
            _margineDOWN = 105;
            if (_activeIndex)
            {
                ceTe.DynamicPDF.Merger.ImportedPage p = (ceTe.DynamicPDF.Merger.ImportedPage)(_index[_indexPage]);
                // _indexpageNum counts the front pages before the body: the covers plus this index
                // page. One cover gives 2, so an entry on body page 1 is printed as page 3.
                int _indexpageNum = _indexPage + 1;
                _indexPage += 1;
                int _textD = 10;
                int stepIndice = 14;
                // Each further index page that the entries fill, below, moves the report pages
                // one down: with 40 entries and 36 to a page, _indexpageNum is 3.
                int vociPerPagina = (int)((_pageHeight - (_margineDOWN + 50) - this._indiceY) / stepIndice) + 1;
                _indexpageNum += (_strutturaIndice.VoceIndice.Count - 1) / vociPerPagina;
                foreach (DataSetIndice.VoceIndiceRow r in _strutturaIndice.VoceIndice)
                {
                    // Past 841.9 - 155 = 686.9 a new index page is started, and the front-page
                    // counter rises so that getData copies that page too.
                    if (this._indiceY > _pageHeight - (_margineDOWN + 50))
                    {
                        this.creaIndice();
                        _indexPage += 1;
                        p = (ceTe.DynamicPDF.Merger.ImportedPage)(_index[_indexPage - 1]);
                    }

                    // Chapter rows are bold at the margin plus 8, and any other type is indented
                    // 30 points more in a smaller font. Each page number is fixed text,
                    // right-aligned so it ends at x 550.
                    if (r.Tipologia == "chapter")
                    {
                        p.Elements.Add(new ceTe.DynamicPDF.PageElements.Label(r.Titolo, _margineLEFT + 8, this._indiceY, 500, 12, _verdanaBold));
                        p.Elements.Add(new ceTe.DynamicPDF.PageElements.PageNumberingLabel(Convert.ToString(r.Pagina + _indexpageNum), 0, this._indiceY, 550, 12, _verdanaBold, _textD, TextAlign.Right));
                    }
                    else
                    {
                        p.Elements.Add(new ceTe.DynamicPDF.PageElements.Label(r.Titolo, _margineLEFT + 38, this._indiceY, 500, 12, _verdana, _textD - 1));
                        p.Elements.Add(new ceTe.DynamicPDF.PageElements.PageNumberingLabel(Convert.ToString(r.Pagina + _indexpageNum), 0, this._indiceY, 550, 12, _verdana, _textD, TextAlign.Right));
                    }
                    // Entries are 14 points apart.
                    this._indiceY += stepIndice;
                }

                // The glossary line shows the page after all front and body pages: with 2 front
                // pages and 10 body pages it reads 13.
                if (_glossario)
                {
                    p.Elements.Add(new ceTe.DynamicPDF.PageElements.Label("Avvertenze e Glossario", _margineLEFT + 8, this._indiceY, 500, 12, _verdanaBold));
                    p.Elements.Add(new ceTe.DynamicPDF.PageElements.PageNumberingLabel(Convert.ToString((_core.Count + _indexpageNum + 1)), 0, this._indiceY, 550, 12, _verdanaBold, _textD, TextAlign.Right));
                }
            }
        }
        /// <summary> Funzione per la creazione della copertina
        /// </summary>
        /// <param name="report">titolo del report da inserire nella copertina</param>
        /// <param name="withName">flag che identifica se compore il nome del cliente nella copertina</param>
        public void creaCopertina(string report, bool withName)
        {
            // Builds a cover from the cover template with the upper-cased report title and the
            // production date, and appends it to _index as a front page.
            FormatNum formatNum = new FormatNum();
            System.IO.Stream template = _templateProvider.TemplateCopertina;
            ceTe.DynamicPDF.Merger.ImportedPage p;

            ceTe.DynamicPDF.Merger.PdfDocument loadedDocument = new ceTe.DynamicPDF.Merger.PdfDocument(template);
            p = new ceTe.DynamicPDF.Merger.ImportedPage(loadedDocument.GetPage(1));
            p.Elements.Add(new ceTe.DynamicPDF.PageElements.Label(report.ToUpper(), 157, 231, 220, 8, _verdanaBold, 18, TextAlign.Right, ceTe.DynamicPDF.CmykColor.White));
            if (withName)
            {
                // Periodic runs date the report at the end of the current quarter; other runs use
                // today's date.
                if (UtilityManager.getAppSetting("Periodico") == "1")
                    p.Elements.Add(new ceTe.DynamicPDF.PageElements.Label("Report prodotto " + _dataThread.DataFineTrimestreCorrente.ToLongDateString() + " per ", 88, 265, 300, 8, _verdana, 9, TextAlign.Right, ceTe.DynamicPDF.CmykColor.Black));
                else
                    p.Elements.Add(new ceTe.DynamicPDF.PageElements.Label("Report prodotto " + DateTime.Now.ToLongDateString() + " per ", 88, 265, 300, 8, _verdana, 9, TextAlign.Right, ceTe.DynamicPDF.CmykColor.Black));
                // An 11-character tax code prints surname then name. A code containing @ prints
                // the surname, the name with $ removed, a dash and the segment after the first @.
                // Any other code prints name then surname.
                if (_dataThread.CodiceFiscale.Length == 11)
                {
                    p.Elements.Add(new ceTe.DynamicPDF.PageElements.Label(formatNum.CapitalizeText(_dataThread.CognomeCliente) + " " + formatNum.CapitalizeText(_dataThread.NomeCliente), 88, 280, 300, 8, _verdanaBold, 9, TextAlign.Right, ceTe.DynamicPDF.CmykColor.Black));
                }
                else
                {
                    if (_dataThread.CodiceFiscale.Contains("@"))
                    {
                        string[] splitted = _dataThread.CodiceFiscale.Split('@');
                        p.Elements.Add(new ceTe.DynamicPDF.PageElements.Label(formatNum.CapitalizeText(_dataThread.CognomeCliente) + " " + formatNum.CapitalizeText(_dataThread.NomeCliente.Replace("$", "") + " - " + splitted[1].ToString()), 88, 280, 300, 8, _verdanaBold, 9, TextAlign.Right, ceTe.DynamicPDF.CmykColor.Black));
                    }
                    else
                    {
                        p.Elements.Add(new ceTe.DynamicPDF.PageElements.Label(formatNum.CapitalizeText(_dataThread.NomeCliente) + " " + formatNum.CapitalizeText(_dataThread.CognomeCliente), 88, 280, 300, 8, _verdanaBold, 9, TextAlign.Right, ceTe.DynamicPDF.CmykColor.Black));
                    }
                }

            }
            else
                p.Elements.Add(new ceTe.DynamicPDF.PageElements.Label("Report prodotto " + DateTime.Now.ToLongDateString(), 88, 265, 300, 8, _verdana, 9, TextAlign.Right, ceTe.DynamicPDF.CmykColor.Black));
            // Covers must be created before creaIndice, since completeIndice looks for the first
            // index page at the position equal to the number of covers.
            _index.Add(p);
            this._indexPage += 1;
        } 
        #endregion

        #region FUNZIONI RELATIVE ALLE  PAGINE DEL DOCUMENTO

        /// <summary> Funzione per la corretta impostazione del layout di pagina (per pagine vuote)
        ///</summary>
        /// <param name="label">titolo della pagina</param>
        public void setPageTitolo(string label)
        {
            // Unless the cursor is still at the top margin, a new page is opened so that the title
            // sits in the band at y 122.
            if (_writableY != _margineUP)
                this.addPage();
            int rectwidth = 400;
            int lbwidth = 400;
            // Labels longer than 47 characters widen the band from 400 to 510 points and the label
            // from 400 to 500.
            if (label.Length > 47)
            {
                rectwidth = 510;
                lbwidth = 500;
            }
            // The band and the label use fixed y values above the top margin, so _writableY does
            // not move.
            this._page.Elements.Add(new ceTe.DynamicPDF.PageElements.Rectangle(_margineLEFT - 5, 122, rectwidth, 17, 0, _templateProvider.ChapterBackgroundColor));
            // With the index on, the chapter counter rises, sections restart at 1 and an index row
            // is added. Otherwise the title is drawn without a number and the counters stay as
            // they are.
            if (_activeIndex)
            {
                _chapterNum++;
                _sectionNum = 1;
                this.updateIndice(label, "chapter");
                this._page.Elements.Add(new ceTe.DynamicPDF.PageElements.Label(_chapterNum + ". " + label, _margineLEFT, 120, lbwidth, 8, _verdanaBold, 14, ceTe.DynamicPDF.CmykColor.White));
            }
            else
            {
                this._page.Elements.Add(new ceTe.DynamicPDF.PageElements.Label(label, _margineLEFT, 120, lbwidth, 8, _verdanaBold, 14, ceTe.DynamicPDF.CmykColor.White));
            }
        }

        public void setPageTitolo(string label, bool eliminaspaziatura)
        {
            setPageTitolo(label);
            // Setting 150 puts the next block 10 points above the usual top margin.
            if (eliminaspaziatura)
                _writableY = 150;
        }

        /// <summary> Funzione per impostare l'apertura di un nuovo capitolo da visualizzare nell'indice e creare la struttura di sotto indicizzazione
        ///</summary>
        /// <param name="label">titolo del capitolo</param>
        public void setChapterTitolo(string label)
        {
            // Needs 100 points between the cursor and the bottom limit: with default margins, a
            // cursor below 636.9 opens a new page.
            if (this._writableY + 100 > _pageHeight - _margineDOWN)
                this.addPage();
            // At the top of a page the cursor moves up to 142, so the band drawn 20 points above
            // it lands at 122, the same place setPageTitolo uses.
            if (this._writableY == _margineUP)
                this._writableY = 142;

            // A 17-point band and a thin 522-point rule share the same top edge.
            this._page.Elements.Add(new ceTe.DynamicPDF.PageElements.Rectangle(_margineLEFT - 5,
                                                            _writableY - 20,
                                                            400, 17, 0, _templateProvider.ChapterBackgroundColor));
            this._page.Elements.Add(new ceTe.DynamicPDF.PageElements.Rectangle(_margineLEFT - 5,
                                                            _writableY - 20,
                                                            522, .4F, 0, _templateProvider.ChapterBackgroundColor));

            // Both branches number the chapter and restart sections at 1; only the branch with the
            // index on also records a row.
            if (_activeIndex)
            {
                _chapterNum++;
                _sectionNum = 1;
                this.updateIndice(label, "chapter");
                this._page.Elements.Add(new ceTe.DynamicPDF.PageElements.Label(_chapterNum + ". " + label, _margineLEFT, _writableY - 22, 400, 8, _verdanaBold, 14, ceTe.DynamicPDF.CmykColor.White));
            }
            else
            {
                _chapterNum++;
                _sectionNum = 1;
                this._page.Elements.Add(new ceTe.DynamicPDF.PageElements.Label(_chapterNum + ". " + label, _margineLEFT, _writableY - 22, 400, 8, _verdanaBold, 14, ceTe.DynamicPDF.CmykColor.White));
            }
            // Content continues 20 points lower: from a top-of-page start at 142, the next block
            // begins at 162.
            _writableY += 20;
        }

        public void setChapterTitolo(string label, float Height, bool eliminaspaziatura)
        {
            setChapterTitolo(label, Height);
            // Pulls the next block 10 points closer to the chapter title.
            if (eliminaspaziatura)
                _writableY -= 10;
        }

        /// <summary> Funzione per impostare l'apertura di un nuovo capitolo da visualizzare nell'indice e verifica che lo spazio rimanente 
        /// sulla pagina sia sufficiente all'inserimento del testo altrimenti apre nuova pagina.
        ///</summary>
        /// <param name="label">titolo del capitolo</param>
        public void setChapterTitolo(string label, float Height)
        {
            // Same as the single-argument overload, but the room required is the caller's Height
            // plus 50.
            if (this._writableY + Height + 50 > _pageHeight - _margineDOWN)
                this.addPage();
            if (this._writableY == _margineUP)
                this._writableY = 142;
            this._page.Elements.Add(new ceTe.DynamicPDF.PageElements.Rectangle(_margineLEFT - 5,
                                                            _writableY - 20,
                                                            400, 17, 0, _templateProvider.ChapterBackgroundColor));
            this._page.Elements.Add(new ceTe.DynamicPDF.PageElements.Rectangle(_margineLEFT - 5,
                                                            _writableY - 20,
                                                            522, .4F, 0, _templateProvider.ChapterBackgroundColor));

            if (_activeIndex)
            {
                _chapterNum++;
                _sectionNum = 1;
                this.updateIndice(label, "chapter");
                this._page.Elements.Add(new ceTe.DynamicPDF.PageElements.Label(_chapterNum + ". " + label, _margineLEFT, _writableY - 22, 400, 8, _verdanaBold, 14, ceTe.DynamicPDF.CmykColor.White));
            }
            else
            {
                _chapterNum++;
                _sectionNum = 1;
                this._page.Elements.Add(new ceTe.DynamicPDF.PageElements.Label(_chapterNum + ". " + label, _margineLEFT, _writableY - 22, 400, 8, _verdanaBold, 14, ceTe.DynamicPDF.CmykColor.White));
            }
            _writableY += 20;
        }

        /// <summary> Funzione per impostare l'apertura di un nuovo capitolo ma senza alcun riferimento nell'indice
        ///</summary>
        /// <param name="label">titolo senza indice</param>
        public void setChapterHeader(string label)
        {
            // Estimates the lines as one per 135 characters plus two, and asks for room for all
            // but one of them at 20 points each: 300 characters give 4 lines and a 60-point check.
            int lines = (int)(label.Length / 135F) + 2;
            if (checkMargin((lines - 1) * 20))
                this.addPage();

            // The area starts 10 points above the cursor. Its height argument is only a starting
            // value, replaced by the height the justified text needs, and the cursor then moves
            // past the text plus 10.
            ceTe.DynamicPDF.PageElements.FormattedTextArea l = new ceTe.DynamicPDF.PageElements.FormattedTextArea(label, _margineLEFT - 5, _writableY - 10, 520, lines, new FontFamily("pipp", _verdana, _verdanaBold, _verdanaItalic, _verdanaBoldItalic), 9, false);
            l.Height = l.GetRequiredHeight();
            l.Style.Paragraph.Align = TextAlign.Justify;
            this._page.Elements.Add(l);
            this._writableY += l.Height + 10;
        }
        public void setChapterHeader(string label, bool eliminaspaziatura)
        {
            setChapterHeader(label);
            // Removes the 10-point gap left after the text.
            if (eliminaspaziatura)
                _writableY -= 10;
        }
        public void setChapterHeader(string label, float height)
        {
            // An empty label draws nothing and leaves the cursor where it is.
            if (label != string.Empty)
            {
                int lines = (int)(label.Length / 135F) + 2;
                // The caller's extra height is added to the room check, so the block that follows
                // can stay on the same page as this text.
                if (checkMargin(((lines - 1) * 20) + height))
                    this.addPage();

                ceTe.DynamicPDF.PageElements.FormattedTextArea l = new ceTe.DynamicPDF.PageElements.FormattedTextArea(label, _margineLEFT - 5, _writableY - 10, 520, lines, new FontFamily("pipp", _verdana, _verdanaBold, _verdanaItalic, _verdanaBoldItalic), 9, false);
                l.Height = l.GetRequiredHeight();
                l.Style.Paragraph.Align = TextAlign.Justify;
                this._page.Elements.Add(l);
                this._writableY += l.Height + 10;
            }
        }

        public void setChapterHeader(string label, int x, int width, float font)
        {
            int lines = (int)(label.Length / 135F) + 2;
            if (checkMargin((lines - 1) * 20))
                this.addPage();

            // x shifts the area right of the usual left edge, and width and font replace the
            // defaults of 520 and 9.
            ceTe.DynamicPDF.PageElements.FormattedTextArea l = new ceTe.DynamicPDF.PageElements.FormattedTextArea(label, _margineLEFT - 5 + x, _writableY - 10, width, lines, new FontFamily("pipp", _verdana, _verdanaBold, _verdanaItalic, _verdanaBoldItalic), font, false);
            l.Height = l.GetRequiredHeight();
            l.Style.Paragraph.Align = TextAlign.Justify;
            this._page.Elements.Add(l);
            this._writableY += l.Height + 10;
        }

        public void setChapterHeader(string label, int x, int y, int width, float font)
        {
            int lines = (int)(label.Length / 135F) + 2;
            if (checkMargin((lines - 1) * 20))
                this.addPage();

            // The text is placed at the given y rather than at the cursor, yet the room check and
            // the cursor advance of text height plus 10 both start from the current cursor.
            ceTe.DynamicPDF.PageElements.FormattedTextArea l = new ceTe.DynamicPDF.PageElements.FormattedTextArea(label, _margineLEFT - 5 + x, (float)y, width, lines, new FontFamily("pipp", _verdana, _verdanaBold, _verdanaItalic, _verdanaBoldItalic), font, false);
            l.Height = l.GetRequiredHeight();
            l.Style.Paragraph.Align = TextAlign.Justify;
            this._page.Elements.Add(l);
            this._writableY += l.Height + 10;
        }
        /// <summary> Funzione per la corretta impostazione del nome del cliente in fondo alla pagina
        /// </summary>
        private void setPageFooterNomeCliente(ceTe.DynamicPDF.Merger.ImportedPage pp)
        {
            FormatNum f = new FormatNum();

            // The footer lines sit 15 and 25 points below the page height minus the template's own
            // bottom margin, not _margineDOWN, so footnotes do not move them.
            if (UtilityManager.getAppSetting("Periodico") == "1")
                pp.Elements.Add(new ceTe.DynamicPDF.PageElements.Label("Report prodotto " + _dataThread.DataFineTrimestreCorrente.ToLongDateString() + " per ", _margineLEFT - 5, _pageHeight - _templateProvider.MarginDown + 15, 300, 8, _verdana, 8, ceTe.DynamicPDF.CmykColor.Black));
            else
                pp.Elements.Add(new ceTe.DynamicPDF.PageElements.Label("Report prodotto " + DateTime.Now.ToLongDateString() + " per ", _margineLEFT - 5, _pageHeight - _templateProvider.MarginDown + 15, 300, 8, _verdana, 8, ceTe.DynamicPDF.CmykColor.Black));
            // Same tax-code rule as the cover, except that the @ case prints only the surname, a
            // dash and the segment after the first @.
            if (_dataThread.CodiceFiscale.Length == 11)
                pp.Elements.Add(new ceTe.DynamicPDF.PageElements.Label(f.CapitalizeText(_dataThread.CognomeCliente) + " " + f.CapitalizeText(_dataThread.NomeCliente), _margineLEFT - 5, _pageHeight - _templateProvider.MarginDown + 25, 300, 8, _verdanaBold, 8, ceTe.DynamicPDF.CmykColor.Black));
            else
            {
                if (_dataThread.CodiceFiscale.Contains("@"))
                {
                    string[] splitted = _dataThread.CodiceFiscale.Split('@');
                    pp.Elements.Add(new ceTe.DynamicPDF.PageElements.Label(f.CapitalizeText(_dataThread.CognomeCliente) + " - " + splitted[1], _margineLEFT - 5, _pageHeight - _templateProvider.MarginDown + 25, 300, 8, _verdanaBold, 8, ceTe.DynamicPDF.CmykColor.Black));
                }
                else
                    pp.Elements.Add(new ceTe.DynamicPDF.PageElements.Label(f.CapitalizeText(_dataThread.NomeCliente) + " " + f.CapitalizeText(_dataThread.CognomeCliente), _margineLEFT - 5, _pageHeight - _templateProvider.MarginDown + 25, 300, 8, _verdanaBold, 8, ceTe.DynamicPDF.CmykColor.Black));
            
            }
        }

        public void setNotaPièDiPagina(string label)
        {
            // The note is placed at the bottom limit, sized to its text, and then lifted so its
            // lower edge sits 10 points below that limit; adding its height to _margineDOWN keeps
            // later body text above it. A 20-point note on a fresh page spans 726.9 to 746.9 and
            // lowers the limit to 716.9. addPage resets the reserve.
            ceTe.DynamicPDF.PageElements.FormattedTextArea nota = new ceTe.DynamicPDF.PageElements.FormattedTextArea(label, _margineLEFT - 5, _pageHeight - _margineDOWN, 520, 20, new FontFamily("pipp", _verdana), 7, false);

            nota.Style.Paragraph.Align = TextAlign.Justify;
            nota.Height = nota.GetRequiredHeight();
            nota.Y -= nota.Height - 10;
            this._page.Elements.Add(nota);
            _margineDOWN += nota.Height;
        }
        public void setNotaPièDiPagina(string label, string id)
        {
            ceTe.DynamicPDF.PageElements.FormattedTextArea nota = new ceTe.DynamicPDF.PageElements.FormattedTextArea(label, _margineLEFT - 5, _pageHeight - _margineDOWN, 520, 20, new FontFamily("pipp", _verdana), 7, false);

            nota.ID = id;
            nota.Style.Paragraph.Align = TextAlign.Justify;
            nota.Height = nota.GetRequiredHeight();
            nota.Y -= nota.Height - 10;

            PageElement pe = null;
            pe = this._page.Elements.GetPageElementByID(id);

            // The note is added only when no element with this ID is already on the current page;
            // the bottom reserve is raised by the note height in both cases.
            if (pe == null)
                this._page.Elements.Add(nota);

            _margineDOWN += nota.Height;
        }
        /// <summary> E' la funzione che imposta il piede della pagina corrente dove verranno messi:
        ///- il numero della pagina corrente
        ///- il nome dell'agente e i contatti dello stesso; saranno indicati gli estremi del mandato nelle prime N
        ///pagine del report
        /// </summary>
        private void setPageFooter(ceTe.DynamicPDF.Merger.ImportedPage pp)
        {
            // Right-aligned agent block at the template's right margin: a fixed role label, then
            // the name, the address with postal code and city, and the phone number, 10 points
            // apart from 15 to 45 points below the footer line.
            FormatNum f = new FormatNum();
            pp.Elements.Add(new ceTe.DynamicPDF.PageElements.Label("Private Banker",
                                                                    _templateProvider.MarginRight,
                                                                    _pageHeight - _templateProvider.MarginDown + 15,
                                                                    300, 8, _verdanaBold, 8, ceTe.DynamicPDF.TextAlign.Right, ceTe.DynamicPDF.CmykColor.Black));
            // The address is formatted by a shared helper, and TrimEnd drops trailing spaces when
            // the later parts are empty.
            string ind = BusinessLayer.DataSection.ClsFunzioniGeneriche.FormattaIndirizzo(_dataThread.IndirizzoAgente);
            pp.Elements.Add(new ceTe.DynamicPDF.PageElements.Label((f.CapitalizeText(_dataThread.NomeAgente) + " " + f.CapitalizeText(_dataThread.CognomeAgente)).TrimEnd(),
                                                                    _templateProvider.MarginRight,
                                                                    _pageHeight - _templateProvider.MarginDown + 25,
                                                                    300, 8, _verdanaBold, 8, ceTe.DynamicPDF.TextAlign.Right, ceTe.DynamicPDF.CmykColor.Black));
            pp.Elements.Add(new ceTe.DynamicPDF.PageElements.Label((ind + " - " + _dataThread.CapAgente + " " + _dataThread.CittaAgente).TrimEnd(),
                                                                    _templateProvider.MarginRight,
                                                                    _pageHeight - _templateProvider.MarginDown + 35,
                                                                    300, 8, _verdana, 8, ceTe.DynamicPDF.TextAlign.Right, ceTe.DynamicPDF.CmykColor.Black));
            pp.Elements.Add(new ceTe.DynamicPDF.PageElements.Label(("Tel " + _dataThread.TelefonoAgente).TrimEnd(),
                                                                    _templateProvider.MarginRight,
                                                                    _pageHeight - _templateProvider.MarginDown + 45,
                                                                    300, 8, _verdana, 8, ceTe.DynamicPDF.TextAlign.Right, ceTe.DynamicPDF.CmykColor.Black));
        }


        #endregion
        /// <summary> aggiorno le la struttura dati per la gestione degli indici dei vari capitoli e dei settori suddivisa
        ///in capitoli --->settori dei capitoli
        ///</summary>
        private void updateIndice(string label, string type)
        {
            // Index rows store _corePage, the one-based number of the newest body page, which
            // completeIndice later offsets by the front pages. A chapter row is titled like 3.
            // Label; any other type becomes a Section row titled like 3.2 Label, using the current
            // section number, which callers raise only after this call.
            DataSetIndice.VoceIndiceRow _rVoceIndice = _strutturaIndice.VoceIndice.NewVoceIndiceRow();
            if (type == "chapter")
            {
                _rVoceIndice.Tipologia = "chapter";
                _rVoceIndice.Titolo = _chapterNum + ". " + label;
                _rVoceIndice.Pagina = _corePage;
            }
            else
            {
                _rVoceIndice.Tipologia = "Section";
                _rVoceIndice.Titolo = _chapterNum + "." + _sectionNum + " " + label;
                _rVoceIndice.Pagina = _corePage;
            }
            _strutturaIndice.VoceIndice.AddVoceIndiceRow(_rVoceIndice);
        }
        /// <summary> Funzione per impostare una nuova sezione da evidenziare nell'indice quindi menù laterale sinistro, verifica contemporaneamente che lo spazio rimanente 
        /// sulla pagina sia sufficiente all'inserimento del testo altrimenti apre nuova pagina.
        ///</summary>
        /// <param name="label">titolo della sezione</param>
        public void setSezHeader(string label)
        {
            // Estimates rows as one per 100 characters plus one, and asks for room for all but one
            // at 20 points: 250 characters give 3 rows and a 40-point check. The final height
            // comes from the justified text, and the cursor moves past it plus 10.
            int righe = (int)(label.Length / 100F) + 1;
            if (checkMargin((righe - 1) * 20))
                this.addPage();
            ceTe.DynamicPDF.PageElements.FormattedTextArea sezHeader = new ceTe.DynamicPDF.PageElements.FormattedTextArea(label, _margineLEFT - 5, _writableY - 10, 520, righe * 20, new FontFamily("pipp", _verdana, _verdanaBold, _verdanaItalic, _verdanaBoldItalic), 9, false);
            sezHeader.Style.Paragraph.Align = TextAlign.Justify;
            sezHeader.Height = sezHeader.GetRequiredHeight();
            this._page.Elements.Add(sezHeader);
            this._writableY += sezHeader.Height + 10;

        }
        /// <summary> Funzione per impostare la nota a piede pagina di una sezione
        ///E' utilizzato anche per qualsiasi nota da inserire nel piede che deve far parte del documento!!
        ///</summary>
        public void setSezFooter(string label, float y)
        {
            // A pending height larger than y replaces the offset, so a footer under two
            // side-by-side blocks lands below the taller one. The offset is measured from the
            // cursor.
            if (this._writableYPot > y)
                y = this._writableYPot;
            // No room check is made, and the cursor advances only 10 points per estimated row, not
            // by the drawn height: 20 points for a 150-character label.
            int righe = (int)(label.Length / 100F) + 1;
            ceTe.DynamicPDF.PageElements.FormattedTextArea sezFooter = new ceTe.DynamicPDF.PageElements.FormattedTextArea(label, _margineLEFT - 5, _writableY + y, 520, righe * 20, new FontFamily("pipp", _verdana), 7, false);
            sezFooter.Style.Paragraph.Align = TextAlign.Justify;
            this._page.Elements.Add(sezFooter);
            this._writableY += (righe) * 10;
        }
        /// <summary> Funzione per impostare la nota a piede pagina di una sezione
        ///E' utilizzato anche per qualsiasi nota da inserire nel piede che deve far parte del documento!!
        ///</summary>
        public void setSezFooter(string label, float y, float spaceX)
        {
            // Indented by spaceX with the width reduced to match; unlike the two-argument
            // overload, it ignores a pending height.
            int righe = (int)(label.Length / 100F) + 1;
            ceTe.DynamicPDF.PageElements.FormattedTextArea sezFooter = new ceTe.DynamicPDF.PageElements.FormattedTextArea(label, _margineLEFT - 5 + spaceX, _writableY + y, 520 - spaceX, righe * 20, new FontFamily("pipp", _verdana), 7, false);
            sezFooter.Style.Paragraph.Align = TextAlign.Justify;
            this._page.Elements.Add(sezFooter);
            this._writableY += (righe) * 10;
        }
        /// <summary> Funzione per impostare la nota a piede pagina di una sezione
        ///E' utilizzato anche per qualsiasi nota da inserire nel piede che deve far parte del documento!!
        ///</summary>
        public void setSezFooter(string label, float y, float spaceX, float font)
        {
            // Same as the overload above, with a chosen font size.
            int righe = (int)(label.Length / 100F) + 1;
            ceTe.DynamicPDF.PageElements.FormattedTextArea sezFooter = new ceTe.DynamicPDF.PageElements.FormattedTextArea(label, _margineLEFT - 5 + spaceX, _writableY + y, 520 - spaceX, righe * 20, new FontFamily("pipp", _verdana), font, false);
            sezFooter.Style.Paragraph.Align = TextAlign.Justify;
            this._page.Elements.Add(sezFooter);
            this._writableY += (righe) * 10;
        }

        /// <summary> Funzione per impostare lo scostamento neccessario per la corretta impaginazione (copertina)</summary>
        public void setHeaderSpace(int space)
        {
            // Negative values move the cursor up.
            this._writableY += space;
        }

        /// <summary> Funzione per impostare la nuova sezione all'interno di un capitolo, inoltre imposta la struttura necessaria
        ///per l'indice con la memorizzazione del numero del chapter nella sezione e del numero di sezione.
        ///setSezTitoloDiagnosi : in diagnosi usa un carattere più grande e una spaziatura maggiore
        ///</summary>
        public void setSezTitoloDiagnosi(string label)
        {
            // Needs 50 points of room, and the check runs even for a blank label, which then draws
            // nothing and leaves the numbering alone.
            if (checkMargin(50))
                this.addPage();
            if (label != " " && label != "")
            {
                if (_activeIndex)
                {
                    // The index row is recorded before _sectionNum rises, so the row and the
                    // printed number agree; the first section after a chapter is numbered N.1.
                    this.updateIndice(label, "section");
                    this._page.Elements.Add(new ceTe.DynamicPDF.PageElements.Label(_chapterNum + "." + _sectionNum + " " + label, _margineLEFT, _writableY - 15, 530, 12, _verdanaBold, 12, ceTe.DynamicPDF.CmykColor.Black));
                    _sectionNum += 1;
                }
                else
                {
                    this._page.Elements.Add(new ceTe.DynamicPDF.PageElements.Label(_chapterNum + "." + _sectionNum + " " + label, _margineLEFT, _writableY - 15, 530, 12, _verdanaBold, 12, ceTe.DynamicPDF.CmykColor.Black));
                    _sectionNum += 1;
                }
                // Diagnosis sections use a 12-point font and advance the cursor 25 points.
                _writableY += 25;
            }
        }
        /// <summary> Funzione per impostare la nuova sezione all'interno di un capitolo, inoltre imposta la struttura necessaria
        ///per l'indice con la memorizzazione del numero del chapter nella sezione e del numero di sezione.
        ///</summary>
        public void setSezTitolo(string label)
        {
            // Same steps as setSezTitoloDiagnosi, with an 11-point font and a 15-point advance.
            if (checkMargin(50))
                this.addPage();
            if (label != " " && label != "")
            {
                if (_activeIndex)
                {
                    this.updateIndice(label, "section");
                    this._page.Elements.Add(new ceTe.DynamicPDF.PageElements.Label(_chapterNum + "." + _sectionNum + " " + label, _margineLEFT, _writableY - 15, 530, 12, _verdanaBold, 11, ceTe.DynamicPDF.CmykColor.Black));
                    _sectionNum += 1;
                }
                else
                {
                    this._page.Elements.Add(new ceTe.DynamicPDF.PageElements.Label(_chapterNum + "." + _sectionNum + " " + label, _margineLEFT, _writableY - 15, 530, 12, _verdanaBold, 11, ceTe.DynamicPDF.CmykColor.Black));
                    _sectionNum += 1;
                }
                _writableY += 15;
            }
        }

        public void setSezTitoloWithoutNumber(string label)
        {
            // Unnumbered and never indexed; the cursor advances 15 points even when the label is
            // blank.
            if (checkMargin(50))
                this.addPage();
            if (label != " " && label != "")
                this._page.Elements.Add(new ceTe.DynamicPDF.PageElements.Label(label, _margineLEFT, _writableY - 15, 530, 12, _verdanaBold, 10, ceTe.DynamicPDF.CmykColor.Black));

            _writableY += 15;
        }
        /// <summary> Funzione per impostare la nuova sezione all'interno di un capitolo, inoltre imposta la struttura necessaria
        ///per l'indice con la memorizzazione del numero del chapter nella sezione e del numero di sezione.
        ///</summary>
        public void setSezTitolo(string label, bool eliminaspaziatura)
        {
            setSezTitolo(label);
            // Cancels the 15-point advance, so the next block starts at the height where the title
            // was drawn.
            if (eliminaspaziatura)
                _writableY -= 15;
        }
        /// <summary> Funzione per impostare la nuova sezione all'interno di un capitolo, inoltre imposta la struttura necessaria
        ///per l'indice con la memorizzazione del numero del chapter nella sezione e del numero di sezione.
        ///analogamente al set chapter ---->infine controlla se è richiesta la pagina successiva
        ///</summary>
        public void setSezTitolo(string label, float Height)
        {
            // Opens a page when the caller's Height plus 20 would pass the bottom limit;
            // setSezTitolo then still applies its own 50-point check.
            if (this._writableY + Height + 20 > _pageHeight - _margineDOWN)
                this.addPage();
            this.setSezTitolo(label);
        }
        public void setTitolo(string label, float Height)
        {
            // Empty labels are skipped entirely. The title is unnumbered, not indexed, set in 12
            // points, and advances the cursor 25 points.
            if (label != string.Empty)
            {
                if (this._writableY + Height + 20 > _pageHeight - _margineDOWN)
                    this.addPage();
                this._page.Elements.Add(new ceTe.DynamicPDF.PageElements.Label(label, _margineLEFT - 5, _writableY - 15, 530, 12, _verdanaBold, 12, ceTe.DynamicPDF.CmykColor.Black));
                _writableY += 25;
            }
        }
        public void setTitolo(string label)
        {
            // Needs 60 points of room, and a label of any content is drawn.
            if (checkMargin(60))
                this.addPage();
            this._page.Elements.Add(new ceTe.DynamicPDF.PageElements.Label(label, _margineLEFT - 5, _writableY - 15, 530, 12, _verdanaBold, 12, ceTe.DynamicPDF.CmykColor.Black));
            _writableY += 25;
        }

        /// <summary> Funzione per l'inserimento di un testo a pagina adattandolo alle dimensioni indicate
        ///</summary>
        public void writeText(string label, float y, float spaceX)
        {
            // No writeText overload moves the cursor or checks room. The box height is estimated
            // at 20 points for each started block of 100 characters and is not recomputed from the
            // text. This overload uses the left edge shifted by spaceX, a 7-point font and an
            // absolute y.
            int righe = (int)(label.Length / 100F) + 1;
            ceTe.DynamicPDF.PageElements.FormattedTextArea labelText = new ceTe.DynamicPDF.PageElements.FormattedTextArea(label, _margineLEFT - 5 + spaceX, y, 520 - spaceX, righe * 20, new FontFamily("pipp", _verdana), 7, false);
            labelText.Style.Paragraph.Align = TextAlign.Justify;
            this._page.Elements.Add(labelText);
        }

        /// <summary> Funzione per l'inserimento di un testo a pagina adattandolo alle dimensioni indicate
        ///</summary>
        public void writeText(float x, float y, string label, float size, float larghezzalabel,TextAlign align)
        {
            // The caller chooses the position, font size, width and alignment.
            int righe = (int)(label.Length / 100F) + 1;
            ceTe.DynamicPDF.PageElements.FormattedTextArea notapiepagina = new ceTe.DynamicPDF.PageElements.FormattedTextArea(label, x, y, larghezzalabel, righe * 20, new FontFamily("pipp", _verdana), size, false);
            notapiepagina.Style.Paragraph.Align = align;
            this._page.Elements.Add(notapiepagina);
        }
        public void writeText(float x, float y, string label, float size)
        {
            // Fixed width of 200 points, with justified text.
            int righe = (int)(label.Length / 100F) + 1;
            ceTe.DynamicPDF.PageElements.FormattedTextArea notapiepagina = new ceTe.DynamicPDF.PageElements.FormattedTextArea(label, x, y, 200, righe * 20, new FontFamily("pipp", _verdana), size, false);
            notapiepagina.Style.Paragraph.Align = TextAlign.Justify;
            this._page.Elements.Add(notapiepagina);
        }
        public void writeText(float x, float y, string label, float size, float larghezzalabel)
        {
            // StampaNote uses this overload for footnotes, at 512 points wide.
            int righe = (int)(label.Length / 100F) + 1;
            ceTe.DynamicPDF.PageElements.FormattedTextArea notapiepagina = new ceTe.DynamicPDF.PageElements.FormattedTextArea(label, x, y, larghezzalabel, righe * 20, new FontFamily("pipp", _verdana), size, false);
            notapiepagina.Style.Paragraph.Align = TextAlign.Justify;
            this._page.Elements.Add(notapiepagina);
        }

        /// <summary> Funzione per l'insersine in pagina di un grafico della dimensione standard di 92*30 alla 300 dpi
        ///Identica alla precedente a differenza della dimensione standard e dei parmetri X e Y.
        ///</summary>
        public void InsertGraficoS96(Chart grafico, float x, float y)
        {
            // Renders the chart as a PNG at 300 dpi and places it at x, y, then sets the image to
            // the chart's own width and height values, so the higher resolution shows as sharpness
            // rather than as size.
            try
            {
                _imgGrafico = new MemoryStream();
                float width = (float)grafico.Width.Value;
                float height = (float)grafico.Height.Value;
                grafico.ImageResolution = 300;
                grafico.Save(_imgGrafico, ChartImageFormat.Png);
                ceTe.DynamicPDF.PageElements.Image image = new ceTe.DynamicPDF.PageElements.Image(_imgGrafico, x, y, 1f);
                image.Width = width;
                image.Height = height;

                this._page.Elements.Add(image);
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so a failed chart leaves a gap without stopping
                // the report. The chart is disposed in every case and must not be used afterwards.
                try { logger.Error(ex.Message + " " + grafico.ToString()); } catch { }
            }
            finally
            {
                grafico.Dispose();
            }
        }
        /// <summary> Funzione per l'insersine in pagina di un grafico di una qualsiasi dimensione alla 300 dpi
        ///Identica alla precedente a differenza della dimensione standard e dei parmetri X e Y.
        ///</summary>
        public void InsertGraficoS169(Chart grafico, float x, float y)
        {
            // Same steps as InsertGraficoS96.
            try
            {
                _imgGrafico = new MemoryStream();
                float width = (float)grafico.Width.Value;
                float height = (float)grafico.Height.Value;
                grafico.ImageResolution = 300;
                grafico.Save(_imgGrafico, ChartImageFormat.Png);
                ceTe.DynamicPDF.PageElements.Image image = new ceTe.DynamicPDF.PageElements.Image(_imgGrafico, x, y, 1f);
                image.Width = width;
                image.Height = height;

                this._page.Elements.Add(image);
            }
            catch (Exception ex)
            {
                try { logger.Error(ex.Message + " " + grafico.ToString()); } catch { }
            }
            finally
            {
                grafico.Dispose();
            }
        }

        public void InsertGraficoS132(Chart grafico, float x, float y)
        {
            // Same steps as InsertGraficoS96.
            try
            {
                _imgGrafico = new MemoryStream();
                float width = (float)grafico.Width.Value;
                float height = (float)grafico.Height.Value;
                grafico.ImageResolution = 300;
                grafico.Save(_imgGrafico, ChartImageFormat.Png);
                ceTe.DynamicPDF.PageElements.Image image = new ceTe.DynamicPDF.PageElements.Image(_imgGrafico, x, y, 1f);
                image.Width = width;
                image.Height = height;

                this._page.Elements.Add(image);
            }
            catch (Exception ex)
            {
                try { logger.Error(ex.Message + " " + grafico.ToString()); } catch { }
            }
            finally
            {
                grafico.Dispose();
            }
        }

        /// <summary> Funzione per l'inserimento di un grafico con possibilità di settare le dimensioni a video per la maggiore
        /// nitidezza del grafico (es.18 volte superiore con la 150 dpi)
        /// </summary>
        public void InsertGrafico(Chart grafico, float x, float y, int resolution)
        {
            // Like the fixed-resolution variants, but the caller sets the dpi, and the PNG stream
            // is local and disposed once the image object is built.
            try
            {
                ceTe.DynamicPDF.PageElements.Image image = null;
                float width = (float)grafico.Width.Value;
                float height = (float)grafico.Height.Value;
                grafico.ImageResolution = resolution;

                using (Stream imgGrafico = new MemoryStream())
                {
                    grafico.Save(imgGrafico, ChartImageFormat.Png);
                    image = new ceTe.DynamicPDF.PageElements.Image(imgGrafico, x, y, 1f);
                    image.Width = width;
                    image.Height = height;
                }

                this._page.Elements.Add(image);
            }
            catch (Exception ex)
            {
                try { logger.Error(ex.Message + " " + grafico.ToString()); } catch { }
            }
            finally
            {
                grafico.Dispose();
            }
        }
        /// <summary>
        /// Returns a new bitmap of the rectangle's size with the source's resolution. The source is
        /// drawn shifted by minus the rectangle's origin, so that region lands at the top-left; the
        /// caller owns the result.
        /// </summary>
        public Bitmap CropImage(Bitmap b, Rectangle r)
        {
            Bitmap nb = new Bitmap(r.Width, r.Height);
            nb.SetResolution(b.HorizontalResolution, b.VerticalResolution);
            Graphics g = Graphics.FromImage(nb);
            g.DrawImage(b, -r.X, -r.Y);
            return nb;
        }
        /// <summary> Funzione per l'inserimento di un grafico con possibilità di settare le dimensioni a video per la maggiore
        /// nitidezza del grafico (es.18 volte superiore con la 150 dpi)
        /// </summary>
        public void InsertGrafico(Chart grafico, float x, float y, int resolution, float bottomCutPercentage)
        {
            // Cuts a percentage off the bottom of the chart before placing it, going through two
            // PNG files in a fixed temporary folder that is created when absent.
            try
            {
                ceTe.DynamicPDF.PageElements.Image image = null;
                float width = (float)grafico.Width.Value;
                float height = (float)grafico.Height.Value;
                grafico.ImageResolution = resolution;

                #region ReadSaveImageForLoading Requirement
                if (!Directory.Exists(@"C:\Temp\Trimestrale"))
                    Directory.CreateDirectory(@"C:\Temp\Trimestrale");
                // Both names are random GUIDs, regenerated until no file with that name exists.
                string fileName = System.Guid.NewGuid().ToString() + ".png";
                string fileName1 = System.Guid.NewGuid().ToString() + ".png";

                string destPath = String.Format("C:\\Temp\\Trimestrale\\{0}", fileName);
                string destPath1 = String.Format("C:\\Temp\\Trimestrale\\{0}", fileName1);

                while (File.Exists(destPath))
                {
                    fileName = System.Guid.NewGuid().ToString() + ".png";
                    destPath = String.Format("C:\\Temp\\Trimestrale\\{0}", fileName);
                }
                while(File.Exists(destPath1))
                {
                    fileName1 = System.Guid.NewGuid().ToString() + ".png";
                    destPath1 = String.Format("C:\\Temp\\Trimestrale\\{0}", fileName1);
                }
                try
                {
                    logger.Info("S85" + destPath + destPath1);
                }
                catch (Exception ex)
                {
                    logger.Error("S85 " + ex.Message);
                }

                // The chart is saved and loaded, and the loaded image is disposed before the
                // cropped one is saved, because an image read from a file keeps that file open
                // until it is disposed.
                grafico.Save(destPath, ChartImageFormat.Png);
                //carico il png e taglio la parte in basso
                System.Drawing.Image imgqwe9 = System.Drawing.Image.FromFile(destPath);
                System.Drawing.Image original = imgqwe9;
                // The kept height is the pixel height minus the cut share, truncated: 1000 pixels
                // cut by 20 percent keep 800 rows.
                imgqwe9 = CropImage((Bitmap)imgqwe9, new Rectangle(0, 0, imgqwe9.Width, (int)(imgqwe9.Height - ((bottomCutPercentage * imgqwe9.Height) / 100))));
                original.Dispose();
                imgqwe9.Save(destPath1);
                #endregion
                image = new ceTe.DynamicPDF.PageElements.Image(destPath1, x, y, 1f);
                image.Width = width;
                // The placed height shrinks by the same percentage, so the proportions hold: a
                // 300-point chart cut by 20 percent is drawn 240 points high.
                image.Height = height - ((height * bottomCutPercentage) / 100);
                this._page.Elements.Add(image);
                // Both temporary files are deleted right after placing, and failures to delete are
                // only logged at info level.
                try
                {   
                    //cancello il file temporaneo
                    File.Delete(destPath);
                }
                catch (Exception ex)
                {
                    logger.Info(ex.Message);
                }
                try
                {
                    //cancello il temporaneo vecchio
                    File.Delete(destPath1);
                }
                catch (Exception ex)
                {
                    logger.Info(ex.Message);
                }
            }
            catch (Exception ex)
            {
                // Any other failure is logged with the inner exception's message when there is
                // one, and the finally block disposes the chart in every case.
                try
                {
                    logger.Error(ex.Message + (ex.InnerException != null ? ex.InnerException.Message : "") + " " + grafico.ToString());
                }
                catch
                {
                    logger.Error(ex.Message);
                }
            }
            finally
            {
                grafico.Dispose();
            }
        }
        /// <summary> Funzione per l'inserimento di un grafico con possibilità di settare le dimensioni a video per la maggiore
        /// nitidezza del grafico (es.18 volte superiore con la 150 dpi)
        /// </summary>
        public void InsertGrafico(Chart grafico, float x, float y)
        {
            // Places the chart at its rendered size and scale 1; unlike the other overloads, this
            // one neither catches errors nor disposes the chart.
            _imgGrafico = new MemoryStream();
            grafico.Save(_imgGrafico, ChartImageFormat.Png);
            ceTe.DynamicPDF.PageElements.Image image = new ceTe.DynamicPDF.PageElements.Image(_imgGrafico, x, y, 1f);

            this._page.Elements.Add(image);
        }

        /// <summary> Funzione di debug del documento per impostare un metro
        ///</summary>
        public void Grilia(int R)
        {
            float x = 0;
            float y = -3;
            string i = " 0" + new string('-', 300);
            for (int r = 0; r < 100; r++)
            {


                i = " " + (y + 3) + new string('-', 300);
                // getLastPos applies any pending height on its first call, so the ruler starts
                // below that height.
                this.getCurrentPage().Elements.Add(new ceTe.DynamicPDF.PageElements.Label(i, x, this.getLastPos() + y, 900, 50, Globals.OpenTypeFontVerdana, 4));

                y += 2;
                i = " " + new string('-', 300);
                this.getCurrentPage().Elements.Add(new ceTe.DynamicPDF.PageElements.Label(i, x, this.getLastPos() + y, 900, 50, Globals.OpenTypeFontVerdana, 4));
                y += 2;
            }
            x -= 1;
            for (int s = 0; s < 100; s++)
            {

                this.getCurrentPage().Elements.Add(new ceTe.DynamicPDF.PageElements.Label("|" + x.ToString(), this.getMargineLeft() + x, this.getLastPos() + R, 900, 50, Globals.OpenTypeFontVerdana, 4));
                x += 5;
                this.getCurrentPage().Elements.Add(new ceTe.DynamicPDF.PageElements.Label("|", this.getMargineLeft() + x, this.getLastPos() + R + 3, 900, 50, Globals.OpenTypeFontVerdana, 4));

                x += 5;
            }
        }
        /// <summary> Funzione per mettere una tabella dinamica (fatta con la classe Document), in tabelle posizionate ecc
        ///</summary>
        public void InsertTable(ceTe.DynamicPDF.PageElement elem)
        {
            // The element keeps its own position, and the cursor is not moved.
            this._page.Elements.Add(elem);
        }
        #region FUNZIONI PER LA GESTIONE DEL CHANGEPAGE E DELLE PAGINE
        /// <summary> Funzione per impostare il cambio di pagina (continue alla pagina successiva all'interno di una tabella),
        /// la logica dice:inserisci la pagina con i continue poi azzera l'ordinata y e calcola il salto della pagina.
        ///</summary>

        public void changePage(int x, float y)
        {
            // Writes the continuation notice and the arrow just above the bottom limit, the label
            // 75 points left of x and the arrow at x plus the left margin, and then opens a new
            // page.
            _page.Elements.Add(new ceTe.DynamicPDF.PageElements.Label("continua alla pagina successiva", x - 75, _pageHeight - _margineDOWN - 6, 200, 12, _verdana, 7, ceTe.DynamicPDF.CmykColor.Black));

            // The arrow image is an embedded resource whose name comes from the ChangePage
            // setting.
            string path_freccia = UtilityManager.getAppSetting("ChangePage");

            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
            System.IO.Stream image = assembly.GetManifestResourceStream(path_freccia);

            _page.Elements.Add(new ceTe.DynamicPDF.PageElements.Image(image, x + _margineLEFT, _pageHeight - _margineDOWN - 5, .2F));

            this.addPage();

        }
        /// <summary> Funzione per impostare il cambio di pagina (continua alla pagina successiva all'interno di una tabella),
        /// la logica dice:inserisci la pagina con i continue poi azzera l'ordinata y e calcola il salto della pagina.
        ///</summary>
        public void changePage()
        {
            // The notice sits at y 730 and is raised 23 points when a footnote text is set;
            // NotaPieDiPagina must be non-null here, because its Length is read.
            int ydinamico = 730;
            if (_notaPieDiPagina.Length > 0)
                ydinamico -= 23;
            _page.Elements.Add(new ceTe.DynamicPDF.PageElements.Label("continua alla pagina successiva", 450, ydinamico, 200, 12, _verdana, 7, ceTe.DynamicPDF.CmykColor.Black));

            string path_freccia = UtilityManager.getAppSetting("ChangePage");

            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
            System.IO.Stream image = assembly.GetManifestResourceStream(path_freccia);
            _page.Elements.Add(new ceTe.DynamicPDF.PageElements.Image(image, 435, ydinamico - 1, .2F));
            this.addPage();
        }
        public void changePage(string idtabella)
        {
            // Starts at 739 and moves up 15 for each footer note under 200 characters and 30 for
            // each longer one, to clear the stack StampaNote prints: two short notes and one long
            // note give 679.
            int ydinamico = 739;
            foreach (Nota objNota in _note.FindAll(t => t.Posizionamento == Nota.TipologiaPosizionamento.PièDiPagina))
            {
                if (objNota.Testo.Length < 200)
                    ydinamico -= 15;
                else
                    ydinamico -= 30;
            }
            _page.Elements.Add(new ceTe.DynamicPDF.PageElements.Label("continua alla pagina successiva", 450, ydinamico, 200, 12, _verdana, 7, ceTe.DynamicPDF.CmykColor.Black));

            string path_freccia = UtilityManager.getAppSetting("ChangePage");

            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
            System.IO.Stream image = assembly.GetManifestResourceStream(path_freccia);
            _page.Elements.Add(new ceTe.DynamicPDF.PageElements.Image(image, 435, ydinamico - 1, .2F));
            // The table variant prints every footer note on this page and keeps only the notes of
            // idtabella, so those repeat on the next page.
            this.addPage(idtabella, false);
        }
        /// <summary> Funzione per impostare il continua dalla pagina precedente
        ///</summary>
        public void nextPage(float x)
        {
            // Places the notice 31 points above the top margin at x plus 10 and the arrow at x
            // minus 5, then moves the cursor down 5 points.
            this._page.Elements.Add(new ceTe.DynamicPDF.PageElements.Label("continua dalla pagina precedente",
                                                                            x + 10,
                                                                            _margineUP - 31,
                                                                            200,
                                                                            12,
                                                                            _verdana,
                                                                            7, ceTe.DynamicPDF.CmykColor.Black));
            string path_freccia = UtilityManager.getAppSetting("ChangePage");
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
            System.IO.Stream image = assembly.GetManifestResourceStream(path_freccia);
            _page.Elements.Add(new ceTe.DynamicPDF.PageElements.Image(image, x - 5, _margineUP - 33, .2F));
            _writableY += 5;
        }
        /// <summary> Funzione per impostare apertura di nuova pagina
        ///</summary>
        public void addPage()
        {
            // Prints pending footnotes on the page being left, then resets the bottom reserve, the
            // note list and the footnote position for the next page.
            StampaNote();
            _margineDOWN =105;
            this._note.Clear();
            this._ynotapiedipagina = 740;
            // When the writer is on the newest page, a fresh template page is imported and stamped
            // at once with the report header, page numbering, agent footer and client footer. The
            // counters then rise, the old cursor is saved for returnLastPage, and the cursor
            // returns to the top margin.
            if (this._corePage == this._currentPage)
            {
                this.setFilePath();
                this.SetTemplate(_page);
                this.setPageFooter(_page);
                this.setPageFooterNomeCliente(_page);

                _corePage++;
                _currentPage = this._corePage;
                _writableYold = _writableY;
                _writableY = _margineUP;
            }
            else
            {
                // After returnLastPage no page is created: writing returns to the later page in
                // _backPage, starting at its top margin.
                this._page = _backPage;
                this._currentPage = this._corePage;
                this._writableY = _margineUP;
            }

            // A pending height survives only when a jump is pending, so setLastPos can still apply
            // it on the later page.
            if (!_saltoPagina)
                this._writableYPot = 0;
        }
        private void addPage(string idtabella, bool eliminaNote)
        {
            // Same as addPage, except that every footer note is printed without being marked, and
            // afterwards the list keeps only the notes of idtabella, or none when eliminaNote is
            // true.
            StampaNote(idtabella);
            this._ynotapiedipagina = 740;
            _margineDOWN = 105;
            if (this._corePage == this._currentPage)
            {
                this.setFilePath();
                this.SetTemplate(_page);
                this.setPageFooter(_page);
                this.setPageFooterNomeCliente(_page);

                _corePage++;
                _currentPage = this._corePage;
                _writableYold = _writableY;
                _writableY = _margineUP;
            }
            else
            {
                this._page = _backPage;
                this._currentPage = this._corePage;
                this._writableY = _margineUP;
            }

            if (!_saltoPagina)
                this._writableYPot = 0;
            // Unlike the public addPage, the note list is trimmed after the page change rather
            // than cleared before it.
            if (eliminaNote)
                _note.Clear();
            else
                _note.RemoveAll(obj => obj.IdTabellaAssociata != idtabella);
        }
        /// <summary> Rimozione di una pagina 
        ///</summary>
        public void RemoveLastPage(int index)
        {
            // Removes the body page at the given index, which need not be the last one. Later
            // pages shift down one place, and index rows keep the page numbers they stored.
            _core.RemoveAt(index);
        }
        /// <summary> Importa una pagina (pagina vuota con intestazione e piede) da un file pdf</summary>
        private void setFilePath()
        {
            String fileName = "";
            //assembly acquisizione dinamica del template
            System.IO.Stream template = _templateProvider.TemplateReport;
            ceTe.DynamicPDF.Merger.PdfDocument loadedDocument = new ceTe.DynamicPDF.Merger.PdfDocument(template);
            // Each new body page is an import of page 1 of the report template; it is appended to
            // _core and becomes the current page.
            this._page = new ceTe.DynamicPDF.Merger.ImportedPage(loadedDocument.GetPage(1));
            if (this._page != null)
                this._core.Add(this._page);

        }
        /// <summary> controlla spazio sulla pagina corrente e decide cosa fare</summary>
        public bool checkMargin(float heightSection)
        {
            // True when the block would reach the bottom limit. With default margins, a cursor at
            // 700 and a 40-point block give 740 ≥ 736.9, so a page is needed. Reaching the limit
            // exactly already counts as no room, unlike the strict tests in setChapterTitolo.
            if (this._writableY + heightSection >= _pageHeight - _margineDOWN)
                return true;
            else
                return false;
        }
        /// <summary> controlla spazio sulla pagina corrente e decide cosa fare</summary>
        public bool checkMargin(float y, float heightSection)
        {
            // Same test, measured from a y the caller gives instead of the cursor.
            if (y + heightSection >= _pageHeight - _margineDOWN)
                return true;
            else
                return false;
        }
        /// <summary> Ritorna l'ordinata a cui è posizonata l'ultima posizione libera
        /// per la scrittura rapida. Il parametro serve per ritornare anche la posizione
        /// corretta delle intestazioni di colonna 
        ///</summary>
        public int getWritableRow(float heightRow, bool header)
        {
            // Returns how many rows of heightRow fit whole between the cursor and the bottom
            // limit, one fewer when header reserves a row for column headings. At 600 with
            // 20-point rows, row tops up to 720 pass the test, so the loop stops at row 7 and
            // returns 6. A cursor already past the limit returns -1.
            float sub = 0;
            if (header)
                sub += heightRow;
            int row = 0;
            while (this._writableY + (row * heightRow) + sub < _pageHeight - _margineDOWN)
            {
                row++;
            }

            return row - 1;
        }
        #endregion
        #endregion
        #region PROPERTIES
        public int NumLastPage { get { return this._numlastpage; } set { _numlastpage = value; } }
        public bool FlagNotaPieDiPagina { get { return _flagnotaPieDiPagina; } set { _flagnotaPieDiPagina = value; } }
        /// <summary>
        /// addPage and setLastPos compare this with the body page count, so changing it changes
        /// whether they create a page or return to _backPage.
        /// </summary>
        public int CurrentPage { get { return this._currentPage; } set { _currentPage = value; } }
        public string AsteriscoVarProxati { get { return _AsteriscoVarProxato; } set { _AsteriscoVarProxato = value; } }
        public string AsteriscoGradoCopertura { get { return _AsteriscoGradoCopertura; } set { _AsteriscoGradoCopertura = value; } }
        public int NumNotePiePaginaVarProxato { get { return _numNotePiePaginaVarProxato; } set { _numNotePiePaginaVarProxato = value; } }
        /// <summary>
        /// Replacing the list changes which footnotes the next page change prints.
        /// </summary>
        public ListaNote Note { get { return _note; } set { _note = value; } }
        /// <summary>Gestisce la tipologia di documento attuale</summary>
        public String TipologiaDocumento { get { return _tipologia; } set { _tipologia = value; } }
        /// <summary>Gestisce il nome della banca attuale serve per assegnare le note a pie di pagina o i disclaimer in genere</summary>
        public string Banca { get { return _banca; } set { _banca = value; } }
        /// <summary> Ritorna il numero di pagine nel documento PDF</summary>
        public int NumPage
        {
            get
            {
                // Counts the pages of the merged output, so it stays 0 until a letter merge
                // assigns _documentoFinale.
                return this._documentoFinale.Pages.Count;
            }
        }
        /// <summary>
        /// Must be set before getData, which decides from it both the glossary index line and the
        /// appended glossary pages.
        /// </summary>
        public bool Glossario { get { return this._glossario; } set { this._glossario = value; } }
        /// <summary>
        /// The changePage overload without parameters reads this to decide whether to raise the
        /// continuation notice.
        /// </summary>
        public string NotaPieDiPagina { get { return _notaPieDiPagina; } set { _notaPieDiPagina = value; } }
        #endregion
    }
}
