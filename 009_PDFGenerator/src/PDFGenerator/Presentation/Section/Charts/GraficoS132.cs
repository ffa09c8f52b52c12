/*
 * Builds a scatter-style chart that places each asset-description row of a data table on a grid of
 * credit-risk classes (X) against percentage thresholds of market risk (Y). ToPage reads the first
 * row for the profile's limits, sets up one chart area with fixed axis ranges and custom labels,
 * optionally draws a dashed limit box for profile "A", then walks the rows in reverse order,
 * adding one point series per recognised description. The X coordinate comes from one of two
 * private piecewise mappings chosen by marker kind. The table must be set through Datasource
 * before ToPage is called.
 */
using System;
using Dundas.Charting.WebControl;
using System.Data;
using System.Drawing;
using System.Web;
using PDFGenerator.BusinessLayer;
using System.Web.UI.WebControls;


namespace PDFGenerator.Presentation.Section.Charts
{
	/// <summary>
	/// Summary description for GraficoS132.
	/// </summary>
	public class GraficoS132: Chart
	{
        /// <summary>
        /// Source table for ToPage; it must hold at least one row because the first row supplies
        /// the limits, and every row must carry the columns read in the loop.
        /// </summary>
        DataTable _datasource;
        public DataTable Datasource
        {
            get
            {
                return _datasource;
            }
            set
            {
                _datasource = value;
            }
        }

        /// <summary>
        /// Chart size in pixels; ToPage truncates both to int when sizing the returned chart, so
        /// 320.9 gives 320.
        /// </summary>
        float _width = 320, _height = 185;
        /// <summary>
        /// Threshold used only by GetXVarP_SlidingScale; nothing in this class assigns it, so it
        /// stays 0.0.
        /// </summary>
        double _maxValLastRiskClass = 0.0D;
        #region get and Set
        public float Height
        {
            get   { return _height;            }
            set   { _height = value;        }
        }

        public float Width
        {
            get   {  return _width; }
            set  { _width = value;     }
        }
        #endregion

		public GraficoS132()
		{
		}

       

