/*
 * Renders a protected-capital section whose content depends on the product type in the first row
 * of TipoProdotto. Type "1" draws one table per row of Protetti, and type "2" draws one table per
 * row of FOI80. For each type, the intro text and the closing note take placeholder values from
 * the first row of the chosen table. Each row is turned into a small three-row DataTable by a
 * helper, and that table is then drawn under a per-contract header. The page position advances
 * after each table.
 */
using System;
using System.Data;

using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.BusinessLayer;
using PDFGenerator.Presentation.Section.Tables;

namespace PDFGenerator.Presentation.Section
{
   /// <summary>
   /// Section writer driven through ISezione.writeSezione; the other methods run only when called
   /// from it.
   /// </summary>
   internal class S173 : ISezione
    {
      

        #region ISezione Members

        /// <summary>
        /// Reserves vertical space, writes the section title, then draws at most one product block,
        /// chosen by TipoProdotto.
        /// </summary>
        public void writeSezione(DataThread dataThread)
        {
            DocumentPDF pdf = dataThread.DocumentPDF;

            DataSetS173 dataSegment = (DataSetS173)(dataThread.Data.DatiSezione);

            // POSTADELFUTURO contracts skip this up-front space check and go straight to the
            // title.
            if ((int)dataThread.TipoContratto != (int)TipoContratto.POSTADELFUTURO)
            {
                // Reserves 280 points when there are bonus rows and exactly one protected row; in
                // every other case 260 is enough.
                if ((dataSegment.Bonus.Rows.Count > 0) && (dataSegment.Protetti.Rows.Count == 1))
                {
                    if (pdf.checkMargin(280))
                        pdf.addPage();
                }
                else
                {
                    if (pdf.checkMargin(260))
                        pdf.addPage();
                }
            }

            pdf.setSezTitolo(dataThread.SezioneReport.Titolo);

            // Equals compares against the string "1", so a stored value of another type, such as
            // the number 1, does not match. Row 0 must exist, or indexing throws.
            if (dataSegment.TipoProdotto.Rows[0]["TipoProdotto"].Equals("1"))
            {
                if (dataSegment.Protetti.Rows.Count > 0)
                {
                    if (pdf.checkMargin(100))
                        pdf.addPage();

                    // The template's $/Prodotto/$ and $/QMaxPerc/$ markers are filled from the
                    // first protected row only, even when there are several rows.
                    string test = dataThread.SezioneReport.TestoIntroduttivo;
                    test = test.Replace("$/Prodotto/$", dataSegment.Protetti.Rows[0]["DES_PROD_TIT"].ToString());
                    test = test.Replace("$/QMaxPerc/$", dataSegment.Protetti.Rows[0]["QUOTA_MAX_PERC"].ToString());
                    pdf.setChapterHeader(test, 0, 520, 8);

                    CapitaleProtetto(dataThread);
                }
            }


            if (dataSegment.TipoProdotto.Rows[0]["TipoProdotto"].Equals("2"))
            {
                if (dataSegment.FOI80.Rows.Count > 0)
                {
                    // Inside this branch FOI80 already has rows, so the test comes down to exactly
                    // one protected row; only then are 105 points reserved first.
                    if ((dataSegment.Protetti.Rows.Count == 1) && (dataSegment.FOI80.Rows.Count > 0))
                    {
                        if (pdf.checkMargin(105))
                            pdf.addPage();
                    }

                    string test = dataThread.SezioneReport.TestoIntroduttivo;
                    test = test.Replace("$/Prodotto/$", dataSegment.FOI80.Rows[0]["DESPRODTIT"].ToString());
                    test = test.Replace("$/QMaxPerc/$", dataSegment.FOI80.Rows[0]["QUOTA_MAX_PERC"].ToString());
                    pdf.setChapterHeader(test, 0, 520, 8);

                    PelratraCrescitaProtetta80(dataThread);
                }
            }
        }

