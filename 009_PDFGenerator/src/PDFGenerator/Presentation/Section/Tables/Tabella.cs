/*
 * Lays out a DataTable as a PDF table with the ceTe DynamicPDF library, splitting its rows into
 * page-sized sections when they would run past the bottom margin. Each Draw variant asks
 * DocumentPDF.checkMargin whether the table fits and, if not, tags every row with an ID column
 * that names its section. It then filters each section into the DatiTabella, draws it through
 * DrawTabella and turns the page between sections. DrawTabella turns the Colonna list into cell
 * widths, fonts and alignments, rewrites asterisks in a Var column, records the drawn span in
 * PagineDisegnata, and inserts the elements that getTabella builds. During a page break, fields
 * such as _y, _header and _saltopaginaeffettuato are rewritten, and those values carry into later
 * calls on the same instance.
 */
using System;
using System.Collections.Generic;
using ceTe.DynamicPDF.PageElements;
using System.Data;
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.Text;
using System.IO;
using System.Collections;
using System.Reflection;

namespace PDFGenerator.Presentation.Section.Tables
{
    /// <summary>
    /// Holds the layout settings and the running page-break state of one table; the same instance
    /// keeps its position and break flags between calls, so reusing it for a second table starts
    /// from where the first ended.
    /// </summary>
    public class Tabella : ITabella
    {
        #region Members

        /* FONT */
        private OpenTypeFont _verdana;
        /// <summary>
        /// Bold face used for header titles, for columns whose Colonna sets Grassetto, and for the
        /// cell font that setFont recognises to add bold tags.
        /// </summary>
        private OpenTypeFont _verdanaBold;
        private OpenTypeFont _verdanaItalic;
        private OpenTypeFont _verdanaBoldItalic;

        /// <summary>
        /// Family used for every body cell; bold text in the body comes from the &lt;b&gt; tags
        /// added by setFont, not from a separate font object.
        /// </summary>
        FontFamily FontType;

        /// <summary>
        /// Point size handed to DatiTabella.setHeaderFont whenever a header is drawn.
        /// </summary>
        private int _headerfont = 9;
        /// <summary>
        /// Total table width in points; split evenly among _numeroColonne when no Colonna is
        /// configured, and used as the base for percentage widths.
        /// </summary>
        private int _larghezza = 512;
        /// <summary>
        /// Row height in points that drives all page-split arithmetic; with the default 23, the
        /// first limit is 520 / 23 = 22 rows per later section. A value of zero makes that integer
        /// division throw.
        /// </summary>
        private int _altezzacella = 23;
        /// <summary>
        /// Line width passed to setIsLinee; getTabella draws row separators only when this is non
        /// zero and LineeTabella is true.
        /// </summary>
        private int _dimensionelinea = 1;
        /// <summary>
        /// When true, 30 points are reserved for the header in the fit checks and the header row is
        /// drawn. Each page break rewrites it from _disegnaheaderalcambiopagina.
        /// </summary>
        private bool _header;
        /// <summary>
        /// When false, the Draw methods skip the split path and draw all rows in one piece,
        /// whatever checkMargin reports.
        /// </summary>
        private bool _saltopagina = true;
        /// <summary>
        /// Becomes true after the first page turn. From then on, sections start at _ycambiopagina
        /// and DrawTabella adds 30 instead of 23 to the header height. Nothing in this class sets
        /// it back to false.
        /// </summary>
        private bool _saltopaginaeffettuato = false;
        /// <summary>
        /// When true, each Colonna.Larghezza is read as a share of _larghezza rather than as
        /// points.
        /// </summary>
        private bool _larghezzacolonneinpercentuale = false;
        /// <summary>
        /// Footnote text assembled by setAsterischiVar for asterisked Var cells, and cleared by it
        /// when a new page starts and the note id is NotaVarProxati.
        /// </summary>
        private string _notapiedipagina = String.Empty;
        /// <summary>
        /// Compared with "NotaVarProxati" to decide whether the footnote belongs to the asterisk
        /// logic and must be cleared on a new page.
        /// </summary>
        private string _idcontrollonotapiedipagina;
        /// <summary>
        /// Set to true by getTabella as soon as an image is placed from an image column.
        /// </summary>
        private bool _withImage;
        private bool _saltopaginaforzato = false;
        /// <summary>
        /// Decides whether the header row is drawn again on each page after a break; it also sets
        /// _header for the rest of the draw.
        /// </summary>
        private bool _disegnaheaderalcambiopagina = true;
        /// <summary>
        /// Read from the PROXATO extended property of the Var column. Because it is only assigned
        /// when that property exists, a true value persists into later tables on this instance.
        /// </summary>
        private bool isTipoColonnaVarProxato = false;
        /// <summary>
        /// Left edge of the table; passed to DatiTabella.setX for every section.
        /// </summary>
        private float _x;
        /// <summary>
        /// Top of the table on the current page; replaced by _ycambiopagina after a break, so the
        /// table notes are then placed relative to the new page.
        /// </summary>
        private float _y;
        /// <summary>
        /// Start height for sections after a page turn. Above the default 170, it shrinks limitRow:
        /// for 216, tmp = 46 and (552 - 46) / 23 = 22 rows.
        /// </summary>
        private float _ycambiopagina = 170f;

        /// <summary>
        /// Last image resource name read from an image cell; used as the manifest resource name in
        /// the executing assembly.
        /// </summary>
        private string _pathImage;
        /// <summary>
        /// Identifier passed to document.changePage before each page turn.
        /// </summary>
        private string _id;

        /// <summary>
        /// Same table object as the caller's dati.table, so the ID column the Draw methods add is
        /// visible to the caller afterwards.
        /// </summary>
        private DataTable _datasource;
        /// <summary>
        /// Number of equal-width columns used when _colonne is empty. Zero then makes the width
        /// division in DrawTabella throw.
        /// </summary>
        private int _numeroColonne;

        /// <summary>
        /// Column definitions in display order. Their non-empty Nome values select and order the
        /// columns copied into each section.
        /// </summary>
        private List<Colonna> _colonne = new List<Colonna>();
        private Footer _footer = null;

        #endregion Members

        #region Private Field

        /// <summary>
        /// One entry is appended per drawn section, holding its page, start and end heights and row
        /// count. The list is never cleared in this class.
        /// </summary>
        private List<PaginaDisegnata> _paginedisegnate = new List<PaginaDisegnata>();

        /// <summary>
        /// Second switch, besides a non-zero line width, for drawing horizontal separator lines
        /// between rows.
        /// </summary>
        private bool lineeTabella = true;
        /// <summary>
        /// Notes written in size 7 below the table after every Draw variant. In Draw, a non-empty
        /// list can also push one row to the next page.
        /// </summary>
        private List<string> _notatabella = new List<string>();
        /// <summary>
        /// Height of the last drawn section, computed in DrawTabella and used to place the table
        /// notes under it.
        /// </summary>
        private float _altezzatabella;
        /// <summary>
        /// When true, getTabella also draws the separator under the last row of each section.
        /// Otherwise, a section with n rows gets n - 1 lines.
        /// </summary>
        private bool _lineafinetabella = false;
        /// <summary>
        /// Read before each page turn: when true, document.FlagNotaPieDiPagina is set so the page
        /// being left is marked for its footnote.
        /// </summary>
        private bool _notavarproxato = false;

        /// <summary>
        /// Page identifier passed to document.changePage when a section ends.
        /// </summary>
        public string Id
        {
            get { 
            return _id; 
            }
            set { 
                _id = value; 
            }
        }

        /// <summary>
        /// Set to false to suppress all row separator lines, even with a non-zero DimensioneLinea.
        /// </summary>
        public bool LineeTabella
        {
            get 
            {
                return lineeTabella;
            }
            set
            {
                lineeTabella = value;
            }

        }

        /// <summary>
        /// Read-only view of the sections recorded so far, in drawing order.
        /// </summary>
        public List<PaginaDisegnata> PagineDisegnate 
        { 
            get 
            { 
                return _paginedisegnate; 
            } 
        }

        /// <summary>
        /// Replacing the list also changes which notes are drawn and whether Draw reserves a row
        /// for them.
        /// </summary>
        public List<string> NotaTabella
        {
            get
            {
                return _notatabella; 
            }

            set
            {
                _notatabella = value; 
            }

        }

        /// <summary>
        /// Subtracted from _y before the checkMargin test only, so the fit check treats the table
        /// as starting that much higher. It does not change where rows are drawn or how many fit
        /// per page.
        /// </summary>
        public float IgnoreLimitYOffset { get; set; }

        /// <summary>
        /// True once getTabella has placed an image; callers may also set it directly.
        /// </summary>
        public bool WithImage
        {
            get
            {
                return _withImage;
            }
            set
            {
                _withImage = value;
            }
        }

        #endregion PrivateField

        #region Costruttori

        /// <summary>
        /// Loads the four Verdana faces from Globals and groups them into the family used for body
        /// text. Every other constructor runs this first.
        /// </summary>
        public Tabella()
        {
            _pathImage = ""; 
            _withImage = false;

            /* Inizializzo i font a partire dalle risorse*/
            _verdana = Globals.OpenTypeFontVerdana;
            _verdanaBold = Globals.OpenTypeFontVerdanaB;
            _verdanaItalic = Globals.OpenTypeFontVerdanaZ;
            _verdanaBoldItalic = Globals.OpenTypeFontVerdanaZ;

            /* Creo una famiglia di font */
            FontType = new FontFamily("ReportSEI", _verdana, _verdanaBold, _verdanaItalic, _verdanaBoldItalic);

        }

        /// <summary>
        /// For tables without Colonna definitions: the count fixes how many equal-width cells
        /// DrawTabella creates.
        /// </summary>
        public Tabella(int numerocolonne)
            : this()
        {
            _numeroColonne = numerocolonne;
        }

        /// <summary>
        /// Sets the top-left corner; _y is the start height that the fit checks and page breaks
        /// work from.
        /// </summary>
        public Tabella(float x, float y)
            : this()
        {
            _x = x;
            _y = y;
        }

        #endregion Costruttori

        #region Overload Draw

