/*
 * Draws a date-based line chart with three series: optimistic values in blue, pessimistic values
 * in red, and a black middle series. The middle series shows the medium scenario, a single return
 * point, or nothing. The IncludiScenarioMedio, Rendimento and DataRendimento properties must be
 * set before getGrafico, because it reads their backing fields while building the series. Each
 * table row supplies a date and scenario values, and the optimistic and pessimistic values also go
 * to dati to derive the value-axis interval.
 */
namespace PDFGenerator.Presentation.Section.Charts
{
    using Dundas.Charting.WebControl;
    using PDFGenerator.BusinessLayer;
    using System;
    using System.Collections;
    using System.Data;
    using System.Drawing;
    using System.Web.UI.WebControls;

    public class Linee : IGrafico
    {
        /// <summary>
        /// These three fields are read by getGrafico and set through the properties at the end of
        /// the class. A Rendimento of 0 means no return point is drawn.
        /// </summary>
        private bool _IncludiScenarioMedio;
        private double _Rendimento;
        private DateTime _DataRendimento;
        /// <summary>
        /// Each row needs a Data column convertible to DateTime and decimal Ottimistico and
        /// Pessimistico columns. It also needs a decimal Medio column when the medium scenario is
        /// included. dataThread is not read.
        /// </summary>
        public Chart getGrafico(DatiGrafico dati, DataThread dataThread = null)
        {
            Chart webChart1 = new Chart();
            ChartArea chartArea1 = new ChartArea();
            Legend legend1 = new Legend();
            Series series;
            Title title1 = new Title();
            webChart1.BorderLineWidth = 0;
            ElementPosition elementPosition1 = new ElementPosition(5f, 0f, 100f, 100f);
            chartArea1.Position = elementPosition1;
            //Disabilita le etichette asse X
            chartArea1.Area3DStyle.WallWidth = 0;
            chartArea1.AxisX.Margin = true;
            // P2 shows axis values as percentages with two decimals, so a value of 0.0525 reads as
            // 5.25 percent.
            chartArea1.AxisY.LabelStyle.Format = "P2";
            chartArea1.AxisX.LabelStyle.Format = "Y";
            chartArea1.AxisY.LabelStyle.ShowEndLabels = false;
            chartArea1.AxisX.LabelStyle.Enabled = false;
            chartArea1.AxisX.MajorGrid.Enabled = false;
            chartArea1.AxisY.MajorGrid.Enabled = false;
            chartArea1.AxisX.MinorTickMark.Enabled = false;
            chartArea1.AxisX.MajorTickMark.Enabled = false;
            chartArea1.AxisX.MajorGrid.LineColor = Color.LightSteelBlue;
            chartArea1.AxisY.MinorTickMark.Size = 2;
            chartArea1.AxisY.LabelsAutoFit = false;
            chartArea1.AxisY.LabelStyle.Font = new Font("Verdana", 6);
            chartArea1.AxisX.LabelsAutoFit = true;
            chartArea1.AxisX.Interval = 1825;
            chartArea1.BackColor = Color.FromArgb(255, 255, 255);
            chartArea1.BorderColor = Color.Empty;
            chartArea1.BorderWidth = 0;
            chartArea1.Name = "Default";
            chartArea1.ShadowOffset = 0;
            webChart1.Width = (int)dati.getWidth();
            webChart1.Height = (int)dati.getHeight();
            webChart1.TabIndex = 10;
            webChart1.ChartAreas.Add(chartArea1);
            legend1.Enabled = false;
            legend1.Name = "Default";
            webChart1.Legends.Add(legend1);
            webChart1.ID = "Grafico";
            webChart1.Palette = ChartColorPalette.Pastel;


            DataTable dtable = dati.dataTab;
            series = new Series();
            series.BorderColor = Color.Empty;
            series.ChartType = "Line";
            series.Name = "Series";
            series.BorderWidth = 1;
            series.Color = Color.Blue;
            series.CustomAttributes = "LabelStyle=Center";
            series.MarkerStyle = MarkerStyle.Diamond;
            series.XValueType = ChartValueTypes.DateTime;
            webChart1.Series.Add(series);
            //----------------------------
            series = new Series();
            series.BorderColor = Color.Empty;
            series.ChartType = "Line";
            series.Name = "Series1";
            series.BorderWidth = 1;
            series.Color = Color.Black;
            series.CustomAttributes = "LabelStyle=Center";
            // A non-zero Rendimento marks the middle series with 6-pixel circles; otherwise its
            // markers are squares.
            if (_Rendimento != 0)
            {
                series.MarkerStyle = MarkerStyle.Circle;
                series.MarkerSize = 6;
            }
            else series.MarkerStyle = MarkerStyle.Square;

            series.XValueType = ChartValueTypes.DateTime;
            webChart1.Series.Add(series);
            //----------------------------
            series = new Series();
            series.BorderColor = Color.Empty;
            series.ChartType = "Line";
            series.Name = "Series2";
            series.BorderWidth = 1;
            series.Color = Color.Red;
            series.CustomAttributes = "LabelStyle=Center";
            series.MarkerStyle = MarkerStyle.Circle;
            series.XValueType = ChartValueTypes.DateTime;
            webChart1.Series.Add(series);


            ArrayList arrMedio = new ArrayList();
            ArrayList arrPessimistico = new ArrayList();
            ArrayList arrOttimistico = new ArrayList();
            ArrayList arrData = new ArrayList();
            ArrayList arredrimento = new ArrayList();
            ArrayList arrdatarendimento = new ArrayList();
            // The return point is kept in one-element lists so it can go through the same
            // DataBindXY call used for the scenario lists.
            if (_Rendimento != 0)
            {
                arredrimento.Add(_Rendimento);
                arrdatarendimento.Add(_DataRendimento);
            }

            // The loop builds parallel lists with one entry per row, so the same index in every
            // list refers to the same date.
            foreach (DataRow dr in dtable.Rows)
            {
                arrData.Add(Convert.ToDateTime(dr["Data"]));
                arrOttimistico.Add((double)(decimal)dr["Ottimistico"]);
                if (_IncludiScenarioMedio) arrMedio.Add((double)(decimal)dr["Medio"]);
                arrPessimistico.Add((double)(decimal)dr["Pessimistico"]);
                dati.setValMax(Convert.ToDouble(dr["Ottimistico"]));
                dati.setValMin(Convert.ToDouble(dr["Pessimistico"]));
            }
            webChart1.Series[0].Points.DataBindXY(arrData, arrOttimistico);
            // The medium scenario is bound only when it is included and its first value is not
            // -100000. Otherwise it leaves the middle series unbound.
            if (_IncludiScenarioMedio && Convert.ToDouble(arrMedio[0]) != -100000) webChart1.Series[1].Points.DataBindXY(arrData, arrMedio);
            // This runs after the medium binding, so with a non-zero Rendimento the single return
            // point is the last data bound to the middle series.
            if (_Rendimento != 0) webChart1.Series[1].Points.DataBindXY(arrdatarendimento, arredrimento);

            webChart1.Series[2].Points.DataBindXY(arrData, arrPessimistico);
            // The interval is a tenth of the maximum plus the absolute minimum, truncated to whole
            // numbers at every step. If dati reported a maximum of 25.7 and a minimum of -8.3, the
            // interval would be (25 + 8) / 10 = 3.
            chartArea1.AxisY.Interval = (int)((int)dati.getValMax() + Math.Abs((int)dati.getValMin())) / 10;
            return webChart1;
        }

        /// <summary>
        /// Set this before getGrafico to draw the Medio column as the middle series.
        /// </summary>
        public bool IncludiScenarioMedio
        {
            get { return _IncludiScenarioMedio; }
            set { _IncludiScenarioMedio = value; }
        }

        /// <summary>
        /// Set a non-zero value before getGrafico to bind this single value, dated DataRendimento,
        /// to the middle series.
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
    }
}
