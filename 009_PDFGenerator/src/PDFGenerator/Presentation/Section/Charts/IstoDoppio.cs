/*
 * Builds a horizontal bar chart with two series from a data table, for values on a fixed 0 to 100
 * percentage scale. Column 0 of each row feeds the first series. When the table has a second
 * column, column 1 feeds the second series, and its null cells become empty points so the two
 * series stay aligned row by row. The colore property must be set before getGrafico is called and
 * picks the first series' color; the second series is always red. Size and whether values are
 * printed on the bars come from the DatiGrafico passed in, and a final pass gives every
 * zero-valued point a blank label.
 */
using System;
using System.Data;

using PDFGenerator.BusinessLayer;
using Dundas.Charting.WebControl;
namespace PDFGenerator.Presentation.Section.Charts
{
    public class IstoDoppio : IGrafico
    {
        /// <summary>
        /// Compared in getGrafico with the exact, case-sensitive string "red"; any other value,
        /// including the default empty string, gives the blue-grey first series.
        /// </summary>
        public String colore
        {
            get
            {
                return _colore;
            }
            set
            {
                _colore = value;
            }
        }
        private String _colore = "";

        /// <summary>
        /// Each call builds and returns a new chart; the only state read from the instance is
        /// colore.
        /// </summary>
        public Chart getGrafico(DatiGrafico dati, DataThread dataThread = null)
        {

            Dundas.Charting.WebControl.Chart chart1 = new Dundas.Charting.WebControl.Chart();
            Dundas.Charting.WebControl.ChartArea chartArea1 = new Dundas.Charting.WebControl.ChartArea();
            Dundas.Charting.WebControl.Legend legend1 = new Dundas.Charting.WebControl.Legend();
            Dundas.Charting.WebControl.Series series1 = new Dundas.Charting.WebControl.Series();
            Dundas.Charting.WebControl.Series series2 = new Dundas.Charting.WebControl.Series();
            Dundas.Charting.WebControl.Title title1 = new Dundas.Charting.WebControl.Title();


            chart1.BorderLineWidth = 0;
            // ElementPosition takes X, Y, width and height as percentages of the chart, so the Y
            // of -5 moves the plot area up by 5% of the chart height.
            Dundas.Charting.WebControl.ElementPosition elementPosition1 = new Dundas.Charting.WebControl.ElementPosition(0F, -5F, 100F, 100F);
            chartArea1.Position = elementPosition1;
            chartArea1.Area3DStyle.WallWidth = 0;
            chartArea1.AxisX.LabelStyle.Enabled = false;

            chartArea1.AxisY.LabelStyle.Format = "P0";
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.LightSteelBlue;
            chartArea1.AxisX.MajorGrid.Enabled = false;
            chartArea1.AxisX.MinorTickMark.Enabled = false;
            chartArea1.AxisX.MajorTickMark.Enabled = false;
            chartArea1.AxisY.LabelsAutoFit = false;
            
            chartArea1.AxisY.LabelStyle.Font = new System.Drawing.Font("Verdana", 6F);
            // Fixed scale: with Maximum 100 and Interval 25 the steps fall at 25, 50, 75 and 100,
            // the values the custom labels below are built around.
            chartArea1.AxisY.Interval = 25;
            chartArea1.AxisY.Maximum = 100;
            chartArea1.AxisY.LabelStyle.ShowEndLabels = true;
            chartArea1.BorderColor = System.Drawing.Color.Empty;
            chartArea1.BorderWidth = 0;
            chartArea1.Name = "ChartArea1";

            // Each custom label covers a From–To range of axis values and shows its Text there, so
            // the scale reads 25%, 50%, 75%; the fourth label's text is only spaces, so the top of
            // the scale gets no visible text.
            CustomLabel label25 = new CustomLabel();
            CustomLabel label50 = new CustomLabel();
            CustomLabel label75 = new CustomLabel();
            CustomLabel label100 = new CustomLabel();


            label25.From = 12.5;
            label25.GridTick = Dundas.Charting.WebControl.GridTick.Gridline;
            label25.Text = "25%";
            label25.TextColor = System.Drawing.Color.Black;
            label25.To = 37.5;

            label50.From = 34.5;
            label50.GridTick = Dundas.Charting.WebControl.GridTick.Gridline;
            label50.Text = "50%";
            label50.TextColor = System.Drawing.Color.Black;
            label50.To = 62.5;

            label75.From = 57.5;
            label75.GridTick = Dundas.Charting.WebControl.GridTick.Gridline;
            label75.Text = "75%";
            label75.TextColor = System.Drawing.Color.Black;
            label75.To = 87.5;

            label100.From = 77.5;
            label100.Text = "    ";
            label100.TextColor = System.Drawing.Color.Black;
            label100.GridTick = Dundas.Charting.WebControl.GridTick.Gridline;
            label100.To = 112.5;

            
            chartArea1.AxisY.CustomLabels.Add(label25);
            chartArea1.AxisY.CustomLabels.Add(label50);
            chartArea1.AxisY.CustomLabels.Add(label75);
            chartArea1.AxisY.CustomLabels.Add(label100);

            chartArea1.AxisY.Interval = 25;
            // Number interval types make the interval of 25 a plain numeric step rather than a
            // date step.
            chartArea1.AxisY.IntervalOffsetType = Dundas.Charting.WebControl.DateTimeIntervalType.Number;
            chartArea1.AxisY.IntervalType = Dundas.Charting.WebControl.DateTimeIntervalType.Number;
            chartArea1.AxisY.LabelsAutoFit = false;
            chartArea1.AxisY.LabelStyle.IntervalOffsetType = Dundas.Charting.WebControl.DateTimeIntervalType.Auto;
            chartArea1.AxisY.LabelStyle.IntervalType = Dundas.Charting.WebControl.DateTimeIntervalType.Auto;
            chart1.ChartAreas.Add(chartArea1);
            legend1.Enabled = false;
            legend1.Name = "Default";
            chart1.Legends.Add(legend1);
            chart1.ID = "Istogramma";
            chart1.Palette = Dundas.Charting.WebControl.ChartColorPalette.None;

            series1.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            series1.ChartType = "Bar";
            series1.Name = "Series1";
            chart1.Series.Add(series1);
            // If dati returns fractional sizes, the int cast truncates them toward zero, e.g.
            // 250.9 becomes 250 pixels.
            chart1.Width = (int)(dati.getWidth());
            chart1.Height = (int)(dati.getHeight());
            chart1.TabIndex = 4;
            chart1.Series[0].BorderWidth = 0;
            series2.ChartType = "Bar";
            series2.Name = "Series2";
            chart1.Series.Add(series2);
            chart1.Series[1].BorderWidth = 0;
            // Values are printed on the bars only when dati asks for it; the N2 format then shows
            // two decimals, e.g. 1234.5 as "1,234.50" in an English culture.
            if (dati.IsLabelSerie())
                chart1.Series[0].ShowLabelAsValue = true;
            if (dati.IsLabelSerie())
                chart1.Series[1].ShowLabelAsValue = true;

            chart1.Series[0].LabelFormat = "N2";
            chart1.Series[1].LabelFormat = "N2";
            chart1.Series[0].Font = new System.Drawing.Font("Verdana", 6F);
            chart1.Series[1].Font = new System.Drawing.Font("Verdana", 6F);
            chart1.Series[0].Type = SeriesChartType.Bar;

            // The first series is red only when colore equals "red"; the second series always uses
            // that same red, so with colore "red" both series share one color.
            if (colore == "red")
                chart1.Series[0].Color = System.Drawing.Color.FromArgb(239, 65, 53);
            else
                chart1.Series[0].Color = System.Drawing.Color.FromArgb(121, 142, 185);
            chart1.Series[1].Type = SeriesChartType.Bar;
            chart1.Series[1].Color = System.Drawing.Color.FromArgb(239, 65, 53);

            // The table needs at least one column; column 0 is read for every row and column 1
            // only when it exists.
            DataTable tabella = dati.dataTab;

            // Rows are added last to first. Column 1 adds a point when present; a null value adds
            // an empty point, so both series keep one point per row.
            for (int i = (tabella.Rows.Count - 1); i >= 0; i--)
            {
                
                chart1.Series[0].Points.Add(tabella.Rows[i][0]);
                // The column-count test comes first so IsNull(1) is never called on a one-column
                // table, where column 1 does not exist.
                if (tabella.Columns.Count != 1 && !tabella.Rows[i].IsNull(1))
                    chart1.Series[1].Points.Add(tabella.Rows[i][1]);
                else if (tabella.Columns.Count != 1)
                {
                    chart1.Series[1].Points.Add(0);
                    // Marking the point Empty makes the chart treat it as missing data rather than
                    // as a zero bar, while the point still holds its slot.
                    chart1.Series[1].Points[chart1.Series[1].Points.Count - 1].Empty = true;
                }
            }
            // Checked on row 0 only, which is added last; with no rows only the first series is
            // narrowed.
            if (tabella.Columns.Count != 1 && tabella.Rows.Count > 0 && !tabella.Rows[0].IsNull(1))
            {
                // PointWidth is a fraction of each category's space, so 0.5 makes a bar half as
                // thick as its slot.
                series2.CustomAttributes = "PointWidth=0.5";
                series1.CustomAttributes = "PointWidth=0.5";
            }
            else
                chart1.Series[0].CustomAttributes = "PointWidth=0.5";


            // Runs only after all points exist: every point with a Y value of 0, including the
            // empty points added above, gets a single-space label so no "0.00" text is drawn when
            // value labels are on.
            foreach (Series s in chart1.Series)
            {
                for (int i = 0; i < s.Points.Count; i++)
                {
                    
                    // YValues[0] is cast to float before the test, so values that round to 0 as a
                    // float also match, e.g. 1e-50 is blanked too.
                    if ((float)s.Points[i].YValues[0] == 0)
                    {
                        s.Points[i].Label = " ";
                    }
                }
            }

            return chart1;
        }


       
    }
}