        /// <summary>
        /// Ritorna la tabella formattata con una tabella da stampare e l'elenco delle colonne da stampare.
        /// </summary>
        public void Draw(DatiTabella dati, DocumentPDF document, bool bottomNote = false)
        {
            // Rows that still fit on the current page, as counted by getWritableRow.
            int Rowwritable;
            // Rows per later section when _ycambiopagina keeps its default: 520 / 23 = 22. Each
            // later section actually receives limitRow - 1 rows.
            int limitRow = (520 / _altezzacella);
            // Shares the caller's table instead of copying it, so the ID column added below is
            // written into dati.table.
            this.Datasource = dati.table;
            // An empty table draws nothing at all, not even the table notes.
            if (this.Datasource.Rows.Count > 0)
            {
                /* Controllo se la tabella occupa tutto lo spazio rischiando di sforare, in questo caso controllo quante righe sono scrivibili e le metto in una nuova sezione della tabella, e pagina */
                int w = 30;
                // The reserve starts at 30 and gains 30 for a header and 120 for a bottom note.
                // For 20 rows with a header and no note, checkMargin is asked about 23 * 20 + 60 =
                // 520 points.
                if (_header) w = w + 30;
                if (bottomNote) w = w + 120;
                // Splits only when checkMargin reports that the table would not fit and page
                // breaking is on; otherwise the else branch draws every row in one call.
                if (document.checkMargin(_y - IgnoreLimitYOffset, (_altezzacella * (this.Datasource.Rows.Count)) + w) && _saltopagina)                    
                {
                    Rowwritable = getWritableRow(document);
                    // If notes exist and every row seems to fit, one row is held back when the
                    // table would end below 770. For example, _y = 500, 12 rows and w = 60 give
                    // 836, so only 11 rows stay on this page.
                    if (_notatabella.Count > 0 && Rowwritable == this.Datasource.Rows.Count)
                        if (_y + (_altezzacella * (this.Datasource.Rows.Count)) + w > 770) Rowwritable--;
                    // A later start height leaves less room per page, so the per-section limit is
                    // recomputed from 552 minus the extra offset.
                    if (_ycambiopagina > 170f)
                    {
                        int tmp = Convert.ToInt32(_ycambiopagina) - 170;
                        limitRow = (552 - tmp) / _altezzacella;
                    }
                    // Adds the ID column that tags each row with its section number; the DataView
                    // filter below selects rows by it.
                    if (!this.Datasource.Columns.Contains("ID")) this.Datasource.Columns.Add("ID");
                    int count = 0;
                    int contatore = 1;
                    int rLimitCounter = 0;
                    // Rows inside Rowwritable get section 1. After that, a new section opens every
                    // limitRow - 1 rows. With Rowwritable = 10, limitRow = 22 and 60 rows: rows
                    // 0-9 are section 1, rows 10-30 are section 2, rows 31-51 are section 3, and
                    // rows 52-59 are section 4. If Rowwritable is 0, section 1 gets no rows and
                    // the first page is drawn empty.
                    foreach (DataRow dr in this.Datasource.Rows)
                    {
                        if (count <= Rowwritable - 1)
                        {
                            dr["ID"] = contatore;
                        }
                        else
                        {
                            if (count == Rowwritable) contatore++;
                            if (rLimitCounter < limitRow - 1) dr["ID"] = contatore;
                            else if (rLimitCounter == limitRow - 1)
                            {
                                rLimitCounter = 0; contatore++;
                                dr["ID"] = contatore;
                            }
                            rLimitCounter++;

                        }
                        count++;
                    }
                    // Number of sections; one section means no page is turned.
                    int ncontatore = contatore;
                    for (int i = 1; i <= ncontatore; i++)
                    {
                        // Each section is read through a fresh view filtered on its ID value,
                        // keeping the original row order.
                        DataView dvalt = new DataView(this.Datasource);
                        dvalt.RowFilter = "ID = " + i;
                        // From the second section on, and on later calls after a break, the
                        // section starts at _ycambiopagina. When that is above 170,
                        // document.setLastPos receives the gap between it and getLastPos().
                        if (_saltopaginaeffettuato)
                        {
                            dati.setY(_ycambiopagina);
                            if (_ycambiopagina > 170f) document.setLastPos(_ycambiopagina - document.getLastPos());
                        }
                        else dati.setY(_y);
                        dati.setX(_x);
                        // Copies only the columns named in Colonne, in that order, so the ID tag
                        // and other unlisted columns are dropped from the drawn table.
                        dati.table = dvalt.ToTable(false, this.getColumns());

                        DrawTabella(dati, document, dvalt);
                        // The page is turned only between sections, so the last section leaves the
                        // document on the page where it ended.
                        if (i < ncontatore)
                        {
                            if (_notavarproxato) document.FlagNotaPieDiPagina = true;
                            // The page turn happens in two steps: changePage with the table id,
                            // then nextPage at the left margin. The x and y positions are reset
                            // afterwards because the new section starts there.
                            document.changePage(_id);
                            document.nextPage(document.getMargineLeft());
                            dati.setX(_x);
                            dati.setY(_ycambiopagina);
                            // Moving _y means later calls on this instance, and the notes below,
                            // measure from the new page's start height.
                            _y = _ycambiopagina;
                            if (_disegnaheaderalcambiopagina)
                            {
                                dati.setHeader(); _header = true;
                            }
                            else
                            {
                                dati.setHeader(false); _header = false;
                            }
                            // Recording the break makes later sections start at _ycambiopagina and
                            // makes DrawTabella use a header height of 30.
                            _saltopaginaeffettuato = true;                            
                            // Clears the document's footnote text so the previous page's note is
                            // not repeated on the new page.
                            document.NotaPieDiPagina = "";
                        }
                    }

                }
                else
                {
                    // The whole table fits, or breaking is off: all rows are filtered to the
                    // Colonne columns and drawn once at the stored position.
                    DataView dva = new DataView(dati.table);
                    dati.table = dva.ToTable(false, this.getColumns());

                    dati.setY(_y);
                    dati.setX(_x);
                    DrawTabella(dati, document, null);
                }

                // Each note is written in size 7 at the table's left edge, 10 points under the
                // height of the last drawn section.
                foreach (string nota in _notatabella)
                    document.writeText(_x, _y + _altezzatabella + 10, nota, 7);

            }



        }


        /// <summary>
        /// Ritorna la tabella formattata con una tabella da stampare e l'elenco delle colonne da stampare.
        /// </summary>
        public void DrawDiagnosi(DatiTabella dati, DocumentPDF document, string nota, bool bottomNote = false)
        {
            // Same sectioning as Draw, with three differences: a 518-point base limit (518 / 23 =
            // 22), a 120-point note reserve that is always added, and writable rows counted by the
            // overload that takes the note. The nota argument must not be null, because that
            // overload reads its Length.
            int Rowwritable;
            int limitRow = (518 / _altezzacella);
            this.Datasource = dati.table;
            if (this.Datasource.Rows.Count > 0)
            {
                /* Controllo se la tabella occupa tutto lo spazio rischiando di sforare, in questo caso controllo quante righe sono scrivibili e le metto in una nuova sezione della tabella, e pagina */
                int w = 30;
                if (_header) w = w + 30;
                // The note reserve is added unconditionally here, unlike Draw, where bottomNote
                // controls it.
                w = w + 120;
                if (document.checkMargin(_y - IgnoreLimitYOffset, (_altezzacella * (this.Datasource.Rows.Count)) + w) && _saltopagina)
                {
                    Rowwritable = getWritableRow(document, nota);
                    // With a note present and all rows apparently fitting, one row moves to the
                    // next page once the table would end below 700 instead of 770.
                    if (!string.IsNullOrEmpty(nota) && Rowwritable == this.Datasource.Rows.Count)
                        if (_y + (_altezzacella * (this.Datasource.Rows.Count)) + w > 700) Rowwritable--;
                    if (_ycambiopagina > 170f)
                    {
                        int tmp = Convert.ToInt32(_ycambiopagina) - 170;
                        limitRow = (552 - tmp) / _altezzacella;
                    }
                    // Adds the ID section tag to the caller's table if it is not already there.
                    if (!this.Datasource.Columns.Contains("ID")) this.Datasource.Columns.Add("ID");
                    int count = 0;
                    int contatore = 1;
                    int rLimitCounter = 0;
                    // Assigns section numbers exactly as in Draw: Rowwritable rows first, then
                    // blocks of limitRow - 1 rows.
                    foreach (DataRow dr in this.Datasource.Rows)
                    {
                        if (count <= Rowwritable - 1)
                        {
                            dr["ID"] = contatore;
                        }
                        else
                        {
                            if (count == Rowwritable) contatore++;
                            if (rLimitCounter < limitRow - 1) dr["ID"] = contatore;
                            else if (rLimitCounter == limitRow - 1)
                            {
                                rLimitCounter = 0; contatore++;
                                dr["ID"] = contatore;
                            }
                            rLimitCounter++;

                        }
                        count++;
                    }
                    int ncontatore = contatore;
                    for (int i = 1; i <= ncontatore; i++)
                    {
                        DataView dvalt = new DataView(this.Datasource);
                        dvalt.RowFilter = "ID = " + i;
                        // After a break, the section starts at _ycambiopagina, with the same
                        // setLastPos adjustment as in Draw.
                        if (_saltopaginaeffettuato)
                        {
                            dati.setY(_ycambiopagina);
                            if (_ycambiopagina > 170f) document.setLastPos(_ycambiopagina - document.getLastPos());
                        }
                        else dati.setY(_y);
                        dati.setX(_x);
                        dati.table = dvalt.ToTable(false, this.getColumns());

                        DrawTabella(dati, document, dvalt);
                        // Turns the page between sections and re-applies the header choice for the
                        // new page.
                        if (i < ncontatore)
                        {
                            if (_notavarproxato) document.FlagNotaPieDiPagina = true;
                            document.changePage(_id);
                            document.nextPage(document.getMargineLeft());
                            dati.setX(_x);
                            dati.setY(_ycambiopagina);
                            _y = _ycambiopagina;
                            if (_disegnaheaderalcambiopagina)
                            {
                                dati.setHeader(); _header = true;
                            }
                            else
                            {
                                dati.setHeader(false); _header = false;
                            }
                            _saltopaginaeffettuato = true;
                            document.NotaPieDiPagina = "";
                        }
                    }

                }
                else
                {
                    // Single-piece path, used when the table fits or breaking is off.
                    DataView dva = new DataView(dati.table);
                    dati.table = dva.ToTable(false, this.getColumns());

                    dati.setY(_y);
                    dati.setX(_x);
                    DrawTabella(dati, document, null);
                }

                // Notes are written under the last section in the same way as in Draw.
                foreach (string nota1 in _notatabella)
                    document.writeText(_x, _y + _altezzatabella + 10, nota1, 7);

            }

        }

