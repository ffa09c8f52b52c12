/*
 * Draws one report section onto the shared PDF document: a financial-profile table, a risk-profile
 * table and a dates table, followed by notes whose content depends on the report type.
 * writeSezione takes everything from the DataThread it is given. It reads the current page and
 * vertical position from that DataThread's DocumentPDF, and writes the next position back through
 * setLastPos so that later content starts below this section. Monitoring reports get slider
 * images, an experience-level message built by getExperinceLevel, a note chosen by account balance
 * and pending operations, totals tables and a footer. Other reports filter rows out of the risk
 * table and add a short footnote. Most vertical offsets are multiples of the 30-point row height
 * set on each table.
 */
using System;
using System.Linq;
using System.Data;
using PDFGenerator.Presentation.Section;
using PDFGenerator.Presentation.Section.Tables;
using System.IO;
using PDFGenerator.BusinessLayer.DataSection;
using ceTe.DynamicPDF.Merger;
using ceTe.DynamicPDF;
using PDFGenerator.BusinessLayer;
using ceTe.DynamicPDF.PageElements;
using System.Reflection;
using GardaZa.Utilities;

namespace PDFGenerator.Presentation.Section
{
    /// <summary>
    /// Section renderer; the properties only store values, and all drawing happens in writeSezione.
    /// </summary>
    class S151 : ISezione
    {
        private string _header = "";
        private string _testoIntroduttivo = string.Empty;
        private string _testoChiusura = string.Empty;
        private TipoReport _tipologiaReport;

        public string Header
        {
            get { return _header; }
            set { _header = value; }
        }

        public PDFGenerator.BusinessLayer.TipoReport TipologiaReport
        {
            get
            {
                return _tipologiaReport;
            }
            set
            {
                _tipologiaReport = value;
            }
        }

        public string TestoIntroduttivo
        {
            get { return _testoIntroduttivo; }
            set { _testoIntroduttivo = value; }
        }

        public string TestoChiusura
        {
            get { return _testoChiusura; }
            set { _testoChiusura = value; }
        }



