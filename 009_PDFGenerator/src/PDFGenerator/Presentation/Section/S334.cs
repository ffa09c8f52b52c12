/*
 * Renders the protected-capital part of the PDF report. writeSezione sets the section title and
 * stops there when the dataset's Protetti table is empty. Otherwise it writes an intro text whose
 * placeholders are filled from the first row, then calls CapitaleProtetto. CapitaleProtetto draws
 * one five-column table per row, filled from the three-row DataTable that TabellaCapitaleProtetto
 * builds, and closes with a fixed note. Each block first asks checkMargin for room and adds a page
 * when needed.
 */
using PDFGenerator.BusinessLayer;
using PDFGenerator.Presentation.Section.Tables;
using System;
using System.Data;

namespace PDFGenerator.Presentation.Section
{
    class S334 : ISezione
    {
        private string _titolo = string.Empty;
        public string Titolo
        {
            get { return _titolo; }
            set { _titolo = value; }
        }

        private string _testointroduttivo = string.Empty;
        public string TestoIntroduttivo
        {
            get { return _testointroduttivo; }
            set {_testointroduttivo = value; }     
        }

        public S334()
        {
        }

        public void writeSezione(DataThread dataThread)
        {
            
            DocumentPDF document = dataThread.DocumentPDF;
            document.setSezTitolo(dataThread.SezioneReport.Titolo);

            BusinessLayer.DataSection.DataSetS334 dataSourceS334 = (BusinessLayer.DataSection.DataSetS334)(dataThread.Data.DatiSezione);
            // With no rows, only the title appears: the intro, the tables and the closing note are
            // all skipped.
            if (dataSourceS334.Protetti.Rows.Count > 0)
            {
                // Reserves 100 units for the intro; a new page is started when checkMargin(100)
                // returns true.
                if (document.checkMargin(100)) document.addPage();
                // Placeholders are matched as exact literal tokens, so a token spelled differently
                // in the configured text stays in the output. Product and maximum-quota values
                // come from row 0 only, even when several rows follow.
                string str = dataThread.SezioneReport.TestoIntroduttivo.Replace("/$Banca$/", dataThread.NomeRete);
                str = str.Replace("$/Prodotto/$", dataSourceS334.Protetti.Rows[0]["DES_PROD"].ToString());
                str = str.Replace("$/QMaxPerc/$", dataSourceS334.Protetti.Rows[0]["QUOTA_MAX_PERC"].ToString());
                document.setChapterHeader(str, 0, 520, 8f);
                CapitaleProtetto(dataThread);
            }
        }