        /// <summary>
        /// Ritorna la tabella formattata con una tabella da stampare e l'elenco delle colonne da stampare.
        /// </summary>
        public void DrawMonitoraggio(DatiTabella dati, DocumentPDF document, string nota, bool isLastTable, ref bool notaSezioneStampata, bool bottomNote = false)
        {
            // Sections the table like DrawDiagnosi, and also uses the document's
            // LastSectionCheckIn page marker to set notaSezioneStampata once per page. The
            // bottomNote argument is not read.
            int Rowwritable;
            float posNotaY = 710f;  // posizione y della nota
            int limitRow = (518 / _altezzacella);
            
            this.Datasource = dati.table;

            // The incoming isLastTable is replaced: the table counts as last only when
            // document.Areas has no rows.
            if (document.Areas.Rows.Count > 0)
                isLastTable = false;			// se ci sono aree
            else
                isLastTable = true;				// se non ci sono aree

            // controllo se la tabella da disegnare ha righe
            if (this.Datasource.Rows.Count > 0)
            {
                
                float extraW = 30f;
                if (_header) extraW += 30;
                // The 120-point note reserve applies only when a note is given, unlike
                // DrawDiagnosi, which always adds it.
                if (!string.IsNullOrEmpty(nota)) extraW += + 120;				// se c'è la nota alla tabella
                
                // Uses the same overflow test as the other variants, with a float reserve.
                if (document.checkMargin((_y - IgnoreLimitYOffset), (_altezzacella * (this.Datasource.Rows.Count)) + extraW) && _saltopagina)
                {
                    // controllo se devo stampare in un'altra pagina
                    Rowwritable = getWritableRow(document, nota);
                    // Holds back one row when a note exists, all rows fit and the table would end
                    // below 700.
                    if (!string.IsNullOrEmpty(nota) && Rowwritable == this.Datasource.Rows.Count)
                        if (_y + (_altezzacella * (this.Datasource.Rows.Count)) + extraW > 700) Rowwritable--;
                    if (_ycambiopagina > 170f)
                    {
                        int tmp = Convert.ToInt32(_ycambiopagina) - 170;
                        limitRow = (552 - tmp) / _altezzacella;
                    }
                    // Adds the ID column to the caller's table as the section tag.
                    if (!this.Datasource.Columns.Contains("ID")) this.Datasource.Columns.Add("ID");
                    int count = 0;
                    int section = 1;
                    int rLimitCounter = 0;
                    // Section numbering matches Draw: Rowwritable rows for the current page, then
                    // blocks of limitRow - 1 rows.
                    foreach (DataRow dr in this.Datasource.Rows)
                    {
                        if (count <= Rowwritable - 1)
                        {
                            dr["ID"] = section;
                        }
                        else
                        {
                            if (count == Rowwritable)
                                section++;
                            if (rLimitCounter < limitRow - 1)
                                dr["ID"] = section;
                            else if (rLimitCounter == limitRow - 1)
                            {
                                rLimitCounter = 0; 
                                section++;
                                dr["ID"] = section;
                            }
                            rLimitCounter++;

                        }
                        count++;
                    }
                    int ncontatore = section;
                    for (int i = 1; i <= ncontatore; i++)
                    {
                        DataView dvalt = new DataView(this.Datasource);
                        dvalt.RowFilter = "ID = " + i;
                        if (_saltopaginaeffettuato)
                        {
                            dati.setY(_ycambiopagina);
                            if (_ycambiopagina > 170f) document.setLastPos(_ycambiopagina - document.getLastPos());
                        }
                        else dati.setY(_y);
                        dati.setX(_x);
                        dati.table = dvalt.ToTable(false, this.getColumns());

                        // Before a section that is followed by a page turn, the first table drawn
                        // on a page sets notaSezioneStampata and stores that page number in
                        // LastSectionCheckIn.
                        if (i < ncontatore)
                        {
                            // Pages are compared as the text of CurrentPage, so a second table on
                            // the same page does not set the flag again.
                            if (document.CurrentPage.ToString() != document.LastSectionCheckIn)
                            {
                                notaSezioneStampata = true;
                                document.LastSectionCheckIn = document.CurrentPage.ToString();
                            }
                        }

                        DrawTabella(dati, document, dvalt);

                        // Between sections, the page-turn steps are the same as in Draw.
                        if (i < ncontatore)
                        {
                            if (_notavarproxato) document.FlagNotaPieDiPagina = true;
                            document.changePage(_id);
                            document.nextPage(document.getMargineLeft());
                            dati.setX(_x);
                            dati.setY(_ycambiopagina);
                            _y = _ycambiopagina;

                            if (_disegnaheaderalcambiopagina)
                            {
                                dati.setHeader(); _header = true;
                            }
                            else
                            {
                                dati.setHeader(false); _header = false;
                            }

                            _saltopaginaeffettuato = true;
                            document.NotaPieDiPagina = "";
                        }
                        else
                        {
                            float posNotaMonitoraggio = 0;
                            if (isLastTable)
                            {
                                posNotaMonitoraggio = this._y + _altezzatabella + 15;
                            }
                            else
                            {
                                posNotaMonitoraggio = posNotaY;
                            }

                            // segno la nota come stampata solo una volta per sezione
                            if (document.CurrentPage.ToString() != document.LastSectionCheckIn)
                            {
                                notaSezioneStampata = true;
                                document.LastSectionCheckIn = document.CurrentPage.ToString();
                            }
                        }
                        
                    }

                }
                else
                {
                    // Single-piece path: the table is drawn once, and the current page is then
                    // marked as having its section note.
                    DataView dva = new DataView(dati.table);
                    dati.table = dva.ToTable(false, this.getColumns());

                    dati.setY(_y);
                    dati.setX(_x);
                    DrawTabella(dati, document, null);
                    
                    // segno la nota come stampata
                    if (document.CurrentPage.ToString() != document.LastSectionCheckIn)
                    {
                        if (isLastTable)
                        {
                            notaSezioneStampata = true;
                        }
                        else
                        {
                            notaSezioneStampata = true;
                        }

                        document.LastSectionCheckIn = document.CurrentPage.ToString();
                    }

                }
                
                /* Riporto l'elenco delle note della tabella */
                foreach (string nota1 in _notatabella)
                    document.writeText(_x, _y + _altezzatabella + 10, nota1, 7);
                    


            }


        }

        /// <summary>
        /// Ritorna la tabella formattata con una tabella da stampare e l'elenco delle colonne da stampare.
        /// </summary>
        public void Draw(DatiTabella dati, DocumentPDF document,bool autoRowHeight, bool bottomNote = false)
        {
            // Same sectioning as Draw, except that autoRowHeight is passed on so rows can grow by
            // text length. The page split still counts every row as _altezzacella high.
            int Rowwritable;
            int limitRow = (520 / _altezzacella);
            this.Datasource = dati.table;
            if (this.Datasource.Rows.Count > 0)
            {
                /* Controllo se la tabella occupa tutto lo spazio rischiando di sforare, in questo caso controllo quante righe sono scrivibili e le metto in una nuova sezione della tabella, e pagina */
                int w = 30;
                if (_header) w = w + 30;
                if (bottomNote) w = w + 120;
                // The fit check assumes the fixed row height, so rows enlarged by autoRowHeight
                // can need more space than was reserved.
                if (document.checkMargin(_y - IgnoreLimitYOffset, (_altezzacella * (this.Datasource.Rows.Count)) + w) && _saltopagina)
                {
                    Rowwritable = getWritableRow(document);
                    // Holds back one row for the notes, under the same 770 rule as Draw.
                    if (_notatabella.Count > 0 && Rowwritable == this.Datasource.Rows.Count)
                        if (_y + (_altezzacella * (this.Datasource.Rows.Count)) + w > 770) Rowwritable--;
                    if (_ycambiopagina > 170f)
                    {
                        int tmp = Convert.ToInt32(_ycambiopagina) - 170;
                        limitRow = (552 - tmp) / _altezzacella;
                    }
                    if (!this.Datasource.Columns.Contains("ID")) this.Datasource.Columns.Add("ID");
                    int count = 0;
                    int contatore = 1;
                    int rLimitCounter = 0;
                    // Tags rows with section numbers exactly as Draw does.
                    foreach (DataRow dr in this.Datasource.Rows)
                    {
                        if (count <= Rowwritable - 1)
                        {
                            dr["ID"] = contatore;
                        }
                        else
                        {
                            if (count == Rowwritable) contatore++;
                            if (rLimitCounter < limitRow - 1) dr["ID"] = contatore;
                            else if (rLimitCounter == limitRow - 1)
                            {
                                rLimitCounter = 0; contatore++;
                                dr["ID"] = contatore;
                            }
                            rLimitCounter++;

                        }
                        count++;
                    }
                    int ncontatore = contatore;
                    for (int i = 1; i <= ncontatore; i++)
                    {
                        DataView dvalt = new DataView(this.Datasource);
                        dvalt.RowFilter = "ID = " + i;
                        if (_saltopaginaeffettuato)
                        {
                            dati.setY(_ycambiopagina);
                            if (_ycambiopagina > 170f) document.setLastPos(_ycambiopagina - document.getLastPos());
                        }
                        else dati.setY(_y);
                        dati.setX(_x);
                        dati.table = dvalt.ToTable(false, this.getColumns());

                        // Uses the DrawTabella overload that applies per-row heights when
                        // autoRowHeight is true.
                        DrawTabella(dati, document, dvalt, autoRowHeight);
                        // Turns the page between sections in the same order as Draw: changePage,
                        // nextPage, position reset, header choice.
                        if (i < ncontatore)
                        {
                            if (_notavarproxato) document.FlagNotaPieDiPagina = true;
                            document.changePage(_id);
                            document.nextPage(document.getMargineLeft());
                            dati.setX(_x);
                            dati.setY(_ycambiopagina);
                            _y = _ycambiopagina;
                            if (_disegnaheaderalcambiopagina)
                            {
                                dati.setHeader(); _header = true;
                            }
                            else
                            {
                                dati.setHeader(false); _header = false;
                            }
                            _saltopaginaeffettuato = true;
                            document.NotaPieDiPagina = "";
                        }
                    }

                }
                else
                {
                    // Single-piece path that still honours autoRowHeight.
                    DataView dva = new DataView(dati.table);
                    dati.table = dva.ToTable(false, this.getColumns());

                    dati.setY(_y);
                    dati.setX(_x);
                    DrawTabella(dati, document, null, autoRowHeight);
                }

                foreach (string nota in _notatabella)
                    document.writeText(_x, _y + _altezzatabella + 10, nota, 7);

            }
        }

        #endregion Overload Draw

        #region Private Method

        /// <summary>
        /// Imposta i valori della var e della copertura, 
        /// aggiunge gli asterischi in base alla tipologia di colonna.
        /// </summary>
        /// <param name="doc">Documento PDF</param>
        /// <param name="dt">Riferimento e popolamento del dt corrente</param>
        private void setAsterischiVar(ref DocumentPDF doc, DataTable dt)
        {
            // se la pagina è cambiata, azzero gli asterischi
            if (doc.NumLastPage != doc.CurrentPage)
            {
                // A new page resets both asterisk marks, so the first asterisked Var cell on each
                // page decides which mark means what.
                doc.AsteriscoVarProxati = String.Empty;
                doc.AsteriscoGradoCopertura = String.Empty;
                // The footnote is cleared only when it came from this asterisk logic.
                if (_idcontrollonotapiedipagina == "NotaVarProxati")
                    _notapiedipagina = string.Empty;
                doc.NumLastPage = doc.CurrentPage;
            }

            // Only a column named exactly Var is rewritten; tables without it just get the page
            // reset above.
            if (dt.Columns.Contains("Var"))
            {
                // The PROXATO extended property, stored as text, marks the Var column as the
                // proxated kind.
                if (dt.Columns["Var"].ExtendedProperties.Contains("PROXATO"))
                    isTipoColonnaVarProxato = Convert.ToBoolean(dt.Columns["Var"].ExtendedProperties["PROXATO"].ToString());
                
                
                // aggiorno la colonna Var 
                // aggiungendo i dovuti caratteri
                foreach (DataRow row in dt.Rows)
                {
                    // Each asterisk in a cell is replaced with the mark for its kind. On a page
                    // where a proxated column comes first, proxated cells get "*" and coverage
                    // cells get "**"; if a coverage cell comes first, the marks swap.
                    string cell = row["Var"].ToString();
                    if (cell.Contains("*"))
                    {
                        if (isTipoColonnaVarProxato)
                        {
                            if ((doc.AsteriscoVarProxati == String.Empty) && (doc.AsteriscoGradoCopertura == String.Empty))
                            {
                                doc.AsteriscoVarProxati = "*";
                                doc.AsteriscoGradoCopertura = "**";
                            }
                            // The footnote text is rebuilt for every proxated asterisk cell,
                            // prefixed with the current mark in brackets.
                            _notapiedipagina = "(" + doc.AsteriscoVarProxati + ") " + Resource.S75_VarProxato_Nota;
                            _idcontrollonotapiedipagina = "NotaVarProxati";
                            row["Var"] = cell.Replace("*", doc.AsteriscoVarProxati);
                        }
                        else
                        {
                            if ((doc.AsteriscoVarProxati == String.Empty) && (doc.AsteriscoGradoCopertura == String.Empty))
                            {
                                doc.AsteriscoVarProxati = "**";
                                doc.AsteriscoGradoCopertura = "*";
                            }
                            row["Var"] = cell.Replace("*", doc.AsteriscoGradoCopertura);
                        }
                    }

                }

            }           
        }


