/*
 * Renders a report section that charts three value series over time into the shared PDF document,
 * or writes only a note when the contract period is under four weeks. writeSezione reads the
 * section's DataSetS176 from the DataThread. It expands the DatiGrafico rows into one row per
 * calendar day, filling gaps forward, and sets the Y axis from the combined range of the three
 * value columns. It then hands the table and three series to CombinationChartS176 for drawing.
 * After that it places a hand-built legend and the justified note on the current page, using the
 * document's last-position cursor for vertical placement. setFattoreMoltiplicativo is a separate
 * helper that interpolates Controvalore across the filler days of such a day-by-day table.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using Dundas.Charting.WebControl;
using System.Linq;
using System.Reflection;
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.Merger;
using ceTe.DynamicPDF.PageElements;
using ceTe.DynamicPDF.Printing;
using ceTe.DynamicPDF.ReportWriter;
using ceTe.DynamicPDF.ReportWriter.ReportElements;
using System.Data.OleDb;
using ceTe.DynamicPDF.ImageEditor;
using Drawing = System.Drawing;
using PDFGenerator.Presentation.Section.Charts;
using PDFGenerator.Presentation.Section.Tables;
using PDFGenerator.BusinessLayer;

namespace PDFGenerator.Presentation.Section
{
    class S176:ISezione 
    {
        private string Titolo = " ";
        /// <summary>
        /// Resolution handed to the chart constructor together with the 500 × 200 size.
        /// </summary>
        private int Resolution = 300;
        private string _testointroduttivo = "";

        public String TestoIntroduttivo { get => _testointroduttivo; set => _testointroduttivo = value; }

        public S176()
        {
        }

        public void setTitolo(string label)
        {
            this.Titolo = label;
        }

        /// <summary>
        /// Needs at least one row in both Prodotto and DatiGrafico. The contract length is measured
        /// from Prodotto's DataSottoscrizione to the first DatiGrafico row's DataTrim.
        /// </summary>
        public void writeSezione(DataThread dataThread)
        {

            DocumentPDF documentPDF = dataThread.DocumentPDF;
            ImportedPage currentPage;

            PDFGenerator.BusinessLayer.DataSection.DataSetS176 dataInputSection = (PDFGenerator.BusinessLayer.DataSection.DataSetS176)dataThread.Data.DatiSezione;
            string Nota = dataThread.SezioneReport.Nota;

            DateTime dtStartContratto = Convert.ToDateTime(dataInputSection.Prodotto.Rows[0]["DataSottoscrizione"].ToString());
            DateTime dtEndContratto = Convert.ToDateTime(dataInputSection.DatiGrafico.Rows[0]["DataTrim"].ToString());
            // Spans under 28 days get no chart and only the note is written at the current
            // position. For example, 20 days gives 20 / 7 ≈ 2.9 weeks.
            if ((dtEndContratto - dtStartContratto).TotalDays / 7 < 4)
            {
                currentPage = documentPDF.getCurrentPage();

                FormattedTextArea txtNota = new FormattedTextArea(
                                   Nota,
                                   documentPDF.getMargineLeft(), documentPDF.getLastPos(),
                                   510 , 50, new ceTe.DynamicPDF.FontFamily("pipp", Globals.OpenTypeFontVerdana, Globals.OpenTypeFontVerdanaB, Globals.OpenTypeFontVerdanaZ, Globals.OpenTypeFontVerdanaZ),
                                   7f, false);
                    

                // Grows the 50-point starting height to the height the whole note needs, so long
                // text is not clipped.
                txtNota.Height = txtNota.GetRequiredHeight();
                txtNota.Style.Paragraph.Align = TextAlign.Justify;

                currentPage.Elements.Add(txtNota);

            } else
            { 

                ceTe.DynamicPDF.RgbColor redColor = new RgbColor(192, 0, 0);
                ceTe.DynamicPDF.RgbColor blueColor = new RgbColor(0, 112, 192);
                ceTe.DynamicPDF.RgbColor greenColor = new RgbColor(95, 215, 95);

                string Contract = dataInputSection.Tables["Prodotto"].Rows[0]["Contratto"].ToString();

                documentPDF.setSezTitolo(dataThread.SezioneReport.Titolo);
                // Puts the contract code into the $/Contratto/$ placeholder of the configured
                // intro text before it becomes the chapter header.
                string testoIntroduttivo = dataThread.SezioneReport.TestoIntroduttivo.Replace("$/Contratto/$", Contract);
                documentPDF.setChapterHeader(testoIntroduttivo, 0, 520,8);

                DatiTabella dtTable = new DatiTabella();

                CombinationChartS176 chartClass = new CombinationChartS176(
                new System.Web.UI.WebControls.Unit(500),
                new System.Web.UI.WebControls.Unit(200),
                Resolution
                );

                dtTable.table = dataInputSection.Tables["DatiGrafico"];

                // The chart period runs from the first row's DataRiferimento to the last row's
                // DataTrim, so the rows are expected in date order.
                DateTime dtStartRif = Convert.ToDateTime(dtTable.table.Rows[0]["DataRiferimento"]);
                DateTime dtEndRif = Convert.ToDateTime(dtTable.table.Rows[dtTable.table.Rows.Count - 1]["DataTrim"]);
                TimeSpan period = dtEndRif.Subtract(dtStartRif);

                // Moves to a new page when checkMargin returns true for the chart height less 100
                // points, before the chart is anchored to the last position.
                if (
                documentPDF.checkMargin(
                    (float)chartClass.Height.Value - 100
                    )
                ) documentPDF.addPage();

                // Day count of the period, which may be fractional. It sets both the X label
                // spacing and the number of daily rows built below.
                double numIntervals = dtEndRif.Subtract(dtStartRif).TotalDays;

                chartClass.DocumentPDF = documentPDF;
                chartClass.PositionX = (int)documentPDF.getMargineLeft();
                // The chart is anchored at the left margin, 15 points above the document's current
                // vertical position.
                chartClass.PositionY = (int)documentPDF.getLastPos() - 15;
                chartClass.TabIndex = 10;
                chartClass.BorderLineWidth = 0;
                ChartArea area = new ChartArea();
                area.Name = ("Default");
                area.Area3DStyle.WallWidth = 0;
                area.BackColor = Drawing.Color.FromArgb(255, 255, 255);
                area.BorderColor = Drawing.Color.Empty;
                area.BorderWidth = 0;
                // x axis
                area.AxisX.LabelsAutoFit = false;
                area.AxisX.Margin = false;
                area.AxisX.MinorGrid.Enabled = false;
                area.AxisX.MajorGrid.Enabled = false;
                area.AxisX.MinorTickMark.Enabled = false;
                area.AxisX.LabelStyle.Enabled = true;
                area.AxisX.LabelStyle.ShowEndLabels = true;
                area.AxisX.LabelStyle.Font = new Drawing.Font("verdana", 5);
                area.AxisX.IntervalType = DateTimeIntervalType.Auto;
                area.AxisX.LabelStyle.Format = "d";
                // Under 10 days every day gets a label. Otherwise the interval is a sixth of the
                // period, e.g. 60 days gives a label every 10 days.
                if (numIntervals < 10)
                    area.AxisX.Interval = 1;
                else
                    area.AxisX.Interval = period.TotalDays / 6;

                // y axis
                area.AxisY.Margin = false;
                area.AxisY.LabelsAutoFit = false;
                area.AxisY.MinorGrid.Enabled = false;
                area.AxisY.MajorGrid.LineColor = Drawing.Color.Gray;
                area.AxisY.MajorGrid.LineStyle = ChartDashStyle.Dot;
                area.AxisY.MajorGrid.Enabled = true;
                area.AxisY.MinorTickMark.Size = 2;
                area.AxisY.LabelStyle.Format = "##.##";
                area.AxisY.LabelStyle.Font = new Drawing.Font("verdana", 6);

                // calcolo estimo 
                decimal maxControvalore = Convert.ToDecimal(dtTable.table.Compute("Max(Controvalore)", string.Empty));
                decimal maxControvaloreProtetto = Convert.ToDecimal(dtTable.table.Compute("Max(ControvaloreProtetto)", string.Empty));
                decimal maxControvaloreMonitorato = Convert.ToDecimal(dtTable.table.Compute("Max(ControvaloreMonitorato)", string.Empty));

                decimal minControvalore = Convert.ToDecimal(dtTable.table.Compute("Min(Controvalore)", string.Empty));
                decimal minControvaloreProtetto = Convert.ToDecimal(dtTable.table.Compute("Min(ControValoreProtetto)", string.Empty));
                decimal minControvaloreMonitorato = Convert.ToDecimal(dtTable.table.Compute("Min(ControvaloreMonitorato)", string.Empty));

                decimal maxControvalori = Math.Max(maxControvalore, Math.Max(maxControvaloreProtetto, maxControvaloreMonitorato));
                decimal minControvalori = Math.Min(minControvalore, Math.Min(minControvaloreProtetto, minControvaloreMonitorato));

                maxControvalori = Math.Ceiling(maxControvalori);
                minControvalori = Math.Ceiling(minControvalori);

                // fascia is 10% headroom above the rounded maximum. For example, a peak of 1234.2
                // becomes 1235 and fascia 123.5, so maxX is 1358.5 before ArrotondaAxis rounds it
                // up.
                decimal fascia = maxControvalori / 100 * 10;

                double maxX = (double)(double)maxControvalori + (double)(double)fascia;

                // A non-positive maximum (all values zero or negative) falls back to a fixed top
                // of 10.
                if (maxX <= 0)
                    maxX = 10;
                else
                    maxX = LibFunction.ArrotondaAxis(maxX, LibFunction.tipoArrotondamento.eccesso);

                double minX = 0;

                if (((double)(double)minControvalori - (double)(double)fascia) < 0)
                {
                    minX = 0;
                }
                else
                {
                    minX = LibFunction.ArrotondaAxis(
                       ((double)(double)minControvalori - (double)(double)fascia),
                       LibFunction.tipoArrotondamento.difetto);
                }
                // The Y axis always starts at zero, so the six intervals span from zero to at
                // least maxX.
                minX = 0;
                int numIntervalli = 6;

                // The step is a sixth of the range, rounded up by ArrotondaAxis. If it comes back
                // as 0, the top is raised by 10% and the step is recomputed once.
                double intervallo = LibFunction.ArrotondaAxis(
                                                (maxX - minX) / numIntervalli,
                                                LibFunction.tipoArrotondamento.eccesso);

                if (intervallo == 0)
                {
                    maxX = maxX * 1.1;
                    intervallo = LibFunction.ArrotondaAxis(
                                                (maxX - minX) / numIntervalli,
                                                LibFunction.tipoArrotondamento.eccesso);
                }

                // Because the step is rounded up, step × 6 is at least maxX. For example, a step
                // of 250 gives an axis from 0 to 1500 with gridlines every 250.
                area.AxisY.Maximum = minX + (intervallo * numIntervalli);
                area.AxisY.Minimum = minX;
                area.AxisY.Interval = intervallo;

                chartClass.Area = area;

                // Clone copies only the schema, so newDT starts empty with the same columns, plus
                // the RilevazioneEffettiva flag column added next.
                DataTable newDT = dtTable.table.Clone();
                newDT.TableName = "DatiGrafico";

                newDT.Columns.Add("RilevazioneEffettiva", typeof(short));
                DateTime dayToAdd = dtStartRif;
                double intervalloReal = 1;
                DataRow prevDataRow = null;

                //costruisce datatable per la visualizzazione del grafico (inserendo le date privi di rilevazioni)

                for (int i = 0; i <= numIntervals; i++)
                {

                    // One row is produced per calendar day from dtStartRif while i ≤ numIntervals,
                    // so a 30-day period yields 31 rows. Each day is matched as a short-date
                    // string literal, with single quotes doubled for the Select expression.
                    string today = dayToAdd.ToShortDateString();
                    DataRow[] convValoreRowEqualsToday = dtTable.table.Select(" datariferimento  = '" + today.Replace("'","''") + "'");

                    if (convValoreRowEqualsToday.Length > 0)
                    {
                        // Remembers the last real measurement so the following days without data
                        // can repeat its values.
                        prevDataRow = convValoreRowEqualsToday[0];

                        DataRow singleDr = newDT.NewRow();
                        singleDr["Controvalore"] = convValoreRowEqualsToday[0]["Controvalore"];
                        singleDr["ControvaloreProtetto"] = convValoreRowEqualsToday[0]["ControvaloreProtetto"];
                        singleDr["ControvaloreMonitorato"] = convValoreRowEqualsToday[0]["ControvaloreMonitorato"];
                        singleDr["DataRiferimento"] = convValoreRowEqualsToday[0]["DataRiferimento"];

                        // 1 marks a day with an actual measurement. setFattoreMoltiplicativo
                        // interpolates only between rows flagged this way.
                        singleDr["RilevazioneEffettiva"] = 1;

                        newDT.Rows.Add(singleDr);
                    }
                    else
                    {
                        DataRow singleDr = newDT.NewRow();
                        
                        // Gap days carry forward the previous measurement's values, which gives
                        // the flat segments of the step lines. A gap before any matching day would
                        // leave prevDataRow null, so the first day is expected to match the first
                        // row's DataRiferimento.
                        singleDr["Controvalore"] = prevDataRow["Controvalore"];
                        singleDr["ControvaloreProtetto"] = prevDataRow["ControvaloreProtetto"];
                        singleDr["ControvaloreMonitorato"] = prevDataRow["ControvaloreMonitorato"];
                        singleDr["DataRiferimento"] = Convert.ToDateTime(today);

                        singleDr["RilevazioneEffettiva"] = 0;

                        newDT.Rows.Add(singleDr);

                    }
                    dayToAdd = dayToAdd.AddDays(intervalloReal);

                }

                chartClass.Datasource = newDT;

                ArrayList seriesList = new ArrayList();

                // The AxisXColumnName and AxisYColumnName attributes bind each series to newDT
                // columns. The colours match the legend markers drawn below.
                Series series1 = new Series("Controvalore");
                series1.Color = Drawing.Color.FromArgb(192, 0, 0);
                series1.Type = SeriesChartType.StepLine;
                series1.SetAttribute("AxisXColumnName", "DataRiferimento");
                series1.SetAttribute("AxisYColumnName", "Controvalore");
                series1.BorderWidth = 3;
                seriesList.Add(series1);

                Series series2 = new Series("ControvaloreProtetto");
                series2.Color = Drawing.Color.FromArgb(0, 112, 192);
                series2.Type = SeriesChartType.StepLine;
                series2.SetAttribute("AxisXColumnName", "DataRiferimento");
                series2.SetAttribute("AxisYColumnName", "ControvaloreProtetto");
                series2.BorderWidth = 3;
                seriesList.Add(series2);

                Series series3 = new Series("ControvaloreMonitorato");
                series3.Color = Drawing.Color.FromArgb(95, 215, 95);
                // Monitorato is drawn as columns rather than a step line, which is why its legend
                // marker is a filled square instead of a thin bar.
                series3.Type = SeriesChartType.StackedColumn;
                series3.SetAttribute("AxisXColumnName", "DataRiferimento");
                series3.SetAttribute("AxisYColumnName", "ControvaloreMonitorato");
                series3.BorderWidth = 3;
                seriesList.Add(series3);


                chartClass.ChartSeries = seriesList;
                chartClass.ShowValueInChart = false;
                chartClass.ChartLegend.Enabled = false;

                // Draw runs only after the document, position, Area, Datasource and ChartSeries
                // have all been assigned above.
                chartClass.Draw();

                Assembly myAssembly = Assembly.GetExecutingAssembly();
                Stream img1S83 = myAssembly.GetManifestResourceStream(GardaZa.Utilities.UtilityManager.getAppSetting("ImmagineA_S83"));
                Stream img2S83 = myAssembly.GetManifestResourceStream(GardaZa.Utilities.UtilityManager.getAppSetting("ImmagineB_S83"));
                Stream img3S83 = myAssembly.GetManifestResourceStream(GardaZa.Utilities.UtilityManager.getAppSetting("ImmagineC_S83"));


                currentPage = documentPDF.getCurrentPage();
                int shiftTop = -3;
                // Each legend x position is chained off the previous one. With left margin m, the
                // band starts at m+50, the red marker at m+70 with its text at m+90, the blue
                // marker at m+170 with its text at m+190, and the green square at m+290 with its
                // text at m+310. The row sits 180 points below the current position, under the
                // chart.
                float leftBoxLeft = documentPDF.getMargineLeft() + 50;
                float leftBoxTop = documentPDF.getLastPos() + 180;
                float leftBoxWidth = 20;
                float leftwBoxHeight = 80;
                float rightBoxWidth = 100;
                float leftBoxIncrease = leftBoxLeft + 20;
                float leftTestCell1Left = leftBoxIncrease + leftBoxWidth;
                float leftTesxtCell1Width = leftwBoxHeight;
                float leftBoxSpace = leftTestCell1Left + leftTesxtCell1Width;
                float leftBox2Width = leftBoxWidth;
                float leftTestCell2Left = leftBoxSpace + leftBox2Width;
                float leftTesxtCell2Width = rightBoxWidth;
                float leftBox2Space = leftTestCell2Left + leftTesxtCell2Width;
                float leftBox3Width = leftBoxWidth;
                float leftTestCell3Left = leftBox2Space + leftBox3Width;

                string leftText1 = ("Controvalore (€)");
                string leftText2 = ("Controvalore Protetto (€)");
                string leftText3 = ("Gestione separata e Fondi monetari (€)");

                
                // Grey background band, 430 wide and 20 high, starting 5 points above the legend
                // row.
                currentPage.Elements.Add(new ceTe.DynamicPDF.PageElements.Rectangle(
                   leftBoxLeft,
                   leftBoxTop - 5,
                   430,
                   20,
                   0,
                  new RgbColor(232, 236, 237)
                   ));
                


                // Red and blue markers are 15 × 2 segments placed 3 points below the row top so
                // they sit mid-text. The green marker is a 12 × 12 square raised 3 points via
                // shiftTop.
                currentPage.Elements.Add(new ceTe.DynamicPDF.PageElements.Rectangle(
                  leftBoxIncrease,
                  (leftBoxTop + 3),
                  15,
                  2,
                  redColor, redColor));
                
                currentPage.Elements.Add(new ceTe.DynamicPDF.PageElements.Label(leftText1,
                   leftTestCell1Left, leftBoxTop,
                    512, 30, Globals.OpenTypeFontVerdana, 7));

                currentPage.Elements.Add(new ceTe.DynamicPDF.PageElements.Rectangle(
                   leftBoxSpace,
                   (leftBoxTop + 3),
                   15,
                   2,
                   blueColor, blueColor));
                
                currentPage.Elements.Add(new ceTe.DynamicPDF.PageElements.Label(leftText2,
                    leftTestCell2Left, leftBoxTop,
                    512, 30, Globals.OpenTypeFontVerdana, 7));


                currentPage.Elements.Add(new ceTe.DynamicPDF.PageElements.Rectangle(
                    leftBox2Space,
                    (leftBoxTop + shiftTop),
                    12,
                    12,
                    greenColor, greenColor));
                
                currentPage.Elements.Add(new ceTe.DynamicPDF.PageElements.Label(leftText3,
                    leftTestCell3Left, leftBoxTop,
                    512, 30, Globals.OpenTypeFontVerdana, 7));

                float chartH = (float)chartClass.Height.Value;
                documentPDF.setLastPos(180);
                
 
                // The note follows the legend with the same font, width and justification as in
                // the short-contract branch.
                FormattedTextArea txtNota = new FormattedTextArea(
                                    Nota,
                                    documentPDF.getMargineLeft(), documentPDF.getLastPos(),
                                    510 , 50, new ceTe.DynamicPDF.FontFamily("pipp", Globals.OpenTypeFontVerdana, Globals.OpenTypeFontVerdanaB, Globals.OpenTypeFontVerdanaZ, Globals.OpenTypeFontVerdanaZ),
                                    7f, false);
                txtNota.Height = txtNota.GetRequiredHeight();
                txtNota.Style.Paragraph.Align = TextAlign.Justify;
                currentPage.Elements.Add(txtNota);


            }
   
        }

        /// <summary>
        /// Linearly fills Controvalore between consecutive measured rows. For measured rows at
        /// positions 2 and 5 holding 100 and 130, range is 3 and the step is 10, so rows 3 and 4
        /// become 110 and 120. Adjacent measured rows are left alone, Controvalore must hold
        /// decimal values for the casts, and the other value columns are not changed.
        /// </summary>
        private void setFattoreMoltiplicativo(DataTable dataTable)
        {
            DataRow[] rilevazioni = dataTable.Select(" RilevazioneEffettiva = 1");


            int positionFirst = 0;
            int positionSecond = 0;
            int range = 0;
            decimal valoreFirst;
            decimal valoreSecond;
            decimal incremento;

            for (int i = 0; i < rilevazioni.Length; i++)
            {
                if (i + 1 < rilevazioni.Length)
                {
                    positionFirst = dataTable.Rows.IndexOf(rilevazioni[i]);
                    positionSecond = dataTable.Rows.IndexOf(rilevazioni[i + 1]);

                    if (positionFirst + 1 < positionSecond)
                    {
                        valoreFirst = (decimal)dataTable.Rows[positionFirst]["Controvalore"];
                        valoreSecond = (decimal)dataTable.Rows[positionSecond]["Controvalore"];
                        range = positionSecond - positionFirst;
                        incremento = (valoreSecond - valoreFirst) / range;
                        for (int j = positionFirst + 1; j < positionSecond; j++)
                        {
                            // Each filler builds on the row before it, so the last filler ends one
                            // step below the next measured value.
                            dataTable.Rows[j]["Controvalore"] = ((decimal)dataTable.Rows[j - 1]["Controvalore"] + incremento);
                        }
                    }
                }
            }

        }

    }
}