        /// <summary>
        /// Returns a new Chart built from _datasource; this instance only supplies the data and the
        /// size. Each of the four limit values below follows the same rule on the first row: if the
        /// text column is not null and reads "N.A." (any case) the value becomes -1; if the text
        /// column holds other text it stays 0; if the text column is null the numeric column is
        /// converted, which throws if that column is also null.
        /// </summary>
        public Chart ToPage(DataThread dataThread)
        {
            int RiskCred = 0;

            if (_datasource.Rows[0]["ClasseRischioCreditoStr"] != DBNull.Value)
            {
                if (_datasource.Rows[0]["ClasseRischioCreditoStr"].ToString().ToUpper() == "N.A.")
                    RiskCred = -1;
            }
            else
                RiskCred = Convert.ToInt32(_datasource.Rows[0]["ClasseRischioCredito"]);

            double RiskMark = 0.0;
            if (_datasource.Rows[0]["RischioMercatoStr"] != DBNull.Value)
            {
                if (_datasource.Rows[0]["RischioMercatoStr"].ToString().ToUpper() == "N.A.")
                    RiskMark = -1;
            }
            else
                RiskMark = Convert.ToInt32(_datasource.Rows[0]["RischioMercato"]);

            decimal valRiskMarketMax = 0.0M;
            if (_datasource.Rows[0]["RischioMercatoMaxStr"] != DBNull.Value)
            {
                if (_datasource.Rows[0]["RischioMercatoMaxStr"].ToString().ToUpper() == "N.A.")
                    valRiskMarketMax = -1;
            }
            else
                valRiskMarketMax = Convert.ToDecimal(_datasource.Rows[0]["RischioMercatoMax"]);

            int valRiskCredMax = 0;
            if (_datasource.Rows[0]["RischioCreditoMaxStr"] != DBNull.Value)
            {
                if (_datasource.Rows[0]["RischioCreditoMaxStr"].ToString().ToUpper() == "N.A.")
                    valRiskCredMax = -1;
            }
            else
                valRiskCredMax = Convert.ToInt32(_datasource.Rows[0]["RischioCreditoMax"]);


            // X runs 0–32 to fit four credit classes of width 8.77, and Y runs 0–31 to fit market
            // risk, which the loop caps at 30.
            ChartArea intStru = new ChartArea();
            intStru.BackColor = Color.FromArgb(234, 234, 234);
            intStru.BorderColor = Color.Black;
            intStru.Name = "chartArea";

            ((AxisScale)intStru.AxisX).Minimum = 0;
            ((AxisScale)intStru.AxisX).Maximum = 32;

            ((AxisScale)intStru.AxisY).Minimum = 0;
            ((AxisScale)intStru.AxisY).Maximum = 31;

            // For a professional client in risk area 5 the market limit is forced to 50 and the Y
            // axis is raised to 53, so the 50% limit and its label still fit.
            if (dataThread.IsProffesionalClient 
                && dataThread.RiskArea == 5)
            {
                valRiskMarketMax = 50;
                
                ((AxisScale)intStru.AxisY).Maximum = 53;
            }


            intStru.AxisY.MajorGrid.Enabled = false;
            intStru.AxisY.MinorGrid.Enabled = false;
            intStru.AxisX.MajorGrid.Enabled = false;
            intStru.AxisX.MinorGrid.Enabled = false;
            ((Grid)intStru.AxisX.MajorTickMark).Enabled = true;
            intStru.AxisX.MajorTickMark.Size = 3;
            ((Grid)intStru.AxisX.MajorTickMark).LineWidth = 2;
            ((Grid)intStru.AxisX.MajorTickMark).LineStyle= ChartDashStyle.Dash;
            ((Grid)intStru.AxisY.MajorTickMark).Enabled = true;
            intStru.AxisY.MajorTickMark.Size = 3;
            ((Grid)intStru.AxisY.MajorTickMark).LineWidth = 2;
            ((Grid)intStru.AxisY.MajorTickMark).LineStyle = ChartDashStyle.Dash;

            // Auto-fit is turned off so the 4-point Verdana labels are not resized by the chart.
            intStru.AxisX.LabelsAutoFit = false;
            intStru.AxisY.LabelsAutoFit = false;
            ((AxisLabels)intStru.AxisX).LabelStyle.Font = new System.Drawing.Font("Verdana", 4.0f);
            ((AxisLabels)intStru.AxisY).LabelStyle.Font = new System.Drawing.Font("Verdana", 4.0f);



            // The returned chart is a separate object from this instance; only the size values are
            // taken from the fields.
            Chart myUiChart = new Chart();
            myUiChart.Width = (int)this._width;
            myUiChart.Height = (int)this._height;

            myUiChart.Legends["Default"].Docking = LegendDocking.Top;
            myUiChart.Legends["Default"].Alignment = StringAlignment.Far;
            myUiChart.Legends["Default"].LegendStyle = LegendStyle.Row;
            myUiChart.Legends["Default"].Font = new System.Drawing.Font("Verdana", 4.0f);

            // Both titles carry a single space and manual positions, so they reserve a spot in the
            // layout without showing any text.
            Title titleLeft = new Title();
            titleLeft.Position.Auto = false;
            titleLeft.Position.Height = 10;
            titleLeft.Position.Width = 50;
            titleLeft.Position.X = 80;
            titleLeft.Position.Y = 90;
            titleLeft.Text = " ";
            titleLeft.Font = new System.Drawing.Font("Verdana", 4.0f, FontStyle.Bold);
            myUiChart.Titles.Add(titleLeft);

            Title titleRight = new Title();
            titleRight.Position.Auto = false;
            titleRight.Position.Height = 10;
            titleRight.Position.Width = 50;
            titleRight.Position.X = 0;
            titleRight.Position.Y = 10;
            titleRight.Text = " ";
            titleRight.Font = new System.Drawing.Font("Verdana", 4.0f, FontStyle.Bold);
            myUiChart.Titles.Add(titleRight);


            // Half-width of each Y custom label: a threshold of 10 gets a label spanning 9.15 to
            // 10.85, centred on the value, and GridTick.Gridline draws a line at that height.
            double valRoot = 0.85;
            // Create new 'CustomLabel' object.
            CustomLabel custLabel1 = new CustomLabel();

            // double.Parse uses the current culture, so the threshold strings must be written in
            // that culture's number format.
            custLabel1.From = double.Parse(SoglieVar.sVar1) - valRoot;
            custLabel1.To = double.Parse(SoglieVar.sVar1) + valRoot;
            custLabel1.Text = SoglieVar.sVar1 + "%";
            custLabel1.TextColor = Color.Black;
            custLabel1.GridTick = GridTick.Gridline;

            CustomLabel custLabel2 = new CustomLabel();

            custLabel2.From = double.Parse(SoglieVar.sVar2) - valRoot;
            custLabel2.To = double.Parse(SoglieVar.sVar2) + valRoot;
            custLabel2.Text = SoglieVar.sVar2 + "%";
            custLabel2.TextColor = Color.Black;
            custLabel2.GridTick = GridTick.Gridline;

            CustomLabel custLabel3 = new CustomLabel();

            custLabel3.From = double.Parse(SoglieVar.sVar3) - valRoot;
            custLabel3.To = double.Parse(SoglieVar.sVar3) + valRoot;
            custLabel3.Text = SoglieVar.sVar3 + "%";
            custLabel3.TextColor = Color.Black;
            custLabel3.GridTick = GridTick.Gridline;

            CustomLabel custLabel4 = new CustomLabel();

            custLabel4.From = double.Parse(SoglieVar.sVar4) - valRoot;
            custLabel4.To = double.Parse(SoglieVar.sVar4) + valRoot;
            custLabel4.Text = SoglieVar.sVar4 + "%";
            custLabel4.TextColor = Color.Black;
            custLabel4.GridTick = GridTick.Gridline;
            // The fifth threshold can be overridden: for the professional, risk-area-5 case it is
            // replaced by the literal "50,00", matching the limit forced to 50 above.
            string aaaa = SoglieVar.sVar5;


            if (dataThread.IsProffesionalClient 
                && dataThread.RiskArea == 5)
            {
                aaaa = "50,00";
            }

            CustomLabel custLabel5 = new CustomLabel();

            custLabel5.From = double.Parse(aaaa) - valRoot;
            custLabel5.To = double.Parse(aaaa) + valRoot;
            custLabel5.Text = aaaa + "%";
            custLabel5.TextColor = Color.Black;
            custLabel5.GridTick = GridTick.Gridline;

            ((AxisLabels)intStru.AxisY).CustomLabels.Add(custLabel1);
            ((AxisLabels)intStru.AxisY).CustomLabels.Add(custLabel2);
            ((AxisLabels)intStru.AxisY).CustomLabels.Add(custLabel3);
            ((AxisLabels)intStru.AxisY).CustomLabels.Add(custLabel4);
            ((AxisLabels)intStru.AxisY).CustomLabels.Add(custLabel5);

            // Create new 'CustomLabel' object.
            CustomLabel xcustLabel1 = new CustomLabel();
            // X labels alternate between class-wide spans with GridTick.None, which carry the
            // class text, and zero-width labels at the boundaries 8.77, 17.54, 26.31 and 32 with
            // GridTick.Gridline, which draw the vertical separators.
            xcustLabel1.From = 0D;
            xcustLabel1.To = 8.77;
            xcustLabel1.Text = "Classe A";
            xcustLabel1.TextColor = Color.Black;
            xcustLabel1.GridTick = GridTick.None;
            // Creo un label all'inizio della classe di rischio
            CustomLabel xcustLabel0 = new CustomLabel();
            xcustLabel0.From = 8.77;
            xcustLabel0.To = 8.77;
            xcustLabel0.TextColor = Color.Black;
            xcustLabel0.GridTick = GridTick.Gridline;

            // Create new 'CustomLabel' object.
            CustomLabel xcustLabel2 = new CustomLabel();
            xcustLabel2.From = 8.77;
            xcustLabel2.To = 17.54;
            xcustLabel2.Text = "Classe B";
            xcustLabel2.TextColor = Color.Black;
            xcustLabel2.GridTick = GridTick.None;

            // Creo un label all'inizio della classe di rischio
            CustomLabel xcustLabel2b = new CustomLabel();
            xcustLabel2b.From = 17.54;
            xcustLabel2b.To = 17.54;
            xcustLabel2b.TextColor = Color.Black;
            xcustLabel2b.GridTick = GridTick.Gridline;

            // Create new 'CustomLabel' object.
            CustomLabel xcustLabel3 = new CustomLabel();
            xcustLabel3.From = 17.54;
            xcustLabel3.To = 26.31;
            xcustLabel3.Text = "Classe C";
            xcustLabel3.TextColor = Color.Black;
            xcustLabel3.GridTick = GridTick.None;

            // Creo un label all'inizio della classe di rischio
            CustomLabel xcustLabel3b = new CustomLabel();
            xcustLabel3b.From = 26.31;
            xcustLabel3b.To = 26.31;
            xcustLabel3b.TextColor = Color.Black;
            xcustLabel3b.GridTick = GridTick.Gridline;

            // Create new 'CustomLabel' object.
            CustomLabel xcustLabel4 = new CustomLabel();
            xcustLabel4.From = 26.31;
            xcustLabel4.To = 32d;
            xcustLabel4.Text = "Classe D";
            xcustLabel4.TextColor = Color.Black;
            xcustLabel4.GridTick = GridTick.None;

            // Creo un label all'inizio della classe di rischio
            CustomLabel xcustLabel4b = new CustomLabel();
            xcustLabel4b.From = 32;
            xcustLabel4b.To = 32;
            xcustLabel4b.TextColor = Color.Black;
            xcustLabel4b.GridTick = GridTick.Gridline;

            ((AxisLabels)intStru.AxisX).CustomLabels.Add(xcustLabel1);
            ((AxisLabels)intStru.AxisX).CustomLabels.Add(xcustLabel0);
            ((AxisLabels)intStru.AxisX).CustomLabels.Add(xcustLabel2);
            ((AxisLabels)intStru.AxisX).CustomLabels.Add(xcustLabel2b);
            ((AxisLabels)intStru.AxisX).CustomLabels.Add(xcustLabel3);
            ((AxisLabels)intStru.AxisX).CustomLabels.Add(xcustLabel3b);

            // condizione posta a Patrimonio Complessivo per il caso specifico PRUDENTE (AVVENUTA MODIFICA DEI 3 LIB CLASSE A)
            if (_datasource.Rows[0]["Profilo"].ToString() == "A" )


            {
                Series series1P = new Series();
                series1P.ShowInLegend = false;
                series1P.Type = SeriesChartType.Stock;
                series1P.Color = Color.White;
                series1P.BorderStyle = ChartDashStyle.Dash;
                series1P.BorderWidth = 1;
                series1P.BorderColor = Color.Black;

                // Boundary between the allowed credit class and the next one; if the credit
                // maximum is not 1, 2 or 3 it stays 0 and both segments sit on the Y axis.
                float xLibPrud = 0.0F;

                // Credit class 1 maps to 8.77, 2 to 17.54 and 3 to 26.31, the right edges of
                // classes A, B and C on the X axis.
                if (valRiskCredMax == 1) // CLASSE A
                    xLibPrud = 8.77f;
                else
                    if (valRiskCredMax == 2) // CLASSE B
                        xLibPrud = 17.54f;
                    else
                        if (valRiskCredMax == 3) // CLASSE C
                            xLibPrud = 26.31f;

                // The horizontal segment is added only for a positive maximum, so a 0 or "N.A."
                // (-1) value draws no top edge.
                if (valRiskMarketMax > 0)
                {
                    series1P.Points.AddXY(0, Convert.ToSingle(valRiskMarketMax));
                    series1P.Points.AddXY(xLibPrud, Convert.ToSingle(valRiskMarketMax));
                    myUiChart.Series.Add(series1P);
                }

                //linea verticale prudente
                Series series1P2 = new Series();
                // The vertical segment is always added for profile "A", running from the market
                // maximum down to Y = 0 at xLibPrud.
                series1P2.Name = "Linea";
                series1P2.Type = SeriesChartType.Line;
                series1P2.Color = Color.Black;
                series1P2.BorderStyle = ChartDashStyle.Dash;
                series1P2.BorderWidth = 1;
                series1P2.BorderColor = Color.Black;
                series1P2.ShowInLegend = false;

                series1P2.Points.AddXY(xLibPrud, Convert.ToSingle(valRiskMarketMax));
                series1P2.Points.AddXY(xLibPrud, 0);
                myUiChart.Series.Add(series1P2);
            }


            Series series;
            int currRiskClass = 0;
            double currUlPre = 0.0;
            double CurrRiskMark = 0.0;
            bool diamondPosition = false;

            series = new Series();
            #region get data from dataTab
            // Rows are visited from last to first, so the first table row is added as the last
            // series.
            DataTable dtSortDescriptions = reverseDatatable(_datasource);

            foreach (DataRow dr2 in dtSortDescriptions.Rows)
            {
                // Per-row values start at -1 and take the numeric column only when the matching
                // text column is null; the credit class is read here but not used to place the
                // point.
                currRiskClass = -1;
                if (dr2["ClasseRischioCreditoStr"] == DBNull.Value)
                    currRiskClass = Convert.ToInt32(dr2["ClasseRischioCredito"]);

                //Risk Market

                CurrRiskMark = -1;
                if (dr2["RischioMercatoStr"] == DBNull.Value)
                {
                    CurrRiskMark = Convert.ToDouble(dr2["RischioMercato"]);
                }

                // Descriptions are compared in upper case, and one description is renamed to
                // another before the switch so both get the same diamond marker.
                string descrizionePatrimonio = dr2["DescrizionePatrimonio"].ToString().ToUpper();
                if (descrizionePatrimonio == "PATRIMONIO GALVONEX INVEST")
                    descrizionePatrimonio = "PATRIMONIO ELTARA";

                // Only three description groups produce a point: the first gets a diamond placed
                // by CalculateXPositionOfDiamond, the second a circle and the third a diamond,
                // both placed by CalcoloXVar.
                switch (descrizionePatrimonio)
                {
                    case "PATRIMONIO BANCA ELTARA":
                    case "PATRIMONIO ELTARA":
                        // Create a series and set its type to Diamond.
                        series = new Series();
                        series.Name = "VaRPatrimonioBF";
                        series.Type = SeriesChartType.Point;
                        series.Color = Color.Black;
                        series.BorderColor = Color.FromArgb(255, 255, 255);
                        series.MarkerSize = 30;
                        series.MarkerStyle = MarkerStyle.Diamond;
                        series.ShowInLegend = false;
                        diamondPosition = true;

                        // Market risk is clamped into 0–30 to stay inside the Y axis: 45 becomes
                        // 30, and -1 (text present) or 0 becomes 0.
                        if (CurrRiskMark > 0)
                        {
                            // Controllo Profilo di Rischio

                            if (CurrRiskMark >= 30)
                                CurrRiskMark = 30;
                        }
                        else
                            CurrRiskMark = 0;
                        
                        break;

                    case "PATRIMONIO ALTRI ISTITUTI":

                        series = new Series();
                        series.Name = "VaRPatrimonioBT";
                        series.Type = SeriesChartType.Point;
                        series.Color = Color.Black;
                        series.BorderColor = Color.FromArgb(255, 255, 255);
                        series.MarkerSize = 30;
                        series.MarkerStyle = MarkerStyle.Circle;
                        series.ShowInLegend = false;
                        diamondPosition = false;

                        if (CurrRiskMark > 0)
                        {
                            // Controllo Profilo di Rischio

                            if (CurrRiskMark >= 30)
                                CurrRiskMark = 30;
                        }
                        else
                            CurrRiskMark = 0;
                        
                        break;

                    case "PATRIMONIO COMPLESSIVO":

                        // Create a series and set its type to Diamond.
                        series = new Series();
                        series.Name = "VaRPatrimonioTOT";
                        series.Type = SeriesChartType.Point;
                        series.Color = Color.Black;
                        series.BorderColor = Color.FromArgb(255, 255, 255);
                        series.MarkerSize = 30;
                        series.MarkerStyle = MarkerStyle.Diamond;
                        series.ShowInLegend = false;
                        diamondPosition = false;

                        if (CurrRiskMark > 0)
                        {
                            // Controllo Profilo di Rischio

                            if (CurrRiskMark >= 30)
                                CurrRiskMark = 30;
                        }
                        else
                            CurrRiskMark = 0;
                        
                        break;

                    // Rows with any other description are skipped entirely and add no series.
                    default:
                        continue;
                }

                // Positions of the cash flow points.
                currUlPre = Convert.ToDouble(dr2["UllyPrec"]);
                // A zero value is replaced with 0.01 before mapping, so 0 is never passed to the X
                // mapping functions.
                if (currUlPre == 0)
                    currUlPre = 0.01;

                // The diamond flag set in the switch chooses the mapping, so only the first
                // description group uses the diamond scale.
                currUlPre = diamondPosition ? CalculateXPositionOfDiamond(currUlPre) : CalcoloXVar(currUlPre);

                // Add series.
                series.Points.AddXY(currUlPre, CurrRiskMark);
                myUiChart.Series.Add(series);
                currRiskClass = 0;
                // Reset variables
                CurrRiskMark = 0.0;
                currUlPre = 0.0;
            }
            #endregion

            myUiChart.ChartAreas.Add(intStru);

            return myUiChart;
        }