        /// <summary>
        /// Renders the section in one pass: header, profile table, the other two tables, then notes
        /// and setLastPos. The section data must hold Profilofinanziario, ProfiloRischio and
        /// ProfiloDate, plus Totali and Dati for the monitoring note blocks.
        /// </summary>
        public void writeSezione(PDFGenerator.BusinessLayer.DataThread dataThread)
        {

            DocumentPDF doc = dataThread.DocumentPDF;
            // The cast throws InvalidCastException if the section data is any other type.
            DataSetS151 dataAss = (DataSetS151)dataThread.Data.DatiSezione;


            doc.setSezTitoloDiagnosi(dataThread.SezioneReport.Titolo);
            // Professional clients get the alternative intro text; the /$Banca$/ placeholder in it
            // is then replaced with the network name.
            string intro = dataThread.IsProffesionalClient? dataThread.SezioneReport.TestoIntroduttivoAlternativo: dataThread.SezioneReport.TestoIntroduttivo;
            doc.setChapterHeader(intro.Replace("/$Banca$/", dataThread.NomeRete), 0, 520, 8);

            // Profile table layout: rows 30 high, a 210-wide column in the bold font and a
            // 300-wide column at size 8, starting at the left margin; its y is set only just
            // before insertion.
            DatiTabella datiTabella = new DatiTabella();
            datiTabella.table = dataAss.Tables["Profilofinanziario"];
            datiTabella.SetRowDim(30);
            datiTabella.setIsLinee(1);
            datiTabella.setCell(210, TextAlign.Left, Globals.OpenTypeFontVerdanaB, true);
            datiTabella.setCell(300, TextAlign.Left, Globals.OpenTypeFontVerdana, false, 8);
            datiTabella.setX(doc.getMargineLeft());

            Tabella tabella = new Tabella();
            // The comparison is case-insensitive because of ToUpper; only DIAGNOSI reports get
            // header font 8 on this table.
            if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                tabella.HeaderFont = 8;

            tabella.LineaFineTabella = true;

            DatiTabella datiTabella2 = new DatiTabella();

            // tabella3 draws the risk table, without the end-of-table line that the profile and
            // dates tables get.
            Tabella tabella3 = new Tabella();
            tabella3.LineaFineTabella = false;

            // Monitoring reports keep every risk row, including the experience row that is read
            // and deleted later, and indent the table 45 points.
            if (dataThread.ReportType().TipoReport == TipoReport.MONITORAGGIO)
            {
                datiTabella2.table = dataAss.Tables["ProfiloRischio"];
                datiTabella2.setIsLinee(1);
                datiTabella2.setX(doc.getMargineLeft() + 45);
                datiTabella2.setCell(210, TextAlign.Left, Globals.OpenTypeFontVerdanaB, true);
                datiTabella2.setCell(300, TextAlign.Left, Globals.OpenTypeFontVerdana, false, 8);

            }
            else
            {
                tabella3.HeaderFont = 8;
                // Other reports drop rows by lower-cased Descrizione: the maximum credit risk row
                // and the experince row always, and the experience-and-knowledge row too for
                // professional clients. CopyToDataTable builds a new table, and it throws
                // InvalidOperationException if no rows are left.
                if (dataThread.IsProffesionalClient)
                    datiTabella2.table = dataAss.Tables["ProfiloRischio"].AsEnumerable().Where(x => x.Field<string>("Descrizione").ToLower() != "rischio credito massimo" && 
                        x.Field<string>("Descrizione").ToLower() != "experince" && 
                        x.Field<string>("Descrizione").ToLower() != "livello di esperienza e conoscenza in materia di investimenti").CopyToDataTable();
                else
                    datiTabella2.table = dataAss.Tables["ProfiloRischio"].AsEnumerable().Where(x => x.Field<string>("Descrizione").ToLower() != "rischio credito massimo" && x.Field<string>("Descrizione").ToLower() != "experince").CopyToDataTable();

                datiTabella2.setIsLinee(1);
                datiTabella2.setX(doc.getMargineLeft());
                datiTabella2.setCell(210, TextAlign.Left, Globals.OpenTypeFontVerdanaB, true);
                datiTabella2.setCell(300, TextAlign.Left, Globals.OpenTypeFontVerdana, false, 8);
            }

            // Set after the branch so both layouts use 30-point rows for the risk table.
            datiTabella2.SetRowDim(30);

            // The dates table uses the same two-column layout as the profile table.
            DatiTabella datiTabella5 = new DatiTabella();
            datiTabella5.table = dataAss.Tables["ProfiloDate"];
            datiTabella5.setIsLinee(1);
            datiTabella5.setCell(210, TextAlign.Left, Globals.OpenTypeFontVerdanaB, true);
            datiTabella5.setCell(300, TextAlign.Left, Globals.OpenTypeFontVerdana, false, 8);
            datiTabella5.setX(doc.getMargineLeft());

            Tabella tabella5 = new Tabella();
            if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                tabella5.HeaderFont = 8;

            tabella5.LineaFineTabella = true;

            datiTabella5.SetRowDim(30);

            // The profile table is placed at the current document position; every y computed below
            // starts from getLastPos plus the profile table's height.
            datiTabella.setY(doc.getLastPos());
            doc.InsertTable(tabella.getTabella(datiTabella));

            float yPosEnd;

            // Captured once, after the profile table is inserted; every image, label, line and
            // footnote below is added to this page object.
            ImportedPage page = doc.getCurrentPage();

            if (dataThread.ReportType().TipoReport == TipoReport.MONITORAGGIO)
            {
                // With lastPos 100 and 3 profile rows, the risk table starts at 190. The dates
                // table goes one row fewer than the risk table's row count further down, matching
                // the experience row deleted before drawing; 4 risk rows put it at 280.
                yPosEnd = doc.getLastPos() + datiTabella.getNumRow() * datiTabella.GetRowDim();
                datiTabella2.setY(yPosEnd);
                float yPosEnd1 = yPosEnd + (datiTabella2.getNumRow() - 1) * datiTabella2.GetRowDim();
                datiTabella5.setY(yPosEnd1);
                // From here yPosEnd is a height of four rows (120 with rows of 30), not a page
                // position; the note blocks below move it down to their footer.
                yPosEnd = datiTabella5.GetRowDim() * 4;
            }
            else
            {
                // Other reports reverse the order, with dates directly under the profile table and
                // risk under the dates. With lastPos 100 and 3 profile, 2 date and 4 risk rows,
                // dates start at 190, risk at 250, and yPosEnd is 370, where the footnote goes.
                yPosEnd = doc.getLastPos() + datiTabella.getNumRow() * datiTabella.GetRowDim();
                datiTabella5.setY(yPosEnd);
                float yPosEnd1 = yPosEnd + datiTabella5.getNumRow() * datiTabella5.GetRowDim();
                datiTabella2.setY(yPosEnd1);
                yPosEnd = yPosEnd1 + (datiTabella2.GetRowDim() * datiTabella2.getNumRow());
            }

            // Sum of in-flight investment and disinvestment; below, only whether it is zero
            // matters.
            decimal pendingOperationPercentage = dataThread.PartiteViaggiantiInvestimento + dataThread.PartiteViaggiantiDisinvestimento;

            Tabella tabella2 = new Tabella();

            Tabella tabella4 = new Tabella();

            FormatNum fnum = new FormatNum();

            // Applies in both layouts: the first risk row's value must exist and convert to
            // double. It is rewritten as a formatted number with a percent sign, so the column
            // must accept a string.
            datiTabella2.table.Rows[0]["Valore"] = fnum.ConvertNum(Convert.ToDouble(datiTabella2.table.Rows[0]["Valore"])) + "%";

            if (dataThread.ReportType().TipoReport == TipoReport.MONITORAGGIO)
            {
                string FigureName;
                Assembly Asm = Assembly.GetExecutingAssembly();

                // Slider images come from embedded resources whose names are app settings. Both
                // sit at x 317 at quarter scale, the first 0.7 row (21 points) below the current
                // position and the second one row lower (51).
                FigureName = UtilityManager.getAppSetting("Slider");
                Stream FigureStream1 = Asm.GetManifestResourceStream(FigureName);
                page.Elements.Add(new ceTe.DynamicPDF.PageElements.Image(FigureStream1, 317, doc.getLastPos() + (datiTabella2.GetRowDim() * 0.7f), 0.25f));

                FigureName = UtilityManager.getAppSetting("SliderRischioCredito");

                Stream FigureStream2 = Asm.GetManifestResourceStream(FigureName);
                page.Elements.Add(new ceTe.DynamicPDF.PageElements.Image(FigureStream2, 317, doc.getLastPos() + (datiTabella2.GetRowDim() * 0.7f) + datiTabella2.GetRowDim(), 0.25f));

                FigureName = UtilityManager.getAppSetting("MarkerLarge");
                Stream FigureStream5 = Asm.GetManifestResourceStream(FigureName);

                // The experience level is read from the third risk row (index 2), which must exist
                // and be numeric.
                float experienceLevel = Convert.ToSingle(datiTabella2.table.Rows[2]["Valore"]);
                float xpElement = getX(experienceLevel.ToString());

                string experinceLevelMessage = string.Empty;
                // The message and level are read before the row is deleted, because a deleted
                // DataRow's values can no longer be read. Delete only marks the row, and the dates
                // table's y already allows for one risk row fewer.
                experinceLevelMessage = getExperinceLevel(datiTabella2.table.Rows[2]["Valore"].ToString(), dataThread.NomeRete);
                datiTabella2.table.Rows[2].Delete();

                doc.InsertTable(tabella3.getTabella(datiTabella2));
                doc.InsertTable(tabella5.getTabella(datiTabella5));

                // The four conditions exclude each other, so at most one note block runs. A
                // positive balance with pending operations matches none of them, so no note,
                // totals or footer are drawn and yPosEnd keeps the four-row height.
                if (dataThread.TotalNegativeCurrentAccountValue >= 0 && pendingOperationPercentage == 0)
                {

                    // The note label sits four rows (120 points) below the current position, 500
                    // wide and 30 high.
                    page.Elements.Add(new ceTe.DynamicPDF.PageElements.Label(string.Format(Resource.S95_NotaOperazioniInCorsZero, dataThread.NomeRete), datiTabella5.getX(), doc.getLastPos() + (datiTabella5.GetRowDim() * 4),
                    500, 30, Globals.OpenTypeFontVerdana, 8));

                    DatiTabella datiTabella6 = new DatiTabella();
                    datiTabella6.table = dataAss.Tables["Totali"];

                    // Totals start seven rows (210) below the current position, with no header and
                    // no page break.
                    Tabella tabella6 = new Tabella(doc.getMargineLeft(), doc.getLastPos() + (datiTabella5.GetRowDim() * 7));
                    if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                        tabella6.HeaderFont = 8;
                    tabella6.SaltoPagina = false;
                    tabella6.Header = false;
                    tabella6.Colonne.Add(new Colonna("Descrizione", "", 130, TipoAllineamento.SINISTRA, true, 9, true));
                    tabella6.Colonne.Add(new Colonna("Controvalore", "", 150, TipoAllineamento.DESTRA, true, 9, true));
                    tabella6.Draw(datiTabella6, doc, false);

                    // Footer offset is six rows (180) plus the totals table's row height.
                    yPosEnd = (datiTabella5.GetRowDim() * 6) + datiTabella6.GetRowDim();
                    doc.setSezFooter(string.Format(Resource.S95_Monitoring_Note, dataThread.NomeRete) + " " + experinceLevelMessage, yPosEnd, 0,9);
                }

                if (dataThread.TotalNegativeCurrentAccountValue < 0 && pendingOperationPercentage == 0)
                {
                    // Negative balance with no pending operations. A grey rule is drawn 30 points
                    // under the note, from 5 points left of the margin to 285 right of it.
                    page.Elements.Add(new ceTe.DynamicPDF.PageElements.Label(string.Format(Resource.S95_NotaOperazioniInCorsoZero_CCNegativo, dataThread.NomeRete),
                    datiTabella5.getX(), doc.getLastPos() + (datiTabella5.GetRowDim() * 4),
                    500, 30, Globals.OpenTypeFontVerdana, 8));

                    page.Elements.Add(new ceTe.DynamicPDF.PageElements.Line(doc.getMargineLeft() - 5, doc.getLastPos() + (datiTabella5.GetRowDim() * 4) + 30,doc.getMargineLeft()+ 285, doc.getLastPos() + (datiTabella5.GetRowDim() * 4) + 30,2, new ceTe.DynamicPDF.RgbColor(232,236,237)));
        
                    DatiTabella datiTabella6 = new DatiTabella();
                    datiTabella6.table = dataAss.Tables["Dati"];
                    // Detail rows from Dati start at +210. The totals then follow two risk rows
                    // (60) lower, at +270.
                    Tabella tabella6 = new Tabella(doc.getMargineLeft(), doc.getLastPos() + (datiTabella5.GetRowDim() * 7));
                    if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                        tabella6.HeaderFont = 8;
                    tabella6.DimensioneLinea = 2;
                    tabella6.Colonne.Add(new Colonna("Descrizione", "", 130, TipoAllineamento.SINISTRA, false, 8, false));
                    tabella6.Colonne.Add(new Colonna("Controvalore", "", 150, TipoAllineamento.DESTRA, false, 8, false));
                    tabella6.Draw(datiTabella6, doc, false);

                    DatiTabella datiTabella7 = new DatiTabella();
                    datiTabella7.table = dataAss.Tables["Totali"];

                    Tabella tabella7 = new Tabella(doc.getMargineLeft(), doc.getLastPos() + (datiTabella5.GetRowDim() * 7) + (datiTabella2.GetRowDim()*2));
                    if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                        tabella7.HeaderFont = 8;
                    tabella7.Colonne.Add(new Colonna("Descrizione", "", 130, TipoAllineamento.SINISTRA, true, 9, true));
                    tabella7.Colonne.Add(new Colonna("Controvalore", "", 150, TipoAllineamento.DESTRA, true, 9, true));
                    tabella7.Draw(datiTabella7, doc, false);

                    // 180 + 60 + the totals row height, so the footer moves down with the totals.
                    yPosEnd = (datiTabella5.GetRowDim() * 6) + (datiTabella2.GetRowDim() * 2) + datiTabella7.GetRowDim();
                    doc.setSezFooter(string.Format(Resource.S95_Monitoring_Note, dataThread.NomeRete) + " " + experinceLevelMessage, yPosEnd, 0,9);
                }

                if (dataThread.TotalNegativeCurrentAccountValue < 0 && pendingOperationPercentage != 0)
                {
                    // Negative balance with pending operations: same layout as the previous block.
                    // Here Dati is drawn at size 9, and the totals sit three rows (90) below the
                    // detail start, at +300.
                    page.Elements.Add(new ceTe.DynamicPDF.PageElements.Label(string.Format(Resource.S95_NotaOperazioniInCorsoNotZero_CCNegativo, dataThread.NomeRete),
                    datiTabella5.getX(), doc.getLastPos() + (datiTabella5.GetRowDim() * 4),
                    500, 30, Globals.OpenTypeFontVerdana, 8));

                    page.Elements.Add(new ceTe.DynamicPDF.PageElements.Line(doc.getMargineLeft() - 5, doc.getLastPos() + (datiTabella5.GetRowDim() * 4) + 30, doc.getMargineLeft() + 285, doc.getLastPos() + (datiTabella5.GetRowDim() * 4) + 30, 2, new ceTe.DynamicPDF.RgbColor(232, 236, 237)));
                    DatiTabella datiTabella6 = new DatiTabella();
                    datiTabella6.table = dataAss.Tables["Dati"];
                    Tabella tabella6 = new Tabella(doc.getMargineLeft(), doc.getLastPos() + (datiTabella5.GetRowDim() * 7));
                    if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                        tabella6.HeaderFont = 8;
                    tabella6.DimensioneLinea = 2;
                    tabella6.Colonne.Add(new Colonna("Descrizione", "", 130, TipoAllineamento.SINISTRA, false, 9, false));
                    tabella6.Colonne.Add(new Colonna("Controvalore", "", 150, TipoAllineamento.DESTRA, false, 9, false));
                    tabella6.Draw(datiTabella6, doc, false);

                    DatiTabella datiTabella7 = new DatiTabella();
                    datiTabella7.table = dataAss.Tables["Totali"];

                    Tabella tabella7 = new Tabella(doc.getMargineLeft(), doc.getLastPos() + (datiTabella5.GetRowDim() * 7) + (datiTabella2.GetRowDim() * 3));
                    if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                        tabella7.HeaderFont = 8;
                    tabella7.Colonne.Add(new Colonna("Descrizione", "", 130, TipoAllineamento.SINISTRA, true, 9, true));
                    tabella7.Colonne.Add(new Colonna("Controvalore", "", 150, TipoAllineamento.DESTRA, true, 9, true));

                    //Draw the table.
                    tabella7.Draw(datiTabella7, doc, false);

                    // The footer drops by the same extra row as the totals.
                    yPosEnd = (datiTabella5.GetRowDim() * 6) + (datiTabella2.GetRowDim() * 3) + datiTabella7.GetRowDim();
                    doc.setSezFooter(string.Format(Resource.S95_Monitoring_Note, dataThread.NomeRete) + " " + experinceLevelMessage, yPosEnd, 0, 9);
                }

                if (dataThread.TotalNegativeCurrentAccountValue == 0 && pendingOperationPercentage != 0)
                {
                    // Zero balance with pending operations uses the same note text as the
                    // negative-balance pending case, but the two-row totals offset of the
                    // no-pending case.
                    page.Elements.Add(new ceTe.DynamicPDF.PageElements.Label(string.Format(Resource.S95_NotaOperazioniInCorsoNotZero_CCNegativo, dataThread.NomeRete),
                    datiTabella5.getX(), doc.getLastPos() + (datiTabella5.GetRowDim() * 4),
                    500, 30, Globals.OpenTypeFontVerdana, 8));
                    page.Elements.Add(new ceTe.DynamicPDF.PageElements.Line(doc.getMargineLeft() - 5, doc.getLastPos() + (datiTabella5.GetRowDim() * 4) + 30, doc.getMargineLeft() + 285, doc.getLastPos() + (datiTabella5.GetRowDim() * 4) + 30, 2, new ceTe.DynamicPDF.RgbColor(232, 236, 237)));
                    DatiTabella datiTabella6 = new DatiTabella();
                    datiTabella6.table = dataAss.Tables["Dati"];
                    Tabella tabella6 = new Tabella(doc.getMargineLeft(), doc.getLastPos() + (datiTabella5.GetRowDim() * 7));
                    if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                        tabella6.HeaderFont = 8;
                    tabella6.DimensioneLinea = 2;
                    tabella6.Colonne.Add(new Colonna("Descrizione", "", 130, TipoAllineamento.SINISTRA, false, 9, false));
                    tabella6.Colonne.Add(new Colonna("Controvalore", "", 150, TipoAllineamento.DESTRA, false, 9, false));
                    tabella6.Draw(datiTabella6, doc, false);

                    DatiTabella datiTabella7 = new DatiTabella();
                    datiTabella7.table = dataAss.Tables["Totali"];

                    Tabella tabella7 = new Tabella(doc.getMargineLeft(), doc.getLastPos() + (datiTabella5.GetRowDim() * 7) + (datiTabella2.GetRowDim() * 2));
                    if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                        tabella7.HeaderFont = 8;
                    tabella7.Colonne.Add(new Colonna("Descrizione", "", 130, TipoAllineamento.SINISTRA, true, 9, true));
                    tabella7.Colonne.Add(new Colonna("Controvalore", "", 150, TipoAllineamento.DESTRA, true, 9, true));
                    tabella7.Draw(datiTabella7, doc, false);

                    yPosEnd = (datiTabella5.GetRowDim() * 6) + (datiTabella2.GetRowDim() * 2) + datiTabella7.GetRowDim();
                    doc.setSezFooter(string.Format(Resource.S95_Monitoring_Note, dataThread.NomeRete) + " " + experinceLevelMessage, yPosEnd, 0, 9);
                }

                // The next section starts 30 points below the footer offset, e.g. 240 becomes 270.
                doc.setLastPos(yPosEnd + 30);
            }
            else
            {
                // Dates are drawn before risk, matching the y values set for this layout.
                doc.InsertTable(tabella5.getTabella(datiTabella5));

                doc.InsertTable(tabella3.getTabella(datiTabella2));

                string awardNote = "(*) Maggiori dettagli nella sezione «Avvertenze e Glossario»";

                // Footnote placed at yPosEnd below both tables, 510 wide at size 7. Its height
                // starts at 0 and is then set to what the text needs, so setLastPos can add it.
                FormattedTextArea ftnote = new ceTe.DynamicPDF.PageElements.FormattedTextArea(awardNote, doc.getMargineLeft(), yPosEnd, 510, 0,
                new ceTe.DynamicPDF.FontFamily("pipp", Globals.OpenTypeFontVerdana, Globals.OpenTypeFontVerdanaB, Globals.OpenTypeFontVerdanaZ, Globals.OpenTypeFontVerdanaZ), 7, false);
                ftnote.Height = ftnote.GetRequiredHeight();
                ftnote.Style.Paragraph.Align = ceTe.DynamicPDF.TextAlign.Justified;
                page.Elements.Add(ftnote);



                // Sums the dates and risk heights, the note height and 30; 2 and 4 rows of 30 plus
                // a 9-point note give 219.
                doc.setLastPos((datiTabella5.getNumRow() * datiTabella5.GetRowDim()) + (datiTabella2.GetRowDim() * datiTabella2.getNumRow()) + ftnote.Height + 30);
            }

        }
        /// <summary>
        /// Maps a threshold string to an x position. The base is 292, and sVar1 to sVar5 add 25
        /// plus a step of 7, 21, 42, 70 or 107, so sVar3 gives 359. Matching is by exact string,
        /// and "50" or "50,00" also count as the fifth threshold; anything else returns 292.
        /// </summary>
        private float getX(string varmassimo)
        {
            float x = 292;

            if (varmassimo == SoglieVar.sVar1)
                return (x + 7 + 25);
            else
                if (varmassimo == SoglieVar.sVar2)
                    return (x + 21 + 25);
                else
                    if (varmassimo == SoglieVar.sVar3)
                        return (x + 42 + 25);
                    else
                        if (varmassimo == SoglieVar.sVar4)
                            return (x + 70 + 25);
                        else
                            if (varmassimo == SoglieVar.sVar5 || varmassimo == "50" || varmassimo == "50,00")
                                return (x + 107 + 25);
                            else
                                return x;
        }

        /// <summary>
        /// Returns the low, medium or high experience note for "1", "2" or "3", with the network
        /// name formatted in. The switch tests the original string, so values that parse but are
        /// written differently, such as "02" or " 2", fall to the empty default, as do
        /// non-integers.
        /// </summary>
        private string getExperinceLevel(string experinceLevel, string reteName)
        {
            int experinceLevelNumber;
            string experinceNote = string.Empty;
            if (Int32.TryParse(experinceLevel, out experinceLevelNumber))
            {
                switch (experinceLevel)
                {
                    case "1":
                        experinceNote = string.Format(Resource.S95_Monitoring_Note_ExperinceLevel_Low, reteName);
                        break;
                    case "2":
                        experinceNote = string.Format(Resource.S95_Monitoring_Note_ExperinceLevel_Medium, reteName);
                        break;
                    case "3":
                        experinceNote = string.Format(Resource.S95_Monitoring_Note_ExperinceLevel_High, reteName);
                        break;
                    default:
                        experinceNote = string.Empty;
                        break;
                }
                return experinceNote;
            }
            else
                return string.Empty;

        }

    }
}
