/*
 * Builds a Dundas 3D pie chart with a single series and one slice per row of the supplied table.
 * Each slice takes its value from the first column and its color from the Red, Green and Blue
 * columns, which must hold Int32 values. The legend is disabled, and the DataThread argument is
 * not read.
 */
namespace PDFGenerator.Presentation.Section.Charts
{
    using Dundas.Charting.WebControl;
    using PDFGenerator.BusinessLayer;
    using System;
    using System.Data;
    using System.Drawing;

    public class Torta : IGrafico
    {
        public Chart getGrafico(DatiGrafico dati, DataThread dataThread = null)
        {
            Chart chart = new Chart();
            ChartArea item = new ChartArea();
            Legend legend = new Legend();
            Series series = new Series();
            chart.BorderLineColor = Color.FromArgb(0xe8, 0xec, 0xed);
            chart.BorderLineWidth = 2;
            ElementPosition position = new ElementPosition(3f, 3f, 95f, 95f);
            item.Position = position;
            item.BackColor = Color.FromArgb(0xff, 0xff, 0xff);
            item.Name = "Default";
            item.BorderColor = Color.Empty;
            item.BorderWidth = 0;
            item.Area3DStyle.Enable3D = true;
            // Tilts the 3D pie by 55 degrees about the X axis.
            item.Area3DStyle.XAngle = 0x37;
            chart.ChartAreas.Add(item);
            legend.Enabled = false;
            legend.Name = "Default";
            chart.Legends.Add(legend);
            chart.ID = "torta";
            chart.Palette = ChartColorPalette.Berry;
            series.BorderColor = Color.White;
            series.BorderWidth = 1;
            series.ShowLabelAsValue = false;
            series.ChartType = SeriesChartType.Pie.ToString();
            series.Name = "Series1";
            series.ShadowOffset = 1;
            series.Type = SeriesChartType.Pie;
            chart.Series.Add(series);
            chart.Width = new System.Web.UI.WebControls.Unit(dati.getWidth());
            chart.Height = new System.Web.UI.WebControls.Unit(dati.getHeight());
            chart.TabIndex = 4;
            int num = 0;
            DataTable dataTab = dati.dataTab;
            foreach (DataRow row in dataTab.Rows)
            {
                // Adds a point whose Y value is row[0]. Since num increments once per row, it
                // indexes the point just added, so that point's color can be set on the next line.
                chart.Series[0].Points.Add(row[0]);
                chart.Series[0].Points[num].Color = Color.FromArgb((int) row["Red"], (int) row["Green"], (int) row["Blue"]);
                num++;
            }
            return chart;
        }
    }
}
