using System;
using Dundas.Charting.WebControl;
using System.Drawing;
using System.Data;
using ceTe.DynamicPDF.Imaging;
using System.Web.UI.WebControls;
using System.Web.UI;
using GardaZa.Utilities;

namespace PDFGenerator.Presentation.Section.Grafici
{
    /// <summary>
    /// Draws a point chart on numeric X and Y axes with Dundas and inserts it into DocumentPDF.
    /// Datasource, both column names and DocumentPDF must be set before Draw.
    /// </summary>
    public class AssiCartesiani
    {

        private DocumentPDF _documentPDF;
        private Chart _chart;
        private ChartArea _chartarea;
        private DataTable _datasource;
        private string _datasourcecolumnname_axisx;
        private string _datasourcecolumnname_axisy;
        private float _width = 350;
        private float _height = 250;
        private float _positionX;
        private float _positionY;
        private double _axisxinterval;
        private double _axisxmaximum;
        private double _axisyinterval;
        private double _axisymaximum;
        private string _backimagefilename = String.Empty;
        private bool _showgrid = true;
        private string _axisxtitle = String.Empty;
        private string _axisytitle = String.Empty;
        /// <summary>
        /// When false, the Y column holds one decimal per row. When true, it holds a decimal[] per
        /// row, and each element that is not negative becomes a point at that row's X.
        /// </summary>
        bool _axisymultiplevalues = false;

        /// <summary>
        /// costruttore della classe
        /// </summary>
        public AssiCartesiani()
        {
            _chart = new Chart();

            _chart.ID = "AssiCartesiani";
            _chart.BorderLineStyle = Dundas.Charting.WebControl.ChartDashStyle.Dash;
            _chart.BorderLineWidth = 0;
            _chart.BorderSkin.FrameBackColor = Color.LightSkyBlue;
            _chart.BorderSkin.FrameBackGradientEndColor = Color.DodgerBlue;
            _chart.BorderSkin.PageColor = Color.AliceBlue;
        }

        /// <summary>
        /// costruttore della classe
        /// </summary>
        /// <param name="width">larghezza del box del grafico</param>
        /// <param name="height">altezza del box del grafico</param>
        public AssiCartesiani(int width, int height)
            : this()
        {
            _chart.Width = width;
            _chart.Height = height;
        }

        /// <summary>
        /// costruttore della classe
        /// </summary>
        /// <param name="width">larghezza del box del grafico</param>
        /// <param name="height">altezza del box del grafico</param>
        public AssiCartesiani(Unit width, Unit height)
            : this()
        {
            _chart.Width = width;
            _chart.Height = height;
        }

