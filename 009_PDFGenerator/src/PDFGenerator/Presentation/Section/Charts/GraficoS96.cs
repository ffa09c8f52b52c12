/*
 * Builds a risk scatter chart from a DataTable: row 0 supplies the profile's credit-class and
 * market-risk limits, and each row may add one marker. ToPage lays out a fixed area, 0 to 32 on X
 * and 0 to 31 on Y, with class bands on X and threshold labels on Y. For profile "A" it also draws
 * the adequacy rectangle and its right edge. It then walks the rows last to first through
 * reverseDatatable, placing each marker on X with CalcoloXVar or CalculateXPositionOfDiamond and
 * on Y by the clamped market-risk value. Datasource, and optionally Width and Height, must be set
 * before ToPage is called.
 */
using Dundas.Charting.WebControl;
using PDFGenerator.BusinessLayer;
using System;
using System.Data;
using System.Drawing;

namespace PDFGenerator.Presentation.Section.Charts
{
    public class GraficoS96 : Chart
    {
        /// <summary>
        /// Must hold at least one row before ToPage runs, since Rows[0] is read unconditionally.
        /// The columns read there and in the row loop must exist: the ...Str text columns and their
        /// numeric twins, Profilo, DescrizionePatrimonio and UllyPrec.
        /// </summary>
        DataTable _datasource;
        public System.Data.DataTable Datasource { get { return _datasource; } set { _datasource = value; } }

        /// <summary>
        /// Default size is 430 by 300, and the float values are truncated to int when the returned
        /// chart is sized.
        /// </summary>
        float _width = 430;
        /// <summary>
        /// Declared as float, this and Width hide the inherited chart members of the same name.
        /// ToPage copies them into the new chart it returns, so setting them does not resize this
        /// instance.
        /// </summary>
        public float Height { get { return _height; } set { _height = value; } }
        
        public float Width { get { return _width; } set { _width = value; } }
        
        float _height = 300;

        double _maxValLastRiskClass = 0;

        public GraficoS96()
        {
        }
        

