/*
 * Renders one report section into the shared PDF document: a title and intro header, a chart of
 * the diversification-risk rows, a VaR-based financial profile tag beside the chart, a legend
 * image, a detail table with a shape marker per row, and numbered footnotes. All data comes from
 * the DataSetS170 on the DataThread, and the report type decides which rows are kept: "DIAGNOSI"
 * uses every row, other types keep only the rows with certain "ordine" values. The document's
 * vertical cursor (getLastPos/setLastPos) is shared state that each placement reads and several
 * steps overwrite, so the order of steps in writeSezione fixes the layout. MarkPosition maps the
 * VaR to a profile bucket for the tag, and writeMarker draws the row markers after the table has
 * been inserted.
 */
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.Merger;
using ceTe.DynamicPDF.PageElements;
using GardaZa.Utilities;
using Dundas.Charting.WebControl;
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.IO;
using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.BusinessLayer.Utils;
using PDFGenerator.Presentation.Section.Tables;
using PDFGenerator.Presentation.Section.Charts;

namespace PDFGenerator.Presentation.Section
{
    /// <summary>
    /// PrimoPiano
    /// </summary>
    public class S170 : ISezione
    {

        /// <summary>
        /// Intro text drawn as the chapter header at the start of writeSezione; set it through
        /// TestoIntroduttivo before that call.
        /// </summary>
        private string _testointroduttivo;
        /// <summary>
        /// Section title passed to setSezTitoloDiagnosi; set it through TestoTitolo before
        /// writeSezione.
        /// </summary>
        private string _testotitolo;


        public string TestoTitolo
        {
            get { return _testotitolo; }
            set { _testotitolo = value; }
        }

        public string TestoIntroduttivo
        {
            get { return _testointroduttivo; }
            set { _testointroduttivo = value; }
        }

        /// <summary>
        /// Holds the value given to setTitolo; writeSezione reads the title from _testotitolo, not
        /// from this field.
        /// </summary>
        string Titolo = String.Empty;

        public S170()
        {

        }
        /// <summary>
        /// Write Grafico PDF document 
        /// </summary>
        /// <param name="dataThread"></param>

