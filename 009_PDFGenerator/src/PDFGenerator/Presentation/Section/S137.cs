/*
 * Renders a report section from a DataSetS137 into the DataThread's DocumentPDF, with up to three
 * blocks in a fixed order: protected capital (Protetti), capital guaranteed at maturity (FOI80)
 * and bonuses (Bonus). writeSezione runs the page-break checks with checkMargin/addPage and writes
 * the section title. For each non-empty block it writes a subtitle and an intro text whose
 * "$/Prodotto/$" and "$/QMaxPerc/$" placeholders are filled from that block's first row, then
 * calls the block method. Each block method draws one small Tabella per source row; a Tabella*
 * helper turns that DataRow into a fixed three- or four-row DataTable. After each table the block
 * method passes its height to setLastPos, and the next table reads its Y back through getLastPos.
 * writeSezione_old is an alternate, bonus-only layout.
 */
using System;
using System.Data;

using ceTe.DynamicPDF.PageElements;
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.ReportWriter.Data;

using PDFGenerator;
using ceTe.DynamicPDF.DocumentParser;
using PDFGenerator.BusinessLayer;
using PDFGenerator.Presentation.Section.Charts;
using PDFGenerator.Presentation.Section;
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.Presentation.Section.Tables;

namespace PDFGenerator.Presentation.Section
{
    /// <summary>
    /// Classe che visualizza la sezione 1.3.7
    /// </summary>
    class S137 : ISezione
    {
        /// <summary>
        /// Visualizza la sezione 1.3.7 con l'elenco dei bonus incassati
        /// </summary>
        /// <param name="dataThread">parametro di tipo DataThread contenente i dati da visualizzare</param>
        public void writeSezione_old(DataThread dataThread)
        {
            DocumentPDF documentPDF = (DocumentPDF)dataThread.DocumentPDF;
            // The explicit cast throws InvalidCastException if the thread carries a section
            // dataset of another type.
            DataSetS137 datiProdotto = ((DataSetS137)dataThread.Data.DatiSezione);

            documentPDF.setSezTitolo(dataThread.SezioneReport.Titolo);
            // Reading Rows[0] here needs Bonus to have at least one row before any table is drawn.
            documentPDF.setChapterHeader(dataThread.SezioneReport.TestoIntroduttivo.Replace("$/Prodotto/$", datiProdotto.Tables["Bonus"].Rows[0]["DES_PROD"].ToString()), 0, 520, 8);

            // colSpace stays 0 for every row but the last, where 40 extra units are requested to
            // keep the closing text with the last table.
            float colSpace = 0;
            for (int i = 0; i < datiProdotto.Bonus.Rows.Count; i++)
            {
                Tabella tab = new Tabella();
                tab.HeaderFont = 8;
                DataRow Riga = datiProdotto.Bonus.Rows[i];

                if (i == (datiProdotto.Bonus.Rows.Count - 1))
                    colSpace = 40;

                // The check asks for the height of the whole list plus a header, not just this
                // table: with 3 rows and cell height h it requests 4h, or 4h + 40 on the last row.
                if (documentPDF.checkMargin((datiProdotto.Bonus.Rows.Count + 1) * tab.AltezzaCella + colSpace))
                    documentPDF.addPage();

                tab.Header = true;
                tab.Y = documentPDF.getLastPos();
                tab.X = documentPDF.getMargineLeft();

                // Column widths 312 + 100 + 100 add up to 512, the same total width used by the
                // other tables in these sections.
                tab.Colonne.Add(new Colonna("DESCRIZIONE", "Descrizione", 312, TipoAllineamento.SINISTRA, false, 7, false));
                tab.Colonne.Add(new Colonna("CTV", "Controvalore (€)", 100, TipoAllineamento.DESTRA, false, 7, false));
                tab.Colonne.Add(new Colonna("DATARIF", "Data di riferimento", 100, TipoAllineamento.DESTRA, false, 7, false));

                // TabellaBonus expands the single source row into four display rows.
                tab.Draw(new DatiTabella(TabellaBonus(Riga)), documentPDF, false);

                // The drawn height goes to setLastPos, and the next table reads its Y back from
                // getLastPos.
                documentPDF.setLastPos(tab.AltezzaTabella);
            }

            // After all tables, the alternative intro text is written as a closing paragraph.
            documentPDF.setChapterHeader(dataThread.SezioneReport.TestoIntroduttivoAlternativo, 0, 520, 8);
        }