        /// <summary>
        /// Builds and returns a new Chart rather than configuring this instance. Each Str column
        /// acts as an override: text equal to "N.A." in any case gives -1, other text leaves the
        /// value at 0, and only when the text column is DBNull is the numeric column converted. For
        /// example, RischioCreditoMaxStr = DBNull and RischioCreditoMax = 2 give maxRiskClass 2.
        /// </summary>
        public Chart ToPage()
        {
            //Recupera la Classe di Rischio
            int riskClass = 0;
            if(_datasource.Rows[0]["ClasseRischioCreditoStr"]!= System.DBNull.Value)
            {
                if (_datasource.Rows[0]["ClasseRischioCreditoStr"].ToString().ToUpper() == "N.A.")
                    riskClass = -1;
            }else{
                riskClass = Convert.ToInt32(_datasource.Rows[0]["ClasseRischioCredito"]);
            }
            
            //Recupero il varpatrimonio
            Double varP = 0;
            if (_datasource.Rows[0]["RischioMercatoStr"] != System.DBNull.Value)
            {
                if (_datasource.Rows[0]["RischioMercatoStr"].ToString().ToUpper() == "N.A.")
                    varP = -1;
            }else{
                varP = Convert.ToInt32(_datasource.Rows[0]["RischioMercato"]);
            }

            decimal maxRisk = 0;
            if(_datasource.Rows[0]["RischioMercatoMaxStr"] != System.DBNull.Value)
            {
                if (_datasource.Rows[0]["RischioMercatoMaxStr"].ToString().ToUpper() == "N.A.")
                    maxRisk = -1;
            }else{
                // Kept as decimal; it sets the height of the adequacy rectangle and the top of the
                // vertical line, and a value of 0 or -1 suppresses the rectangle.
                maxRisk = Convert.ToDecimal(_datasource.Rows[0]["RischioMercatoMax"]);
            }

            //Recuperare Classe di Rischio Max Profilo
            int maxRiskClass = 0;
            if (_datasource.Rows[0]["RischioCreditoMaxStr"] != System.DBNull.Value)
            {
                if (_datasource.Rows[0]["RischioCreditoMaxStr"].ToString().ToUpper() == "N.A.")
                    maxRiskClass = -1;
            }else{
                maxRiskClass = Convert.ToInt32(_datasource.Rows[0]["RischioCreditoMax"]);
            }


            #region ChartArea
            ChartArea chartArea = new ChartArea();
            chartArea.BackColor = Color.FromArgb(234, 234, 234);
            chartArea.BorderColor = Color.Black;

            chartArea.Name = "chartArea";

            //Comuni ad ogni configurazione
            chartArea.AxisX.Minimum = 0;
            // X spans 0 to 32, so the class bands, each 8.77 wide up to 26.31, fit with room to
            // spare. Y tops at 31, just above the ceiling of 30 applied to market-risk markers.
            chartArea.AxisX.Maximum = 32;
            chartArea.AxisY.Minimum = 0;
            chartArea.AxisY.Maximum = 31;

            chartArea.AxisY.MajorGrid.Enabled = false;
            chartArea.AxisY.MinorGrid.Enabled = false;
            chartArea.AxisX.MajorGrid.Enabled = false;
            chartArea.AxisX.MinorGrid.Enabled = false;

            chartArea.AxisX.MajorTickMark.Enabled = true;
            chartArea.AxisX.MajorTickMark.Size = 3;
            chartArea.AxisX.MajorTickMark.LineWidth = 2;
            chartArea.AxisX.MajorTickMark.LineStyle = ChartDashStyle.Solid;

            chartArea.AxisY.MajorTickMark.Enabled = true;
            chartArea.AxisY.MajorTickMark.Size = 3;
            chartArea.AxisY.MajorTickMark.LineWidth = 2;
            chartArea.AxisY.MajorTickMark.LineStyle = ChartDashStyle.Solid;

            // Autofit is off so the 6-point Verdana labels keep their size instead of being
            // adjusted by the control.
            chartArea.AxisX.LabelsAutoFit = false;
            chartArea.AxisY.LabelsAutoFit = false;
            chartArea.AxisX.LabelStyle.Font = new Font("Verdana", 6);
            chartArea.AxisY.LabelStyle.Font = new Font("Verdana", 6);
            #endregion

            #region Chart
            //con inizializzazione di tutti i parametri della pagina
            Chart chart = new Chart();
            chart.Width = (int)_width;
            chart.Height = (int)_height;



            // Legend entries come from series whose ShowInLegend stays true, which here are only
            // the two area series; lines and markers turn it off.
            chart.Legends["Default"].Docking = LegendDocking.Top;
            chart.Legends["Default"].Alignment = System.Drawing.StringAlignment.Far;
            chart.Legends["Default"].LegendStyle = LegendStyle.Column;
            chart.Legends["Default"].Font = new Font("Verdana", 7);
            #endregion

            #region Titles
            // Both titles hold a single space, so they take a positioned slot without visible
            // text. Position values are percentages of the chart and are honoured only because
            // Auto is off.
            Title title1 = new Title();
            title1.Position.Auto = false;
            title1.Position.Height = 10;
            title1.Position.Width = 50;
            title1.Position.X = 80;
            title1.Position.Y = 90;
            title1.Text = " ";
            title1.Font = new Font("Verdana", 7, FontStyle.Bold);
            chart.Titles.Add(title1);

            Title title2 = new Title();
            title2.Position.Auto = false;
            title2.Position.Height = 10;
            title2.Position.Width = 50;
            title2.Position.X = 0;
            title2.Position.Y = 10;
            title2.Text = " ";
            title2.Font = new Font("Verdana", 7, FontStyle.Bold);
            chart.Titles.Add(title2);
            #endregion

            #region CustomLabel

            //CustomLabel legata all'asse della Y
            CustomLabel labelSogliaVar1 = new CustomLabel();
            // Each threshold label spans one unit centred on the SoglieVar value; for example, a
            // value of "5" covers 4.5 to 5.5 and reads "5%". Double.Parse uses the current
            // culture, so the string's decimal separator must match it.
            labelSogliaVar1.From = Double.Parse(global::PDFGenerator.BusinessLayer.SoglieVar.sVar1) - 0.5; ;
            labelSogliaVar1.To = Double.Parse(global::PDFGenerator.BusinessLayer.SoglieVar.sVar1) + 0.5; ;
            labelSogliaVar1.Text = global::PDFGenerator.BusinessLayer.SoglieVar.sVar1 + "%";
            labelSogliaVar1.TextColor = System.Drawing.Color.Black;
            labelSogliaVar1.GridTick = GridTick.TickMark;

            CustomLabel labelSogliaVar2 = new CustomLabel();
            labelSogliaVar2.From = Double.Parse(global::PDFGenerator.BusinessLayer.SoglieVar.sVar2) - 0.5;
            labelSogliaVar2.To = Double.Parse(global::PDFGenerator.BusinessLayer.SoglieVar.sVar2) + 0.5;
            labelSogliaVar2.Text = global::PDFGenerator.BusinessLayer.SoglieVar.sVar2 + "%";
            labelSogliaVar2.TextColor = System.Drawing.Color.Black;
            labelSogliaVar2.GridTick = GridTick.TickMark;

            CustomLabel labelSogliaVar3 = new CustomLabel();
            labelSogliaVar3.From = Double.Parse(global::PDFGenerator.BusinessLayer.SoglieVar.sVar3) - 0.5;
            labelSogliaVar3.To = Double.Parse(global::PDFGenerator.BusinessLayer.SoglieVar.sVar3) + 0.5;
            labelSogliaVar3.Text = global::PDFGenerator.BusinessLayer.SoglieVar.sVar3 + "%";
            labelSogliaVar3.TextColor = System.Drawing.Color.Black;
            labelSogliaVar3.GridTick = GridTick.TickMark;

            CustomLabel labelSogliaVar4 = new CustomLabel();
            labelSogliaVar4.From = Double.Parse(global::PDFGenerator.BusinessLayer.SoglieVar.sVar4) - 0.5;
            labelSogliaVar4.To = Double.Parse(global::PDFGenerator.BusinessLayer.SoglieVar.sVar4) + 0.5;
            labelSogliaVar4.Text = global::PDFGenerator.BusinessLayer.SoglieVar.sVar4 + "%";
            labelSogliaVar4.TextColor = System.Drawing.Color.Black;
            labelSogliaVar4.GridTick = GridTick.TickMark;

            CustomLabel labelSogliaVar5 = new CustomLabel();
            labelSogliaVar5.From = Double.Parse(global::PDFGenerator.BusinessLayer.SoglieVar.sVar5) - 0.5;
            labelSogliaVar5.To = Double.Parse(global::PDFGenerator.BusinessLayer.SoglieVar.sVar5) + 0.5;
            labelSogliaVar5.Text = global::PDFGenerator.BusinessLayer.SoglieVar.sVar5 + "%";
            labelSogliaVar5.TextColor = System.Drawing.Color.Black;
            labelSogliaVar5.GridTick = GridTick.TickMark;

            // With custom labels present, the Y axis shows these threshold labels instead of its
            // automatic numbers.
            chartArea.AxisY.CustomLabels.Add(labelSogliaVar1);
            chartArea.AxisY.CustomLabels.Add(labelSogliaVar2);
            chartArea.AxisY.CustomLabels.Add(labelSogliaVar3);
            chartArea.AxisY.CustomLabels.Add(labelSogliaVar4);
            chartArea.AxisY.CustomLabels.Add(labelSogliaVar5);

            //CustomLabel legata all'asse delle X
            CustomLabel labelClasseA = new CustomLabel();
            // Named labels span a whole band without a tick. The zero-width companion labels at
            // 8.77, 17.54 and 26.31 only draw a tick mark at each band boundary.
            labelClasseA.From = 0;
            labelClasseA.To = 8.77;
            labelClasseA.Text = "Classe A";
            labelClasseA.TextColor = System.Drawing.Color.Black;
            labelClasseA.GridTick = GridTick.None;

            CustomLabel labelClasseAxA = new CustomLabel();
            labelClasseAxA.From = 8.77;
            labelClasseAxA.To = 8.77;
            labelClasseAxA.TextColor = System.Drawing.Color.Black;
            labelClasseAxA.GridTick = GridTick.TickMark;
            

            CustomLabel labelClasseB = new CustomLabel();
            labelClasseB.From = 8.77;
            labelClasseB.To = 17.54;
            labelClasseB.Text = "Classe B";
            labelClasseB.TextColor = System.Drawing.Color.Black;
            labelClasseB.GridTick = GridTick.None;

            CustomLabel labelClasseAxB = new CustomLabel();
            labelClasseAxB.From = 17.54;
            labelClasseAxB.To = 17.54;
            labelClasseAxB.TextColor = System.Drawing.Color.Black;
            labelClasseAxB.GridTick = GridTick.TickMark;

            CustomLabel labelClasseC = new CustomLabel();
            labelClasseC.From = 17.54;
            labelClasseC.To = 26.31;
            labelClasseC.Text = "Classe C";
            labelClasseC.TextColor = System.Drawing.Color.Black;
            labelClasseC.GridTick = GridTick.None;

            CustomLabel labelClasseAxC = new CustomLabel();
            labelClasseAxC.From = 26.31;
            labelClasseAxC.To = 26.31;
            labelClasseAxC.TextColor = System.Drawing.Color.Black;
            labelClasseAxC.GridTick = GridTick.TickMark;

            CustomLabel labelClasseD = new CustomLabel();
            labelClasseD.From = 26.31;
            labelClasseD.To = 32;
            labelClasseD.Text = "Classe D";
            labelClasseD.TextColor = System.Drawing.Color.Black;
            labelClasseD.GridTick = GridTick.None;

            CustomLabel labelClasseAxD = new CustomLabel();
            labelClasseAxD.From = 32;
            labelClasseAxD.To = 32;
            labelClasseAxD.TextColor = System.Drawing.Color.Black;
            labelClasseAxD.GridTick = GridTick.TickMark;

            chartArea.AxisX.CustomLabels.Add(labelClasseA);
            chartArea.AxisX.CustomLabels.Add(labelClasseAxA);

            chartArea.AxisX.CustomLabels.Add(labelClasseB);
            chartArea.AxisX.CustomLabels.Add(labelClasseAxB);

            chartArea.AxisX.CustomLabels.Add(labelClasseC);
            chartArea.AxisX.CustomLabels.Add(labelClasseAxC);
            #endregion

            #region Series
            //INSERIMENTO DEL PRIMO RETTANGOLO
            //L'area di non adeguatezza deve comunque essere presente in ogni grafico 
            Series seriesRetCas = new Series();
            // Its colour matches the chart-area background and it holds only the point (0,0), so
            // what it adds is a legend entry, shown for every profile.
            seriesRetCas.Name = "Area di non adeguatezza";
            seriesRetCas.Type = SeriesChartType.Area;
            seriesRetCas.Color = System.Drawing.Color.FromArgb(234, 234, 234);
            seriesRetCas.BorderWidth = 1;
            seriesRetCas.BorderColor = Color.Black;


            seriesRetCas.Points.AddXY(0, 0);
            
            
            chart.Series.Add(seriesRetCas);

            //INSERISCO IL SECONDO RETTANGOLO (AREA DI ADEGUATEZZA)
            if (_datasource.Rows[0]["Profilo"].ToString() == "A")
            {
                Series seriesRetCasVar = new Series();
                seriesRetCasVar.Name = "Area di adeguatezza";
                seriesRetCasVar.Type = SeriesChartType.Area;
                seriesRetCasVar.Color = Color.White;
                seriesRetCasVar.BorderStyle = ChartDashStyle.Solid;
                seriesRetCasVar.BorderWidth = 1;
                seriesRetCasVar.BorderColor = Color.Black;

                //Determino il punto massimo in X della Profilatura
                float maxXValue = 0;

                // Maps the profile's maximum credit class to the right edge of its band: 1 to
                // 8.77, 2 to 17.54, 3 to 26.31. Any other value, including 0 and -1 for N.A.,
                // leaves the edge at 0.
                if (maxRiskClass == 1)
                    maxXValue = (float)8.77;
                else if (maxRiskClass == 2)
                    maxXValue = (float)17.54;
                else if (maxRiskClass == 3)
                    maxXValue = (float)26.31;

                // The rectangle runs from X 0 to maxXValue at height maxRisk; for example,
                // maxRiskClass 2 and maxRisk 10 give points (0,10) and (17.54,10). With maxRisk 0
                // or -1 the rectangle is not added.
                if (maxRisk > 0){
                    seriesRetCasVar.Points.AddXY(0, Convert.ToSingle(maxRisk));
                    seriesRetCasVar.Points.AddXY(maxXValue, Convert.ToSingle(maxRisk)); 

                    chart.Series.Add(seriesRetCasVar);
                }

                // The vertical line runs from (maxXValue, maxRisk) down to the X axis, closing the
                // rectangle's right side. Unlike the rectangle, it is added even when maxRisk is
                // not positive.
                Series seriesLineRetCasVar = new Series();
                seriesLineRetCasVar.Name = "Linea";
                seriesLineRetCasVar.Type = SeriesChartType.Line;
                seriesLineRetCasVar.Color = Color.Black;
                seriesLineRetCasVar.BorderStyle = ChartDashStyle.Solid;
                seriesLineRetCasVar.BorderWidth = 1;
                seriesLineRetCasVar.BorderColor = Color.Black;
                seriesLineRetCasVar.ShowInLegend = false;

                seriesLineRetCasVar.Points.AddXY(maxXValue, Convert.ToSingle(maxRisk));
                seriesLineRetCasVar.Points.AddXY(maxXValue, 0);

                chart.Series.Add(seriesLineRetCasVar);
            }


            int riskClassProfilo = 0;
            double varPatrimonio = 0; ;
            double utilizzoFidoPrecedente = 0;

            //VAR
            Series seriesVar = new Series();

            // Rows are handled last to first, so markers are added to the chart in reverse row
            // order.
            DataTable dt = reverseDatatable(_datasource);

            foreach (DataRow dr in dt.Rows)
            {
                riskClassProfilo = -1;

                if (dr["ClasseRischioCreditoStr"] == System.DBNull.Value)
                    riskClassProfilo = Convert.ToInt32( dr["ClasseRischioCredito"] );
                else
                    riskClassProfilo = -1;

                //Recupero il varpatrimonio
                varP = -1;
                // varP stays -1 unless the text column is DBNull; then the numeric value is used
                // with its decimals kept, and -1 later maps to a Y of 0.
                if (dr["RischioMercatoStr"] == System.DBNull.Value)
                {
                    varP = Convert.ToDouble(dr["RischioMercato"]);
                }

                // Uppercasing makes the match case-insensitive. Mapping GALVONEX INVEST to ELTARA
                // lets both share the diamond case. Descriptions matching no case fall to default
                // and draw nothing.
                string ParamDescriz = dr["DescrizionePatrimonio"].ToString().ToUpper();
                if (ParamDescriz == "PATRIMONIO GALVONEX INVEST")
                    ParamDescriz = "PATRIMONIO ELTARA";
                switch (ParamDescriz)
                {
                    case "PATRIMONIO ELTARA":
                        //Inizializzo la diamantina
                        seriesVar = new Series();
                        // The three marker kinds share size 30 and black fill; they differ in
                        // shape, series name and the X mapping used.
                        seriesVar.Name = "VaRPatrimonioBF";
                        seriesVar.Type = SeriesChartType.Point;
                        seriesVar.Color = System.Drawing.Color.Black;
                        seriesVar.BorderColor = System.Drawing.Color.FromArgb(255, 255, 255);
                        seriesVar.MarkerSize = 30;
                        seriesVar.MarkerStyle = MarkerStyle.Diamond;
                        seriesVar.ShowInLegend = false;

                        //controllo che rientri all'interno del dominio atteso
                        varPatrimonio = 0;
                        utilizzoFidoPrecedente = 0;

                        // Clamps the Y value into 0 to 30: 12.5 stays 12.5, 45 becomes 30, and 0,
                        // negatives or the -1 N.A. value become 0.
                        if (varP > 0)
                        {
                            if (varP < 30)
                                varPatrimonio = varP;
                            else
                                varPatrimonio = 30;
                        }else{
                            varPatrimonio = 0;
                        }

                        utilizzoFidoPrecedente = Convert.ToDouble(dr["UllyPrec"]);
                        
                        // Zero is raised to 0.01 so the marker lands just right of the Y axis
                        // instead of on it.
                        if (utilizzoFidoPrecedente == 0)
                            utilizzoFidoPrecedente = 0.01;
                        // The diamond uses the piecewise scale of CalculateXPositionOfDiamond; for
                        // example, 10 maps to 8.77 + 2 × 2.9233 ≈ 14.62.
                        utilizzoFidoPrecedente = CalculateXPositionOfDiamond(utilizzoFidoPrecedente);

                        seriesVar.Points.AddXY(utilizzoFidoPrecedente, varPatrimonio);

                        chart.Series.Add(seriesVar);

                        riskClass = 0;
                        varP = 0;
                        riskClassProfilo = 0;
                        varPatrimonio = 0;
                        utilizzoFidoPrecedente = 0;
                        break;

                    case "PATRIMONIO ALTRI ISTITUTI":
                        //Inizializzo la diamantina
                        seriesVar = new Series();
                        seriesVar.Name = "VaRPatrimonioBT";
                        seriesVar.Type = SeriesChartType.Point;
                        seriesVar.Color = System.Drawing.Color.Black;
                        seriesVar.BorderColor = System.Drawing.Color.FromArgb(255, 255, 255);
                        seriesVar.MarkerSize = 30;
                        seriesVar.MarkerStyle = MarkerStyle.Circle;
                        seriesVar.ShowInLegend = false;

                        //controllo che rientri all'interno del dominio atteso
                        varPatrimonio = 0;
                        utilizzoFidoPrecedente = 0;

                        if (varP > 0)
                        {
                            if (varP < 30)
                                varPatrimonio = varP;
                            else
                                varPatrimonio = 30;
                        }else{
                            varPatrimonio = 0;
                        }

                        utilizzoFidoPrecedente = Convert.ToDouble(dr["UllyPrec"]);

                        if (utilizzoFidoPrecedente == 0)
                            utilizzoFidoPrecedente = 0.01;
                        // Circle and square use CalcoloXVar instead, whose breakpoints are 11.7,
                        // 16.4 and 21.1.
                        utilizzoFidoPrecedente = CalcoloXVar(utilizzoFidoPrecedente);

                        seriesVar.Points.AddXY(utilizzoFidoPrecedente, varPatrimonio);

                        chart.Series.Add(seriesVar);

                        riskClass = 0;
                        varP = 0;
                        riskClassProfilo = 0;
                        varPatrimonio = 0;
                        utilizzoFidoPrecedente = 0;
                        break;
                    case "PATRIMONIO COMPLESSIVO":
                        //Inizializzo la diamantina
                        seriesVar = new Series();
                        seriesVar.Name = "VaRPatrimonioTOT";
                        seriesVar.Type = SeriesChartType.Point;
                        seriesVar.Color = System.Drawing.Color.Black;
                        seriesVar.BorderColor = System.Drawing.Color.FromArgb(255, 255, 255);
                        seriesVar.MarkerSize = 30;
                        seriesVar.MarkerStyle = MarkerStyle.Square;
                        seriesVar.ShowInLegend = false;

                        //controllo che rientri all'interno del dominio atteso
                        varPatrimonio = 0;
                        utilizzoFidoPrecedente = 0;

                        if (varP > 0)
                        {
                            if (varP < 30)
                                varPatrimonio = varP;
                            else
                                varPatrimonio = 30;
                        }else{
                            varPatrimonio = 0;
                        }

                        utilizzoFidoPrecedente = Convert.ToDouble(dr["UllyPrec"]);
                        
                        if (utilizzoFidoPrecedente == 0)
                            utilizzoFidoPrecedente = 0.01;
                        utilizzoFidoPrecedente = CalcoloXVar(utilizzoFidoPrecedente);

                        seriesVar.Points.AddXY(utilizzoFidoPrecedente, varPatrimonio);

                        chart.Series.Add(seriesVar);

                        riskClass = 0;
                        varP = 0;
                        riskClassProfilo = 0;
                        varPatrimonio = 0;
                        utilizzoFidoPrecedente = 0;
                        break;
                    default:
                        break;
                }

            }
            #endregion

            //Comuni ad ogni parte
            chart.ChartAreas.Add(chartArea);


            return chart;
        }

