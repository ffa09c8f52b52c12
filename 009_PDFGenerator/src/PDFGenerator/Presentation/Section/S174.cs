/*
 * Writes the additional guarantees section of the PDF. It makes room on the page, prints the title
 * and, when the bonus data set has rows, an introduction naming the first bonus product. One table
 * per bonus row and a closing note follow. Every table-drawing method follows the same loop:
 * reserve height with checkMargin, add a page when it returns true, place a Tabella at the
 * document's last position and left margin, draw it from a small DataTable built by a matching
 * Tabella* helper, then pass its height less 15 to setLastPos. The document's current position
 * ties these steps together, so they must run in order.
 */
using System.Data;
using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.Presentation.Section.Charts;
using PDFGenerator.Presentation.Section.Tables;

namespace PDFGenerator.Presentation.Section
{
    /// <summary>
    /// Sezione delle Garanzie Aggiuntive
    /// </summary>
    internal class S174 : ISezione
    {
        /// <summary>
        /// Scrivi la sezione delle Garanzie Aggiuntive.
        /// </summary>
        public void writeSezione(DataThread dataThread)
        {
            DocumentPDF doc = dataThread.DocumentPDF;
            // The section data is cast to DataSetS174; any other data set type makes the cast
            // throw InvalidCastException.
            DataSetS174 dts174 = (DataSetS174)dataThread.Data.DatiSezione;


            // Ramo3 contracts skip this first space check. Others reserve 280 when there are bonus
            // rows and exactly one Protetti row, otherwise 260 (240 + 20), and add a page when
            // checkMargin returns true for that height.
            if (dataThread.TipoContratto != TipoContratto.Ramo3)
            {
                if ((dts174.Bonus.Rows.Count > 0) && (dts174.Protetti.Rows.Count == 1))
                {
                    
                    if (doc.checkMargin(280))
                        doc.addPage();
                }
                else
                    if (doc.checkMargin(240 + 20))
                        doc.addPage();
            }

            // The title is written in every case, so with no bonus rows the section consists of
            // the title alone.
            doc.setSezTitolo(dataThread.SezioneReport.Titolo);

            if (dts174.Bonus.Rows.Count > 0)
            {
                // This is a second space check before the bonus content. It asks for 280 when
                // there is exactly one bonus row and FOI80 also has rows, the case that adds the
                // extra Bonus subtitle below, and 240 otherwise.
                if ((dts174.Bonus.Rows.Count == 1) && (dts174.FOI80.Rows.Count > 0))
                {
                    
                    if (doc.checkMargin(280))
                        doc.addPage();
                }
                else
                    if (doc.checkMargin(240))
                        doc.addPage();

                // When FOI80 has rows, an empty chapter header and an unnumbered Bonus subtitle
                // are written before the introduction.
                if (dts174.FOI80.Rows.Count > 0)
                {
                    doc.setChapterHeader("");
                    doc.setSezTitoloWithoutNumber("Bonus");
                }

                string testoIntroduttivo = dataThread.SezioneReport.TestoIntroduttivo;

                // Rows[0] is reachable because the enclosing check guarantees at least one bonus
                // row. Only the first row's DES_PROD fills the $/Prodotto/$ placeholder, even when
                // several rows follow.
                testoIntroduttivo = testoIntroduttivo.Replace("$/Prodotto/$", dts174.Bonus.Rows[0]["DES_PROD"].ToString());

                doc.setChapterHeader(testoIntroduttivo, 0, 520, 8);

                Bonus(dataThread);
            }
        }



