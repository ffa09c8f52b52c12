/*
 * Builds a horizontal bar chart from the first column of dati.dataTab, with both axes hidden and
 * its size taken from dati. Rows are added in reverse order, and bars are red or blue-grey
 * depending on colore. Values print with two decimals only when dati has label series switched on,
 * and zero values get a blank label. The chart is returned to the caller without being rendered.
 */
using Dundas.Charting.WebControl;
using System;
using System.Web.UI.WebControls;
using System.Data;
using PDFGenerator.BusinessLayer;

namespace PDFGenerator.Presentation.Section.Charts
{
    public class IstoDoppio331 : IGrafico
    {
        /// <summary>
        /// Only the exact value "red" picks the red bar colour; anything else, "blu" included,
        /// gives the blue-grey one.
        /// </summary>
        public string colore { get; set; } = ""; //red o blu o ""
        public Chart getGrafico(DatiGrafico dati, DataThread dataThread = null)
        {
            Dundas.Charting.WebControl.Chart grafico = new Dundas.Charting.WebControl.Chart();

            Dundas.Charting.WebControl.ChartArea area1 = new Dundas.Charting.WebControl.ChartArea();

            Dundas.Charting.WebControl.Legend legenda = new Dundas.Charting.WebControl.Legend();

            Dundas.Charting.WebControl.Series series1;
            Dundas.Charting.WebControl.Series series2;

            Dundas.Charting.WebControl.Title titolo = new Dundas.Charting.WebControl.Title();
            grafico.BorderLineWidth = 0;

            // Position values are relative to the chart, so Y -8 and width 150 place part of the
            // area outside the chart's box.
            ElementPosition pos = new ElementPosition();
            pos.X = 0;
            pos.Y = -8;
            pos.Width = 150;
            pos.Height = 100;

            area1.Position = pos;

            area1.AxisX.Enabled = AxisEnabled.False;
            area1.AxisY.Enabled = AxisEnabled.False;

            area1.Area3DStyle.WallWidth = 0;

            area1.BackColor = System.Drawing.Color.Transparent;
            area1.BorderColor = System.Drawing.Color.Empty;
            area1.BorderWidth = 0;
            area1.Name = "ChartArea1";
            area1.AxisY.Interval = 25;

            area1.AxisY.IntervalOffsetType = Dundas.Charting.WebControl.DateTimeIntervalType.Number;
            area1.AxisY.IntervalType = Dundas.Charting.WebControl.DateTimeIntervalType.Number;

            area1.AxisY.LabelsAutoFit = false;

            area1.AxisY.LabelStyle.IntervalOffsetType = Dundas.Charting.WebControl.DateTimeIntervalType.Auto;
            area1.AxisY.LabelStyle.IntervalType = Dundas.Charting.WebControl.DateTimeIntervalType.Auto;

            grafico.ChartAreas.Add(area1);

            legenda.Enabled = false;
            legenda.Name = "Default";

            grafico.Legends.Add(legenda);
            grafico.ID = "Istogramma";
            grafico.Palette = Dundas.Charting.WebControl.ChartColorPalette.None;

            series1 = new Dundas.Charting.WebControl.Series();
            series1.BorderWidth = 0;
            series1.ChartType = SeriesChartType.Bar.ToString(); ;
            series1.Name = "Series1";

            grafico.Series.Add(series1);

            // The float size from dati is truncated to whole pixels, so 250.8 becomes 250.
            grafico.Width =
            (Unit)(int)dati.getWidth();
            grafico.Height =
            (Unit)(int)dati.getHeight();
            grafico.TabIndex = 4;

            //Creazione serie e modifiche
            grafico.Series[0].BorderWidth = 0; 
            if (dati.IsLabelSerie())
                grafico.Series[0].ShowLabelAsValue = true;
            grafico.Series[0].LabelFormat = "N2";
            grafico.Series[0].Font = new System.Drawing.Font("Verdana", 6);

            grafico.Series[0].Type = SeriesChartType.Bar;

            if (colore == "red")
                grafico.Series[0].Color = System.Drawing.Color.FromArgb(239, 65, 53);
            else
                grafico.Series[0].Color = System.Drawing.Color.FromArgb(121, 142, 185);



            DataTable tabella = dati.dataTab;
            // Iterating from the last row down makes the table's last row the first point and row
            // 0 the last point.
            for (int riga = tabella.Rows.Count - 1; riga >= 0; riga--)
            {
                // Only column 0 of each row is plotted.
                grafico.Series[0].Points.Add(tabella.Rows[riga][0]);
            }



            // With more than one column, Rows[0] is read only when the table has at least one row;
            // a single-column table never reads it.
            if ((tabella.Columns.Count != 1) && tabella.Rows.Count > 0 && !tabella.Rows[0].IsNull(1))
            {
                // series1 is the same object as Series[0], so either branch gives the single bar
                // series a PointWidth of 0.5.
                series1.CustomAttributes = "PointWidth=0.5";
            }
            else
                grafico.Series[0].CustomAttributes = "PointWidth=0.5";

            //rimuovo eventuali 0.00 dai grafici
            foreach (Dundas.Charting.WebControl.Series s in grafico.Series)
            {
                for (int i = 0; i < s.Points.Count; i++)
                {
                    if (((float)s.Points[i].YValues[0]) == 0)
                        s.Points[i].Label = " ";
                }
            }
            return grafico;
        }

    }
}
