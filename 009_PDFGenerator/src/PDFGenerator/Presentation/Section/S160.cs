/*
 * Renders a product-detail section into a PDF, grouped by need area, from the DataSetS160 carried
 * by the DataThread. writeSezione must run first: it stores the data set in the shared `set` field
 * and counts the areas. It then checks a fixed sequence of area codes (Liq, Cc, Self, Ris, Pre,
 * Inv, Ext, Na) and calls writeArea for each one present. writeArea draws the product table and a
 * totals row, or the negative current-account table, or the Self line tables. It hands Inv to
 * writeAreaProgetto (per-project breakdown) or to writeAreaProgetto_Monitoraggio (one project,
 * chosen through the DataThread). Every drawing step places its tables at document.getLastPos()
 * plus an offset and then moves the position on with setLastPos, so the call order fixes the
 * vertical layout.
 */
using System;
using System.Linq;


using System.Data;

using PDFGenerator.Presentation.Section.Tables;
using PDFGenerator.BusinessLayer.DataSection;

///S160 - dettaglio prodotto

namespace PDFGenerator.Presentation.Section
{
    /// <summary>
    /// Section writer for the product detail; one instance keeps per-run state in its fields, so
    /// writeSezione is the entry point and the private write methods rely on what it sets up.
    /// </summary>
    public class S160 : ISezione
    {
        #region Fields

        /// <summary>
        /// Assigned from dataThread.Data.DatiSezione at the start of writeSezione and read by every
        /// private write method, so those methods can only run after writeSezione has set it.
        /// </summary>
        private DataSetS160 set;
        private ceTe.DynamicPDF.Merger.ImportedPage page;
        private string _Area;
        private string _Progetto;
        private string _titolosezione = string.Empty;

        /// <summary>
        /// Footer note text of the section, taken from dataThread.SezioneReport.Nota; it is passed
        /// to every DrawDiagnosi call and to the final WriteNote.
        /// </summary>
        private string notaSezione = string.Empty;

        /// <summary>
        /// Set to false whenever a new page is started before an area and to true once an area has
        /// been written.
        /// </summary>
        private bool notaSezioneStampata = false;

        //inbdica se ci sono più tabelle
        private bool moreTables = false;

        //indica se è stato forzato spazio per la nota al piede quando non è stata stampata previamente
        private bool spazioNotaLasciato = false;

        //numero di tabelle (aree) ancora da stampare
        private int tableCount;
        /// <summary>
        /// Embedded in RowFilter expressions to select one project ordering: in writeSezione when
        /// an area other than NA is requested, and in writeAreaProgetto_Monitoraggio when the
        /// report is periodic.
        /// </summary>
        private string _ordinamentoProgetto = string.Empty;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Exposes the project ordering value that the row filters compare against
        /// OrdinamentoProgetto.
        /// </summary>
        public string OrdinamentoProgetto
        {
            get { return _ordinamentoProgetto; }
            set { _ordinamentoProgetto = value; }
        }

        #endregion Properties

        public S160()
        {
        }

        #region ISezione Members