        /// <summary>
        /// Draws one table per bonus row, each with a header naming the contract (cod_conf) and
        /// four data rows from TabellaBonus, then writes the section note once after the last
        /// table.
        /// </summary>
        private void Bonus(DataThread dataThread)
        {
            DocumentPDF doc = dataThread.DocumentPDF;
            DataSetS174 dts174 = (DataSetS174)dataThread.Data.DatiSezione;
            // Stays 0 for every row but the last; on the last it becomes 100, so that space check
            // also covers the note written after the loop.
            float footerHeight = 0;

            for (int i = 0; i < dts174.Bonus.Rows.Count; i++)
            {
                Tabella tabella = new Tabella();

                tabella.HeaderFont = 8;
                
                DataRow riga = dts174.Bonus.Rows[i];

                if (i == dts174.Bonus.Rows.Count - 1)
                    footerHeight = 100;

                // Five cell heights cover the header plus the four rows from TabellaBonus; on the
                // last row the check asks for 5 × AltezzaCella + 100.
                if (doc.checkMargin((tabella.AltezzaCella * 5) + footerHeight))
                    doc.addPage();

                tabella.Header = true;

                tabella.Y = doc.getLastPos();
                tabella.X = doc.getMargineLeft();
                // The first Colonna arguments use the same names as the columns TabellaBonus
                // creates (DESCRIZIONE, CTV, DATARIF). The widths 352 + 90 + 70 total 512.
                tabella.Colonne.Add(new Colonna("DESCRIZIONE", "Contratto " + riga["cod_conf"], 352, TipoAllineamento.SINISTRA, false, 7, false));
                tabella.Colonne.Add(new Colonna("CTV", "Controvalore (€)", 90, TipoAllineamento.DESTRA, false, 7, false));
                tabella.Colonne.Add(new Colonna("DATARIF", "Data di riferimento", 70, TipoAllineamento.DESTRA, false, 7, false));

                tabella.Draw(new DatiTabella(TabellaBonus(riga)), doc, false);

                // The table height less 15 goes to setLastPos, so the next table or the note
                // starts below this one.
                doc.setLastPos(tabella.AltezzaTabella - 15);
            }
                        
            doc.setChapterHeader(dataThread.SezioneReport.Nota, 0, 520, 7);            
            
        }

        /// <summary>
        /// Same loop as Bonus, run over the Protetti rows. It draws a five-column table whose
        /// header joins DES_PROD_TIT and COD_CONF with &lt;br&gt;. It reserves four cell heights
        /// (header plus three rows), with 100 more on the last row.
        /// </summary>
        private void CapitaleProtetto(DataThread dataThread)
        {
            DocumentPDF doc = dataThread.DocumentPDF;
            DataSetS174 dts174 = (DataSetS174)dataThread.Data.DatiSezione;
            float footerHeight = 0;

            for (int i = 0; i < dts174.Protetti.Rows.Count; i++)
            {
                Tabella tabella = new Tabella();

                tabella.HeaderFont = 8;

                DataRow riga = dts174.Protetti.Rows[i];

                if (i == dts174.Protetti.Rows.Count - 1)
                    footerHeight = 100;

                if (doc.checkMargin((tabella.AltezzaCella * 4) + footerHeight))
                    doc.addPage();

                tabella.Header = true;

                tabella.Y = doc.getLastPos();
                tabella.X = doc.getMargineLeft();
                tabella.Colonne.Add(new Colonna("DESCRIZIONE", riga["DES_PROD_TIT"] + "<br>Contratto " + riga["COD_CONF"], 232, TipoAllineamento.SINISTRA, false, 7, false));
                tabella.Colonne.Add(new Colonna("QUOTA", "Quota (€)", 60, TipoAllineamento.DESTRA, false, 7, false));
                tabella.Colonne.Add(new Colonna("NUMEROQUOTE", "Numero Quote", 60, TipoAllineamento.DESTRA, false, 7, false));
                tabella.Colonne.Add(new Colonna("CONTROVALORE", "Controvalore (€)", 90, TipoAllineamento.DESTRA, false, 7, false));
                tabella.Colonne.Add(new Colonna("DATARIF", "Data di riferimento", 70, TipoAllineamento.DESTRA, false, 7, false));

                tabella.Draw(new DatiTabella(TabellaCapitaleProtetto(riga)), doc, false);

                doc.setLastPos(tabella.AltezzaTabella - 15);
            }

            // The note's $/QMaxPerc/$ placeholder takes QUOTA_MAX_PERC from the first Protetti
            // row. This method therefore needs at least one row: with none, Rows[0] throws
            // IndexOutOfRangeException.
            string note = dataThread.SezioneReport.Nota;
            note = note.Replace("$/QMaxPerc/$", dts174.Protetti.Rows[0]["QUOTA_MAX_PERC"].ToString());
            
            doc.setChapterHeader(note, 0, 520, 7);

        }

