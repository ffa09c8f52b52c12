/*
 * Draws a combined column and step-line chart of two daily series, RisorseAssociate and
 * Controvalore, from the DatiGrafico table of the section's dataset. It then adds a hand-drawn
 * legend under the chart on the current PDF page. writeSezione reads the first and last row dates
 * to bound the X axis and derives a six-step Y scale that covers both series. It rebuilds the data
 * as one row per calendar day, so a day without a reading repeats the previous reading's values.
 * That table feeds the chart, and the page position is reset once drawing ends.
 * setFattoreMoltiplicativo can turn those repeated Controvalore values into a straight-line ramp
 * between readings.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Web.UI;
using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;
using Dundas.Charting.WebControl;
using ceTe.DynamicPDF.Merger;
using ceTe.DynamicPDF;
using System.Web.UI.WebControls;
using PDFGenerator.Presentation.Section.Charts;
using ceTe.DynamicPDF.PageElements;
using PDFGenerator.Presentation.Section.Tables;
using System.Xml.Serialization;
using System.IO;
using NLog;
using GardaZa.Utilities;
using System.Reflection;
using Color = System.Drawing.Color;
using Rectangle = ceTe.DynamicPDF.PageElements.Rectangle;
using Label = ceTe.DynamicPDF.PageElements.Label;


namespace PDFGenerator.Presentation.Section
{
    class S135 : ISezione
    {
        /// <summary>
        /// Set only by setTitolo; writeSezione takes its title from dataThread.SezioneReport
        /// instead.
        /// </summary>
        private string Titolo = " ";
        /// <summary>
        /// Resolution handed to the chart together with its 500 by 200 pixel size.
        /// </summary>
        private int Resolution = 300;
        private string _testointroduttivo = "";

        public S135()
        {
        }

        public string TestoIntroduttivo
        {
            get { return _testointroduttivo; }
            set { _testointroduttivo = value; }
        }

        public void setTitolo(string label)
        {
            this.Titolo = label;
        }

        public void writeSezione(PDFGenerator.BusinessLayer.DataThread dataThread)
        {

            DocumentPDF document = dataThread.DocumentPDF;
            DataSetS135 dati_s135 = (DataSetS135)dataThread.Data.DatiSezione;
            document.setSezTitolo(dataThread.SezioneReport.Titolo);
            string testoIntro = dataThread.SezioneReport.TestoIntroduttivo;
            document.setChapterHeader(testoIntro, 0, 520, 8);
            DatiTabella datasource = new DatiTabella();
            CombinationChart chart = new CombinationChart(Unit.Pixel(500), Unit.Pixel(200), Resolution);

            datasource.table = dati_s135.Tables["DatiGrafico"];


            // Expects DatiGrafico to hold at least one row, ordered by Data: the first and last
            // rows are read as the start and end dates without checks.
            DateTime DTInizio = Convert.ToDateTime(datasource.table.Rows[0]["Data"]);
            DateTime DTFine = Convert.ToDateTime(datasource.table.Rows[datasource.table.Rows.Count - 1]["Data"]);
            TimeSpan DTDiff = DTFine.Subtract(DTInizio);

            // Starts a new page when the remaining space cannot hold the chart, using its height
            // less 100 as the space needed.
            if (document.checkMargin(Convert.ToSingle(chart.Height.Value - 100))) document.addPage();


            double period = DTFine.Subtract(DTInizio).TotalDays;
            chart.DocumentPDF = document;
            chart.PositionX = (int)document.getMargineLeft();
            chart.PositionY = (int)document.getLastPos() - 15;
            chart.TabIndex = 10;
            chart.BorderLineWidth = 0;


            ChartArea chartArea = new ChartArea();
            chartArea.Name = "Default";
            chartArea.Area3DStyle.WallWidth = 0;
            chartArea.BackColor = Color.FromArgb(255, 255, 255);
            chartArea.BorderColor = Color.Empty;
            chartArea.BorderWidth = 0;
            chartArea.AxisX.LabelsAutoFit = false;
            chartArea.AxisX.Margin = false;
            chartArea.AxisX.MinorGrid.Enabled = false;
            chartArea.AxisX.MajorGrid.Enabled = false;
            chartArea.AxisX.MinorTickMark.Enabled = false;
            chartArea.AxisX.LabelStyle.Enabled = true;
            chartArea.AxisX.LabelStyle.Font = new System.Drawing.Font("verdana", 5F);
            chartArea.AxisX.IntervalType = DateTimeIntervalType.Days;
            chartArea.AxisX.LabelStyle.Format = "d";
            // Pads the X range by a share of the span: for a 100-day span the axis starts half a
            // day before the first date and ends one day after the last.
            chartArea.AxisX.Minimum = DTInizio.AddDays((-1 * DTDiff.TotalDays) / 200).ToOADate();
            chartArea.AxisX.Maximum = DTFine.AddDays(DTDiff.TotalDays / 100).ToOADate();
            // Spans under ten days label every day; longer spans get about six labels, e.g. 60
            // days gives a 10-day interval.
            if (period < 10)
                chartArea.AxisX.Interval = 1;
            else
                chartArea.AxisX.Interval = (DTDiff.TotalDays / 6);
            chartArea.AxisY.Margin = false;
            chartArea.AxisY.LabelsAutoFit = false;
            chartArea.AxisY.MinorGrid.Enabled = false;

            chartArea.AxisY.MajorGrid.LineColor = Color.Gray;
            chartArea.AxisY.MajorGrid.LineStyle = Dundas.Charting.WebControl.ChartDashStyle.Dash;
            chartArea.AxisY.MajorGrid.Enabled = true;
            chartArea.AxisY.MinorTickMark.Size = 2f;

            chartArea.AxisY.LabelStyle.Format = "C";
            chartArea.AxisY.LabelStyle.Font = new System.Drawing.Font("verdana", 6F);

            decimal maxCONTROVALORE;
            // The Y scale must fit both series, so the extremes are taken across the two columns
            // together.
            decimal maxRISORSEASS = Convert.ToDecimal(datasource.table.Compute("Max(RisorseAssociate)", ""));
            decimal maxAX; //Axis
            decimal minCONTROVALORE;
            decimal minRISORSEASS = Convert.ToDecimal(datasource.table.Compute("Min(RisorseAssociate)", ""));
            decimal minAX;
            decimal fact = 10;

            maxCONTROVALORE = Convert.ToDecimal(datasource.table.Compute("Max(Controvalore)", ""));

            if (maxCONTROVALORE < maxRISORSEASS)
                maxAX = maxRISORSEASS;
            else
                maxAX = maxCONTROVALORE;

            minCONTROVALORE = Convert.ToDecimal(datasource.table.Compute("Min(Controvalore)", ""));

            if (minCONTROVALORE < minRISORSEASS)
                minAX = minCONTROVALORE;
            else
                minAX = minRISORSEASS;

            maxAX = Math.Ceiling(maxAX);
            minAX = Math.Ceiling(minAX);

            // Headroom is 10% of the rounded maximum, added at the top and taken off at the
            // bottom: max 1000 and min 400 give 1100 and 300 before ArrotondaAxis rounds them up
            // and down.
            decimal valApp = maxAX / 100 * fact;
            double maxApp;
            double minApp;
            double leap;

            maxApp = Convert.ToDouble(maxAX) + Convert.ToDouble(valApp);

            // A non-positive top falls back to a fixed 10.
            if (maxApp <= 0)
                maxApp = 10;
            else
                maxApp = LibFunction.ArrotondaAxis(maxApp, LibFunction.tipoArrotondamento.eccesso);

            // The bottom is clamped to 0 instead of going negative.
            if (Convert.ToDouble(minAX) - Convert.ToDouble(valApp) < 0)
            {
                minApp = 0;
            }
            else
                minApp = LibFunction.ArrotondaAxis(Convert.ToDouble(minAX) - Convert.ToDouble(valApp), LibFunction.tipoArrotondamento.difetto);


            // Six equal steps; the maximum is then set to min + 6 × leap, so gridlines fall on the
            // rounded step and the top may sit above maxApp.
            int n = 6;
            leap = LibFunction.ArrotondaAxis((maxApp - minApp) / n, LibFunction.tipoArrotondamento.eccesso);

            // A zero step would collapse the axis, so the top is stretched by 10% and the step
            // recomputed once.
            if (leap == 0)
            { 
                maxApp = maxApp * 1.1;
                leap = LibFunction.ArrotondaAxis((maxApp - minApp) / n, LibFunction.tipoArrotondamento.eccesso);
            }
           
            chartArea.AxisY.Maximum = minApp + (leap * n);
            chartArea.AxisY.Minimum = minApp;
            chartArea.AxisY.Interval = leap;

            chart.Area = chartArea;

            //Creazione di un datatable a parte, con il campo per i gap non autoriferenziato
            DataTable dtRilevazioni = datasource.table.Clone();
            dtRilevazioni.TableName = "DatiGrafico";
            // Marks each row as a real reading (1) or a filled-in day (0);
            // setFattoreMoltiplicativo selects on this flag.
            dtRilevazioni.Columns.Add("RilevazioneEffettiva", typeof(Int16));

            DateTime dayIdx = DTInizio;
            double dayCounter = 1;
            DataRow lastRow = null;

            // One pass per calendar day, both ends included: 3 to 6 January gives period 3 and
            // four rows.
            for (int i = 0; i <= period; i++)
            {
                string dayString = dayIdx.ToShortDateString();
                // Matches on the short date string of the current culture, with quotes doubled for
                // the filter syntax; if several rows share a date only the first is copied.
                DataRow[] rows = datasource.table.Select(" data  = '" + dayString.Replace("'", "''") + "'");

                if (rows.Length != 0)
                {
                    lastRow = rows[0];
                    DataRow newRow = dtRilevazioni.NewRow();
                    newRow["Controvalore"] = rows[0]["Controvalore"];
                    newRow["RisorseAssociate"] = rows[0]["RisorseAssociate"];
                    newRow["Data"] = rows[0]["Data"];
                    newRow["Need_Area"] = rows[0]["Need_Area"];
                    newRow["NomeProgetto"] = rows[0]["NomeProgetto"];
                    newRow["RilevazioneEffettiva"] = 1;
                    dtRilevazioni.Rows.Add(newRow);
                }
                else
                {
                    // No reading that day: the last real row's values are repeated with flag 0, so
                    // the step line stays flat across the gap; a real row must come before the
                    // first gap.
                    DataRow newRow = dtRilevazioni.NewRow();
                    newRow["Controvalore"] = lastRow["Controvalore"];
                    newRow["RisorseAssociate"] = lastRow["RisorseAssociate"];
                    newRow["Data"] = Convert.ToDateTime(dayString);
                    newRow["Need_Area"] = lastRow["Need_Area"];
                    newRow["NomeProgetto"] = lastRow["NomeProgetto"];
                    newRow["RilevazioneEffettiva"] = 0;
                    dtRilevazioni.Rows.Add(newRow);
                }

                //Increment loop
                dayIdx = dayIdx.AddDays(dayCounter);

            }

            chart.Datasource = dtRilevazioni;

            ArrayList Series = new ArrayList();
            // Columns for RisorseAssociate and a thick step line for Controvalore share the Data
            // axis; their colours must match the legend bars drawn below.
            Series series = new Series("Risorse apportate");
            series.Color = Color.Aquamarine;
            series.Type = SeriesChartType.StackedColumn;
            series.SetAttribute("AxisXColumnName", "Data");
            series.SetAttribute("AxisYColumnName", "RisorseAssociate");
            Series.Add(series);


            Series series2 = new Series("Controvalore monitorato");
            series2.Color = Color.Blue;
            series2.Type = SeriesChartType.StepLine;
            series2.SetAttribute("AxisXColumnName", "Data");
            series2.SetAttribute("AxisYColumnName", "Controvalore");
            series2.BorderWidth = 3;

            Series.Add(series2);
            chart.ChartSeries = Series;
            chart.ShowValueInChart = false;
            // The chart's own legend is off because a custom one is drawn on the page afterwards.
            chart.ChartLegend.Enabled = false;

            chart.Draw();

            Assembly a = Assembly.GetExecutingAssembly();
            System.IO.Stream objStream1 = a.GetManifestResourceStream(UtilityManager.getAppSetting("ImmagineA_S83"));
            System.IO.Stream objStream2 = a.GetManifestResourceStream(UtilityManager.getAppSetting("ImmagineB_S83"));
            System.IO.Stream objStream3 = a.GetManifestResourceStream(UtilityManager.getAppSetting("ImmagineC_S83"));

            ceTe.DynamicPDF.Merger.ImportedPage imported_page = document.getCurrentPage();
            int offsetY = -3;
            // Legend swatches are 15 by 1 point bars placed relative to the current position, each
            // with its label 20 points to the right and 5 points higher; offsetY moves both
            // entries together.
            imported_page.Elements.Add(new Rectangle(document.getMargineLeft() + 95, document.getLastPos() + 185 + offsetY, 15, 1, new RgbColor(Color.Blue.R, Color.Blue.G, Color.Blue.B), new RgbColor(Color.Blue.R, Color.Blue.G, Color.Blue.B)));
            imported_page.Elements.Add(new Label("Controvalore monitorato", document.getMargineLeft() + 115, document.getLastPos() + 180 + offsetY, 512f, 12f, Globals.OpenTypeFontVerdana, 9));

            imported_page.Elements.Add(new Rectangle(document.getMargineLeft() + 270, document.getLastPos() + 185 + offsetY, 15, 1, new RgbColor(Color.Aquamarine.R, Color.Aquamarine.G, Color.Aquamarine.B), new RgbColor(Color.Aquamarine.R, Color.Aquamarine.G, Color.Aquamarine.B)));
            imported_page.Elements.Add(new Label("Risorse apportate", document.getMargineLeft() + 290, document.getLastPos() + 180 + offsetY, 512f, 12f, Globals.OpenTypeFontVerdana, 9));

            // The position becomes the chart height value itself, not the previous position plus
            // that height.
            float y = Convert.ToSingle(chart.Height.Value);

            document.setLastPos(y);
        }

        /// <summary>
        /// Fills Controvalore in place by linear interpolation between consecutive real readings.
        /// For each pair of flagged rows more than one row apart, the step is (end − start) divided
        /// by their index distance, and each row in between becomes its predecessor plus the step.
        /// Values 100 at index 2 and 130 at index 5 give a step of 10, so rows 3 and 4 become 110
        /// and 120. Adjacent readings are left as they are.
        /// </summary>
        private void setFattoreMoltiplicativo(DataTable dataTable)
        {
            DataRow[] reff = dataTable.Select(" RilevazioneEffettiva = 1");
            int indexStart = 0;
            int indexEnd = 0;
            int numGap = 0;
            decimal valueStart = 0;
            decimal valueEnd = 0;
            decimal fact = 0;

            for (int i = 0; i < reff.Length; i++)
            {
                if (i + 1 < reff.Length)
                {
                    indexStart = dataTable.Rows.IndexOf(reff[i]);
                    indexEnd = dataTable.Rows.IndexOf(reff[i + 1]);

                    if (indexStart + 1 < indexEnd)
                    {
                        valueStart = Convert.ToDecimal(dataTable.Rows[indexStart]["Controvalore"]);
                        valueEnd = Convert.ToDecimal(dataTable.Rows[indexEnd]["Controvalore"]);
                        numGap = indexEnd - indexStart;
                        fact = (valueEnd - valueStart) / numGap;

                        for (int j = indexStart + 1; j < indexEnd; j++)
                        {
                            // Each row builds on the value just written, so the loop must run
                            // upwards from the start row.
                            dataTable.Rows[j]["Controvalore"] = Convert.ToDecimal(dataTable.Rows[j - 1]["Controvalore"]) + fact;
                        }
                    }
                }

            }

        }

    }
}