        /// <summary>
        /// Entry point: loads the section data, sets the footer note, and then walks the area codes
        /// in a fixed order, writing each area that has rows; the order of the blocks below is the
        /// order of the areas in the PDF.
        /// </summary>
        public void writeSezione(PDFGenerator.BusinessLayer.DataThread dataThread)
        {
            //attenzione nomi di variabili in italiano
            bool gestioneTitoloSezioni = true;

            // Collects the quoted codes of the areas that get written, comma separated; for
            // example Liq then Ris gives 'Liq' , 'Ris'.
            string elenco = string.Empty;

            //inizializzazioni delle variabili
            DocumentPDF document = dataThread.DocumentPDF;
            // One DatiTabella is shared by every area; writeArea and the methods it calls reassign
            // its table, so its contents after a call depend on the last area drawn.
            DatiTabella datitab = new DatiTabella();
            set = (DataSetS160)dataThread.Data.DatiSezione;
            //nota di sezione: nota al piede
            notaSezione = dataThread.SezioneReport.Nota;
            // The document gets the footer note before any table is drawn, so that pages created
            // while drawing can carry it.
            document.NotaPieDiPagina = notaSezione;
            // A new page is started when checkMargin returns true for four row heights, so the
            // section does not begin with only a sliver of space left.
            if (document.checkMargin((datitab.GetRowDim() * (float)4)))
            {
                document.addPage();
                notaSezioneStampata = false;
            }
            page = document.getCurrentPage();

            DataRow[] _drdataProd;
            DataTable dataprod = new DataTable();
            DataTable dataprodotto = new DataTable();

            //carica la tabella dei prodotti
            datitab.table = set.Tables["ProdottiAreeBisogno"];
            dataprodotto = datitab.table;
            dataprod = datitab.table;

            DataView productview;

            // Counts the distinct area codes present: ToTable(true, ...) keeps one row per
            // CodiceAreaBisogno, so rows coded Liq, Liq, Ris give 2.
            DataView aree = new DataView(set.Tables["ProdottiAreeBisogno"]);
            DataTable aree1 = aree.ToTable(true, new string[] { "CodiceAreaBisogno" });

            moreTables = aree1.Rows.Count > 1;

            // tableCount is decremented once per writeArea call; when it reaches 0, the last area
            // adds a 10-point gap after itself.
            tableCount = aree1.Rows.Count;

            productview = new DataView(datitab.table);

            // When the thread asks for a specific area or project, dataprod is narrowed to those
            // rows. It only decides which areas are attempted, because writeArea reloads
            // ProdottiAreeBisogno itself.
            if (!string.IsNullOrEmpty(dataThread.Area) || !string.IsNullOrEmpty(dataThread.Progetto))
            {
                // For any area other than NA, the filter also pins the project ordering; the NA
                // branch matches on area and project only.
                if (dataThread.Area.ToUpper() != "NA")
                {
                    // Apostrophes in the project name are doubled so that the name stays a valid
                    // string literal inside the RowFilter expression.
                    productview.RowFilter = "OrdinamentoProgetto ='" + _ordinamentoProgetto + "' and CodiceAreaBisogno = '" + dataThread.Area + "' and progetto='" + dataThread.Progetto.Replace("'", "''") + "'";
                    datitab.table = productview.ToTable();
                    dataprod = datitab.table;
                }
                else
                {
                    productview.RowFilter = "CodiceAreaBisogno = '" + dataThread.Area + "' and progetto='" + dataThread.Progetto.Replace("'", "''") + "'";
                    datitab.table = productview.ToTable();
                    dataprod = datitab.table;
                }
            }

            // The first written area among Liq, Cc and Self prints the shared "Liquidità" heading
            // and then clears this value, so the other two do not print it again.
            String title = "Liquidità";

            // Select returns the rows of dataprod with this area code; any match causes the area
            // to be written.
            _drdataProd = dataprod.Select(" CodiceAreaBisogno  = 'Liq'");
            if (_drdataProd.Length > 0)
            {
                if (string.IsNullOrEmpty(elenco))
                    elenco += "'Liq'";
                else elenco += " , 'Liq'";

                if (document.checkMargin((datitab.GetRowDim() * (float)4)))
                {
                    document.addPage();
                    notaSezioneStampata = false;
                }

                if (gestioneTitoloSezioni)
                {
                    // A non-empty TitoloSezione replaces the default heading and is set again for
                    // every liquidity area, not only for the first one.
                    if (string.IsNullOrEmpty(_titolosezione))
                    {
                        if (!title.Equals(""))
                        {
                            document.setTitolo("Liquidità");
                            title = "";
                        }
                    }
                    else document.setTitolo(_titolosezione);
                }

                writeArea(dataThread, datitab, document, "Liq");
            }

            _drdataProd = dataprod.Select(" CodiceAreaBisogno  = 'Cc'");
            // Current accounts need both product rows coded Cc and at least one ContoCorrente row.
            // The call passes "CC", which writeArea handles with its own negative-balance table.
            if (_drdataProd.Length > 0 && set.ContoCorrente.Rows.Count > 0)
            {
                if (string.IsNullOrEmpty(elenco))
                    elenco += "'CC'";
                else elenco += " , 'CC'";

                if (document.checkMargin((datitab.GetRowDim() * (float)4)))
                {
                    document.addPage();
                    notaSezioneStampata = false;
                }
                if (gestioneTitoloSezioni)
                {
                    if (string.IsNullOrEmpty(_titolosezione))
                    {
                        if (!title.Equals(""))
                        {
                            document.setTitolo("Liquidità");
                            title = "";
                        }
                    }
                    else document.setTitolo(_titolosezione);
                }
                writeArea(dataThread, datitab, document, "CC");
            }

            _drdataProd = dataprod.Select(" CodiceAreaBisogno  = 'Self'");
            // Self depends only on LineaSelf having rows, whatever dataprod contains.
            if (set.LineaSelf.Rows.Count > 0)
            {
                // Self is not necessarily counted among the distinct area codes, so one is added
                // here to balance the decrement that writeArea makes for this call.
                tableCount++;
                if (string.IsNullOrEmpty(elenco))
                    elenco += "'Self'";
                else elenco += " , 'Self'";

                // The table is switched to LineaSelf before the margin check, so GetRowDim is
                // asked about that table.
                datitab.table = set.LineaSelf;
                if (document.checkMargin((datitab.GetRowDim() * (float)4)))
                {
                    document.addPage();
                    notaSezioneStampata = false;
                }
                if (gestioneTitoloSezioni)
                {
                    if (string.IsNullOrEmpty(_titolosezione))
                    {
                        if (!title.Equals(""))
                        {
                            document.setTitolo("Liquidità");
                            title = "";
                        }
                    }
                    else document.setTitolo(_titolosezione);
                }

                writeArea(dataThread, datitab, document, "Self");
            }

            _drdataProd = dataprod.Select(" CodiceAreaBisogno  = 'Ris'");
            if (_drdataProd.Length > 0)
            {
                if (string.IsNullOrEmpty(elenco))
                    elenco += "'Ris'";
                else elenco += " , 'Ris'";

                if (document.checkMargin((datitab.GetRowDim() * (float)4)))
                {
                    document.addPage();
                    notaSezioneStampata = false;
                }
                // For the areas after liquidity, a heading is printed only in DIAGNOSI reports;
                // the comparison ignores case through ToUpper.
                if (dataThread.TipoReport.ToUpper().Equals("DIAGNOSI"))
                {
                    if (gestioneTitoloSezioni)
                    {
                        if (string.IsNullOrEmpty(_titolosezione))
                            document.setTitolo("Riserva");
                        else document.setTitolo(_titolosezione);
                    }
                }

                writeArea(dataThread, datitab, document, "Ris");
            }

            _drdataProd = dataprod.Select(" CodiceAreaBisogno  = 'Pre'");
            if (_drdataProd.Length > 0)
            {
                if (string.IsNullOrEmpty(elenco))
                    elenco += "'Pre'";
                else elenco += " , 'Pre'";

                if (document.checkMargin((datitab.GetRowDim() * (float)4)))
                {
                    document.addPage();
                    notaSezioneStampata = false;
                }
                if (dataThread.TipoReport.ToUpper().Equals("DIAGNOSI"))
                {
                    if (gestioneTitoloSezioni)
                    {
                        if (string.IsNullOrEmpty(_titolosezione))
                            document.setTitolo("Previdenza");
                        else document.setTitolo(_titolosezione);
                    }
                }

                writeArea(dataThread, datitab, document, "Pre");
            }

            _drdataProd = dataprod.Select(" CodiceAreaBisogno  = 'Inv'");
            if (_drdataProd.Length > 0)
            {
                if (string.IsNullOrEmpty(elenco))
                    elenco += "'Inv'";
                else elenco += " , 'Inv'";

                if (document.checkMargin((datitab.GetRowDim() * (float)4)))
                {
                    document.addPage();
                    notaSezioneStampata = false;
                }
                if (dataThread.TipoReport.ToUpper().Equals("DIAGNOSI"))
                {
                    if (gestioneTitoloSezioni)
                    {
                        if (string.IsNullOrEmpty(_titolosezione))
                            document.setTitolo("Investimento");
                        else document.setTitolo(_titolosezione);
                    }
                }
                // Inv goes through writeArea like the others, but writeArea hands it to one of the
                // project-level writers.
                writeArea(dataThread, datitab, document, "Inv");
            }

            _drdataProd = dataprod.Select(" CodiceAreaBisogno  = 'Ext'");
            if (_drdataProd.Length > 0)
            {
                if (string.IsNullOrEmpty(elenco))
                    elenco += "'Ext'";
                else elenco += " , 'Ext'";

                if (document.checkMargin((datitab.GetRowDim() * (float)4)))
                {
                    document.addPage();
                    notaSezioneStampata = false;
                }
                if (dataThread.TipoReport.ToUpper().Equals("DIAGNOSI"))
                {
                    if (gestioneTitoloSezioni)
                    {
                        if (string.IsNullOrEmpty(_titolosezione))
                            document.setTitolo("Extra Rendimento");
                        else document.setTitolo(_titolosezione);
                    }
                }
                writeArea(dataThread, datitab, document, "Ext");
            }

            _drdataProd = dataprod.Select(" CodiceAreaBisogno  = 'Na'");
            if (_drdataProd.Length > 0)
            {
                if (string.IsNullOrEmpty(elenco))
                    elenco += "'Na'";
                else elenco += " , 'Na'";

                if (document.checkMargin((datitab.GetRowDim() * (float)4)))
                {
                    document.addPage();
                    notaSezioneStampata = false;
                }
                if (dataThread.TipoReport.ToUpper().Equals("DIAGNOSI"))
                {
                    if (gestioneTitoloSezioni)
                    {
                        if (string.IsNullOrEmpty(_titolosezione))
                            document.setTitolo("Risorse non allocate");
                        else document.setTitolo(_titolosezione);
                    }
                }
                writeArea(dataThread, datitab, document, "Na");
            }

            // Rows are added to DocumentNotes by the write methods, so the footer note is written
            // only if at least one table registered itself there.
            if (document.DocumentNotes.Rows.Count > 0) document.WriteNote(notaSezione);
        }

