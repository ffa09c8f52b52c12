/*
 * Builds a stacked bar chart from dati.dataTab, where each row becomes one series, or two when
 * PercentageFake is present, and every series gets one point per row. Only the point at the row's
 * own category carries its Percentage, with PercentageFake stacked after it; all other points are
 * 0, so each category shows one row's bar. Drawn values are passed to dati.setValMax, and the size
 * comes from dati.getWidth and getHeight.
 */
using Dundas.Charting.WebControl;
using PDFGenerator.BusinessLayer;
using System.Drawing;

namespace PDFGenerator.Presentation.Section.Charts
{
    public class IstoBarre102 : IGrafico
    {

        public Chart getGrafico(DatiGrafico dati, DataThread dataThread=null)
        {
            #region Chart
            Chart chart = new Chart();
            chart.BorderLineWidth = 0;
            #endregion
            #region Chart Area
            ChartArea ca1 = new ChartArea();

            // Positions are percentages of the chart: the plot starts 5% from the left and takes
            // 95% of the width and the full height.
            ElementPosition pt = new ElementPosition(5, 0, 95, 100);
            ca1.Position = pt;

            ca1.Area3DStyle.WallWidth = 0;
            ca1.AxisX.LabelStyle.Enabled = false;
            ca1.AxisX.MajorGrid.Enabled = false;
            ca1.AxisX.MinorTickMark.Enabled = false;
            ca1.AxisX.MajorTickMark.Enabled = false;

            // Y is fixed at 0 to 100, with hidden labels and grid lines every 25.
            ca1.AxisY.Maximum = 100;
            ca1.AxisY.Minimum = 0;
            ca1.AxisY.Interval = 25;
            ca1.AxisY.LabelStyle.Enabled = false;
            ca1.AxisY.MajorGrid.LineColor = Color.LightSteelBlue;
            ca1.AxisY.MinorTickMark.Size = 5;


            ca1.AxisY.IntervalOffsetType = DateTimeIntervalType.Number;
            ca1.AxisY.IntervalType = DateTimeIntervalType.Number;
            ca1.AxisY.LabelStyle.Font = new Font("Verdana", 6);
            ca1.AxisY.LabelStyle.IntervalOffsetType = DateTimeIntervalType.Auto;
            ca1.AxisY.LabelStyle.IntervalType = DateTimeIntervalType.Auto;




            System.Data.DataTable tTable = dati.dataTab;
            ca1.BackColor = Color.FromArgb(255, 255, 255);
            ca1.BorderColor = Color.Empty;
            ca1.BorderWidth = 0;
            ca1.Name = "Default";
            ca1.ShadowOffset = 0;


            // Leaves 1.7 units beyond the row count, e.g. an axis maximum of 6.7 for five rows.
            ca1.AxisX.Maximum = tTable.Rows.Count + 1.7;

            ChartArea chartArea = ca1;
            



            #endregion
            #region Chart Properties and Style


            chart.Width = (int)dati.getWidth();
            chart.Height = (int)dati.getHeight();
            chart.TabIndex = 10;
            chart.ChartAreas.Add(chartArea);

            #endregion
            #region Legend
            Legend legend = new Legend();
            legend.Enabled = false;
            legend.Name = "Default";
            
            chart.Legends.Add(legend);

            #endregion
            #region chart settings
            chart.ID = "IstogrammaI";
            chart.Palette = ChartColorPalette.Pastel;


            #endregion
            // i advances by 2 per row, so names stay unique when a row adds a second series
            // (Series0/Series1, then Series2/Series3). cont counts the series added so far, so
            // cont - 1 is the newest and cont - 2 the one before it.
            int i = 0;
            int cont = 0;
            // A row's value goes into category flag, which starts at the row count minus one and
            // drops by one per row.
            // Values appear only while flag lies between 0 and the row count minus one. With five
            // rows, the first row lands in category 4.
            int flag = tTable.Rows.Count - 1;
            foreach (System.Data.DataRow r in tTable.Rows)
            {
                Series ser1 = new Series();
                ser1.BorderColor = Color.Empty;
                // When Red is present, Red, Green and Blue must be boxed ints or the cast throws.
                // When Red is null, the Pastel palette supplies the colour.
                if(!r.IsNull("Red"))
                    ser1.Color = Color.FromArgb((int)r["Red"], (int)r["Green"], (int)r["Blue"]);
                ser1.ChartType = "StackedBar";
                ser1.Name = "Series" + i;
                cont++;
                chart.Series.Add(ser1);


                if (!r.IsNull("PercentageFake"))
                {
                    Series ser2 = new Series();
                    ser2.BorderColor = Color.Empty;
                    if (!r.IsNull("Red1"))
                        ser2.Color = Color.FromArgb((int)r["Red1"], (int)r["Green1"], (int)r["Blue1"]);
                    ser2.ChartType = "StackedBar";
                    ser2.Name = "Series" + (i + 1);

                    chart.Series.Add(ser2);
                    cont++;
                }

                for (int j = 0; j < tTable.Rows.Count; j++)
                {
                    if (j == flag)
                    {
                        if (!r.IsNull("PercentageFake"))
                        {
                            // Both columns must hold decimal, since they are unboxed as decimal
                            // before conversion. setValMax receives their sum, the top of the
                            // stacked pair: 40 and 15 give 55.
                            double f = (double)(decimal)r["Percentage"];
                            dati.setValMax(f);
                            chart.Series[cont - 2].Points.Add(r["Percentage"]);
                            double app = (double)(decimal)r["PercentageFake"];
                            dati.setValMax(f + app);
                            chart.Series[cont - 1].Points.Add(r["PercentageFake"]);
                        }
                        else
                        {
                            dati.setValMax((double)(decimal)r["Percentage"]);
                            chart.Series[cont - 1].Points.Add(r["Percentage"]);
                        }
                    }
                    else
                    {
                        if (!r.IsNull("PercentageFake"))
                        {
                            chart.Series[cont - 2].Points.Add(0);
                            chart.Series[cont - 1].Points.Add(0);
                        }
                        else
                            chart.Series[cont - 1].Points.Add(0);
                    }
                }

                // Fixes each bar's thickness at 10 pixels, whatever the number of categories.
                chart.Series[(cont - 1)]["PixelPointWidth"] = "10";
                if (!r.IsNull("PercentageFake"))
                    chart.Series[(cont - 2)]["PixelPointWidth"] = "10";
                i = i + 2;
                flag--;
            }
            FormatNum f1 = new FormatNum();

            return chart;
        }


    }
}