        /// <summary>
        /// metodo utilizzato per disegnare il box del grafico degli assi cartesiani e tutte le sue proprietà
        /// </summary>
        public void Draw()
        {

            // Each call adds a new chart area and a new series to the same chart, so a second Draw
            // stacks them on top of the first.
            _chartarea = new ChartArea();
            _chartarea.Name = "chartAreaAssiCartesiani";
            // Position values are percentages of the chart box; the top of -5 lifts the area
            // slightly above the box's upper edge.
            _chartarea.Position = new ElementPosition(0, -5, 100, 100);
            _chartarea.BorderColor = System.Drawing.Color.Empty;
            _chartarea.BackColor = System.Drawing.Color.Empty;
            _chartarea.BorderWidth = 0;

            // The pathGraf setting is joined to the file name with no separator in between, so the
            // setting must end with one.
            _chartarea.BackImage = UtilityManager.getAppSetting("pathGraf") + _backimagefilename;
            _chart.ChartAreas.Add(_chartarea);

            // Both axes are fixed to start at 0, so negative values lie outside the visible range.
            _chartarea.AxisX.Maximum = _axisxmaximum;
            _chartarea.AxisX.Minimum = 0;
            _chartarea.AxisX.Interval = _axisxinterval;
            // The Number interval types make the axis step through plain numbers rather than
            // dates.
            _chartarea.AxisX.IntervalOffsetType = Dundas.Charting.WebControl.DateTimeIntervalType.Number;
            _chartarea.AxisX.IntervalType = Dundas.Charting.WebControl.DateTimeIntervalType.Number;
            _chartarea.AxisX.Title = _axisxtitle;
            _chartarea.AxisX.LineColor = Color.DimGray;
            if (_showgrid)
            {
                _chartarea.AxisX.MajorGrid.LineColor = Color.LightSteelBlue;
                _chartarea.AxisX.MajorGrid.LineStyle = Dundas.Charting.WebControl.ChartDashStyle.Dash;
            }
            else
                _chartarea.AxisX.MajorGrid.Enabled = false;
            _chartarea.AxisX.MajorTickMark.LineColor = Color.DimGray;
            _chartarea.AxisX.MinorTickMark.Size = 2;
            _chartarea.AxisX.LabelsAutoFit = false;
            _chartarea.AxisX.LabelStyle.Font = new Font("Verdana", 7);

            // StartFromZero is false, but Minimum is set to 0 just below, so the Y axis still
            // starts at 0.
            _chartarea.AxisY.StartFromZero = false;
            // End labels are hidden, so no label is printed at 0 or at AxisYMaximum.
            _chartarea.AxisY.LabelStyle.ShowEndLabels = false;
            _chartarea.AxisY.LabelsAutoFit = false;
            _chartarea.AxisY.LabelStyle.Font = new Font("Verdana", 7);
            _chartarea.AxisY.Interval = _axisyinterval;
            _chartarea.AxisY.Maximum = _axisymaximum;
            _chartarea.AxisY.Minimum = 0;
            _chartarea.AxisY.Title = _axisytitle;
            _chartarea.AxisY.LineColor = Color.DimGray;
            if (_showgrid)
            {
                _chartarea.AxisY.MajorGrid.LineColor = Color.LightSteelBlue;
                _chartarea.AxisY.MajorGrid.LineStyle = Dundas.Charting.WebControl.ChartDashStyle.Dash;
            }
            else
                _chartarea.AxisY.MajorGrid.Enabled = false;
            _chartarea.AxisY.MajorTickMark.LineColor = Color.DimGray;
            _chartarea.AxisY.MinorTickMark.Size = 2;
            _chartarea.AxisY.IntervalOffsetType = Dundas.Charting.WebControl.DateTimeIntervalType.Number;
            _chartarea.AxisY.IntervalType = Dundas.Charting.WebControl.DateTimeIntervalType.Number;

            Series series;
            series = new Series();
            series.BorderColor = Color.White;
            series.BorderWidth = 1;
            series.ShowLabelAsValue = false;
            series.Name = "Series1";
            series.ShadowOffset = 1;
            series.Type = SeriesChartType.Point;
            series.ShowLabelAsValue = false;
            series.MarkerBorderColor = Color.White;
            series.MarkerBorderWidth = 1;
            series.BorderStyle = ChartDashStyle.Solid;
            series.MarkerSize = 9;
            series.MarkerStyle = MarkerStyle.Circle;
            _chart.Series.Add(series);
            // Removing the legends keeps the fixed series name from appearing on the page.
            _chart.Legends.Clear();


            
            decimal valy = 0;
            decimal valx = 0;

            if (!_axisymultiplevalues)
            {
                int i = 0;
                foreach (DataRow r in _datasource.Rows)
                {
                    // Both columns must convert to decimal; a DBNull value makes Convert.ToDecimal
                    // throw.
                    valy = Convert.ToDecimal(r[_datasourcecolumnname_axisy]);
                    valx = Convert.ToDecimal(r[_datasourcecolumnname_axisx]);
                    // A Y value of exactly 10 is plotted at 9.7; the X value is left as it is.
                    if (valy.Equals(10))
                        valy = Convert.ToDecimal(9.7);
                    series.Points.AddXY(valx, valy);
                    // Each row gets its own marker image, numbered from 1: the third row uses
                    // pallino3.png under pathGraf.
                    series.Points[i].MarkerImage = UtilityManager.getAppSetting("pathGraf") + "pallino" + (i+1).ToString() + ".png";
                    i = i + 1;
                }
            }
            else
            {
                int i = 0;
                int j = 0;
                bool allnegative = false;
                foreach (DataRow r in _datasource.Rows)
                {
                    valx = Convert.ToDecimal(r[_datasourcecolumnname_axisx]);
                    // In this mode the Y column must hold a decimal[] in every row; any other type
                    // makes this cast throw.
                    decimal[] arr = (decimal[])r[_datasourcecolumnname_axisy];
                    decimal text = 0;
                    foreach (decimal val in arr)
                    {
                        text = 0;
                        // The same 10 to 9.7 substitution as in the single-value path.
                        if (val.Equals(10))
                            text = Convert.ToDecimal(9.7);
                        else
                            text = val;
                        // Negative values are skipped, so a row may add fewer points than its
                        // array holds.
                        if (text >= 0)
                        {
                            // Becomes true as soon as one point has been added.
                            allnegative = true;

                            // Every value of a row uses that row's image (i), while j counts the
                            // points actually added. For example, rows {1, -2} and {3} give points
                            // 0 and 1 with images pallino1 and pallino2.
                            series.Points.AddXY(valx, text);
                            series.Points[j].MarkerImage = UtilityManager.getAppSetting("pathGraf") + "pallino" + (i + 1).ToString() + ".png";
                            j = j + 1;
                        }
                    }
                    i = i + 1;
                }
                // When every value was negative or every array was empty, an invisible point is
                // added at (0,0) so that the series holds at least one point.
                if (!allnegative)
                {
                    series.Points.AddXY(0, 0);
                    // Index 0 is this added point, because no other point was added.
                    series.Points[0].MarkerStyle = MarkerStyle.None;
                    series.Points[0].MarkerSize = 0;
                    series.Points[0].MarkerColor = Color.Transparent;
                }
            }
            
            

            // 300 is passed where CombinationChartS176 passes its Resolution, so this chart always
            // uses that value.
            _documentPDF.InsertGrafico(_chart, _positionX, _positionY, 300);
        }

