/*
 * Builds a horizontal bar chart with Dundas Charting and places it in a PDF document. Callers fill
 * SerieList, set DocumentPDF and the position, then call Draw. For each series, Draw creates its
 * own chart area and configures the axes from that series' settings. It then adds one bar per
 * value, coloured either by an explicit colour or by a key lookup, and inserts the finished chart
 * into the PDF. The class derives from Chart, but all drawing goes into the separate private
 * _chart instance, and Draw reverses each series' Values list in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PDFGenerator;
using System.Drawing;
using Dundas.Charting.WebControl;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web;
using System.Web.Security;
using System.Web.UI.HtmlControls;


public class IstoFarfallaS110 : Dundas.Charting.WebControl.Chart
{
    /// <summary>
    /// Must be set before Draw, because Draw ends by calling InsertGrafico on it.
    /// </summary>
    private PDFGenerator.DocumentPDF _documentPDF;

    /// <summary>
    /// The chart that is actually filled and sent to the PDF; the inherited Chart base is left
    /// unconfigured.
    /// </summary>
    private Dundas.Charting.WebControl.Chart _chart;
    /// <summary>
    /// Holds only the area created in the current Draw iteration, since it is replaced for each
    /// series.
    /// </summary>
    private Dundas.Charting.WebControl.ChartArea _chartarea;
    private int _positionX;
    private int _positionY;
    private List<SerieIstoFarfallaS110> _serielist;

    private bool _axisy_linecolor = true;
    private Dundas.Charting.WebControl.ChartDashStyle _axisy_dashstyle = Dundas.Charting.WebControl.ChartDashStyle.Solid;
    private bool _axisy_hide = false;
    /// <summary>
    /// Added to the X axis maximum. For example, 4 values with an increment of 1 give a maximum of
    /// 5; a total below 0 is clamped to 0.
    /// </summary>
    private decimal _axysx_increment = 0m;

    public decimal AxysX_Increment
    {
        get { return _axysx_increment; }
        set { _axysx_increment = value; }
    }

    public bool AxisY_Hide
    {
        get { return _axisy_hide; }
        set { _axisy_hide = value; }
    }
    public bool AxisY_LineColor
    {
        get { return _axisy_linecolor; }
        set { _axisy_linecolor = value; }
    }
    public List<SerieIstoFarfallaS110> SerieList
    {
        get { return _serielist; }
        set { _serielist = value; }
    }
    public PDFGenerator.DocumentPDF DocumentPDF
    {
        get { return _documentPDF; }
        set { _documentPDF = value; }
    }

    /// <summary>
    /// Position X (UMETRIC) from Top Left 0,0
    /// </summary>
    public int PositionX
    {
        get { return _positionX; }
        set { _positionX = value; }
    }

    /// <summary>
    /// Position Y (UMETRIC) from Top Left 0,0
    /// </summary>
    public int PositionY
    {
        get { return _positionY; }
        set { _positionY = value; }
    }






    
    public ChartDashStyle AxisY_DashStyle
    {
        get { return _axisy_dashstyle; }
        set { _axisy_dashstyle = value; }
    }



    public IstoFarfallaS110()
	{
        _serielist = new List<SerieIstoFarfallaS110>();
        _chart = new Dundas.Charting.WebControl.Chart();
        _chart.ID = "IstogrammaFarfalla";
        _chart.Palette = Dundas.Charting.WebControl.ChartColorPalette.EarthTones;
        _chart.BorderLineWidth = 0;
        _chart.AntiAliasing = Dundas.Charting.WebControl.AntiAliasing.All;



    }

    /// <summary>
    /// Sizes are truncated to whole pixels, so 250.7 becomes 250.
    /// </summary>
    public IstoFarfallaS110(double width , double height)
        : this()
    {
        _chart.Width = Unit.Pixel((int)width);
        _chart.Height = Unit.Pixel((int)height);
    }

    public void Draw()
    {
        foreach (SerieIstoFarfallaS110 serieIstoFarfalla in _serielist)
        {

            _chartarea = new Dundas.Charting.WebControl.ChartArea();
            // The series created below binds to its area through this name, so the area name
            // follows the series name.
            _chartarea.Name = "chartArea" + serieIstoFarfalla.Name;
            // When no position is given, the area keeps the layout Dundas chooses.
            if (serieIstoFarfalla.ElementPosition != null)
                _chartarea.Position = serieIstoFarfalla.ElementPosition;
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

            // Sorts a copy of the values in ascending order, so the series' own list keeps its
            // order. The largest value plus 50% headroom becomes the maximum, so a top value of 80
            // gives 120.
            if (serieIstoFarfalla.AxisY_CustumizedByValues)
            {
                List<IValoriSerie> serielist = new List<IValoriSerie>();
                serielist.AddRange(serieIstoFarfalla.Values);
                serielist.Sort(delegate(IValoriSerie c1, IValoriSerie c2)
                {

                    if (c1.valore > c2.valore) return 1;
                    else if (c1.valore < c2.valore) return -1;
                    else return 0;
                });

                double max = Convert.ToDouble(serielist[serielist.Count - 1].valore);

                _chartarea.AxisY.Maximum = max + Convert.ToDouble(max * 0.5);
                _chartarea.AxisY.Minimum = serieIstoFarfalla.AxisY_MinimumValue;

            }
            else
            {
                _chartarea.AxisY.Minimum = serieIstoFarfalla.AxisY_MinimumValue;
                // A maximum of 0 is treated as unset and replaced by 100.
                if (serieIstoFarfalla.AxisY_MaximumValue.Equals(0))
                    _chartarea.AxisY.Maximum = 100;
                else
                    _chartarea.AxisY.Maximum = serieIstoFarfalla.AxisY_MaximumValue;
            }
            // Keeps the maximum above zero so the derived interval is never zero. For example,
            // all-zero values in custom mode give 0.01 and an interval of 0.0025.
            if (_chartarea.AxisY.Maximum.Equals(0))
                _chartarea.AxisY.Maximum = 0.01;
            // An interval of 0 means a quarter of the maximum, so a maximum of 120 gives gridlines
            // every 30.
            if (serieIstoFarfalla.Axisy_Interval.Equals(0))
                _chartarea.AxisY.Interval = _chartarea.AxisY.Maximum / 4;
            else
                _chartarea.AxisY.Interval = serieIstoFarfalla.Axisy_Interval;

            _chartarea.AxisY.IntervalOffsetType = DateTimeIntervalType.Number;
            _chartarea.AxisY.IntervalType = DateTimeIntervalType.Number;

            _chartarea.AxisY.LabelStyle.IntervalOffsetType = DateTimeIntervalType.Auto;
            _chartarea.AxisY.LabelStyle.IntervalType = DateTimeIntervalType.Auto;

            _chartarea.AxisY.MajorGrid.LineStyle = _axisy_dashstyle;
            // When the flag is false, the grid is switched off instead of being recoloured.
            if (_axisy_linecolor)
                _chartarea.AxisY.MajorGrid.LineColor = Color.LightSteelBlue;
            else
                _chartarea.AxisY.MajorGrid.Enabled = false;
            _chartarea.AxisY.Reverse = serieIstoFarfalla.ReverseAxisY;

            _chartarea.AxisX.LineColor = Color.FromArgb(232, 236, 237);
            _chartarea.AxisX.LineWidth = 3;

            _chartarea.AxisX.LabelStyle.Enabled = false;


            _chartarea.AxisX.MajorGrid.Enabled = false;
            _chartarea.AxisX.MinorTickMark.Enabled = false;
            _chartarea.AxisX.MajorTickMark.Enabled = false;
            _chartarea.AxisX.LabelsAutoFit = false;
            _chartarea.AxisX.Minimum = 0;
            // One X unit per value with an interval of 1, so each bar gets its own slot.
            _chartarea.AxisX.Maximum = serieIstoFarfalla.Values.Count + (double)_axysx_increment;

            if (_chartarea.AxisX.Maximum < 0)
                _chartarea.AxisX.Maximum = 0;

            _chartarea.AxisX.Interval = 1;
            _chartarea.AxisX.StartFromZero = false;
            _chartarea.AxisX.IntervalAutoMode = IntervalAutoMode.FixedCount;

            _chart.ChartAreas.Add(_chartarea);

            Dundas.Charting.WebControl.Series series = new Dundas.Charting.WebControl.Series(serieIstoFarfalla.Name);

            series.ChartArea = _chartarea.Name;

            series.Type = SeriesChartType.Bar;


            series.Font = new Font("Verdana", 6f);
            // PixelPointWidth fixes the bar thickness in pixels.
            series["PixelPointWidth"] = serieIstoFarfalla.PixelPointWidth.ToString();
            series["PointWidth"] = "0.0";

            // Reverses the caller's list in place and leaves it reversed, so a second Draw would
            // plot the values in their original order.
            serieIstoFarfalla.Values.Reverse();

           



            Int32 j = 0;
            decimal valore = 0;
            string textLabel = "0,00";

            foreach (IValoriSerie dr in serieIstoFarfalla.Values)
            {
                // The value -1 is a sentinel: it is plotted as 0 and labelled "N.C.".
                if (dr.valore == decimal.MinusOne)
                {
                    valore = 0;
                    textLabel = "N.C.";
                }
                else
                {
                    valore = dr.valore;
                }

                series.Points.Add(valore);
                series.Points[j].LabelFormat = "N2";


                // Only zero-height points get an explicit label, so real zeros read "0,00" and
                // sentinel values read "N.C.". Other points rely on ShowLabelAsValue being set on
                // the series.
                if (valore == 0 && serieIstoFarfalla.ShowLabelAsValue)
                    series.Points[j].Label = textLabel;


                // A point's own colour wins; otherwise the colour comes from its key.
                Color? colore = dr.colore;
                if (colore != null)
                    series.Points[j].Color = dr.colore.Value;
                else
                    series.Points[j].Color = GetColors(dr.chiave);
                // Resets the text so an "N.C." label does not carry over to the next point.
                textLabel = "0,00";




                j++;
            }

            series.ShowLabelAsValue = serieIstoFarfalla.ShowLabelAsValue;
            series.BorderWidth = 0;
            _chart.Series.Add(series);
            // Clears legends after each series is added, so the final chart shows no legend.
            _chart.Legends.Clear();

        }
        // All chart areas end up in one chart that is inserted once, after the loop. With an empty
        // SerieList, an empty chart is still inserted.
        _documentPDF.InsertGrafico(_chart, _positionX, _positionY, 300);
    }

    
    /// <summary>
    /// Matches the key without regard to case. Any unrecognised key gets gray (166,166,166), so the
    /// initial black is never returned.
    /// </summary>
    private static Color GetColors(string chiave)
    {
        Color colore = Color.FromArgb(0, 0, 0);
        switch (chiave.ToLower())
        {
            case "inv":
                colore = Color.FromArgb(229, 119, 43);
                break;
            case "ext":
                colore = Color.FromArgb(222, 21, 44);
                break;
            case "ris":
                colore = Color.FromArgb(137, 142, 184);
                break;
            case "liq":
                colore = Color.FromArgb(57, 65, 132);
                break;
            case "pre":
                colore = Color.FromArgb(237, 180, 20);
                break;
            default:
                colore = Color.FromArgb(166, 166, 166);
                break;
        }
        return colore;
    }

}

/// <summary>
/// Settings for one bar series. Defaults are 30-pixel bars, labels shown, and 0 for the axis
/// maximum and interval, which Draw reads as "derive automatically".
/// </summary>
public class SerieIstoFarfallaS110
{

    private string _name;
    /// <summary>
    /// Starts empty; Draw reads these values and reverses this list in place.
    /// </summary>
    private List<IValoriSerie> _values = new List<IValoriSerie>();


    /// <summary>
    /// When true, the Y maximum is derived from the largest value instead of AxisY_MaximumValue.
    /// </summary>
    private bool _axisy_custumizedbyvalues = false;
    /// <summary>
    /// 0 means unset, which becomes 100 when not in value-driven mode.
    /// </summary>
    private double _axisy_maximumvalue = 0;
    /// <summary>
    /// Applied as the Y minimum in both modes.
    /// </summary>
    private double _axisy_minimumvalue = 0;

    /// <summary>
    /// 0 makes Draw use a quarter of the Y maximum.
    /// </summary>
    private double _axisy_interval = 0;

    private bool _reverseaxisy = false;

    /// <summary>
    /// Left null, the chart area keeps its automatic position.
    /// </summary>
    private Dundas.Charting.WebControl.ElementPosition _elementposition = null;

    private int _pixelpointwidth = 30;
    private bool _showlabelasvalue = true;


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


    public Dundas.Charting.WebControl.ElementPosition ElementPosition
    {
        get { return _elementposition; }
        set { _elementposition = value; }
    }

    public bool ReverseAxisY
    {
        get { return _reverseaxisy; }
        set { _reverseaxisy = value; }
    }
    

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
    public int PixelPointWidth
    {
        get { return _pixelpointwidth; }
        set { _pixelpointwidth = value; }
    }
}