        /// <summary>
        /// Turns one bonus row into a four-row table. The first row holds the product with its CTV
        /// and DT_TRIM; the other three are bonus entries read from the _M, _5 and _10 column
        /// groups, each giving a description, an amount and a date.
        /// </summary>
        private DataTable TabellaBonus(DataRow riga)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("DESCRIZIONE");
            dt.Columns.Add("CTV");
            dt.Columns.Add("DATARIF");

            DataRow row = dt.NewRow();
            row["DESCRIZIONE"] = riga["DES_PROD"];
            row["CTV"] = riga["CTV"];
            row["DATARIF"] = riga["DT_TRIM"];
            dt.Rows.Add(row);

            row = dt.NewRow();
            row["DESCRIZIONE"] = riga["DESBONUS_M"];
            row["CTV"] = riga["BONUS_M"];
            row["DATARIF"] = riga["DTDEC_M"];
            dt.Rows.Add(row);

            row = dt.NewRow();
            row["DESCRIZIONE"] = riga["DESBONUS_5"];
            row["CTV"] = riga["BONUS_5"];
            row["DATARIF"] = riga["DTDEC_5"];
            dt.Rows.Add(row);

            row = dt.NewRow();
            row["DESCRIZIONE"] = riga["DESBONUS_10"];
            row["CTV"] = riga["BONUS_10"];
            row["DATARIF"] = riga["DTDEC_10"];
            dt.Rows.Add(row);

            return dt;
        }

        /// <summary>
        /// Builds three rows from one Protetti row: the current position, the maximum quota with
        /// its date, and the protected value. Cells with no value in that row hold "-".
        /// </summary>
        private DataTable TabellaCapitaleProtetto(DataRow riga)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("DESCRIZIONE");
            dt.Columns.Add("QUOTA");
            dt.Columns.Add("NUMEROQUOTE");
            dt.Columns.Add("CONTROVALORE");
            dt.Columns.Add("DATARIF");

            DataRow row = dt.NewRow();
            row["DESCRIZIONE"] = riga["DES_PROD"];
            row["QUOTA"] = riga["QUOTA"];
            row["NUMEROQUOTE"] = riga["NUMEROQUOTE"];
            row["CONTROVALORE"] = riga["CONTROVALORE"];
            row["DATARIF"] = riga["DATARIF"];
            dt.Rows.Add(row);

            row = dt.NewRow();
            row["DESCRIZIONE"] = riga["DES_MAX"];
            row["QUOTA"] = riga["QUOTA_MAX"];
            row["NUMEROQUOTE"] = "-";
            row["CONTROVALORE"] = "-";
            row["DATARIF"] = riga["DATARIF_MAX"];
            dt.Rows.Add(row);

            row = dt.NewRow();
            row["DESCRIZIONE"] = riga["DES_PROT"];
            row["QUOTA"] = riga["QUOTA_PROT"];
            row["NUMEROQUOTE"] = riga["NUMEROQUOTE_PROT"];
            row["CONTROVALORE"] = riga["CONTROVALORE_PROT"];
            row["DATARIF"] = "-";
            dt.Rows.Add(row);

