/*
 * Draws a bar chart with one StackedBar series per data row. Each series puts its row's value in a
 * single category and zero everywhere else, so every row appears as its own bar in its own color.
 * The loop also passes each value to dati.setValMax, and the value axis is then scaled from
 * dati.getValMax through FormatNum.prendiMax.
 */
namespace PDFGenerator.Presentation.Section.Charts
{
    using Dundas.Charting.WebControl;
    using System.Data;
    using System.Drawing;
    using System.Web.UI.WebControls;

    public class Istogramma : IGrafico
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
            chartArea1.AxisY.MajorGrid.LineColor = Color.LightSteelBlue;
            chartArea1.AxisY.MinorTickMark.Size = 5;
            chartArea1.AxisY.IntervalOffsetType = DateTimeIntervalType.Number;
            chartArea1.AxisY.IntervalType = DateTimeIntervalType.Number;
            chartArea1.AxisY.LabelsAutoFit = false;
            chartArea1.AxisY.LabelStyle.Font = new Font("Verdana", 6);
            chartArea1.AxisY.LabelStyle.IntervalOffsetType = DateTimeIntervalType.Auto;
            chartArea1.AxisY.LabelStyle.IntervalType = DateTimeIntervalType.Auto;
            chartArea1.BackColor = Color.FromArgb(255, 255, 255);
            chartArea1.BorderColor = Color.Empty;
            chartArea1.BorderWidth = 0;
            chartArea1.Name = "Default";
            chartArea1.ShadowOffset = 0;
            webChart1.Width = (int)dati.getWidth();
            webChart1.Height = (int)dati.getHeight();
            webChart1.TabIndex = 10;
            webChart1.ChartAreas.Add(chartArea1);
            legend1.Enabled = false;
            legend1.Name = "Default";
            webChart1.Legends.Add(legend1);
            webChart1.ID = "IstogrammaI";
            webChart1.Palette = ChartColorPalette.Pastel;

            int countSerie = 0;
            DataTable dtable = dati.dataTab;
            #region Imposto parametri
            // Sets the category axis to one unit per row plus 1.7, which leaves space beyond the
            // last bar.
            chartArea1.AxisX.Maximum = dtable.Rows.Count + 1.7;
            #endregion
            // countColumn starts at the last category index and drops by one per row. With 3 rows,
            // row 0 fills point 2, row 1 fills point 1 and row 2 fills point 0, so the first row
            // ends up in the last category.
            int countColumn = dtable.Rows.Count - 1;
            foreach (DataRow dr in dtable.Rows)
            {
                series = new Series();
                series.BorderColor = Color.Empty;
                // When Red is present, Red, Green and Blue must be int columns for the unboxing
                // casts. A null Red leaves the series with the Pastel palette color.
                if (!dr.IsNull("Red"))
                    series.Color = Color.FromArgb((int)dr["Red"],
                                        (int)dr["Green"], (int)dr["Blue"]);
                series.ChartType = "StackedBar";
                series.Name = "Series" + countSerie;
                webChart1.Series.Add(series);
                for (int c = 0; c < dtable.Rows.Count; c++)
                {

                    if (c == countColumn)
                    {
                        // Column 0 must hold decimal values, because the unboxing cast to decimal
                        // fails for any other boxed type.
                        dati.setValMax((double)(decimal)dr[0]);
                        webChart1.Series[countSerie].Points.Add(dr[0]);
                    }
                    else webChart1.Series[countSerie].Points.Add(0);
                }
                // Fixes the bar thickness at 10 pixels, whatever the chart size.
                webChart1.Series[countSerie]["PixelPointWidth"] = 10.ToString();
                countSerie++;
                countColumn--;
            }
            FormatNum format = new FormatNum();
            // The axis top is prendiMax's result plus 10 percent, and the interval is a quarter of
            // that result. If prendiMax returned 200, the axis would end at 220 with a line every
            // 50.
            chartArea1.AxisY.Maximum = format.prendiMax(dati.getValMax()) + (format.prendiMax(dati.getValMax()) * 0.1);
            chartArea1.AxisY.Interval = (format.prendiMax(dati.getValMax()) / 4);
            return webChart1;
        }
    }
}