        public void writeSezione(DataThread dataThread)
        {
            #region Funzioni inizializzazione dati

            // The document carries the vertical cursor that every placement below reads, so any
            // reorder of the steps moves elements on the page.
            DocumentPDF document = dataThread.DocumentPDF;

            // Network name that replaces the "$/Banca/$" placeholder in the DIAGNOSI coverage
            // sentence.
            string rete = dataThread.NomeRete;
            //rettangolo bianco
            float posy = 50f;
            float altezza_rett = 320F;
            float h = ((altezza_rett - posy) + 3F);

            // Base font size in points: profile labels use 5, footnotes size + 1 = 6, and the
            // monitoring coverage sentence size + 2 = 7.
            float size = 5;

            /* Destinazione Investimento */
            int grap_height = 165;
            float tbl_2_top = grap_height - 40;

            DatiTabella myGrid = new DatiTabella();

            // The cast throws InvalidCastException if DatiSezione holds another type. "DIAGNOSI"
            // charts every RischioDiversificazione row; other types keep only rows with ordine 1,
            // and CopyToDataTable throws InvalidOperationException when no row matches.
            DataSetS170 myDataSet = (DataSetS170)dataThread.Data.DatiSezione;
            string testoLegendaRischioLaminae = string.Empty;
            // Only a "MONITORAGGIO" report fetches the legend text; for other types it stays empty
            // and every later branch that tests it for content is skipped. ToUpper makes the
            // report-type test case-insensitive.
            if (dataThread.TipoReport.ToUpper().Equals("MONITORAGGIO")) testoLegendaRischioLaminae = SimpleTextGenerator.ProduceText(this, "S128BottomLabel", dataThread, null);
            // Each "*" in the legend is rewritten as "(*)" to match the footnote markers printed
            // under the table.
            testoLegendaRischioLaminae = testoLegendaRischioLaminae.Replace("*", "(*)");
            //Rischio Diversificazione  
            if (dataThread.TipoReport.ToUpper().Equals("DIAGNOSI"))
                myGrid.table = myDataSet.Tables["RischioDiversificazione"];
            else
                myGrid.table = myDataSet.Tables["RischioDiversificazione"].AsEnumerable().Where(d => d.Field<int>("ordine") == 1).CopyToDataTable();
            // Stays 0 unless the chart table has more than two rows.
            float y_pos_pl = 0f;
            // With more than two rows the cursor is set to 30 before the header is drawn, and the
            // same count later forces the detail table onto a new page.
            if (myGrid.table.Rows.Count > 2)
            {
                y_pos_pl = 30f;
                document.setLastPos(y_pos_pl);
            }


            // Every label, rectangle and the legend image is added to this page until the page
            // break before the table fetches the new current page.
            ImportedPage p = document.getCurrentPage();
            document.setSezTitoloDiagnosi(_testotitolo);
            // The header text is laid out 520 points wide at font size 8.
            document.setChapterHeader(this._testointroduttivo, 0, 520, 8);
            #endregion

            #region Compongo Valore Var
            //Rischio Patrimonio Finanziario

            double myVar = 0;
            // VaR comes from the first row only; an empty table leaves myVar at 0 and the profile
            // tag below is skipped.
            if (myDataSet.RischioPatrimonioFinanziario.Rows.Count != 0)
            {
                myVar = Convert.ToDouble(myDataSet.RischioPatrimonioFinanziario.Rows[0]["Var"]);
            }

            // Professional clients in risk area 5 get a fixed VaR of 50, which replaces the data
            // value in both the bucket choice and the printed "(VaR …%)" label.
            if (dataThread.IsProffesionalClient && dataThread.RiskArea == 5)
                myVar = 50;

            #endregion Compongo Valore Var
            #region Grafico Rischio Patrimonio/Banca
            float y = myGrid.GetRowDim() * myGrid.getNumRow();
            // uso direttamente la classe del grafico che mi prepara i dati per poter quindi scrivere direttamente grafico e tabella

            DatiGrafico myGraficoData = new DatiGrafico();
            // The chart reads the same DataTable as the grid, so it must be built before
            // myGrid.table is replaced with the detail table.
            myGraficoData.dataTab = myGrid.table;
            myGraficoData.setHeight(grap_height);
            myGraficoData.setWidth(295);

            GraficoS170 MyGrafico = new GraficoS170();
            // AxisY_Maximum is read from GraficoS170 after getGrafico has built the chart.
            Chart gr = MyGrafico.getGrafico(myGraficoData, dataThread);
            double maxsemicircle = MyGrafico.AxisY_Maximum;

            // The chart is placed 75 points right of the left margin at the current cursor.
            document.InsertGrafico(gr, document.getMargineLeft() + 75F, document.getLastPos());

            y += grap_height + 40;
            #endregion

            #region Grafico Rischio Patrimonio/Istituti terzi

            // Formats the VaR number printed in the profile tag.
            FormatNum f = new FormatNum();

            float mar_y = document.getLastPos() - 5;
            //stampo var...

            float varTxtXPosInit = document.getMargineLeft();
            // The profile tag is positioned relative to the cursor; DynamicPDF's y grows downward,
            // so a larger offset places the tag lower on the page.
            float varTxtYPosInit = document.getLastPos();
            if (myDataSet.RischioPatrimonioFinanziario.Rows.Count != 0)
            {
                float rectYPos = 0;
                float rectWidth = 50;
                float rectHeight = 20;
                string riskProfileLbl = " ";
                // MarkPosition returns 0 to 4, so one case always applies; lower buckets sit lower
                // (+100 for bucket 0), bucket 4 sits 4 points above the cursor.
                switch (MarkPosition((float)myVar))
                {
                    case 0:
                        riskProfileLbl = "Prudente";
                        rectYPos = varTxtYPosInit + 100F;
                        break;
                    case 1:
                        riskProfileLbl = "Moderato";
                        rectYPos = varTxtYPosInit + 94F;
                        break;
                    case 2:
                        riskProfileLbl = "Equilibrato";
                        rectYPos = varTxtYPosInit + 74f;
                        break;
                    case 3:
                        riskProfileLbl = "Dinamico";
                        rectYPos = varTxtYPosInit + 50F;
                        break;
                    case 4:
                        riskProfileLbl = "Aggressivo";
                        rectYPos = varTxtYPosInit - 4F;
                        break;
                }

                // Light-gray 50×20 body of the tag, drawn before the text so the labels appear on
                // top of it.
                Rectangle x1 = new Rectangle(varTxtXPosInit, rectYPos, rectWidth, rectHeight, 0, new RgbColor(232, 236, 237));
                p.Elements.Add(x1);
                // A square with side 20/1.414 ≈ 14.14 rotated 45° has a diagonal of 20, matching
                // the body height, and forms the pointed tip at its right edge.
                Rectangle x2 = new Rectangle(varTxtXPosInit + rectWidth, rectYPos, rectHeight / 1.414F, rectHeight / 1.414F, 0, new RgbColor(232, 236, 237));
                x2.Angle = 45;
                p.Elements.Add(x2);

                // Text moves 1 point right inside the tag; rectHeight is reused as a line height
                // of size + 1 = 6, and lines are 7 points apart: caption at rectYPos, profile at
                // +7, VaR at +14.
                varTxtXPosInit = varTxtXPosInit + 1;
                rectHeight = size + 1;
                float labelHeigth = rectHeight + 1;
                p.Elements.Add(new Label("Profilo finanziario:", varTxtXPosInit, rectYPos, rectWidth, rectHeight, Globals.OpenTypeFontVerdana, size));
                // The printed number is the bucket plus one, e.g. bucket 2 prints "Equilibrato
                // (3)".
                p.Elements.Add(new Label(riskProfileLbl + " (" + (MarkPosition((float)myVar) + 1).ToString() + ")", varTxtXPosInit, rectYPos + labelHeigth, rectWidth, rectHeight, Globals.OpenTypeFontVerdana, size));
                p.Elements.Add(new Label("(VaR " + f.ConvertNum(myVar) + "%)", varTxtXPosInit, rectYPos + (labelHeigth * 2), rectWidth, rectHeight, Globals.OpenTypeFontVerdana, size));

                // Moves the axis caption for the "Aggressivo" tag down by 14.14 + 10 ≈ 24.14; for
                // any other profile it subtracts 14.14 − 10, moving the caption up about 4.14
                // points.
                if (riskProfileLbl == "Aggressivo")//Caso in cui la label è sotto la rotazione di 45°
                    varTxtYPosInit += x2.Height + 10;
                else
                    varTxtYPosInit -= x2.Height - 10;

            }


            // Drawn at the adjusted y when a VaR row exists, otherwise at the unchanged cursor;
            // 120 wide, centered.
            p.Elements.Add(new Label("Rischio Mercato (VaR%)", document.getMargineLeft(), varTxtYPosInit, 120f, 12f, Globals.OpenTypeFontVerdana,
                                     size, TextAlign.Center, CmykColor.Black));
            //stampo la legenda
            string resourceName = UtilityManager.getAppSetting("LegendaDiversificazioneLarge");
            // The legend image is read from a resource embedded in the executing assembly, under
            // the name given by the "LegendaDiversificazioneLarge" app setting.
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
            Stream stream = assembly.GetManifestResourceStream(resourceName);



            // Scaled to 40% and placed 400 points right of the margin and 103 points below the
            // cursor.
            Image img = new Image(stream, document.getMargineLeft() + 400, document.getLastPos() + 103F, 0.40F);

            p.Elements.Add(img);
            #endregion

            #region Dettaglio Diversificazione
            // The detail table replaces the chart table in myGrid: "DIAGNOSI" takes every row,
            // other types keep rows with ordine 1 or 4.
            if (dataThread.TipoReport.ToUpper().Equals("DIAGNOSI"))
                myGrid.table = myDataSet.Tables["RischioDiversificazioneTable"];
            else
            {
                #region Prendo solo le due linee PATRIMONIO SIM e PATRIMONIO COMPLESSIVO, NessunaDiversificazione e Copertura, se non ristampo i captions delle colonne cambiati per l'esclusione dei Legali Rappresentanti/Delegati
                // CopyToDataTable throws if neither ordine value is present.
                myGrid.table = myDataSet.Tables["RischioDiversificazioneTable"].AsEnumerable().Where(d => d.Field<int>("ordine") == 1 || d.Field<int>("ordine") == 4).CopyToDataTable();

                // Copies each column's Caption back from the source table, matched by column name,
                // so the header shows the same captions as the unfiltered table.
                foreach (DataColumn DC in myGrid.table.Columns)
                {
                    DC.Caption = myDataSet.Tables["RischioDiversificazioneTable"].Columns[DC.ColumnName].Caption;
                }
                #endregion
            }
            // Asterisks added below tie table cells to the legend printed later in the monitoring
            // footnotes.
            if (dataThread.TipoReport.ToUpper().Equals("MONITORAGGIO"))
            {
                if (!String.IsNullOrEmpty(testoLegendaRischioLaminae)) // Ci sono laminae rischiose
                {
                    // Marks the first row's "varstring" with "*"; this assumes the table has at
                    // least one row.
                    DataRow myRow = myGrid.table.Rows[0];
                    myRow["varstring"] = myRow["varstring"] + "*";
                    //for Complessità as 1st column
                    if (myGrid.table.Rows[0]["complessita"].ToString().Contains("*"))
                    {
                        // The first row's complexity gets a further "*" only when it already
                        // contains one.
                        myRow = myGrid.table.Rows[0];
                        myRow["complessita"] = myRow["complessita"] + "*";
                    }
                    // The representative test (non-professional, Flagpg 1, Flagnqp "S", Flagprlrde
                    // "S") marks the second row, so the table needs at least two rows here or
                    // Rows[1] throws.
                    if (!dataThread.IsProffesionalClient && (dataThread.Flagpg.Equals(1) && dataThread.Flagnqp.Equals("S") && dataThread.Flagprlrde.Equals("S"))) //Se rappresentante
                    {
                        myRow = myGrid.table.Rows[1];
                        myRow["complessita"] = myRow["complessita"] + "*";
                    }
                }
            }
            // Setting grap_height to 0 makes the table start 20 points below the cursor on the new
            // page, and re-fetching p sends the footnotes there too.
            if (myGrid.table.Rows.Count > 2)
            {
                grap_height = 0;
                document.changePage();
                document.nextPage(document.getMargineLeft());
                p = document.getCurrentPage();
            }
            //note stylability
            myGrid.table.Columns.Remove(myGrid.table.Columns["copertura"]);
            // "copertura" and "ordine" are removed only from this table; the coverage values
            // printed later are read from RischioDiversificazione, which still has them.
            myGrid.table.Columns.Remove(myGrid.table.Columns["ordine"]);


            myGrid.setIsLinee(1);
            myGrid.setHeader();
            myGrid.setHeaderDim(30);
            //La prima colonna che contiene nomi lunghi deve essere più spaziosa. BUG:006322. 
            myGrid.setCell(110, TextAlign.Center, Globals.OpenTypeFontVerdana, false);
            // One setCell per remaining column, left to right; widths 110 + 90 + 50 + 100 + 95 +
            // 75 = 520, the same width as the header text.
            myGrid.setCell(90, TextAlign.Right, Globals.OpenTypeFontVerdana, false);
            myGrid.setCell(50, TextAlign.Right, Globals.OpenTypeFontVerdana, false);
            myGrid.setCell(100, TextAlign.Right, Globals.OpenTypeFontVerdana, false);
            myGrid.setCell(95, TextAlign.Right, Globals.OpenTypeFontVerdana, false);
            myGrid.setCell(75, TextAlign.Right, Globals.OpenTypeFontVerdana, false);


            // Table top is cursor + chart height + 20, e.g. 165 + 20 = 185 points below the cursor
            // when it stays on the chart's page.
            myGrid.setY(document.getLastPos() + grap_height + 20);
            myGrid.setX(document.getMargineLeft());
            myGrid.setIsRet();
            myGrid.setCellSpace(0);
            Tabella Datatab = new Tabella();
            Datatab.LineaFineTabella = true;
            // getTabella reads every setting applied to myGrid above, so those setters must run
            // first.
            PageElement f1 = Datatab.getTabella(myGrid);

            document.InsertTable(f1);
            // Markers are drawn after the table so they overlay its first column, using the same
            // top and row height.
            writeMarker(document, myGrid);
            // The cursor becomes an absolute value, not an offset from its old value: e.g. 165 + 3
            // × row height + 10 for a three-row table on the chart's page.
            document.setLastPos(grap_height + myGrid.getNumRow() * myGrid.GetRowDim() + 10);
            #endregion
            bool flagComplessita = false;
            float marginTopShiftValue = 0F;
            bool flagRappresentante = false;
            // DIAGNOSI footnotes: (*) disclaimer, (**) complexity if shown, then (***) or (**) for
            // the representative note depending on whether the complexity line was printed.
            if (dataThread.TipoReport.ToUpper().Equals("DIAGNOSI"))
            {
                string labelDisclaimer = "";
                labelDisclaimer += "(*) In tabella non vengono considerati eventuali saldi negativi di conto corrente ed investimenti in corso";
                // When negative current-account balances exist, the disclaimer names each affected
                // product line, and every later footnote moves 6 points further down.
                if (dataThread.TotalSelfNegCurrentAccountValue != decimal.Zero)
                {
                    if (dataThread.GetSelfNegativeValue("FO") != decimal.Zero)
                        labelDisclaimer += ", né il saldo negativo della liquidità sottostante le linee “Il MF - Liquidità”";
                    if (dataThread.GetSelfNegativeValue("XY") != decimal.Zero)
                        labelDisclaimer += ", né il saldo negativo della liquidità sottostante le linee “GP Eligo”";
                    marginTopShiftValue = 6f;
                }
                labelDisclaimer += ".";
                p.Elements.Add(new Label(labelDisclaimer, myGrid.getX(),
                    document.getLastPos(), 500, 20, Globals.OpenTypeFontVerdana, size + 1));
                string labelComplexity = "(**) Complessità massima dei prodotti in portafoglio";
                // The complexity footnote is printed only when some row other than the "Limite
                // massimo profilo" row has a complexity other than "-".
                if (myGrid.table.AsEnumerable().Where(x => !x.Field<string>("patrimonio").Contains("Limite massimo profilo") && !x.Field<string>("Complessita").Equals("-")).Any())
                {
                    p.Elements.Add(new Label(labelComplexity, myGrid.getX(),
                        document.getLastPos() + 8 + marginTopShiftValue, 500, 20, Globals.OpenTypeFontVerdana, size + 1));
                    flagComplessita = true;
                }
                if (!dataThread.IsProffesionalClient && (dataThread.Flagpg.Equals(1) && dataThread.Flagnqp.Equals("S") && dataThread.Flagprlrde.Equals("S"))) //Se rappresentante
                {
                    flagRappresentante = true;
                    string labelComplexityRapprDelegatoProf = "Livello di Esperienza e Conoscenza più alto tra quelli associati ai singoli Legali Rappresentanti/Delegati profilati";
                    if (flagComplessita)
                        labelComplexityRapprDelegatoProf = "(***) " + labelComplexityRapprDelegatoProf;
                    else
                        labelComplexityRapprDelegatoProf = "(**) " + labelComplexityRapprDelegatoProf;
                    // Placed 8 points below the disclaimer, or 16 when the complexity line already
                    // took the 8-point slot, plus any 6-point shift.
                    p.Elements.Add(new Label(labelComplexityRapprDelegatoProf, myGrid.getX(),
                        flagComplessita ? document.getLastPos() + 16 + marginTopShiftValue : document.getLastPos() + 8 + marginTopShiftValue, 500, 20, Globals.OpenTypeFontVerdana, size + 1));
                }

                // The expired-profile note is printed in red at +24 after a complexity line,
                // otherwise at +16 after a representative note or +10 with neither.
                if (!dataThread.profiloIsAct)
                    p.Elements.Add(new Label(Resource.Nota_S96_Scaduto, myGrid.getX(),
                        flagComplessita ? document.getLastPos() + 24 + marginTopShiftValue : document.getLastPos() + (flagRappresentante ? 16 : 10) + marginTopShiftValue, 500, 20, Globals.OpenTypeFontVerdana, size + 1, CmykColor.Red));

                // Three chart rows give three coverage figures, taken in row order for the
                // network, other institutions and total holdings; any other count prints only the
                // first row's figure, and the "copertura" column must hold strings.
                if (myDataSet.Tables["RischioDiversificazione"].Rows.Count == 3)
                {
                    string labelCoperturaSIM = (myDataSet.Tables["RischioDiversificazione"].Rows[0]).Field<string>("copertura").ToString();
                    string labelCoperturaALTRI_INTERMEDIARI = (myDataSet.Tables["RischioDiversificazione"].Rows[1]).Field<string>("copertura").ToString();
                    string labelCoperturaPATRIMONIO_COMPLESSIVO = (myDataSet.Tables["RischioDiversificazione"].Rows[2]).Field<string>("copertura").ToString();
                    // The <b> tags are parsed by FormattedTextArea and drawn with the bold font of
                    // the "pipp" family.
                    labelComplexity = String.Format("La copertura del patrimonio per il calcolo degli indicatori di rischio è pari al <b>{0}%</b> per il <b>patrimonio $/Banca/$</b>, " + 
                        "del <b>{1}%</b> per il <b>patrimonio altri Istituti</b> e del <b>{2}%</b> per il <b>patrimonio complessivo</b>.", labelCoperturaSIM, labelCoperturaALTRI_INTERMEDIARI, labelCoperturaPATRIMONIO_COMPLESSIVO);
                    labelComplexity = labelComplexity.Replace("$/Banca/$", rete);
                }
                else
                {
                    string labelCopertura = (myDataSet.Tables["RischioDiversificazione"].Rows[0]).Field<string>("copertura").ToString();
                    labelComplexity = String.Format("La copertura del patrimonio per il calcolo degli indicatori di rischio è pari al <b>{0}%</b> per il <b>patrimonio $/Banca/$</b>.", labelCopertura);
                    labelComplexity = labelComplexity.Replace("$/Banca/$", rete);
                }
                // Starts 30 points below the cursor after a complexity line, otherwise 22 when
                // both the representative and expired-profile notes appear, else 16.
                FormattedTextArea frase1 = new FormattedTextArea(labelComplexity, document.getMargineLeft(),
                    flagComplessita ? document.getLastPos() + 30 : document.getLastPos() + (flagRappresentante && !dataThread.profiloIsAct ? 22 : 16), 500, 20
                                                       , new FontFamily("pipp", Globals.OpenTypeFontVerdana, Globals.OpenTypeFontVerdanaB,
                                                                        Globals.OpenTypeFontVerdanaZ, Globals.OpenTypeFontVerdanaZ), size + 1, false);
                // The 20-point starting height is replaced with the height the wrapped text needs,
                // so long coverage sentences are not cut off.
                frase1.Height = frase1.GetRequiredHeight();
                frase1.Style.Paragraph.Align = TextAlign.FullJustify;
                p.Elements.Add(frase1);
            }
            else
            {
                // Monitoring footnotes: when legend text exists it is printed first and the later
                // lines move 24 points down to clear it.
                float offsetHeigthComplexity = 0;
                if (!String.IsNullOrEmpty(testoLegendaRischioLaminae))
                {
                    FormattedTextArea frase = new FormattedTextArea(testoLegendaRischioLaminae, document.getMargineLeft(), document.getLastPos(), 510, 20
                    , new FontFamily("pipp", Globals.OpenTypeFontVerdana, Globals.OpenTypeFontVerdanaB,
                                     Globals.OpenTypeFontVerdanaZ, Globals.OpenTypeFontVerdanaZ), 6f, false);
                    frase.Height = frase.GetRequiredHeight();
                    frase.Style.Paragraph.Align = TextAlign.FullJustify;
                    p.Elements.Add(frase);
                    offsetHeigthComplexity = 24;
                }
                #region Inserisco frase riga COMPLESSITA'
                // The legend takes the "(*)" marker when present, so the complexity note shifts to
                // "(**)".
                string testoRiga1 = "";
                if (!String.IsNullOrEmpty(testoLegendaRischioLaminae))
                    testoRiga1 = "(**) Complessità massima dei prodotti in portafoglio";
                else
                    testoRiga1 = "(*) Complessità massima dei prodotti in portafoglio";
                if (myGrid.table.AsEnumerable().Where(x => !x.Field<string>("patrimonio").Contains("Limite massimo profilo") && !x.Field<string>("Complessita").Equals("-")).Any())
                {
                    p.Elements.Add(new Label(testoRiga1, myGrid.getX(),
                        document.getLastPos() + offsetHeigthComplexity, 500, 20, Globals.OpenTypeFontVerdana, size + 1));
                    flagComplessita = true;
                }

                if (!dataThread.IsProffesionalClient && (dataThread.Flagpg.Equals(1) && dataThread.Flagnqp.Equals("S") && dataThread.Flagprlrde.Equals("S"))) //Se rappresentante
                {
                    string testoRiga1_0 = "Livello di Esperienza e Conoscenza più alto tra quelli associati ai singoli Legali Rappresentanti/Delegati profilati";
                    // Marker choice: no legend with complexity → (**), no legend without → (*),
                    // legend with complexity → (***), legend without → (**).
                    if (flagComplessita)
                        testoRiga1_0 = String.IsNullOrEmpty(testoLegendaRischioLaminae) ? "(**) " + testoRiga1_0 : "(***) " + testoRiga1_0;
                    else
                        testoRiga1_0 = String.IsNullOrEmpty(testoLegendaRischioLaminae) ? "(*) " + testoRiga1_0 : "(**) " + testoRiga1_0;
                    p.Elements.Add(new Label(testoRiga1_0, myGrid.getX(),
                        flagComplessita ? document.getLastPos() + 8 + offsetHeigthComplexity : document.getLastPos() + offsetHeigthComplexity, 500, 20, Globals.OpenTypeFontVerdana, size + 1));
                }

                #endregion
                // Coverage is read from the first RischioDiversificazione row and placed 20 +
                // offset points below the cursor in a 7-point font.
                string copertura = (myDataSet.Tables["RischioDiversificazione"].Rows[0]).Field<string>("copertura").ToString();
                string testo = String.Format("La copertura del suo portafoglio per il calcolo degli indicatori di rischio risulta essere del <b>{0}%</b>", copertura);
                FormattedTextArea frase1 = new FormattedTextArea(testo, document.getMargineLeft(),
                    document.getLastPos() + 20 + offsetHeigthComplexity, 500, 20
                                                       , new FontFamily("pipp", Globals.OpenTypeFontVerdana, Globals.OpenTypeFontVerdanaB,
                                                                        Globals.OpenTypeFontVerdanaZ, Globals.OpenTypeFontVerdanaZ), size + 2, false);
                frase1.Height = frase1.GetRequiredHeight();
                frase1.Style.Paragraph.Align = TextAlign.FullJustify;
                p.Elements.Add(frase1);
            }
            // The final cursor is computed from the negated current value: e.g. a cursor of 300
            // becomes 822 − 300 = 522 for tables with more than one row, or 800 − 300 = 500
            // otherwise.
            if (myGrid.table.Rows.Count > 1)
                document.setLastPos(-document.getLastPos() + 822 - 00);
            else
                document.setLastPos(-document.getLastPos() + 800 - 00);
        }