        public void writeSezione(DataThread dataThread)
        {
            DocumentPDF documentPDF = (DocumentPDF)dataThread.DocumentPDF;
            DataSetS137 datiProdotto = ((DataSetS137)dataThread.Data.DatiSezione);

            #region Presidio di pagina nuova
            // For contracts other than BPVSim, space is reserved before the title: 280 units when
            // there are bonuses and exactly one protected row, 260 otherwise. BPVSim contracts
            // skip this check.
            if (dataThread.TipoContratto != TipoContratto.BPVSim)
            {
                if (datiProdotto.Bonus.Rows.Count > 0 && datiProdotto.Protetti.Rows.Count == 1)
                {
                    if (documentPDF.checkMargin(280))
                        documentPDF.addPage();
                }
                else
                {
                    if (documentPDF.checkMargin(260))
                        documentPDF.addPage();
                }
            }
            #endregion

            // The title is written after the possible page break, so it lands on the same page as
            // the first block.
            documentPDF.setSezTitolo(dataThread.SezioneReport.Titolo);

            #region Capitale al riparo dalla svalutazione
            // The protected-capital block is drawn only when Protetti has rows, and it asks for
            // 100 more units before its subtitle.
            if (datiProdotto.Protetti.Rows.Count > 0)
            {
                if (documentPDF.checkMargin(100))
                    documentPDF.addPage();

                // An empty chapter header comes before each unnumbered subtitle, here and in the
                // FOI80 and Bonus blocks.
                documentPDF.setChapterHeader("");
                documentPDF.setSezTitoloWithoutNumber(datiProdotto.Protetti.Rows[0]["DES_PROD_TIT"].ToString());
                
                // The Protetti and FOI80 blocks share the TestoIntroduttivoAlternativo template
                // but read the product name from differently named columns (DES_PROD_TIT and
                // DESPRODTIT).
                string testo = dataThread.SezioneReport.TestoIntroduttivoAlternativo;
                testo = testo.Replace("$/Prodotto/$", datiProdotto.Protetti.Rows[0]["DES_PROD_TIT"].ToString());
                testo = testo.Replace("$/QMaxPerc/$", datiProdotto.Protetti.Rows[0]["QUOTA_MAX_PERC"].ToString());

                documentPDF.setChapterHeader(testo, 0, 520, 8);

                // CapitaleProtetto draws one table per protected contract and then the note with
                // the maximum-quota percentage.
                CapitaleProtetto(dataThread);
            }
            #endregion

            #region Capitale garantito a scadenza
            if (datiProdotto.FOI80.Rows.Count > 0)
            {
                // Inside the outer test this reduces to Protetti having exactly one row; only then
                // are 105 units reserved before the FOI80 subtitle.
                if (datiProdotto.Protetti.Rows.Count == 1 && datiProdotto.FOI80.Rows.Count > 0)
                {
                    if (documentPDF.checkMargin(105))
                        documentPDF.addPage();
                }

                documentPDF.setChapterHeader("");
                documentPDF.setSezTitoloWithoutNumber(datiProdotto.FOI80.Rows[0]["DESPRODTIT"].ToString());

                string testo = dataThread.SezioneReport.TestoIntroduttivoAlternativo;
                testo = testo.Replace("$/Prodotto/$", datiProdotto.FOI80.Rows[0]["DESPRODTIT"].ToString());
                testo = testo.Replace("$/QMaxPerc/$", datiProdotto.FOI80.Rows[0]["QUOTA_MAX_PERC"].ToString());

                documentPDF.setChapterHeader(testo, 0, 520, 8);

                // PelratraCrescitaProtetta80 draws one table per FOI80 contract and then its own
                // note.
                PelratraCrescitaProtetta80(dataThread);
            }
            #endregion

            #region Sezione Bonus
            if (datiProdotto.Bonus.Rows.Count > 0)
            {
                #region Presidio di pagina nuova

                //se i prodotti protetti non sono aria di testata pagina
                if (datiProdotto.Bonus.Rows.Count == 1 && datiProdotto.FOI80.Rows.Count > 0)
                {
                    // A single bonus row following the FOI80 block reserves 280 units; every other
                    // case reserves 240.
                    if (documentPDF.checkMargin(280))
                        documentPDF.addPage();
                }
                else
                {
                    if (documentPDF.checkMargin(240))
                        documentPDF.addPage();
                }
                #endregion

                // The "Bonus" subtitle is added only when the FOI80 block was drawn; otherwise the
                // bonus intro follows the previous content directly.
                if (datiProdotto.FOI80.Rows.Count > 0)
                {
                    documentPDF.setChapterHeader("");
                    documentPDF.setSezTitoloWithoutNumber("Bonus");
                }                

                // The bonus intro uses TestoIntroduttivo, not the alternative text, and fills only
                // the product name, taken from the first Bonus row.
                string testo = dataThread.SezioneReport.TestoIntroduttivo;
                testo = testo.Replace("$/Prodotto/$", datiProdotto.Bonus.Rows[0]["DES_PROD"].ToString());
                documentPDF.setChapterHeader(testo, 0, 520, 8);

                Bonus(dataThread);
            }
            #endregion
        }
        /// <summary>
        /// Compilazione della tabella Bonus
        /// </summary>
        /// <param name="dataThread"></param>
        private void Bonus(DataThread dataThread)
        {
            DocumentPDF documentPDF = (DocumentPDF)dataThread.DocumentPDF;
            DataSetS137 datiProdotto = ((DataSetS137)dataThread.Data.DatiSezione);

            // colSpace becomes 100 on the last row, so the last table is moved to a new page
            // unless the note after it also fits.
            float colSpace = 0;
            for (int i = 0; i < datiProdotto.Bonus.Rows.Count; i++)
            {
                Tabella tab = new Tabella();
                tab.HeaderFont = 8;
                DataRow Riga = datiProdotto.Bonus.Rows[i];

                if (i == (datiProdotto.Bonus.Rows.Count - 1))
                    colSpace = 100;

                // Five cell heights cover the header plus the four rows TabellaBonus produces;
                // e.g. the last row asks for 5h + 100.
                if (documentPDF.checkMargin(tab.AltezzaCella * 5 + colSpace))
                    documentPDF.addPage();

                tab.Header = true;
                tab.Y = documentPDF.getLastPos();
                tab.X = documentPDF.getMargineLeft();

                // Widths 352 + 90 + 70 again total 512.
                tab.Colonne.Add(new Colonna("DESCRIZIONE", "Descrizione", 352, TipoAllineamento.SINISTRA, false, 7, false));
                tab.Colonne.Add(new Colonna("CTV", "Controvalore (€)", 90, TipoAllineamento.DESTRA, false, 7, false));
                tab.Colonne.Add(new Colonna("DATARIF", "Data di riferimento", 70, TipoAllineamento.DESTRA, false, 7, false));

                tab.Draw(new DatiTabella(TabellaBonus(Riga)), documentPDF, false);

                // Subtracting 15 from the drawn height narrows the gap between consecutive tables
                // compared with the full-height advance in writeSezione_old.
                documentPDF.setLastPos(tab.AltezzaTabella - 15);
            }
            
            // The section note is written once, after the last bonus table.
            documentPDF.setChapterHeader(dataThread.SezioneReport.Nota, 0, 520, 8);
        }
        /// <summary>
        /// Compilazione della tabella Capitale protetto
        /// </summary>
        private void CapitaleProtetto(DataThread dataThread)
        {
            DocumentPDF documentPDF = (DocumentPDF)dataThread.DocumentPDF;
            DataSetS137 datiProdotto = ((DataSetS137)dataThread.Data.DatiSezione);

            float colSpace = 0;
            for (int i = 0; i < datiProdotto.Protetti.Rows.Count; i++)
            {
                Tabella tab = new Tabella();
                tab.HeaderFont = 8;
                DataRow Riga = datiProdotto.Protetti.Rows[i];

                if (i == (datiProdotto.Protetti.Rows.Count - 1))
                    colSpace = 100;

                // Four cell heights cover the header plus the three rows built by
                // TabellaCapitaleProtetto.
                if (documentPDF.checkMargin(tab.AltezzaCella * 4 + colSpace))
                    documentPDF.addPage();

                tab.Header = true;
                tab.Y = documentPDF.getLastPos();
                tab.X = documentPDF.getMargineLeft();

                // The first column's header carries the contract code (COD_CONF), so each table is
                // labelled with its own contract; widths 232 + 60 + 60 + 90 + 70 total 512.
                tab.Colonne.Add(new Colonna("DESCRIZIONE", "Contratto " + Riga["COD_CONF"], 232, TipoAllineamento.SINISTRA, false, 7, false));
                tab.Colonne.Add(new Colonna("QUOTA", "Quota (€)", 60, TipoAllineamento.DESTRA, false, 7, false));
                tab.Colonne.Add(new Colonna("NUMEROQUOTE", "Numero Quote", 60, TipoAllineamento.DESTRA, false, 7, false));
                tab.Colonne.Add(new Colonna("CONTROVALORE", "Controvalore (€)", 90, TipoAllineamento.DESTRA, false, 7, false));
                tab.Colonne.Add(new Colonna("DATARIF", "Data di riferimento", 70, TipoAllineamento.DESTRA, false, 7, false));

                tab.Draw(new DatiTabella(TabellaCapitaleProtetto(Riga)), documentPDF, false);

                documentPDF.setLastPos(tab.AltezzaTabella - 15);
            }
            
            string testo = dataThread.SezioneReport.NotaAlternativa;
            // The percentage in the note comes from the first protected row only; writeSezione
            // calls this method only when Protetti has rows.
            testo = testo.Replace("$/QMaxPerc/$", datiProdotto.Protetti.Rows[0]["QUOTA_MAX_PERC"].ToString());

            documentPDF.setChapterHeader(testo, 0, 520, 8);
        }
        
