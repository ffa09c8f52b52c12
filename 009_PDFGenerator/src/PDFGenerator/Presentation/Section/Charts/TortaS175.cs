/*
 * Builds and returns a fixed 300 by 300 3D pie chart with one slice for each row of dati.dataTab.
 * Each slice takes its value from column 0, its colour from the Red, Green and Blue columns and an
 * outside label from the Percentage column. The width and height stored in dati are not read here.
 */
using Dundas.Charting.WebControl;
using System;
using System.Web.UI.WebControls;
using System.Data;
using PDFGenerator.BusinessLayer;


namespace PDFGenerator.Presentation.Section.Charts
{
    public class TortaS175 : IGrafico
    {
        public Chart getGrafico(DatiGrafico dati, DataThread dataThread = null)
        {
            Dundas.Charting.WebControl.Chart grafico = new Dundas.Charting.WebControl.Chart();

            Dundas.Charting.WebControl.ChartArea area1 = new Dundas.Charting.WebControl.ChartArea();

            Dundas.Charting.WebControl.Legend legenda = new Dundas.Charting.WebControl.Legend();

            Dundas.Charting.WebControl.Series series1;

            grafico.BorderLineColor = System.Drawing.Color.FromArgb(232, 236, 237);
            grafico.BorderLineWidth = 2;

            ElementPosition pos = new ElementPosition();
            pos.X = 3;
            pos.Y = -15;
            pos.Width = 95;
            pos.Height = 95;

            area1.Position = pos;

            area1.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);

            area1.Name = "Default";
            area1.BorderColor = System.Drawing.Color.Empty;
            area1.BorderWidth = 0;

            area1.Area3DStyle.Enable3D = true;
            area1.Area3DStyle.XAngle = 60;

            grafico.ChartAreas.Add(area1);

            legenda.Enabled = false;
            legenda.Name = "Default";

            grafico.Legends.Add(legenda);

            grafico.ID = "torta";
            grafico.Palette = Dundas.Charting.WebControl.ChartColorPalette.None;

            series1 = new Dundas.Charting.WebControl.Series();
            series1.BorderColor = System.Drawing.Color.White;
            series1.BorderWidth = 1;
            series1.ShowLabelAsValue = false;
            series1.ChartType = SeriesChartType.Pie.ToString();
            series1.Name = "Series1";
            series1.ShadowOffset = 1;
            series1.Type = SeriesChartType.Pie;

            grafico.Series.Add(series1);

            grafico.Width = (Unit)300;
            grafico.Height = (Unit)300;
            grafico.TabIndex = 4;

            // Labels are drawn outside the pie with black connector lines and no arrows, and the
            // slices start at 225 degrees.
            grafico.Series[0]["PieLabelStyle"] = "Outside";
            grafico.Series[0]["PieStartAngle"] = "225";
            grafico.Series[0]["PieLineColor"] = "Black";
            grafico.Series[0]["PieLineArrowType"] = "None";
            grafico.Series[0]["PieLineArrowSize"] = "0";
            grafico.Series[0].YValueType = ChartValueTypes.Double;
            int i = 0;

            DataTable tabella = dati.dataTab;
            // i matches the index of the point just added, which holds because the series starts
            // empty.
            foreach (DataRow r in tabella.Rows)
            {
                grafico.Series[0].Points.Add(r[0]);
                // The (int) casts unbox, so Red, Green and Blue must be stored as Int32 values
                // from 0 to 255. Another stored type throws InvalidCastException, and an
                // out-of-range value is rejected by FromArgb.
                grafico.Series[0].Points[i].Color = System.Drawing.Color.FromArgb((int)r["Red"], (int)r["Green"], (int)r["Blue"]);
                // A Percentage of 12.5 gives the label "12.50%", and zero or a negative value
                // gives an empty label. The series-level Label is overwritten on every row, so it
                // ends up holding the last row's text.
                if (System.Convert.ToDouble(r["Percentage"]) > 0)
                {
                    grafico.Series[0].Points[i].Label = System.Convert.ToDouble(r["Percentage"]).ToString("0.00") + "%";
                    grafico.Series[0].Label =           System.Convert.ToDouble(r["Percentage"]).ToString("0.00") + "%";
                }
                else
                {
                    grafico.Series[0].Points[i].Label = "";
                    grafico.Series[0].Label = "";
                }
                i++;
            }

            return grafico;
        }


    }
}