        /// <summary>
        /// Scrive le informazioni per l'area indicata
        /// </summary>
        /// <param name="dataThread">Parametri del documento</param>
        /// <param name="datitab">Dati Piano Investimento</param>
        /// <param name="document">Documento pdf</param>
        /// <param name="area">Codice area da scrivere (sigla - es: PRE)</param>
        private void writeArea(PDFGenerator.BusinessLayer.DataThread dataThread, DatiTabella datitab, DocumentPDF document, string area)
        {
            // Decrements first, so the check at the end of the else branch sees 0 only on the last
            // area of the run.
            tableCount--;

            if (area.ToUpper().Equals("INV"))
            {
                // A requested area or project switches Inv to the single-project monitoring
                // layout; otherwise every project in DettaglioProgetti is listed.
                if (!string.IsNullOrEmpty(dataThread.Area) || !string.IsNullOrEmpty(dataThread.Progetto))
                    writeAreaProgetto_Monitoraggio(dataThread, datitab, document, "Inv");
                else
                    writeAreaProgetto(dataThread, datitab, document, "Inv");
            }
            else
            {
                float altezzaTabella = 0F;
                int fontsize = 8;
                page = document.getCurrentPage();
                FormatNum formatnum = new FormatNum();
                string stringa = string.Empty;
                // Always starts from the full ProdottiAreeBisogno table, whatever datitab held
                // before, and narrows it to this area below.
                datitab.table = set.Tables["ProdottiAreeBisogno"];
                Tabella tabella;

                // The table is anchored at the left margin and at the current vertical position;
                // the totals row below is placed relative to it.
                tabella = new Tabella(document.getMargineLeft(), document.getLastPos());
                tabella.HeaderFont = 8;
                tabella.Header = true;
                tabella.Datasource = datitab.table;
                // The Id ties this table to the coverage note stored in document.Note, which Find
                // looks up by type and Id.
                tabella.Id = "tabella_" + area;
                tabella.LineaFineTabella = true;

                DataView docPC = new DataView(datitab.table);
                docPC.RowFilter = "CodiceAreaBisogno = '" + area + "'";
                datitab.table = docPC.ToTable();

                // A placeholder note is added when the list is empty, so that the RemoveAt(0)
                // below has an entry to drop. For example, an empty list with a coverage text
                // becomes [placeholder, coverage], and then just [coverage].
                if (document.Note.Count == 0) document.Note.Add(new Nota(Nota.TipologiaNota.NonImpostato, tabella.Id, string.Empty));

                // The product table and its totals are drawn for any area other than CC and INV
                // that has rows; current accounts get their own table further down.
                if (area.ToUpper() != "CC" && area.ToUpper() != "INV" && datitab.table.Rows.Count > 0)
                {
                    // Coverage comes from the first row of the area only; DBNull becomes an empty
                    // string, which means no coverage note.
                    stringa = datitab.table.Rows[0]["Copertura"] == DBNull.Value ? string.Empty : datitab.table.Rows[0]["Copertura"].ToString();

                    if (stringa.Length > 0)
                    {
                        document.Note.Add(new Nota(Nota.TipologiaNota.GradoCopertura, tabella.Id, stringa));

                        tabella.NotaTabella.Add(document.Note.Find(Nota.TipologiaNota.GradoCopertura, tabella.Id).Testo);
                    }
                    document.Note.RemoveAt(0);

                    // Column widths are 60 + 10 + 282 + 95 + 65 = 512, the same layout as the Inv
                    // tables in writeAreaProgetto.
                    tabella.Colonne.Add(new Colonna("DataSottoscrizione", "Data sott.",
                        60, TipoAllineamento.SINISTRA, false, fontsize));

                    tabella.Colonne.Add(new Colonna("<IMAGE>", " ", 10, TipoAllineamento.DESTRA, false, fontsize, false, TipoColonna.IMMAGINE));

                    tabella.Colonne.Add(new Colonna("Descrizione", "Descrizione", 282, TipoAllineamento.SINISTRA, false, fontsize));

                    tabella.Colonne.Add(new Colonna("Controvalore", "Controvalore* (€)",
                        95, TipoAllineamento.DESTRA, false, fontsize));

                    tabella.Colonne.Add(new Colonna("Var", "Rischio<BR>(VaR %)",
                        65, TipoAllineamento.DESTRA, false, fontsize));

                    // Registers the area with a 0 and the current page in DocumentNotes before
                    // drawing. A non-empty DocumentNotes is what triggers the final WriteNote and
                    // the 5-point gap before the CC and Self tables.
                    document.DocumentNotes.Rows.Add(new object[] { area, 0, document.CurrentPage });

                    tabella.DrawDiagnosi(datitab, document, notaSezione, false);

                    //aggiunge i totali
                    datitab = new DatiTabella();
                    // Totals come from ProdottiTotale filtered to the same area; Rows[0] is read
                    // below, so that table must hold a row for the area.
                    datitab.table = set.Tables["ProdottiTotale"];
                    datitab.CellClear();

                    DataView docPCt = new DataView(datitab.table);
                    docPCt.RowFilter = "CodiceAreaBisogno = '" + area + "'";
                    datitab.table = docPCt.ToTable();
                    // When there is a coverage note, the text of that note is appended to the VaR
                    // total, which links the figure to the note printed under the table.
                    if (stringa.Length > 0) datitab.table.Rows[0]["Var"] = datitab.table.Rows[0]["Var"].ToString() + document.Note.Find(Nota.TipologiaNota.GradoCopertura, tabella.Id).ToString();

                    // The totals row sits 25 points below the bottom of the product table,
                    // measured from the position the product table started at.
                    Tabella totalCaption = new Tabella(document.getMargineLeft(), document.getLastPos() + tabella.AltezzaTabella + 25F);

                    totalCaption.HeaderFont = 8;
                    totalCaption.Header = false;
                    totalCaption.SaltoPagina = false;

                    totalCaption.Colonne.Add(new Colonna("Totale", "", 337, TipoAllineamento.SINISTRA, true, fontsize, true));

                    totalCaption.Colonne.Add(new Colonna("Controvalore", "", 110, TipoAllineamento.DESTRA, true, fontsize, true));

                    totalCaption.Colonne.Add(new Colonna("Var", "", 65, TipoAllineamento.DESTRA, true, fontsize, true));

                    totalCaption.Draw(datitab, document, false);

                    // Combined height used to move the position on: for example, a 120-point table
                    // and a 15-point totals row give 135, or 145 with the coverage gap.
                    altezzaTabella = totalCaption.AltezzaTabella + tabella.AltezzaTabella;

                    if (!string.IsNullOrEmpty(stringa))
                    {
                        // With a coverage note, the document note is anchored 10 points lower and
                        // the position moves on by the same extra 10.
                        document.AddDocumentNote(area, document.getLastPos() + altezzaTabella + 10F, document.CurrentPage);
                        document.setLastPos(altezzaTabella + 10F);
                    }
                    else
                    {
                        document.AddDocumentNote(area, document.getLastPos() + altezzaTabella, document.CurrentPage);
                        document.setLastPos(altezzaTabella);
                    }
                }

                if (area.ToUpper() == "CC" && set.ContoCorrente.Rows.Count > 0)
                {
                    // If an earlier table registered a document note, a 5-point gap is left first,
                    // and the flag stops the Self block from adding another one.
                    if (document.DocumentNotes.Rows.Count > 0)
                    {
                        document.setLastPos(5F);
                        spazioNotaLasciato = true;
                    }
                    document.setTitolo("Conti correnti a saldo negativo");

                    datitab = new DatiTabella();
                    datitab.table = set.Tables["ContoCorrente"];
                    datitab.CellClear();

                    DataView docPC1 = new DataView(datitab.table);
                    datitab.table = docPC1.ToTable();

                    // Every VaR value is reformatted through FormatNum.ConvertNum before drawing.
                    for (int i = 0; i < datitab.table.Rows.Count; i++) datitab.table.Rows[i]["Var"] = formatnum.ConvertNum(datitab.table.Rows[i]["Var"]);
                    if (stringa.Length > 0) datitab.table.Rows[0]["Var"] = datitab.table.Rows[0]["Var"].ToString() + document.Note.Find(Nota.TipologiaNota.GradoCopertura, tabella.Id).ToString();

                    // Column widths are 60 + 224 + 5 + 80 + 80 + 60 = 509; SaltoPagina is off, as
                    // on the other secondary tables.
                    Tabella cc = new Tabella(document.getMargineLeft(), document.getLastPos());

                    cc.HeaderFont = 8;
                    cc.Header = true;
                    cc.SaltoPagina = false;
                    cc.Colonne.Add(new Colonna("Data", "Data di apertura", 60, TipoAllineamento.SINISTRA, false, fontsize));

                    cc.Colonne.Add(new Colonna("Numero", "Numero di c/c", 224, TipoAllineamento.SINISTRA, false, fontsize));

                    cc.Colonne.Add(new Colonna("<IMAGE>", " ", 5, TipoAllineamento.DESTRA, false, fontsize, false, TipoColonna.IMMAGINE));

                    cc.Colonne.Add(new Colonna("SaldoContabile", "&nbsp;&nbsp;&nbsp;Saldo<BR>Contabile", 80, TipoAllineamento.DESTRA, false, fontsize));

                    cc.Colonne.Add(new Colonna("SaldoDisponibile", "&nbsp;&nbsp;&nbsp;&nbsp;Saldo<BR>Disponibile", 80, TipoAllineamento.DESTRA, false, fontsize));

                    cc.Colonne.Add(new Colonna("Var", "Rischio<BR>(VaR%)", 60, TipoAllineamento.DESTRA, false, fontsize));

                    cc.DrawDiagnosi(datitab, document, notaSezione, false);
                    // Only this table's height is used to move the position on; no document note
                    // is anchored for current accounts.
                    altezzaTabella = cc.AltezzaTabella;
                    document.setLastPos(altezzaTabella);
                }

                if (area.ToUpper() == "SELF" && set.LineaSelf.Rows.Count > 0)
                {
                    // The 5-point gap is skipped when the CC block has already left it.
                    if (document.DocumentNotes.Rows.Count > 0 && !spazioNotaLasciato) document.setLastPos(5F);

                    set.LineaSelf.OrderBy(o => o.CodInterno);
                    float coordGP = 0F;

                    // Drops the first entry when Note holds one at this point.
                    if (document.Note.Count > 0) document.Note.RemoveAt(0);

                    //Gestione Patrimoniale

                    var linestGP = set.Tables["LineaSelf"].AsEnumerable()
                        .Where(x => x.Field<string>("CodInterno").Equals("XY"));

                    if (linestGP.Any())
                    {
                        document.setTitolo("Liquidità negativa \"Linee GP Eligo\"");

                        datitab = new DatiTabella();
                        // CopyToDataTable is reached only after Any() is true, so it always has
                        // rows to copy.
                        datitab.table = linestGP.CopyToDataTable();
                        

                        datitab.CellClear();

                        Tabella linest1 = new Tabella(document.getMargineLeft(), document.getLastPos());

                        linest1.HeaderFont = 8;
                        linest1.Header = true;
                        linest1.SaltoPagina = false;
                        linest1.LineaFineTabella = false;

                        // Column widths are 80 + 170 + 162 + 100 = 512; the same layout is used
                        // for the FO table below.
                        linest1.Colonne.Add(new Colonna("DataSott", "Data Sott.", 80, TipoAllineamento.SINISTRA, false, fontsize));

                        linest1.Colonne.Add(new Colonna("NumContratto", "Num. Contratto", 170, TipoAllineamento.SINISTRA, false, fontsize));
                        linest1.Colonne.Add(new Colonna("NomeProdotto", "Nome", 162, TipoAllineamento.SINISTRA, false, fontsize));
                        linest1.Colonne.Add(new Colonna("controvalore", "Controvalore (€)*", 100, TipoAllineamento.DESTRA, false, fontsize));

                        // The note key is the area plus the group, for example "Self - GP", so
                        // each Self table gets its own DocumentNotes entry.
                        document.DocumentNotes.Rows.Add(new object[] { string.Format("{0} - {1}",area, "GP"), 0, document.CurrentPage });

                        linest1.DrawDiagnosi(datitab, document, notaSezione, false);

                        
                        altezzaTabella = linest1.AltezzaTabella;

                        // stringa holds the coverage read earlier in this call, which is filled
                        // only if the area also had ProdottiAreeBisogno rows; it decides the extra
                        // 10-point gap.
                        if (!string.IsNullOrEmpty(stringa))
                        {
                            document.AddDocumentNote(string.Format("{0} - {1}", area, "GP"), document.getLastPos() + altezzaTabella + 10F, document.CurrentPage);
                            altezzaTabella = altezzaTabella + 10F;
                        }
                        else
                        {
                            document.AddDocumentNote(string.Format("{0} - {1}", area, "GP"), document.getLastPos() + altezzaTabella, document.CurrentPage);
                        }
                        document.setLastPos(altezzaTabella);

                        // The height of the first table is kept in coordGP after the position has
                        // already been moved on by it.
                        coordGP = altezzaTabella;
                    }

                    //Il mio Foglio

                    linestGP = set.Tables["LineaSelf"].AsEnumerable()
                        .Where(x => x.Field<string>("CodInterno").Equals("FO"));

                    if (linestGP.Any())
                    {
                        document.setTitolo("Liquidità negativa \"Il Mio Foglio\"");

                        datitab = new DatiTabella();
                        datitab.table = linestGP.CopyToDataTable();

                        datitab.CellClear();

                        Tabella linest = new Tabella(document.getMargineLeft(), document.getLastPos());

                        linest.HeaderFont = 8;
                        linest.Header = true;
                        linest.SaltoPagina = false;
                        linest.LineaFineTabella = false;

                        linest.Colonne.Add(new Colonna("DataSott", "Data Sott.", 80, TipoAllineamento.SINISTRA, false, fontsize));

                        linest.Colonne.Add(new Colonna("NumContratto", "Num. Contratto", 170, TipoAllineamento.SINISTRA, false, fontsize));
                        linest.Colonne.Add(new Colonna("NomeProdotto", "Nome", 162, TipoAllineamento.SINISTRA, false, fontsize));
                        linest.Colonne.Add(new Colonna("controvalore", "Controvalore (€)*", 100, TipoAllineamento.DESTRA, false, fontsize));

                        // Keyed "Self - FO", so it stays apart from the GP entry in DocumentNotes.
                        document.DocumentNotes.Rows.Add(new object[] { string.Format("{0} - {1}",area, "FO"), 0, document.CurrentPage });

                        linest.DrawDiagnosi(datitab, document, notaSezione, false);

                        
                        altezzaTabella = linest.AltezzaTabella;

                        if (!string.IsNullOrEmpty(stringa))
                        {
                            document.AddDocumentNote(string.Format("{0} - {1}", area, "FO"), document.getLastPos() + altezzaTabella + 10F, document.CurrentPage);
                            altezzaTabella = altezzaTabella + 10F;
                        }
                        else
                        {
                            document.AddDocumentNote(string.Format("{0} - {1}",area, "FO"), document.getLastPos() + altezzaTabella, document.CurrentPage);
                        }
                        document.setLastPos(altezzaTabella);
                    }


                }
                notaSezioneStampata = true;

                // Only the last area of the run (tableCount back to 0) leaves the closing 10-point
                // gap.
                if (tableCount == 0)
                    document.setLastPos(10F);
            }

        }//end write aree