        /// <summary>
        /// Ritorna il numero di righe che queste puo scrivere sulla pagina senza superare la fine della pagina.
        /// </summary>
        /// <param name="document"></param>
        /// <returns></returns>
        private int getWritableRow(DocumentPDF document)
        {
            // Counts rows by stepping until the running height passes a limit of 716, reduced by
            // 10 for each bottom note under 200 characters and by 20 for each longer one. The
            // check runs before each increment. So _y = 500, a header and 23-point rows give 9,
            // because 500 + 30 + 23 * 8 = 714 still passes.
            float extraH = 0;
            int maxHeight = 716;
            List<Nota> lista = document.Note.FindAll(t => t.Posizionamento == Nota.TipologiaPosizionamento.PièDiPagina);
            foreach (Nota n in lista)
            {
                // Two short bottom notes lower the limit to 696; one note of 200 characters or
                // more lowers it by 20 instead.
                if (n.Testo.Length < 200) maxHeight -= 10;
                else maxHeight -= 20;
            }
            if (_header) extraH += 30;
            int Rowwritable = 0;
            // If _y plus the header already exceeds the limit, the loop never runs and 0 is
            // returned.
            while (_y + (Rowwritable * _altezzacella + extraH) <= maxHeight)
            {
                Rowwritable++;
            }

            return Rowwritable;
        }

        /// <summary>
        /// Variant used with a table note: the limit is 700 for notes under 200 characters and 695
        /// for longer ones. Document bottom notes are not counted here. A null nota throws on
        /// Length.
        /// </summary>
        private int getWritableRow(DocumentPDF document, string nota)
        {
            float extraH = 0;
            int maxHeight = 705;
            if (nota.Length < 200) maxHeight -= 5;
            else maxHeight -= 10;
            if (_header) extraH += 30;
            int Rowwritable = 0;
            while (_y + (Rowwritable * _altezzacella + extraH) <= maxHeight)
            {
                Rowwritable++;
            }

            return Rowwritable;
        }

        /// <summary>
        /// Returns the Nome of each Colonna in list order, skipping null and empty names, so
        /// unnamed columns such as separators are never copied by ToTable.
        /// </summary>
        private string[] getColumns()
        {
            ArrayList a = new ArrayList();
            foreach (Colonna col in _colonne)
            {
                if (col.Nome != string.Empty && col.Nome != null)
                {
                    a.Add(col.Nome);
                }
            }
            string[] rs = (string[])a.ToArray(typeof(string));
            return rs;
        }

        /// <summary>
        /// Prepares a section for drawing. It registers one cell per Colonna (or equal cells), sets
        /// the header and height state, applies the asterisk marks, records a PaginaDisegnata entry
        /// and inserts the elements that getTabella builds. The view argument is not read.
        /// </summary>
        private void DrawTabella(DatiTabella dati, DocumentPDF document, DataView dataviewSaltoPagina)
        {
            // se vi sono colonne aggiunte manualmente, le disegno.
            if (_colonne.Count > 0)
            {
                int separatorLoop = 0;
                foreach (Colonna col in _colonne)
                {
                    // Alignments other than the three handled keep the zero value of TextAlign.
                    TextAlign align = 0;
                    if (col.Allineamento == TipoAllineamento.DESTRA) align = TextAlign.Right;
                    else if (col.Allineamento == TipoAllineamento.SINISTRA) align = TextAlign.Left;
                    else if (col.Allineamento == TipoAllineamento.CENTRATO) align = TextAlign.Center;
                    OpenTypeFont grassetto;

                    /* Setto il tipo di font a grassetto o no */
                    if (col.Grassetto) grassetto = _verdanaBold;
                    else grassetto = _verdana;
                    // A Colonna title becomes the column caption, which getTabella prints in the
                    // header row.
                    if (col.Nome != string.Empty)
                    {
                        if (dati.table.Columns.Contains(col.Nome))
                            dati.table.Columns[col.Nome].Caption = col.Titolo;
                    }
                    // Separator columns are appended at the end of the table as SEPARATRICE_0,
                    // SEPARATRICE_1 and so on, but their cell settings follow the Colonne order.
                    if (col.ColonnaSeparatrice)
                    {
                        // tabella Monitoraggio, devo costruire dei separatori
                        dati.table.Columns.Add("SEPARATRICE_" + separatorLoop);
                        dati.table.Columns["SEPARATRICE_" + separatorLoop].ExtendedProperties.Add("TipoColonna", "SEPARATRICE");
                        dati.setCell(col.Larghezza, align, grassetto, col.Sfondo, col.Dimensione);
                        separatorLoop++;
                    }
                    else if (col.TipoColonna == TipoColonna.IMMAGINE)
                    {
                        // An image column must exist in the section table, otherwise the indexer
                        // returns null. The IMAGE tag is what makes getTabella place a picture
                        // instead of text.
                        dati.table.Columns[col.Nome].ExtendedProperties.Add("TipoColonna", "IMAGE");
                        dati.setCell(col.Larghezza, align, grassetto, col.Sfondo, col.Dimensione);

                    }
                    else if (col.TipoColonna == TipoColonna.IMMAGINE_E_TESTO)
                    {
                        // The IMMAGINE_E_TESTO tag makes getTabella shift that column's text 15
                        // points right.
                        dati.table.Columns[col.Nome].ExtendedProperties.Add("TipoColonna", "IMMAGINE_E_TESTO");
                        dati.setCell(col.Larghezza, align, grassetto, col.Sfondo, col.Dimensione);
                    }
                    else
                    {
                        // Percentage widths use integer division first: with _larghezza = 512, 512
                        // / 100 = 5, so a Colonna of 20 becomes 100 points.
                        if (_larghezzacolonneinpercentuale)
                        {
                            float larghezzaTmp = (_larghezza / 100) * col.Larghezza;
                            dati.setCell(larghezzaTmp, align, grassetto, col.Sfondo, col.Dimensione);
                        }
                        else dati.setCell(col.Larghezza, align, grassetto, col.Sfondo, col.Dimensione);
                    }
                }
            }
            else
            {
                /* Aggiungo le celle alla tabella non essendo state indicate */
                int dimensione = _larghezza / _numeroColonne;
                // Without Colonna definitions, each column gets an equal left-aligned share in
                // size 7: 512 / 4 = 128 points each.
                for (int i = 0; i < _numeroColonne; i++)
                {
                    dati.setCell(dimensione, TextAlign.Left, _verdana, false, 7);
                }
            }
            
            /* Se c'è l'header compilo i campi da visualizzare nella pagina, salvo le linee*/
            if (_header)
            {
                // Draws the header and, with it, fixes the height used to place the table notes.
                dati.setHeader();
                dati.setHeaderFont(this._headerfont);
                // Once a page break has happened with the header on, the height is the section
                // rows plus 30 for the header.
                if (_saltopaginaeffettuato) // se effettuo il salto pagina
                {
                    // setto i valori della var e della copertura,
                    DataTable dtskip = new DataTable();
                    dtskip = dati.table;
                    setAsterischiVar(ref document, dtskip);
                    _altezzatabella = (dtskip.Rows.Count * _altezzacella) + 30;
                }
                else // se non effettua il salto pagina applica i valori normali
                {
                    // setto i valori della var e della copertura,
                    setAsterischiVar(ref document, dati.table);
                    // Before any break, the height counts every row of the full Datasource, not
                    // just this section, plus 23 for the header.
                    _altezzatabella = (_datasource.Rows.Count * _altezzacella) + 23;
                }
                
            }
            else
            {
                // setto i valori della var e della copertura,
                setAsterischiVar(ref document, dati.table);

                // Without a header, the start is lifted by 30 points so the first row sits where
                // the header would have been. The height is then just the rows.
                dati.setHeader(false);
                float y = dati.getY();
                dati.setY(y - 30);
                _altezzatabella = (dati.table.Rows.Count * _altezzacella);
            }

            // Drops the section tag so it is not drawn as a column.
            if (dati.table.Columns.Contains("ID")) dati.table.Columns.Remove("ID");
            // Sets the default row height that getTabella reads through GetRowDim.
            dati.SetRowDim(_altezzacella);
            
            /* inserisco le linee esterne alla tabella */
            dati.setIsLinee(_dimensionelinea);
            dati.setCellSpace(0);

            /* Scrivo i dati nella pagina */
            PaginaDisegnata pd = new PaginaDisegnata();
            pd.Pagina = document.getCurrentPage();
            if (_header) pd.YPartenza = _y + _altezzacella - 2;
            else pd.YPartenza = _y - _altezzacella - 8;
            pd.YArrivo = pd.YPartenza + (_altezzacella * dati.table.Rows.Count);
            pd.NumeroElementi = dati.getNumRow();
            _paginedisegnate.Add(pd);

            // The elements are built on a scratch page by getTabella and then handed to the
            // document.
            document.InsertTable(getTabella(dati));

        }

