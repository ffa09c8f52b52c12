/*
 * Builds a date-based chart with two series from dati.dataTab: a blue line of risorseassociate and
 * an aquamarine column series of controvalore, both plotted over the Data column. While reading
 * the rows it records the largest risorseassociate in dati. It then uses that running maximum to
 * set the Y axis interval to about a tenth of the range. X labels, grid lines and X tick marks are
 * switched off, and the finished chart is returned.
 */
using Dundas.Charting.WebControl;
using System;
using System.Collections;
using System.Web.UI.WebControls;
using System.Data;
using PDFGenerator.BusinessLayer;


namespace PDFGenerator.Presentation.Section.Charts
{
    public class graficoS84 : IGrafico
    {
        public Chart getGrafico(DatiGrafico dati, DataThread dataThread)
        {
            Dundas.Charting.WebControl.Chart grafico = new Dundas.Charting.WebControl.Chart();

            Dundas.Charting.WebControl.ChartArea area1 = new Dundas.Charting.WebControl.ChartArea();

            Dundas.Charting.WebControl.Legend legenda = new Dundas.Charting.WebControl.Legend();

            Dundas.Charting.WebControl.Series series1;

            Dundas.Charting.WebControl.Title titolo = new Dundas.Charting.WebControl.Title();
            grafico.BorderLineWidth = 0;

            ElementPosition pos = new ElementPosition();
            pos.X = 5;
            pos.Y = 0;
            pos.Width = 100;
            pos.Height = 100;

            area1.Position = pos;



            area1.Area3DStyle.WallWidth = 0;

            area1.AxisX.Margin = true;
            area1.AxisX.LabelStyle.Format = "Y";




            area1.AxisY.LabelStyle.ShowEndLabels = false;

            area1.AxisX.LabelStyle.Enabled = false;


            area1.AxisX.MajorGrid.Enabled = false;
            area1.AxisY.MajorGrid.Enabled = false;
            area1.AxisX.MinorTickMark.Enabled = false;
            area1.AxisX.MajorTickMark.Enabled = false;
            area1.AxisX.MajorGrid.LineColor = System.Drawing.Color.LightSteelBlue;

            area1.AxisY.MinorTickMark.Size = 2;
            area1.AxisY.LabelsAutoFit = false;
            area1.AxisY.LabelStyle.Font = new System.Drawing.Font("Verdana", 6F);


            area1.AxisX.LabelsAutoFit = true;
            area1.AxisX.Interval = (365 * 5);

            area1.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            area1.BorderColor = System.Drawing.Color.Empty;
            area1.BorderWidth = 0;
            area1.Name = "Default";
            area1.ShadowOffset = 0;

            grafico.Width = (Unit)(int)dati.getWidth();
            grafico.Height =
            (Unit)(int)dati.getHeight();
            grafico.TabIndex = 10;

            grafico.ChartAreas.Add(area1);

            legenda.Enabled = false;
            legenda.Name = "Default";

            grafico.Legends.Add(legenda);
            grafico.ID = "Grafico";
            grafico.Palette = Dundas.Charting.WebControl.ChartColorPalette.None;

            // Each row must have Data, controvalore and risorseassociate columns.
            DataTable tabella = dati.dataTab;


            series1 = new Dundas.Charting.WebControl.Series();
            series1.BorderColor = System.Drawing.Color.Empty;
            series1.ChartType = "Line";

            series1.Name = "Series";
            series1.Color = System.Drawing.Color.Blue;
            series1.CustomAttributes = "LabelStyle=Center";
            series1.XValueType = ChartValueTypes.DateTime;
            grafico.Series.Add(series1);

            Dundas.Charting.WebControl.Series series2;
            series2 = new Dundas.Charting.WebControl.Series();
            series2.BorderColor = System.Drawing.Color.Empty;
            series2.ChartType = "Column";

            series2.Name = "Series2";
            series2.Color = System.Drawing.Color.Aquamarine;
            series2.CustomAttributes = "LabelStyle=Center";
            series2.XValueType = ChartValueTypes.DateTime;
            grafico.Series.Add(series2);

            ArrayList Valori1 = new ArrayList();

            ArrayList Valori2 = new ArrayList();

            ArrayList Date = new ArrayList();
            foreach (DataRow riga in tabella.Rows)
            {

                Date.Add(Convert.ToDateTime(riga["Data"]));

                // The (decimal) casts unbox, so controvalore and risorseassociate must be decimal
                // columns; a DBNull cell throws InvalidCastException.
                Valori2.Add((double)((decimal)riga["controvalore"]));

                Valori1.Add((double)((decimal)riga["risorseassociate"]));

                // dati keeps its maximum across calls, so a larger value stored before this method
                // also widens the axis range.
                dati.setValMax(Convert.ToDouble(riga["risorseassociate"]));
                // Because the setter only lowers the minimum, it stays 0 unless dati already held
                // a negative minimum.
                dati.setValMin(0);//il mimimo è sempre 0
            }



            // Date and each value list are filled in the same loop, so they pair up by index.
            // Series[1] is the column series and Series[0] is the line.
            grafico.Series[1].Points.DataBindXY(Date, Valori2);
            grafico.Series[0].Points.DataBindXY(Date, Valori1);
            grafico.Series["Series2"]["PointWidth"] = "2.0";


            // Uses integer division over the truncated extremes. A maximum of 1234.7 and a minimum
            // of 0 give 1234 / 10 = 123, and a total under 10 gives 0.
            area1.AxisY.Interval = (int)((int)dati.getValMax() + Math.Abs((int)dati.getValMin())) / 10;




            return grafico;
        }
    }
}