        /// <summary>
        /// compila la Tabella Bonus
        /// </summary>
        /// <param name="riga"></param>
        /// <returns></returns>
        private DataTable TabellaBonus(DataRow riga)
        { 
            DataTable tabella = new DataTable();
            tabella.Columns.Add("DESCRIZIONE");
            tabella.Columns.Add("CTV");
            tabella.Columns.Add("DATARIF");

            DataRow nuovaRiga = tabella.NewRow();
            // The first row joins the product name and contract code with a space; the next three
            // rows are the bonus entries read from the _M, _5 and _10 column groups.
            nuovaRiga["DESCRIZIONE"] = riga["DES_PROD"] + " " + riga["COD_CONF"];
            nuovaRiga["CTV"] = riga["CTV"];
            nuovaRiga["DATARIF"] = riga["DT_TRIM"];

            tabella.Rows.Add(nuovaRiga);
            
            nuovaRiga = tabella.NewRow();
            nuovaRiga["DESCRIZIONE"] = riga["DESBONUS_M"];
            nuovaRiga["CTV"] = riga["BONUS_M"];
            nuovaRiga["DATARIF"] = riga["DTDEC_M"];

            tabella.Rows.Add(nuovaRiga);

            nuovaRiga = tabella.NewRow();
            nuovaRiga["DESCRIZIONE"] = riga["DESBONUS_5"];
            nuovaRiga["CTV"] = riga["BONUS_5"];
            nuovaRiga["DATARIF"] = riga["DTDEC_5"];

            tabella.Rows.Add(nuovaRiga);

            nuovaRiga = tabella.NewRow();
            nuovaRiga["DESCRIZIONE"] = riga["DESBONUS_10"];
            nuovaRiga["CTV"] = riga["BONUS_10"];
            nuovaRiga["DATARIF"] = riga["DTDEC_10"];
            
            tabella.Rows.Add(nuovaRiga);

            return tabella;
        }