        /// <summary>
        /// Same preparation as the other DrawTabella, plus per-row heights when autoRowHeight is
        /// true, followed by the getTabella overload that honours them.
        /// </summary>
        private void DrawTabella(DatiTabella dati, DocumentPDF document, DataView dataviewSaltoPagina,bool autoRowHeight)
        {
            // se vi sono colonne aggiunte manualmente, le disegno.
            if (_colonne.Count > 0)
            {
                int separatorLoop = 0;
                foreach (Colonna col in _colonne)
                {
                    TextAlign align = 0;
                    if (col.Allineamento == TipoAllineamento.DESTRA) align = TextAlign.Right;
                    else if (col.Allineamento == TipoAllineamento.SINISTRA) align = TextAlign.Left;
                    else if (col.Allineamento == TipoAllineamento.CENTRATO) align = TextAlign.Center;
                    OpenTypeFont grassetto;

                    /* Setto il tipo di font a grassetto o no */
                    if (col.Grassetto) grassetto = _verdanaBold;
                    else grassetto = _verdana;
                    if (col.Nome != string.Empty)
                    {
                        if (dati.table.Columns.Contains(col.Nome))
                            dati.table.Columns[col.Nome].Caption = col.Titolo;
                    }
                    if (col.ColonnaSeparatrice)
                    {
                        // tabella Monitoraggio, devo costruire dei separatori
                        dati.table.Columns.Add("SEPARATRICE_" + separatorLoop);
                        dati.table.Columns["SEPARATRICE_" + separatorLoop].ExtendedProperties.Add("TipoColonna","SEPARATRICE");
                        // Separator cells use the Colonna width directly, even when percentage
                        // widths are on.
                        dati.setCell(col.Larghezza, align, grassetto, col.Sfondo, col.Dimensione);
                        separatorLoop++;
                    }
                    else if (col.TipoColonna == TipoColonna.IMMAGINE)
                    {
                        dati.table.Columns[col.Nome].ExtendedProperties.Add("TipoColonna", "IMAGE");
                        dati.setCell(col.Larghezza, align, grassetto, col.Sfondo, col.Dimensione);

                    }
                    else if (col.TipoColonna == TipoColonna.IMMAGINE_E_TESTO)
                    {
                        dati.table.Columns[col.Nome].ExtendedProperties.Add("TipoColonna", "IMMAGINE_E_TESTO");
                        dati.setCell(col.Larghezza, align, grassetto, col.Sfondo, col.Dimensione);
                    }
                    else
                    {
                        // Percentage widths are computed the same way here, with 512 / 100 giving
                        // 5 before the multiplication.
                        if (_larghezzacolonneinpercentuale)
                        {
                            float larghezzaTmp = (_larghezza / 100) * col.Larghezza;
                            dati.setCell(larghezzaTmp, align, grassetto, col.Sfondo, col.Dimensione);
                        }
                        else dati.setCell(col.Larghezza, align, grassetto, col.Sfondo, col.Dimensione);
                    }
                }
            }
            else
            {
                /* Aggiungo le celle alla tabella non essendo state indicate */
                int dimensione = _larghezza / _numeroColonne;
                for (int i = 0; i < _numeroColonne; i++)
                {
                    dati.setCell(dimensione, TextAlign.Left, _verdana, false, 7);
                }
            }


            /* Se c'è l'header compilo i campi da visualizzare nella pagina, salvo le linee*/
            if (_header)
            {
                dati.setHeader();
                dati.setHeaderFont(this._headerfont);
                // After a break, the height is the section's rows plus 30 for the header.
                if (_saltopaginaeffettuato) // se effettuo il salto pagina
                {
                    // setto i valori della var e della copertura,
                    DataTable dtskip = new DataTable();
                    dtskip = dati.table;
                    setAsterischiVar(ref document, dtskip);
                    _altezzatabella = (dtskip.Rows.Count * _altezzacella) + 30;
                }
                else // se non effettua il salto pagina applica i valori normali
                {
                    // setto i valori della var e della copertura,
                    setAsterischiVar(ref document, dati.table);
                    // Before any break, the height uses the whole Datasource row count plus 23,
                    // whatever the section size.
                    _altezzatabella = (_datasource.Rows.Count * _altezzacella) + 23;
                }
            }
            else
            {
                // setto i valori della var e della copertura,
                setAsterischiVar(ref document, dati.table);

                // Without a header, the table is pulled up 30 points and the height counts only
                // this section's rows.
                dati.setHeader(false);
                float y = dati.getY();
                dati.setY(y - 30);
                _altezzatabella = (dati.table.Rows.Count * _altezzacella);
            }
            
            if (dati.table.Columns.Contains("ID")) dati.table.Columns.Remove("ID");
            dati.SetRowDim(_altezzacella);
            // Per-row heights are chosen from text lengths, and this needs at least three columns.
            // If column 2 has 280 or more characters, the row is 55; if it has 200 to 279, the row
            // is 35; otherwise the row is 35 when column 0 is longer than 36 characters, and 25 in
            // all other cases.
            int offsetRow = 0;
            foreach (DataRow dr in dati.table.Rows)
            {
                if (autoRowHeight)
                {
                    if (dr.ItemArray[2].ToString().Length >= 200 )
                    {
                        if(dr.ItemArray[2].ToString().Length >= 280)
                            dati.SetRowDim(55, offsetRow);
                        else
                            dati.SetRowDim(35, offsetRow);
                    }
                    else
                    {
                        if (dr.ItemArray[0].ToString().Length > 36)
                            dati.SetRowDim(35, offsetRow);
                        else
                            dati.SetRowDim(25, offsetRow);
                    }
                    
                }
                offsetRow++;
            }
           

            /* inserisco le linee esterne alla tabella */
            dati.setIsLinee(_dimensionelinea);
            dati.setCellSpace(0);

            /* Scrivo i dati nella pagina */
            PaginaDisegnata pd = new PaginaDisegnata();
            pd.Pagina = document.getCurrentPage();
            if (_header) pd.YPartenza = _y + _altezzacella - 2;
            else pd.YPartenza = _y - _altezzacella - 8;
            pd.YArrivo = pd.YPartenza + (_altezzacella * dati.table.Rows.Count);
            pd.NumeroElementi = dati.getNumRow();
            _paginedisegnate.Add(pd);

            // The autoRowHeight overload of getTabella reads the per-row heights set above.
            document.InsertTable(getTabella(dati,autoRowHeight));

        }

