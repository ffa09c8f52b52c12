/*
 * Renders one report section onto a shared DocumentPDF: a financial profile table, a profile dates
 * table and a risk profile table. For monitoring reports it adds a note, one or two amount tables
 * and a footer. Which of these it draws depends on the sign of a negative current-account total
 * and on the sum of pending investment and disinvestment amounts. Both write methods read the
 * section's DataSetS95 and texts from the DataThread. They place each table at the document's last
 * position plus row counts times row heights, and end by handing a computed height to setLastPos.
 * writeSezioneOld also places slider images and a marker whose x comes from getX, and
 * getExperinceLevel builds the sentence appended to the footer.
 */
using System;
using System.Linq;
using System.Web;
using PDFGenerator.Presentation.Section.Tables;
using System.Data;
using PDFGenerator.BusinessLayer.DataSection;
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.PageElements;
using ceTe.DynamicPDF.Merger;
using System.Reflection;
using System.IO;
using GardaZa.Utilities;
using PDFGenerator.BusinessLayer;

namespace PDFGenerator.Presentation.Section
{
    /// <summary>
    /// Implements ISezione; the write methods keep no state between calls and take the document,
    /// data and texts from the DataThread each time.
    /// </summary>
    class S95 : ISezione
    {
        private string _header = "";
        private string _testoIntroduttivo = String.Empty;
        private string _testoChiusura = String.Empty;
        private TipoReport _tipologiaReport;

        #region Public Property

        public String Header   
        {
            get { return _header; }
            set { _header = value; }
        }

        public TipoReport TipologiaReport
        {
            get { return _tipologiaReport; }
            set { _tipologiaReport = value; }
        }

        public String TestoIntroduttivo
        {
            get { return _testoIntroduttivo; }
            set { _testoIntroduttivo = value; }
        }

