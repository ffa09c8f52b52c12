/*
 * Builds a stacked horizontal bar chart like the two-value one, but a row can have any number of
 * value columns and each becomes its own colored series. Columns whose name, minus its last
 * character, is Red, Green or Blue count as color columns, and every other column yields one
 * series per row. Each series gets one point per row: the value at that row's category index and
 * zero elsewhere. Every value and each row's total is passed to dati.setValMax. The Y axis is then
 * scaled from dati.getValMax, and finally dati.valMax is overwritten with that maximum as a
 * percentage of the first row's Controvalore1.
 */
using System;
using System.Data;

using PDFGenerator.BusinessLayer;
using Dundas.Charting.WebControl;
namespace PDFGenerator.Presentation.Section.Charts
{
    public class IstobarreN : IGrafico
    {
        public Chart getGrafico(DatiGrafico dati, DataThread dataThread = null)
        {

            Dundas.Charting.WebControl.Chart chart1 = new Dundas.Charting.WebControl.Chart();
            Dundas.Charting.WebControl.ChartArea chartArea1 = new Dundas.Charting.WebControl.ChartArea();
            Dundas.Charting.WebControl.Legend legend1 = new Dundas.Charting.WebControl.Legend();
            Dundas.Charting.WebControl.Series series1;
            Dundas.Charting.WebControl.Title title1 = new Dundas.Charting.WebControl.Title();


            chart1.BorderLineWidth = 0;
            Dundas.Charting.WebControl.ElementPosition elementPosition1 = new Dundas.Charting.WebControl.ElementPosition(0F, 0F, 100F, 100F);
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
            chartArea1.AxisY.LabelStyle.Enabled = false;
            chartArea1.AxisY.LabelStyle.IntervalOffsetType = Dundas.Charting.WebControl.DateTimeIntervalType.Auto;
            chartArea1.AxisY.LabelStyle.IntervalType = Dundas.Charting.WebControl.DateTimeIntervalType.Auto;

            DataTable tabella = dati.dataTab;

            chartArea1.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            chartArea1.BorderColor = System.Drawing.Color.Empty;
            chartArea1.BorderWidth = 0;
            chartArea1.Name = "Default";
            chartArea1.ShadowOffset = 0;




            // The X range is fixed at 0 to 2.8 whatever the number of rows.
            chartArea1.AxisX.Maximum = 2.8F;
            chartArea1.AxisX.Minimum = 0;

            chart1.Width = (int)(dati.getWidth());
            chart1.Height = (int)(dati.getHeight());
            chart1.TabIndex = 10;

            chart1.ChartAreas.Add(chartArea1);


            legend1.Enabled = false;
            legend1.Name = "Default";
            chart1.Legends.Add(legend1);
            chart1.ID = "IstogrammaI";
            chart1.Palette = Dundas.Charting.WebControl.ChartColorPalette.None;


            // serie is 1-based and runs across all rows, so the series just added is always
            // Series[serie - 1]; filtro is the category index the current row fills, counting down
            // from the last.
            int serie = 1;
            double somma = 0;
            int filtro = tabella.Rows.Count - 1;

            foreach (DataRow r in tabella.Rows)
            {
                // numero is the 1-based position of the current column and advances for color
                // columns too, so the column at position k is read as Controvalore{k} with Red{k},
                // Green{k} and Blue{k}; the lookups match only when value columns come first, e.g.
                // Controvalore1, Controvalore2, Red1, Green1, Blue1, Red2, Green2, Blue2.
                int numero = 1;
                somma = 0;
                foreach (DataColumn c in tabella.Columns)
                {
                    // Only names made of Red, Green or Blue plus exactly one more character are
                    // skipped; the column's own name is used for nothing else, since values are
                    // read through the built names below.
                    if (c.ColumnName.Substring(0, c.ColumnName.Length - 1) != "Red" && c.ColumnName.Substring(0, c.ColumnName.Length - 1) != "Blue" && c.ColumnName.Substring(0, c.ColumnName.Length - 1) != "Green")
                    {

                        series1 = new Dundas.Charting.WebControl.Series();
                        series1.BorderColor = System.Drawing.Color.Empty;

                        if (!r.IsNull("Red" + numero))
                            series1.Color = System.Drawing.Color.FromArgb((int)r["Red" + numero], (int)r["Green" + numero], (int)r["Blue" + numero]);

                        series1.ChartType = "StackedBar";
                        series1.Name = "Series" + serie;

                        chart1.Series.Add(series1);

                        for (int l = 0; l < tabella.Rows.Count; l++)
                        {
                            if (l == filtro)
                            {
                                // A null value still adds a zero point, so every series keeps one
                                // point per row, but it adds nothing to somma.
                                if (!r.IsNull("Controvalore" + numero))
                                {
                                    double tvalue = (double)((decimal)r["Controvalore" + numero]);
                                    dati.setValMax(tvalue);
                                    somma = somma + tvalue;

                                    chart1.Series[serie - 1].Points.Add(r["Controvalore" + numero]);
                                }
                                else
                                {
                                    chart1.Series[serie - 1].Points.Add(0);
                                }
                            }
                            else
                            {
                                chart1.Series[serie - 1].Points.Add(0);
                            }
                        }
                        chart1.Series[serie - 1]["PixelPointWidth"] = "10";
                        serie++;
                    }
                    numero++;
                }
                // The row total is passed after its parts, matching the length of the stacked bar,
                // e.g. values 10, 20 and 5 pass 10, 20, 5 and then 35.
                dati.setValMax(somma);
                filtro--;
            }


            FormatNum n = new FormatNum();
            // Ten equal intervals whose top equals dati.getValMax, e.g. 150 gives an Interval of
            // 15 and a Maximum of 150; the Y labels are disabled, so only the gridlines show the
            // scale.
            chartArea1.AxisY.Interval = dati.getValMax() / 10;

            chartArea1.AxisY.Maximum = (chartArea1.AxisY.Interval) * 10;

            dati.valMax = (dati.getValMax() / Convert.ToDouble(tabella.Rows[0]["Controvalore1"]) * 100);
            return chart1;
        }
    }
}
