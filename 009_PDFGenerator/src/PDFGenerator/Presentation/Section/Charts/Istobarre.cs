/*
 * Builds a stacked horizontal bar chart in which each data row gets its own category and one or
 * two colored series of its own. A row always yields a series for Controvalore1. When
 * Controvalore2 is not null, the row adds a second series stacked on the first, and the colors
 * come from the row's Red/Green/Blue and Red1/Green1/Blue1 columns. Every series gets one point
 * per row: the row's value at its own category index and zero everywhere else, so stacking leaves
 * exactly one row's bars in each category. Values are also passed to dati.setValMax, and the Y
 * axis is scaled afterwards from dati.getValMax through FormatNum.prendiMax.
 */
using System.Data;
using System.Drawing.Drawing2D;
using Dundas.Charting.WebControl;

using PDFGenerator.BusinessLayer;

namespace PDFGenerator.Presentation.Section.Charts
{
    public class Istobarre : IGrafico
    {
        public Chart getGrafico(DatiGrafico dati, DataThread dataThread = null)
        {

            Dundas.Charting.WebControl.Chart chart1 = new Dundas.Charting.WebControl.Chart();
            Dundas.Charting.WebControl.ChartArea chartArea1 = new Dundas.Charting.WebControl.ChartArea();
            Dundas.Charting.WebControl.Legend legend1 = new Dundas.Charting.WebControl.Legend();
            Dundas.Charting.WebControl.Series series1;
            Dundas.Charting.WebControl.Title title1 = new Dundas.Charting.WebControl.Title();


            chart1.BorderLineWidth = 0;
            Dundas.Charting.WebControl.ElementPosition elementPosition1 = new Dundas.Charting.WebControl.ElementPosition(5F, 0F, 100F, 100F);
            chartArea1.Position = elementPosition1;
            chartArea1.Area3DStyle.WallWidth = 0;
            chartArea1.AxisX.LabelStyle.Enabled = false;
            chartArea1.AxisX.MajorGrid.Enabled = false;
            chartArea1.AxisX.MinorTickMark.Enabled = false;
            chartArea1.AxisX.MajorTickMark.Enabled = false;
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.LightSteelBlue;
            chartArea1.AxisY.MinorTickMark.Size = 5F;
            chartArea1.AxisY.IntervalOffsetType = Dundas.Charting.WebControl.DateTimeIntervalType.Number;
            chartArea1.AxisY.IntervalType = Dundas.Charting.WebControl.DateTimeIntervalType.Number;
            chartArea1.AxisY.LabelsAutoFit = false;
            chartArea1.AxisY.LabelStyle.Font = new System.Drawing.Font("Verdana", 6F);
            chartArea1.AxisY.LabelStyle.IntervalOffsetType = Dundas.Charting.WebControl.DateTimeIntervalType.Auto;
            chartArea1.AxisY.LabelStyle.IntervalType = Dundas.Charting.WebControl.DateTimeIntervalType.Auto;


            DataTable tabella = dati.dataTab;

            chartArea1.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            chartArea1.BorderColor = System.Drawing.Color.Empty;
            chartArea1.BorderWidth = 0;
            chartArea1.Name = "Default";
            chartArea1.ShadowOffset = 0;




            // The limit grows with the row count, e.g. 3 rows give an axis ending at 4.7.
            chartArea1.AxisX.Maximum = tabella.Rows.Count + 1.7; // aggiunta per settare distanza grafico/fondo


            chart1.Width = (int)(dati.getWidth());
            chart1.Height = (int)(dati.getHeight());
            chart1.TabIndex = 10;

            chart1.ChartAreas.Add(chartArea1);
            legend1.Enabled = false;
            legend1.Name = "Default";
            chart1.Legends.Add(legend1);
            chart1.ID = "IstogrammaI";
            chart1.Palette = Dundas.Charting.WebControl.ChartColorPalette.None;



            // serie steps by 2 per row, so the names Series0, Series1, Series2 and so on never
            // collide whether a row adds one or two series; i counts the series actually added, so
            // Series[i - 1] is the newest and Series[i - 2] is the first of a pair.
            int serie = 0;
            int i = 0;
            int filtro = tabella.Rows.Count - 1;
            foreach (DataRow r in tabella.Rows)
            {


                series1 = new Dundas.Charting.WebControl.Series();
                series1.BorderColor = System.Drawing.Color.Empty;

                // The color columns must hold Int32 values, because the (int) cast unboxes and
                // fails for any other stored type; when Red is null, Green and Blue are not read
                // and no color is assigned.
                if (!r.IsNull("Red"))
                    series1.Color = System.Drawing.Color.FromArgb((int)r["Red"], (int)r["Green"], (int)r["Blue"]);

                series1.ChartType = "StackedBar";
                series1.Name = "Series" + serie;
                i++;
                chart1.Series.Add(series1);

                // The second series exists only for rows with a non-null Controvalore2, which is
                // also the only case where i advances twice for a row.
                if (!r.IsNull("Controvalore2"))
                {
                    series1 = new Dundas.Charting.WebControl.Series();
                    series1.BorderColor = System.Drawing.Color.Empty;

                    if (!r.IsNull("Red1"))
                        series1.Color = System.Drawing.Color.FromArgb((int)r["Red1"], (int)r["Green1"], (int)r["Blue1"]);

                    series1.ChartType = "StackedBar";
                    series1.Name = "Series" + (serie + 1);
                    chart1.Series.Add(series1);
                    i++;
                }


                // For 3 rows, the first row's series get points [0, 0, v], the second row's [0, v,
                // 0] and the third row's [v, 0, 0].
                for (int l = 0; l < tabella.Rows.Count; l++)
                {
                    // filtro starts at the last index and drops by one per row: the first row
                    // fills the last index, the last row fills 0.
                    if (l == filtro)
                    {
                        if (!r.IsNull("Controvalore2"))
                        {
                            // Controvalore columns must hold decimal values, since the cast
                            // unboxes to decimal before converting to double; the pair's total is
                            // passed too, matching the stacked bar's length, e.g. 30 and 20 pass
                            // 30 and then 50.
                            double t1value = (double)((decimal)r["Controvalore1"]);
                            dati.setValMax(t1value);
                            chart1.Series[i - 2].Points.Add(r["Controvalore1"]);

                            double t2value = (double)((decimal)r["Controvalore2"]);
                            dati.setValMax(t1value + t2value);
                            chart1.Series[i - 1].Points.Add(r["Controvalore2"]);
                        }
                        else
                        {
                            dati.setValMax((double)((decimal)r["Controvalore1"]));
                            chart1.Series[i - 1].Points.Add(r["Controvalore1"]);
                        }
                    }
                    else
                    {
                        if (!r.IsNull("Controvalore2"))
                        {
                            chart1.Series[i - 2].Points.Add(0);
                            chart1.Series[i - 1].Points.Add(0);

                        }
                        else
                            chart1.Series[i - 1].Points.Add(0);
                    }
                }
                // Bar thickness is fixed at 10 pixels whatever the chart height or row count; it
                // is set on the row's newest series and, for a pair, on the first series as well.
                chart1.Series[i - 1]["PixelPointWidth"] = "10";
                if (!r.IsNull("Controvalore2"))
                    chart1.Series[i - 2]["PixelPointWidth"] = "10";




                serie = serie + 2;
                filtro--;
            }



            FormatNum n = new FormatNum();



            // The axis top is prendiMax of the tracked value plus 10%, and the interval is a
            // quarter of that value; if prendiMax returned 200, Maximum would be 220 and Interval
            // 50.
            chartArea1.AxisY.Maximum = n.prendiMax(dati.getValMax()) + n.prendiMax(dati.getValMax()) * 0.1;
            chartArea1.AxisY.Interval = n.prendiMax(dati.getValMax()) / 4;


            return chart1;
        }
    }
}
