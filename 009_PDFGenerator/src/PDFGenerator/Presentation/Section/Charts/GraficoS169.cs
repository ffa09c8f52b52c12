/*
 * Builds a bar-style risk chart from the rows of `Datasource` and returns it as a new chart
 * object. The X axis is split into four credit classes, and the Y axis carries threshold labels
 * read from `SoglieVar`. First-row values decide an optional coverage rectangle and the vertical
 * line that closes it. Every row whose description matches a known portfolio kind becomes one
 * point series. Its Y is the market risk, capped at 30. Its X is the `UllyPrec` value mapped onto
 * the class scale by `CalcoloXVar` or `CalculateXPositionOfDiamond`. `Datasource` must be set,
 * with at least one row, before `ToPage` is called.
 */
using System;
using System.Data;
using Dundas.Charting.WebControl;
using System.Drawing;

using PDFGenerator.BusinessLayer;

namespace PDFGenerator.Presentation.Section.Charts
{
    /// <summary>
    /// Holds the inputs for `ToPage` (data table and size). `ToPage` configures a separate `Chart`
    /// it creates, not this instance.
    /// </summary>
    public class GraficoS169 : Chart
    {
        /// <summary>
        /// Default size is 320 x 150. `ToPage` truncates these to int, so 320.7 becomes 320.
        /// </summary>
        private float _width = 320;
        private float _height = 150;
        /// <summary>
        /// Read by `ToPage` through `Rows[0]` and a loop over all rows, so it must be non-null and
        /// non-empty.
        /// </summary>
        private DataTable _datasource;
        private double _maxValLastRiskClass = 0;

        public DataTable Datasource
        {
            set { this._datasource = value; }
            get { return this._datasource; }
        }

        public float Height
        {
            get { return this._height; }
            set { this._height = value; }
        }

        public float Width
        {
            get { return this._width; }
            set { this._width = value; }
        }

        public GraficoS169()
        { }