        private void Bonus(DataThread dataThread)
        {
            DocumentPDF pdf = dataThread.DocumentPDF;
            DataSetS137 dataSegment = (DataSetS137)(dataThread.Data.DatiSezione);

            float space = 0.0f;
            for (int i = 0; i < dataSegment.Bonus.Rows.Count; i++)
            {
                Tabella table = new Tabella();
                table.HeaderFont = 8;
                DataRow dr = dataSegment.Bonus.Rows[i];
                if (i == dataSegment.Bonus.Rows.Count - 1)
                    space = 100.0f;
                if (pdf.checkMargin(table.AltezzaCella * 5 + space))
                    pdf.addPage();

                table.Header = true;
                table.Y = pdf.getLastPos();
                table.X = pdf.getMargineLeft();
                table.Colonne.Add(new Colonna("DESCRIZIONE", "Descrizione", 352, TipoAllineamento.SINISTRA, false, 7, false));
                table.Colonne.Add(new Colonna("CTV", "Controvalore (€)", 90, TipoAllineamento.DESTRA, false, 7, false));
                table.Colonne.Add(new Colonna("DATARIF", "Data di riferimento", 70, TipoAllineamento.DESTRA, false, 7, false));
                table.Draw(new DatiTabella(this.TabellaBonus(dr)), pdf, false);
                pdf.setLastPos(table.AltezzaTabella - 15);

            }

            pdf.setChapterHeader(dataThread.SezioneReport.Nota, 0, 520, 7);
        }

        /// <summary>
        /// Draws one five-column table per Protetti row, then the note. The note reads row 0, which
        /// exists because the caller only calls this when Protetti has rows.
        /// </summary>
        private void CapitaleProtetto(DataThread dataThread)
        {
            DocumentPDF pdf = dataThread.DocumentPDF;
            DataSetS173 dataSegment = (DataSetS173)(dataThread.Data.DatiSezione);

            float space = 0.0f;
            for (int i = 0; i < dataSegment.Protetti.Rows.Count; i++)
            {
                Tabella table = new Tabella();
                table.HeaderFont = 8;
                DataRow dr = dataSegment.Protetti.Rows[i];
                // Only the last table also reserves 100 extra points, so the closing note stays on
                // the same page as it.
                if (i == dataSegment.Protetti.Rows.Count - 1)
                    space = 100.0f;
                // Four cell heights cover the header plus the three data rows built by
                // TabellaCapitaleProtetto.
                if (pdf.checkMargin(table.AltezzaCella * 4 + space))
                    pdf.addPage();

                table.Header = true;
                table.Y = pdf.getLastPos();
                table.X = pdf.getMargineLeft();
                // The description header holds the product title and contract code, split over two
                // lines by the <br> tag.
                table.Colonne.Add(new Colonna("DESCRIZIONE", dr["DES_PROD_TIT"] + "<br>Contratto " + dr["COD_CONF"], 232, TipoAllineamento.SINISTRA, false, 7, false));
                table.Colonne.Add(new Colonna("QUOTA", "Quota (€)", 60, TipoAllineamento.DESTRA, false, 7, false));
                table.Colonne.Add(new Colonna("NUMEROQUOTE", "Numero Quote", 60, TipoAllineamento.DESTRA, false, 7, false));
                table.Colonne.Add(new Colonna("CONTROVALORE", "Controvalore (€)", 90, TipoAllineamento.DESTRA, false, 7, false));
                table.Colonne.Add(new Colonna("DATARIF", "Data di riferimento", 70, TipoAllineamento.DESTRA, false, 7, false));
                table.Draw(new DatiTabella(this.TabellaCapitaleProtetto(dr)), pdf, false);
                // Passes the table height less 15 points, which sets where the next table in the
                // loop starts.
                pdf.setLastPos(table.AltezzaTabella - 15);

            }

            string noteStr = dataThread.SezioneReport.Nota;
            noteStr = noteStr.Replace("$/QMaxPerc/$", dataSegment.Protetti.Rows[0]["QUOTA_MAX_PERC"].ToString());
            pdf.setChapterHeader(noteStr, 0, 520, 7);
        }


