using System;
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.PageElements;
using System.Data;
using System.Drawing;
using System.Web.UI.WebControls;
using Dundas.Charting.WebControl;
using System.Collections;
using System.Web.UI;
using System.Configuration;

namespace PDFGenerator.Presentation.Section.Charts
{
    /// <summary>
    /// The points are built on an inner Chart, not on this instance, so settings made on this
    /// object as a Chart do not reach the drawn image.
    /// </summary>
    public class CombinationChartS176 : Chart
    {

        #region "private"

        private DataTable _datasource;
        private DocumentPDF _documentPDF;
        private Chart _chart;
        private ChartArea _area;
        private int _positionX;
        private int _positionY;
        private SeriesChartType _charttypeSerie;
        private string _seriesname;
        private string _seriesValuename;
        private int _columnwidth;
        private bool _showvalueinchart = false;
        private int _resolution;

        private ArrayList _labelAxisX = new ArrayList();
        private Legend _chartlegend = new Legend();
        private ArrayList _chartseries = new ArrayList();

        #endregion

        /// <summary>
        /// costruttore della classe
        /// </summary>
        /// <param name="Width">larghezza del box contenente il grafico in unit di asp.net</param>
        /// <param name="Height">altezza del box contenente il grafico in unit di asp.net</param>
        ///<param name="GraphResolution">Definisce la qualità dell'immagine in Dpi (da 0 a 300)</param>
        public CombinationChartS176(Unit Width, Unit Height, int GraphResolution)
        {
            _chart = new Chart();
            _chart.ID = "CombinationChartS176";
            _chart.Width = Width;
            _chart.Height = Height;
            // Stored without a range check; values outside 0 to 300 are passed to InsertGrafico
            // unchanged.
            Resolution = GraphResolution;
        }

        /// <summary>
        /// metodo utilizzato per disegnare il grafico con tutte le sue proprietà
        /// </summary>
        public void Draw()
        {

            _chartlegend.Font = new System.Drawing.Font("Verdana", 6.5F);
            // Area must be set before Draw.
            _chart.ChartAreas.Add(_area);
            // The default of 1 turns long step lines into plain lines. Only the setting value 1
            // keeps this on; any other integer turns it off, and a missing or non-numeric setting
            // leaves 1.
            int stepLineToLine = 1;
            int outValue = 0;
            //Consento l'uso solo di spezzate invece di linee
            if (ConfigurationManager.AppSettings["useLineInsteadOfStepLine"] != null)
            {
                if (int.TryParse(ConfigurationManager.AppSettings["useLineInsteadOfStepLine"], out outValue))
                {
                    stepLineToLine = outValue;
                }
            }

            // Each series carries its source column names in the custom attributes AxisXColumnName
            // and AxisYColumnName. The X column must convert to DateTime, and a DBNull value there
            // throws.
            foreach (Series s in _chartseries)
            {
                int i = 0;
                foreach (DataRow dr in _datasource.Rows)
                {
                    // Points are appended to the caller's series objects, so a second Draw adds
                    // every row again.
                    s.Points.AddXY(Convert.ToDateTime(dr[s.GetAttribute("AxisXColumnName")]), dr[s.GetAttribute("AxisYColumnName")]);
                    s.XValueType = ChartValueTypes.DateTime;
                    if (s.Type == SeriesChartType.Column)
                    {
                        // A point width just over 1 makes neighbouring columns fill the whole
                        // interval and overlap slightly, so no gap shows between them.
                        s["PointWidth"] = "1.01";
                        s.ShowLabelAsValue = _showvalueinchart;
                    }

                    i = i + 1;

                    
                }
                 
                // Se le linee devono essere solo spezzate
                if (stepLineToLine == 1)
                {
                    // Only series with more than 150 points switch: 150 points stay a step line,
                    // 151 become a line.
                    if (s.Type == SeriesChartType.StepLine && s.Points.Count > 150)
                        s.Type = SeriesChartType.Line;
                }

                _chart.Series.Add(s);
            }
            
            // No legend is drawn, so series names do not appear in the output.
            _chart.Legends.Clear();
            
            // The positions are stored as ints and widened to float for the document.
            _documentPDF.InsertGrafico(_chart, (float)_positionX, (float)_positionY, Resolution);
        }


        #region Proprietà

        /// <summary>
        /// documento nel quale inserire il grafico
        /// </summary>
        public DocumentPDF DocumentPDF
        {
            get { return _documentPDF; }
            set { _documentPDF = value; }
        }

        /// <summary>
        /// posizione x del grafico nella pagina
        /// </summary>
        public int PositionX
        {
            get { return _positionX; }
            set { _positionX = value; }
        }

        /// <summary>
        /// posizione y del grafico nella pagina
        /// </summary>
        public int PositionY
        {
            get { return _positionY; }
            set { _positionY = value; }
        }

        /// <summary>
        /// datasource del grafico
        /// </summary>
        public DataTable Datasource
        {
            get { return _datasource; }
            set { _datasource = value; }
        }

        /// <summary>
        /// visualizza il valore accanto al box dell'istogramma
        /// </summary>
        public bool ShowValueInChart
        {
            get { return _showvalueinchart; }
            set { _showvalueinchart = value; }
        }

        /// <summary>
        /// nome della serie
        /// </summary>
        public string SeriesName
        {
            get { return _seriesname; }
            set { _seriesname = value; }
        }

        /// <summary>
        /// nome del valore della serie
        /// </summary>
        public string SeriesValue
        {
            get { return _seriesValuename; }
            set { _seriesValuename = value; }
        }

        /// <summary>
        /// larghezza del box dell'istogramma
        /// </summary>
        public int ColumnWidth
        {
            get { return _columnwidth; }
            set { _columnwidth = value; }
        }

        /// <summary>
        /// array contenente la lista dei label da impostare upon l'asse delle ascisse
        /// </summary>
        public ArrayList LabelAxisX
        {
            get { return _labelAxisX; }
            set { _labelAxisX = value; }  
        }

        /// <summary>
        /// legenda del grafico
        /// </summary>
        public Legend ChartLegend
        {
            get { return _chartlegend; }
            set { _chartlegend = value; }
        }

        /// <summary>
        /// array contenente l'elenco delle serie
        /// </summary>
        public ArrayList ChartSeries
        {
            get { return _chartseries; }
            set { _chartseries = value; }
        }
        
        /// <summary>
        /// opzioni dell'area del grafico
        /// </summary>
        public ChartArea Area
        {
            get { return _area; }
            set { _area = value; }
        }

        /// <summary>
        /// impostare la tipologia del grafico (istogramma, lineare)
        /// </summary>
        public SeriesChartType ChartTypeSerie
        {
            get { return _charttypeSerie; }
            set { _charttypeSerie = value; }
        }

        public int Resolution
        {
            //Definisce la qualità dell'immagine in dpi: valore suggerito 300
            get { return _resolution; }
            set { _resolution = value; }
        }

        #endregion

    }
}