        /// <summary>
        /// Crea il grafico a video
        /// </summary>
        /// <returns></returns>
        public Chart ToPage(DataThread dataThread)
        {
            // Each of the four first-row values follows the same rule. If the "Str" column is
            // DBNull, the numeric column is converted. If the "Str" column holds "N.A." (in any
            // case), the value is -1. Any other text leaves the value at 0.
            int riskCredito = 0;
            if (_datasource.Rows[0]["ClasseRischioCreditoStr"] != System.DBNull.Value)
            {
                if (_datasource.Rows[0]["ClasseRischioCreditoStr"].ToString().ToUpper() == "N.A.")
                {
                    riskCredito = -1;
                }
            }
            else
            {
                riskCredito = System.Convert.ToInt32(_datasource.Rows[0]["ClasseRischioCredito"]);
            }

            double riskMercato = 0;
            if (_datasource.Rows[0]["RischioMercatoStr"] != System.DBNull.Value)
            {
                if (_datasource.Rows[0]["RischioMercatoStr"].ToString().ToUpper() == "N.A.")
                {
                    riskMercato = -1;
                }
            }
            else
            {
                riskMercato = System.Convert.ToInt32(_datasource.Rows[0]["RischioMercato"]);
            }

            // Drives the height of the coverage rectangle and line for profile "A". It stays 0 or
            // -1 when the "Str" column is filled, and then the rectangle is not drawn.
            decimal riskMercatoMax = 0;
            if (_datasource.Rows[0]["RischioMercatoMaxStr"] != System.DBNull.Value)
            {
                if (_datasource.Rows[0]["RischioMercatoMaxStr"].ToString().ToUpper() == "N.A.")
                {
                    riskMercatoMax = -1;
                }
            }
            else
            {
                riskMercatoMax = System.Convert.ToDecimal(_datasource.Rows[0]["RischioMercatoMax"]);
            }

            // Selects the right edge of the coverage rectangle: 1, 2 and 3 map to the class
            // boundaries 8.77, 17.54 and 26.31. Any other value leaves that edge at 0.
            int riskCreditoMax = 0;
            if (_datasource.Rows[0]["RischioCreditoMaxStr"] != System.DBNull.Value)
            {
                if (_datasource.Rows[0]["RischioCreditoMaxStr"].ToString().ToUpper() == "N.A.")
                {
                    riskCreditoMax = -1;
                }
            }
            else
            {
                riskCreditoMax = System.Convert.ToInt32(_datasource.Rows[0]["RischioCreditoMax"]);
            }

            //imposto area grafico a video 
            ChartArea chartArea = new ChartArea();

            #region Impostazioni di stile dell'area del grafico

            chartArea.BackColor = System.Drawing.Color.FromArgb(234, 234, 234);
            chartArea.BorderColor = System.Drawing.Color.Black;
            chartArea.Name = "chartArea";

            #endregion

            #region Impostazioni dell'area del grafico

            //imposto valori massimi e minimi
            chartArea.AxisX.Minimum = 0;
            // X runs 0..32 to hold the four class bands. Y runs 0..31, leaving room above the
            // market-risk cap of 30 used for the points.
            chartArea.AxisX.Maximum = 32;
            chartArea.AxisY.Minimum = 0;
            chartArea.AxisY.Maximum = 31;

            // For professional clients in risk area 5, the coverage height is forced to 50
            // whatever the data said, and Y is extended to 56 so that height and the 50 threshold
            // label fit.
            if (dataThread.IsProffesionalClient && dataThread.RiskArea == 5)
            {
                riskMercatoMax = 50;
                chartArea.AxisY.Maximum = 56;
            }

            chartArea.AxisY.MajorGrid.Enabled = false;
            chartArea.AxisY.MinorGrid.Enabled = false;

            chartArea.AxisX.MajorGrid.Enabled = false;
            chartArea.AxisX.MinorGrid.Enabled = false;

            chartArea.AxisX.MajorTickMark.Enabled = true;
            chartArea.AxisX.MajorTickMark.Size = 3;
            chartArea.AxisX.MajorTickMark.LineWidth = 2;
            chartArea.AxisX.MajorTickMark.LineStyle = Dundas.Charting.WebControl.ChartDashStyle.Solid;

            chartArea.AxisY.MajorTickMark.Enabled = true;
            chartArea.AxisY.MajorTickMark.Size = 3;
            chartArea.AxisY.MajorTickMark.LineWidth = 2;
            chartArea.AxisY.MajorTickMark.LineStyle = Dundas.Charting.WebControl.ChartDashStyle.Solid;

            chartArea.AxisX.LabelsAutoFit = false;
            chartArea.AxisY.LabelsAutoFit = false;

            chartArea.AxisX.LabelStyle.Font = new Font("Verdana", (float)4);
            chartArea.AxisY.LabelStyle.Font = new Font("Verdana", (float)4);

            if (dataThread.IsProffesionalClient && dataThread.RiskArea == 5)
            {
                chartArea.AxisY.LabelStyle.Font = new Font("Verdana", (float)4);
            }
            #endregion

            //imposto il grafico a video 
            Chart chart169 = new Chart();
            // The int casts drop any fraction of the configured float size.
            chart169.Width = (int)this._width;
            chart169.Height = (int)this._height;

            #region Settaggi della legenda - in realtà disabilito la legenda

            chart169.Legends["Default"].Docking = Dundas.Charting.WebControl.LegendDocking.Top;
            chart169.Legends["Default"].Alignment = StringAlignment.Far;
            chart169.Legends["Default"].LegendStyle = Dundas.Charting.WebControl.LegendStyle.Column;
            chart169.Legends["Default"].Font = new Font("Verdana", (float)4);
            #endregion

            #region Label per asse X e Y

            // Both titles are placed by hand (`Auto` off) and carry a single space as text.
            Title titleY = new Title();
            titleY.Position.Auto = false;
            titleY.Position.Height = 10.0F;
            titleY.Position.Width = 10.0F;
            titleY.Position.X = 80.0F;
            titleY.Position.Y = 90.0F;
            titleY.Text = " ";
            titleY.Font = new Font("Verdana", (float)4, FontStyle.Bold);
            chart169.Titles.Add(titleY);

            Title titleX = new Title();
            titleX.Position.Auto = false;
            titleX.Position.Height = 10.0F;
            titleX.Position.Width = 10.0F;
            titleX.Position.X = 0.0F;
            titleX.Position.Y = 10.0F;
            titleX.Text = " ";
            titleX.Font = new Font("Verdana", (float)4, FontStyle.Bold);
            chart169.Titles.Add(titleX);

            #endregion

            #region Creazione delle label personalizzate
            // Each Y threshold label spans its value plus or minus `sensibilita`, so a threshold
            // of 10 covers 9.5..10.5, or 9..11 with the wider band of 1. `SoglieVar` strings must
            // parse as doubles or `double.Parse` throws.
            double sensibilita = 0.5;
            if (dataThread.RiskArea == 5 && dataThread.IsProffesionalClient)sensibilita = 1;
            CustomLabel cl1 = new CustomLabel();
            cl1.From = double.Parse(SoglieVar.sVar1) - sensibilita;
            cl1.To = double.Parse(SoglieVar.sVar1)+ sensibilita;
            cl1.Text = SoglieVar.sVar1 + "%";
            cl1.TextColor = Color.Black;
            cl1.GridTick = GridTick.TickMark;

            CustomLabel cl2 = new CustomLabel();
            cl2.From = double.Parse(SoglieVar.sVar2) - sensibilita; 
            cl2.To = double.Parse(SoglieVar.sVar2) + sensibilita;
            cl2.Text = SoglieVar.sVar2 + "%";
            cl2.TextColor = Color.Black;
            cl2.GridTick = GridTick.TickMark;

            CustomLabel cl3 = new CustomLabel();
            cl3.From = double.Parse(SoglieVar.sVar3) - sensibilita;
            cl3.To = double.Parse(SoglieVar.sVar3) + sensibilita;
            cl3.Text = SoglieVar.sVar3 + "%";
            cl3.TextColor = Color.Black;
            cl3.GridTick = GridTick.TickMark;

            CustomLabel cl4 = new CustomLabel();
            cl4.From = double.Parse(SoglieVar.sVar4) - sensibilita;
            cl4.To = double.Parse(SoglieVar.sVar4) + sensibilita;
            cl4.Text = SoglieVar.sVar4 + "%";
            cl4.TextColor = Color.Black;
            cl4.GridTick = GridTick.TickMark;

            // The fifth threshold label normally comes from `sVar5`. For professional clients in
            // area 5 it is fixed at 50.00, matching the forced coverage height.
            string sVarAreatematicaUno = SoglieVar.sVar5;
            double dVarAreatematicaUno = double.Parse(sVarAreatematicaUno);
            if (dataThread.IsProffesionalClient && dataThread.RiskArea == 5)
            {
                sVarAreatematicaUno = "50.00";
                dVarAreatematicaUno = 50.00;
            }
            
            CustomLabel cl5 = new CustomLabel(); 
            cl5.From = dVarAreatematicaUno - sensibilita;
            cl5.To = dVarAreatematicaUno + sensibilita;
            cl5.Text = sVarAreatematicaUno + "%";
            cl5.TextColor = Color.Black;
            cl5.GridTick = GridTick.TickMark;

            chartArea.AxisY.CustomLabels.Add(cl1);
            chartArea.AxisY.CustomLabels.Add(cl2);
            chartArea.AxisY.CustomLabels.Add(cl3);
            chartArea.AxisY.CustomLabels.Add(cl4);
            chartArea.AxisY.CustomLabels.Add(cl5);

            // Class labels fill the bands 0-8.77, 8.77-17.54 and 17.54-26.31, with "Classe D"
            // above 26.31. `GridTick.None` keeps the span labels from drawing ticks of their own.
            CustomLabel clX1_A = new CustomLabel();
            clX1_A.From = 0;
            clX1_A.To = 8.77;
            clX1_A.Text = "Classe A";
            clX1_A.TextColor = Color.Black;
            clX1_A.GridTick = GridTick.None;

            // From equals To, so this label has zero width and only draws a tick mark at the class
            // boundary.
            CustomLabel clX1_B = new CustomLabel();
            clX1_B.From = 8.77;
            clX1_B.To = 8.77;
            clX1_B.TextColor = Color.Black;
            clX1_B.GridTick = GridTick.TickMark;

            CustomLabel clX2_A = new CustomLabel();
            clX2_A.From = 8.77;
            clX2_A.To = 17.54;
            clX2_A.Text = "Classe B";
            clX2_A.TextColor = Color.Black;
            clX2_A.GridTick = GridTick.None;

            CustomLabel clX2_B = new CustomLabel();
            clX2_B.From = 17.54;
            clX2_B.To = 17.54;
            clX2_B.TextColor = Color.Black;
            clX2_B.GridTick = GridTick.TickMark;

            CustomLabel clX3_A = new CustomLabel();
            clX3_A.From = 17.54;
            clX3_A.To = 26.31;
            clX3_A.Text = "Classe C";
            clX3_A.TextColor = Color.Black;
            clX3_A.GridTick = GridTick.None;

            CustomLabel clX3_B = new CustomLabel();
            clX3_B.From = 26.31;
            clX3_B.To = 26.31;
            clX3_B.TextColor = Color.Black;
            clX3_B.GridTick = GridTick.TickMark;

            CustomLabel clX4 = new CustomLabel();
            clX4.From = 26.31;
            clX4.To = 32;
            clX4.Text = "Classe D";
            clX4.TextColor = Color.Black;
            clX4.GridTick = GridTick.None;
            
            CustomLabel clX5 = new CustomLabel();
            clX5.From = 32;
            clX5.To = 32;
            clX5.TextColor = Color.Black;
            clX5.GridTick = GridTick.TickMark;

            chartArea.AxisX.CustomLabels.Add(clX1_A);
            chartArea.AxisX.CustomLabels.Add(clX1_B);
            chartArea.AxisX.CustomLabels.Add(clX2_A);
            chartArea.AxisX.CustomLabels.Add(clX2_B);
            chartArea.AxisX.CustomLabels.Add(clX3_A);
            chartArea.AxisX.CustomLabels.Add(clX3_B);
            #endregion

            int intRiskMercato = 0;
            double dbValueXAxe = 0;
            double dbValueXStudy = 0;
            Series series;

            // The profile is read from the first row only. The coverage rectangle and its closing
            // line are drawn only for profile "A".
            if (_datasource.Rows[0]["Profilo"].ToString() == "A")
                {
                    #region Creo le serie per area di copertura
                    Series seriesAreaCoperturaGalvonex = new Series();
                    seriesAreaCoperturaGalvonex.ShowInLegend = false;
                    seriesAreaCoperturaGalvonex.Type = SeriesChartType.Area;  // messo per generare occhio in mezzo ad Area Coperura ed Questionario dx
                    seriesAreaCoperturaGalvonex.Color = Color.White;
                    seriesAreaCoperturaGalvonex.BorderStyle = Dundas.Charting.WebControl.ChartDashStyle.Solid;
                    seriesAreaCoperturaGalvonex.BorderWidth = 1;
                    seriesAreaCoperturaGalvonex.BorderColor = Color.Black;
                    
                    // `xAreaCop` starts at 0, so with `riskCreditoMax` outside 1..3 the rectangle
                    // has zero width and the line sits on the Y axis.
                    float xAreaCop = 0;
                    if (riskCreditoMax == 1) xAreaCop = 8.77F;
                    if (riskCreditoMax == 2) xAreaCop = 17.54F;
                    if (riskCreditoMax == 3) xAreaCop = 26.31F;

                    // A white area from X 0 to `xAreaCop` at height `riskMercatoMax`. It is
                    // skipped for 0 or -1, but the vertical line below is still added.
                    if (riskMercatoMax > 0)
                    {
                        seriesAreaCoperturaGalvonex.Points.AddXY(0, Convert.ToSingle(riskMercatoMax));
                        seriesAreaCoperturaGalvonex.Points.AddXY(xAreaCop, Convert.ToSingle(riskMercatoMax));
                        chart169.Series.Add(seriesAreaCoperturaGalvonex);
                    }
                    
                    // A vertical line from the top-right corner of the coverage area down to Y 0,
                    // closing its right side.
                    Series seriesAreaCoperturaGalvonexLinea = new Series();
                    seriesAreaCoperturaGalvonexLinea.Name = "Linea";
                    seriesAreaCoperturaGalvonexLinea.Type = SeriesChartType.Line;
                    seriesAreaCoperturaGalvonexLinea.Color = Color.Black;
                    seriesAreaCoperturaGalvonexLinea.BorderStyle = Dundas.Charting.WebControl.ChartDashStyle.Solid; 
                    seriesAreaCoperturaGalvonexLinea.BorderWidth = 1;
                    seriesAreaCoperturaGalvonexLinea.BorderColor = Color.Black;
                    seriesAreaCoperturaGalvonexLinea.ShowInLegend = false;
                    seriesAreaCoperturaGalvonexLinea.Points.AddXY(xAreaCop, Convert.ToSingle(riskMercatoMax));
                    seriesAreaCoperturaGalvonexLinea.Points.AddXY(xAreaCop, 0);
                    chart169.Series.Add(seriesAreaCoperturaGalvonexLinea);

                    #endregion
                }
                intRiskMercato = 0;
                dbValueXAxe = 0;
                dbValueXStudy = 0;

                #region Serie riferite a: Complessivo o Eltara o AltriIstituti

                series = new Series();
                
                // Rows are walked from last to first, so the first data row yields the last series
                // added.
                DataTable tableOrder = reverseDatatable(_datasource);

                foreach (DataRow rowPortafoglio in tableOrder.Rows)
                {
                    // Per-row values default to -1 when the "Str" column is filled. Otherwise the
                    // numeric column is used.
                    intRiskMercato = -1;

                    if (rowPortafoglio["ClasseRischioCreditoStr"] == System.DBNull.Value)
                        intRiskMercato = System.Convert.ToInt32(rowPortafoglio["ClasseRischioCredito"]);

                    riskMercato = -1;
                    if (rowPortafoglio["RischioMercatoStr"] == System.DBNull.Value)
                    {
                        riskMercato = System.Convert.ToDouble(rowPortafoglio["RischioMercato"]);
                    }
                    
                    // Matching is on the upper-cased description. One alias is renamed so both
                    // spellings take the first case.
                    string indicatore = rowPortafoglio["DescrizionePatrimonio"].ToString().ToUpper();
                    if (indicatore == "PATRIMONIO GALVONEX INVEST")
                        indicatore = "PATRIMONIO ELTARA";

                    //select case per costruire il grafico da sopra a sotto
                    switch (indicatore)
                    {
                        // This kind uses the diamond marker and the `CalculateXPositionOfDiamond`
                        // mapping. It adds its own series and continues, skipping the shared code
                        // after the switch.
                        case "PATRIMONIO ELTARA":
                            
                            series = new Series();
                            series.Name = "VaRPatrimonioBF";
                            series.Type = SeriesChartType.Point;
                            series.Color = Color.Black;
                            series.BorderColor = Color.FromArgb(255, 255, 255);
                            series.MarkerSize = 30;
                            series.MarkerStyle = MarkerStyle.Diamond;
                            series.ShowInLegend = false;

                            dbValueXAxe = 0;
                            dbValueXStudy = 0;

                            // Y is the market risk capped at 30. A value of 0 or below (including
                            // the -1 for "N.A.") plots at 0. For example, 12.5 gives 12.5 and 45
                            // gives 30.
                            if (riskMercato > 0) if (riskMercato < 30) dbValueXAxe = riskMercato; else dbValueXAxe = 30;

                            dbValueXStudy = System.Convert.ToDouble(rowPortafoglio["UllyPrec"]);

                            // A zero `UllyPrec` becomes 0.01 before the mapping.
                            if (dbValueXStudy == 0)
                                dbValueXStudy = 0.01;

                            // Example trace: 10 maps to 8.77 + 2 * 2.9233 = 14.6166.
                            dbValueXStudy = CalculateXPositionOfDiamond(dbValueXStudy);

                            series.Points.AddXY(dbValueXStudy, dbValueXAxe);

                            
                            chart169.Series.Add(series);
                            riskCredito = 0;
                            intRiskMercato = 0;
                            riskMercato = 0;
                            dbValueXAxe = 0;
                            dbValueXStudy = 0;
                            
                            continue;

                        // Same steps as the case above, but with a circle marker and the
                        // `CalcoloXVar` mapping.
                        case "PATRIMONIO ALTRI ISTITUTI":
                            
                            #region Creo la serie Varpatrimonio altri istituti

                            series = new Series();
                            series.Name = "VaRPatrimonioBT";
                            series.Type = SeriesChartType.Point;
                            series.Color = Color.Black;
                            series.BorderColor = Color.FromArgb(255, 255, 255);
                            series.MarkerSize = 30;
                            series.MarkerStyle = MarkerStyle.Circle;
                            series.ShowInLegend = false;

                            dbValueXAxe = 0;
                            dbValueXStudy = 0;

                            if (riskMercato > 0) if (riskMercato<30) dbValueXAxe = riskMercato; else dbValueXAxe = 30;

                            dbValueXStudy = System.Convert.ToDouble(rowPortafoglio["UllyPrec"]);

                            if (dbValueXStudy == 0)
                                dbValueXStudy = 0.01;

                            dbValueXStudy = CalcoloXVar(dbValueXStudy);

                            series.Points.AddXY(dbValueXStudy, dbValueXAxe);

                            #endregion

                            chart169.Series.Add(series);
                            riskCredito = 0;
                            intRiskMercato = 0;
                            riskMercato = 0;
                            dbValueXAxe = 0;
                            dbValueXStudy = 0;
                            continue;

                        // Only this case breaks out of the switch. It then uses the shared mapping
                        // below, which is the same one the circle case uses.
                        case "PATRIMONIO COMPLESSIVO":

                            series = new Series();
                            series.Name = "VaRPatrimonioTOT";
                            series.Type = SeriesChartType.Point;
                            series.Color = Color.Black;
                            series.BorderColor = Color.FromArgb(255, 255, 255);
                            series.MarkerSize = 30;
                            series.MarkerStyle = MarkerStyle.Square;
                            series.ShowInLegend = false;

                            dbValueXAxe = 0;
                            dbValueXStudy = 0;

                            if (riskMercato > 0) if (riskMercato<30) dbValueXAxe = riskMercato; else dbValueXAxe = 30;

                            break;

                        // Rows with any other description add no series.
                        default: continue;
                    }

                    // Reached only by the square-marker case. `UllyPrec` must be convertible to
                    // double.
                    dbValueXStudy = System.Convert.ToDouble(rowPortafoglio["UllyPrec"]);

                    if (dbValueXStudy == 0)
                        dbValueXStudy = 0.01;

                    dbValueXStudy = CalcoloXVar(dbValueXStudy);

                    series.Points.AddXY(dbValueXStudy, dbValueXAxe);
                    
                    //inserisco la serie
                    chart169.Series.Add(series);

                    #region resetto le variabili

                    riskCredito = 0;
                    intRiskMercato = 0;
                    riskMercato = 0;
                    dbValueXAxe = 0;
                    dbValueXStudy = 0;

                    #endregion
                }
                #endregion
            

            // The area is attached last, after all series have been added to the chart.
            chart169.ChartAreas.Add(chartArea);

            return chart169;
        }