        private DataTable TabellaBonus(DataRow riga)
        {
            DataTable table = new DataTable();
            table.Columns.Add("DESCRIZIONE");
            table.Columns.Add("CTV");
            table.Columns.Add("DATARIF");

            DataRow myrow = table.NewRow();
            myrow["DESCRIZIONE"] = riga["DES_PROD"] + " " + riga["COD_CONF"];
            myrow["CTV"] = riga["CTV"];
            myrow["DATARIF"] = riga["DT_TRIM"];
            table.Rows.Add(myrow);

            myrow = table.NewRow();
            myrow["DESCRIZIONE"] = riga["DESBONUS_M"];
            myrow["CTV"] = riga["BONUS_M"];
            myrow["DATARIF"] = riga["DTDEC_M"];
            table.Rows.Add(myrow);

            myrow = table.NewRow();
            myrow["DESCRIZIONE"] = riga["DESBONUS_5"];
            myrow["CTV"] = riga["BONUS_5"];
            myrow["DATARIF"] = riga["DTDEC_5"];
            table.Rows.Add(myrow);

            myrow = table.NewRow();
            myrow["DESCRIZIONE"] = riga["DESBONUS_10"];
            myrow["CTV"] = riga["BONUS_10"];
            myrow["DATARIF"] = riga["DTDEC_10"];
            table.Rows.Add(myrow);

            return table;
        }

        /// <summary>
        /// Turns one protected-product row into a three-row table: current position, maximum quota
        /// and protected position. Columns added by name alone are string columns, so each value is
        /// stored as text.
        /// </summary>
        private DataTable TabellaCapitaleProtetto(DataRow riga)
        {
            DataTable table = new DataTable();
            table.Columns.Add("DESCRIZIONE");
            table.Columns.Add("QUOTA");
            table.Columns.Add("NUMEROQUOTE");
            table.Columns.Add("CONTROVALORE");
            table.Columns.Add("DATARIF");

            DataRow myrow = table.NewRow();
            myrow["DESCRIZIONE"] = riga["DES_PROD"];
            myrow["QUOTA"] = riga["QUOTA"];
            myrow["NUMEROQUOTE"] = riga["NUMEROQUOTE"];
            myrow["CONTROVALORE"] = riga["CONTROVALORE"];
            myrow["DATARIF"] = riga["DATARIF"];
            table.Rows.Add(myrow);

            // The maximum row has only a quota and a date; a dash marks the cells that do not
            // apply.
            myrow = table.NewRow();
            myrow["DESCRIZIONE"] = riga["DES_MAX"];
            myrow["QUOTA"] = riga["QUOTA_MAX"];
            myrow["NUMEROQUOTE"] = "-";
            myrow["CONTROVALORE"] = "-";
            myrow["DATARIF"] = riga["DATARIF_MAX"];
            table.Rows.Add(myrow);

            // The protected row has no reference date, so its date cell shows a dash.
            myrow = table.NewRow();
            myrow["DESCRIZIONE"] = riga["DES_PROT"];
            myrow["QUOTA"] = riga["QUOTA_PROT"];
            myrow["NUMEROQUOTE"] = riga["NUMEROQUOTE_PROT"];
            myrow["CONTROVALORE"] = riga["CONTROVALORE_PROT"];
            myrow["DATARIF"] = "-";
            table.Rows.Add(myrow);

            return table;
        }

