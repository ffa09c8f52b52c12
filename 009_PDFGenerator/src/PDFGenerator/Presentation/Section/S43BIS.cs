/*
 * Writes a section made of one product table per need area, each followed by a totals table.
 * writeSezione takes the area codes Liq, Ris, Pre, Inv, Ext and Na in that fixed order, or only
 * the one named in Area. For each code that has rows in ProdottiAreeBisogno it calls writeArea, or
 * writeAreaProgetto for Inv, which also filters by project. Each call draws the tables, stores a
 * coverage note and its position in the document's note tables, and moves the vertical position.
 * The fields tableCount and notaSezioneStampata are shared across calls: the first counts down to
 * mark the last table, and the second is cleared on each page break.
 */
namespace PDFGenerator.Presentation.Section
{
    using PDFGenerator.BusinessLayer;
    using PDFGenerator.BusinessLayer.DataSection;
    using PDFGenerator.Presentation.Section.Tables;
    using System;
    using System.Data;
    using ceTe.DynamicPDF.PageElements;
    using ceTe.DynamicPDF.Merger;
    using ceTe.DynamicPDF;

    public class S43BIS : ISezione
    {
        /// <summary>
        /// Assigned at the start of writeSezione; both write methods read it, so they only work
        /// after that assignment.
        /// </summary>
        DataSetS43BIS set;
        ImportedPage page;

        /// <summary>
        /// Starts at the number of distinct area codes, or 1 when Area is set, and drops by one per
        /// write call; zero marks the last table, which changes how DrawMonitoraggio ends and adds
        /// spacing after writeArea.
        /// </summary>
        private int tableCount;
        private string _Area;
        private string _Progetto;
        private string Titolo = " ";
        
        private bool _versatonetto_utileperdita = false;
        private bool _mostrarendimentodainizioanno = false;
        private bool _mostrarendimentodadatasottoscrizione = false;

        /// <summary>
        /// Taken from the section configuration in writeSezione and passed to DrawMonitoraggio for
        /// every table.
        /// </summary>
        private string notaSezione = string.Empty;
        /// <summary>
        /// Passed by reference to DrawMonitoraggio, set to true after each area, and reset to false
        /// whenever this class starts a new page.
        /// </summary>
        private bool notaSezioneStampata = false;

        
        private bool moreTables = false;



        //valore di default del tipo di report
        private TipoReport _tipologiaReport = TipoReport.MONITORAGGIO;

        public S43BIS()
        {
        }