        /// <summary>
        /// serve a convertire il peso UlPerc in asse X
        /// </summary>
        /// <param name="UlPerc"></param>
        /// <returns></returns>
        private double CalcoloXVar(double UlPerc)
        {
            //ritorna il peso in percentuale
            double risult = 0;
            double interT = 8.77; // 1 classe
            double interT2 = 17.54; // 2 classe
            // 11.7 Vrisk a 95% - 12% signfica pessimo - 95 % il colore rosso và al 100 %
            // 16.4 Vrisk a 95% - 28% signfica pessimo - 95 % il colore rosso và al 200 %
            double segnaSoglia = 11.7; //prima era 12 MODIFICATO NON USARE CON = 0
            double segnaSoglia2 = 16.4;//prima era 16 MODIFICATO NON USARE CON = 0
            double segnaSoglia3 = 21.1;//prima era 22 MODIFICATO NON USARE CON = 0
            // Maps the weight onto the class scale. Below 11.7, 0..11.7 is scaled linearly onto
            // 0..8.77; for example, 5.85 / (11.7 / 8.77) ≈ 4.385.
            if (UlPerc < segnaSoglia)
            {
                double dbValueXBarSerie = segnaSoglia / interT;
                risult = UlPerc / dbValueXBarSerie;
                UlPerc = risult;
            }
            else if (UlPerc == segnaSoglia)
            {
                UlPerc = interT;
            }
            else if (UlPerc < segnaSoglia2)
            {
                // Between the first two thresholds the value shifts one to one past 8.77, so 14
                // gives 8.77 + 2.3 = 11.07.
                risult = interT + (UlPerc - segnaSoglia);
                UlPerc = risult;
            }
            else if (UlPerc == segnaSoglia2)
            {
                UlPerc = interT2;
            }
            else if (UlPerc < segnaSoglia3)
            {
                // Between 16.4 and 21.1 the value shifts one to one past 17.54, so 20 gives 21.14.
                risult = interT2 + (UlPerc - segnaSoglia2);
                UlPerc = risult;
            }
            else if (UlPerc > segnaSoglia3)
            {
                // Anything above 21.1 is pinned to 28, inside the last class band.
                UlPerc = 28;
            }
            return UlPerc;
        }
        