        /// <summary>
        /// Same layout as CapitaleProtetto, but it reads FOI80 rows and its column names. Its
        /// header shows only the contract code.
        /// </summary>
        private void PelratraCrescitaProtetta80(DataThread dataThread)
        {
            DocumentPDF pdf = dataThread.DocumentPDF;
            DataSetS173 dataSegment = (DataSetS173)(dataThread.Data.DatiSezione);

            float space = 0.0f;
            for (int i = 0; i < dataSegment.FOI80.Rows.Count; i++)
            {
                Tabella table = new Tabella();
                table.HeaderFont = 8;
                DataRow dr = dataSegment.FOI80.Rows[i];
                if (i == dataSegment.FOI80.Rows.Count - 1)
                    space = 100.0f;
                if (pdf.checkMargin(table.AltezzaCella * 4 + space))
                    pdf.addPage();

                table.Header = true;
                table.Y = pdf.getLastPos();
                table.X = pdf.getMargineLeft();
                table.Colonne.Add(new Colonna("DESCRIZIONE", "Contratto " + dr["CODCONF"], 232, TipoAllineamento.SINISTRA, false, 7, false));
                table.Colonne.Add(new Colonna("QUOTA", "Quota (€)", 60, TipoAllineamento.DESTRA, false, 7, false));
                table.Colonne.Add(new Colonna("NUMEROQUOTE", "Numero Quote", 60, TipoAllineamento.DESTRA, false, 7, false));
                table.Colonne.Add(new Colonna("CONTROVALORE", "Controvalore (€)", 90, TipoAllineamento.DESTRA, false, 7, false));
                table.Colonne.Add(new Colonna("DATARIF", "Data di riferimento", 70, TipoAllineamento.DESTRA, false, 7, false));
                table.Draw(new DatiTabella(this.TabellaFOI80(dr)), pdf, false);
                pdf.setLastPos(table.AltezzaTabella - 15);

            }

            // $/QMaxPerc/$ in the note comes from the first FOI80 row, which exists because the
            // caller checks that there are rows.
            string noteStr = dataThread.SezioneReport.Nota;
            noteStr = noteStr.Replace("$/QMaxPerc/$", dataSegment.FOI80.Rows[0]["QUOTA_MAX_PERC"].ToString());
            pdf.setChapterHeader(noteStr, 0, 520, 7);
        }

        /// <summary>
        /// Maps one FOI80 row onto the same five columns used for protected capital, so both
        /// products share one drawing layout.
        /// </summary>
        private DataTable TabellaFOI80(DataRow riga)
        {
            DataTable table = new DataTable();
            table.Columns.Add("DESCRIZIONE");
            table.Columns.Add("QUOTA");
            table.Columns.Add("NUMEROQUOTE");
            table.Columns.Add("CONTROVALORE");
            table.Columns.Add("DATARIF");

            DataRow myrow = table.NewRow();
            myrow["DESCRIZIONE"] = riga["DESPROD"];
            myrow["QUOTA"] = riga["PREZZO"];
            myrow["NUMEROQUOTE"] = riga["QUOTE"];
            myrow["CONTROVALORE"] = riga["CTV"];
            myrow["DATARIF"] = riga["DTRIFE"];
            table.Rows.Add(myrow);

            myrow = table.NewRow();
            myrow["DESCRIZIONE"] = riga["DESMAX"];
            myrow["QUOTA"] = riga["PREZZOMAX"];
            myrow["NUMEROQUOTE"] = "-";
            myrow["CONTROVALORE"] = "-";
            myrow["DATARIF"] = riga["DTPREZZOMAX"];
            table.Rows.Add(myrow);

            // The protected row reuses QUOTE as its quota count, the same value as the
            // current-position row.
            myrow = table.NewRow();
            myrow["DESCRIZIONE"] = riga["DESPROT"];
            myrow["QUOTA"] = riga["PREZZOPROT"];
            myrow["NUMEROQUOTE"] = riga["QUOTE"];
            myrow["CONTROVALORE"] = riga["CTRVIMPPROT"];
            myrow["DATARIF"] = "-";
            table.Rows.Add(myrow);

           

            return table;
        }
        #endregion
    }
}