        /// <summary>
        /// Compila la Tabella Capitale Protetto
        /// </summary>
        /// <param name="riga"></param>
        /// <returns></returns>
        private DataTable TabellaCapitaleProtetto(DataRow riga)
        { 
            DataTable tabella = new DataTable();
            tabella.Columns.Add("DESCRIZIONE");
            tabella.Columns.Add("QUOTA");
            tabella.Columns.Add("NUMEROQUOTE");
            tabella.Columns.Add("CONTROVALORE");
            tabella.Columns.Add("DATARIF");

            DataRow nuovaRiga = tabella.NewRow();
            // The three rows are the current position, the maximum quota and the protected amount;
            // each row fills only the columns that apply to it.
            nuovaRiga["DESCRIZIONE"] = riga["DES_PROD"];
            nuovaRiga["QUOTA"] = riga["QUOTA"];
            nuovaRiga["NUMEROQUOTE"] = riga["NUMEROQUOTE"];
            nuovaRiga["CONTROVALORE"] = riga["CONTROVALORE"];
            nuovaRiga["DATARIF"] = riga["DATARIF"];

            tabella.Rows.Add(nuovaRiga);

            nuovaRiga = tabella.NewRow();

            nuovaRiga["DESCRIZIONE"] = riga["DES_MAX"];
            nuovaRiga["QUOTA"] = riga["QUOTA_MAX"];
            // The maximum-quota row has only a price and a date, so quote count and value show
            // "-".
            nuovaRiga["NUMEROQUOTE"] = "-";
            nuovaRiga["CONTROVALORE"] = "-";
            nuovaRiga["DATARIF"] = riga["DATARIF_MAX"];

            tabella.Rows.Add(nuovaRiga);

            nuovaRiga = tabella.NewRow();
            nuovaRiga["DESCRIZIONE"] = riga["DES_PROT"];
            nuovaRiga["QUOTA"] = riga["QUOTA_PROT"];
            nuovaRiga["NUMEROQUOTE"] = riga["NUMEROQUOTE_PROT"];
            nuovaRiga["CONTROVALORE"] = riga["CONTROVALORE_PROT"];
            // The protected row has no reference date, so it shows "-".
            nuovaRiga["DATARIF"] = "-";

            tabella.Rows.Add(nuovaRiga);

            return tabella;
        }
        