        #region Proprietà

        /// <summary>
        /// datasource del grafico
        /// </summary>
        public DataTable Datasource
        {
            get { return _datasource; }
            set { _datasource = value; }
        }

        /// <summary>
        /// nome della colonna presente nel datasource da assegnare all'asse x
        /// </summary>
        public string DataSourceColumnName_AxisX
        {
            get { return _datasourcecolumnname_axisx; }
            set { _datasourcecolumnname_axisx = value; }
        }

        /// <summary>
        /// nome della colonna presente nel datasource da assegnare all'asse y
        /// </summary>
        public string DataSourceColumnName_AxisY
        {
            get { return _datasourcecolumnname_axisy; }
            set { _datasourcecolumnname_axisy = value; }
        }

        /// <summary>
        /// documento nel quale inserire il grafico
        /// </summary>
        public DocumentPDF DocumentPDF
        {
            get { return _documentPDF; }
            set { _documentPDF = value; }
        }

        /// <summary>
        /// altezza del box del grafico
        /// </summary>
        public float Height
        {
            get { return _height; }
            set { _height = value; }
        }

        /// <summary>
        /// larghezza del box del grafico
        /// </summary>
        public float Width
        {
            get { return _width; }
            set { _width = value; }
        }

        /// <summary>
        /// posizione X del grafico nel documento settato
        /// </summary>
        public float PositionX
        {
            get { return _positionX; }
            set { _positionX = value; }
        }

        /// <summary>
        /// posizione Y del grafico nel documento settato
        /// </summary>
        public float PositionY
        {
            get { return _positionY; }
            set { _positionY = value; }
        }

        /// <summary>
        /// valore massimo da impostare sull'asse delle y
        /// </summary>
        public Double AxisYMaximum
        {
            get { return _axisymaximum; }
            set { _axisymaximum = value; }
        }

        /// <summary>
        /// valore massimo da impostare sull'asse delle x
        /// </summary>
        public Double AxisXMaximum
        {
            get { return _axisxmaximum; }
            set { _axisxmaximum = value; }
        }

        /// <summary>
        /// valore da settare come intervallo per ogni riga/colonna di maggiore importanza nell'asse delle x
        /// </summary>
        public Double AxisXInterval
        {
            get { return _axisxinterval; }
            set { _axisxinterval = value; }
        }

        /// <summary>
        /// valore da settare come intervallo per ogni riga/colonna di maggiore importanza nell'asse delle y
        /// </summary>
        public Double AxisYInterval
        {
            get { return _axisyinterval; }
            set { _axisyinterval = value; }
        }

        /// <summary>
        /// titolo dell'asse delle x
        /// </summary>
        public string AxisXTitle
        {
            get { return _axisxtitle; }
            set { _axisxtitle = value; }
        }

        /// <summary>
        /// titolo dell'asse delle y
        /// </summary>
        public string AxisYTitle
        {
            get { return _axisytitle; }
            set { _axisytitle = value; }
        }

        /// <summary>
        /// impostare se sull'asse delle y ci sono più valori
        /// </summary>
        public bool AxisYMultipleValues
        {
            get { return _axisymultiplevalues; }
            set { _axisymultiplevalues = value; }
        }

        /// <summary>
        /// nome dell'immagine da inserire come sfondo del box del grafico
        /// </summary>
        public string BackImageFileName
        {
            get { return _backimagefilename; }
            set { _backimagefilename = value; }
        }

        /// <summary>
        /// impostare se visualizzare il box del grafico con tutte le righe delle colonne separatrici
        /// </summary>
        public bool ShowGrid
        {
            get { return _showgrid; }
            set { _showgrid = value; }
        }

        #endregion
    }
}