        #region Method
        /// <summary>
        /// Maps a percentage onto the class axis piecewise. Below 11.7 it is scaled by 8.77/11.7
        /// into class A, so 5.85 gives 4.385. From 11.7 to 16.4 it is shifted by 8.77 - 11.7, so 14
        /// gives 11.07. From 16.4 to 21.1 it is shifted by 17.54 - 16.4, so 18 gives 19.14. Above
        /// 21.1 the result is fixed at 28.0, inside class D.
        /// </summary>
        private double CalcoloXVar(double UlPerc)
        {
            double valRiturno = 0.0;
            double valClasseCrediA = 8.77;
            double valClasseCrediB = 17.54;
            double valInizioLimitB = 11.7;
            double valInizioLimitC = 16.4;
            double valInizioLimitD = 21.1;

            if (UlPerc < valInizioLimitB) // minore del limite B
            {
                //piccolo punto in classe A
                double valRapporto = valInizioLimitB / valClasseCrediA;

                valRiturno = UlPerc / valRapporto;
                UlPerc = valRiturno;
            }
            else
                if (UlPerc == valInizioLimitB) // corrispondo all'inizio del limite b
            {
                UlPerc = valClasseCrediA;
            }
            else
                if (UlPerc < valInizioLimitC) // maggiore del limite B ma minore a limite C 
            {
                valRiturno = valClasseCrediA + (UlPerc - valInizioLimitB);
                UlPerc = valRiturno;
            }
            else
                if (UlPerc == valInizioLimitC) // corrispondo all'inizio del limite c
            {
                UlPerc = valClasseCrediB;
            }
            else
                if (UlPerc < valInizioLimitD) // maggiore del limite C ma minore a limite D
            {
                valRiturno = valClasseCrediB + (UlPerc - valInizioLimitC);
                UlPerc = valRiturno;
            }
            else
                if (UlPerc > valInizioLimitD) // maggiore del limite D
            {
                UlPerc = 28.0;
            }

            return UlPerc;
        }

