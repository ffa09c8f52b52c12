/*
 * Builds a chart with one single-point series per data row. The point value comes from column 0,
 * and the color comes from the row's Red, Green and Blue columns whenever Red is not null. Axis
 * labels, ticks and grid lines are hidden, leaving only the 2-pixel axis lines, and the value axis
 * has a fixed maximum of 18 instead of one scaled to the data.
 */
using Dundas.Charting.WebControl;
using System;
using System.Data;
using System.Drawing;
using System.Web.UI.WebControls;

namespace PDFGenerator.Presentation.Section.Charts
{
    public class MercatiFinanziari : IGrafico
    {
        public Chart getGrafico(DatiGrafico dati, BusinessLayer.DataThread dataThread = null)
        {
            Chart webChart1 = new Chart();
            ChartArea chartArea1 = new ChartArea();
            Legend legend1 = new Legend();
            Series series;
            Title title1 = new Title();
            webChart1.BorderLineWidth = 0;
            ElementPosition elementPosition1 = new ElementPosition(5f, 0f, 100f, 100f);
            chartArea1.Position = elementPosition1;
            //Disabilita le etichette asse X
            chartArea1.Area3DStyle.WallWidth = 0;
            chartArea1.AxisX.LabelStyle.Enabled = false;
            chartArea1.AxisX.MajorGrid.Enabled = false;
            chartArea1.AxisX.MinorTickMark.Enabled = false;
            chartArea1.AxisX.MajorTickMark.Enabled = false;
            chartArea1.AxisX.IntervalOffset = 2;
            chartArea1.AxisY.MinorTickMark.Enabled = false;
            chartArea1.AxisY.MajorGrid.Enabled = false;
            chartArea1.AxisY.MajorTickMark.Enabled = false;
            chartArea1.AxisY.LabelStyle.Enabled = false;
            chartArea1.AxisX.LineWidth = 2;
            chartArea1.AxisY.LineWidth = 2;
            DataTable dtable = dati.dataTab;
            chartArea1.BackColor = Color.FromArgb(255, 255, 255);
            chartArea1.BorderColor = Color.Empty;
            chartArea1.BorderWidth = 0;
            chartArea1.Name = "Default";
            chartArea1.ShadowOffset = 0;
            // With the top fixed at 18, every chart from this class uses the same vertical scale
            // regardless of its data.
            chartArea1.AxisY.Maximum = 18;
            chartArea1.AxisX.Minimum = 0;
            webChart1.Width = (int)dati.getWidth();
            webChart1.Height = (int)dati.getHeight();
            webChart1.ChartAreas.Add(chartArea1);
            legend1.Enabled = false;
            legend1.Name = "Default";
            webChart1.Legends.Add(legend1);
            webChart1.ID = "Mercati";
            webChart1.Palette = ChartColorPalette.Pastel;
            int countSerie = 0;
            foreach (DataRow dr in dtable.Rows)
            {
                series = new Series();
                series.BorderColor = Color.White;
                series.BorderWidth = 1;
                // Red, Green and Blue must be int columns for these unboxing casts. A null Red
                // leaves the series with the Pastel palette color.
                if (!dr.IsNull("Red"))
                    series.Color = Color.FromArgb((int)dr["Red"],
                                        (int)dr["Green"], (int)dr["Blue"]);
                series.Name = "Series" + countSerie;
                series.Points.Add(Convert.ToDouble(dr[0]));
                // Draws each bar 170 pixels wide whatever the chart width, outlined by the 1-pixel
                // white border set above.
                series["PixelPointWidth"] = 170.ToString();
                webChart1.Series.Add(series);
                countSerie++;
            }
            return webChart1;
        }

    }
}