        /// <summary>
        /// Maps a credit-usage percentage onto the X axis, tying breakpoints 11.7 and 16.4 to band
        /// edges 8.77 and 17.54. Below 11.7 it scales linearly, e.g. 5.85 / (11.7 / 8.77) ≈ 4.39.
        /// Between breakpoints it adds the excess with slope 1, e.g. 14 gives 8.77 + 2.3 = 11.07
        /// and 20 gives 17.54 + 3.6 = 21.14. Exact breakpoints return the band edge, values above
        /// 21.1 return 28, and exactly 21.1 matches no branch and returns unchanged.
        /// </summary>
        double CalcoloXVar(double UlPerc)
        {            
            double returnVal = 0;

            double maxRangeClassA = 8.77;
            double maxRangeClassB = 17.54;

            //UlizzoFido precedente puntabile in ordinata rispettivamente a 11,7% , 16,4% e 21,1%
            double oldUtilizzoClassA = 11.7;
            double oldUtilizzoClassB = 16.4;
            double oldUtilizzoClassC = 21.1;


            if (UlPerc < oldUtilizzoClassA)
            {
                double coeff = oldUtilizzoClassA/maxRangeClassA;
                returnVal = UlPerc / coeff;

                UlPerc = returnVal;
            }else if(UlPerc == oldUtilizzoClassA){
                UlPerc = maxRangeClassA;
            }else if (UlPerc < oldUtilizzoClassB)
            {
                returnVal = maxRangeClassA + (UlPerc - oldUtilizzoClassA);
                UlPerc = returnVal;

            }else if(UlPerc == oldUtilizzoClassB){
                UlPerc = maxRangeClassB;
            }else if (UlPerc < oldUtilizzoClassC)
            {
                returnVal = maxRangeClassB + (UlPerc - oldUtilizzoClassB);
                UlPerc = returnVal;
            }else if (UlPerc > oldUtilizzoClassC){ //Se rientra nella classe D, quindi il fido usato e maggiore di 21,1%
                //Inserire il segnaposto in un angolo del grafico
                UlPerc = 28;
            }

            return UlPerc;
        }