        public String TestoChiusura
        {
            get { return _testoChiusura; }
            set { _testoChiusura = value; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Writes the sezione.
        /// </summary>
        /// <param name="dataThread">The data thread.</param>
        public void writeSezione(DataThread dataThread)
        {

            // All drawing goes through this shared document object, whose last position is read
            // repeatedly below as the base for every y coordinate.
            DocumentPDF documentPDF = dataThread.DocumentPDF;

			// recupero i dati della sezione
			DataSetS95 dataSet = (DataSetS95)dataThread.Data.DatiSezione;

            //sezione testata
            if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                documentPDF.setSezTitoloDiagnosi(dataThread.SezioneReport.Titolo);
            else
                documentPDF.setSezTitolo(dataThread.SezioneReport.Titolo);

            string text = dataThread.SezioneReport.TestoIntroduttivo;
            // Professional clients get the alternative intro text; the "$/Banca/$" placeholder in
            // whichever text is chosen is then replaced with the network name.
            text = dataThread.IsProffesionalClient ? dataThread.SezioneReport.TestoIntroduttivoAlternativo : dataThread.SezioneReport.TestoIntroduttivo;
            documentPDF.setChapterHeader(text.Replace("$/Banca/$",dataThread.NomeRete), 0, 520, 8f);


            //Profilo Finanziario			
            DatiTabella datiTabella = new DatiTabella();
            // Two-column table configured by two setCell calls, a 210-wide bold cell and a
            // 300-wide regular cell at size 8, starting at the left margin; the dates and
            // experience tables below reuse this layout.
            datiTabella.table = dataSet.Tables["Profilofinanziario"];
            datiTabella.setIsLinee(1);
            datiTabella.setCell(210, TextAlign.Center, Globals.OpenTypeFontVerdanaB, true);
            datiTabella.setCell(300, TextAlign.Center, Globals.OpenTypeFontVerdana, false, 8);
            datiTabella.setX(documentPDF.getMargineLeft());

            Tabella tabella = new Tabella();

			// Diagnosi reports use header font size 8 on every table in this section; the type is
			// upper-cased before comparing, so any letter case matches.
			if(dataThread.TipoReport.ToUpper()=="DIAGNOSI")
				tabella.HeaderFont=8;
			
			tabella.LineaFineTabella = true;

            #region ProfiloData


            // The dates table is configured here but positioned only after the profile table is
            // inserted, since its y depends on that table's height.
            DatiTabella datiTabella2 = new DatiTabella();
            datiTabella2.table = dataSet.Tables["ProfiloDate"];
            datiTabella2.setIsLinee(1);
            datiTabella2.setCell(210, TextAlign.Center, Globals.OpenTypeFontVerdanaB, true);
            datiTabella2.setCell(300, TextAlign.Center, Globals.OpenTypeFontVerdana, false, 8);
            datiTabella2.setX(documentPDF.getMargineLeft());

            Tabella tabella2 = new Tabella();
			if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
				tabella2.HeaderFont = 8;

			tabella2.LineaFineTabella = true;

            #endregion


            // The y is fixed from the current last position before insertion; later tables compute
            // their own y from the same base plus the heights of the tables above them.
            datiTabella.setY(documentPDF.getLastPos());
            documentPDF.InsertTable(tabella.getTabella(datiTabella));
            
            // Places the dates table directly below the profile table: with last position 100, 4
            // rows and row height 15, yRiga is 100 + 4 × 15 = 160.
            float yRiga = documentPDF.getLastPos() + (datiTabella.getNumRow() * datiTabella.GetRowDim());
            datiTabella2.setY(yRiga);
            
            // Height handed to setLastPos at the end: three dates-table rows, e.g. 45 for row
            // height 15, plus one row more when the experience table is drawn.
            float lastpos = datiTabella2.GetRowDim() * 3;

            // Labels and lines below are added to this page object, fetched before the dates table
            // is inserted, rather than through InsertTable.
            ImportedPage p = documentPDF.getCurrentPage();

            // Only the sum is tested below, so the note branches treat the pending amounts as zero
            // whenever the two add up to zero.
            decimal partitevcorso = dataThread.PartiteViaggiantiInvestimento + dataThread.PartiteViaggiantiDisinvestimento;

            FormatNum num = new FormatNum();

            documentPDF.InsertTable(tabella2.getTabella(datiTabella2));


            #region ProfiloRischio

            // Non-professional clients get a one-table extract of the risk data holding only the
            // experience-and-knowledge row, and lastpos grows by one row.
            if(!dataThread.IsProffesionalClient) {

                DatiTabella datiTabella3 = new DatiTabella();
                // Rows are matched on Descrizione lower-cased and compared exactly to the
                // lower-case phrase; CopyToDataTable throws when no row matches, and a null
                // Descrizione throws on ToLower, so the data must contain that row.
                datiTabella3.table = dataSet.Tables["ProfiloRischio"].AsEnumerable().Where(x=> x.Field<string>("Descrizione").ToLower().Equals("livello di esperienza e conoscenza in materia di investimenti")).CopyToDataTable();
                datiTabella3.setIsLinee(1);
                datiTabella3.setCell(210, TextAlign.Center, Globals.OpenTypeFontVerdanaB, true);
                datiTabella3.setCell(300, TextAlign.Center, Globals.OpenTypeFontVerdana, false, 8);
                datiTabella3.setX(documentPDF.getMargineLeft());

                Tabella tabella4 = new Tabella();

				if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
					tabella4.HeaderFont = 8;

				tabella4.LineaFineTabella = true;

                // Stacks this table below both previous tables: with base 100, a 4-row profile
                // table and a 2-row dates table, both 15 high, y is 100 + 60 + 30 = 190.
                datiTabella3.setY(documentPDF.getLastPos() + (datiTabella.getNumRow() * datiTabella.GetRowDim()) + (datiTabella2.getNumRow() * datiTabella2.GetRowDim()));
                documentPDF.InsertTable(tabella4.getTabella(datiTabella3));

                lastpos += datiTabella3.GetRowDim();
            }

            // The full risk table is indented 45 from the left margin with narrower cells (165 and
            // 273); it is inserted only after the row edits below.
            DatiTabella datiTabella1 = new DatiTabella();
            datiTabella1.table = dataSet.Tables["ProfiloRischio"];
            datiTabella1.setIsLinee(1);
            datiTabella1.setCell(165, TextAlign.Center, Globals.OpenTypeFontVerdanaB, true);
            datiTabella1.setCell(273, TextAlign.Center, Globals.OpenTypeFontVerdana, false);
            datiTabella1.setX(documentPDF.getMargineLeft() + 45);         

            Tabella tabella1 = new Tabella();

			if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
				tabella1.HeaderFont = 8;

			tabella1.LineaFineTabella = true;

            datiTabella1.table.Rows[0]["Valore"] = num.ConvertNum(Convert.ToDouble(datiTabella1.table.Rows[0]["Valore"])) + "%";

            #endregion

            // Monitoring reports add the pending-operations note, amount tables and footer; any
            // other report type only inserts the risk table followed by the dates table.
            if (dataThread.ReportType().TipoReport == TipoReport.MONITORAGGIO)
            {

                string message = String.Empty;
                // The third risk row's value selects the footer sentence; it must be read before
                // Delete, because a deleted row's current values can no longer be accessed.
                message = this.getExperinceLevel(datiTabella1.table.Rows[2]["Valore"].ToString(), dataThread.NomeRete);
                
                // Row 2 is dropped from the drawn risk table; its content reaches the page only
                // through the footer message.
                datiTabella1.table.Rows[2].Delete();

                documentPDF.InsertTable(tabella1.getTabella(datiTabella1));

                // Four layouts keyed on the negative current-account total and the pending sum;
                // when the total is positive and the sum is non-zero, none of them matches and no
                // note, amount table or footer is drawn.
                if (dataThread.TotalNegativeCurrentAccountValue >= 0 && partitevcorso == 0)
                {


                    // The note sits four dates-table rows below the last position, in a 500×30 box
                    // at the dates table's x; with row height 15 it starts 60 points down.
                    p.Elements.Add(new Label(string.Format(PDFGenerator.Resource.S95_NotaOperazioniInCorsZero, dataThread.NomeRete), datiTabella2.getX(), documentPDF.getLastPos() + (datiTabella2.GetRowDim() * 4), 500, 30, Globals.OpenTypeFontVerdana, 8F));

                    DatiTabella datiTabella4 = new DatiTabella();

                    // Nothing pending and no negative balance: only the Totali table is drawn,
                    // with no header and no page break. Its position is passed to the constructor,
                    // seven dates rows below the last position.
                    datiTabella4.table = dataSet.Tables["Totali"];

					Tabella tabella5 = new Tabella(documentPDF.getMargineLeft(), documentPDF.getLastPos() + (datiTabella2.GetRowDim() * 7));

					if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
						tabella5.HeaderFont = 8;

					tabella5.SaltoPagina = false;
                    tabella5.Header = false;
                    tabella5.Colonne.Add(new Colonna("Descrizione", "", 130, TipoAllineamento.SINISTRA, true, 9,true));
                    tabella5.Colonne.Add(new Colonna("Controvalore", "", 150, TipoAllineamento.DESTRA, true, 9,true));
                   
					tabella5.Draw(datiTabella4, documentPDF, false);


					// Footer text is the monitoring note formatted with the network name, followed
					// by the experience sentence; its offset is six dates rows plus one totals
					// row.
					documentPDF.setSezFooter(String.Format(PDFGenerator.Resource.S95_Monitoring_Note, dataThread.NomeRete) + " " + message,
                        (datiTabella2.GetRowDim() * 6) + datiTabella4.GetRowDim(), 0f, 9f);
                }
                else if (dataThread.TotalNegativeCurrentAccountValue < 0 && partitevcorso == 0)
                {
                    // Negative account with nothing pending: a note, a grey separator at the
                    // bottom of the note box, the Dati detail table and then the Totali table
                    // below it.
                    p.Elements.Add(new Label(string.Format(PDFGenerator.Resource.S95_NotaOperazioniInCorsoZero_CCNegativo, dataThread.NomeRete), datiTabella2.getX(), documentPDF.getLastPos() + (datiTabella2.GetRowDim() * 4), 500, 30, Globals.OpenTypeFontVerdana, 8F));

                    // The separator lies 30 below the note's top, matching the label height, and
                    // runs from 5 left of the margin to 285 right of it, 2 points thick.
                    p.Elements.Add(new Line(documentPDF.getMargineLeft() - 5, documentPDF.getLastPos() + (datiTabella2.GetRowDim() * 4) + 30, documentPDF.getMargineLeft() + 285, documentPDF.getLastPos() + (datiTabella2.GetRowDim() * 4) + 30, 2f, new RgbColor(232, 236, 237)));
                    
                    DatiTabella datiTabella4 = new DatiTabella();

                    datiTabella4.table = dataSet.Tables["Dati"];

                    // Detail table at seven dates rows down, e.g. last position + 105 for row
                    // height 15.
                    Tabella tabella5 = new Tabella(documentPDF.getMargineLeft(), documentPDF.getLastPos() + (datiTabella2.GetRowDim() * 7));

					if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
						tabella5.HeaderFont = 8;

					tabella5.DimensioneLinea = 2;
                    tabella5.Colonne.Add(new Colonna("Descrizione", "", 130, TipoAllineamento.SINISTRA, false,8F,false));
                    tabella5.Colonne.Add(new Colonna("Controvalore", "", 150, TipoAllineamento.DESTRA, false,8F,false));
                  
					tabella5.Draw(datiTabella4, documentPDF, false);

                    DatiTabella datiTabella5 = new DatiTabella();

                    datiTabella5.table = dataSet.Tables["Totali"];

					// Totals start two risk-table rows below the detail table's start: with both
					// row heights 15, that is last position + 105 + 30 = 135.
					Tabella tabella6 = new Tabella(documentPDF.getMargineLeft(), documentPDF.getLastPos() + (datiTabella2.GetRowDim() * 7) + (datiTabella1.GetRowDim() * 2));

					if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
						tabella6.HeaderFont = 8;

					tabella6.Colonne.Add(new Colonna("Descrizione", "", 130, TipoAllineamento.SINISTRA, true,9F,true));
                    tabella6.Colonne.Add(new Colonna("Controvalore", "", 150, TipoAllineamento.DESTRA, true,9F,true));

					tabella6.Draw(datiTabella5, documentPDF, false);

					// The footer offset adds the same two risk rows so the footer follows the
					// totals table.
					documentPDF.setSezFooter(String.Format(PDFGenerator.Resource.S95_Monitoring_Note, dataThread.NomeRete) + " " + message,
						(datiTabella2.GetRowDim() * 6) + (datiTabella1.GetRowDim() * 2) + datiTabella5.GetRowDim(), 0f, 9f);
                    
                }
                else if (dataThread.TotalNegativeCurrentAccountValue < 0 && partitevcorso != 0)
                {

                    // Negative account with pending amounts: same layout as the previous case, but
                    // with 9-point detail columns and a three-row gap before the totals.
                    p.Elements.Add(new Label(string.Format(PDFGenerator.Resource.S95_NotaOperazioniInCorsoNotZero_CCNegativo, dataThread.NomeRete), datiTabella2.getX(), documentPDF.getLastPos() + (datiTabella2.GetRowDim() * 4), 500, 30, Globals.OpenTypeFontVerdana, 8F));

                    p.Elements.Add(new Line(documentPDF.getMargineLeft() - 5, documentPDF.getLastPos() + (datiTabella2.GetRowDim() * 4) + 30, documentPDF.getMargineLeft() + 285, documentPDF.getLastPos() + (datiTabella2.GetRowDim() * 4) + 30, 2f, new RgbColor(232, 236, 237)));
                    
                    DatiTabella datiTabella4 = new DatiTabella();
                    datiTabella4.table = dataSet.Tables["Dati"];
                    Tabella tabella5 = new Tabella(documentPDF.getMargineLeft(), documentPDF.getLastPos() + (datiTabella2.GetRowDim() * 7));

					if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
						tabella5.HeaderFont = 8;

					tabella5.DimensioneLinea = 2;

                    tabella5.Colonne.Add(new Colonna("Descrizione", "", 130, TipoAllineamento.SINISTRA, false,9F,false));
                    tabella5.Colonne.Add(new Colonna("Controvalore", "", 150, TipoAllineamento.DESTRA, false,9F,false));
                    
					tabella5.Draw(datiTabella4, documentPDF, false);

                    DatiTabella datiTabella5 = new DatiTabella();
                    datiTabella5.table = dataSet.Tables["Totali"];
                    // Three risk rows instead of two: with row height 15 the totals start at last
                    // position + 105 + 45 = 150.
                    Tabella tabella6 = new Tabella(documentPDF.getMargineLeft(), documentPDF.getLastPos() + (datiTabella2.GetRowDim() * 7) + (datiTabella1.GetRowDim() * 3));

					if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
						tabella6.HeaderFont = 8;

					tabella6.Colonne.Add(new Colonna("Descrizione", "", 130, TipoAllineamento.SINISTRA, true,9F,true));
                    tabella6.Colonne.Add(new Colonna("Controvalore", "", 150, TipoAllineamento.DESTRA, true,9F,true));

					tabella6.Draw(datiTabella5, documentPDF, false);
					
                    documentPDF.setSezFooter(String.Format(PDFGenerator.Resource.S95_Monitoring_Note, dataThread.NomeRete) + " " + message,
						(datiTabella2.GetRowDim() * 6) + (datiTabella1.GetRowDim() * 3) + datiTabella5.GetRowDim(), 0f, 9f);
                }
                else if (dataThread.TotalNegativeCurrentAccountValue == 0 && partitevcorso != 0)
                {

                    // Zero account with pending amounts reuses the negative-account note resource
                    // and the two-row gap before the totals.
                    p.Elements.Add(new Label(string.Format(PDFGenerator.Resource.S95_NotaOperazioniInCorsoNotZero_CCNegativo, dataThread.NomeRete), datiTabella2.getX(), documentPDF.getLastPos() + (datiTabella2.GetRowDim() * 4), 500, 30, Globals.OpenTypeFontVerdana, 8F));

                    p.Elements.Add(new Line(documentPDF.getMargineLeft() - 5, documentPDF.getLastPos() + (datiTabella2.GetRowDim() * 4) + 30, documentPDF.getMargineLeft() + 285, documentPDF.getLastPos() + (datiTabella2.GetRowDim() * 4) + 30, 2f, new RgbColor(232, 236, 237)));
                   
                    DatiTabella datiTabella4 = new DatiTabella();
                    
                    datiTabella4.table = dataSet.Tables["Dati"];

					Tabella tabella5 = new Tabella(documentPDF.getMargineLeft(), documentPDF.getLastPos() + (datiTabella2.GetRowDim() * 7));

					if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
						tabella5.HeaderFont = 8;

					tabella5.DimensioneLinea = 2;
                    tabella5.Colonne.Add(new Colonna("Descrizione", "", 130, TipoAllineamento.SINISTRA, false,9F,false));
                    tabella5.Colonne.Add(new Colonna("Controvalore", "", 150, TipoAllineamento.DESTRA, false,9F, false));

					tabella5.Draw(datiTabella4, documentPDF, false);

                    DatiTabella datiTabella5 = new DatiTabella();

                    datiTabella5.table = dataSet.Tables["Totali"];

					Tabella tabella6 = new Tabella(documentPDF.getMargineLeft(), documentPDF.getLastPos() + (datiTabella2.GetRowDim() * 7) + (datiTabella1.GetRowDim() * 2));

					if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
						tabella6.HeaderFont = 8;

					tabella6.Colonne.Add(new Colonna("Descrizione", "", 130, TipoAllineamento.SINISTRA, true,9F,true));
                    tabella6.Colonne.Add(new Colonna("Controvalore", "", 150, TipoAllineamento.DESTRA, true,9F,true));

					tabella6.Draw(datiTabella5, documentPDF, false);


					// This inline text replaces the monitoring note resource; it ends mid-sentence
					// so that the experience message appended after it completes the statement.
					String diagnosi = "{0} effettua inoltre una verifica sulla complessità degli strumenti finanziari da lei detenuti.\r\n" +
									"Sulla base delle informazioni da lei fornite nel questionario di profilatura,";


					// This is the only footer in writeSezione drawn with 7-point text.
					documentPDF.setSezFooter(String.Format(diagnosi, dataThread.NomeRete) + " " + message,
						(datiTabella2.GetRowDim() * 6) + (datiTabella1.GetRowDim() * 2) + datiTabella5.GetRowDim(), 0f, 7f);
                }
            }
            else
            {
                // Outside monitoring the third risk row is still removed before drawing, and no
                // footer message is built.
                datiTabella1.table.Rows[2].Delete();

                documentPDF.InsertTable(tabella1.getTabella(datiTabella1));
                documentPDF.InsertTable(tabella2.getTabella(datiTabella2));
           }
            // lastpos holds only row heights (45 or 60 for row height 15), not the last position
            // plus those heights.
            documentPDF.setLastPos(lastpos);
        }

        /// <summary>
        /// Writes the sezione old.
        /// </summary>
        /// <param name="dataThread">The data thread.</param>
        public void writeSezioneOld(DataThread dataThread)
        {

            DocumentPDF documentPDF = dataThread.DocumentPDF;

            // recupero i dati della sezione
            DataSetS95 dataSet = (DataSetS95)dataThread.Data.DatiSezione;

            //sezione testata
            if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                documentPDF.setSezTitoloDiagnosi(dataThread.SezioneReport.Titolo);
            else
                documentPDF.setSezTitolo(dataThread.SezioneReport.Titolo);

            string text = dataThread.SezioneReport.TestoIntroduttivo;
            // For network code "S" one fixed name in the intro text is replaced by another. The
            // text then goes to setChapterHeader without the placeholder replacement or layout
            // arguments used in writeSezione.
            if (dataThread.Rete.ToUpper() == "S")
                text = text.Replace("Eltara", "Galvonex Invest");


            documentPDF.setChapterHeader(text);


            //Profilo Finanziario			
            DatiTabella datiTabella = new DatiTabella();
            datiTabella.table = dataSet.Tables["Profilofinanziario"];
            datiTabella.setIsLinee(1);
            datiTabella.setCell(210, TextAlign.Center, Globals.OpenTypeFontVerdanaB, true);
            // Same three tables as in writeSezione, but with 273-wide value cells and no explicit
            // font size.
            datiTabella.setCell(273, TextAlign.Center, Globals.OpenTypeFontVerdana, false);
            datiTabella.setX(documentPDF.getMargineLeft());

            Tabella tabella = new Tabella();

			if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
				tabella.HeaderFont = 8;

			tabella.LineaFineTabella = true;

            DatiTabella datiTabella1 = new DatiTabella();
            datiTabella1.table = dataSet.Tables["ProfiloRischio"];
            datiTabella1.setIsLinee(1);
            datiTabella1.setCell(165, TextAlign.Center, Globals.OpenTypeFontVerdanaB, true);
            datiTabella1.setCell(273, TextAlign.Center, Globals.OpenTypeFontVerdana, false);
            datiTabella1.setX(documentPDF.getMargineLeft() + 45);


            Tabella tabella1 = new Tabella();

			if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
				tabella1.HeaderFont = 8;

			tabella1.LineaFineTabella = true;

            DatiTabella datiTabella2 = new DatiTabella();
            datiTabella2.table = dataSet.Tables["ProfiloDate"];
            datiTabella2.setIsLinee(1);
            datiTabella2.setCell(210, TextAlign.Center, Globals.OpenTypeFontVerdanaB, true);
            datiTabella2.setCell(273, TextAlign.Center, Globals.OpenTypeFontVerdana, false);
            datiTabella2.setX(documentPDF.getMargineLeft());

            Tabella tabella2 = new Tabella();

			if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
				tabella2.HeaderFont = 8;

			tabella2.LineaFineTabella = true;

            datiTabella.setY(documentPDF.getLastPos());
            documentPDF.InsertTable(tabella.getTabella(datiTabella));

            // In this method the risk table follows the profile table directly, and the dates
            // table follows the risk table.
            float yRiga = documentPDF.getLastPos() + (datiTabella.getNumRow() * datiTabella.GetRowDim());
            datiTabella1.setY(yRiga);

            // The dates table starts one row short of the risk table's current height: with 4 risk
            // rows of 15, yRiga3 is yRiga + 45. The third risk row is deleted later, before
            // drawing.
            float yRiga3 = yRiga + ((datiTabella1.getNumRow()-1) * datiTabella1.GetRowDim());
            datiTabella2.setY(yRiga3);

            // Four dates rows, e.g. 60 for row height 15, handed to setLastPos at the end.
            float lastpos = datiTabella2.GetRowDim() * 4;


            ImportedPage p = documentPDF.getCurrentPage();

            // Resource names come from app settings; GetManifestResourceStream returns null when
            // no embedded resource has that name.
            string file = UtilityManager.getAppSetting("Slider");

			Assembly asm = Assembly.GetExecutingAssembly();
			
			Stream stream = asm.GetManifestResourceStream(file);

            // Slider images sit at x 317, scaled to 0.25, 0.7 of a risk row below the last
            // position; the credit-risk slider is one risk row lower.
            p.Elements.Add(new Image(stream, 317, documentPDF.getLastPos() + (datiTabella1.GetRowDim() * 0.7f), 0.25f));

            file = UtilityManager.getAppSetting("SliderRischioCredito");
            Stream stream2 = asm.GetManifestResourceStream(file);

            p.Elements.Add(new Image(stream2, 317, documentPDF.getLastPos() + (datiTabella1.GetRowDim() * 0.7f) + datiTabella1.GetRowDim(), 0.25f));


            file = UtilityManager.getAppSetting("MarkerLarge");
            Stream stream3 = asm.GetManifestResourceStream(file);

            // Read before the cell is overwritten with its percent string below, since getX
            // matches against the unformatted value.
            float var = Convert.ToSingle(datiTabella1.table.Rows[0]["Valore"]);

            // var.ToString uses the current culture, so the match in getX depends on that
            // formatting as well as on the SoglieVar strings.
            float x = getX(var.ToString());
            // The marker shares the y of the first slider, so it lines up with that image.
            float y = documentPDF.getLastPos() + (datiTabella1.GetRowDim() * 0.7f);

            
            decimal partitevcorso = dataThread.PartiteViaggiantiInvestimento + dataThread.PartiteViaggiantiDisinvestimento;

            FormatNum num = new FormatNum();

            
            datiTabella1.table.Rows[0]["Valore"] = num.ConvertNum(Convert.ToDouble(datiTabella1.table.Rows[0]["Valore"])) + "%";

            if (dataThread.ReportType().TipoReport == TipoReport.MONITORAGGIO)
            {

                string message = String.Empty;
                message = this.getExperinceLevel(datiTabella1.table.Rows[2]["Valore"].ToString(), dataThread.NomeRete);
                
                datiTabella1.table.Rows[2].Delete();
                
                // Here the risk and dates tables are both inserted before the note, using the y
                // values computed above.
                documentPDF.InsertTable(tabella1.getTabella(datiTabella1));
                documentPDF.InsertTable(tabella2.getTabella(datiTabella2));

                // The same four branches and coordinates as in writeSezione follow, positioned
                // from the last position after both tables.
                if (dataThread.TotalNegativeCurrentAccountValue >= 0 && partitevcorso == 0)
                {


                    p.Elements.Add(new Label(string.Format(PDFGenerator.Resource.S95_NotaOperazioniInCorsZero, dataThread.NomeRete), datiTabella2.getX(), documentPDF.getLastPos() + (datiTabella2.GetRowDim() * 4), 500, 30, Globals.OpenTypeFontVerdana, 8F));

                    DatiTabella datiTabella4 = new DatiTabella();

                    datiTabella4.table = dataSet.Tables["Totali"];

					Tabella tabella5 = new Tabella(documentPDF.getMargineLeft(), documentPDF.getLastPos() + (datiTabella2.GetRowDim() * 7));

					if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
						tabella5.HeaderFont = 8;

					tabella5.SaltoPagina = false;
                    tabella5.Header = false;
                    tabella5.Colonne.Add(new Colonna("Descrizione", "", 130, TipoAllineamento.SINISTRA, true, 9,true));
                    tabella5.Colonne.Add(new Colonna("Controvalore", "", 150, TipoAllineamento.DESTRA, true, 9,true));

					tabella5.Draw(datiTabella4, documentPDF, false);
					
					documentPDF.setSezFooter(String.Format(PDFGenerator.Resource.S95_Monitoring_Note, dataThread.NomeRete) + " " + message,
						(datiTabella2.GetRowDim() * 6) + datiTabella4.GetRowDim(), 0f, 9f);
                }
                else if (dataThread.TotalNegativeCurrentAccountValue < 0 && partitevcorso == 0)
                {
                    p.Elements.Add(new Label(string.Format(PDFGenerator.Resource.S95_NotaOperazioniInCorsoZero_CCNegativo, dataThread.NomeRete), datiTabella2.getX(), documentPDF.getLastPos() + (datiTabella2.GetRowDim() * 4), 500, 30, Globals.OpenTypeFontVerdana, 8F));
                    p.Elements.Add(new Line(documentPDF.getMargineLeft() - 5, documentPDF.getLastPos() + (datiTabella2.GetRowDim() * 4) + 30, documentPDF.getMargineLeft() + 285, documentPDF.getLastPos() + (datiTabella2.GetRowDim() * 4) + 30, 2f, new RgbColor(232, 236, 237)));

                    DatiTabella datiTabella4 = new DatiTabella();
                    datiTabella4.table = dataSet.Tables["Dati"];
                    Tabella tabella5 = new Tabella(documentPDF.getMargineLeft(), documentPDF.getLastPos() + (datiTabella2.GetRowDim() * 7));

					if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
						tabella5.HeaderFont = 8;

					tabella5.DimensioneLinea = 2;
                    tabella5.Colonne.Add(new Colonna("Descrizione", "", 130, TipoAllineamento.SINISTRA, false,8F,false));
                    tabella5.Colonne.Add(new Colonna("Controvalore", "", 150, TipoAllineamento.DESTRA, false,8F,false));

					tabella5.Draw(datiTabella4, documentPDF, false);

                    DatiTabella datiTabella5 = new DatiTabella();
                    datiTabella5.table = dataSet.Tables["Totali"];
                    Tabella tabella6 = new Tabella(documentPDF.getMargineLeft(), documentPDF.getLastPos() + (datiTabella2.GetRowDim() * 7) + (datiTabella1.GetRowDim() * 2));

					if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
						tabella6.HeaderFont = 8;

                    tabella6.Colonne.Add(new Colonna("Descrizione", "", 130, TipoAllineamento.SINISTRA, true,9F,true));
                    tabella6.Colonne.Add(new Colonna("Controvalore", "", 150, TipoAllineamento.DESTRA, true,9F,true));

					tabella6.Draw(datiTabella5, documentPDF, false);

					documentPDF.setSezFooter(String.Format(PDFGenerator.Resource.S95_Monitoring_Note, dataThread.NomeRete) + " " + message,
						(datiTabella2.GetRowDim() * 6) + (datiTabella1.GetRowDim() * 2) + datiTabella5.GetRowDim(), 0f, 9f);

                }
                else if (dataThread.TotalNegativeCurrentAccountValue < 0 && partitevcorso != 0)
                {

                    p.Elements.Add(new Label(string.Format(PDFGenerator.Resource.S95_NotaOperazioniInCorsoNotZero_CCNegativo, dataThread.NomeRete), datiTabella2.getX(), documentPDF.getLastPos() + (datiTabella2.GetRowDim() * 4), 500, 30, Globals.OpenTypeFontVerdana, 8F));
                    p.Elements.Add(new Line(documentPDF.getMargineLeft() - 5, documentPDF.getLastPos() + (datiTabella2.GetRowDim() * 4) + 30, documentPDF.getMargineLeft() + 285, documentPDF.getLastPos() + (datiTabella2.GetRowDim() * 4) + 30, 2f, new RgbColor(232, 236, 237)));
                   
                    DatiTabella datiTabella4 = new DatiTabella();
                    datiTabella4.table = dataSet.Tables["Dati"];
                    Tabella tabella5 = new Tabella(documentPDF.getMargineLeft(), documentPDF.getLastPos() + (datiTabella2.GetRowDim() * 7));

					if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
						tabella5.HeaderFont = 8;

					tabella5.DimensioneLinea = 2;
                    tabella5.Colonne.Add(new Colonna("Descrizione", "", 130, TipoAllineamento.SINISTRA, false,9F,false));
                    tabella5.Colonne.Add(new Colonna("Controvalore", "", 150, TipoAllineamento.DESTRA, false,9F,false));

					tabella5.Draw(datiTabella4, documentPDF, false);
                    

                    DatiTabella datiTabella5 = new DatiTabella();
                    datiTabella5.table = dataSet.Tables["Totali"];
                    Tabella tabella6 = new Tabella(documentPDF.getMargineLeft(), documentPDF.getLastPos() + (datiTabella2.GetRowDim() * 7) + (datiTabella1.GetRowDim() * 3));

					if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
						tabella6.HeaderFont = 8;

					tabella6.Colonne.Add(new Colonna("Descrizione", "", 130, TipoAllineamento.SINISTRA, true,9F,true));
                    tabella6.Colonne.Add(new Colonna("Controvalore", "", 150, TipoAllineamento.DESTRA, true,9F,true));

					tabella6.Draw(datiTabella5, documentPDF, false);

					documentPDF.setSezFooter(String.Format(PDFGenerator.Resource.S95_Monitoring_Note, dataThread.NomeRete) + " " + message,
						(datiTabella2.GetRowDim() * 6) + (datiTabella1.GetRowDim() * 3) + datiTabella5.GetRowDim(), 0f, 9f);
                }
                else if (dataThread.TotalNegativeCurrentAccountValue == 0 && partitevcorso != 0)
                {

                    p.Elements.Add(new Label(string.Format(PDFGenerator.Resource.S95_NotaOperazioniInCorsoNotZero_CCNegativo, dataThread.NomeRete), datiTabella2.getX(), documentPDF.getLastPos() + (datiTabella2.GetRowDim() * 4), 500, 30, Globals.OpenTypeFontVerdana, 8F));
                    p.Elements.Add(new Line(documentPDF.getMargineLeft() - 5, documentPDF.getLastPos() + (datiTabella2.GetRowDim() * 4) + 30, documentPDF.getMargineLeft() + 285, documentPDF.getLastPos() + (datiTabella2.GetRowDim() * 4) + 30, 2f, new RgbColor(232, 236, 237)));
                   
                    DatiTabella datiTabella4 = new DatiTabella();
                    datiTabella4.table = dataSet.Tables["Dati"];
                    Tabella tabella5 = new Tabella(documentPDF.getMargineLeft(), documentPDF.getLastPos() + (datiTabella2.GetRowDim() * 7));

					if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
						tabella5.HeaderFont = 8;
					

					tabella5.DimensioneLinea = 2;
                    tabella5.Colonne.Add(new Colonna("Descrizione", "", 130, TipoAllineamento.SINISTRA, false,9F, false));
                    tabella5.Colonne.Add(new Colonna("Controvalore", "", 150, TipoAllineamento.DESTRA, false,9F, false));
                   
					tabella5.Draw(datiTabella4, documentPDF, false);

                    DatiTabella datiTabella5 = new DatiTabella();

                    datiTabella5.table = dataSet.Tables["Totali"];
                    Tabella tabella6 = new Tabella(documentPDF.getMargineLeft(), documentPDF.getLastPos() + (datiTabella2.GetRowDim() * 7) + (datiTabella1.GetRowDim() * 2));

					if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
						tabella6.HeaderFont = 8;

					tabella6.Colonne.Add(new Colonna("Descrizione", "", 130, TipoAllineamento.SINISTRA, true,9F,true));
                    tabella6.Colonne.Add(new Colonna("Controvalore", "", 150, TipoAllineamento.DESTRA, true,9F,true));
                    
					tabella6.Draw(datiTabella5, documentPDF, false);

					String diagnosi = "{0} effettua inoltre una verifica sulla complessità degli strumenti finanziari da lei detenuti.\r\n" +
									"Sulla base delle informazioni da lei fornite nel questionario di profilatura,";

					// Unlike in writeSezione, this inline footer uses 9-point text.
					documentPDF.setSezFooter(String.Format(diagnosi, dataThread.NomeRete) + " " + message,
						(datiTabella2.GetRowDim() * 6) + (datiTabella1.GetRowDim() * 2) + datiTabella5.GetRowDim(), 0f, 9f);
                }
            }
            else
            {
                datiTabella1.table.Rows[2].Delete();

                documentPDF.InsertTable(tabella1.getTabella(datiTabella1));
                documentPDF.InsertTable(tabella2.getTabella(datiTabella2));
            }

            // The marker is added last, after both sliders, so it is placed over them in drawing
            // order; stream3 was opened before the branches.
            p.Elements.Add(new Image(stream3, x, y, 0.25f));
            documentPDF.setLastPos(lastpos);
        }

        /// <summary>
        /// Maps the varmassimo string to a marker x. Thresholds are checked in order sVar1 to
        /// sVar5, and the first exact match adds its offset plus 25 to 292, e.g. sVar3 gives 292 +
        /// 42 + 25 = 359. Anything else returns 292.
        /// </summary>
        private float getX(String varmassimo)
        {
            float x = 292f;
            if (varmassimo == SoglieVar.sVar1)
                return x + 7 + 25;
            else if (varmassimo == SoglieVar.sVar2)
                return x + 21 + 25;
            else if (varmassimo == SoglieVar.sVar3)
                return x + 42 + 25;
            else if (varmassimo == SoglieVar.sVar4)
                return x + 70 + 25;
            else if (varmassimo == SoglieVar.sVar5)
                return x + 107 + 25;
            else 
                return x;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Turns the experience level into a sentence naming the network: "1" deems only
        /// low-complexity instruments adequate, "2" low and medium, "3" all instruments in the
        /// portfolio; anything else yields an empty string.
        /// </summary>
        private String getExperinceLevel(String experinceLevel,String reteName) {
            int value;
            string messager = string.Empty;

            // TryParse only screens out non-numeric input; the switch compares the original text,
            // so " 1" or "01" parse but still fall to the default and return empty.
            if (int.TryParse(experinceLevel, out value))
            {
                String message1 = @"{0} ritiene adeguati al suo profilo finanziario tutti gli strumenti finanziari aventi complessità bassa. Ritiene invece non adeguati strumenti aventi complessità media o alta.";
                String message2 = @"{0} ritiene adeguati al suo profilo finanziario tutti gli strumenti finanziari aventi complessità bassa o media. Ritiene invece non adeguati strumenti aventi complessità alta.";
                String message3 = @"{0} ritiene adeguati al suo profilo finanziario tutti gli strumenti finanziari presenti nel suo portafoglio.";

                switch (experinceLevel)
                {
                    case "1":
                        messager = String.Format(message1, reteName);
                        break;
                    case "2":
                        messager = String.Format(message2, reteName);
                        break;
                    case "3":
                        messager = String.Format(message3, reteName);
                        break;
                    default:
                        messager = string.Empty;
                        break;
                }


                return messager;

            }

            else
            {
                return string.Empty;
            }
        }

        #endregion


    }
}