        /// <summary>
        /// nuova versione del punto x del rombo per il grafico richiesto da slide 37
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        private double CalculateXPositionOfDiamond(double val)
        {
            // A piecewise linear map whose band ends meet the class boundaries. 8 gives 8.77, 11
            // gives about 17.54, and 14 gives about 26.31. Above 14 the slope is small, so 20
            // gives 26.31 + 6 * 0.05453 ≈ 26.637.
            if(val <= 8)
                //do 0 a 1 passo 8 x arriva al 8.77.  8.77 - 0 = 8.77 - buffer
                val = 0 + (val - 0) * 1.09625;
            else if(val <= 11)
                // 8 a 3 
                val = 8.77 + (val - 8) * 2.9233; 
            else if(val <= 14)
                //qui sono a 2 senza confine
                val = 17.54 + (val - 11) * 2.9233;
            else
                val = 26.31 + (val - 14) * 0.05453;
            return val;
        }
        
        /// <summary>
        /// Sliding function che calcola la posizione X del rombo nel grafico (slide 36)
        /// </summary>
        /// <param name="riskCred"></param>
        /// <returns></returns>
        private double GetXVarP_SlidingScale(decimal riskCred)
        {
                double x = System.Convert.ToDouble(0);
                double paramRisk = System.Convert.ToDouble(riskCred);
                
                if (paramRisk>=0 && paramRisk <= 1)
                {
                    double valWithoutLine = paramRisk * 100;
                    if (paramRisk <= _maxValLastRiskClass)
                    {
                        x = valWithoutLine;
                    }
                    else
                    {
                        double valWithLine = valWithoutLine - _maxValLastRiskClass;
                        x = _maxValLastRiskClass + (valWithLine * 2 / 78.9);
                    }
                }
                else if (riskCred > 1)
                    x = System.Convert.ToDouble(32);

                return x;
        }

        /// <summary>
        /// `Copy` keeps the schema and `Clear` empties the rows. Rows are then imported from last
        /// to first, giving the same columns in reverse row order. An empty input gives an empty
        /// table.
        /// </summary>
        private DataTable reverseDatatable(DataTable data)
        {
            DataTable tempData = data.Copy();
            tempData.Clear();

            for (int i = data.Rows.Count - 1; i >=0; i--)
            {
                tempData.ImportRow(data.Rows[i]);
            }
            return tempData;
        }
    }

}
