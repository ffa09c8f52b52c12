/*
 * Builds a scatter chart over a background image, with one point series per row of `dati.dataTab`.
 * Each point's Y comes from column 1 and its X from column 2. The marker shape is chosen from the
 * description in column 0. Rows are plotted in reverse order. After the call, the chosen Y maximum
 * is left in the public `AxisY_Maximum`.
 */
using System;
using System.Data;
using Dundas.Charting.WebControl;
using System.Drawing;

using PDFGenerator.BusinessLayer;
using GardaZa.Utilities;

namespace PDFGenerator.Presentation.Section.Charts
{
    public class GraficoS170 : IGrafico
    {
        public Chart getGrafico(DatiGrafico dati, DataThread dataThread)
        {
            Chart chart = new Chart();
            // Size comes from `dati` and is truncated to int.
            chart.Width = (int)dati.getWidth();
            chart.Height = (int)dati.getHeight();
            chart.Legends.Clear();

            chart.Palette = ChartColorPalette.GrayScale;
            float fontSize = 5;

            ChartArea chartArea = new ChartArea();
            chartArea.BackColor =Color.Empty;
            chartArea.BorderColor = Color.Empty;
            chartArea.Name = "Default";

            double copX = 100;

            // The background image is a fixed file name under the folder given by the `pathGraf`
            // app setting. It is scaled to fill the area.
            string MapPath = UtilityManager.getAppSetting("pathGraf") + "plotChartGradient_S146.gif";
            chartArea.BackImage = MapPath;
            chartArea.BackImageMode = Dundas.Charting.WebControl.ChartImageWrapMode.Scaled;

            Series seriesComplessivo = new Series();
            Series seriesZona = new Series();
            Series seriesBancaEltara = new Series();
            Series seriesAltriIstituti = new Series();
            Title titleChart = new Title();
            ElementPosition AreaPosition = new Dundas.Charting.WebControl.ElementPosition(0, -5, 100, 100);// Full Area Position
            chartArea.Position = AreaPosition;
            chart.BackColor = Color.Empty;
            chart.BorderLineColor = Color.Empty;
            chart.BorderLineStyle = Dundas.Charting.WebControl.ChartDashStyle.Dash;
            chart.BorderLineWidth = 0;
            chart.BorderSkin.FrameBackColor = Color.LightSkyBlue;
            chart.BorderSkin.FrameBackGradientEndColor = Color.DodgerBlue;
            chart.BorderSkin.PageColor = Color.AliceBlue;
            chartArea.Area3DStyle.Light = LightStyle.Realistic;
            chartArea.Area3DStyle.WallWidth = 0;

            double copXfactor = 3.75;
            // X runs from 0 to 103.75 (100 plus 3.75), with labels every 10.
            chartArea.AxisX.Maximum = copX + copXfactor;
            chartArea.AxisX.Minimum = 0;
            chartArea.AxisX.Interval = 10;
            chartArea.AxisX.IntervalOffsetType = Dundas.Charting.WebControl.DateTimeIntervalType.Number;
            chartArea.AxisX.IntervalType = Dundas.Charting.WebControl.DateTimeIntervalType.Number;
            chartArea.AxisX.Title = "Diversificazione di portafoglio";
            chartArea.AxisX.LineColor = Color.DimGray;
            chartArea.AxisX.MajorGrid.LineColor = Color.LightSteelBlue;
            chartArea.AxisX.MajorGrid.LineStyle = Dundas.Charting.WebControl.ChartDashStyle.Dash;
            chartArea.AxisX.MajorTickMark.LineColor = Color.DimGray;
            chartArea.AxisX.MinorTickMark.Size = fontSize;
            chartArea.AxisX.LabelsAutoFit = false;
            chartArea.AxisX.LabelStyle.Font = new Font("Verdana", fontSize);
            chartArea.AxisX2.LineColor = Color.DimGray;
            chartArea.AxisY.LabelsAutoFit = false;
            chartArea.AxisY.LabelStyle.Font = new Font("Verdana", fontSize);
            chartArea.AxisY.LabelStyle.Format = "P0";
            chartArea.AxisY.Interval = 5;
            chartArea.AxisY.Maximum = 33;
            
            // For professional clients in risk area 5, Y reaches 56 with a step of 10, instead of
            // 33 with a step of 5.
            if (dataThread.IsProffesionalClient && dataThread.RiskArea == 5)
            {
                chartArea.AxisY.Interval = 10;
                chartArea.AxisY.Maximum = 56;
            }

            // Records the maximum actually used, so it is only meaningful after `getGrafico` has
            // run.
            AxisY_Maximum = chartArea.AxisY.Maximum;
            chartArea.AxisY.Minimum = 0;
            chartArea.AxisY.LineColor = Color.DimGray;
            chartArea.AxisY.MajorGrid.LineColor = Color.LightSteelBlue;
            chartArea.AxisY.MajorGrid.LineStyle = Dundas.Charting.WebControl.ChartDashStyle.Dash;
            chartArea.AxisY.MajorTickMark.LineColor = Color.DimGray;
            chartArea.AxisY.MinorTickMark.Size = 2;
            chartArea.AxisY.StartFromZero = false;
            chartArea.AxisY.LabelStyle.ShowEndLabels = false;
            chartArea.AxisY2.LineColor = Color.DimGray;
            chart.ChartAreas.Add(chartArea);

            // X values 
            double[] x = new double[] { 3.2 };

            // Y values 
            double[] y = new double[] { 55 };

            // Counts the series added so far and is used to name and look up each new series.
            int numero = 0;

            // Walking rows from last to first puts the first data row's series last.
            DataTable tableOrder = reverseDatatable(dati.dataTab);

            foreach (DataRow rowDistrib in tableOrder.Rows)
            {
                Series serie = new Series();
                serie.ChartType = "Point";
                serie.MarkerBorderColor = Color.Black;
                serie.MarkerBorderWidth = 1;
                serie.MarkerSize = 8;
                serie.MarkerColor = Color.Black;
                serie.Name = "Series" + numero;
                chart.Series.Add(serie);

                // The cells are unboxed as decimal, so columns 1 and 2 must hold decimal values.
                // Any other type or DBNull throws.
                y[0] = (double)(decimal)rowDistrib[1];
                x[0] = (double)(decimal)rowDistrib[2];

                // Points are kept off the edges. With Y max 33, a Y of 40 is drawn at 30. Any X
                // over 80 is drawn at 80.9.
                if (y[0] > chartArea.AxisY.Maximum - 3) y[0] = chartArea.AxisY.Maximum - 3;
                if (x[0] > 80) x[0] = 80.9;

                //obbligatoria la chiamata a metodo ne bindXY per notificare l'aggiornamento delle coordinate x,y
                chart.Series[numero].Points.DataBindXY(x, y);

                chart.Series[numero].ShowLabelAsValue = false;
                chart.Series[numero].MarkerBorderColor = Color.White;
                chart.Series[numero].MarkerBorderWidth = 1;
                chart.Series[numero].BorderStyle = Dundas.Charting.WebControl.ChartDashStyle.Solid;
                chart.Series[numero].MarkerSize = 9;

                // Matching is on the trimmed, lower-cased description. Descriptions not listed
                // keep the series' default marker style.
                switch (rowDistrib[0].ToString().Trim().ToLower())
                {
                    case "patrimonio complessivo":
                        chart.Series[numero].MarkerStyle = MarkerStyle.Square;
                        break;
                
                    case "patrimonio altri istituti":
                    case "patrimonio prospettico":
                        chart.Series[numero].MarkerStyle = MarkerStyle.Circle;
                        break;

                    case "patrimonio eltara":
                    case "patrimonio banca eltara":
                    case "patrimonio galvonex invest":
                    case "patrimonio attuale":
                        chart.Series[numero].MarkerStyle = MarkerStyle.Diamond;
                        break;
                }
                numero++;
            }
            return chart;
        }

        private DataTable reverseDatatable(DataTable data)
        {
            DataTable tempData = data.Copy();
            tempData.Clear();

            for (int i = data.Rows.Count - 1; i >= 0; i--)
            {
                tempData.ImportRow(data.Rows[i]);
            }
            return tempData;
        }

        #region Variabili Pubbliche
        /// <summary>
        /// Written by `getGrafico` with the Y axis maximum, either 33 or 56.
        /// </summary>
        public double AxisY_Maximum = 0;
        #endregion
    }
}