        #region Metodi di report
        /// <summary>
        /// Reads the section data set as DataSetS43BIS; the cast throws if the data thread holds
        /// another type.
        /// </summary>
        public void writeSezione(DataThread dataThread)
        {
            DocumentPDF document = dataThread.DocumentPDF;
            DatiTabella datitab = new DatiTabella();

            set = (DataSetS43BIS)dataThread.Data.DatiSezione;
            // Decrements the document's area counter once per call, whatever the number of tables
            // written.
            document.AreasCount--;
            this.notaSezione = dataThread.SezioneReport.Nota;//SINTESI DELLA POSIZIONE PER PRODOTTO
            // The section note also becomes the document's footer note.
            document.NotaPieDiPagina = this.notaSezione;

            DataView v = new DataView(set.Tables["ProdottiAreeBisogno"]);
            // ToTable with distinct true keeps one row per CodiceAreaBisogno, so dt.Rows.Count is
            // the number of different areas, e.g. three products in Liq and one in Inv give 2.
            DataTable dt = v.ToTable(true, "CodiceAreaBisogno");
            //se il numero di aree è maggiore di 1 allora ci saranno altre tabelle dopo
            this.moreTables = (dt.Rows.Count > 1);
            // A null Area means every area is printed, so the countdown starts at the number of
            // areas; a single chosen area counts as 1.
            this.tableCount = (this.Area == null) ? dt.Rows.Count : 1;
            dataThread.UltimaSezioneStampata = "";
            page = document.getCurrentPage();
            DataView dv;
            //QUI GESTISCO LIQUIDITA'
            if (this.Area == null || this.Area == "Liq")
            {
                datitab.table = set.Tables["ProdottiAreeBisogno"];
                dv = new DataView(datitab.table);
                dv.RowFilter = "CodiceAreaBisogno = 'Liq'";
                if (dv.Count > 0)
                {
                    // The block for each area only runs when the filter finds rows, and a new page
                    // starts when four row heights do not fit; the same check is repeated for each
                    // area below.
                    if (document.checkMargin(datitab.GetRowDim() * 4))
                    {
                        document.addPage();
                        this.notaSezioneStampata = false;
                    }
                    this.writeArea(datitab, document, "Liq", dataThread);
                }
            }
            //QUI GESTISCO RISPARMIO E DILAZIONE DI PAGAMENTO
            if (this.Area == null || this.Area == "Ris")
            {
                datitab.table = set.Tables["ProdottiAreeBisogno"];
                dv = new DataView(datitab.table);
                dv.RowFilter = "CodiceAreaBisogno = 'Ris'";
                if (dv.Count > 0)
                {
                    if (document.checkMargin(datitab.GetRowDim() * 4))
                    {
                        document.addPage();
                        notaSezioneStampata = false;
                    }
                    this.writeArea(datitab, document, "Ris", dataThread);
                }
            }
            //QUI GESTISCO PROTEZIONE
            if (this.Area == null || this.Area == "Pre")
            {
                datitab.table = set.Tables["ProdottiAreeBisogno"];
                dv = new DataView(datitab.table);
                dv.RowFilter = "CodiceAreaBisogno = 'Pre'";
                if (dv.Count > 0)
                {
                    if (document.checkMargin(datitab.GetRowDim() * 4))
                    {
                        document.addPage();
                        notaSezioneStampata = false;
                    }
                    this.writeArea(datitab, document, "Pre", dataThread);
                }
            }
            //QUI GESTISCO INVESTIMENTO
            if (this.Area == null || this.Area == "Inv")
            {
                datitab.table = set.Tables["ProdottiAreeBisogno"];
                dv = new DataView(datitab.table);
                dv.RowFilter = "CodiceAreaBisogno = 'Inv'";
                if (dv.Count > 0)
                {
                    if (document.checkMargin(datitab.GetRowDim() * 4))
                    {
                        document.addPage();
                        notaSezioneStampata = false;
                    }
                    // The investment area uses the project from the data thread, not the Progetto
                    // property, and only rows of that project are printed.
                    this.writeAreaProgetto(datitab, document, "Inv", dataThread.Progetto, dataThread);
                }
            }
            //QUI GESTISCO ALTRI RISPARMI FINANZIARI
            if (this.Area == null || this.Area == "Ext")
            {
                datitab.table = set.Tables["ProdottiAreeBisogno"];
                dv = new DataView(datitab.table);
                dv.RowFilter = "CodiceAreaBisogno = 'Ext'";
                if (dv.Count > 0)
                {
                    if (document.checkMargin(datitab.GetRowDim() * 4))
                    {
                        document.addPage();
                        notaSezioneStampata = false;
                    }
                    this.writeArea(datitab, document, "Ext", dataThread);
                }
            }
            //QUI GESTISCO ALTRI RISPARMI FINANZIARI NON DICHIARATI IN CF
            if (this.Area == null || this.Area == "Na")
            {
                datitab.table = set.Tables["ProdottiAreeBisogno"];
                dv = new DataView(datitab.table);
                dv.RowFilter = "CodiceAreaBisogno = 'Na'";
                if (dv.Count > 0)
                {
                    // The page-break check for Na only runs when all areas are printed; when Na is
                    // chosen alone it is drawn at the current position.
                    if (this.Area == null)
                        if (document.checkMargin(datitab.GetRowDim() * 4))
                        {
                            document.addPage();
                            notaSezioneStampata = false;
                        }
                    this.writeArea(datitab, document, "Na", dataThread);
                }
            }
            //QUI GESTISCO IL CASO SE SI SCEGLIE DI USCIRE CON LA SOLA NOTA E NESSUNA SEZIONE INSERITA
            if (document.Areas.Rows.Count == 0)
            {
                // document.Areas is emptied as monitoring areas are printed; when none is left and
                // document notes exist, the section note is written on its own.
                if (document.DocumentNotes.Rows.Count > 0)
                    document.WriteNote(this.notaSezione);
            }

            // Final offset passed to setLastPos after the areas.
            document.setLastPos(5);
        }

