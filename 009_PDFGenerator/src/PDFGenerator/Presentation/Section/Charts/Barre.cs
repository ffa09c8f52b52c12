/*
 * Builds a chart from the rows of a DataTable and places it in a DocumentPDF, with one series for
 * each distinct value in the SeriesName column. Callers set the properties first, above all
 * Datasource, Area, SeriesName, SeriesValue, LabelAxisX and DocumentPDF, and then call Draw. Draw
 * fills a private inner Chart rather than this control and hands that inner chart to InsertGrafico
 * at PositionX and PositionY. Series colours come from GetSettingsChart, keyed on the series name.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Drawing;
using Dundas;
using Dundas.Charting;
using Dundas.Charting.WebControl;
using System.Linq;

namespace PDFGenerator.Presentation.Section.Charts
{
    public class Barre : Dundas.Charting.WebControl.Chart
    {
        #region ======================== Private Fields ========================

        private System.Data.DataTable _datasource;
        private bool _showvalueinchart = false;
        private DocumentPDF _documentPDF;

        // Chart Area

        private Dundas.Charting.WebControl.Chart _chart;
        /// <summary>
        /// Draw adds this to the inner chart's ChartAreas, so it must be set before Draw runs.
        /// </summary>
        private Dundas.Charting.WebControl.ChartArea _area;
        private int _positionX;
        private int _positionY;

        //Chart Serie 

        private System.Collections.ArrayList _labelAxisX = new ArrayList();
        private Dundas.Charting.WebControl.SeriesChartType _charttype;
        private string _seriesname;
        private string _seriesValuename;

        //Chart Extra
        private Dundas.Charting.WebControl.Legend _chartlegend = new Dundas.Charting.WebControl.Legend();
        private int _columnwidth;
        private System.Collections.ArrayList _chartseries = new ArrayList();

        #endregion

        #region ======================== Properties ============================

        public DocumentPDF DocumentPDF
        {
            get { return _documentPDF; } set { _documentPDF = value; }
        }
        public int PositionX
        {
            get { return _positionX; }
            set { _positionX = value; }
        }
        public int PositionY
        {
            get { return _positionY; }
            set { _positionY = value; }
        }
        public DataTable Datasource
        {
            get { return _datasource; }
            set { _datasource = value; }
        }
        public SeriesChartType ChartType
        {
            get { return _charttype; }
            set { _charttype = value; }
        }
        public bool ShowValueInChart
        {
            get { return _showvalueinchart; }
            set { _showvalueinchart = value; }
        }
        public string SeriesName
        {
            get { return _seriesname; }
            set { _seriesname = value; }
        }
        public string SeriesValue
        {
            get { return _seriesValuename; }
            set { _seriesValuename = value; }
        }
        /// <summary>
        /// Draw writes this into each series' PixelPointWidth custom attribute as a string.
        /// </summary>
        public int ColumnWidth
        {
            get { return _columnwidth; }
            set { _columnwidth = value; }
        }
        /// <summary>
        /// Draw uses entry i as the axis label of point i in every series, so this needs at least
        /// as many entries as the longest series has points.
        /// </summary>
        public System.Collections.ArrayList LabelAxisX
        {
            get { return _labelAxisX; }
            set { _labelAxisX = value; }
        }
        public Dundas.Charting.WebControl.Legend ChartLegend
        {
            get { return _chartlegend; }
            set { _chartlegend = value; }
        }
        public ArrayList ChartSeries
        {
            get { return _chartseries; }
            set { _chartseries = value; }
        }
        public Dundas.Charting.WebControl.ChartArea Area
        {
            get { return _area; }
            set { _area = value; }
        }
        #endregion

        /// <summary>
        /// Width and Height size the inner chart that Draw fills, not this control itself.
        /// </summary>
        public Barre(Unit Width, Unit Height)
        {
            _chart = new Dundas.Charting.WebControl.Chart();
            _chart.ID = "Barre";
            _chart.Width = Width;
            _chart.Height = Height;
        }



        /// <summary>
        /// Rows are read in table order. A row whose series name is new creates and colours a
        /// series, and every row adds its value as the next point of its series. For rows (INV,10),
        /// (RIS,5), (INV,0), series INV gets points 10 and 0, RIS gets 5, and INV's zero point
        /// later gets a blank label.
        /// </summary>
        public void Draw()
        {
            _chart.Legend = _chartlegend;
            _chart.ChartAreas.Add(_area);

            ArrayList series = new ArrayList();

            foreach (DataRow row in _datasource.Rows)
            {
                // A Series object is built for every row but kept only when the name has not been
                // seen yet. The series list stores names, so Contains compares strings.
                Dundas.Charting.WebControl.Series serie = new Series(row[_seriesname].ToString());

                if (!series.Contains(row[_seriesname].ToString()))
                {
                    series.Add(row[_seriesname].ToString());
                    serie.Color = GetSettingsChart(row[_seriesname].ToString());
                    _chart.Series.Add(serie);
                }
                    
                // The series is looked up by name in the chart, so later rows with a known name
                // reach the series that the name's first row created.
                _chart.Series[row[_seriesname]].Type = _charttype;
                // Convert.ToDecimal throws if the value cell cannot be converted, for example when
                // it holds DBNull.
                _chart.Series[row[_seriesname]].Points.Add(Convert.ToDecimal(row[_seriesValuename]));

                //Assegnazione parametri
                _chart.Series[row[_seriesname]].LabelFormat = "C";
                _chart.Series[row[_seriesname]].Font = new Font("Arial", 6);
                _chart.Series[row[_seriesname]].ShowLabelAsValue = _showvalueinchart;
                _chart.Series[row[_seriesname]]["PixelPointWidth"] = Convert.ToString(this.ColumnWidth);
            }

            foreach (Dundas.Charting.WebControl.Series s in this._chart.Series)
            {
                for (int i = 0; i < s.Points.Count; i++)
                {
                    // The label index is the point's position within its own series, so in the
                    // example above INV's second point takes LabelAxisX[1].
                    s.Points[i].AxisLabel = this._labelAxisX[i].ToString();
                    // A zero value gets a single-space label so that no value text is printed for
                    // it.
                    if (((float)s.Points[i].YValues[0]) == 0)
                        s.Points[i].Label = " ";
                }
            }

            _documentPDF.InsertGrafico(this._chart, (float)this._positionX, (float)this._positionY);
        }
        /// <summary>
        /// Matching ignores case, and each area has a short code and a full name that give the same
        /// colour. For example, "INV" and "Investimento" both map to 242,102,73, and any unlisted
        /// name gives black.
        /// </summary>
        private static Color GetSettingsChart(string Area)
        {
            Color color;
            switch (Area.ToLower())
            {
                case "inv":
                case "investimento":
                    color = Color.FromArgb(242, 102, 73);
                    break;
                case "ext":
                case "extra rendimento":
                    color = Color.FromArgb(237, 28, 36);
                    break;
                case "ris":
                case "riserva":
                    color = Color.FromArgb(125, 167, 216);
                    break;
                case "liq":
                case "liquidità":
                    color = Color.FromArgb(186, 205, 234);
                    break;
                case "pre":
                case "previdenza":
                    color = Color.FromArgb(255, 207, 17);
                    break;
                default:
                    color = Color.FromArgb(0, 0, 0);
                    break;
            }
            return color;
        }
    }
}
