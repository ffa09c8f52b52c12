/*
 * Draws a pie-chart section of a PDF report. A pie chart is built from the rows of
 * tabTortaTabella, and a table lists the same rows beside or below it. Optional summary tables
 * follow, stacked in a fixed order: totals, non-representable assets, current account, self line,
 * partite viaggianti and the grand total. The protected DataTable fields have no setters here, so
 * they must be filled before one of the four write methods runs; the full-width, 102 and the
 * left/right combo methods differ mainly in coordinates and column widths. Each write method
 * splits the listing across pages when it does not fit, marking rows with a temporary ID column.
 * The shared field dim tracks the vertical space already used, so each later table is placed at
 * getLastPos() plus dim.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using ceTe.DynamicPDF.Merger;
using PDFGenerator.Presentation.Section.Tables;
using DataAccessLayer;
using PDFGenerator.BusinessLayer;
using ceTe.DynamicPDF;

namespace PDFGenerator.Presentation.Section
{
    /// <summary>
    /// Holds the data tables and layout state for one pie section. The chart and the listing read
    /// the same source table through the column lists returned by setTableForChart and
    /// setTableForTable.
    /// </summary>
    public class STorta
    {

        /// <summary>
        /// Main rows feeding both the chart and the listing. They must contain the columns named by
        /// setTableForTable. When a page split happens, the first pass adds an ID column to this
        /// very table and writes 1 or 2 into each row.
        /// </summary>
        protected DataTable tabTortaTabella;
        /// <summary>
        /// Bold totals drawn right after the listing. writeSezione, writeSezione102 and
        /// writeSezioneComboDX draw it unconditionally; only writeSezioneComboSX skips it when it
        /// is null.
        /// </summary>
        protected DataTable tabTortaTotali;
        /// <summary>
        /// Optional current-account rows. A null table skips its block and counts as zero rows when
        /// the split limit is computed.
        /// </summary>
        protected DataTable tabTortaContoCorrenteBancaEltara;
        /// <summary>
        /// Optional self-line rows. Only writeSezione draws this table and reserves room for its
        /// rows.
        /// </summary>
        protected DataTable tabTortaLineaSelf;
        /// <summary>
        /// Optional non-representable-asset rows. Their row count also reserves listing rows and,
        /// in writeSezione, adds 30 units per row to the chart pre-check.
        /// </summary>
        protected DataTable tabTortaPatrimonioNonRappresentabile;
        /// <summary>
        /// Optional grand-total rows, drawn last in bold. Every write call that draws it first adds
        /// one more auto-named column to it, so repeated calls on the same instance keep widening
        /// it.
        /// </summary>
        protected DataTable tabTotale;
        /// <summary>
        /// Optional partite viaggianti rows. They are drawn after the current account, but their
        /// count is not part of the fit test in the listing loop.
        /// </summary>
        protected DataTable tabTortaPartiteViaggianti;
        /// <summary>
        /// Set through NoIndicizzato. When true, the section title goes through setTitolo instead
        /// of the indexed title calls, and writeSezione then writes no chapter header.
        /// </summary>
        bool _noIndicizzato;
        /// <summary>
        /// Read only by addNota, which takes ValorePercentuale from its first row, so it needs at
        /// least one row when a footer is written.
        /// </summary>
        protected DataTable tabNota;

        /// <summary>
        /// Target document. writeSezione fills it from the DataThread when it is still null. The
        /// combo methods use it as it is, so one of them must not run before it is set.
        /// writeSezione102 works on its parameter, which shadows this field.
        /// </summary>
        protected DocumentPDF document;
        /// <summary>
        /// Stores the label passed to setTitolo.
        /// </summary>
        protected string be = " ";
        /// <summary>
        /// Running vertical offset below getLastPos (or getLastPos("combo")), in the same units.
        /// Each drawn table adds its height, so the next table starts beneath it. A page break
        /// resets it to 0. The combo methods add to it without resetting it first, so they start
        /// from whatever the previous write left.
        /// </summary>
        protected float dim = 0;
        /// <summary>
        /// Layout settings for the listing table. Each write method replaces it with a fresh
        /// instance for the totals, so a later call on the same object starts from defaults.
        /// </summary>
        protected DatiTabella datitab = new DatiTabella();
        /// <summary>
        /// Set to true by writeSezioneComboSX once it has moved the listing to a new page.
        /// </summary>
        protected bool salto = false;
        /// <summary>
        /// Chart height passed to the chart builder. It also serves as the space reserved for the
        /// chart in page pre-checks and, in the combo methods, as the first part of dim.
        /// </summary>
        protected int ChartHeigth = 145;
        protected string _header;
        /// <summary>
        /// Set to true by writeSezione when the listing spills onto another page.
        /// </summary>
        protected bool _saltopaginaeffettuato = false;
        /// <summary>
        /// Starts indexed (_noIndicizzato false) with an empty Header, so the chapter header
        /// defaults to "" unless a caller sets it.
        /// </summary>
        public STorta()
        {
            this._noIndicizzato = false;
            this._header = "";
        }
        /// <summary>
        /// Full-width layout. It checks the page space and writes the title, then draws the chart
        /// on the right at x 360 and the listing at the left margin, splitting the listing across
        /// pages as needed. It then stacks the totals and the optional tables below, each at
        /// getLastPos() plus the running dim.
        /// </summary>
        protected void writeSezione(DataThread datathread)
        {
            int pos;
            bool check = true;
            DataTable tab;
            Tabella tabella = new Tabella();

            this.datitab.table = this.tabTortaTabella;
            tab = this.datitab.table;

            // Takes the document from the thread only when none is set yet, so a document already
            // assigned is kept.
            if (document == null)
                this.document = datathread.DocumentPDF;


            //coordinate di inizio tabella
            this.datitab.setY(this.document.getLastPos());
            this.datitab.setIsRet();
            this.datitab.setIsLinee(1);

            this.datitab.setHeader();
            // The widths 175, 90 and 40 line up with the first three columns from
            // setTableForTable: Descrizione, Controvalore and Percentuale.
            this.datitab.setCell(175, TextAlign.Center, Globals.OpenTypeFontVerdana, false);
            this.datitab.setCell(90, TextAlign.Right, Globals.OpenTypeFontVerdana, false);
            this.datitab.setCell(40, TextAlign.Right, Globals.OpenTypeFontVerdana, false);
            this.datitab.setCellSpace(0);

            // Row counts of the optional tables, with a null table counted as 0. They are reserved
            // out of the rows available on the page, so the last chunk of the listing leaves room
            // for the tables stacked under it.
            int num = 0;
            int numP = 0;
            int numLS = 0;
            int numT = 0;

            if (tabTortaPatrimonioNonRappresentabile != null)
                //se valorizzato prendo il numero di righe del totale 
                num = tabTortaPatrimonioNonRappresentabile.Rows.Count;

            if (tabTortaContoCorrenteBancaEltara != null)
                //se valorizzato prendo il numero di righe del totale 
                numP = tabTortaContoCorrenteBancaEltara.Rows.Count;

            if (tabTortaLineaSelf != null)
                //se valorizzato prendo il numero di righe del totale 
                numLS = tabTortaLineaSelf.Rows.Count;

            if (tabTotale != null)
                //se valorizzato prendo il numero di righe del totale 
                numT = tabTotale.Rows.Count;

            // Extra space for the non-representable rows in the pre-check below, at 30 units per
            // row: 3 rows give oo = 90.
            float oo = (tabTortaPatrimonioNonRappresentabile == null ? 0 : tabTortaPatrimonioNonRappresentabile.Rows.Count);
            oo *= 30;

            // Here a true result from checkMargin means the height does not fit, and a new page is
            // started. Example: 145 for the chart plus 90 plus 30 gives 265.
            if (this.document.checkMargin(this.ChartHeigth + oo + 30))
                this.document.addPage();

            if (this._noIndicizzato)
                this.document.setTitolo(datathread.SezioneReport.Titolo);
            else
            {
                // ToUpper makes the report-type test case-insensitive. DIAGNOSI reports with codes
                // S153, S154 or S163 get the standard title and the intro text, with /$Banca$/
                // replaced by NomeRete. Other DIAGNOSI reports get the diagnosi title and the
                // Header property. Non-DIAGNOSI reports get the same treatment as the three codes.
                if ((datathread.TipoReport.ToUpper() == "DIAGNOSI") && ((datathread.SezioneReport.Codice == "S153") || (datathread.SezioneReport.Codice == "S154") || (datathread.SezioneReport.Codice == "S163")))
                {
                    this.document.setSezTitolo(datathread.SezioneReport.Titolo);
                    this.document.setChapterHeader(datathread.SezioneReport.TestoIntroduttivo.Replace("/$Banca$/", datathread.NomeRete), 0, 520, 8);
                }
                else if (datathread.TipoReport.ToUpper() == "DIAGNOSI")
                {
                    this.document.setSezTitoloDiagnosi(datathread.SezioneReport.Titolo);
                    this.document.setChapterHeader(Header);
                }
                else
                {
                    this.document.setSezTitolo(datathread.SezioneReport.Titolo);
                    this.document.setChapterHeader(datathread.SezioneReport.TestoIntroduttivo.Replace("/$Banca$/", datathread.NomeRete), 0, 520, 8);
                }
            }



            //definisco il dato per il grafico
            Charts.DatiGrafico dato = new Charts.DatiGrafico();
            // An empty RowFilter keeps every row. ToTable(false, …) copies only the value and
            // colour columns the chart needs and keeps duplicate rows.
            DataView vista = new DataView(this.datitab.table);
            vista.RowFilter = "";
            dato.dataTab = vista.ToTable(false, this.setTableForChart());
            dato.setHeight(ChartHeigth);
            dato.setWidth(140);
            Charts.Torta te = new Charts.Torta();
            // The chart is placed 11 units above the current position at x 360, so it sits to the
            // right of the listing that starts at the left margin.
            this.document.InsertGrafico(te.getGrafico(dato, null), 360, this.document.getLastPos() - 11);

            ImportedPage pag = document.getCurrentPage();

            // Row height shared with three of the stacked tables. With exactly 18 listing rows and
            // at least one non-representable or current-account row (num + numP >= 1), it shrinks
            // by 1 so the block fits. Example: a height of 12 becomes 11.
            float check2 = datitab.GetRowDim();
            if (tabTortaTabella.Rows.Count == 18)
                if (!((num + numP) < 1))
                    check2 -= 1;

            datitab.SetRowDim(check2);

            //check sull'inserimento della tabella all'interno della pagina in corso
            while (check)
            {
                // Needed height is the row height times (listing rows + 2 + the reserved counts),
                // plus dim. Example: height 10, 20 rows, num 1, the rest 0, dim 0 gives 230. An
                // empty table skips the split and is drawn as it is.
                if ((tab.Rows.Count != 0) && document.checkMargin(this.datitab.GetRowDim() * (tab.Rows.Count + 2 + num + numP + numLS + numT) + this.dim))
                {
                    // pos is the number of 23-unit rows still writable. It drops by one more when
                    // (pos + reserved counts + oo) * 23 does not fit.
                    pos = this.document.getWritableRow(23, false);
                    if (this.document.checkMargin((pos + num + numP + numLS + numT + oo) * 23))
                        --pos;
                    // On the first pass this adds ID to tabTortaTabella itself. Later passes get a
                    // copy with ID removed, so adding it again does not clash.
                    tab.Columns.Add("ID");
                    int j = 0;
                    check = false;
                    foreach (DataRow ro in tab.Rows)
                    {
                        // The first pos - (1 + reserved counts) rows get ID 1 and are drawn now;
                        // the rest get ID 2 and force another pass. Example: pos 25, num 2, the
                        // others 0 gives a limit of 22, so rows 0–21 stay on this page.
                        if (j < (pos - (1 + num + numP + numLS + numT)))
                            ro["ID"] = 1;
                        else
                        {
                            ro["ID"] = 2;
                            check = true;
                        }
                        ++j;
                    }

                    vista = new DataView(tab);
                    vista.RowFilter = "ID = 1";
                }
                else
                    check = false;

                // When no split was needed, vista is still the previous view. On the first pass
                // that is all rows; on later passes it is the ID = 2 rows of the prior table,
                // which are exactly the remaining ones.
                this.datitab.table = vista.ToTable(false, setTableForTable());
                this.datitab.setY(document.getLastPos());
                this.datitab.setX(document.getMargineLeft());
                document.InsertTable(tabella.getTabella(this.datitab));
                // dim is assigned here, not added to. It is the listing height, with one extra row
                // for the header.
                this.dim = datitab.GetRowDim() * (datitab.getNumRow() + 1);

                if (check)
                {
                    // Closes the current page and continues at the left margin, then turns the
                    // header back on so the continued listing repeats it.
                    document.changePage(389, this.dim + 20);
                    document.nextPage(document.getMargineLeft());
                    this.datitab.setHeader();
                    this.dim = 0;
                    // Copies the ID = 2 rows into a fresh table and drops ID, so the next pass
                    // works only on the remaining rows and can add ID again.
                    vista = new DataView(tab);
                    vista.RowFilter = "ID = 2";
                    tab = vista.ToTable();
                    tab.Columns.Remove(tab.Columns["ID"]);
                    // Records the page break.
                    this._saltopaginaeffettuato = true;
                }
            }
            //inizializzo il nuovo oggetto gestione tabella
            this.datitab = new DatiTabella();
            //dichiaro il dataset per la sezione tabella
            this.datitab.table = this.tabTortaTotali;
            //coordinate di inizio tabella
            this.datitab.setY(this.document.getLastPos() + this.dim);
            // Totals go at the left margin, directly under the last listing chunk because of dim.
            this.datitab.setX(document.getMargineLeft());
            //preset per la sezione tabella
            this.datitab.setCell(175, TextAlign.Center, Globals.OpenTypeFontVerdanaB, true);
            // Bold cells, with the same 175/90/40 widths as the listing so the columns line up.
            this.datitab.setCell(90, TextAlign.Right, Globals.OpenTypeFontVerdanaB, true);
            this.datitab.setCell(40, TextAlign.Right, Globals.OpenTypeFontVerdanaB, true);
            //inserisco la tabella nel documento
            document.InsertTable(tabella.getTabella(this.datitab));
            // No header row here, so dim grows by the row height times the row count.
            this.dim += this.datitab.GetRowDim() * this.datitab.getNumRow();

            //se è stato valorizzato il totale patrimonio non rappresentabile
            if (this.tabTortaPatrimonioNonRappresentabile != null)
            {
                // The non-representable, current-account and self-line blocks share one pattern:
                // the adjusted row height check2, the y position lastPos + dim, regular font, and
                // dim grown by each block's height.
                DatiTabella datitab4 = new DatiTabella();
                datitab4.table = this.tabTortaPatrimonioNonRappresentabile;
                // Uses check2, so these rows shrink along with the listing in the 18-row case.
                datitab4.SetRowDim(check2);

                datitab4.setY(this.document.getLastPos() + this.dim);
                datitab4.setX(this.document.getMargineLeft());
                datitab4.setCell(175, TextAlign.Center, Globals.OpenTypeFontVerdana, false);
                datitab4.setCell(90, TextAlign.Right, Globals.OpenTypeFontVerdana, false);
                datitab4.setCell(40, TextAlign.Right, Globals.OpenTypeFontVerdana, false);

                document.InsertTable(tabella.getTabella(datitab4));
                this.dim += datitab4.GetRowDim() * datitab4.getNumRow();
            }
            //se è stato valorizzato il conto corrente
            if (this.tabTortaContoCorrenteBancaEltara != null)
            {
                DatiTabella datitab4 = new DatiTabella();
                datitab4.table = this.tabTortaContoCorrenteBancaEltara;
                // Same check2 row height as the block above.
                datitab4.SetRowDim(check2);

                datitab4.setY(this.document.getLastPos() + this.dim);
                datitab4.setX(this.document.getMargineLeft());
                datitab4.setCell(175, TextAlign.Center, Globals.OpenTypeFontVerdana, false);
                datitab4.setCell(90, TextAlign.Right, Globals.OpenTypeFontVerdana, false);
                datitab4.setCell(40, TextAlign.Right, Globals.OpenTypeFontVerdana, false);

                document.InsertTable(tabella.getTabella(datitab4));
                this.dim += datitab4.GetRowDim() * datitab4.getNumRow();
            }

            //se è stata valorizzata la linea self
            if (this.tabTortaLineaSelf != null)
            {
                DatiTabella datitab4 = new DatiTabella();
                datitab4.table = this.tabTortaLineaSelf;
                // Same check2 row height; this block is drawn only by this method.
                datitab4.SetRowDim(check2);

                datitab4.setY(this.document.getLastPos() + this.dim);
                datitab4.setX(this.document.getMargineLeft());
                datitab4.setCell(175, TextAlign.Center, Globals.OpenTypeFontVerdana, false);
                datitab4.setCell(90, TextAlign.Right, Globals.OpenTypeFontVerdana, false);
                datitab4.setCell(40, TextAlign.Right, Globals.OpenTypeFontVerdana, false);

                document.InsertTable(tabella.getTabella(datitab4));
                this.dim += datitab4.GetRowDim() * datitab4.getNumRow();
            }
            //se è stato valorizzato il totale partite viaggianti
            if (this.tabTortaPartiteViaggianti != null)
            {
                // Unlike the three blocks above, this one keeps the default row height of
                // DatiTabella.
                DatiTabella datitab3 = new DatiTabella();
                datitab3.table = this.tabTortaPartiteViaggianti;

                datitab3.setY(this.document.getLastPos() + this.dim);

                datitab3.setX(this.document.getMargineLeft());
                //imposto la riga
                datitab3.setCell(175, TextAlign.Center, Globals.OpenTypeFontVerdana, false);
                datitab3.setCell(90, TextAlign.Right, Globals.OpenTypeFontVerdana, false);
                datitab3.setCell(40, TextAlign.Right, Globals.OpenTypeFontVerdana, false);

                document.InsertTable(tabella.getTabella(datitab3));
                this.dim += datitab3.GetRowDim() * datitab3.getNumRow();
            }
            if (this.tabTotale != null)
            {
                DatiTabella datitab2 = new DatiTabella();
                // An extra unnamed column is appended to the grand-total table before it is bound.
                this.tabTotale.Columns.Add();
                datitab2.table = this.tabTotale;
                datitab2.setY(this.document.getLastPos() + this.dim);

                datitab2.setX(this.document.getMargineLeft());

                // Bold cells, like the totals table.
                datitab2.setCell(175, TextAlign.Center, Globals.OpenTypeFontVerdanaB, true);
                datitab2.setCell(90, TextAlign.Right, Globals.OpenTypeFontVerdanaB, true);
                datitab2.setCell(40, TextAlign.Right, Globals.OpenTypeFontVerdanaB, true);

                document.InsertTable(tabella.getTabella(datitab2));
                this.dim += datitab2.GetRowDim() * datitab2.getNumRow();
            }
        }
        /// <summary>
        /// Same listing and stacking as writeSezione, but with no title, no chart pre-check and no
        /// self-line block. It uses wider 105/60 value columns and places the chart at x 390. The
        /// page break reserves footnote space instead of the listing height.
        /// </summary>
        protected void writeSezione102(DocumentPDF document)
        {
            int pos;
            bool check = true;
            DataTable tab;
            Tabella tabella = new Tabella();

            // On the first split pass the ID column is added to tabTortaTabella itself, as in
            // writeSezione.
            this.datitab.table = this.tabTortaTabella;
            tab = this.datitab.table;


            //coordinate di inizio tabella
            this.datitab.setY(document.getLastPos());
            this.datitab.setIsRet();
            this.datitab.setIsLinee(1);

            this.datitab.setHeader();
            // The widths are 175/105/60 here, and every block below repeats them.
            this.datitab.setCell(175, TextAlign.Center, Globals.OpenTypeFontVerdana, false);
            this.datitab.setCell(105, TextAlign.Right, Globals.OpenTypeFontVerdana, false);
            this.datitab.setCell(60, TextAlign.Right, Globals.OpenTypeFontVerdana, false);
            this.datitab.setCellSpace(0);
            // Row counts of the optional tables, with a null table counted as 0; num, numP and
            // numT reduce the rows the first chunk may take.
            int num = 0;
            int numP = 0;
            int numPV = 0;
            int numT = 0;

            if (tabTortaPatrimonioNonRappresentabile != null)
                //se valorizzato prendo il numero di righe del totale 
                num = tabTortaPatrimonioNonRappresentabile.Rows.Count;

            if (tabTortaContoCorrenteBancaEltara != null)
                //se valorizzato prendo il numero di righe del totale 
                numP = tabTortaContoCorrenteBancaEltara.Rows.Count;

            if (tabTortaPartiteViaggianti != null)
                //se valorizzato prendo il numero di righe del totale 
                numPV = tabTortaPartiteViaggianti.Rows.Count;

            if (tabTotale != null)
                //se valorizzato prendo il numero di righe del totale
                numT = tabTotale.Rows.Count;


            //definisco il dato per il grafico
            Charts.DatiGrafico dato = new Charts.DatiGrafico();
            // An empty filter keeps all rows; only the chart columns are copied.
            DataView vista = new DataView(this.datitab.table);
            vista.RowFilter = "";
            dato.dataTab = vista.ToTable(false, this.setTableForChart());
            dato.setHeight(ChartHeigth);
            dato.setWidth(140);
            Charts.Torta te = new Charts.Torta();
            // The chart is placed 11 units above the current position at x 390, to the right of
            // the listing.
            document.InsertGrafico(te.getGrafico(dato, null), 390, document.getLastPos() - 11);
            ImportedPage pag = document.getCurrentPage();


            //check sull'inserimento della tabella all'interno della pagina in corso
            while (check)
            {
                // Height test: row height × (rows + 2 + num + numP + numT) + dim. An empty table
                // is drawn without splitting.
                if ((tab.Rows.Count != 0) && document.checkMargin(this.datitab.GetRowDim() * (tab.Rows.Count + 2 + num + numP + numT) + this.dim))
                {
                    // Writable rows at a 23-unit pitch. Unlike writeSezione, there is no further
                    // decrement here.
                    pos = document.getWritableRow(23, false);
                    tab.Columns.Add("ID");
                    int j = 0;
                    check = false;
                    foreach (DataRow ro in tab.Rows)
                    {
                        // The first pos - (1 + num + numP + numT) rows stay on this page. Example:
                        // pos 30, numT 1, the others 0 keeps rows 0–27.
                        if (j < (pos - (1 + num + numP + numT)))
                            ro["ID"] = 1;
                        else
                        {
                            ro["ID"] = 2;
                            check = true;
                        }
                        ++j;
                    }

                    vista = new DataView(tab);
                    vista.RowFilter = "ID = 1";
                }
                else
                    check = false;

                // With no split, vista still holds the unfiltered rows, or the remaining ID = 2
                // rows after a page break.
                this.datitab.table = vista.ToTable(false, this.setTableForTable());
                this.datitab.setY(document.getLastPos());
                this.datitab.setX(document.getMargineLeft());
                document.InsertTable(tabella.getTabella(this.datitab));
                // Assigned, not added: the listing height including one header row.
                this.dim = datitab.GetRowDim() * (datitab.getNumRow() + 1);

                if (check)
                {
                    int quanteNote = 0;
                    // Space reserved at the page foot for notes placed PièDiPagina: 12 per note
                    // shorter than 200 characters and 30 per longer one. Example: two short notes
                    // and one long note give 54.
                    foreach (Nota t in document.Note.FindAll(t => t.Posizionamento == Nota.TipologiaPosizionamento.PièDiPagina))
                    {
                        if (t.Testo.Length < 200)
                            quanteNote += 12;
                        else
                            quanteNote += 30;
                    }
                    // The reserved footnote height is passed where writeSezione passes dim + 20.
                    document.changePage(389, quanteNote);
                    document.nextPage(document.getMargineLeft());
                    this.datitab.setHeader();
                    this.dim = 0;
                    vista = new DataView(tab);
                    vista.RowFilter = "ID = 2";
                    // Keeps only the remaining rows and drops ID for the next pass.
                    tab = vista.ToTable();
                    tab.Columns.Remove(tab.Columns["ID"]);
                }
            }


            //inizializzo il nuovo oggetto gestione tabella
            this.datitab = new DatiTabella();
            //dichiaro il dataset per la sezione tabella
            this.datitab.table = this.tabTortaTotali;
            //coordinate di inizio tabella
            this.datitab.setY(document.getLastPos() + this.dim);
            // Totals go under the listing at the left margin, in bold.
            this.datitab.setX(document.getMargineLeft());
            //preset per la sezione tabella
            this.datitab.setCell(175, TextAlign.Center, Globals.OpenTypeFontVerdanaB, true);
            this.datitab.setCell(105, TextAlign.Right, Globals.OpenTypeFontVerdanaB, true);
            this.datitab.setCell(60, TextAlign.Right, Globals.OpenTypeFontVerdanaB, true);
            //inserisco la tabella nel documento
            document.InsertTable(tabella.getTabella(this.datitab));

            // Adds the totals height to dim so the next block starts below it.
            this.dim += this.datitab.GetRowDim() * this.datitab.getNumRow();

            //se è stato valorizzato il totale patrimonio non rappresentabile
            if (this.tabTortaPatrimonioNonRappresentabile != null)
            {
                // The optional blocks here keep the default row height; there is no check2
                // adjustment in this method.
                DatiTabella datitab4 = new DatiTabella();
                datitab4.table = this.tabTortaPatrimonioNonRappresentabile;

                datitab4.setY(document.getLastPos() + this.dim);
                datitab4.setX(document.getMargineLeft());
                datitab4.setCell(175, TextAlign.Center, Globals.OpenTypeFontVerdana, false);
                datitab4.setCell(105, TextAlign.Right, Globals.OpenTypeFontVerdana, false);
                datitab4.setCell(60, TextAlign.Right, Globals.OpenTypeFontVerdana, false);

                document.InsertTable(tabella.getTabella(datitab4));
                this.dim += datitab4.GetRowDim() * datitab4.getNumRow();
            }

            if (this.tabTortaContoCorrenteBancaEltara != null)
            {
                DatiTabella datitab4 = new DatiTabella();
                // Current-account rows use the same regular-font layout.
                datitab4.table = this.tabTortaContoCorrenteBancaEltara;

                datitab4.setY(document.getLastPos() + this.dim);
                datitab4.setX(document.getMargineLeft());
                datitab4.setCell(175, TextAlign.Center, Globals.OpenTypeFontVerdana, false);
                datitab4.setCell(105, TextAlign.Right, Globals.OpenTypeFontVerdana, false);
                datitab4.setCell(60, TextAlign.Right, Globals.OpenTypeFontVerdana, false);

                document.InsertTable(tabella.getTabella(datitab4));
                this.dim += datitab4.GetRowDim() * datitab4.getNumRow();
            }
            //se è stato valorizzato il totale partite viaggianti
            if (this.tabTortaPartiteViaggianti != null)
            {
                DatiTabella datitab3 = new DatiTabella();
                // Partite viaggianti block, placed after the current account.
                datitab3.table = this.tabTortaPartiteViaggianti;

                datitab3.setY(document.getLastPos() + this.dim);

                datitab3.setX(document.getMargineLeft());
                //imposto la riga
                datitab3.setCell(175, TextAlign.Center, Globals.OpenTypeFontVerdana, false);
                datitab3.setCell(105, TextAlign.Right, Globals.OpenTypeFontVerdana, false);
                datitab3.setCell(60, TextAlign.Right, Globals.OpenTypeFontVerdana, false);

                document.InsertTable(tabella.getTabella(datitab3));
                this.dim += datitab3.GetRowDim() * datitab3.getNumRow();
            }
            if (this.tabTotale != null)
            {
                DatiTabella datitab2 = new DatiTabella();
                // Each call adds one more unnamed column to tabTotale.
                this.tabTotale.Columns.Add();
                datitab2.table = this.tabTotale;
                datitab2.setY(document.getLastPos() + this.dim);

                datitab2.setX(document.getMargineLeft());

                datitab2.setCell(175, TextAlign.Center, Globals.OpenTypeFontVerdanaB, true);
                datitab2.setCell(105, TextAlign.Right, Globals.OpenTypeFontVerdanaB, true);
                datitab2.setCell(60, TextAlign.Right, Globals.OpenTypeFontVerdanaB, true);

                document.InsertTable(tabella.getTabella(datitab2));
                this.dim += datitab2.GetRowDim() * datitab2.getNumRow();
            }
        }
        /// <summary>
        /// Left half of a side-by-side layout. The chart goes at x 100 and the listing goes under
        /// it at 115/90/40 widths. Because dim starts with the chart height plus 20, every table is
        /// placed at getLastPos() + dim, not at getLastPos().
        /// </summary>
        protected void writeSezioneComboSX(DataThread datathread)
        {
            int pos;
            bool check = true;
            DataTable tab;
            Tabella tabella = new Tabella();

            this.datitab.table = this.tabTortaTabella;
            tab = this.datitab.table;
            //coordinate di inizio tabella
            this.datitab.setY(document.getLastPos());
            this.datitab.setIsRet();
            this.datitab.setIsLinee(1);

            this.datitab.setHeader();

            // Narrower first column (115 instead of 175), so the whole block fits in the left
            // half.
            this.datitab.setCell(115, TextAlign.Center, Globals.OpenTypeFontVerdana, false);
            this.datitab.setCell(90, TextAlign.Right, Globals.OpenTypeFontVerdana, false);
            this.datitab.setCell(40, TextAlign.Right, Globals.OpenTypeFontVerdana, false);
            this.datitab.setCellSpace(0);
            // Row counts of the optional tables, with a null table counted as 0; they reduce the
            // first chunk's row limit.
            int num = 0;
            int numP = 0;
            int numT = 0;

            if (tabTortaPatrimonioNonRappresentabile != null)
                //se valorizzato prendo il numero di righe del totale 
                num = tabTortaPatrimonioNonRappresentabile.Rows.Count;

            if (tabTortaContoCorrenteBancaEltara != null)
                //se valorizzato prendo il numero di righe del totale 
                numP = tabTortaContoCorrenteBancaEltara.Rows.Count;

            if (tabTotale != null)
                //se valorizzato prendo il numero di righe del totale 
                numT = tabTotale.Rows.Count;

            // Pre-check for the chart plus 20 units plus two listing rows. A true result starts a
            // new page before the title.
            if (this.document.checkMargin(this.ChartHeigth + 20 + (this.datitab.GetRowDim() * 2)))
                this.document.addPage();

            if (this._noIndicizzato)
                this.document.setTitolo(datathread.SezioneReport.Titolo);
            else
            {
                // Indexed titles use the diagnosi variant for DIAGNOSI reports, matched
                // case-insensitively, and the standard one otherwise.
                if (datathread.TipoReport.ToUpper() == "DIAGNOSI")
                    this.document.setSezTitoloDiagnosi(datathread.SezioneReport.Titolo);
                else
                    this.document.setSezTitolo(datathread.SezioneReport.Titolo);
            }
            // The chapter header is always the Header property here, whatever the title branch.
            this.document.setChapterHeader(Header);

            //definisco il dato per il grafico
            Charts.DatiGrafico dato = new Charts.DatiGrafico();
            DataView vista = new DataView(this.datitab.table);
            vista.RowFilter = "";
            // All rows, reduced to the value and colour columns for the chart.
            dato.dataTab = vista.ToTable(false, this.setTableForChart());
            dato.setHeight(ChartHeigth);
            dato.setWidth(140);
            Charts.Torta te = new Charts.Torta();

            document.InsertGrafico(te.getGrafico(dato, null), 100, document.getLastPos() - 11);
            // Reserves the chart height plus 20, so the listing starts below the chart.
            this.dim += ChartHeigth + 20;

            ImportedPage pag = document.getCurrentPage();

            //check sull'inserimento della tabella all'interno della pagina in corso
            while (check)
            {
                // Height test as in the other methods. dim already includes the chart, so a tall
                // chart pushes the split earlier.
                if ((tab.Rows.Count != 0) && document.checkMargin(this.datitab.GetRowDim() * (tab.Rows.Count + 2 + num + numP + numT) + this.dim))
                {
                    // Writable rows at the listing row height, minus the rows already taken by
                    // dim, minus one. Example: 40 writable, dim 165, row height 11 gives 165/11 =
                    // 15, so pos = 24.
                    pos = document.getWritableRow(this.datitab.GetRowDim(), false) - (int)(this.dim / this.datitab.GetRowDim()) - 1;
                    tab.Columns.Add("ID");
                    int j = 0;
                    check = false;
                    foreach (DataRow ro in tab.Rows)
                    {
                        // Limit is pos - (reserved counts + 2). With pos 24 and no optional rows,
                        // rows 0–21 stay on this page.
                        if (j < (pos - (numP + numT + num + 2)))
                            ro["ID"] = 1;
                        else
                        {
                            ro["ID"] = 2;
                            check = true;
                        }
                        ++j;
                    }
                    vista = new DataView(tab);
                    vista.RowFilter = "ID = 1";
                }
                else
                    check = false;

                this.datitab.table = vista.ToTable(false, this.setTableForTable());
                // The y position includes dim, so each chunk lands below the chart, or at the page
                // top after a break.
                this.datitab.setY(document.getLastPos() + this.dim);
                this.datitab.setX(document.getMargineLeft());
                document.InsertTable(tabella.getTabella(this.datitab));
                // Added, not assigned, because dim already holds the chart height.
                this.dim += datitab.GetRowDim() * (datitab.getNumRow() + 1);

                if (check)
                {
                    // Closes the page, continues at the left margin and repeats the header.
                    document.changePage(237, this.dim);
                    document.nextPage(document.getMargineLeft());
                    this.datitab.setHeader();
                    // Flags the break and restarts dim at 0 for the new page.
                    this.salto = true;
                    this.dim = 0;
                    vista = new DataView(tab);
                    vista.RowFilter = "ID = 2";
                    // Only the remaining ID = 2 rows move on, without the ID column.
                    tab = vista.ToTable();
                    tab.Columns.Remove(tab.Columns["ID"]);
                }
            }

            //inizializzo il nuovo oggetto gestione tabella
            this.datitab = new DatiTabella();
            //dichiaro il dataset per la sezione tabella
            if (this.tabTortaTotali != null)
            {
                // Drawn only when totals exist. This is the one method that tolerates a null
                // tabTortaTotali.
                this.datitab.table = this.tabTortaTotali;
                //coordinate di inizio tabella
                this.datitab.setY(document.getLastPos() + this.dim);
                this.datitab.setX(document.getMargineLeft());
                // Bold cells with the extra argument 7, also used for the grand total in both
                // combo methods.
                this.datitab.setCell(115, TextAlign.Center, Globals.OpenTypeFontVerdanaB, true, 7);
                this.datitab.setCell(90, TextAlign.Right, Globals.OpenTypeFontVerdanaB, true, 7);
                this.datitab.setCell(40, TextAlign.Right, Globals.OpenTypeFontVerdanaB, true, 7);
                //inserisco la tabella nel documento
                document.InsertTable(tabella.getTabella(this.datitab));
                this.dim += datitab.GetRowDim() * datitab.getNumRow();
            }
            //se è stato valorizzato il totale patrimonio non rappresentabile
            if (this.tabTortaPatrimonioNonRappresentabile != null)
            {
                DatiTabella datitab4 = new DatiTabella();
                // Regular-font block placed under the totals.
                datitab4.table = this.tabTortaPatrimonioNonRappresentabile;

                datitab4.setY(document.getLastPos() + this.dim);
                datitab4.setX(document.getMargineLeft());
                datitab4.setCell(115, TextAlign.Center, Globals.OpenTypeFontVerdana, false);
                datitab4.setCell(90, TextAlign.Right, Globals.OpenTypeFontVerdana, false);
                datitab4.setCell(40, TextAlign.Right, Globals.OpenTypeFontVerdana, false);

                document.InsertTable(tabella.getTabella(datitab4));
                this.dim += datitab4.GetRowDim() * datitab4.getNumRow();
            }
            if (this.tabTortaContoCorrenteBancaEltara != null)
            {
                DatiTabella datitab4 = new DatiTabella();
                // Current-account block, same layout.
                datitab4.table = this.tabTortaContoCorrenteBancaEltara;

                datitab4.setY(document.getLastPos() + this.dim);
                datitab4.setX(document.getMargineLeft());
                datitab4.setCell(115, TextAlign.Center, Globals.OpenTypeFontVerdana, false);
                datitab4.setCell(90, TextAlign.Right, Globals.OpenTypeFontVerdana, false);
                datitab4.setCell(40, TextAlign.Right, Globals.OpenTypeFontVerdana, false);

                document.InsertTable(tabella.getTabella(datitab4));
                this.dim += datitab4.GetRowDim() * datitab4.getNumRow();
            }
            //se è stato valorizzato il totale partite viaggianti
            if (this.tabTortaPartiteViaggianti != null)
            {
                DatiTabella datitab3 = new DatiTabella();
                // Partite viaggianti block, same layout.
                datitab3.table = this.tabTortaPartiteViaggianti;

                datitab3.setY(document.getLastPos() + this.dim);

                datitab3.setX(document.getMargineLeft());
                //imposto la riga
                datitab3.setCell(115, TextAlign.Center, Globals.OpenTypeFontVerdana, false);
                datitab3.setCell(90, TextAlign.Right, Globals.OpenTypeFontVerdana, false);
                datitab3.setCell(40, TextAlign.Right, Globals.OpenTypeFontVerdana, false);

                document.InsertTable(tabella.getTabella(datitab3));
                this.dim += datitab3.GetRowDim() * datitab3.getNumRow();
            }
            if (this.tabTotale != null)
            {
                DatiTabella datitab2 = new DatiTabella();
                // Each call appends one more unnamed column to tabTotale.
                this.tabTotale.Columns.Add();
                datitab2.table = this.tabTotale;
                datitab2.setY(document.getLastPos() + this.dim);
                datitab2.setX(document.getMargineLeft());

                datitab2.setCell(115, TextAlign.Center, Globals.OpenTypeFontVerdanaB, true, 7);
                datitab2.setCell(90, TextAlign.Right, Globals.OpenTypeFontVerdanaB, true, 7);
                datitab2.setCell(40, TextAlign.Right, Globals.OpenTypeFontVerdanaB, true, 7);

                document.InsertTable(tabella.getTabella(datitab2));
                this.dim += datitab2.GetRowDim() * datitab2.getNumRow();
            }
        }
        /// <summary>
        /// Right half of the side-by-side layout. It has no title or page pre-check. Every y is
        /// measured from getLastPos("combo") and every x is shifted 265 units right of the left
        /// margin, with the chart at x 360. It relies on document already being set.
        /// </summary>
        protected void writeSezioneComboDX()
        {
            int pos;
            bool check = true;
            DataTable tab;
            Tabella tabella = new Tabella();

            this.datitab.table = this.tabTortaTabella;
            // The ID column added on a split lands on tabTortaTabella itself during the first
            // pass.
            tab = this.datitab.table;
            this.datitab.setIsRet();
            this.datitab.setIsLinee(1);

            this.datitab.setHeader();
            // Same 115/90/40 widths as the left half, so both halves have matching columns.
            this.datitab.setCell(115, TextAlign.Center, Globals.OpenTypeFontVerdana, false);
            this.datitab.setCell(90, TextAlign.Right, Globals.OpenTypeFontVerdana, false);
            this.datitab.setCell(40, TextAlign.Right, Globals.OpenTypeFontVerdana, false);
            this.datitab.setCellSpace(0);
            // Row counts of the optional tables, with a null table counted as 0; num, numP and
            // numT reduce the rows available to the first chunk.
            int num = 0;
            int numP = 0;
            int numT = 0;

            if (tabTortaPatrimonioNonRappresentabile != null)
                //se valorizzato prendo il numero di righe del totale 
                num = tabTortaPatrimonioNonRappresentabile.Rows.Count;

            if (tabTortaContoCorrenteBancaEltara != null)
                //se valorizzato prendo il numero di righe del totale 
                numP = tabTortaContoCorrenteBancaEltara.Rows.Count;

            if (tabTotale != null)
                //se valorizzato prendo il numero di righe del totale 
                numT = tabTotale.Rows.Count;

            //definisco il dato per il grafico
            Charts.DatiGrafico dato = new Charts.DatiGrafico();

            DataView vista = new DataView(this.datitab.table);
            vista.RowFilter = "";
            // All rows, reduced to the value and colour columns for the chart.
            dato.dataTab = vista.ToTable(false, this.setTableForChart());
            dato.setHeight(ChartHeigth);
            dato.setWidth(140);
            Charts.Torta te = new Charts.Torta();
            // The chart is anchored 11 units above getLastPos("combo").
            document.InsertGrafico(te.getGrafico(dato, null), 360, document.getLastPos("combo") - 11);
            // dim is not reset first, so the chart reservation adds to whatever offset the
            // previous write left.
            this.dim += ChartHeigth + 20;

            ImportedPage pag = document.getCurrentPage();

            //check sull'inserimento della tabella all'interno della pagina in corso
            while (check)
            {
                if ((tab.Rows.Count != 0) && document.checkMargin(this.datitab.GetRowDim() * (tab.Rows.Count + 2 + num + numP + numT) + this.dim))
                {
                    // Same row budget as writeSezioneComboSX: writable rows minus the rows covered
                    // by dim, minus one.
                    pos = document.getWritableRow(this.datitab.GetRowDim(), false) - (int)(this.dim / this.datitab.GetRowDim()) - 1;
                    tab.Columns.Add("ID");
                    int j = 0;
                    check = false;
                    foreach (DataRow ro in tab.Rows)
                    {
                        if (tabTotale != null)
                            numT = tabTotale.Rows.Count;
                        // The first pos - (reserved counts + 2) rows are drawn now; the rest wait
                        // for the next page.
                        if (j < (pos - (numP + numT + num + 2)))
                            ro["ID"] = 1;
                        else
                        {
                            ro["ID"] = 2;
                            check = true;
                        }
                        ++j;
                    }
                    vista = new DataView(tab);
                    vista.RowFilter = "ID = 1";
                }
                else
                    check = false;

                this.datitab.table = vista.ToTable(false, this.setTableForTable());
                // The listing is placed at the combo position plus dim, shifted right by 265.
                this.datitab.setY(document.getLastPos("combo") + this.dim);
                this.datitab.setX(document.getMargineLeft() + 265);
                document.InsertTable(tabella.getTabella(this.datitab));
                // Accumulates the chunk height, including one header row.
                this.dim += datitab.GetRowDim() * (datitab.getNumRow() + 1);

                if (check)
                {
                    // On a break, the next page continues at x 305 rather than the left margin, so
                    // the listing stays on the right side.
                    document.changePage(503, this.dim);
                    document.nextPage(305);
                    this.datitab.setHeader();
                    this.dim = 0;
                    vista = new DataView(tab);
                    vista.RowFilter = "ID = 2";
                    // Only the remaining rows, without ID, carry into the next pass.
                    tab = vista.ToTable();
                    tab.Columns.Remove(tab.Columns["ID"]);
                }
            }

            //inizializzo il nuovo oggetto gestione tabella
            this.datitab = new DatiTabella();
            //dichiaro il dataset per la sezione tabella
            this.datitab.table = this.tabTortaTotali;
            //coordinate di inizio tabella
            this.datitab.setY(document.getLastPos("combo") + this.dim);
            // The totals keep the 265 shift so they stay in the right column.
            this.datitab.setX(document.getMargineLeft() + 265);
            this.datitab.setCell(115, TextAlign.Center, Globals.OpenTypeFontVerdanaB, true, 7);
            this.datitab.setCell(90, TextAlign.Right, Globals.OpenTypeFontVerdanaB, true, 7);
            this.datitab.setCell(40, TextAlign.Right, Globals.OpenTypeFontVerdanaB, true, 7);
            //inserisco la tabella nel documento
            document.InsertTable(tabella.getTabella(this.datitab));

            // Adds the totals height so the optional blocks follow beneath.
            this.dim += datitab.GetRowDim() * datitab.getNumRow();
            //se è stato valorizzato il totale patrimonio non rappresentabile
            if (this.tabTortaPatrimonioNonRappresentabile != null)
            {
                DatiTabella datitab4 = new DatiTabella();
                // Regular-font block, positioned like the totals.
                datitab4.table = this.tabTortaPatrimonioNonRappresentabile;

                datitab4.setY(document.getLastPos("combo") + this.dim);
                datitab4.setX(document.getMargineLeft() + 265);
                datitab4.setCell(115, TextAlign.Center, Globals.OpenTypeFontVerdana, false);
                datitab4.setCell(90, TextAlign.Right, Globals.OpenTypeFontVerdana, false);
                datitab4.setCell(40, TextAlign.Right, Globals.OpenTypeFontVerdana, false);

                document.InsertTable(tabella.getTabella(datitab4));
                this.dim += datitab4.GetRowDim() * datitab4.getNumRow();
            }
            if (this.tabTortaContoCorrenteBancaEltara != null)
            {
                DatiTabella datitab4 = new DatiTabella();
                // Current-account block in the right column.
                datitab4.table = this.tabTortaContoCorrenteBancaEltara;

                datitab4.setY(document.getLastPos("combo") + this.dim);
                datitab4.setX(document.getMargineLeft() + 265);
                datitab4.setCell(115, TextAlign.Center, Globals.OpenTypeFontVerdana, false);
                datitab4.setCell(90, TextAlign.Right, Globals.OpenTypeFontVerdana, false);
                datitab4.setCell(40, TextAlign.Right, Globals.OpenTypeFontVerdana, false);

                document.InsertTable(tabella.getTabella(datitab4));
                this.dim += datitab4.GetRowDim() * datitab4.getNumRow();
            }
            //se è stato valorizzato il totale partite viaggianti
            if (this.tabTortaPartiteViaggianti != null)
            {
                DatiTabella datitab3 = new DatiTabella();
                // Partite viaggianti block in the right column.
                datitab3.table = this.tabTortaPartiteViaggianti;

                datitab3.setY(document.getLastPos("combo") + this.dim);

                datitab3.setX(document.getMargineLeft() + 265);
                //imposto la riga
                datitab3.setCell(115, TextAlign.Center, Globals.OpenTypeFontVerdana, false);
                datitab3.setCell(90, TextAlign.Right, Globals.OpenTypeFontVerdana, false);
                datitab3.setCell(40, TextAlign.Right, Globals.OpenTypeFontVerdana, false);

                document.InsertTable(tabella.getTabella(datitab3));
                this.dim += datitab3.GetRowDim() * datitab3.getNumRow();
            }
            if (this.tabTotale != null)
            {
                DatiTabella datitab2 = new DatiTabella();
                // As elsewhere, each call widens tabTotale by one unnamed column.
                this.tabTotale.Columns.Add();
                datitab2.table = this.tabTotale;
                datitab2.setY(document.getLastPos("combo") + this.dim);
                datitab2.setX(document.getMargineLeft() + 265);

                datitab2.setCell(115, TextAlign.Center, Globals.OpenTypeFontVerdanaB, true, 7);
                datitab2.setCell(90, TextAlign.Right, Globals.OpenTypeFontVerdanaB, true, 7);
                datitab2.setCell(40, TextAlign.Right, Globals.OpenTypeFontVerdanaB, true, 7);

                document.InsertTable(tabella.getTabella(datitab2));
                this.dim += datitab2.GetRowDim() * datitab2.getNumRow();
            }
        }
        /// <summary>
        /// Column list, in order, for the listing tables made with DataView.ToTable. Every name
        /// must exist in tabTortaTabella.
        /// </summary>
        protected string[] setTableForTable() 
        {
            string[] dataSource = new string[6];
            dataSource[0] = "Descrizione";
            dataSource[1] = "Controvalore";
            dataSource[2] = "Percentuale";
            dataSource[3] = "Red";
            dataSource[4] = "Green";
            dataSource[5] = "Blue";
            return dataSource;
        }
        /// <summary>
        /// Column list for the chart: the value plus the RGB components. Descrizione and
        /// Percentuale are not passed to the chart.
        /// </summary>
        protected string[] setTableForChart() 
        {
            string[] dataSource = new string[4];
            dataSource[0] = "Controvalore";
            dataSource[1] = "Red";
            dataSource[2] = "Green";
            dataSource[3] = "Blue";
            return dataSource;
        }
        /// <summary>
        /// Writes a section footer that states the share of resources covered, taken from tabNota
        /// row 0 ValorePercentuale and formatted by ConvertNum. rete "F" chooses one institution
        /// name, and any other value chooses the other. The sign of cc chooses the wording:
        /// positive gives the gross form with the amount, negative gives the net form with the
        /// amount, and zero leaves the amount out. dim is passed through to setSezFooter.
        /// </summary>
        protected void addNota(DocumentPDF doc, float cc, float max, string rete, int dim)
        {
            FormatNum f = new FormatNum();



            if (rete == "F")
            {
                // Example: cc = 1500 picks the "al lordo" sentence with ConvertNum(1500) in it.
                if (cc > 0)
                    doc.setSezFooter("La distribuzione riportata è rappresentativa del " + f.ConvertNum(tabNota.Rows[0]["ValorePercentuale"]) + "% delle risorse ELTARA (al lordo del conto corrente pari a € " + f.ConvertNum(cc) + ") e presso altri Istituti.", dim);
                else
                    if (cc < 0)
                        doc.setSezFooter("La distribuzione riportata è rappresentativa del " + f.ConvertNum(tabNota.Rows[0]["ValorePercentuale"]) + "% delle risorse ELTARA (al netto del conto corrente pari a € " + f.ConvertNum(cc) + ") e presso altri Istituti.", dim);
                    else
                        doc.setSezFooter("La distribuzione riportata è rappresentativa del " + f.ConvertNum(tabNota.Rows[0]["ValorePercentuale"]) + "% delle risorse ELTARA e presso altri Istituti.", dim);
            }
            else
            {
                // Same three sign cases for any rete other than "F".
                if (cc > 0)
                    doc.setSezFooter("La distribuzione riportata è rappresentativa del " + f.ConvertNum(tabNota.Rows[0]["ValorePercentuale"]) + "% delle risorse Galvonex Invest (al lordo del conto corrente pari a € " + f.ConvertNum(cc) + ") e presso altri Istituti.", dim);
                else
                    if (cc < 0)
                        doc.setSezFooter("La distribuzione riportata è rappresentativa del " + f.ConvertNum(tabNota.Rows[0]["ValorePercentuale"]) + "% delle risorse Galvonex Invest (al netto del conto corrente pari a € " + f.ConvertNum(cc) + ") e presso altri Istituti.", dim);
                    else
                        doc.setSezFooter("La distribuzione riportata è rappresentativa del " + f.ConvertNum(tabNota.Rows[0]["ValorePercentuale"]) + "% delle risorse Galvonex Invest e presso altri Istituti.", dim);
            }
        }

        /// <summary>
        /// Stores the label in be.
        /// </summary>
        public void setTitolo(string label)
        {
            this.be = label;
        }
        /// <summary>
        /// Write-only switch for _noIndicizzato; it must be set before a write method runs to
        /// change the title handling.
        /// </summary>
        public bool NoIndicizzato
        {
            set { this._noIndicizzato = value; }
        }

        /// <summary>
        /// Chapter-header text used by writeSezione for DIAGNOSI reports outside S153/S154/S163,
        /// and always by writeSezioneComboSX. It defaults to "".
        /// </summary>
        public string Header
        {
            get { return this._header; }
            set { this._header = value; }
        }

    }
}