            return dt;
        }

        /// <summary>
        /// Same as CapitaleProtetto, but run over the FOI80 rows. Its header shows only the
        /// contract code (CODCONF), and its note takes QUOTA_MAX_PERC from the first FOI80 row, so
        /// it also needs at least one row.
        /// </summary>
        private void PelratraCrescitaProtetta80(DataThread dataThread)
        {
            DocumentPDF doc = dataThread.DocumentPDF;
            DataSetS174 dts174 = (DataSetS174)dataThread.Data.DatiSezione;
            float footerHeight = 0;

            for (int i = 0; i < dts174.FOI80.Rows.Count; i++)
            {
                Tabella tabella = new Tabella();

                tabella.HeaderFont = 8;

                DataRow riga = dts174.FOI80.Rows[i];

                if (i == dts174.FOI80.Rows.Count - 1)
                    footerHeight = 100;

                if (doc.checkMargin((tabella.AltezzaCella * 4) + footerHeight))
                    doc.addPage();

                tabella.Header = true;

                tabella.Y = doc.getLastPos();
                tabella.X = doc.getMargineLeft();
                tabella.Colonne.Add(new Colonna("DESCRIZIONE", "Contratto " + riga["CODCONF"], 232, TipoAllineamento.SINISTRA, false, 7, false));
                tabella.Colonne.Add(new Colonna("QUOTA", "Quota (€)", 60, TipoAllineamento.DESTRA, false, 7, false));
                tabella.Colonne.Add(new Colonna("NUMEROQUOTE", "Numero Quote", 60, TipoAllineamento.DESTRA, false, 7, false));
                tabella.Colonne.Add(new Colonna("CONTROVALORE", "Controvalore (€)", 90, TipoAllineamento.DESTRA, false, 7, false));
                tabella.Colonne.Add(new Colonna("DATARIF", "Data di riferimento", 70, TipoAllineamento.DESTRA, false, 7, false));

                tabella.Draw(new DatiTabella(TabellaFOI80(riga)), doc, false);

                doc.setLastPos(tabella.AltezzaTabella - 15);
            }

            string note = dataThread.SezioneReport.Nota;

            note = note.Replace("$/QMaxPerc/$", dts174.FOI80.Rows[0]["QUOTA_MAX_PERC"].ToString());

            doc.setChapterHeader(note, 0, 520, 7);


        }


        /// <summary>
        /// Same three-row layout as TabellaCapitaleProtetto, mapped from the FOI80 column names.
        /// QUOTE fills the number of quotas in both the first and the third row.
        /// </summary>
        private DataTable TabellaFOI80(DataRow riga)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("DESCRIZIONE");
            dt.Columns.Add("QUOTA");
            dt.Columns.Add("NUMEROQUOTE");
            dt.Columns.Add("CONTROVALORE");
            dt.Columns.Add("DATARIF");

            DataRow row = dt.NewRow();
            row["DESCRIZIONE"] = riga["DESPROD"];
            row["QUOTA"] = riga["PREZZO"];
            row["NUMEROQUOTE"] = riga["QUOTE"];
            row["CONTROVALORE"] = riga["CTV"];
            row["DATARIF"] = riga["DTRIFE"];
            dt.Rows.Add(row);

            row = dt.NewRow();
            row["DESCRIZIONE"] = riga["DESMAX"];
            row["QUOTA"] = riga["PREZZOMAX"];
            row["NUMEROQUOTE"] = "-";
            row["CONTROVALORE"] = "-";
            row["DATARIF"] = riga["DTPREZZOMAX"];
            dt.Rows.Add(row);

            row = dt.NewRow();
            row["DESCRIZIONE"] = riga["DESPROT"];
            row["QUOTA"] = riga["PREZZOPROT"];
            row["NUMEROQUOTE"] = riga["QUOTE"];
            row["CONTROVALORE"] = riga["CTRVIMPPROT"];
            row["DATARIF"] = "-";
            dt.Rows.Add(row);

            return dt;
        }
       
    }
}