        /// <summary>
        /// Piecewise linear map with three equal bands, each scaled by about 8.77 / 3: 0 to 8 onto
        /// 0 to 8.77, 8 to 11 onto 8.77 to 17.54, 11 to 14 onto 17.54 to 26.31. Above 14 the result
        /// grows slowly from 26.31, e.g. 50 gives 26.31 + 36 × 0.05453 ≈ 28.27. Nothing caps it, so
        /// inputs far above 14 can pass the axis maximum of 32, and negative inputs stay negative.
        /// </summary>
        double CalculateXPositionOfDiamond(double val)
        {
            if(val <= 8)
            {
                val = 0d + (val - 0d) * 1.09625;
            }else if(val <= 11){
                val = 8.77 + (val - 8) * 2.9233;
            }else if(val <= 14){
                val = 17.54 + (val - 11) * 2.9233;
            }else{
                val = 26.31 + (val - 14) * 0.05453;
            }

            return val;
            
        }

        double GetXVarP_SlidingScale(decimal riskCred)
        {
            Double returnVal = Convert.ToDouble(0);

            double riskCredTmp = Convert.ToDouble(riskCred);

            if(riskCredTmp >= 0 && riskCredTmp <= 1)
            {
                double tmp = riskCredTmp * 100;

                if (riskCredTmp <= _maxValLastRiskClass)
                    returnVal = tmp;
                else
                {
                    double diff = (tmp - _maxValLastRiskClass);

                    returnVal = _maxValLastRiskClass + diff * 2 / 78.9;
                }
            }else if(riskCred > 1){
                returnVal = Convert.ToDouble(32);
            }
            
            return returnVal;
        }

        /// <summary>
        /// Copy followed by Clear keeps the schema without the rows, then ImportRow appends copies
        /// in reverse order. The source table is not modified, and an empty table yields an empty
        /// copy.
        /// </summary>
        private DataTable reverseDatatable(DataTable data)
        {
            DataTable DtInverted = data.Copy();
            DtInverted.Clear();

            for (int i = data.Rows.Count - 1; i >= 0; i--)
            {
                DtInverted.ImportRow(data.Rows[i]);
            }

            return DtInverted;
        }
    }
}