        /// <summary>
        /// Draws the detail and totals tables for one area code. It relies on writeSezione having
        /// found at least one matching row, because row 0 of the filtered table is read without a
        /// check.
        /// </summary>
        private void writeArea(DatiTabella datitab, DocumentPDF document, string area, DataThread dataThread)
        {
            this.tableCount--;


            // For MONITORAGGIO reports, rows of document.Areas whose NEED_AREA matches the code,
            // ignoring case, are deleted, and AcceptChanges removes them for good, which
            // writeSezione's final row count depends on.
            if (dataThread.TipoReport.ToUpper().Equals("MONITORAGGIO"))
            {

                foreach (DataRow row in document.Areas.Rows)
                {
                    if (row.Field<string>("NEED_AREA").ToUpper().Equals(area.ToUpper()))
                        row.Delete();
                }
                document.Areas.AcceptChanges();
            
            }

            float Limite = 0.0f;
            page = document.getCurrentPage();
            FormatNum fn = new FormatNum();
            string grado = string.Empty;
            datitab.table = set.Tables["ProdottiAreeBisogno"];
            DataView dv = new DataView(datitab.table);
            dv.RowFilter = "CodiceAreaBisogno = '" + area + "'";
            // ToTable gives a separate table holding only this area's rows, which becomes the
            // table's data source and the DatiTabella passed to DrawMonitoraggio.
            datitab.table = dv.ToTable();

            Tabella tabella3 = new Tabella(document.getMargineLeft(), document.getLastPos());
            tabella3.HeaderFont = 8;
            tabella3.Header = true;
            tabella3.Datasource = datitab.table;
            // The Id, made from the area code, is the key used to store and look up this table's
            // coverage note.
            tabella3.Id = "tabella_S43BIS" + area;
            tabella3.AltezzaCella = 23;
            tabella3.LineaFineTabella = true;


            //se le note non sono ancora state resettate allora si esegue l'inserimento di una nota "fittizia"
            if (document.Note.Count == 0)
                document.Note.Add(new Nota(Nota.TipologiaNota.NonImpostato, tabella3.Id, ""));

            // Coverage comes from the first row only; DBNull gives an empty string, which skips
            // the note, the Var suffix and the extra 10 of spacing below.
            grado = datitab.table.Rows[0]["Copertura"] == DBNull.Value ? string.Empty : datitab.table.Rows[0]["Copertura"].ToString();
            if (grado.Length > 0)
            {
                // The coverage note is stored under the table's Id and its text is attached to the
                // table so it is drawn with it.
                document.Note.Add(new Nota(Nota.TipologiaNota.GradoCopertura, tabella3.Id, grado));
                tabella3.NotaTabella.Add(document.Note.Find(Nota.TipologiaNota.GradoCopertura, tabella3.Id).Testo);
            }

            //si elimina la nota fittizia , cosi le note non si sommano quando poi le aggiungiamo in questa stessa tabella
            document.Note.RemoveAt(0);

            // Eight detail columns with widths 45+5+110+80+80+80+65+55 = 520; the second column
            // draws an image rather than text.
            tabella3.Colonne.Add(new Colonna("DataAssociazione", "Data ass.", 45, TipoAllineamento.SINISTRA, false, 7, false));
            tabella3.Colonne.Add(new Colonna("<IMAGE>", " ", 5, TipoAllineamento.DESTRA, false, 7, false, TipoColonna.IMMAGINE));
            tabella3.Colonne.Add(new Colonna("Descrizione", "Descrizione", 110, TipoAllineamento.SINISTRA, false, 7, false));
            tabella3.Colonne.Add(new Colonna("Controvalore", "Controvalore (€)*", 80, TipoAllineamento.DESTRA, false, 7, false));
            tabella3.Colonne.Add(new Colonna("VersatoNetto", "Versato netto<BR>da assoc. (€)", 80, TipoAllineamento.DESTRA, false, 7, false));
            tabella3.Colonne.Add(new Colonna("UtilePerdita", "Utile/perdita<BR>da assoc. (€)", 80, TipoAllineamento.DESTRA, false, 7, false));
            tabella3.Colonne.Add(new Colonna("CreditRisk", "Rischio<BR>Credito", 65, TipoAllineamento.DESTRA, false, 7, false));
            tabella3.Colonne.Add(new Colonna("Var", "Rischio<BR>(VaR %)", 55, TipoAllineamento.DESTRA, false, 7, false));





            // The key is the area code and the first row's project joined by a dash, e.g. "Liq-"
            // followed by the project; a row with 0 and the current page is added first and
            // AddDocumentNote below uses the same key.
            string titoloTabellaSezione = string.Format("{0}-{1}", area, datitab.table.Rows[0]["Progetto"]);
            document.DocumentNotes.Rows.Add(new object[] { titoloTabellaSezione, 0, document.CurrentPage });




            // tableCount == 0 tells DrawMonitoraggio this is the last table of the section;
            // notaSezioneStampata may be changed by the call.
            tabella3.DrawMonitoraggio(datitab, document, this.notaSezione, tableCount == 0, ref this.notaSezioneStampata,false);

            datitab = new DatiTabella();
            // The totals come from a copy of the shared ProdottiTotale table, so the Var edit below
            // does not change the data set's own row.
            datitab.table = set.Tables["ProdottiTotale"].Copy();
            // A fresh DatiTabella with cleared cell settings, so nothing from the detail table's
            // layout carries into the totals.
            datitab.CellClear();
            // With a coverage note, the note's ToString text is appended to the totals Var value.
            if (grado.Length > 0)
                datitab.table.Rows[0]["Var"] = datitab.table.Rows[0]["Var"].ToString() + document.Note.Find(Nota.TipologiaNota.GradoCopertura, tabella3.Id).ToString();
            
            
            // The totals table starts 25 below the bottom of the detail table; its three bold
            // columns are 122+110+280 = 512 wide, with no header and no page break inside the
            // table.
            Tabella tabella4 = new Tabella(document.getMargineLeft(), document.getLastPos() + tabella3.AltezzaTabella + 25);
            tabella4.HeaderFont = 8;
            tabella4.Header = false;
            tabella4.SaltoPagina = false;
            tabella4.Colonne.Add(new Colonna("Totale", "", 122, TipoAllineamento.SINISTRA, true, 8, true));
            tabella4.Colonne.Add(new Colonna("Controvalore", "", 110, TipoAllineamento.DESTRA, true, 8, true));
            tabella4.Colonne.Add(new Colonna("Var", "", 280, TipoAllineamento.DESTRA, true, 8, true));
            // The totals need four row heights plus 20; if that space is missing a new page starts
            // and the section note is marked as not yet printed.
            if (document.checkMargin(datitab.GetRowDim() * 4 + 20))
            {
                document.addPage();
                notaSezioneStampata = false;
            }


            tabella4.Draw(datitab, document, false);

            // Combined height of both tables, used for the note position and the vertical move.
            Limite = tabella4.AltezzaTabella + tabella3.AltezzaTabella;

            
            //NOTE INDICE COPERTURA
            if (!string.IsNullOrEmpty(grado))
            {
                // With a coverage note, the note sits 10 below both tables and setLastPos gets
                // Limite; without it the note sits right after them and setLastPos gets Limite +
                // 10, so the same total space is used either way.
                document.AddDocumentNote(titoloTabellaSezione, document.getLastPos() + Limite + 10, document.CurrentPage);
                document.setLastPos(Limite);
            }
            else
            {
                document.AddDocumentNote(titoloTabellaSezione, document.getLastPos() + Limite, document.CurrentPage);
                document.setLastPos(Limite + 10);
            }
            
            // Marks the section note as printed for the tables that follow on the same page.
            this.notaSezioneStampata = true;


            //se non ci sono altre sezioni allora si lascia una piccola distanza prima di stampare la linea di inizio nota a piede totale
            if (tableCount == 0)
                document.setLastPos(10);
        }

