/*
 * Builds two variants of a Dundas bar chart and hands the finished chart to a DocumentPDF for
 * placement. A caller fills SerieList with series objects that each carry their values and axis
 * settings, sets DocumentPDF and the position, and then calls Draw. Draw turns each series into
 * its own chart area plus one bar series on a single inner Chart. It sets the Y range either from
 * the series settings or from its largest value, and colours each point from its own colour or
 * from a key lookup. The S133BIS variant differs in borders, Y labels, tick spacing, zero-point
 * labels, label format and fallback colour.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Dundas.Charting.WebControl;


namespace PDFGenerator
{
    #region Istogramma S17.2

    /// <summary>
    /// Controllo dundas chart.
    /// </summary>
    public class IstoFarfallaS172 : Dundas.Charting.WebControl.Chart
    {
        /// <summary>
        /// Target document; it must be assigned through DocumentPDF before Draw, which dereferences
        /// it as its last step.
        /// </summary>
        private PDFGenerator.DocumentPDF _documentPDF;
        /// <summary>
        /// Grafico dundas
        /// </summary>
        private Dundas.Charting.WebControl.Chart _chart;
        /// <summary>
        /// Holds only the chart area built for the current series; Draw reassigns it on every loop
        /// pass, so afterwards it refers to the last series' area.
        /// </summary>
        private ChartArea _chartarea;
        private int _positionX;
        private int _positionY;

        /// <summary>
        /// Series to draw, one chart area each; the constructor starts it empty and Draw walks it
        /// in list order.
        /// </summary>
        private List<SerieIstoFarfallaS172> _serielist;
        public List<SerieIstoFarfallaS172> SerieList
        {
            get { return _serielist; }
            set { _serielist = value; }
        }

        public DocumentPDF DocumentPDF
        {
            get { return _documentPDF; }
            set { _documentPDF = value; }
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

        /// <summary>
        /// When true the Y major grid gets a fixed line colour; when false the grid is switched off
        /// entirely rather than recoloured.
        /// </summary>
        private bool _axisy_linecolor = true;
        public bool AxisY_LineColor
        {
            get { return _axisy_linecolor; }
            set { _axisy_linecolor = value; }
        }

        private ChartDashStyle _axisy_dashstyle = ChartDashStyle.Solid;
        public ChartDashStyle AxisY_DashStyle
        {
            get { return _axisy_dashstyle; }
            set { _axisy_dashstyle = value; }
        }

        private bool _axisy_hide = false;
        public bool AxisY_Hide
        {
            get { return _axisy_hide; }
            set { _axisy_hide = value; }
        }

        /// <summary>
        /// Added to the point count to give the X-axis maximum; a negative value shrinks the axis,
        /// and Draw clamps a result below zero to 0.
        /// </summary>
        private decimal _axysx_increment = 0;
        public decimal AxysX_Increment
        {
            get { return _axysx_increment; }
            set { _axysx_increment = value; }
        }

        /// <summary>
        /// Creates the inner chart that Draw fills; all areas and series go onto it, not onto this
        /// control's own base chart. Palette None leaves colouring to the per-point assignments in
        /// Draw.
        /// </summary>
        public IstoFarfallaS172()
        {
            this._serielist = new List<SerieIstoFarfallaS172>();
            this._chart = new Dundas.Charting.WebControl.Chart();

            _chart.ID = "IstogrammaFarfalla";

            _chart.Palette = ChartColorPalette.None;
            _chart.BorderLineWidth = 0;
            _chart.AntiAliasing = AntiAliasing.All;
        }

        /// <summary>
        /// A System.Web Unit built from a double is a pixel size, so width and height are in
        /// pixels.
        /// </summary>
        public IstoFarfallaS172(double width, double height) : this()
        {
            _chart.Width = new System.Web.UI.WebControls.Unit(width);
            _chart.Height = new System.Web.UI.WebControls.Unit(height);
        }

        /// <summary>
        /// Call only after SerieList and DocumentPDF are set. Each call appends further areas and
        /// series to the same inner chart and reverses every Values list again, so a second call on
        /// one instance does not reproduce the first result.
        /// </summary>
        public void Draw()
        {           

            foreach (SerieIstoFarfallaS172 item in _serielist)
            {
                _chartarea = new ChartArea();
                
                // The series created below refers to this area through this name.
                _chartarea.Name = "chartArea" + item.Name;
                // Without an ElementPosition the area keeps the library's automatic placement.
                if (item.ElementPosition != null)
                    _chartarea.Position = item.ElementPosition;
                
                _chartarea.BorderColor = System.Drawing.Color.Red;
                _chartarea.BorderWidth = 1;

                _chartarea.AxisX.Margin = false;
                _chartarea.AxisX2.Margin = false;

                _chartarea.AxisY.Margin = false;
                _chartarea.AxisY2.Margin = false;

                // Hiding disables the whole Y axis; the label, range and grid settings below are
                // still applied to it.
                if (_axisy_hide)
                    _chartarea.AxisY.Enabled = AxisEnabled.False;

                _chartarea.AxisY.LabelStyle.Enabled = false;
                _chartarea.AxisY.LabelStyle.Font = new Font("Verdana", 5.5f);
                _chartarea.AxisY.LabelStyle.OffsetLabels = false;
                _chartarea.AxisY.LabelStyle.ShowEndLabels = false;
                _chartarea.AxisY.LabelsAutoFit = false;

                _chartarea.AxisY.LabelStyle.Format = "N0";

                // Custom mode derives the maximum from the data and adds 50% headroom above the
                // largest valore. Sorting a copy leaves item.Values untouched. Values must hold at
                // least one entry; otherwise nl[nl.Count - 1] reads index -1 and throws
                // ArgumentOutOfRangeException.
                if (item.AxisY_CustumizedByValues)
                {
                    List<IValoriSerie> nl = new List<IValoriSerie>();
                    nl.AddRange(item.Values);

                    // Sorts ascending by valore, so the last element holds the largest value; the
                    // order of ties does not matter because only that maximum is read.
                    nl.Sort(
                        delegate(IValoriSerie c1, IValoriSerie c2)
                        {
                            if (c1.valore > c2.valore)
                                return 1;
                            else if (c1.valore < c2.valore)
                                return -1;
                            else
                                return 0;
                        }
                    );

                    double valoremax = Convert.ToDouble(nl[nl.Count - 1].valore);
                    // A largest value of -1 means no point has data, so it is treated as 0.
                    if (valoremax == -1d)
                        valoremax = 0d;

                    // Example: a largest valore of 40 gives 40 + 20 = 60. A largest value of -1,
                    // reset to 0, gives 0, which the guard further down lifts to 0.01.
                    _chartarea.AxisY.Maximum = valoremax + Convert.ToDouble(valoremax * 0.5);
                    _chartarea.AxisY.Minimum = item.AxisY_MinimumValue;
                }
                else
                {
                    // Fixed mode: a maximum of exactly 0 counts as unset and falls back to 100,
                    // while the minimum is used as given.
                    _chartarea.AxisY.Minimum = item.AxisY_MinimumValue;
                    if (item.AxisY_MaximumValue.Equals(0d))
                        _chartarea.AxisY.Maximum = 100;
                    else
                        _chartarea.AxisY.Maximum = item.AxisY_MaximumValue;
                }

                // Only the custom branch can leave 0 here; a zero maximum would also make the
                // automatic interval below 0, so a small positive maximum is used instead.
                if (_chartarea.AxisY.Maximum.Equals(0d))
                    _chartarea.AxisY.Maximum = 0.01;

                // An interval of 0 means automatic, five steps measured from the maximum alone
                // with any non-zero minimum ignored. For example, a maximum of 60 gives 12 and the
                // fallback of 100 gives 20.
                if (item.Axisy_Interval.Equals(0d))
                    _chartarea.AxisY.Interval = _chartarea.AxisY.Maximum / 5.0;
                else
                    _chartarea.AxisY.Interval = item.Axisy_Interval;

                _chartarea.AxisY.IntervalOffsetType = DateTimeIntervalType.Number;
                _chartarea.AxisY.IntervalType = DateTimeIntervalType.Number;

                _chartarea.AxisY.LabelStyle.IntervalOffsetType = DateTimeIntervalType.Auto;
                _chartarea.AxisY.LabelStyle.IntervalType = DateTimeIntervalType.Auto;

                _chartarea.AxisY.MajorGrid.LineStyle = _axisy_dashstyle;

                if (_axisy_linecolor)
                    _chartarea.AxisY.MajorGrid.LineColor = Color.LightSteelBlue;
                else
                    _chartarea.AxisY.MajorGrid.Enabled = false;

                _chartarea.AxisY.Reverse = item.ReverseAxisY;

                _chartarea.AxisX.LineColor = Color.FromArgb(232, 236, 237);
                _chartarea.AxisX.LineWidth = 3;

                _chartarea.AxisX.LabelStyle.Enabled = false;
                _chartarea.AxisX.MajorGrid.Enabled = false;
                _chartarea.AxisX.MinorTickMark.Enabled = false;
                _chartarea.AxisX.MajorTickMark.Enabled = false;
                _chartarea.AxisX.LabelsAutoFit = false;

                _chartarea.AxisX.Minimum = 0;
                // One X unit per point. Example: 5 values with increment 2 give a maximum of 7;
                // with increment -8 the result -3 is clamped to 0 by the next check.
                _chartarea.AxisX.Maximum = (item.Values.Count + (double)_axysx_increment);

                if (_chartarea.AxisX.Maximum < 0)
                    _chartarea.AxisX.Maximum = 0;

                _chartarea.AxisX.Interval = 1;
                _chartarea.AxisX.StartFromZero = true;
                _chartarea.AxisX.IntervalAutoMode = IntervalAutoMode.FixedCount;

                // Add chart area to the chart.
                this._chart.ChartAreas.Add(_chartarea);

                // The series is named after its item and bound to the area just added through that
                // area's name.
                Dundas.Charting.WebControl.Series oseries = new Dundas.Charting.WebControl.Series(item.Name);
                oseries.ChartArea = _chartarea.Name;
                oseries.Type = Dundas.Charting.WebControl.SeriesChartType.Bar;
                oseries.Font = new Font("Verdana", 6.0f);
                // Bar thickness comes from the item's PixelPointWidth, which defaults to 30; both
                // Dundas custom attributes are passed as strings.
                oseries["PixelPointWidth"] = item.PixelPointWidth.ToString();
                oseries["PointWidth"] = "0.0";
                #region NUOVA SERIE

                // Reverses the caller's list in place, so points are plotted opposite to the list
                // order, and the list is still reversed after Draw returns.
                item.Values.Reverse();
                int n = 0;
                decimal valore = 0.0M;
                String vallab = "";
                double valoreDouble = 0.0;
                foreach (IValoriSerie it in item.Values)
                {
                    // A valore of exactly -1 marks a missing entry. The point is added as 0, its Y
                    // value is then overwritten with -1 below, and any label it gets is empty.
                    if (it.valore == -1.0M)
                    {
                        valore = 0.0M;
                        vallab = "";
                        valoreDouble = -1;
                    }
                    else
                    {
                        valore = it.valore;
                        valoreDouble = Convert.ToDouble(valore);
                    }

                    oseries.Points.Add(valore);

                    // P2 is the .NET percent format, which scales by 100, so a value of 0.125
                    // shows as 12.50 %.
                    oseries.Points[n].LabelFormat = "P2";
                    // Replaces the Y value added above with the double form, which is -1 rather
                    // than 0 for missing entries.
                    oseries.Points[n].YValues[0] = valoreDouble;

                    // Only zero points get an explicit label. Because vallab is empty on every
                    // pass here, real zeros and missing entries both show a blank label, while
                    // other points show their formatted value.
                    if (valore == 0 && item.ShowLabelAsValue)
                        oseries.Points[n].Label = vallab;
                    
                    // An explicit colore takes precedence. Otherwise the colour comes from chiave,
                    // which must then be non-null because GetColors calls ToLower on it.
                    if (it.colore != null)
                        oseries.Points[n].Color = it.colore.Value;
                    else
                        oseries.Points[n].Color = GetColors(it.chiave);

                    vallab = "";
                    n++;
                }

                #endregion

                oseries.ShowLabelAsValue = item.ShowLabelAsValue;
                oseries.BorderWidth = 1;

                _chart.Series.Add(oseries);
                // Repeating this on every pass is harmless and leaves the finished chart without a
                // legend.
                _chart.Legends.Clear();
            }

            // Runs once after all series, even when SerieList is empty, in which case an empty
            // chart is inserted. This variant passes 600 as the last argument, where S133BIS
            // passes 300.
            this._documentPDF.InsertGrafico(_chart, _positionX, _positionY, 600);
        }

        /// <summary>
        /// Maps a key to a fixed colour, matching case-insensitively through ToLower. Any unlisted
        /// key, including an empty one, takes the default branch, so the initial value is never
        /// returned.
        /// </summary>
        private static Color GetColors(string chiave)
        {
            Color retvalue = Color.FromArgb(0, 0, 0);

            switch (chiave.ToLower())
            {
                case "inv":
                    retvalue = Color.FromArgb(229, 119, 43);
                    break;
                case "ext":
                    retvalue = Color.FromArgb(222, 21, 44);
                    break;
                case "ris":
                    retvalue = Color.FromArgb(137, 142, 184);
                    break;
                case "liq":
                    retvalue = Color.FromArgb(57, 65, 132);
                    break;
                case "pre":
                    retvalue = Color.FromArgb(237, 180, 20);
                    break;
                default:
                    retvalue = Color.FromArgb(0, 100, 45);
                    break;
            }
            return retvalue;
        }
    }

    /// <summary>
    /// Settings and values for one area of IstoFarfallaS172. A default instance has no values, an
    /// automatic Y maximum and interval, no set position, a bar width of 30 and labels on.
    /// </summary>
    public class SerieIstoFarfallaS172
    {
        private string _name;
        public bool ShowLabelAsValue
        {
            get { return _showlabelasvalue; }
            set { _showlabelasvalue = value; }
        }

        public bool AxisY_CustumizedByValues
        {
            get { return _axisy_custumizedbyvalues; }
            set { _axisy_custumizedbyvalues = value; }
        }

        public double AxisY_MaximumValue
        {
            get { return _axisy_maximumvalue; }
            set { _axisy_maximumvalue = value; }
        }

        public double AxisY_MinimumValue
        {
            get { return _axisy_minimumvalue; }
            set { _axisy_minimumvalue = value; }
        }


        public double Axisy_Interval
        {
            get { return _axisy_interval; }
            set { _axisy_interval = value; }
        }



        public ElementPosition ElementPosition
        {
            get { return _elementposition; }
            set { _elementposition = value; }
        }

        public bool ReverseAxisY
        {
            get { return _reverseaxisy; }
            set { _reverseaxisy = value; }
        }

        /// <summary>
        /// Points of this series; each entry supplies valore, an optional colore and a chiave used
        /// for colour lookup when colore is null.
        /// </summary>
        private List<IValoriSerie> _values = new List<IValoriSerie>();

        private bool _axisy_custumizedbyvalues = false;
        /// <summary>
        /// 0 means unset: outside custom mode Draw then uses 100 as the Y maximum.
        /// </summary>
        private double _axisy_maximumvalue = 0;
        private double _axisy_minimumvalue = 0;
        /// <summary>
        /// 0 means automatic: Draw divides the Y maximum into equal steps.
        /// </summary>
        private double _axisy_interval = 0;

        private bool _reverseaxisy = false;

        public List<IValoriSerie> Values
        {
            get { return _values; }
            set { _values = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private ElementPosition _elementposition = null;

        /// <summary>
        /// Pixel width of each bar, written into the series' PixelPointWidth attribute in Draw.
        /// </summary>
        private int _pixelpointwidth = 30;
        public int PixelPointWidth
        {
            get { return _pixelpointwidth; }
            set { _pixelpointwidth = value; }
        }

        private bool _showlabelasvalue = true;
    }
    #endregion

    #region Istogramma S133BIS
    /// <summary>
    /// Controllo dundas chart custumizzato per le schede S133BIS.
    /// </summary>
    public class IstoFarfallaS133BIS : Dundas.Charting.WebControl.Chart
    {
        private PDFGenerator.DocumentPDF _documentPDF;
        /// <summary>
        /// Grafico dundas
        /// </summary>
        private Dundas.Charting.WebControl.Chart _chart;
        private ChartArea _chartarea;
        private int _positionX;
        private int _positionY;

        private List<SerieIstoFarfallaS133BIS> _serielist;
        public List<SerieIstoFarfallaS133BIS> SerieList
        {
            get { return _serielist; }
            set { _serielist = value; }
        }

        public DocumentPDF DocumentPDF
        {
            get { return _documentPDF; }
            set { _documentPDF = value; }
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

        private bool _axisy_linecolor = true;
        public bool AxisY_LineColor
        {
            get { return _axisy_linecolor; }
            set { _axisy_linecolor = value; }
        }

        private ChartDashStyle _axisy_dashstyle = ChartDashStyle.Solid;
        public ChartDashStyle AxisY_DashStyle
        {
            get { return _axisy_dashstyle; }
            set { _axisy_dashstyle = value; }
        }

        private bool _axisy_hide = false;
        public bool AxisY_Hide
        {
            get { return _axisy_hide; }
            set { _axisy_hide = value; }
        }

        private decimal _axysx_increment = 0;
        public decimal AxysX_Increment
        {
            get { return _axysx_increment; }
            set { _axysx_increment = value; }
        }

        /// <summary>
        /// Same setup as IstoFarfallaS172; only details inside Draw and the fallback colour differ.
        /// </summary>
        public IstoFarfallaS133BIS()
        {
            this._serielist = new List<SerieIstoFarfallaS133BIS>();
            this._chart = new Dundas.Charting.WebControl.Chart();

            _chart.ID = "IstogrammaFarfalla";

            _chart.Palette = ChartColorPalette.None;
            _chart.BorderLineWidth = 0;
            _chart.AntiAliasing = AntiAliasing.All;
        }

        public IstoFarfallaS133BIS(double width, double height) : this()
        {
            _chart.Width = new System.Web.UI.WebControls.Unit(width);
            _chart.Height = new System.Web.UI.WebControls.Unit(height);
        }

        /// <summary>
        /// Follows the same steps as IstoFarfallaS172.Draw, including its preconditions and the
        /// in-place reversal of Values. It differs in having no area border, visible Y labels
        /// including end labels, four Y steps, no forced zero start on X, labelled zero points, N2
        /// labels, no bar border and a size argument of 300.
        /// </summary>
        public void Draw()
        {           

            foreach (SerieIstoFarfallaS133BIS item in _serielist)
            {
                _chartarea = new ChartArea();
                
                _chartarea.Name = "chartArea" + item.Name;
                if (item.ElementPosition != null)
                    _chartarea.Position = item.ElementPosition;

                _chartarea.BorderColor = Color.Empty;
                _chartarea.BorderWidth = 0;

                _chartarea.AxisX.Margin = false;
                _chartarea.AxisX2.Margin = false;

                _chartarea.AxisY.Margin = false;
                _chartarea.AxisY2.Margin = false;

                if (_axisy_hide)
                    _chartarea.AxisY.Enabled = AxisEnabled.False;

                _chartarea.AxisY.LabelStyle.Enabled = true;
                _chartarea.AxisY.LabelStyle.Font = new Font("Verdana", 5.5f);
                _chartarea.AxisY.LabelStyle.OffsetLabels = false;
                _chartarea.AxisY.LabelStyle.ShowEndLabels = true;
                _chartarea.AxisY.LabelsAutoFit = false;

                _chartarea.AxisY.LabelStyle.Format = "N0";

                if (item.AxisY_CustumizedByValues)
                {
                    List<IValoriSerie> nl = new List<IValoriSerie>();
                    nl.AddRange(item.Values);

                    nl.Sort(
                        delegate(IValoriSerie c1, IValoriSerie c2)
                        {
                            if (c1.valore > c2.valore)
                                return 1;
                            else if (c1.valore < c2.valore)
                                return -1;
                            else
                                return 0;
                        }
                    );

                    double valoremax = Convert.ToDouble(nl[nl.Count - 1].valore);
                    // A largest value of -1 means no point has data, so it is treated as 0.
                    if (valoremax == -1d)
                        valoremax = 0d;

                    _chartarea.AxisY.Maximum = valoremax + Convert.ToDouble(valoremax * 0.5);
                    _chartarea.AxisY.Minimum = item.AxisY_MinimumValue;
                }
                else
                {
                    _chartarea.AxisY.Minimum = item.AxisY_MinimumValue;
                    if (item.AxisY_MaximumValue.Equals(0d))
                        _chartarea.AxisY.Maximum = 100;
                    else
                        _chartarea.AxisY.Maximum = item.AxisY_MaximumValue;
                }

                if (_chartarea.AxisY.Maximum.Equals(0d))
                    _chartarea.AxisY.Maximum = 0.01;

                // Four automatic steps here instead of five: a maximum of 60 gives 15, and the
                // fallback of 100 gives 25.
                if (item.Axisy_Interval.Equals(0d))
                    _chartarea.AxisY.Interval = _chartarea.AxisY.Maximum / 4.0;
                else
                    _chartarea.AxisY.Interval = item.Axisy_Interval;

                _chartarea.AxisY.IntervalOffsetType = DateTimeIntervalType.Number;
                _chartarea.AxisY.IntervalType = DateTimeIntervalType.Number;

                _chartarea.AxisY.LabelStyle.IntervalOffsetType = DateTimeIntervalType.Auto;
                _chartarea.AxisY.LabelStyle.IntervalType = DateTimeIntervalType.Auto;

                _chartarea.AxisY.MajorGrid.LineStyle = _axisy_dashstyle;

                if (_axisy_linecolor)
                    _chartarea.AxisY.MajorGrid.LineColor = Color.LightSteelBlue;
                else
                    _chartarea.AxisY.MajorGrid.Enabled = false;

                _chartarea.AxisY.Reverse = item.ReverseAxisY;

                _chartarea.AxisX.LineColor = Color.FromArgb(232, 236, 237);
                _chartarea.AxisX.LineWidth = 3;

                _chartarea.AxisX.LabelStyle.Enabled = false;
                _chartarea.AxisX.MajorGrid.Enabled = false;
                _chartarea.AxisX.MinorTickMark.Enabled = false;
                _chartarea.AxisX.MajorTickMark.Enabled = false;
                _chartarea.AxisX.LabelsAutoFit = false;

                _chartarea.AxisX.Minimum = 0;
                _chartarea.AxisX.Maximum = (item.Values.Count + (double)_axysx_increment);

                if (_chartarea.AxisX.Maximum < 0)
                    _chartarea.AxisX.Maximum = 0;

                _chartarea.AxisX.Interval = 1;
                // Unlike the S172 variant, the X axis is not forced to start at zero.
                _chartarea.AxisX.StartFromZero = false;
                _chartarea.AxisX.IntervalAutoMode = IntervalAutoMode.FixedCount;

                // Add chart area to the chart.
                _chart.ChartAreas.Add(_chartarea);

                Dundas.Charting.WebControl.Series oseries = new Dundas.Charting.WebControl.Series(item.Name);
                oseries.ChartArea = _chartarea.Name;
                oseries.Type = Dundas.Charting.WebControl.SeriesChartType.Bar;
                oseries.Font = new Font("Verdana", 6.0f);
                oseries["PixelPointWidth"] = item.PixelPointWidth.ToString();
                oseries["PointWidth"] = "0.0";
                #region NUOVA SERIE

                item.Values.Reverse();
                int n = 0;
                decimal valore = 0.0M;
                // Label for zero points; it is reset after every point so a missing entry's text
                // does not carry over to the next point.
                String vallab = "0,00";
                foreach (IValoriSerie it in item.Values)
                {
                    // A valore of -1 marks a missing entry. It is plotted as 0 and, when labels
                    // are on, labelled N.C., while a real zero keeps the 0,00 label. Unlike the
                    // S172 variant, its Y value stays 0.
                    if (it.valore == -1)
                    {
                        valore = 0.0M;
                        vallab = "N.C.";
                    }
                    else
                        valore = it.valore;
                    oseries.Points.Add(valore);

                    // N2 shows two decimals with group separators, so in an English culture 1234.5
                    // shows as 1,234.50.
                    oseries.Points[n].LabelFormat = "N2";
                    if (valore == 0 && item.ShowLabelAsValue)
                        oseries.Points[n].Label = vallab;
                    
                    if (it.colore != null)
                        oseries.Points[n].Color = it.colore.Value;
                    else
                        oseries.Points[n].Color = GetColors(it.chiave);

                    vallab = "0,00";
                    n++;
                }

                #endregion

                oseries.ShowLabelAsValue = item.ShowLabelAsValue;
                oseries.BorderWidth = 0;

                _chart.Series.Add(oseries);
                _chart.Legends.Clear();
            }

            this._documentPDF.InsertGrafico(_chart, _positionX, _positionY, 300);
        }

        private static Color GetColors(string chiave)
        {
            Color retvalue = Color.FromArgb(0, 0, 0);

            switch (chiave.ToLower())
            {
                case "inv":
                    retvalue = Color.FromArgb(229, 119, 43);
                    break;
                case "ext":
                    retvalue = Color.FromArgb(222, 21, 44);
                    break;
                case "ris":
                    retvalue = Color.FromArgb(137, 142, 184);
                    break;
                case "liq":
                    retvalue = Color.FromArgb(57, 65, 132);
                    break;
                case "pre":
                    retvalue = Color.FromArgb(237, 180, 20);
                    break;
                // The fallback colour here differs from the one in IstoFarfallaS172.
                default:
                    retvalue = Color.FromArgb(166, 166, 166);
                    break;
            }
            return retvalue;
        }
    }

    /// <summary>
    /// Same shape and defaults as SerieIstoFarfallaS172; it carries the settings and values for one
    /// area of IstoFarfallaS133BIS.
    /// </summary>
    public class SerieIstoFarfallaS133BIS
    {
        private string _name;
        public bool ShowLabelAsValue
        {
            get { return _showlabelasvalue; }
            set { _showlabelasvalue = value; }
        }

        public bool AxisY_CustumizedByValues
        {
            get { return _axisy_custumizedbyvalues; }
            set { _axisy_custumizedbyvalues = value; }
        }

        public double AxisY_MaximumValue
        {
            get { return _axisy_maximumvalue; }
            set { _axisy_maximumvalue = value; }
        }

        public double AxisY_MinimumValue
        {
            get { return _axisy_minimumvalue; }
            set { _axisy_minimumvalue = value; }
        }


        public double Axisy_Interval
        {
            get { return _axisy_interval; }
            set { _axisy_interval = value; }
        }



        public ElementPosition ElementPosition
        {
            get { return _elementposition; }
            set { _elementposition = value; }
        }

        public bool ReverseAxisY
        {
            get { return _reverseaxisy; }
            set { _reverseaxisy = value; }
        }

        private List<IValoriSerie> _values = new List<IValoriSerie>();

        private bool _axisy_custumizedbyvalues = false;
        private double _axisy_maximumvalue = 0;
        private double _axisy_minimumvalue = 0;
        private double _axisy_interval = 0;

        private bool _reverseaxisy = false;

        public List<IValoriSerie> Values
        {
            get { return _values; }
            set { _values = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private ElementPosition _elementposition = null;

        private int _pixelpointwidth = 30;
        public int PixelPointWidth
        {
            get { return _pixelpointwidth; }
            set { _pixelpointwidth = value; }
        }

        private bool _showlabelasvalue = true;
    }
    #endregion
}