        /// <summary>
        /// Stores a label in Titolo; writeSezione does not read it.
        /// </summary>
        public void setTitolo(string label)
        {
            this.Titolo = label;
        }

        /// <summary>
        /// getMarkPosition -> return enum for var interval
        /// </summary>
        int MarkPosition(float var)
        {
            // Buckets the VaR against the SoglieVar thresholds: below sVar1 → 0, (sVar1, sVar2] →
            // 1, (sVar2, sVar3] → 2, (sVar3, sVar4] → 3, above sVar4 → 4; a value exactly equal to
            // sVar1 matches no test and stays 0.
            int myvar = 0;

            if (var < Convert.ToDouble(SoglieVar.sVar1))
            {
                myvar = 0;
            }

            // The tests are separate ifs, so with ascending thresholds at most one of them changes
            // the result, and the float argument is widened to double for each comparison.
            if ((Convert.ToDouble(SoglieVar.sVar1) < var && var <= Convert.ToDouble(SoglieVar.sVar2)))
            {
                myvar = 1;
            }

            if ((Convert.ToDouble(SoglieVar.sVar2) < var) && (var <= Convert.ToDouble(SoglieVar.sVar3)))
            {
                myvar = 2;
            }

            if ((Convert.ToDouble(SoglieVar.sVar3) < var) && (var <= Convert.ToDouble(SoglieVar.sVar4)))
            {
                myvar = 3;
            }

            if ((Convert.ToDouble(SoglieVar.sVar4) < var))
            {
                myvar = 4;
            }
            return myvar;
        }
        /// <summary>
        /// Draws one black shape left of the first column for each row whose "Patrimonio" label it
        /// recognizes: a diamond, a square or a circle depending on the label.
        /// </summary>
        void writeMarker(DocumentPDF document, DatiTabella datasource)
        {
            ImportedPage p = document.getCurrentPage();
            // The offset starts one row height below the table top and grows only for matched
            // rows, so an unrecognized row leaves no marker and later markers move up one row.
            float rig = datasource.GetRowDim();
            float s = datasource.getY();
            foreach (DataRow d in datasource.table.Rows)
            {
                // Labels are compared after trimming and lower-casing, so spacing and case in the
                // data do not matter.
                switch (d["Patrimonio"].ToString().Trim().ToLower())
                {
                    case "patrimonio eltara":
                    case "patrimonio galvonex invest":
                    case "patrimonio san paolo invest":
                    case "patrimonio attuale":
                        // A square of side 10/1.414 ≈ 7.07 rotated 45° becomes a diamond about 10
                        // points across.
                        Rectangle x = new Rectangle(document.getMargineLeft(), s - 5 + rig, 10F / 1.414F, 10F / 1.414F, 0, new RgbColor(0, 0, 0));
                        x.Angle = 45;
                        p.Elements.Add(x);
                        rig = rig + datasource.GetRowDim();
                        break;

                    case "patrimonio complessivo":
                        // An 8×8 square shifted 4 points left, so it sits centered on the margin.
                        Rectangle x2 = new Rectangle(document.getMargineLeft() - 4, s - 4 + rig, 8F, 8F, 0, new RgbColor(0, 0, 0));
                        p.Elements.Add(x2);
                        rig = rig + datasource.GetRowDim();
                        break;

                    case "patrimonio altri istituti":
                    case "patrimonio prospettico":
                        Rectangle x3 = new Rectangle(document.getMargineLeft() - (5), s - 5 + rig, 10F, 10F, 0, new RgbColor(0, 0, 0));
                        // A corner radius of 5 on a 10×10 rectangle, half its side, draws a
                        // circle.
                        x3.CornerRadius = 5F;
                        p.Elements.Add(x3);
                        rig = rig + datasource.GetRowDim();
                        break;
                }
            }
        }
    }
}
