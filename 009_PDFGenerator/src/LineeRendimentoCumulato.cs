/*
 * Builds a Dundas line chart from a table of dated scenario rows: optimistic (blue), pessimistic
 * (red), an optional middle line (gray) and a single black point for the achieved cumulative
 * return at its own date. Callers set the properties first, then call getGrafico. It reads every
 * row once into parallel lists, binds each series by date and then sizes the Y axis. The Y range
 * comes from MaximumY/MinimumY when both are nonzero, and otherwise from the values handed to the
 * DatiGrafico through setValMax/setValMin. After the call, minAxisX and maxAxisX hold the X range
 * of the pessimistic line.
 */
using System;
using System.Linq;
using System.Web;
using System.Drawing;
using System.Data;
using System.Collections;
using Dundas.Charting.WebControl;
using PDFGenerator.Presentation.Section.Charts;
using GardaZa.Utilities;
using PDFGenerator.BusinessLayer;
using PDFGenerator;

/// <summary>
/// Line chart of the optimistic, pessimistic and (when included) middle scenarios over time, with
/// the achieved cumulative return as one labelled point.
/// </summary>
public class LineeRendimentoCumulato : IGrafico
{
    private bool _IncludiScenarioMedio;
    private double _Rendimento;
    private DateTime _DataRendimento;
    /// <summary>
    /// Y-axis step chosen by getGrafico; the axis spans exactly ten of these steps starting from
    /// the computed minimum.
    /// </summary>
    private double intervallo;
    /// <summary>
    /// _maximumY and _minimumY override the data-derived Y range only as a pair: a zero in either
    /// one makes getGrafico fall back to the DatiGrafico values.
    /// </summary>
    private double _maximumY = 0;
    private double _minimumY = 0;
    /// <summary>
    /// Written by getGrafico as the smallest and largest numeric X values of the pessimistic
    /// series, so they are only meaningful after a call.
    /// </summary>
    public double maxAxisX = 0;
    public double minAxisX = 0;

