/*
 * Draws a diversification chart: each row of the supplied table becomes a single-point series over
 * a background image, with the marker shape chosen by the row's description. getGrafico builds the
 * chart area, picks the Y-axis ceiling from the client data, then walks the rows in reverse order,
 * clamping and binding each point. The chosen Y ceiling is stored in a public field, so it is
 * available once getGrafico has run.
 */
using System;
using Dundas.Charting.WebControl;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Web;
using GardaZa.Utilities;
using PDFGenerator.BusinessLayer;

namespace PDFGenerator.Presentation.Section.Charts
{
    public class GraficoS132BIS : IGrafico
    {
        /// <summary>
        /// Y-axis maximum chosen by the last getGrafico call: 33, or 56 for the professional,
        /// risk-area-5 case; it is 0.0 before any call.
        /// </summary>
        public double AxisY_Maximum = 0.0;

        /// <summary>
        /// Metodo che crea il grafico secondo gli indicatori ricevuti
        /// </summary>
        public Chart getGrafico(DatiGrafico dati, DataThread dataThread)
        {
            // The chart takes its size from dati, and the legend is cleared so the per-row series
            // show no entries.
            Chart myUiChart = new Chart();
            myUiChart.Width = (int)dati.getWidth();
            myUiChart.Height = (int)dati.getHeight();

            myUiChart.Legends.Clear();

            myUiChart.Palette = ChartColorPalette.Bright;

            float size1 = 5f;

            ChartArea myChartArea = new ChartArea();
            myChartArea.BackColor = Color.Empty;
            myChartArea.BorderColor = Color.Empty;

            myChartArea.Name = "Default";

            // The background image path is the "pathGraf" app setting with the file name appended,
            // so that setting must end with a path separator.
            string ImageFileName = UtilityManager.getAppSetting("pathGraf") + "plotChartGradient2.gif";
            myChartArea.BackImage = ImageFileName;


            Series mySeries = new Series();
            Series mySeries2 = new Series();
            Series mySeries3 = new Series();
            Series mySeries4 = new Series();
            Title myTitle = new Title();
            // The area fills the chart's width and height but is shifted up by 5 percent.
            ElementPosition myElementPosition = new ElementPosition(0, -5, 100, 100);
            myChartArea.Position = myElementPosition;

            //default back color
            myUiChart.BackColor = Color.Empty;

            //border style
            myUiChart.BorderLineColor = Color.Empty;
            myUiChart.BorderLineStyle = ChartDashStyle.Solid;
            myUiChart.BorderLineWidth = 0;

            //border skin
            myUiChart.BorderSkin.FrameBackColor = Color.LightSkyBlue;
            myUiChart.BorderSkin.FrameBackGradientEndColor = Color.DodgerBlue;

            myUiChart.BorderSkin.PageColor = Color.AliceBlue;

            //area X
            ((ChartArea3D)myChartArea).Area3DStyle.Light = LightStyle.Realistic;
            ((ChartArea3D)myChartArea).Area3DStyle.WallWidth = 0;

            ((AxisScale)myChartArea.AxisX).Maximum = 83;
            ((AxisScale)myChartArea.AxisX).Minimum = 0;
            myChartArea.AxisX.Interval = 10;
            myChartArea.AxisX.IntervalOffsetType = DateTimeIntervalType.Number;
            
            myChartArea.AxisX.IntervalType = DateTimeIntervalType.Number;
            
            myChartArea.AxisX.Title = "Grado di diversificazione";

            myChartArea.AxisX.LineColor = Color.DimGray;
            myChartArea.AxisX.MajorGrid.LineColor = Color.LightSteelBlue;
            myChartArea.AxisX.MajorGrid.LineStyle = ChartDashStyle.Solid;
            ((Grid)myChartArea.AxisX.MajorTickMark).LineColor = Color.DimGray;
            myChartArea.AxisX.MinorTickMark.Size = size1;
            myChartArea.AxisX.LabelsAutoFit = false;
            ((AxisLabels)myChartArea.AxisX).LabelStyle.Font = new Font("Verdana", size1);
            myChartArea.AxisX2.LineColor = Color.DimGray;

            //area y
            myChartArea.AxisY.LabelsAutoFit = false;
            ((AxisLabels)myChartArea.AxisY).LabelStyle.Font = new Font("Verdana", size1);
            ((AxisLabels)myChartArea.AxisY).LabelStyle.Format = "P0";
            myChartArea.AxisY.Interval = 5;
            ((AxisScale)myChartArea.AxisY).Maximum = 33;
                        
            // Professional clients in risk area 5 get a taller Y axis, 0–56 with a label every 10,
            // instead of 0–33 every 5.
            if (dataThread.IsProffesionalClient 
                && dataThread.RiskArea == 5)
            {
                myChartArea.AxisY.Interval = 10;
                ((AxisScale)myChartArea.AxisY).Maximum = 56;
            }

            // Recorded here, after the override, so the field matches the axis actually drawn.
            AxisY_Maximum = ((AxisScale)myChartArea.AxisY).Maximum;

            ((AxisScale)myChartArea.AxisY).Minimum = 0;
            myChartArea.AxisY.LineColor = Color.DimGray;
            myChartArea.AxisY.MajorGrid.LineColor = Color.LightSteelBlue;
            myChartArea.AxisY.MajorGrid.LineStyle = ChartDashStyle.Solid;
            ((Grid)myChartArea.AxisY.MajorTickMark).LineColor = Color.DimGray;
            myChartArea.AxisY.MinorTickMark.Size = 2.0f;
            ((AxisScale)myChartArea.AxisY).StartFromZero = false;
            ((AxisLabels)myChartArea.AxisY).LabelStyle.ShowEndLabels = false;
            myChartArea.AxisY2.LineColor = Color.DimGray;

            //area
            myUiChart.ChartAreas.Add(myChartArea);

            // One-element arrays that are refilled for each row and bound as that row's single
            // point; the initial values are always overwritten before use.
            double[] XDATA = new double[1];
            XDATA[0] = 3.2;
            double[] YDATA = new double[1];
            YDATA[0] = 55.0;

            int count = 0;

            // Rows are visited from last to first, so the first table row is added as the last
            // series.
            DataTable dtSortDescriptions = reverseDatatable(dati.dataTab);

            foreach (DataRow dr in dtSortDescriptions.Rows)
            {
                mySeries = new Series();

                mySeries.ChartType = "Point";
                ((DataPointAttributes)mySeries).MarkerBorderColor = Color.Black;
                ((DataPointAttributes)mySeries).MarkerBorderWidth = 1;
                ((DataPointAttributes)mySeries).MarkerSize = 8;
                ((DataPointAttributes)mySeries).MarkerColor = Color.Black;

                mySeries.Name = "Series" + count;
                myUiChart.Series.Add(mySeries);

                // Columns 1 and 2 are unboxed as decimal, so both must hold decimal values; any
                // other type throws InvalidCastException.
                XDATA[0] = (double)(decimal)dr[1];
                YDATA[0] = (double)(decimal)dr[2];

                // Column 1 is capped at the Y maximum minus 3 (30 or 53), and column 2 values
                // above 80 become 80.9; for example 95 becomes 80.9 and 40 is kept.
                if (XDATA[0] > ((AxisScale)myChartArea.AxisY).Maximum - 3)
                    XDATA[0] = ((AxisScale)myChartArea.AxisY).Maximum - 3;
                if (YDATA[0] > 80.0)
                    YDATA[0] = 80.9;

                // The first argument supplies the X values and the second the Y values, so column
                // 2 goes on the X axis and column 1 on the Y axis, which is why column 1 is capped
                // by the Y maximum. Series[count] is the series added above only if the collection
                // held no series before the loop.
                myUiChart.Series[count].Points.DataBindXY(YDATA, new IEnumerable[] { XDATA });
                ((DataPointAttributes)myUiChart.Series[count]).ShowLabelAsValue = false;

                ((DataPointAttributes)myUiChart.Series[count]).MarkerBorderColor = Color.White;

                ((DataPointAttributes)myUiChart.Series[count]).MarkerBorderWidth = 1;

                ((DataPointAttributes)myUiChart.Series[count]).BorderStyle = ChartDashStyle.Dash;

                ((DataPointAttributes)myUiChart.Series[count]).MarkerSize = 9;

                // Descriptions are trimmed and lower-cased before matching; a description not
                // listed here keeps the default marker style.
                switch (dr[0].ToString().Trim().ToLower())
                {
                    case "patrimonio complessivo":
                        ((DataPointAttributes)myUiChart.Series[count]).MarkerStyle = MarkerStyle.Square;
                        break;

                    case "patrimonio altri istituti":
                    case "patrimonio prospettico":
                        ((DataPointAttributes)myUiChart.Series[count]).MarkerStyle = MarkerStyle.Circle;
                        break;

                    case "patrimonio eltara":
                    case "patrimonio banca eltara":
                    case "patrimonio galvonex invest":

                    case "patrimonio attuale":
                        ((DataPointAttributes)myUiChart.Series[count]).MarkerStyle = MarkerStyle.Diamond;
                        break;
                }

                count++;
            }
            return myUiChart;
        }

        /// <summary>
        /// Returns a copy of the table with the same schema and the rows in reverse order. Copy
        /// duplicates the rows, Clear empties the copy, and ImportRow adds the original rows from
        /// last to first.
        /// </summary>
        private DataTable reverseDatatable(DataTable data)
        {
            DataTable reverse = data.Copy();
            reverse.Clear();
            for (Int32 i = data.Rows.Count - 1; i >= 0; i--)
            {
                reverse.ImportRow(data.Rows[i]);
            }

            return reverse;
        }

    }
}