        /// <summary>
        /// Formatta la tabella da stampare su Pdf
        /// </summary>
        /// <returns>Ritorna la tabella formattata per il Pdf</returns>
        public PageElement getTabella(DatiTabella dati, bool autoRowHeight)
        {
            // Builds every element of one section on a scratch Page and returns its Elements
            // collection as a single PageElement for InsertTable. Coordinates grow downward: each
            // row adds its height to y.
            ceTe.DynamicPDF.Page pagina = new ceTe.DynamicPDF.Page();
            DataTable d = dati.table;
            
            // Without a header, the start moves up one row height so the first data row takes the
            // header's place.
            if (!dati.IsHeader()) dati.setY(dati.getY() - dati.GetRowDim());

            float y = dati.getY();
            float h = dati.GetRowDim();
            // Reference heights: y1 sits 12 below the start for the header band, and y4 sits 13
            // below it for the shaded backgrounds.
            float y1 = dati.getY() + 12;
            float headerdim = dati.getHeaderDim();
            float y2, x9 = 11;
            float x = dati.getX();
            float y4 = dati.getY() + 13;
            float x1 = dati.getX() - 5;
            float x2 = dati.getX() + 30;
            float x3 = dati.getX() + 157;
            float x4 = dati.getX();
            float x5 = dati.GetRowDim(); float cellX = 0;
            FormattedTextArea f = null;
            Image img = null;
            // Left edge of the current column's backgrounds and lines; it starts 5 points left of
            // x.
            float basex = x - 5;
            int ind = 0;

            // A section with no rows adds nothing, so an empty collection is returned.
            if (dati.table.Rows.Count != 0)
            {
                foreach (DataColumn dc in d.Columns)
                {
                    // Red, Green and Blue supply the colour of the row dot and never count as
                    // visible columns. The index ind advances only for the others.
                    if (dc.ColumnName != "Red" && dc.ColumnName != "Blue" && dc.ColumnName != "Green")
                    {
                        // If fewer cells than columns were registered, a 75-point right-aligned
                        // cell is added so every index below has settings.
                        if (!(dati.campi.Count > ind)) dati.setCell(75, TextAlign.Right, _verdana, false);
                        /* Scrivo l'header se ce */
                        if (dati.IsHeader())
                        {
                            /* Scrivo il fondo grigio */
                            if (ind == 0)
                                pagina.Elements.Add(new Rectangle(basex, y1 - headerdim, Convert.ToSingle(dati.campi[0]) + 10, headerdim, 0, new RgbColor(232, 236, 237)));
                            else
                                pagina.Elements.Add(new Rectangle(basex, y1 - headerdim, Convert.ToSingle(dati.campi[ind]), headerdim, 0, new RgbColor(232, 236, 237)));
                            /* Scrivo i titoli header */
                            if ((TextAlign)dati.align[ind] == TextAlign.Left)
                            {
                                if (ind == 0) f = new FormattedTextArea(dc.Caption, x + cellX, y - 20, Convert.ToSingle(dati.campi[ind]), 40, new FontFamily("pipp", _verdanaBold), dati.getHeaderFont(), false);
                                else f = new FormattedTextArea(dc.Caption, x + cellX, y - 20, Convert.ToSingle(dati.campi[ind]) - 10, 40, new FontFamily("pipp", _verdanaBold), dati.getHeaderFont(), false);
                                f.VAlign = VAlign.Center;
                                f.Style.Paragraph.Align = TextAlign.Left;
                                f.Style.Font.Color = CmykColor.Red;
                                pagina.Elements.Add(f);
                            }
                            else
                            {
                                if (ind == 0) f = new FormattedTextArea(dc.Caption, x + cellX, y - 20, Convert.ToSingle(dati.campi[ind]), 40, new FontFamily("pipp", _verdanaBold), dati.getHeaderFont(), false);
                                else f = new FormattedTextArea(dc.Caption, x + cellX, y - 20, Convert.ToSingle(dati.campi[ind]) - 10, 40, new FontFamily("pipp", _verdanaBold), dati.getHeaderFont(), false);
                                f.VAlign = VAlign.Center;
                                f.Style.Paragraph.Align = TextAlign.Right;
                                f.Style.Font.Color = CmykColor.Red;
                                pagina.Elements.Add(f);
                            }
                        }

                        // cellX tracks the header title's left offset from x; the first column
                        // adds 10 extra points.
                        if (ind == 0)
                            cellX += Convert.ToSingle(dati.campi[ind]) + dati.getCellSpace() + 10;
                        else
                            cellX += Convert.ToSingle(dati.campi[ind]) + dati.getCellSpace();

                        /* Se devo farlo scrivo la tebella alternata */
                        if (dati.IsAlternRet())
                        {
                            int countin = 0;
                            float yin = y4;
                            if ((bool)dati.sfondo[ind])
                            {
                                foreach (DataRow dr in d.Rows)
                                {
                                    if (countin % 2 == 0)
                                    {
                                        if (ind == 0)
                                            pagina.Elements.Add(new Rectangle(basex, yin, Convert.ToSingle(dati.campi[0]) + 10, h, 0, new RgbColor(232, 236, 237)));
                                        else
                                            pagina.Elements.Add(new Rectangle(basex, yin, Convert.ToSingle(dati.campi[ind]), h, 0, new RgbColor(232, 236, 237)));
                                    }
                                    yin += h;
                                    countin++;
                                }
                            }
                            if (ind == 0)
                                x1 = basex + Convert.ToSingle(dati.campi[0]) + 10;
                            else
                                x1 = basex + Convert.ToSingle(dati.campi[ind]);
                        }
                        else
                        {
                            // Without alternating shading, a shaded column gets one gray block
                            // covering all rows at the fixed height.
                            if (ind == 0)
                            {
                                if ((bool)dati.sfondo[ind])
                                    pagina.Elements.Add(new Rectangle(basex, y4, Convert.ToSingle(dati.campi[0]) + 10, h * d.Rows.Count, 0, new RgbColor(232, 236, 237)));
                                x1 = basex + Convert.ToSingle(dati.campi[0]) + 10;
                            }
                            else
                            {
                                if ((bool)dati.sfondo[ind])
                                    pagina.Elements.Add(new Rectangle(basex, y4, Convert.ToSingle(dati.campi[ind]), h * d.Rows.Count, 0, new RgbColor(232, 236, 237)));
                                x1 = basex + Convert.ToSingle(dati.campi[ind]);
                            }
                        }

                        // The first separator sits one first-row height below the header
                        // reference, and each following one advances by that row's own height.
                        y2 = y1 + dati.GetRowDim(0);

                        int count = 0;
                        // Separators need both a non-zero line width and LineeTabella; on a shaded
                        // column they are white, otherwise gray.
                        if (dati.IsLinee() != 0)
                            if (lineeTabella)
                            {
                                int rowCount = 1;
                                foreach (DataRow dr in d.Rows)
                                {
                                    Line l = new Line(basex, y2, x1, y2, 1);
                                    l.Width = dati.IsLinee();
                                    if ((bool)dati.sfondo[ind]) l.Color = CmykColor.White;
                                    else l.Color = new RgbColor(232, 236, 237);

                                    count++;
                                    // count reaches d.Rows.Count on the last row, so that row's
                                    // line is drawn only when LineaFineTabella is set. For 3 rows,
                                    // that gives 2 lines, or 3 with the flag.
                                    if (_lineafinetabella) pagina.Elements.Add(l);
                                    else
                                    {
                                        if (count < d.Rows.Count)
                                            pagina.Elements.Add(l);
                                    }
                                    if (rowCount < d.Rows.Count) 
                                        y2 += dati.GetRowDim(rowCount++); 
                                }
                            }

                        // Moves the background origin to the next column, keeping the first
                        // column's extra 10 points.
                        if (ind == 0)
                            basex += Convert.ToSingle(dati.campi[0]) + dati.getCellSpace() + 10;
                        else
                            basex += Convert.ToSingle(dati.campi[ind]) + dati.getCellSpace();
                        x4 += Convert.ToSingle(dati.campi[ind]);
                        ind++;
                    }
                }
                // Moves y from the table top into the first data row, 5 less than one fixed row
                // height.
                y += (h - 5);
                FormatNum fn = new FormatNum();

                int ind2 = 0;
                foreach (DataRow dr in d.Rows)
                {
                    int indFI = 0;
                    ind = 0; cellX = 0;

                    // With row dots on, an 11-point rounded square is coloured from the Red, Green
                    // and Blue values when Red is not null, and text shifts 10 right. The shift is
                    // undone after the first column.
                    if (dati.IsRet() && !(ind == d.Rows.Count))
                    {
                        if (d.Columns.Contains("Red"))
                            if (!dr.IsNull("Red"))
                            {
                                /* Scrivo il cerchietto colorato della tabella */
                                Rectangle r = new Rectangle(x - 4, y, x9, x9, 1, new RgbColor((byte)Convert.ToDouble(dr["Red"]), (byte)Convert.ToDouble(dr["Green"]), (byte)Convert.ToDouble(dr["Blue"])));
                                r.CornerRadius = 6;
                                r.BorderWidth = 0;
                                pagina.Elements.Add(r);
                            }
                        x += 10;
                    }

                    /* Altezza e scostamento del testo in base all'altezza della riga */
                    x5 = dati.GetRowDim(ind2);
                    // The text offset depends on the row height: 25 gives 13, 35 gives 23, 55
                    // gives 40, and any other height gives 17. So y5 is 12, 12 and 15, or 6 for
                    // the default 23.
                    float offsetTesto = x5 == 25 ? 13 : x5 == 35 ? 23 : x5 == 55 ? 40 : 17;
                    // x8 = -10 makes each text box 15 points narrower than its cell; y9 and the
                    // font size together lift smaller fonts.
                    float y5 = x5 - offsetTesto, x8 = -10, y9 = 9;
                    string str0 = "";
                    foreach (DataColumn dc in d.Columns)
                    {
                        // Columns without a type tag are treated as plain text from here on; the
                        // tag is added to the section table itself.
                        if (!dc.ExtendedProperties.Contains("TipoColonna")) dc.ExtendedProperties.Add("TipoColonna", "TESTO");
                        if (dc.ColumnName != "Red" && dc.ColumnName != "Blue" && dc.ColumnName != "Green")
                        {
                            // Fonts below 9 points move the row down 2 points; the shift is undone
                            // after the column is placed.
                            if (Convert.ToSingle(dati.fontDim[ind]) < 9) y += 2;
                            // The default text is n.c., made bold by setFont when the column font
                            // is bold.
                            str0 = "n.c.";
                            setFont(ref str0, (Font)dati.font[ind]);

                            /* Valore non calcolato (-1000) nelle colonne Var o Copertura */
                            if ((dc.ColumnName == "Var" && dr["Var"] != DBNull.Value && dr["Var"].ToString().Trim() != "" && dr["Var"].ToString().Trim() != "n.c." && !dr["Var"].ToString().Contains("*") && Convert.ToDouble(dr["Var"]) == -1000)
                                || (dc.ColumnName == "Copertura" && dr["Copertura"] != DBNull.Value && dr["Copertura"].ToString().Trim() != "" && dr["Copertura"].ToString().Trim() != "n.c." && !dr["Copertura"].ToString().Contains("*") && Convert.ToDouble(dr["Copertura"]) == -1000))
                            {
                                // Left and centre alignments start 10 points into the cell; right
                                // alignment starts at the cell edge; the first column always
                                // starts at cellX.
                                if ((TextAlign)dati.align[ind] == TextAlign.Left && ind != 0)
                                {
                                    f = new FormattedTextArea(str0, x + cellX + 10, y - y5 - (y9 - Convert.ToSingle(dati.fontDim[ind])),
                                                Convert.ToSingle(dati.campi[ind]) - 5 + x8, x5, FontType, Convert.ToSingle(dati.fontDim[ind]), false);
                                    f.Style.Paragraph.Align = (TextAlign)dati.align[ind];
                                }
                                if ((TextAlign)dati.align[ind] == TextAlign.Right && ind != 0)
                                {
                                    f = new FormattedTextArea(str0, x + cellX, y - y5 - (y9 - Convert.ToSingle(dati.fontDim[ind])),
                                                 Convert.ToSingle(dati.campi[ind]) - 5 + x8, x5, FontType, Convert.ToSingle(dati.fontDim[ind]), false);
                                    f.Style.Paragraph.Align = (TextAlign)dati.align[ind];
                                }
                                if ((TextAlign)dati.align[ind] == TextAlign.Center && ind != 0)
                                {
                                    f = new FormattedTextArea(str0, x + cellX + 10, y - y5 - (y9 - Convert.ToSingle(dati.fontDim[ind])),
                                                Convert.ToSingle(dati.campi[ind]) - 5 + x8, x5, FontType, Convert.ToSingle(dati.fontDim[ind]), false);
                                    f.Style.Paragraph.Align = (TextAlign)dati.align[ind];
                                }

                                if (ind == 0)
                                {
                                    f = new FormattedTextArea(str0, x + cellX, y - y5 - (y9 - Convert.ToSingle(dati.fontDim[ind])),
                                                 Convert.ToSingle(dati.campi[ind]) - 5 + x8, x5, FontType, Convert.ToSingle(dati.fontDim[ind]), false);
                                    f.Style.Paragraph.Align = (TextAlign)dati.align[ind];
                                }
                            }
                            else
                            {
                                // Strings are printed as they are; any other value is formatted by
                                // FormatNum.ConvertNum.
                                if (dr[indFI] is string)
                                    str0 = dr[indFI].ToString();
                                else str0 = fn.ConvertNum(dr[indFI]);
                                // A value whose text is 999999999999 is printed as n.d. instead.
                                if (dr[indFI].ToString().Trim() == "999999999999")
                                {
                                    str0 = "n.d.";
                                }
                                setFont(ref str0, (Font)dati.font[ind]);

                                /* Creo un rettangolo che contiene il testo, gli passo tutte le impostazioni della colonn */
                                if ((TextAlign)dati.align[ind] == TextAlign.Left && ind != 0)
                                {
                                    f = new FormattedTextArea(str0, x + cellX + 10, y - y5 - (y9 - Convert.ToSingle(dati.fontDim[ind])),
                                                Convert.ToSingle(dati.campi[ind]) - 5 + x8, x5, FontType, Convert.ToSingle(dati.fontDim[ind]), false);
                                    f.Style.Paragraph.Align = (TextAlign)dati.align[ind];
                                }
                                if ((TextAlign)dati.align[ind] == TextAlign.Right && ind != 0)
                                {
                                    f = new FormattedTextArea(str0, x + cellX, y - y5 - (y9 - Convert.ToSingle(dati.fontDim[ind])),
                                                 Convert.ToSingle(dati.campi[ind]) - 5 + x8, x5, FontType, Convert.ToSingle(dati.fontDim[ind]), false);
                                    f.Style.Paragraph.Align = (TextAlign)dati.align[ind];
                                }
                                if ((TextAlign)dati.align[ind] == TextAlign.Center && ind != 0)
                                {
                                    f = new FormattedTextArea(str0, x + cellX + 10, y - y5 - (y9 - Convert.ToSingle(dati.fontDim[ind])),
                                                Convert.ToSingle(dati.campi[ind]) - 5 + x8, x5, FontType, Convert.ToSingle(dati.fontDim[ind]), false);
                                    f.Style.Paragraph.Align = (TextAlign)dati.align[ind];
                                }

                                if (ind == 0)
                                {

                                    // In the first column, an image cell sets _withImage here; the
                                    // picture itself is added in the block after the branch.
                                    if (dc.ColumnName == "<IMAGE>" || dc.ColumnName == "IMAGE" || dc.ExtendedProperties["TipoColonna"].ToString() == "IMAGE")
                                    {
                                        _pathImage = dr[indFI].ToString();

                                        if (_pathImage.Trim().Length > 0)
                                        {
                                            Assembly as1 = Assembly.GetExecutingAssembly();
                                            System.IO.Stream s = as1.GetManifestResourceStream(_pathImage);
                                            if (_pathImage.EndsWith("_RIDOTTA.png"))
                                                img = new Image(s, x + cellX, y - 3, 0.2f);
                                            else
                                            {
                                                if (_pathImage.EndsWith("Map.png"))
                                                    img = new Image(s, x + cellX, y - 1, 0.2f);
                                                else
                                                    img = new Image(s, x + cellX, y + 4, 0.2f);
                                            }

                                            this._withImage = true;
                                        }
                                    }
                                    else
                                    {
                                        f = new FormattedTextArea(str0, x + cellX, y - y5 - (y9 - Convert.ToSingle(dati.fontDim[ind])),
                                                    Convert.ToSingle(dati.campi[ind]) - 5 + x8, x5, FontType, Convert.ToSingle(dati.fontDim[ind]), false);
                                        f.Style.Paragraph.Align = (TextAlign)dati.align[ind];

                                    }
                                }

                            }


                            // An image cell is loaded as a manifest resource of the executing
                            // assembly, at 0.2 scale; empty names add nothing.
                            if (dc.ColumnName == "<IMAGE>" || dc.ColumnName == "IMAGE" || dc.ExtendedProperties["TipoColonna"].ToString() == "IMAGE")
                            {
                                _pathImage = dr[indFI].ToString();

                                Assembly as1 = Assembly.GetExecutingAssembly();
                                if (_pathImage.Trim().Length > 0)
                                {
                                    System.IO.Stream s = as1.GetManifestResourceStream(_pathImage);
                                    if (_pathImage.EndsWith("_RIDOTTA.png"))
                                    {
                                        /* Scostamento dell'immagine in base all'altezza della riga */
                                        float offsetImmagine = 0;
                                        // Reduced images move with the row height: 25 gives 10, 35
                                        // gives 5, 55 gives -4 above y, and any other height gives
                                        // 10. They are also placed 20 points right.
                                        switch ((int)dati.GetRowDim(ind2))
                                        {
                                            case 25:
                                                offsetImmagine = 10;
                                                break;
                                            case 35:
                                                offsetImmagine = 5;
                                                break;
                                            case 55:
                                                offsetImmagine = -4;
                                                break;
                                            default:
                                                offsetImmagine = 10;
                                                break;
                                        }
                                        pagina.Elements.Add(new Image(s, x + cellX + 20, y - offsetImmagine, 0.2f));
                                    }
                                    else
                                    {
                                        // Names ending in Map.png sit 1 above y; other images sit
                                        // 2 below it.
                                        if (_pathImage.EndsWith("Map.png"))
                                            pagina.Elements.Add(new Image(s, x + cellX, y - 1, 0.2f));
                                        else
                                            pagina.Elements.Add(new Image(s, x + cellX, y + 2, 0.2f));
                                    }
                                    this._withImage = true;
                                }

                            }
                            else
                            {
                                // Text is centred vertically in its box; mixed image-and-text
                                // columns push the text 15 points right, past the icon.
                                f.VAlign = VAlign.Center;
                                if (dc.ExtendedProperties["TipoColonna"].ToString() == "IMMAGINE_E_TESTO") f.X += 15;
                                pagina.Elements.Add(f);
                            }

                            // Moves to the next cell; unlike the header pass, the first column
                            // gets no extra 10 here.
                            cellX += Convert.ToSingle(dati.campi[ind]) + dati.getCellSpace();
                            if (dati.IsRet() && ind == 0) x -= 10;

                            if (Convert.ToSingle(dati.fontDim[ind]) < 9) y -= 2;

                            ind++;
                            indFI++;
                        }
                    }

                    // Advances by this row's own height, so rows enlarged by autoRowHeight push
                    // the following rows down.
                    y += dati.GetRowDim(ind2);
                    ind2++;
                }
            }

            return pagina.Elements;


        }