        /// <summary>
        /// scrive l'area con il dettaglio progetti
        /// </summary>
        /// <param name="dataThread"></param>
        /// <param name="datitab"></param>
        /// <param name="document"></param>
        private void writeAreaProgetto(PDFGenerator.BusinessLayer.DataThread dataThread, DatiTabella datitab, DocumentPDF document, string area)
        {
            // Becomes true if any project detail table drew an image column.
            bool withImage = false;

            page = document.getCurrentPage();
            float altezzaTabTab = 0F;
            decimal controvalore;
            controvalore = new decimal();
            // controvalore and var keep the values of the last project printed; the totals row
            // uses them when a single project is selected.
            string var = " ";

            bool salto = false;
            //inizio dettaglio prodotto
            float altezzaTotalTab = 0F;

            string stringaGradoCopertura = string.Empty;
            Tabella tab = null;
            Tabella tab1 = null;
            Tabella tab2 = null;
            Tabella tab3 = null;

            datitab.table = set.Tables["ProdottiAreeBisogno"];

            DataTable dettProg = set.Tables["DettaglioProgetti"];

            DataView docArea = new DataView(datitab.table);
            DataView docProg = new DataView(dettProg);

            docArea.RowFilter = "CodiceAreaBisogno = '" + area + "'";

            tab = new Tabella(document.getMargineLeft(), document.getLastPos());

            tab.HeaderFont = 8;
            tab.AltezzaCella = 30;
            tab.Header = true;
            tab.SaltoPagina = false;

            // Filtering on 'xxx' yields an empty copy with the same columns; the one blank row
            // added next lets the table print only its column headings.
            DataView Prima = new DataView(datitab.table);
            Prima.RowFilter = "CodiceAreaBisogno = 'xxx'";
            datitab.table = Prima.ToTable();
            datitab.table.Rows.Add(datitab.table.NewRow());

            int fontsize = 8;

            tab.Colonne.Add(new Colonna("DataSottoscrizione", "Data sott.", 60, TipoAllineamento.SINISTRA, false, fontsize));

            tab.Colonne.Add(new Colonna("<IMAGE>", " ", 10, TipoAllineamento.DESTRA, false, fontsize, false, TipoColonna.IMMAGINE));

            tab.Colonne.Add(new Colonna("Descrizione", "Descrizione", 282, TipoAllineamento.SINISTRA, false, fontsize));

            tab.Colonne.Add(new Colonna("Controvalore", "Controvalore* (€)",
                95, TipoAllineamento.DESTRA, false, fontsize));

            tab.Colonne.Add(new Colonna("Var", "Rischio<BR>(VaR %)",
                65, TipoAllineamento.DESTRA, false, fontsize));

            // Cell spacing is zeroed so the heading strip sits tight against the project rows
            // drawn below it.
            datitab.setCellSpace(0F);

            document.DocumentNotes.Rows.Add(new object[] { area, 0, document.CurrentPage });

            tab.DrawDiagnosi(datitab, document, notaSezione, false);

            altezzaTotalTab += tab.AltezzaTabella;

            //fine - stampa intestazione tabella
            int count = dettProg.Rows.Count;
            int i = 0;

            // Coverage for Inv comes from the first ProdottiAreeBisogno row coded Inv, whatever
            // the project.
            DataView gradocopertura = new DataView(set.Tables["ProdottiAreeBisogno"]);
            gradocopertura.RowFilter = "CodiceAreaBisogno= 'Inv'";//tutte le informazioni degli investimenti compreso il gradodicopertura

            // A placeholder is added to an empty Note list, so that the RemoveAt(0) below always
            // has an entry to remove.
            if (document.Note.Count == 0) document.Note.Add(new Nota(Nota.TipologiaNota.NonImpostato, "tabella_" + area, string.Empty));

            if (gradocopertura.Count > 0)
                stringaGradoCopertura = gradocopertura.ToTable().Rows[0]["Copertura"] == DBNull.Value ? string.Empty : gradocopertura.ToTable().Rows[0]["Copertura"].ToString();

            if (stringaGradoCopertura.Length > 0) document.Note.Add(new Nota(Nota.TipologiaNota.GradoCopertura, "tabella_" + area, stringaGradoCopertura));

            document.Note.RemoveAt(0);

            foreach (DataRow dr in dettProg.Rows)
            {
                #region StampaProgetto

                // A null or empty _Progetto prints every project; otherwise only the row whose
                // NomeProgetto matches exactly.
                if (string.IsNullOrEmpty(_Progetto) || _Progetto == dr["NomeProgetto"].ToString())
                {
                    controvalore = Convert.ToDecimal(dr["Controvalore"]);
                    var = dr["Var"].ToString();



                    if (count > 0) count--;

                    datitab.CellClear();

                    datitab.table = set.Tables["ProdottiAreeBisogno"];

                    docArea = new DataView(datitab.table);
                    docArea.RowFilter = "CodiceAreaBisogno = '" + area + "'";

                    // docProg narrows DettaglioProgetti to this project for the heading row, and
                    // docArea narrows the products to this area and project for the detail table.
                    docProg.RowFilter = "NomeProgetto = '" + dr["NomeProgetto"].ToString().Replace("'", "''") + "'";

                    docArea.RowFilter = "CodiceAreaBisogno = '" + area + "' and Progetto = '" + dr["NomeProgetto"].ToString().Replace("'", "''") + "'";

                    datitab.table = docProg.ToTable();

                    // Adds up Controvalore over the project's detail rows. A sum of 0 or less
                    // makes the heading show the name alone across 512 points; otherwise the name,
                    // value and VaR appear at size 9.
                    Decimal SumControVal = Convert.ToDecimal(datitab.table.Compute("Sum(Controvalore)", "nomeProgetto = '" + dr["nomeprogetto"].ToString().Replace("'", "''") + "'"));

                    bool SingoloContro = false;

                    if (SumControVal <= 0)
                        SingoloContro = true;

                    // The project heading row is drawn only when all projects are listed; with a
                    // single project, only its product rows and the totals appear.
                    if (string.IsNullOrEmpty(_Progetto))
                    {
                        tab1 = new Tabella(document.getMargineLeft(), document.getLastPos() + altezzaTotalTab);

                        tab1.HeaderFont = 8;
                        tab1.Header = false;
                        tab1.SaltoPagina = false;
                        tab1.Datasource = datitab.table;

                        if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                        {
                            //nome del prodotto di tabella
                            if (SingoloContro)
                                tab1.Colonne.Add(new Colonna("nomeProgetto", "",
                                        512, TipoAllineamento.SINISTRA, true, 8));
                            else
                            {
                                tab1.Colonne.Add(new Colonna("nomeProgetto", "",
                                300, TipoAllineamento.SINISTRA, true, 9));

                                tab1.Colonne.Add(new Colonna("Controvalore", "",
                                    145, TipoAllineamento.DESTRA, true, 9));

                                tab1.Colonne.Add(new Colonna("Var", "",
                                    65, TipoAllineamento.DESTRA, true, 9));
                            }
                        }

                        datitab.setCellSpace(0F);
                        //colore scritta nome del progetto
                        datitab.setAlternRet();
                        tab1.DrawDiagnosi(datitab, document, notaSezione, false);

                        altezzaTotalTab += tab1.AltezzaTabella;
                        salto = true;
                    }
                    //dettaglio prodotto

                    datitab.CellClear();
                    //ripristina la datitab.table senza trucco
                    datitab.table = docArea.ToTable();
                    tab2 = new Tabella(document.getMargineLeft(), document.getLastPos() + altezzaTotalTab);

                    tab2.HeaderFont = 8;
                    tab2.Datasource = datitab.table;
                    tab2.Header = false;
                    // Once a project heading has been drawn, salto is true and the detail table
                    // gets a forced page break setting.
                    tab2.SaltoPaginaForzato = salto;
                    tab2.Id = "tabella_" + area;
                    tab2.LineaFineTabella = true;

                    // The coverage note is attached only to the last table; with all projects
                    // listed, count reaches 0 on the final row, so the note sits under the last
                    // project.
                    if (stringaGradoCopertura.Length > 0 && count == 0)
                        tab2.NotaTabella.Add(document.Note.Find(Nota.TipologiaNota.GradoCopertura, tab2.Id).Testo);

                    //Colonne scritte nella tabella

                    tab2.Colonne.Add(new Colonna("DataSottoscrizione", "Data sott.", 60, TipoAllineamento.SINISTRA, false, fontsize));

                    tab2.Colonne.Add(new Colonna("<IMAGE>", " ", 10, TipoAllineamento.DESTRA, false, fontsize, false, TipoColonna.IMMAGINE));

                    tab2.Colonne.Add(new Colonna("Descrizione", "Descrizione", 282, TipoAllineamento.SINISTRA, false, fontsize));

                    //********controvalore********** //intestazione per le colonne 

                    tab2.Colonne.Add(new Colonna("Controvalore", "Controvalore* (€)",
                        95, TipoAllineamento.DESTRA, false, fontsize));

                    tab2.Colonne.Add(new Colonna("Var", "Rischio<BR>(VaR %)",
                        65, TipoAllineamento.DESTRA, false, fontsize));

                    //DATA, DESCRIZIONE, CONTROVALORE, VAR - DETTAGLIO PRODOTTO

                    tab2.DrawDiagnosi(datitab, document, notaSezione, false);
                    
                    withImage |= tab2.WithImage;

                    // After a page break, the running offset restarts from one cell height, since
                    // the heights of earlier tables belong to the previous page.
                    if (tab2.SaltoPaginaEffettuato) //questione nota al piede
                        altezzaTotalTab = tab2.AltezzaCella;

                    //Totale proget
                    altezzaTotalTab += tab2.AltezzaTabella;
                }
                i++;

                #endregion StampaProgetto
            }//fine stampa progetto

            datitab = new DatiTabella();
            datitab.table = set.Tables["ProdottiTotale"];
            datitab.CellClear();

            DataView docPCt = new DataView(datitab.table);
            docPCt.RowFilter = "CodiceAreaBisogno = '" + area + "'";
            // Rows[0] of ProdottiTotale for the area is read and changed below, so that table must
            // contain a row for Inv.
            datitab.table = docPCt.ToTable();
            if (stringaGradoCopertura.Length > 0) datitab.table.Rows[0]["Var"] = datitab.table.Rows[0]["Var"].ToString() + document.Note.Find(Nota.TipologiaNota.GradoCopertura, "tabella_" + area).ToString();

            // A null or empty _Progetto (all projects) keeps the row as read from ProdottiTotale.
            // A project name relabels it "TOTALE" plus the name and shows the value and VaR of
            // that project.
            if (!string.IsNullOrEmpty(_Progetto))
            {
                datitab.table.Rows[0]["Totale"] = "TOTALE " + _Progetto.ToUpper();
                datitab.table.Rows[0]["Controvalore"] = controvalore;
                datitab.table.Rows[0]["Var"] = var;
            }

            // Start of the totals row: the running offset when there was no page break, otherwise
            // the last table's height plus 25. For example, an offset of 200 places it at lastPos
            // + 200, and a 80-point table after a break at lastPos + 105.
            float originetabtot;

            if (tab2 != null && tab2.SaltoPaginaEffettuato)
                originetabtot = tab2.AltezzaTabella;
            else
                originetabtot = altezzaTotalTab;

            if (tab2 != null && tab2.SaltoPaginaEffettuato)
                originetabtot += 25;

            tab3 = new Tabella(document.getMargineLeft(), document.getLastPos() + originetabtot);

            tab3.HeaderFont = 8;
            tab3.Header = false;
            tab3.SaltoPagina = false;
            // Column widths are 300 + 145 + 65 = 510, matching the project heading row.
            tab3.Colonne.Add(new Colonna("Totale", string.Empty, 300, TipoAllineamento.SINISTRA, true, fontsize, true));

            tab3.Colonne.Add(new Colonna("Controvalore", string.Empty, 145, TipoAllineamento.DESTRA, true, fontsize, true));

            tab3.Colonne.Add(new Colonna("Var", string.Empty, 65, TipoAllineamento.DESTRA, true, fontsize, true));
            tab3.Draw(datitab, document, false);

            // The position moves on by the origin of the totals row; the height of the totals row
            // itself is not added.
            altezzaTabTab = originetabtot;

            // The area's document note is anchored below the tables, 10 points lower when a
            // coverage note is present, and the position moves on by the same amount.
            if (!string.IsNullOrEmpty(stringaGradoCopertura))
            {
                document.AddDocumentNote(area, document.getLastPos() + altezzaTabTab + 10F, document.CurrentPage);
                document.setLastPos(altezzaTabTab + 10F);
            }
            else
            {
                document.AddDocumentNote(area, document.getLastPos() + altezzaTabTab, document.CurrentPage);
                document.setLastPos(altezzaTabTab);
            }
            notaSezioneStampata = true;
        }//writeAreaProgetti