        private void CapitaleProtetto(DataThread dataThread)
        {
            DocumentPDF document = dataThread.DocumentPDF;
            float ValoreLast = 0f;
            BusinessLayer.DataSection.DataSetS334 data = (BusinessLayer.DataSection.DataSetS334)(dataThread.Data.DatiSezione);

            // Each row gets its own Tabella, drawn below the previous one.
            for (int i = 0; i < data.Protetti.Rows.Count; i++)
            {
                Tabella t = new Tabella();
                t.HeaderFont = 8;
                DataRow riga = data.Protetti.Rows[i];


                // Only the last row's space check also reserves 100 units for the closing note.
                // For example, with AltezzaCella 20 the earlier rows need 80 and the last one
                // needs 180.
                if (i == data.Protetti.Rows.Count - 1) { ValoreLast = 100; }

                // Four cell heights cover the header plus the three data rows built by
                // TabellaCapitaleProtetto.
                if (document.checkMargin(t.AltezzaCella * 4 + ValoreLast)) document.addPage();
                t.Header = true;
                // Anchors the table at the current vertical position and at the left margin.
                t.Y = document.getLastPos();
                t.X = document.getMargineLeft();

                string strDesIntegr = null;

                // The first column's header depends on TIP_PROD. Any unrecognised code falls back
                // to a generic label that carries Cod_Conf.
                switch (riga["TIP_PROD"].ToString())
                {
                    case "ASU1":
                        strDesIntegr = "Eltara Vita Insieme Premium             Contratto " + riga["Cod_Conf"];
                        break;
                    case "GP":
                        strDesIntegr = "GP Eligo Fondi Contratto " + riga["Cod_Conf"];
                        break;
                    default:
                        strDesIntegr = "Contratto " + riga["Cod_Conf"];
                        break;
                }

                // Column widths total 232+60+60+90+70 = 512, which fits inside the 520 width used
                // for the intro and note text. The keys must match the column names created in
                // TabellaCapitaleProtetto.
                t.Colonne.Add(new Colonna("DESCRIZIONE", strDesIntegr, 232, TipoAllineamento.SINISTRA, false, (float)7, false));
                t.Colonne.Add(new Colonna("QUOTA", "Quota (€)", 60, TipoAllineamento.DESTRA, false, (float)7, false));
                t.Colonne.Add(new Colonna("NUMEROQUOTE", "Numero Quote", 60, TipoAllineamento.DESTRA, false, (float)7, false));
                t.Colonne.Add(new Colonna("CONTROVALORE", "Controvalore (€)", 90, TipoAllineamento.DESTRA, false, (float)7, false));
                t.Colonne.Add(new Colonna("DATARIF", "Data di riferimento", 70, TipoAllineamento.DESTRA, false, (float)7, false));

                t.Draw(new DatiTabella(TabellaCapitaleProtetto(riga)), document, false);
                // Passes the drawn height less 15 to setLastPos, so the next table's Y, read
                // through getLastPos, sits just below this one.
                document.setLastPos(t.AltezzaTabella - 15);
            }

            string strNota = dataThread.SezioneReport.NotaAlternativa;
            // The printed note is this fixed Italian text. It explains that the protected quota is
            // 80% of the fund's maximum daily quota and that the protected value assumes today's
            // number of units stays constant.
            strNota =
              "(*) La quota protetta è pari all’80% della quota massima giornaliera raggiunta dal fondo dalla data di partenza: la quota massima potrebbe variare in funzione delle condizioni di mercato. Il controvalore protetto è calcolato ipotizzando che il numero delle quote si mantenga costante nel tempo e sia quindi uguale a quello disponibile alla data di produzione del report: il numero delle quote potrebbe variare nel tempo in seguito a movimentazione da parte del cliente o in seguito ad attività di ribilanciamento, prevista dal contratto.";


            document.setChapterHeader(strNota, 0, 520, 8f);
           
        }

        /// <summary>
        /// Turns one source row into three display rows: current values; the maximum quota, with
        /// units and value shown as "-"; and the protected values, with the date shown as "-". All
        /// columns are untyped, so source values are stored as given.
        /// </summary>
        private DataTable TabellaCapitaleProtetto(DataRow riga)
        {
            DataTable tb = new DataTable();
            tb.Columns.Add("DESCRIZIONE");
            tb.Columns.Add("QUOTA");
            tb.Columns.Add("NUMEROQUOTE");
            tb.Columns.Add("CONTROVALORE");
            tb.Columns.Add("DATARIF");

            DataRow nuova = tb.NewRow();
            nuova["DESCRIZIONE"] = riga["DES_PROD"];
            nuova["QUOTA"] = riga["QUOTA"];
            nuova["NUMEROQUOTE"] = riga["NUMEROQUOTE"];
            nuova["CONTROVALORE"] = riga["CONTROVALORE"];
            nuova["DATARIF"] = riga["DATARIF"];
            tb.Rows.Add(nuova);

            nuova = tb.NewRow();
            nuova["DESCRIZIONE"] = riga["DES_MAX"];
            nuova["QUOTA"] = riga["QUOTA_MAX"];
            nuova["NUMEROQUOTE"] = "-";
            nuova["CONTROVALORE"] = "-";
            nuova["DATARIF"] = riga["DATARIF_MAX"];
            tb.Rows.Add(nuova);

            nuova = tb.NewRow();
            nuova["DESCRIZIONE"] = riga["DES_PROT"];
            nuova["QUOTA"] = riga["QUOTA_PROT"];
            nuova["NUMEROQUOTE"] = riga["NUMEROQUOTE_PROT"];
            nuova["CONTROVALORE"] = riga["CONTROVALORE_PROT"];
            nuova["DATARIF"] = "-";
            tb.Rows.Add(nuova);

            return tb;
        }

        /// <summary>
        /// Writes an empty footer string with a height of 80 through setSezFooter.
        /// </summary>
        private void addNota(DocumentPDF doc)
        {
            FormatNum fnum = new FormatNum();
            string str = "";
            doc.setSezFooter(str, 80f);
  
        }

    }
}