    /// <summary>
    /// The table needs at least one row with Data, Ottimistico and Pessimistico columns, plus Medio
    /// when the middle scenario is included. The scenario values are unboxed as decimal, so a
    /// column of another numeric type throws InvalidCastException, and an empty table throws when
    /// arrDate is indexed below.
    /// </summary>
    public Chart getGrafico(DatiGrafico dati, DataThread dataThread = null)
    {
        int offsetY = 45;
        int paddingX = 50;
        int dimFont = 11;

        Chart chart = new Chart();
        ChartArea chartArea = new ChartArea();

        #region CHART

        chart.BorderLineWidth = 0;

        #endregion

        #region AREA

        chartArea.Position = new ElementPosition(5, 0, 100, 100);
        chartArea.Area3DStyle.WallWidth = 0;
        chartArea.AxisX.Margin = true;
        chartArea.Position.Width = 90;
        chartArea.AxisX.MajorGrid.LineColor = Color.LightSteelBlue;
        chartArea.AxisY.LabelStyle.Format = "P0";
        chartArea.AxisY.LabelStyle.ShowEndLabels = true;
        chartArea.AxisY.LabelsAutoFit = false;
        chartArea.AxisY.LabelStyle.Font = new Font("Verdana", 5);
        chartArea.AxisY.MajorTickMark.Enabled = true;
        chartArea.AxisY.MajorGrid.Enabled = false;
        chartArea.AxisY.MinorTickMark.Size = 2;
        chartArea.BorderColor = Color.Empty;
        chartArea.BorderWidth = 0;
        chartArea.Name = "Default";
        chartArea.ShadowOffset = 0;

        #endregion

        #region Grafico

        chart.Width = new System.Web.UI.WebControls.Unit(dati.getWidth());
        chart.Height = new System.Web.UI.WebControls.Unit(dati.getHeight());
        chart.TabIndex = 10;

        chart.ChartAreas.Add(chartArea);
        chart.ID = "Grafico";
        chart.Palette = ChartColorPalette.SemiTransparent;
        chart.Legends.Clear();

        System.Data.DataTable dataTab = dati.dataTab;

        Series series = new Dundas.Charting.WebControl.Series();
        series.BorderColor = Color.Empty;
        series.ChartType = "Line";
        series.Name = "Series";
        series.Color = Color.Blue;
        series.CustomAttributes = "LabelStyle=Center";
        series.MarkerStyle = MarkerStyle.Diamond;
        series.BorderWidth = 3;
        series.MarkerSize = 15;
        series.ShadowOffset = 0;
        series.XValueType = ChartValueTypes.DateTime;
        chart.Series.Add(series);

        Series series1 = new Dundas.Charting.WebControl.Series();
        series1.BorderColor = Color.Empty;
        series1.ChartType = "Line";
        series1.Name = "Series1";
        series1.Color = Color.Black;
        FormatNum Formatta = new FormatNum();
        series1.CustomAttributes = "LabelStyle=Right";
        // Reads _Rendimento at build time, so Rendimento must be set before getGrafico; the value
        // is formatted with two decimals, e.g. 3.456 becomes "3.46" before the percent sign in the
        // label.
        series1.Label = " Rend. cumulato " + Formatta.ConvertNum(_Rendimento, 2) + "%";
        series1.FontColor = Color.Black;
        series1.Font = new Font("verdanab", 6);
        series1.MarkerSize = 17;
        series1.BorderWidth = 1;
        series1.MarkerStyle = MarkerStyle.Circle;
        series1.XValueType = ChartValueTypes.DateTime;

        Series series2 = new Dundas.Charting.WebControl.Series(); 
        series2.BorderColor = Color.Empty;
        series2.ChartType = "Line";
        series2.Name = "Series2";
        series2.Color = Color.Red;
        series2.CustomAttributes = "LabelStyle=Center";
        series2.MarkerStyle = MarkerStyle.Circle;
        series2.XValueType = ChartValueTypes.DateTime;
        series2.BorderWidth = 3;
        series2.MarkerSize = 12;
        series2.ShadowOffset = 0;

        chart.Series.Add(series2);
        chart.Series.Add(series1);

        ArrayList arrValMedio = new ArrayList();
        ArrayList arrValPessimistico = new ArrayList();
        ArrayList arrValOttimistico = new ArrayList();
        ArrayList arrDate = new ArrayList();

        #endregion

        #region
        // Single-element lists so that Series1 gets exactly one point: the achieved return at
        // DataRendimento.
        ArrayList arrDatiFS = new ArrayList();
        ArrayList arrDataFS = new ArrayList();

        arrDatiFS.Add(_Rendimento);
        arrDataFS.Add(_DataRendimento);

        foreach (DataRow row in dataTab.Rows)
        {
            chart.Series["Series"].Points.Add(row[0]);
            arrDate.Add(Convert.ToDateTime(row["Data"]));
            arrValOttimistico.Add((double)(decimal)row["Ottimistico"]);

            if (_IncludiScenarioMedio)
                arrValMedio.Add((double)(decimal)row["Medio"]);

            arrValPessimistico.Add((double)(decimal)row["Pessimistico"]);
            // Every optimistic value goes to setValMax and every pessimistic value to setValMin;
            // getValMax/getValMin are read back below when no explicit Y range was set.
            dati.setValMax(Convert.ToDouble(row["Ottimistico"]));
            dati.setValMin(Convert.ToDouble(row["Pessimistico"]));
        }

        // Puts the return label on the left when its date is after the middle row's date, keeping
        // it inside the plot. For example, with 5 rows Count/2 is 2, so the comparison is with the
        // third date.
        if (_DataRendimento.CompareTo(arrDate[arrDate.Count / 2]) > 0)
            series1.CustomAttributes = "LabelStyle=left";

        chart.Series["Series"].Points.DataBindXY(arrDate, arrValOttimistico);
        // Turns off the value label of the last optimistic point; the same is done for the
        // pessimistic line below.
        chart.Series["Series"].Points[chart.Series["Series"].Points.Count - 1].ShowLabelAsValue = false;


        // A first middle value of -100000 marks the middle scenario as absent. The middle line has
        // its own series, because Series1 holds the achieved-return point.
        if (_IncludiScenarioMedio && Convert.ToDouble(arrValMedio[0]) != -100000d)
        {
            Series series3 = new Dundas.Charting.WebControl.Series();
            series3.Name = "Series3";
            series3.ChartType = "Line";
            series3.Color = Color.Gray;
            series3.BorderWidth = 3;
            series3.XValueType = ChartValueTypes.DateTime;
            chart.Series.Add(series3);
            chart.Series["Series3"].Points.DataBindXY(arrDate, arrValMedio);
        }

        chart.Series["Series1"].Points.DataBindXY(arrDataFS, arrDatiFS);

        chart.Series["Series2"].Points.DataBindXY(arrDate, arrValPessimistico);
        chart.Series["Series2"].Points[chart.Series["Series2"].Points.Count - 1].ShowLabelAsValue = false;

        var FormatNum = new FormatNum();

        double min;
        // Pads the range: the top is multiplied by 1.1, and a negative bottom by 1.2, before
        // ArrotondaPercentuale rounds them. For example, an explicit minimum of -0.05 becomes
        // -0.06 before rounding.
        if (_minimumY != 0 && _maximumY != 0)
        {
            double max = LibFunction.ArrotondaPercentuale(_maximumY * 1.1, LibFunction.tipoArrotondamento.eccesso);

            if (_minimumY < 0)
                min = LibFunction.ArrotondaPercentuale(_minimumY * 1.2, LibFunction.tipoArrotondamento.eccesso);
            else
                min = LibFunction.ArrotondaPercentuale(_minimumY * 1.2, LibFunction.tipoArrotondamento.difetto);

            // The step is a tenth of the whole span from min to max. A max of 0.09 and a min of
            // -0.06 give 0.015 before rounding.
            intervallo = LibFunction.ArrotondaPercentuale((max + Math.Abs(min)) / 10, LibFunction.tipoArrotondamento.eccesso);
        }
        else
        {
            double max = LibFunction.ArrotondaPercentuale(dati.getValMax() * 1.1, LibFunction.tipoArrotondamento.eccesso);

            if (dati.getValMin() < 0)
                min = LibFunction.ArrotondaPercentuale(dati.getValMin() * 1.2, LibFunction.tipoArrotondamento.eccesso);
            else
                min = LibFunction.ArrotondaPercentuale(dati.getValMin() * 1.2, LibFunction.tipoArrotondamento.difetto);

            intervallo = LibFunction.ArrotondaPercentuale((dati.getValMax() + Math.Abs(min)) / 10, LibFunction.tipoArrotondamento.eccesso);
        }

        // The axis top is min plus ten steps rather than the padded max, so every grid step starts
        // from min.
        chartArea.AxisY.Minimum = min;
        chartArea.AxisY.Maximum = min + (intervallo * 10);
        chartArea.AxisY.Interval = intervallo;

        #endregion

        #region ASSIX

        // The X range is taken from the pessimistic series only; the achieved-return point is not
        // included in it.
        var min1 = chart.Series["Series2"].Points.Cast<DataPoint>().Select(x => x.XValue).Min();
        var max1 = chart.Series["Series2"].Points.Cast<DataPoint>().Select(x => x.XValue).Max();
        maxAxisX = max1;
        minAxisX = min1;

        var intervallo1 = (max1 - min1) / 9;

        // Dates on the X axis show as month/year, and the number of labels is left to the chart's
        // VariableCount mode.
        chartArea.AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount;
        chartArea.AxisX.MajorTickMark.Enabled = false;
        chartArea.AxisX.LabelsAutoFitMaxFontSize = 6;
        chartArea.AxisX.LabelsAutoFitMaxFontSize = 6;
        chartArea.AxisX.LabelStyle.Font = new System.Drawing.Font("Verdana", (float)(6 * 0.82));
        chartArea.AxisX.LabelStyle.Format = "MM/yy";
        chartArea.AxisX.Margin = true;
        chartArea.AxisX.LabelStyle.Enabled = true;
        chartArea.AxisX.MajorGrid.Enabled = false;
        chartArea.AxisX.MajorTickMark.Enabled = false;

        #endregion

        chart.AntiAliasing = AntiAliasing.All;
        chart.BackColor = Color.White;
        // Alpha 150 makes the plot area a semi-transparent white over the white chart background.
        chartArea.BackColor = Color.FromArgb(150, 255, 255, 255);
        return chart;
    }