        /// <summary>
        /// Formatta la tabella da stampare su Pdf
        /// </summary>
        /// <returns>Ritorna la tabella formattata per il Pdf</returns>
        public PageElement getTabella(DatiTabella dati)
        {
            // Fixed-height counterpart of the overload above: every row, line and band uses one
            // row height. Text is placed 6 above y for 23-point rows, and reduced images sit 3
            // above y.
            ceTe.DynamicPDF.Page pagina = new ceTe.DynamicPDF.Page();
            DataTable d = dati.table;

            // Without a header, the start moves up one row so the data takes the header's place.
            if (!dati.IsHeader()) dati.setY(dati.getY() - dati.GetRowDim());

            float y = dati.getY();
            float h = dati.GetRowDim();
            float y1 = dati.getY() + 12;
            float headerdim = dati.getHeaderDim();
            float y2, x9 = 11;
            float x = dati.getX();
            float y4 = dati.getY() + 13;
            float x1 = dati.getX() - 5;
            float x2 = dati.getX() + 30;
            float x3 = dati.getX() + 157;
            float x4 = dati.getX();
            float x5 = dati.GetRowDim(); float cellX = 0;
            FormattedTextArea f = null;
            Image img = null;
            float basex = x - 5;
            int ind = 0;

            if (dati.table.Rows.Count != 0)
            {
                foreach (DataColumn dc in d.Columns)
                {
                    if (dc.ColumnName != "Red" && dc.ColumnName != "Blue" && dc.ColumnName != "Green")
                    {
                        // Adds a 75-point right-aligned cell whenever the registered cells run out
                        // before the columns do.
                        if (!(dati.campi.Count > ind)) dati.setCell(75, TextAlign.Right, _verdana, false);
                        /* Scrivo l'header se ce */
                        if (dati.IsHeader())
                        {
                            /* Scrivo il fondo grigio */
                            if (ind == 0)
                                pagina.Elements.Add(new Rectangle(basex, y1 - headerdim, Convert.ToSingle(dati.campi[0]) + 10, headerdim, 0, new RgbColor(232, 236, 237)));
                            else
                                pagina.Elements.Add(new Rectangle(basex, y1 - headerdim, Convert.ToSingle(dati.campi[ind]), headerdim, 0, new RgbColor(232, 236, 237)));
                            /* Scrivo i titoli header */
                            if ((TextAlign)dati.align[ind] == TextAlign.Left)
                            {
                                // Header titles follow the same rule: left only for left-aligned
                                // columns, right-aligned otherwise, in red.
                                if (ind == 0) f = new FormattedTextArea(dc.Caption, x + cellX, y - 20, Convert.ToSingle(dati.campi[ind]), 40, new FontFamily("pipp", _verdanaBold), dati.getHeaderFont(), false);
                                else f = new FormattedTextArea(dc.Caption, x + cellX, y - 20, Convert.ToSingle(dati.campi[ind]) - 10, 40, new FontFamily("pipp", _verdanaBold), dati.getHeaderFont(), false);
                                f.VAlign = VAlign.Center;
                                f.Style.Paragraph.Align = TextAlign.Left;
                                f.Style.Font.Color = CmykColor.Red;
                                pagina.Elements.Add(f);
                            }
                            else
                            {
                                if (ind == 0) f = new FormattedTextArea(dc.Caption, x + cellX, y - 20, Convert.ToSingle(dati.campi[ind]), 40, new FontFamily("pipp", _verdanaBold), dati.getHeaderFont(), false);
                                else f = new FormattedTextArea(dc.Caption, x + cellX, y - 20, Convert.ToSingle(dati.campi[ind]) - 10, 40, new FontFamily("pipp", _verdanaBold), dati.getHeaderFont(), false);
                                f.VAlign = VAlign.Center;
                                f.Style.Paragraph.Align = TextAlign.Right;
                                f.Style.Font.Color = CmykColor.Red;
                                pagina.Elements.Add(f);
                            }

                        }

                        if (ind == 0)
                            cellX += Convert.ToSingle(dati.campi[ind]) + dati.getCellSpace() + 10;
                        else
                            cellX += Convert.ToSingle(dati.campi[ind]) + dati.getCellSpace();

                        /* Se devo farlo scrivo la tebella alternata */
                        if (dati.IsAlternRet())
                        {
                            int countin = 0;
                            float yin = y4;
                            if ((bool)dati.sfondo[ind])
                            {
                                foreach (DataRow dr in d.Rows)
                                {
                                    if (countin % 2 == 0)
                                    {
                                        if (ind == 0)
                                            pagina.Elements.Add(new Rectangle(basex, yin, Convert.ToSingle(dati.campi[0]) + 10, h, 0, new RgbColor(232, 236, 237)));
                                        else
                                            pagina.Elements.Add(new Rectangle(basex, yin, Convert.ToSingle(dati.campi[ind]), h, 0, new RgbColor(232, 236, 237)));
                                    }
                                    yin += h;
                                    countin++;
                                }
                            }
                            if (ind == 0)
                                x1 = basex + Convert.ToSingle(dati.campi[0]) + 10;
                            else
                                x1 = basex + Convert.ToSingle(dati.campi[ind]);
                        }
                        else
                        {
                            if (ind == 0)
                            {
                                if ((bool)dati.sfondo[ind])
                                    pagina.Elements.Add(new Rectangle(basex, y4, Convert.ToSingle(dati.campi[0]) + 10, h * d.Rows.Count, 0, new RgbColor(232, 236, 237)));
                                x1 = basex + Convert.ToSingle(dati.campi[0]) + 10;
                            }
                            else
                            {
                                if ((bool)dati.sfondo[ind])
                                    pagina.Elements.Add(new Rectangle(basex, y4, Convert.ToSingle(dati.campi[ind]), h * d.Rows.Count, 0, new RgbColor(232, 236, 237)));
                                x1 = basex + Convert.ToSingle(dati.campi[ind]);
                            }
                        }

                        // All separators are one fixed row height apart here, starting one row
                        // below the header reference.
                        y2 = y1 + h;

                        int count = 0;
                        if (dati.IsLinee() != 0)
                            if (lineeTabella)
                            {
                                foreach (DataRow dr in d.Rows)
                                {
                                    Line l = new Line(basex, y2, x1, y2, 1);
                                    l.Width = dati.IsLinee();
                                    if ((bool)dati.sfondo[ind]) l.Color = CmykColor.White;
                                    else l.Color = new RgbColor(232, 236, 237);

                                    count++;
                                    // The closing line under the last row is drawn only when
                                    // LineaFineTabella is true.
                                    if (_lineafinetabella) pagina.Elements.Add(l);
                                    else
                                    {
                                        if (count < d.Rows.Count)
                                            pagina.Elements.Add(l);
                                    }
                                    y2 += h;
                                }
                            }

                        if (ind == 0)
                            basex += Convert.ToSingle(dati.campi[0]) + dati.getCellSpace() + 10;
                        else
                            basex += Convert.ToSingle(dati.campi[ind]) + dati.getCellSpace();
                        x4 += Convert.ToSingle(dati.campi[ind]);
                        ind++;
                    }
                }
                // Moves y into the first row: 23 - 5 = 18 points down for the default height.
                y += (h - 5);
                FormatNum fn = new FormatNum();

                int ind2 = 0;
                foreach (DataRow dr in d.Rows)
                {
                    int indFI = 0;
                    ind = 0; cellX = 0;

                    // Draws the coloured dot when Red is present and shifts the first column 10
                    // points right.
                    if (dati.IsRet() && !(ind == d.Rows.Count))
                    {
                        if (d.Columns.Contains("Red"))
                            if (!dr.IsNull("Red"))
                            {
                                /* Scrivo il cerchietto colorato della tabella */
                                Rectangle r = new Rectangle(x - 4, y, x9, x9, 1, new RgbColor((byte)Convert.ToDouble(dr["Red"]), (byte)Convert.ToDouble(dr["Green"]), (byte)Convert.ToDouble(dr["Blue"])));
                                r.CornerRadius = 6;
                                r.BorderWidth = 0;
                                pagina.Elements.Add(r);
                            }
                        x += 10;
                    }
                    // With 23-point rows, y5 = 6; x8 = 3 makes each text box only 2 points
                    // narrower than its cell.
                    float y5 = h - 17, x8 = 3, y9 = 9;
                    string str0 = "";
                    foreach (DataColumn dc in d.Columns)
                    {
                        if (!dc.ExtendedProperties.Contains("TipoColonna")) dc.ExtendedProperties.Add("TipoColonna", "TESTO");
                        if (dc.ColumnName != "Red" && dc.ColumnName != "Blue" && dc.ColumnName != "Green")
                        {
                            if (Convert.ToSingle(dati.fontDim[ind]) < 9) y += 2;
                            str0 = "n.c.";
                            setFont(ref str0, (Font)dati.font[ind]);

                            /* Valore non calcolato (-1000) nelle colonne Var o Copertura */
                            if ((dc.ColumnName == "Var" && dr["Var"] != DBNull.Value && dr["Var"].ToString().Trim() != "" && dr["Var"].ToString().Trim() != "n.c." && !dr["Var"].ToString().Contains("*") && Convert.ToDouble(dr["Var"]) == -1000)
                                || (dc.ColumnName == "Copertura" && dr["Copertura"] != DBNull.Value && dr["Copertura"].ToString().Trim() != "" && dr["Copertura"].ToString().Trim() != "n.c." && !dr["Copertura"].ToString().Contains("*") && Convert.ToDouble(dr["Copertura"]) == -1000))
                            {
                                if ((TextAlign)dati.align[ind] == TextAlign.Left && ind != 0)
                                {
                                    f = new FormattedTextArea(str0, x + cellX + 10, y - y5 - (y9 - Convert.ToSingle(dati.fontDim[ind])),
                                                Convert.ToSingle(dati.campi[ind]) - 5 + x8, x5, FontType, Convert.ToSingle(dati.fontDim[ind]), false);
                                    f.Style.Paragraph.Align = (TextAlign)dati.align[ind];
                                }
                                if ((TextAlign)dati.align[ind] == TextAlign.Right && ind != 0)
                                {
                                    f = new FormattedTextArea(str0, x + cellX, y - y5 - (y9 - Convert.ToSingle(dati.fontDim[ind])),
                                                 Convert.ToSingle(dati.campi[ind]) - 5 + x8, x5, FontType, Convert.ToSingle(dati.fontDim[ind]), false);
                                    f.Style.Paragraph.Align = (TextAlign)dati.align[ind];
                                }
                                if ((TextAlign)dati.align[ind] == TextAlign.Center && ind != 0)
                                {
                                    f = new FormattedTextArea(str0, x + cellX + 10, y - y5 - (y9 - Convert.ToSingle(dati.fontDim[ind])),
                                                Convert.ToSingle(dati.campi[ind]) - 5 + x8, x5, FontType, Convert.ToSingle(dati.fontDim[ind]), false);
                                    f.Style.Paragraph.Align = (TextAlign)dati.align[ind];
                                }

                                if (ind == 0)
                                {
                                    f = new FormattedTextArea(str0, x + cellX, y - y5 - (y9 - Convert.ToSingle(dati.fontDim[ind])),
                                                 Convert.ToSingle(dati.campi[ind]) - 5 + x8, x5, FontType, Convert.ToSingle(dati.fontDim[ind]), false);
                                    f.Style.Paragraph.Align = (TextAlign)dati.align[ind];
                                }
                            }
                            else
                            {
                                // Non-string values are formatted by ConvertNum; 999999999999 is
                                // shown as n.d.
                                if (dr[indFI] is string)
                                    str0 = dr[indFI].ToString();
                                else str0 = fn.ConvertNum(dr[indFI]);
                                if (dr[indFI].ToString().Trim() == "999999999999")
                                {
                                    str0 = "n.d.";
                                }
                                setFont(ref str0, (Font)dati.font[ind]);

                                /* Creo un rettangolo che contiene il testo, gli passo tutte le impostazioni della colonn */
                                if ((TextAlign)dati.align[ind] == TextAlign.Left && ind != 0)
                                {
                                    f = new FormattedTextArea(str0, x + cellX + 10, y - y5 - (y9 - Convert.ToSingle(dati.fontDim[ind])),
                                                Convert.ToSingle(dati.campi[ind]) - 5 + x8, x5, FontType, Convert.ToSingle(dati.fontDim[ind]), false);
                                    f.Style.Paragraph.Align = (TextAlign)dati.align[ind];
                                }
                                if ((TextAlign)dati.align[ind] == TextAlign.Right && ind != 0)
                                {
                                    f = new FormattedTextArea(str0, x + cellX, y - y5 - (y9 - Convert.ToSingle(dati.fontDim[ind])),
                                                 Convert.ToSingle(dati.campi[ind]) - 5 + x8, x5, FontType, Convert.ToSingle(dati.fontDim[ind]), false);
                                    f.Style.Paragraph.Align = (TextAlign)dati.align[ind];
                                }
                                if ((TextAlign)dati.align[ind] == TextAlign.Center && ind != 0)
                                {
                                    f = new FormattedTextArea(str0, x + cellX + 10, y - y5 - (y9 - Convert.ToSingle(dati.fontDim[ind])),
                                                Convert.ToSingle(dati.campi[ind]) - 5 + x8, x5, FontType, Convert.ToSingle(dati.fontDim[ind]), false);
                                    f.Style.Paragraph.Align = (TextAlign)dati.align[ind];
                                }

                                if (ind == 0)
                                {

                                    // First-column image cells flag _withImage; the picture is
                                    // added after the branch.
                                    if (dc.ColumnName == "<IMAGE>" || dc.ColumnName == "IMAGE" || dc.ExtendedProperties["TipoColonna"].ToString() == "IMAGE")
                                    {
                                        _pathImage = dr[indFI].ToString();

                                        if (_pathImage.Trim().Length > 0)
                                        {
                                            Assembly as1 = Assembly.GetExecutingAssembly();
                                            System.IO.Stream s = as1.GetManifestResourceStream(_pathImage);
                                            if (_pathImage.EndsWith("_RIDOTTA.png"))
                                                img = new Image(s, x + cellX, y - 3, 0.2f);
                                            else
                                                img = new Image(s, x + cellX, y + 4, 0.2f);

                                            this._withImage = true;
                                        }
                                    }
                                    else
                                    {
                                        f = new FormattedTextArea(str0, x + cellX, y - y5 - (y9 - Convert.ToSingle(dati.fontDim[ind])),
                                                    Convert.ToSingle(dati.campi[ind]) - 5 + x8, x5, FontType, Convert.ToSingle(dati.fontDim[ind]), false);
                                        f.Style.Paragraph.Align = (TextAlign)dati.align[ind];

                                    }
                                }

                            }


                            if (dc.ColumnName == "<IMAGE>" || dc.ColumnName == "IMAGE" || dc.ExtendedProperties["TipoColonna"].ToString() == "IMAGE")
                            {
                                _pathImage = dr[indFI].ToString();

                                Assembly as1 = Assembly.GetExecutingAssembly();
                                if (_pathImage.Trim().Length > 0)
                                {
                                    System.IO.Stream s = as1.GetManifestResourceStream(_pathImage);
                                    // Reduced images sit 3 above y, Map.png images 1 above, and
                                    // all others 2 below, each scaled to 0.2.
                                    if (_pathImage.EndsWith("_RIDOTTA.png"))

                                        pagina.Elements.Add(new Image(s, x + cellX, y - 3, 0.2f));
                                    else
                                    {
                                        if (_pathImage.EndsWith("Map.png"))
                                            pagina.Elements.Add(new Image(s, x + cellX, y - 1, 0.2f));
                                        else
                                            pagina.Elements.Add(new Image(s, x + cellX, y + 2, 0.2f));
                                    }
                                    this._withImage = true;
                                }

                            }
                            else
                            {
                                // Vertically centres the text and shifts mixed image-and-text
                                // columns 15 points right.
                                f.VAlign = VAlign.Center;
                                if (dc.ExtendedProperties["TipoColonna"].ToString() == "IMMAGINE_E_TESTO") f.X += 15;
                                pagina.Elements.Add(f);
                            }

                            cellX += Convert.ToSingle(dati.campi[ind]) + dati.getCellSpace();
                            if (dati.IsRet() && ind == 0) x -= 10;

                            if (Convert.ToSingle(dati.fontDim[ind]) < 9) y -= 2;

                            ind++;
                            indFI++;
                        }
                    }

                    // Every row advances by the same fixed height.
                    y += h;
                    ind2++;
                }
            }

            return pagina.Elements;


        }

