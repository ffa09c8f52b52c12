/*
 * Builds a Dundas bar chart with one StackedBar series per row of the supplied table, with labels,
 * legend, ticks and Y grid turned off. Each row adds a single point taken from its Var column. A
 * row is colored from its Red, Green and Blue columns when Red is present. The chart is sized from
 * DatiGrafico and returned unrendered, and the DataThread argument is not read.
 */
namespace PDFGenerator.Presentation.Section.Charts
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using Dundas.Charting.WebControl;
    using PDFGenerator.BusinessLayer;

    public class MercatiFinanziariBIS : IGrafico
    {
        public Chart getGrafico(DatiGrafico dati, DataThread dataThread = null)
        {
            Chart chart = new Chart();
            ChartArea item = new ChartArea();
            Legend legend = new Legend();
            Series series;
            Title title = new Title();
            chart.BorderLineWidth = 0;
            ElementPosition position = new ElementPosition(5f, 0f, 100f, 100f);
            item.Position = position;
            item.Area3DStyle.WallWidth = 0;
            item.AxisX.LabelStyle.Enabled = false;
            item.AxisY.MajorGrid.Enabled = false;
            item.AxisX.MinorTickMark.Enabled = false;
            item.AxisX.MajorTickMark.Enabled = false;
            item.AxisX.MajorGrid.LineColor = Color.LightSteelBlue;
            item.AxisY.MinorTickMark.Enabled = false;
            item.AxisY.MajorTickMark.Enabled = false;
            item.AxisY.LabelsAutoFit = false;
            item.AxisY.LabelStyle.Enabled = false;
            item.BackColor = Color.FromArgb(0xff, 0xff, 0xff);
            item.BorderColor = Color.Empty;
            item.BorderWidth = 0;
            item.Name = "Default";
            item.ShadowOffset = 0;
            chart.Width = new System.Web.UI.WebControls.Unit(dati.getWidth());
            chart.Height = new System.Web.UI.WebControls.Unit(dati.getHeight());
            chart.TabIndex = 10;
            chart.ChartAreas.Add(item);
            legend.Enabled = false;
            legend.Name = "Default";
            chart.Legends.Add(legend);
            chart.ID = "IstogrammaI";
            chart.Palette = ChartColorPalette.Berry;
            int num = 0;
            DataTable dataTab = dati.dataTab;
            // Both axes stop at 20, the same constant bound for every point below, and X starts at
            // 0.
            item.AxisY.Maximum = 20;
            item.AxisX.Maximum = 20;
            item.AxisX.Minimum = 0;
            ArrayList xValues = new ArrayList();
            ArrayList yValues = new ArrayList();
            foreach (DataRow row in dataTab.Rows)
            {
                series = new Series();
                // The two lists are reused across rows and cleared first, so each binding sees
                // only the current row's values.
                xValues.Clear();
                yValues.Clear();
                series.BorderColor = Color.Empty;
                if (!row.IsNull("Red"))
                {
                    // The int casts require the color columns to hold Int32 values. A null Red
                    // leaves the series on the Berry palette color.
                    series.Color = Color.FromArgb((int) row["Red"], (int) row["Green"], (int) row["Blue"]);
                }
                series.ChartType = SeriesChartType.StackedBar.ToString();
                series.Name = "Series" + num;
                chart.Series.Add(series);
                xValues.Add(20);
                yValues.Add(Convert.ToDouble(row["Var"]));
                // The first argument of DataBindXY supplies the X values, so the row's Var becomes
                // X and the constant 20 becomes Y. Series are added in step with num, so num
                // indexes the series just added.
                chart.Series[num].Points.DataBindXY(yValues, new IEnumerable[] { xValues });
                chart.Series[num]["PixelPointWidth"] = "10";
                num++;
            }
            FormatNum num2 = new FormatNum();
            return chart;
        }
    }
}