    /// <summary>
    /// Also decides whether the Medio column is read at all; if it is false, the middle line is
    /// never drawn, whatever the table holds.
    /// </summary>
    public bool IncludiScenarioMedio
    {
        get{
            return _IncludiScenarioMedio;
        }
        set
        {
            _IncludiScenarioMedio = value;
        }
    }

    /// <summary>
    /// Cumulative return shown as the single Series1 point and in its label text.
    /// </summary>
    public double Rendimento
    {
        get
        {
            return _Rendimento;
        }
        set
        {
            _Rendimento = value;
        }
    }

    /// <summary>
    /// X position of the achieved-return point; it is also compared with the middle row date to
    /// choose the label side.
    /// </summary>
    public DateTime DataRendimento
    {
        get
        {
            return _DataRendimento;
        }
        set
        {
            _DataRendimento = value;
        }
    }

    /// <summary>
    /// Explicit Y-axis top, used only when MinimumY is also nonzero.
    /// </summary>
    public double MaximumY
    {
        get
        {
            return _maximumY;
        }
        set
        {
            _maximumY = value;
        }
    }

    /// <summary>
    /// Explicit Y-axis bottom; a negative value is padded by 1.2 and a positive one is rounded with
    /// the difetto mode.
    /// </summary>
    public double MinimumY
    {
        get
        {
            return _minimumY;
        }
        set
        {
            _minimumY = value;
        }
    }
}