        /// <summary>
        /// scrive l'area con il dettaglio progetti, monitoraggioInvestimenti
        /// </summary>
        /// <param name="dataThread"></param>
        /// <param name="datitab"></param>
        /// <param name="document"></param>
        private void writeAreaProgetto_Monitoraggio(PDFGenerator.BusinessLayer.DataThread dataThread, DatiTabella datitab, DocumentPDF document, string area)
        {
            FormatNum formatnum = new FormatNum();
            float altezzaTabTab = 0F;
            string stringaGradoCopertura = string.Empty;

            page = document.getCurrentPage();

            Tabella tab = null;
            Tabella tab3 = null;

            datitab.table = set.Tables["ProdottiAreeBisogno"];
            DataView docArea = new DataView(datitab.table);

            // Periodic reports also match the project ordering; both branches filter on the
            // thread's area and project rather than on the area parameter.
            if (dataThread.Periodico)
                docArea.RowFilter = "OrdinamentoProgetto='" + _ordinamentoProgetto + "' and CodiceAreaBisogno = '" + dataThread.Area + "' and Progetto='" + dataThread.Progetto.Replace("'", "''") + "'";
            else
                docArea.RowFilter = "CodiceAreaBisogno = '" + dataThread.Area + "' and Progetto='" + dataThread.Progetto.Replace("'", "''") + "'";

            datitab.table = docArea.ToTable();

            // Nothing is drawn, and the position stays where it is, when no product matches the
            // project.
            if (datitab.table.Rows.Count > 0)
            {
                tab = new Tabella(document.getMargineLeft(), document.getLastPos());

                tab.HeaderFont = 8;
                tab.Header = true;
                tab.Datasource = datitab.table;
                // This Id is used for the coverage note lookup both on the table and on the VaR
                // total.
                tab.Id = "tabellaS43perMonitoraggio_" + area;
                tab.LineaFineTabella = true;


                if (document.Note.Count == 0) document.Note.Add(new Nota(Nota.TipologiaNota.NonImpostato, tab.Id, string.Empty));

                stringaGradoCopertura = datitab.table.Rows[0]["Copertura"] == DBNull.Value ? string.Empty : datitab.table.Rows[0]["Copertura"].ToString();

                if (stringaGradoCopertura.Length > 0)
                {
                    document.Note.Add(new Nota(Nota.TipologiaNota.GradoCopertura, tab.Id, stringaGradoCopertura));

                    tab.NotaTabella.Add(document.Note.Find(Nota.TipologiaNota.GradoCopertura, tab.Id).Testo);
                }
                // Removes the first entry of Note; when the list started empty this is the
                // placeholder added above, which leaves the coverage note, if any, in first place.
                document.Note.RemoveAt(0);
                int fontsize = 8;

                tab.Colonne.Add(new Colonna("DataSottoscrizione", "Data sott.", 60, TipoAllineamento.SINISTRA, false, fontsize));

                tab.Colonne.Add(new Colonna("<IMAGE>", " ", 10, TipoAllineamento.DESTRA, false, fontsize, false, TipoColonna.IMMAGINE));

                // Column widths are 60 + 10 + 287 + 90 + 65 = 512; the description is 5 points
                // wider and the value 5 points narrower than in the other Inv layouts.
                tab.Colonne.Add(new Colonna("Descrizione", "Descrizione", 287, TipoAllineamento.SINISTRA, false, fontsize));

                tab.Colonne.Add(new Colonna("Controvalore", "Controvalore (€)", 90, TipoAllineamento.DESTRA, false, fontsize));

                tab.Colonne.Add(new Colonna("Var", "Rischio<BR>(VaR %)", 65, TipoAllineamento.DESTRA, false, fontsize));

                tab.DrawDiagnosi(datitab, document, notaSezione, false);

                datitab = new DatiTabella();
                datitab.table = set.Tables["ProdottiTotale"];
                datitab.CellClear();
                DataView docPCt = new DataView(datitab.table);
                docPCt.RowFilter = "CodiceAreaBisogno = '" + area + "'";
                datitab.table = docPCt.ToTable();
                if (stringaGradoCopertura.Length > 0) datitab.table.Rows[0]["Var"] = datitab.table.Rows[0]["Var"].ToString() + document.Note.Find(Nota.TipologiaNota.GradoCopertura, tab.Id).ToString();

                DataView dett = new DataView(set.Tables["DettaglioProgetti"]);

                // Periodic reports pick the project row by ordering, the others by name; only the
                // first matching row is read, so at least one must exist.
                if (dataThread.Periodico) dett.RowFilter = "OrdinamentoProgetto = '" + _ordinamentoProgetto + "'"; else dett.RowFilter = "NomeProgetto = '" + dataThread.Progetto.Replace("'", "''") + "'";

                DataTable dettTable = dett.ToTable();
                decimal controvalore = Convert.ToDecimal(dettTable.Rows[0]["Controvalore"]);
                string var = dettTable.Rows[0]["Var"].ToString();

                // The totals row is relabelled "TOTALE" plus the project name in upper case, and
                // it takes the value and VaR of the project row.
                datitab.table.Rows[0]["Totale"] = "TOTALE " + dataThread.Progetto.ToUpper();
                datitab.table.Rows[0]["Controvalore"] = controvalore;
                datitab.table.Rows[0]["Var"] = var;

                // The totals row is placed 25 points below the product table; its columns are 300
                // + 82 + 128 = 510 wide.
                tab3 = new Tabella(document.getMargineLeft(), document.getLastPos() + tab.AltezzaTabella + 25F);

                tab3.HeaderFont = 8;
                tab3.Header = false;
                tab3.SaltoPagina = false;
                tab3.Colonne.Add(new Colonna("Totale", string.Empty, 300, TipoAllineamento.SINISTRA, true, fontsize, true));

                tab3.Colonne.Add(new Colonna("Controvalore", string.Empty, 82, TipoAllineamento.DESTRA, true, fontsize, true));

                tab3.Colonne.Add(new Colonna("Var", string.Empty, 128, TipoAllineamento.DESTRA, true, fontsize, true));
                tab3.Draw(datitab, document, false);

                // The position moves on by the two table heights; the 25-point gap is not
                // included, and no DocumentNotes entry is added on this path.
                altezzaTabTab = tab3.AltezzaTabella + tab.AltezzaTabella;

                document.setLastPos(altezzaTabTab);


            }//fine se c'è un progetto con quella area

        }//fine writeAreaProgetti_Monitoraggio

        #endregion ISezione Members

        #region Properties

        public string Area { get => _Area; set => _Area = value; }
        /// <summary>
        /// Read by writeAreaProgetto to pick which projects are printed and to relabel the totals
        /// row; null or empty means all projects.
        /// </summary>
        public string Progetto { get => _Progetto; set => _Progetto = value; }
        /// <summary>
        /// A non-empty value replaces the default area headings in writeSezione.
        /// </summary>
        public string TitoloSezione { get => _titolosezione; set => _titolosezione = value; }

        #endregion Properties
    }
}