        /// <summary>
        /// Same steps as writeArea, but rows must match both the area and the project, and the
        /// document.Areas rows removed must match NOME_PROGETTO too. When no row matches, nothing
        /// is drawn, yet tableCount has already been decremented.
        /// </summary>
        private void writeAreaProgetto(DatiTabella datitab, DocumentPDF document, string area,string nomeprogetto, DataThread dataThread)
        {
            this.tableCount--;
            float Limite = 0.0f;
            FormatNum fn = new FormatNum();

            page = document.getCurrentPage();
            string grado = string.Empty;


            datitab.table = set.Tables["ProdottiAreeBisogno"];
            DataView dv = new DataView(datitab.table);
            // Single quotes in the project name are doubled so the name stays one string literal
            // in the RowFilter expression, e.g. a name with an apostrophe still compares as one
            // value.
            dv.RowFilter = "CodiceAreaBisogno = '" + area + "' and Progetto='" + nomeprogetto.Replace("'", "''") + "'";
            datitab.table = dv.ToTable();
            
            if (dataThread.TipoReport.ToUpper().Equals("MONITORAGGIO"))
            {

                foreach (DataRow row in document.Areas.Rows)
                {
                    if (row.Field<string>("NEED_AREA").ToUpper().Equals(area.ToUpper()) && row.Field<string>("NOME_PROGETTO").ToUpper().Equals(nomeprogetto.ToUpper()))
                        row.Delete();
                }
                document.Areas.AcceptChanges();
            
            }

            // All drawing, notes and position changes depend on at least one row for this area and
            // project.
            if (datitab.table.Rows.Count > 0)
            {
                Tabella tabella3 = new Tabella(document.getMargineLeft(), document.getLastPos());
                tabella3.HeaderFont = 8;
                tabella3.Header = true;
                tabella3.Datasource = datitab.table;
                // The Id adds the project name to the area code, so each project's coverage note
                // is stored under its own key.
                tabella3.Id = "tabella_S43BIS" + area + "_" + nomeprogetto;
                tabella3.AltezzaCella = 23;
                tabella3.LineaFineTabella = true;

                //se le note non sono ancora state resettate allora si esegue l'inserimento di una nota "fittizia"
                if (document.Note.Count == 0)
                    document.Note.Add(new Nota(Nota.TipologiaNota.NonImpostato, tabella3.Id, ""));

                grado = datitab.table.Rows[0]["Copertura"] == DBNull.Value ? string.Empty : datitab.table.Rows[0]["Copertura"].ToString(); 
                if (grado.Length > 0)
                {
                    document.Note.Add(new Nota(Nota.TipologiaNota.GradoCopertura, tabella3.Id, grado));
                    tabella3.NotaTabella.Add(document.Note.Find(Nota.TipologiaNota.GradoCopertura, tabella3.Id).Testo);
                }

                //si elimina la nota fittizia , cosi le note non si sommano quando poi le aggiungiamo in questa stessa tabella
                document.Note.RemoveAt(0);


                tabella3.Colonne.Add(new Colonna("DataAssociazione", "Data ass.", 45, TipoAllineamento.SINISTRA, false, 7, false));
                tabella3.Colonne.Add(new Colonna("<IMAGE>", " ", 5, TipoAllineamento.DESTRA, false, 7, false, TipoColonna.IMMAGINE));
                tabella3.Colonne.Add(new Colonna("Descrizione", "Descrizione", 110, TipoAllineamento.SINISTRA, false, 7, false));
                tabella3.Colonne.Add(new Colonna("Controvalore", "Controvalore (€)*", 80, TipoAllineamento.DESTRA, false, 7, false));
                tabella3.Colonne.Add(new Colonna("VersatoNetto", "Versato netto<BR>da assoc. (€)", 80, TipoAllineamento.DESTRA, false, 7, false));
                tabella3.Colonne.Add(new Colonna("UtilePerdita", "Utile/perdita<BR>da assoc. (€)", 80, TipoAllineamento.DESTRA, false, 7, false));
                tabella3.Colonne.Add(new Colonna("CreditRisk", "Rischio<BR>Credito", 65, TipoAllineamento.DESTRA, false, 7, false));
                tabella3.Colonne.Add(new Colonna("Var", "Rischio<BR>(VaR %)", 55, TipoAllineamento.DESTRA, false, 7, false));

                string titoloTabellaSezione = string.Format("{0}-{1}", area, datitab.table.Rows[0]["Progetto"]);
                document.DocumentNotes.Rows.Add(new object[] { titoloTabellaSezione, 0, document.CurrentPage });

                
                tabella3.DrawMonitoraggio(datitab, document, this.notaSezione, tableCount == 0, ref this.notaSezioneStampata, false);

                datitab = new DatiTabella();
                datitab.table = set.Tables["ProdottiTotale"].Copy();
                datitab.CellClear();
                if (grado.Length > 0)
                    datitab.table.Rows[0]["Var"] = datitab.table.Rows[0]["Var"].ToString() + document.Note.Find(Nota.TipologiaNota.GradoCopertura, tabella3.Id).ToString();
                
                
                    Tabella tabella4 = new Tabella(document.getMargineLeft(), document.getLastPos() + tabella3.AltezzaTabella + 25);
                    tabella4.HeaderFont = 8;
                    tabella4.Header = false;
                    tabella4.SaltoPagina = false;
                    // Totals columns here are 130+102+280 = 512, the same total width as in
                    // writeArea with a different split.
                    tabella4.Colonne.Add(new Colonna("Totale", "", 130, TipoAllineamento.SINISTRA, true, 8, true));
                    tabella4.Colonne.Add(new Colonna("Controvalore", "", 102, TipoAllineamento.DESTRA, true, 8, true));
                    tabella4.Colonne.Add(new Colonna("Var", "", 280, TipoAllineamento.DESTRA, true, 8, true));
                    if (document.checkMargin(datitab.GetRowDim() * 4 + 20))
                    {
                        document.addPage();
                        notaSezioneStampata = false;
                    }

                    tabella4.Draw(datitab, document, false);

                    Limite = tabella4.AltezzaTabella + tabella3.AltezzaTabella;

                    //NOTE INDICE COPERTURA
                if (!string.IsNullOrEmpty(grado))
                {
                    document.AddDocumentNote(titoloTabellaSezione, document.getLastPos() + Limite + 10, document.CurrentPage);
                    document.setLastPos(Limite);
                }
                else
                {
                    document.AddDocumentNote(titoloTabellaSezione, document.getLastPos() + Limite, document.CurrentPage);
                    document.setLastPos(Limite + 10);
                }

                this.notaSezioneStampata = true;
            }
        }

        #endregion

        #region SET/GET

        public void setTitolo(string label)
        {
            Titolo = label;
        }

        /// <summary>
        /// Null prints every area in writeSezione; any other value limits output to the area with
        /// that code and sets the countdown to 1.
        /// </summary>
        public string Area
        {
            get { return _Area; }
            set { _Area = value; }
        }
        public string Progetto
        {
            get { return _Progetto; }
            set { _Progetto = value; }
        }

        public bool VersatoNetto_UtilePerdita
        {
            get { return _versatonetto_utileperdita; }
            set { _versatonetto_utileperdita = value; }
        }

        public bool MostraRendimentoDaInizioAnno
        {
            get { return _mostrarendimentodainizioanno; }
            set { _mostrarendimentodainizioanno = value; }
        }

        public bool MostraRendimentoDaDataSottoscrizione
        {
            get { return _mostrarendimentodadatasottoscrizione; }
            set { _mostrarendimentodadatasottoscrizione = value; }
        }

        public TipoReport TipologiaReport
        {
            get { return _tipologiaReport; }
            set { _tipologiaReport = value; }
        }
        
        #endregion
    }
}
