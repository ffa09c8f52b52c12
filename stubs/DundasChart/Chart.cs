// Stand-in for Dundas Chart for ASP.NET (Dundas.Charting.WebControl), which is not served.
// Plain: it keeps what the code sets (series, points, axes, areas, legends, titles, attributes)
// and draws nothing; Save writes a blank PNG of the chart's Width x Height pixels at its
// ImageResolution. Only the members that 009 calls are here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace Dundas.Charting.WebControl
{
    #region Chart

    public class Chart : System.Web.UI.WebControls.WebControl
    {
        public Chart()
        {
            // A new chart holds the legend "Default", which the callers index by name.
            Legends.Add(new Legend { Name = "Default" });
        }

        public SeriesCollection Series { get; } = new SeriesCollection();
        public ChartAreaCollection ChartAreas { get; } = new ChartAreaCollection();
        public LegendCollection Legends { get; } = new LegendCollection();
        public TitleCollection Titles { get; } = new TitleCollection();
        public Legend Legend { get; set; }
        public ChartColorPalette Palette { get; set; }
        public AntiAliasing AntiAliasing { get; set; }
        public Color BorderLineColor { get; set; }
        public ChartDashStyle BorderLineStyle { get; set; }
        public int BorderLineWidth { get; set; }
        public BorderSkinAttributes BorderSkin { get; } = new BorderSkinAttributes();
        public float ImageResolution { get; set; } = 96;

        /// <summary>
        /// Writes a blank (white) image of Width x Height pixels, with ImageResolution as its DPI.
        /// </summary>
        public void Save(Stream imageStream, ChartImageFormat format)
        {
            using (Bitmap bitmap = new Bitmap((int)Width.Value, (int)Height.Value))
            {
                bitmap.SetResolution(ImageResolution, ImageResolution);
                using (Graphics g = Graphics.FromImage(bitmap))
                    g.Clear(Color.White);
                bitmap.Save(imageStream, ImageFormat.Png);
            }
        }

        /// <summary>
        /// format is never read: both Save overloads write a PNG, whereas Dundas Chart encodes the
        /// image in the format it is given.
        /// </summary>
        public void Save(string imageFileName, ChartImageFormat format)
        {
            using (FileStream file = File.Create(imageFileName))
                Save(file, format);
        }
    }

    public class BorderSkinAttributes
    {
        public Color FrameBackColor { get; set; }
        public Color FrameBackGradientEndColor { get; set; }
        public Color PageColor { get; set; }
    }

    #endregion

    #region Collections

    public class SeriesCollection : List<Series>
    {
        /// <summary>
        /// A series by position (int) or by name (any other key).
        /// </summary>
        public Series this[object key]
        {
            // In this stub a name that matches no series gives null, whereas Dundas Chart throws.
            // When names repeat, the first match is returned.
            get { return key is int ? base[(int)key] : Find(s => s.Name == Convert.ToString(key)); }
        }
    }

    public class ChartAreaCollection : List<ChartArea> { }

    public class LegendCollection : List<Legend>
    {
        public Legend this[string name]
        {
            // An unknown legend name gives null here, whereas Dundas Chart throws.
            get { return Find(l => l.Name == name); }
        }
    }

    public class TitleCollection : List<Title> { }

    public class CustomLabelsCollection : List<CustomLabel> { }

    public class DataPointCollection : List<DataPoint>
    {
        public int Add(params object[] yValue)
        {
            return AddXY(0d, yValue);
        }

        public int AddXY(object xValue, params object[] yValue)
        {
            DataPoint point = new DataPoint();
            if (xValue is DateTime)
                point.XValue = ((DateTime)xValue).ToOADate();
            else if (xValue is string)
                point.AxisLabel = (string)xValue;
            else
                point.XValue = ToDouble(xValue);
            point.YValues = yValue.Select(ToDouble).ToArray();
            base.Add(point);
            return Count - 1;
        }

        /// <summary>
        /// One point for each x value, its y values taken at the same position of each yValues.
        /// </summary>
        public void DataBindXY(IEnumerable xValue, params IEnumerable[] yValues)
        {
            List<object>[] ys = yValues.Select(y => y.Cast<object>().ToList()).ToArray();
            int i = 0;
            foreach (object x in xValue)
            {
                AddXY(x, ys.Select(y => y[i]).ToArray());
                i++;
            }
        }

        private static double ToDouble(object value)
        {
            if (value == null || value is DBNull)
                return 0;
            return value is DateTime ? ((DateTime)value).ToOADate() : Convert.ToDouble(value);
        }
    }

    #endregion

    #region Aree e assi

    public class ChartArea3DStyle
    {
        public int WallWidth { get; set; }
        public LightStyle Light { get; set; }
        public bool Enable3D { get; set; }
        public int XAngle { get; set; }
    }

    public class ChartArea3D
    {
        public ChartArea3DStyle Area3DStyle { get; } = new ChartArea3DStyle();
    }

    public class ChartArea : ChartArea3D
    {
        public ChartArea() { }

        public ChartArea(string name)
        {
            Name = name;
        }

        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Axis AxisX2 { get; } = new Axis();
        public Axis AxisY2 { get; } = new Axis();
        public string Name { get; set; }
        public Color BorderColor { get; set; }
        public Color BackColor { get; set; }
        public int BorderWidth { get; set; }
        public ElementPosition Position { get; set; } = new ElementPosition();
        public int ShadowOffset { get; set; }
        public string BackImage { get; set; }
        public ChartImageWrapMode BackImageMode { get; set; }
    }

    public class AxisScale
    {
        public double Maximum { get; set; }
        public double Minimum { get; set; }
        public bool StartFromZero { get; set; }
    }

    public class AxisLabels : AxisScale
    {
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public CustomLabelsCollection CustomLabels { get; } = new CustomLabelsCollection();
    }

    public class Axis : AxisLabels
    {
        public Grid MajorGrid { get; } = new Grid();
        public Grid MinorGrid { get; } = new Grid();
        public TickMark MajorTickMark { get; } = new TickMark();
        public TickMark MinorTickMark { get; } = new TickMark();
        public double Interval { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public DateTimeIntervalType IntervalOffsetType { get; set; }
        public double IntervalOffset { get; set; }
        public IntervalAutoMode IntervalAutoMode { get; set; }
        public bool LabelsAutoFit { get; set; }
        public int LabelsAutoFitMaxFontSize { get; set; }
        public bool Margin { get; set; }
        public Color LineColor { get; set; }
        public int LineWidth { get; set; }
        public string Title { get; set; }
        public AxisEnabled Enabled { get; set; }
        public bool Reverse { get; set; }
    }

    public class Grid
    {
        public bool Enabled { get; set; }
        public Color LineColor { get; set; }
        public ChartDashStyle LineStyle { get; set; }
        public int LineWidth { get; set; }
    }

    public class TickMark : Grid
    {
        public float Size { get; set; }
    }

    public class LabelStyle
    {
        public Font Font { get; set; }
        public bool Enabled { get; set; }
        public string Format { get; set; }
        public bool ShowEndLabels { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public DateTimeIntervalType IntervalOffsetType { get; set; }
        public bool OffsetLabels { get; set; }
    }

    public class CustomLabel
    {
        public CustomLabel() { }

        /// <summary>
        /// rowIndex and markStyle are dropped in this stub, whereas Dundas Chart keeps them to
        /// place the label in a row and draw its mark.
        /// </summary>
        public CustomLabel(double fromPosition, double toPosition, string text, int rowIndex, LabelMark markStyle)
        {
            From = fromPosition;
            To = toPosition;
            Text = text;
        }

        public double From { get; set; }
        public double To { get; set; }
        public string Text { get; set; }
        public Color TextColor { get; set; }
        public GridTick GridTick { get; set; }
    }

    public class ElementPosition
    {
        public ElementPosition() { }

        public ElementPosition(float x, float y, float width, float height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        public bool Auto { get; set; }
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
    }

    #endregion

    #region Serie e punti

    public class DataPointAttributes
    {
        private readonly Dictionary<string, string> _attributi = new Dictionary<string, string>();

        public Color Color { get; set; }
        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; }
        public ChartDashStyle BorderStyle { get; set; }
        public MarkerStyle MarkerStyle { get; set; }
        public int MarkerSize { get; set; }
        public Color MarkerColor { get; set; }
        public Color MarkerBorderColor { get; set; }
        public int MarkerBorderWidth { get; set; }
        public bool ShowLabelAsValue { get; set; }
        public string Label { get; set; }
        public string LabelFormat { get; set; }
        public Font Font { get; set; }
        public Color FontColor { get; set; }
        public string CustomAttributes { get; set; }

        public void SetAttribute(string name, string value)
        {
            _attributi[name] = value;
        }

        public string GetAttribute(string name)
        {
            string value;
            return _attributi.TryGetValue(name, out value) ? value : null;
        }
    }

    public class DataPoint : DataPointAttributes
    {
        public double[] YValues { get; internal set; }
        public double XValue { get; internal set; }
        public string MarkerImage { get; set; }
        public string AxisLabel { get; set; }
        public bool Empty { get; set; }
    }

    public class Series : DataPointAttributes
    {
        public Series() { }

        public Series(string name)
        {
            Name = name;
        }

        public DataPointCollection Points { get; } = new DataPointCollection();
        public SeriesChartType Type { get; set; }
        public string ChartType { get; set; }
        public string Name { get; set; }
        public string ChartArea { get; set; }
        public bool ShowInLegend { get; set; }
        public int ShadowOffset { get; set; }
        public ChartValueTypes XValueType { get; set; }
        public ChartValueTypes YValueType { get; set; }
        public string ValueMembersY { get; set; }

        /// <summary>
        /// A custom attribute by name (e.g. "PixelPointWidth").
        /// </summary>
        public string this[string name]
        {
            get { return GetAttribute(name); }
            set { SetAttribute(name, value); }
        }
    }

    #endregion

    #region Legende e titoli

    public class Legend
    {
        public bool Enabled { get; set; }
        public string Name { get; set; }
        public Font Font { get; set; }
        public LegendDocking Docking { get; set; }
        public StringAlignment Alignment { get; set; }
        public LegendStyle LegendStyle { get; set; }
    }

    public class Title
    {
        public ElementPosition Position { get; } = new ElementPosition();
        public string Text { get; set; }
        public Font Font { get; set; }
    }

    #endregion

    #region Enumerazioni

    public enum AntiAliasing { All }
    public enum AxisEnabled { False }
    public enum ChartColorPalette { None, Pastel, Berry, GrayScale, SemiTransparent, EarthTones, Bright }
    public enum ChartDashStyle { Solid, Dash, Dot }
    public enum ChartImageFormat { Png }
    public enum ChartImageWrapMode { Scaled }
    public enum ChartValueTypes { DateTime, Double }
    public enum DateTimeIntervalType { Number, Auto, Days }
    public enum GridTick { None, TickMark, Gridline }
    public enum IntervalAutoMode { FixedCount, VariableCount }
    public enum LabelMark { None }
    public enum LegendDocking { Top }
    public enum LegendStyle { Column, Row }
    public enum LightStyle { Realistic }
    public enum MarkerStyle { Circle, Diamond, Square, Cross, None }
    public enum SeriesChartType { Point, Bar, StepLine, StackedColumn, Line, Pie, Area, Stock, Column, StackedBar }

    #endregion
}