        /// <summary>
        /// Racchiude il testo tra i tag del grassetto se il font è Verdana-Bold.
        /// </summary>
        /// <param name="testo"></param>
        /// <param name="type"></param>
        private void setFont(ref string testo, Font type)
        {
            // Wraps the text as "<b> text </b>" when the font's name is Verdana-Bold; any other
            // font leaves it untouched.
            switch (type.Name.ToString())
            {
                case "Verdana-Bold":
                    testo = "<b> " + testo + " </b>";
                    break;
                    
            }
        }

        #endregion Private Method

        #region Public Property

        /// <summary>
        /// Only used when Colonne is empty; it must then be greater than zero.
        /// </summary>
        public int NumeroColonne { get => _numeroColonne; set => _numeroColonne = value; }
        /// <summary>
        /// Controls whether the separator under the last row of each section is drawn.
        /// </summary>
        public bool LineaFineTabella {
            get => _lineafinetabella;
            set => _lineafinetabella = value;
        }

        /// <summary>
        /// Replacing the list changes both which columns are copied into sections and how their
        /// cells are set up.
        /// </summary>
        public List<Colonna> Colonne
        {
            get
            {
                return _colonne;
            }
            set
            {
                _colonne = value;
            }
        }

        /// <summary>
        /// Switches Colonna widths between points and a share of Larghezza.
        /// </summary>
        public bool LarghezzaColonneInPercentuale
        {
            get
            {
                return _larghezzacolonneinpercentuale;
            }
            set
            {
                _larghezzacolonneinpercentuale = value;
            }
        }

        /// <summary>
        /// Base for equal and percentage column widths.
        /// </summary>
        public int Larghezza
        {
            get
            {
                return (_larghezza);
            }
            set
            {
                _larghezza = value;
            }
        }

        /// <summary>
        /// Draw methods overwrite this after each page break from DisegnaHeaderAlCambioPagina.
        /// </summary>
        public bool Header
        {
            get
            {
                return (_header);
            }
            set
            {
                _header = value;
            }
        }

        /// <summary>
        /// Must be greater than zero, because the Draw methods divide by it; it also sets every
        /// fixed row height.
        /// </summary>
        public int AltezzaCella
        {
            get
            {
                return (_altezzacella);
            }
            set
            {
                _altezzacella = value;
            }
        }

        /// <summary>
        /// Header title size in points.
        /// </summary>
        public int HeaderFont
        {
            get
            {
                return (_headerfont);
            }
            set
            {
                _headerfont = value;
            }
        }

        /// <summary>
        /// Zero disables all separator lines in getTabella.
        /// </summary>
        public int DimensioneLinea
        {
            get
            {
                return (_dimensionelinea);
            }
            set
            {
                _dimensionelinea = value;
            }
        }

        /// <summary>
        /// Left edge reapplied to every section.
        /// </summary>
        public float X
        {
            get
            {
                return (_x);
            }
            set
            {
                _x = value;
            }
        }

        /// <summary>
        /// Draw methods move it to YCambioPagina after a page turn, so reading it afterwards gives
        /// the last section's start.
        /// </summary>
        public float Y
        {
            get
            {
                return (_y);
            }
            set
            {
                _y = value;
            }
        }

        /// <summary>
        /// Turn off to draw the whole table in one piece without checking the margin.
        /// </summary>
        public bool SaltoPagina
        {
            get
            {
                return (_saltopagina);
            }
            set
            {
                _saltopagina = value;
            }
        }

        /// <summary>
        /// Decides whether sections after a page turn get a header row.
        /// </summary>
        public bool DisegnaHeaderAlCambioPagina
        {
            get
            {
                return (_disegnaheaderalcambiopagina);
            }
            set
            {
                _disegnaheaderalcambiopagina = value;
            }
        }

        /// <summary>
        /// Start height on new pages; values above 170 also lower the rows per section.
        /// </summary>
        public float YCambioPagina
        {
            get
            {

                return (_ycambiopagina);
            }
            set
            {
                _ycambiopagina = value;
            }
        }

        /// <summary>
        /// The Draw methods set this to the caller's table on entry.
        /// </summary>
        public DataTable Datasource
        {
            get { return (_datasource); }
            set { _datasource = value; }
        }

        /// <summary>
        /// Read-only: it becomes true after the first page turn and stays true for this instance.
        /// </summary>
        public bool SaltoPaginaEffettuato
        {
            get { return (_saltopaginaeffettuato); }
        }

        /// <summary>
        /// Height of the last drawn section, used for placing notes below the table.
        /// </summary>
        public float AltezzaTabella
        {
            get
            {
                return _altezzatabella;
            }
        }

        /// <summary>
        /// Indica la nota visualizzata a piè di pagina.
        /// </summary>
        public string NotaPieDiPagina
        {
            // Footnote text, which setAsterischiVar may overwrite or clear.
            get
            {
                return _notapiedipagina;
            }
            set
            {
                _notapiedipagina = value;
            }
        }

        /// <summary>
        /// Indica l'Id del controllo per visualizzare la nota a piè di pagina, 
        /// diversamente visualizzata a seconda del tipo del modulo.
        /// </summary>
        public string IdControlloNotaPieDiPagina
        {
            // When equal to NotaVarProxati, the footnote is cleared at each new page.
            get
            {
                return _idcontrollonotapiedipagina;
            }
            set
            {
                _idcontrollonotapiedipagina = value;
            }
        }

        /// <summary>
        /// Indica se la tabella stamperà in una nuova pagina anche se c'è spazio per la tabella intera.
        /// </summary>
        public bool SaltoPaginaForzato
        {
            // Stored only; the drawing code here does not read it.
            get
            {
                return _saltopaginaforzato;
            }
            set
            {
                _saltopaginaforzato = value;
            }
        }

        /// <summary>
        /// Oggetto Footer per aggiungere le linee statiche in fondo alla tabella
        /// </summary>
        public Footer Footer
        {
            // Stored for callers; the drawing code here does not read it.
            get
            {
                return _footer;
            }
            set
            {
                _footer = value;
            }
        }

        #endregion



    }
}
