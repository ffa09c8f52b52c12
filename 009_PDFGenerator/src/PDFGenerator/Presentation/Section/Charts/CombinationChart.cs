/*
 * Builds a chart from a list of prepared Series and a DataTable, and inserts it into a DocumentPDF
 * at a given position and resolution. Each series in ChartSeries names the table columns for its X
 * dates and Y values through its AxisXColumnName and AxisYColumnName attributes. Draw fills every
 * series with one point per row. A configuration switch can then turn a long step-line second
 * series into a plain line, before the chart goes to InsertGrafico with its legends cleared.
 */
using System;
using System.Collections;
using System.Data;
using Dundas.Charting.WebControl;
using System.Web.UI.WebControls;
using System.Web;
using System.Configuration;

namespace PDFGenerator.Presentation.Section.Charts
{
    public class CombinationChart:Dundas.Charting.WebControl.Chart
    {
        #region ======================== Private Fields ========================
        private System.Data.DataTable _datasource;
        private bool _showvalueinchart = false;
        private DocumentPDF _documentPDF;
        /// <summary>
        /// Set from the constructor's GraphResolution and passed as the last argument of
        /// InsertGrafico.
        /// </summary>
        private int _resolution;
        // Chart Area

        private Dundas.Charting.WebControl.Chart _chart;
        private Dundas.Charting.WebControl.ChartArea _area;
        private int _positionX;
        private int _positionY;

        //Chart Serie 

        private Dundas.Charting.WebControl.SeriesChartType _charttypeSerie;
        private System.Collections.ArrayList _labelAxisX = new ArrayList();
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
            get {return _positionX;} set {_positionX = value;}    
        }
        public int PositionY
        {
            get { return _positionY; } set { _positionY = value; }
        }
        public DataTable Datasource
        {
            get { return _datasource; }
            set { _datasource = value; }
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
        public int ColumnWidth
        {
            get { return _columnwidth; }
            set { _columnwidth = value; }
        }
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
        public Dundas.Charting.WebControl.SeriesChartType ChartTypeSerie
        {
            get { return _charttypeSerie; }
            set { _charttypeSerie = value; }
        }
        public int Resolution
        {
            get { return _resolution; }
            set { _resolution = value; }
        }

        #endregion

        /// <summary>
        /// Width and Height size the inner chart that Draw builds, not this control.
        /// </summary>
        public CombinationChart(Unit Width, Unit Height, int GraphResolution)
        {
            _chart = new Dundas.Charting.WebControl.Chart();
            _chart.ID = "CombinationChart";
            _chart.Width = Width;
            _chart.Height = Height;
            this.Resolution = GraphResolution;
        }

        /// <summary>
        /// Area, ChartSeries, Datasource and DocumentPDF must all be set before this runs. Each
        /// series is filled first and only then added to the inner chart.
        /// </summary>
        public void Draw()
        {
            _chartlegend.Font = new System.Drawing.Font("Verdana", 6.5F);

            _chart.ChartAreas.Add(_area);

            foreach (Dundas.Charting.WebControl.Series serie in this._chartseries)
            {
                int k = 0;

                foreach (DataRow riga in _datasource.Rows)
                {
                    // Convert.ToDateTime throws if an X cell cannot be read as a date. The Y cell
                    // is passed on as the raw cell object.
                    serie.Points.AddXY(Convert.ToDateTime(riga[serie.GetAttribute("AxisXColumnName")]), riga[serie.GetAttribute("AxisYColumnName")]);
                    serie.XValueType = ChartValueTypes.DateTime;


                    // Only stacked-column series get a point width of 1.01 and the optional value
                    // labels; other types keep their own settings.
                    if (serie.Type == SeriesChartType.StackedColumn)
                    {
                        serie["PointWidth"] = "1.01";
                        //valore mostrato sopra 
                        serie.ShowLabelAsValue = _showvalueinchart;
                    }
                    k++;
                }

                this._chart.Series.Add(serie);

            }



            // A missing or non-integer setting leaves intUseStep at 1, so the switch is on by
            // default. Any other integer, such as "0", turns it off.
            string usestep = ConfigurationManager.AppSettings.Get("useLineInsteadOfStepLine");

            int intUseStep = 1;
            int intUseStepMaybe = 0;

            if (usestep != null)
            {
                if (int.TryParse(usestep, out intUseStepMaybe))
                {
                    intUseStep = intUseStepMaybe;
                }
            }


            // Only the second series is checked. With the switch on, a StepLine series at index 1
            // with 200 points becomes a Line, while one with 150 points stays a StepLine.
            if (intUseStep == 1 && this._chart.Series.Count > 1)
                if (this._chart.Series[1].Type == SeriesChartType.StepLine && this._chart.Series[1].Points.Count > 150)
                    this._chart.Series[1].Type = SeriesChartType.Line;


            // The inner chart's Legends collection is emptied just before the chart is handed to
            // the PDF.
            _chart.Legends.Clear();
            _documentPDF.InsertGrafico(this._chart, (float)this._positionX, (float)this._positionY,this.Resolution);
        }
    }
}