        /// <summary>
        /// Compilazione della tabella FOI80
        /// </summary>
        /// <param name="dataThread"></param>
        private void PelratraCrescitaProtetta80(DataThread dataThread)
        {
            DocumentPDF documentPDF = (DocumentPDF)dataThread.DocumentPDF;
            DataSetS137 datiProdotto = ((DataSetS137)dataThread.Data.DatiSezione);

            float colSpace = 0;
            for (int i = 0; i < datiProdotto.FOI80.Rows.Count; i++)
            {
                Tabella tab = new Tabella();
                tab.HeaderFont = 8;
                DataRow Riga = datiProdotto.FOI80.Rows[i];

                if (i == (datiProdotto.FOI80.Rows.Count - 1))
                    colSpace = 100;

                // Four cell heights cover the header and the three rows from TabellaFOI80; the
                // last row adds 100 for the note.
                if (documentPDF.checkMargin(tab.AltezzaCella * 4 + colSpace))
                    documentPDF.addPage();

                tab.Header = true;
                tab.Y = documentPDF.getLastPos();
                tab.X = documentPDF.getMargineLeft();

                // Same 512-unit layout as CapitaleProtetto, but the contract code comes from the
                // CODCONF column.
                tab.Colonne.Add(new Colonna("DESCRIZIONE", "Contratto " + Riga["CODCONF"], 232, TipoAllineamento.SINISTRA, false, 7, false));
                tab.Colonne.Add(new Colonna("QUOTA", "Quota (€)", 60, TipoAllineamento.DESTRA, false, 7, false));
                tab.Colonne.Add(new Colonna("NUMEROQUOTE", "Numero Quote", 60, TipoAllineamento.DESTRA, false, 7, false));
                tab.Colonne.Add(new Colonna("CONTROVALORE", "Controvalore (€)", 90, TipoAllineamento.DESTRA, false, 7, false));
                tab.Colonne.Add(new Colonna("DATARIF", "Data di riferimento", 70, TipoAllineamento.DESTRA, false, 7, false));

                tab.Draw(new DatiTabella(TabellaFOI80(Riga)), documentPDF, false);

                documentPDF.setLastPos(tab.AltezzaTabella - 15);
            }

            string testo = dataThread.SezioneReport.NotaAlternativa;
            // As in CapitaleProtetto, the percentage in the note comes from the first FOI80 row.
            testo = testo.Replace("$/QMaxPerc/$", datiProdotto.FOI80.Rows[0]["QUOTA_MAX_PERC"].ToString());

            documentPDF.setChapterHeader(testo, 0, 520, 8);
        }