        /// <summary>
        /// Maps a value onto the class axis in four linear pieces. The breakpoints 8, 11 and 14
        /// land on 8.77, 17.54 and 26.31, so the mapping is continuous. For example, 9.5 gives 8.77
        /// + 1.5 × 2.9233 ≈ 13.15, and 20 gives 26.31 + 6 × 0.05453 ≈ 26.64.
        /// </summary>
        private double CalculateXPositionOfDiamond(double val)
        {
            // density : 1.09625 : 2.9233 : 0.05453

            if (val <= 8.0)
                val = 0.0 + (val - 0.0) * 1.09625;
            else if (val <= 11.0)
                val = 8.77 + (val - 8.0) * 2.9233;
            else if (val <= 14.0)
                val = 17.54 + (val - 11.0) * 2.9233;
            else
                val = 26.31 + (val - 14.0) * 0.05453;

            return val;
        }

        /// <summary>
        /// Places a credit value on the 0–32 axis. Values from 0 to 1 become a 0–100 pointer.
        /// Values above 1 go to the right edge at 32, and negative values stay at 0.
        /// </summary>
        private double GetXVarP_SlidingScale(decimal riskCred)
        {
            double xValTargetSpace = Convert.ToDouble(0.0);

            double xCurrValRiskCredit = Convert.ToDouble(riskCred);


            //valore che fluttuerà da 0.0 - 100 
            if (xCurrValRiskCredit >= 0 && xCurrValRiskCredit <= 1)
            {
                double xCurrProfilePointer = xCurrValRiskCredit * 100;

                // With _maxValLastRiskClass at 0.0, only 0 takes this branch. Any other value in
                // range is compressed: for 0.5 the pointer is 50, and the result is 0 + 50 × 2 /
                // 78.9 ≈ 1.27.
                if (xCurrValRiskCredit <= _maxValLastRiskClass)
                {
                    xValTargetSpace = xCurrProfilePointer;
                }
                else
                { //classe D c'è bisogno di una trasformazione dei dati

                    double actualPosition = xCurrProfilePointer - _maxValLastRiskClass;
                    xValTargetSpace = _maxValLastRiskClass + (actualPosition * 2) / 78.9;


                }

            }
            else
                if (riskCred > 1)
                    xValTargetSpace = Convert.ToDouble(32);

            return xValTargetSpace;
            
        }

        /// <summary>
        /// Returns a table with the same schema and the rows in reverse order. Copy carries both
        /// schema and rows, so Clear removes the rows before ImportRow adds them back from last to
        /// first; the input table is not modified.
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
        #endregion
	}
}
