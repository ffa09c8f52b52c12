/*
 * Builds a two-sided horizontal bar chart in which each data row gives one bar in a left chart
 * area and a matching bar in a right chart area. getGrafico gives both areas the same 0–100 value
 * axis and percentage labels, and reverses the left axis so its bars grow toward the left. It then
 * sorts the input rows by OrderNeedArea descending and feeds column 0 to the left series and
 * column 1 to the right series. GetColors picks each bar's color from the row's needarea code,
 * translucent on the left and opaque on the right.
 */
namespace PDFGenerator.Presentation.Section.Charts
{
    using Dundas.Charting.WebControl;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Web.UI.WebControls;

    public class IstoFarfalla : IGrafico
    {
        /// <summary>
        /// Returns a new Chart on every call and does not read dataThread. dati must supply a
        /// width, a height and the label switch. Its dataTab must hold the left and right values in
        /// its first two columns, and must also have needarea and OrderNeedArea columns.
        /// </summary>
        public Chart getGrafico(DatiGrafico dati, BusinessLayer.DataThread dataThread = null)
        {
            #region Parametri Grafici
            Chart webChart1 = new Chart();
            Legend legend1 = new Legend();
            Series seriesModello = new Series("PiramideModello");
            Series seriesAttuale = new Series("PiramideAttuale");
            webChart1.BorderLineWidth = 0;
            // chartArea1
            ChartArea chartArea1 = new ChartArea
            {
                Name = "chartAreaPiramideModello"
            };
            // ElementPosition values are percentages of the chart. This area runs along x from 1
            // to 51.7 and the second from 49.3 to 100, so the two halves overlap by 2.4 points.
            // Along y each starts at -5 with height 105, which ends at 100.
            ElementPosition elementPosition1 = new ElementPosition(1f, -5f, 50.7f, 105f);
            chartArea1.Position = elementPosition1;

            // chartArea2
            ChartArea chartArea2 = new ChartArea
            {
                Name = "chartAreaPiramideAttuale"
            };
            ElementPosition elementPosition2 = new ElementPosition(49.3f, -5f, 50.7f, 105f);
            chartArea2.Position = elementPosition2;

            #region Etichette Chart
            //Disabilita le etichette asse X
            chartArea1.Area3DStyle.WallWidth = 0;
            chartArea1.AxisX.LabelStyle.Enabled = false;
            chartArea1.AxisY.LabelStyle.Format = "P0";
            chartArea1.AxisY.MajorGrid.LineColor = Color.LightSteelBlue;
            chartArea1.AxisX.MajorGrid.Enabled = false;
            chartArea1.AxisX.MinorTickMark.Enabled = false;
            chartArea1.AxisX.MajorTickMark.Enabled = false;
            chartArea1.AxisY.LabelsAutoFit = false;
            chartArea1.AxisY.LabelStyle.Font = new Font("Verdana", 6);
            chartArea1.AxisY.Interval = 25;
            chartArea1.AxisY.Maximum = 100;
            chartArea1.AxisY.LabelStyle.ShowEndLabels = true;
            chartArea1.BorderColor = Color.Empty;
            chartArea1.BorderWidth = 0;
            // Only the left area's value axis is reversed, so its bars grow from its right edge
            // toward the left and mirror the right area's bars.
            chartArea1.AxisY.Reverse = true;
            // Each custom label puts fixed text over a From–To span of the 0–100 axis around its
            // grid value. For example, 12.5 to 37.5 surrounds the 25 line.
            CustomLabel aC1 = new CustomLabel
            {
                From = 12.5,
                GridTick = GridTick.Gridline,
                Text = "25%",
                TextColor = Color.Black,
                To = 37.5
            };
            CustomLabel aC2 = new CustomLabel
            {
                From = 34.5,
                GridTick = GridTick.Gridline,
                Text = "50%",
                TextColor = Color.Black,
                To = 62.5
            };
            CustomLabel aC3 = new CustomLabel
            {
                From = 57.5,
                GridTick = GridTick.Gridline,
                Text = "75%",
                TextColor = Color.Black,
                To = 87.5
            };
            // This last span reaches past the maximum of 100 and its text is only spaces, so the
            // end of the axis gets a label slot with nothing visible in it.
            CustomLabel aC4 = new CustomLabel
            {
                From = 77.5,
                Text = "    ",
                TextColor = Color.Black,
                GridTick = GridTick.Gridline,
                To = 112.5
            };
            chartArea1.AxisY.CustomLabels.Add(aC1);
            chartArea1.AxisY.CustomLabels.Add(aC2);
            chartArea1.AxisY.CustomLabels.Add(aC3);
            chartArea1.AxisY.CustomLabels.Add(aC4);
            chartArea1.AxisY.Interval = 25;
            chartArea1.AxisY.IntervalOffsetType = DateTimeIntervalType.Number;
            chartArea1.AxisY.IntervalType = DateTimeIntervalType.Number;
            chartArea1.AxisY.LabelsAutoFit = false;
            chartArea1.AxisY.LabelStyle.IntervalOffsetType = DateTimeIntervalType.Auto;
            chartArea1.AxisY.LabelStyle.IntervalType = DateTimeIntervalType.Auto;
            chartArea2.Area3DStyle.WallWidth = 0;
            chartArea2.AxisX.MajorGrid.Enabled = false;
            chartArea2.AxisX.LabelStyle.Enabled = false;
            chartArea2.AxisY.LabelStyle.Format = "P0";
            chartArea2.AxisY.MajorGrid.LineColor = Color.LightSteelBlue;
            chartArea2.AxisY.MinorTickMark.Size = 2;
            chartArea2.AxisX.MinorTickMark.Enabled = false;
            chartArea2.AxisX.MajorTickMark.Enabled = false;
            chartArea2.AxisY.LabelsAutoFit = false;
            chartArea2.AxisY.LabelStyle.Font = new Font("Verdana", 6);
            chartArea2.AxisY.Interval = 25;
            chartArea2.AxisY.Maximum = 100;
            chartArea2.AxisY.LabelStyle.ShowEndLabels = true;
            chartArea2.BorderColor = Color.Empty;
            chartArea2.BorderWidth = 0;
            // The right area receives the same four label objects as the left one, so both halves
            // show matching 25, 50 and 75 marks.
            chartArea2.AxisY.CustomLabels.Add(aC1);
            chartArea2.AxisY.CustomLabels.Add(aC2);
            chartArea2.AxisY.CustomLabels.Add(aC3);
            chartArea2.AxisY.CustomLabels.Add(aC4);
            chartArea2.AxisY.Interval = 25;
            chartArea2.AxisY.IntervalOffsetType = DateTimeIntervalType.Number;
            chartArea2.AxisY.IntervalType = DateTimeIntervalType.Number;
            chartArea2.AxisY.LabelsAutoFit = false;
            chartArea2.AxisY.LabelStyle.IntervalOffsetType = DateTimeIntervalType.Auto;
            chartArea2.AxisY.LabelStyle.IntervalType = DateTimeIntervalType.Auto;
            #endregion

            webChart1.ChartAreas.Add(chartArea1);
            webChart1.ChartAreas.Add(chartArea2);
            legend1.Enabled = false;
            legend1.Name = "Default";
            webChart1.Legends.Add(legend1);
            webChart1.ID = "Istogramma";
            webChart1.Palette = ChartColorPalette.Pastel;

            seriesModello.BorderColor = Color.FromArgb(64, 64, 64);
            seriesModello.ChartType = "Bar";
            webChart1.Series.Add(seriesModello);
            // Width and height come from dati and are truncated to whole numbers. Both series are
            // added before any points, so in the loop below Series[0] is the left series and
            // Series[1] the right one.
            webChart1.Width = (int)dati.getWidth();
            webChart1.Height = (int)dati.getHeight();
            webChart1.TabIndex = 4;
            webChart1.Series[0].BorderWidth = 0;
            seriesAttuale.BorderColor = Color.FromArgb(64, 64, 64);
            seriesAttuale.ChartType = "Bar";
            webChart1.Series.Add(seriesAttuale);
            // These names must match the ChartArea names set above, because this binding is what
            // places each series in its own half.
            webChart1.Series["PiramideAttuale"].ChartArea = "chartAreaPiramideAttuale";
            webChart1.Series["PiramideModello"].ChartArea = "chartAreaPiramideModello";
            webChart1.Series[1].BorderWidth = 0;
            // Value labels are turned on only when dati asks for them. The label format below
            // applies to whichever labels are shown.
            if (dati.IsLabelSerie()) webChart1.Series[0].ShowLabelAsValue = true;
            if (dati.IsLabelSerie()) webChart1.Series[1].ShowLabelAsValue = true;
            // The quoted '%' is a literal suffix, not the percent specifier. A value of 12.5
            // therefore prints as 12.50% and is not multiplied by 100.
            webChart1.Series[0].LabelFormat = "#,##0.00'%'";
            webChart1.Series[1].LabelFormat = "#,##0.00'%'";
            webChart1.Series[0].Font = new Font("Verdana", 5.5f);
            webChart1.Series[1].Font = new Font("Verdana", 5.5f);
            // A PointWidth of 0.4 makes each bar take 40 percent of its category slot.
            seriesModello.CustomAttributes = "PointWidth=0.4";
            seriesAttuale.CustomAttributes = "PointWidth=0.4";
            webChart1.Series[0].Type = SeriesChartType.Bar;
            webChart1.Series[1].Type = SeriesChartType.Bar;
            #endregion
            int countSerie = 0;
            //Ordino per area di bisogno
            var dataView = new DataView(dati.dataTab) { Sort = " OrderNeedArea DESC" };
            var tabellaOrdinata = dataView.ToTable();

            foreach (DataRow dr in tabellaOrdinata.Rows)
            {
                // Each row adds exactly one point to both series, so countSerie is the index of
                // the point just added in each. A DBNull cell in column 0 or 1 makes
                // Convert.ToDecimal throw.
                webChart1.Series[0].Points.Add(Convert.ToDecimal(dr[0]));
                webChart1.Series[0].Points[countSerie].Color = GetColors(dr["needarea"].ToString(), tipopiramide.modello);
                webChart1.Series[1].Points.Add(Convert.ToDecimal(dr[1]));
                webChart1.Series[1].Points[countSerie].Color = GetColors(dr["needarea"].ToString(), tipopiramide.attuale);
                countSerie++;
            }
            // Runs once all points exist. Every zero-valued point in either series gets a blank
            // label, so no 0.00% text is drawn for an empty bar. Each value is converted to float
            // before the comparison.
            foreach (Series s in webChart1.Series)
            {
                for (int c = 0; c < s.Points.Count; c++) if ((float)s.Points[c].YValues[0] == 0) s.Points[c].Label = " ";
            }
            return webChart1;
        }