        /// <summary>
        /// compila la Tabella FOI80
        /// </summary>
        /// <param name="riga"></param>
        /// <returns></returns>
        private DataTable TabellaFOI80(DataRow riga)
        {
            DataTable tabella = new DataTable();
            tabella.Columns.Add("DESCRIZIONE");
            tabella.Columns.Add("QUOTA");
            tabella.Columns.Add("NUMEROQUOTE");
            tabella.Columns.Add("CONTROVALORE");
            tabella.Columns.Add("DATARIF");

            DataRow nuovaRiga = tabella.NewRow();
            // Same three-row shape as TabellaCapitaleProtetto, mapped from the FOI80 column names.
            nuovaRiga["DESCRIZIONE"] = riga["DESPROD"];
            nuovaRiga["QUOTA"] = riga["PREZZO"];
            nuovaRiga["NUMEROQUOTE"] = riga["QUOTE"];
            nuovaRiga["CONTROVALORE"] = riga["CTV"];
            nuovaRiga["DATARIF"] = riga["DTRIFE"];

            tabella.Rows.Add(nuovaRiga);

            nuovaRiga = tabella.NewRow();
            nuovaRiga["DESCRIZIONE"] = riga["DESMAX"];
            nuovaRiga["QUOTA"] = riga["PREZZOMAX"];
            nuovaRiga["NUMEROQUOTE"] = "-";
            nuovaRiga["CONTROVALORE"] = "-";
            nuovaRiga["DATARIF"] = riga["DTPREZZOMAX"];

            tabella.Rows.Add(nuovaRiga);

            nuovaRiga = tabella.NewRow();
            nuovaRiga["DESCRIZIONE"] = riga["DESPROT"];
            nuovaRiga["QUOTA"] = riga["PREZZOPROT"];
            // The protected row repeats the QUOTE count used in the first row.
            nuovaRiga["NUMEROQUOTE"] = riga["QUOTE"];
            nuovaRiga["CONTROVALORE"] = riga["CTRVIMPPROT"];
            nuovaRiga["DATARIF"] = "-";

            tabella.Rows.Add(nuovaRiga);

            return tabella;
        }
        
    }
}
