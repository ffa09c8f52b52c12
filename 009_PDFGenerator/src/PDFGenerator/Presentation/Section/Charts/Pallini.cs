/*
 * Builds a Dundas scatter chart that plots each table row as one marker, with diversification on
 * the X axis (0 to 83) and a percentage Y axis. The Y axis runs 0 to 33, or 0 to 56 for
 * professional clients in risk area 5. Rows are taken in reverse order, clamped into range, and
 * given a marker shape chosen from the label in their first column. The plot background is an
 * image under the pathGraf setting, and the Y maximum chosen is published through AxisY_Maximum.
 */
namespace PDFGenerator.Presentation.Section.Charts
{
    using GardaZa.Utilities;
    using Dundas.Charting.WebControl;
    using PDFGenerator.BusinessLayer;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;

    public class Pallini : IGrafico
    {
        /// <summary>
        /// Set by getGrafico: 33 normally, and 53 in the professional risk-area-5 case even though
        /// the axis itself then goes to 56. Reads before the first call see 0.
        /// </summary>
        public double AxisY_Maximum = 0.0;

        public Chart getGrafico(DatiGrafico dati, DataThread dataThread)
        {
            Chart chart = new Chart();
            // One-element buffers reused for each row's Y and X value; their starting contents are
            // overwritten before any binding.
            double[] values = new double[] { 3.2 };
            double[] numArray2 = new double[] { 55.0 };
            int num = 0;
            chart.Width = new System.Web.UI.WebControls.Unit(dati.getWidth());
            chart.Height = new System.Web.UI.WebControls.Unit(dati.getHeight());
            chart.Legends.Clear();
            chart.Palette = ChartColorPalette.Pastel;
            ChartArea item = new ChartArea();
            item.BackColor = Color.Empty;
            item.BorderColor = Color.Empty;
            item.Name = "Default";
            string str = UtilityManager.getAppSetting("pathGraf") + @"\plotChartGradient.gif";
            item.BackImage = str;
            Series series = new Series();
            Series series2 = new Series();
            Series series3 = new Series();
            Series series4 = new Series();
            Title title = new Title();
            ElementPosition position = new ElementPosition(0f, -5f, 100f, 100f);
            item.Position = position;
            chart.BackColor = Color.Empty;
            chart.BorderLineColor = Color.Empty;
            chart.BorderLineStyle = ChartDashStyle.Solid;
            chart.BorderLineWidth = 0;
            chart.BorderSkin.FrameBackColor = Color.LightSkyBlue;
            chart.BorderSkin.FrameBackGradientEndColor = Color.DodgerBlue;
            chart.BorderSkin.PageColor = Color.AliceBlue;
            item.Area3DStyle.Light = LightStyle.Realistic;
            item.Area3DStyle.WallWidth = 0;
            item.AxisX.Maximum = 83;
            item.AxisX.Minimum = 0;
            item.AxisX.Interval = 10;
            item.AxisX.IntervalOffsetType = DateTimeIntervalType.Number;
            item.AxisX.IntervalType = DateTimeIntervalType.Number;
            item.AxisX.Title = "Grado di diversificazione";
            item.AxisX.LineColor = Color.DimGray;
            item.AxisX.MajorGrid.LineColor = Color.LightSteelBlue;
            item.AxisX.MajorGrid.LineStyle = ChartDashStyle.Solid;
            item.AxisX.MajorTickMark.LineColor = Color.DimGray;
            item.AxisX.MinorTickMark.Size = 2f;
            item.AxisX.LabelsAutoFit = false;
            item.AxisX.LabelStyle.Font = new Font("Verdana", 7f);
            item.AxisX2.LineColor = Color.DimGray;
            item.AxisY.LabelsAutoFit = false;
            item.AxisY.LabelStyle.Font = new Font("Verdana", 7f);
            // Puts a literal percent sign after the integer value, so 15 shows as "15%".
            item.AxisY.LabelStyle.Format = "0'%'";
            item.AxisY.Interval = 5;
            item.AxisY.Maximum = 33;
            this.AxisY_Maximum = item.AxisY.Maximum;
            item.AxisY.Minimum = 0;
            item.AxisY.LineColor = Color.DimGray;
            item.AxisY.MajorGrid.LineColor = Color.LightSteelBlue;
            item.AxisY.MajorGrid.LineStyle = ChartDashStyle.Solid;
            item.AxisY.MajorTickMark.LineColor = Color.DimGray;
            item.AxisY.MinorTickMark.Size = 2f;
            item.AxisY.StartFromZero = false;
            item.AxisY.LabelStyle.ShowEndLabels = false;
            item.AxisY2.LineColor = Color.DimGray;
            // dataThread is dereferenced here, so unlike the other charts this one needs a
            // non-null DataThread.
            if (dataThread.IsProffesionalClient && (dataThread.RiskArea == 5))
            {
                item.AxisY.Interval = 10;
                item.AxisY.Maximum = 56;
                this.AxisY_Maximum = 53;
            }
            chart.ChartAreas.Add(item);
            // Data source to which you bind your data
            DataTable table = this.reverseDatatable(dati.dataTab);

            foreach (DataRow row in table.Rows)
            {
                // Create a new data-series
                series = new Series();
                series.ChartType = SeriesChartType.Point.ToString();
                series.MarkerBorderColor = Color.Black;
                series.MarkerBorderWidth = 1;
                series.MarkerSize = 8;
                series.MarkerColor = Color.Black;
                series.Name = "Series" + num;
                chart.Series.Add(series);
                // Casting through decimal requires columns 1 and 2 to hold decimal values; any
                // other type throws InvalidCastException. Column 1 feeds Y and column 2 feeds X.
                values[0] = (double)(decimal)row[1];
                numArray2[0] = (double)(decimal)row[2];
                // Out-of-range points are pinned inside the plot: a Y of 42 becomes 30 and an X of
                // 95 becomes 80.9. The Y limit stays at 30 even when the axis reaches 56.
                if (values[0] > 30)
                {
                    values[0] = 30.0;
                }
                if (numArray2[0] > 80)
                {
                    numArray2[0] = 80.9;
                }
                chart.Series[num].Points.DataBindXY(numArray2, new IEnumerable[] { values });
                chart.Series[num].ShowLabelAsValue = false;
                // These replace the black border and size 8 given before the series was added.
                chart.Series[num].MarkerBorderColor = Color.White;
                chart.Series[num].MarkerBorderWidth = 1;
                chart.Series[num].BorderStyle = ChartDashStyle.Dot;
                chart.Series[num].MarkerSize = 9;
                // Labels are trimmed and lowercased before matching, and any label not listed
                // keeps the series' default marker style.
                switch (row[0].ToString().Trim().ToLower())
                {
                    case "patrimonio complessivo":
                        chart.Series[num].MarkerStyle = MarkerStyle.Circle;
                        break;

                    case "patrimonio attuale":
                    case "patrimonio eltara":
                    case "patrimonio banca eltara":
                    case "patrimonio galvonex invest":
                        chart.Series[num].MarkerStyle = MarkerStyle.Diamond;
                        break;

                    case "patrimonio altri istituti":
                    case "patrimonio prospettico":
                        chart.Series[num].MarkerStyle = MarkerStyle.Cross;
                        break;
                }
                num++;
            }
            return chart;
        }

        /// <summary>
        /// Copy keeps the schema, Clear empties the rows, and ImportRow adds them back from last to
        /// first, leaving the input table unchanged.
        /// </summary>
        private DataTable reverseDatatable(DataTable data)
        {
            DataTable table = data.Copy();
            table.Clear();
            for (int i = data.Rows.Count - 1; i >= 0; i--)
            {
                table.ImportRow(data.Rows[i]);
            }
            return table;
        }
    }
}