        /// <summary>
        /// Chooses whether GetColors returns the translucent left-side variant or the opaque
        /// right-side variant.
        /// </summary>
        private enum tipopiramide { modello, attuale }

        /// <summary>
        /// Maps a need-area code, compared after ToLower, to a color. For each code both sides
        /// share the same RGB values, but modello gets alpha 85 of 255, about one third opacity.
        /// Any code not listed gets opaque black, including the empty text that a DBNull cell
        /// produces.
        /// </summary>
        private static Color GetColors(string Area, tipopiramide tipologiaPiramide)
        {

            Color restitutitleColore = Color.FromArgb(0, 0, 0);
            switch (Area.ToLower())
            {
                case "inv":
                    if (tipologiaPiramide == tipopiramide.modello) restitutitleColore = Color.FromArgb(85, 242, 102, 73);
                    if (tipologiaPiramide == tipopiramide.attuale) restitutitleColore = Color.FromArgb(242, 102, 73);
                    break;
                case "ext":
                    if (tipologiaPiramide == tipopiramide.modello) restitutitleColore = Color.FromArgb(85, 237, 28, 36);
                    if (tipologiaPiramide == tipopiramide.attuale) restitutitleColore = Color.FromArgb(237, 28, 36);
                    break;
                case "ris":
                    if (tipologiaPiramide == tipopiramide.modello) restitutitleColore = Color.FromArgb(85, 125, 167, 216);
                    if (tipologiaPiramide == tipopiramide.attuale) restitutitleColore = Color.FromArgb(125, 167, 216);
                    break;
                case "liq":
                    if (tipologiaPiramide == tipopiramide.modello) restitutitleColore = Color.FromArgb(85, 186, 205, 234);
                    if (tipologiaPiramide == tipopiramide.attuale) restitutitleColore = Color.FromArgb(186, 205, 234);
                    break;
                case "pre":
                    if (tipologiaPiramide == tipopiramide.modello) restitutitleColore = Color.FromArgb(85, 255, 207, 17);
                    if (tipologiaPiramide == tipopiramide.attuale) restitutitleColore = Color.FromArgb(255, 207, 17);
                    break;
                default:
                    restitutitleColore = Color.FromArgb(0, 0, 0);
                    break;
            }
            return restitutitleColore;
        }
    }
}
