/*
 * Renders a report section that compares the monitored portfolio's value with the resources the
 * client has contributed. writeSezione prints the title and intro texts and calls
 * writeSezioneGraficLeft. That method stacks the tables AttivazioneMonitoraggio, Monitoraggio,
 * RisorseApportate, a separator, Totali and RendimentoAnnualizzato down a 225-point left column.
 * Each table's Y is the document's last position plus a running OffSetPosition built from row
 * height times row count. writeSezione then places a Dundas combination chart to the right of that
 * column, with one row per calendar day, and draws its legend by hand. A footnote is added when a
 * Monitoraggio row carries Nota and HasSelectedPatrimNonRap is set.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Reflection;

using ceTe.DynamicPDF;
using ceTe.DynamicPDF.Merger;
using ceTe.DynamicPDF.PageElements;

using Dundas.Charting.WebControl;

using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.Presentation.Section.Charts;
using PDFGenerator.Presentation.Section.Tables;

using Color = System.Drawing.Color;
using Font = System.Drawing.Font;
using Rectangle = ceTe.DynamicPDF.PageElements.Rectangle;

namespace PDFGenerator.Presentation.Section
{
    /// <summary>
    /// Sezione Rappresentazione del rendimento del patrimonio monitorato
    /// </summary>
    internal class S134BIS : ISezione
    {
        #region Attributi
        /// <summary>
        /// Formats the computed gain/loss figure in the Totali table.
        /// </summary>
        FormatNum conv = new FormatNum();

        private string Titolo = " ";
        /// <summary>
        /// Passed to the CombinationChart constructor together with its 320 by 200 size.
        /// </summary>
        private int Resolution = 300;
        private string _testointroduttivo = "";
        /// <summary>
        /// Checked together with the Nota flags of the Monitoraggio rows; a footnote is set only
        /// when both hold.
        /// </summary>
        private bool _hasselectedpatrimnonrap = false;
        #endregion

        #region Proprietà

        /// <summary>
        /// Printed as the chapter header only by writeSezioneFormatoSoloTesto; writeSezione takes
        /// its intro from SezioneReport instead.
        /// </summary>
        public string TestoIntroduttivo
        {
            get { return _testointroduttivo; }
            set { _testointroduttivo = value; }
        }

        public void setTitolo(string label)
        {
            Titolo = label;
        }

        /// <summary>
        /// Sets the document's footer note, which refers readers to the chapter on
        /// non-representable assets.
        /// </summary>
        private void addNota(DocumentPDF doc)
        {
            FormatNum conv = new FormatNum();
            doc.setNotaPièDiPagina( "(*) Alcuni prodotti non rientrano nel calcolo del rendimento. Il dettaglio del patrimonio non considerato viene fornito nel capitolo ''Patrimonio non rappresentabile''" );  
        }

        public bool HasSelectedPatrimNonRap
        {
            get { return _hasselectedpatrimnonrap; }
            set { _hasselectedpatrimnonrap = value; }
        }

        #endregion

        /// <summary>
        /// Draws the left column of tables. Positions come from document.getLastPos() read at each
        /// step plus OffSetPosition, which grows by each table's row height times its row count.
        /// Moving or resizing one table therefore shifts every table drawn after it.
        /// </summary>
        public void writeSezioneGraficLeft(DataThread dataThread)
        {
            Tabella tabella = new Tabella();

            float OffSetPosition = 0;
            DocumentPDF document = (DocumentPDF)dataThread.DocumentPDF;
            DatiTabella grafic = new DatiTabella();
            DataSetS134BIS s134bis = (DataSetS134BIS)dataThread.Data.DatiSezione;
            // Captured before any table is inserted; the grey band beside RisorseApportate is
            // added to this page.
            ImportedPage currentPage = document.getCurrentPage();


            grafic = new DatiTabella();
            grafic.table = s134bis.Tables["AttivazioneMonitoraggio"];

            Tabella tabDettaglio = new Tabella();
            tabDettaglio.X = document.getMargineLeft();
            // The first table starts 49 points below the last position, in a single 225-wide
            // column.
            tabDettaglio.Y = document.getLastPos() + 49f;
            tabDettaglio.Datasource = grafic.table;
            tabDettaglio.AltezzaCella = 20;
            tabDettaglio.Colonne.Add(new Colonna("Descrizione", string.Empty, 225, TipoAllineamento.SINISTRA, true, 7, true));
            tabDettaglio.Draw(grafic, document, false);

            // grafic was never given a row height here, so DatiTabella's default of 23 applies;
            // with one row the offset becomes 23 + 15 = 38.
            OffSetPosition += grafic.GetRowDim() * grafic.getNumRow() + 15 ;
            grafic = new DatiTabella();
            grafic.table = s134bis.Tables["Monitoraggio"];

            #region Dettaglio Patrimonio Monitorato       

            // Only rows whose Nota is not DBNull are converted; the flag is set if any of them is
            // true.
            bool hasNota = false;

            foreach (DataRow row in grafic.table.Rows)
            {
                if (!row["Nota"].Equals(DBNull.Value))
                    if (Convert.ToBoolean(row["Nota"])) hasNota = true;
            }

            grafic.setY(document.getLastPos() + OffSetPosition + 10);
            grafic.setX(document.getMargineLeft());
            grafic.setIsLinee(1);
            grafic.SetRowDim(20);
            grafic.setCellSpace(0);

            // Three columns: a 115-wide bold label with background, a 110-wide right-aligned
            // value, and a zero-width third column.
            grafic.setCell(115, TextAlign.Left, Globals.OpenTypeFontVerdanaB, true, 7);
            grafic.setCell(110, TextAlign.Right, Globals.OpenTypeFontVerdanaB, false,7);
            grafic.setCell(0, TextAlign.Left, Globals.OpenTypeFontVerdana, false,7);

            document.InsertTable(tabella.getTabella(grafic));

            OffSetPosition += grafic.GetRowDim() * grafic.getNumRow();
            #endregion

            #region Dettaglio Risorse apportate
            grafic = new DatiTabella();
            grafic.table = s134bis.Tables["RisorseApportate"];         

            grafic.setY(document.getLastPos() + OffSetPosition + 10);
            // Indented 35 points so the 40-wide grey band drawn at margin minus 4.5 sits to the
            // left of this table.
            grafic.setX(document.getMargineLeft() + 35);
            grafic.setCellSpace(0);
            grafic.setIsLinee(1);
            grafic.SetRowDim(20);

            grafic.setCell(80, TextAlign.Right, Globals.OpenTypeFontVerdana, true, 7);
            grafic.setCell(110, TextAlign.Right, Globals.OpenTypeFontVerdana, false, 7);

            // The third row (index 2) is copied into a detached row and removed, so it is not
            // printed here. Its two values reappear as the second row of Totali. RisorseApportate
            // must therefore have at least three rows.
            DataRow newRow1 = grafic.table.NewRow();
            DataRow rowOld = grafic.table.Rows[2];
            newRow1[0] = rowOld[0];
            newRow1[1] = rowOld[1];
            grafic.table.Rows.Remove(rowOld);
            document.InsertTable(tabella.getTabella(grafic));

            // Band height follows the rows left after the removal; with two rows of 20 it is 2 ×
            // 20 + 2.5 = 42.5.
            currentPage.Elements.Add(new Rectangle(document.getMargineLeft() - 4.5F, document.getLastPos() + OffSetPosition, 40, grafic.GetRowDim() * grafic.getNumRow() + 2.5F, new RgbColor(232,236,237), new RgbColor(232, 236, 237)));
            
            // Only the column definitions are cleared; the table and row height stay, so the next
            // line still measures RisorseApportate.
            grafic.CellClear();
            OffSetPosition += grafic.GetRowDim() * grafic.getNumRow() + 10;
            #endregion

            #region Dettaglio Totali

            DatiTabella grafic2 = new DatiTabella();
            // RigaFittizia is drawn as a thin separator: row height 2 and line width 2, placed 15
            // points above the running offset.
            grafic2.table = s134bis.Tables["RigaFittizia"];

            grafic2.setY(document.getLastPos() + OffSetPosition - 15);
            grafic2.setX(document.getMargineLeft());
            grafic2.setCellSpace(0);
            grafic2.setIsLinee(2);

            // This overload sets the font size to 9.
            grafic2.setCell(225, TextAlign.Left, Globals.OpenTypeFontVerdanaB, true);
            grafic2.SetRowDim(2);

            document.InsertTable(tabella.getTabella(grafic2));

            grafic = new DatiTabella();
            grafic.table = s134bis.Tables["Totali"];
            grafic.setY(document.getLastPos() + OffSetPosition + 5 + 1);
            grafic.setX(document.getMargineLeft());
            grafic.setCellSpace(0);
            grafic.setIsLinee(1);
            grafic.SetRowDim(20);

            grafic.setCell(115, TextAlign.Left, Globals.OpenTypeFontVerdanaB, true, 7);
            grafic.setCell(110, TextAlign.Right, Globals.OpenTypeFontVerdana, false, 7);

            // The value held from RisorseApportate becomes the second Totali row, right after the
            // total value in row 0.
            DataRow newRow3 = grafic.table.NewRow();
            newRow3[0] = newRow1[0];
            newRow3[1] = newRow1[1];
            grafic.table.Rows.InsertAt(newRow3, 1);

            // Gain/loss is row 0 plus row 1, each read as text with the euro sign stripped and
            // parsed in the current culture. A value that still fails to parse throws. For
            // example, 1500 and -1200 give 300, shown as "+" followed by the ConvertNum text and "
            // €". Zero or less gets no "+".
            DataRow newRowPerdita = grafic.table.NewRow();
            newRowPerdita[0] = "Guadagno/Perdita Totale";
            string totaleControvalore = grafic.table.Rows[0][1].ToString().Replace("€", "");
            string totaleRisorseApportate = grafic.table.Rows[1][1].ToString().Replace("€", "");
            double Perdita = double.Parse(totaleControvalore) + double.Parse(totaleRisorseApportate);
            string newPrice = conv.ConvertNum(Perdita).ToString() + " €";
            if (Perdita > 0)
                newPrice = "+" + newPrice;
            newRowPerdita[1] = newPrice;
            grafic.table.Rows.InsertAt(newRowPerdita, 2);

            string num = "";
            // After the two insertions, a fifth row holds the annualized figure. It is appended to
            // the fourth row's value after a <BR> with the text "su base annua", and the fifth row
            // is removed.
            if (grafic.table.Rows.Count >= 5)
            {
                num = "  (" + grafic.table.Rows[4][1].ToString() + " su base annua)";
                grafic.table.Rows[3][1] += "<BR>" + num;
                grafic.table.Rows.RemoveAt(4);
            }


            document.InsertTable(tabella.getTabella(grafic));
            OffSetPosition += grafic.GetRowDim() * grafic.getNumRow();

            #endregion

            // Combined with the addition above and the 95-point pull-back below, Totali's height
            // counts twice. With four rows of 20 the offset grows by 160 and then drops by 95, a
            // net 65.
            OffSetPosition += grafic.GetRowDim() * grafic.getNumRow();

            #region Dettaglio Rendimento del patrimonio monitorato e Risorse apportate

            float valRisorse;
            valRisorse = float.Parse("8,0");


            grafic.CellClear();

            #region Dettaglio rendimento in 12 mesi

            OffSetPosition -= 95;     

                    grafic = new DatiTabella();
                    // No row height is set on this new DatiTabella, so the default 23 applies.
                    // Both columns use the 9-point setCell overload.
                    grafic.table = s134bis.Tables["RendimentoAnnualizzato"];
                    grafic.setY(document.getLastPos() + OffSetPosition);
                    grafic.setX(document.getMargineLeft());
                    grafic.setCellSpace(0f);
                    grafic.setIsLinee(2);
      
                    grafic.setCell(200, TextAlign.Left, Globals.OpenTypeFontVerdanaB, true);
                    grafic.setCell(125, TextAlign.Right, Globals.OpenTypeFontVerdana, false);

                document.InsertTable(tabella.getTabella(grafic));
                OffSetPosition += grafic.GetRowDim() * grafic.getNumRow();
            
            #endregion
            #endregion

            // The footnote needs both a flagged Monitoraggio row and HasSelectedPatrimNonRap set
            // from outside.
            if (hasNota && _hasselectedpatrimnonrap)
            {
                addNota(document);
            }
        }

        /// <summary>
        /// Steps run in this order: title, intro header, descriptive text, the left tables, then
        /// the chart beside them and its legend. The section ends by setting the document position
        /// to a fixed value.
        /// </summary>
        public void writeSezione(DataThread dataThread)
        {
            DocumentPDF document = (DocumentPDF)dataThread.DocumentPDF;
            DataSetS134BIS s134bis = (DataSetS134BIS)dataThread.Data.DatiSezione;
            string testoIntro = "";
            document.setSezTitolo(dataThread.SezioneReport.Titolo, true);

            // Compares case-insensitively. Outside the "inv" area, or for the "progetto
            // investimento" project, the main intro is used: the position is moved up 12 and
            // /$AREA$/ is replaced. Otherwise the alternative intro is used with /$PROGETTO$/
            // replaced by the project.
            if (dataThread.Area.ToLower() != "inv" || (dataThread.Area.ToLower() == "inv" && dataThread.SezioneReport.NomeProgetto.ToLower() == "progetto investimento"))
            {
                document.setLastPos(-12);
                testoIntro = dataThread.SezioneReport.TestoIntroduttivo;
                testoIntro = testoIntro.Replace("/$AREA$/", dataThread.SezioneReport.AreaProgettoDescrizione);
            }
            else
            {
                testoIntro = dataThread.SezioneReport.TestoIntroduttivoAlternativo;
                testoIntro = testoIntro.Replace("/$PROGETTO$/", dataThread.Progetto);
            }

            string testo = "Il grafico riporta l’andamento nel tempo del controvalore rispetto alle risorse da lei apportate, al netto delle cedole e dividendi incassati, a partire dalla data di attivazione del monitoraggio.";
            document.setChapterHeader(testoIntro, 0, 520, 8);

      
            document.writeText(document.getMargineLeft() - 5, document.getLastPos() - 19, testo, 8, 520, TextAlign.Justify);
           
            DatiTabella grafic = new DatiTabella();

            writeSezioneGraficLeft( dataThread );

            #region Grafico
            CombinationChart grafico = new CombinationChart(320, 200, Resolution);
            grafic.table = s134bis.Tables["DatiGrafico"];
            // The date range comes from the first and last rows, so DatiGrafico must be non-empty
            // and ordered by Data.
            DateTime MinimoDataGrafico = Convert.ToDateTime(grafic.table.Rows[0]["Data"]);
            DateTime MassimoDataGrafico = Convert.ToDateTime(grafic.table.Rows[grafic.table.Rows.Count - 1]["Data"]);
            TimeSpan Periodo = MassimoDataGrafico.Subtract(MinimoDataGrafico);

            // If checkMargin reports true for the chart height less 100, a page is added before
            // the chart is placed.
            if (document.checkMargin((float)(grafico.Height.Value - 100)))
                document.addPage();

            double numDays = MassimoDataGrafico.Subtract(MinimoDataGrafico).TotalDays;
            grafico.DocumentPDF = document;
            // 225 matches the width of the left table column.
            grafico.PositionX = (int)(document.getMargineLeft() + 225);
            grafico.PositionY = (int)(document.getLastPos() + 2);
            
            grafico.TabIndex = 10;
            grafico.BorderLineWidth = 0;
            ChartArea ChartArea = new ChartArea();
            ChartArea.Name = "Default";

            ChartArea.Area3DStyle.WallWidth = 0;
            ChartArea.BackColor = Color.FromArgb(255, 255, 255);
            ChartArea.BorderColor = Color.Empty;
            ChartArea.BorderWidth = 0;

            #region  grafico: asse X

            ChartArea.AxisX.LabelsAutoFit = false;
           
            ChartArea.AxisX.Margin = false;
            ChartArea.AxisX.MinorGrid.Enabled = false;
            ChartArea.AxisX.MajorGrid.Enabled = false;
            ChartArea.AxisX.MinorTickMark.Enabled = false;
            ChartArea.AxisX.LabelStyle.Enabled = true;
            ChartArea.AxisX.LabelStyle.Font = new Font("verdana", 4);            
            ChartArea.AxisX.IntervalType = DateTimeIntervalType.Days;
            
            ChartArea.AxisX.LabelStyle.Format = "d";
            // The axis is padded by 1/200 of the period before and 1/100 after. A 200-day period
            // gets 1 day before and 2 after, and a label every 200 / 6 ≈ 33 days. Under 10 days,
            // labels are daily.
            ChartArea.AxisX.Minimum = MinimoDataGrafico.AddDays(-Periodo.TotalDays / 200d).ToOADate();
            ChartArea.AxisX.Maximum = MassimoDataGrafico.AddDays(Periodo.TotalDays / 100d).ToOADate();
            if (numDays < 10)
                ChartArea.AxisX.Interval = 1;
            else
                ChartArea.AxisX.Interval = Periodo.TotalDays / 6d;
            #endregion

            #region grafico: asse Y
            ChartArea.AxisY.Margin = false;
            ChartArea.AxisY.LabelsAutoFit = false;
           
            ChartArea.AxisY.MinorGrid.Enabled = false;
            ChartArea.AxisY.MajorGrid.LineColor = Color.Gray;
            ChartArea.AxisY.MajorGrid.LineStyle = ChartDashStyle.Dash;
            ChartArea.AxisY.MajorGrid.Enabled = true;
            ChartArea.AxisY.MinorTickMark.Size = 2;
            ChartArea.AxisY.LabelStyle.Format = "C";
            ChartArea.AxisY.LabelStyle.Font = new Font("verdana", 5);
            
            #region gestione asse y (max e min)           
            decimal max, max1;
            // Max and min are taken across both plotted columns, so the axis covers both series.
            max = Convert.ToDecimal(grafic.table.Compute("Max(Controvalore)", string.Empty));
            max1 = Convert.ToDecimal(grafic.table.Compute("Max(RisorseAssociate)", string.Empty));

            if (max < max1)
                max = max1;
            decimal min, min1;
            min = Convert.ToDecimal(grafic.table.Compute("Min(Controvalore)", string.Empty));
            min1 = Convert.ToDecimal(grafic.table.Compute("Min(RisorseAssociate)", string.Empty));

            if (min > min1)
                min = min1;

            max = Math.Ceiling(max);

            min = Math.Ceiling(min);

            // The margin is 10% of the ceiling of the maximum; for example, a maximum of 50,000
            // gives 5,000, so 55,000 before rounding up.
            decimal separatore = max / 100 * 10;

            double max2 = (double)max + (double)separatore;

            // A non-positive maximum is replaced by 10 so the axis keeps a positive range.
            if (max2 <= 0)
                max2 = 10;
            else
                max2 = LibFunction.ArrotondaAxis((double)max2, LibFunction.tipoArrotondamento.eccesso);

            double min2;
            // If the margin would push the lower bound below zero, the axis starts at 0.
            if ((double)min - (double)separatore < 0)
                min2 = 0;
            else
                min2 = LibFunction.ArrotondaAxis((double)min - (double)separatore, LibFunction.tipoArrotondamento.difetto);

            int valori = 6;
            // Divided by 1000 because plotted values are in thousands, matching the "Importi x
            // 1.000" label.
            max2 = max2 / 1000;
            min2 = min2 / 1000;
            double increment = LibFunction.ArrotondaAxis((max2 - min2) / valori, LibFunction.tipoArrotondamento.eccesso);

            // A zero step is widened by raising the maximum 10% and recomputing.
            if (increment == 0)
            {
                max2 = max2 * 1.1 ;
                increment = LibFunction.ArrotondaAxis((max2 - min2) / valori, LibFunction.tipoArrotondamento.eccesso);
            }

            // The top is min2 plus six whole steps, so it lies on a gridline and may exceed max2.
            ChartArea.AxisY.Maximum = min2 + increment * valori;
            ChartArea.AxisY.Minimum = min2;
            ChartArea.AxisY.Interval = increment;

            #endregion

            #endregion
            grafico.Area = ChartArea;
            // Clone copies only the schema; RilevazioneEffettiva marks a real observation (1) or a
            // carried-forward day (0).
            DataTable dtgrafico = grafic.table.Clone();
            dtgrafico.TableName = "DatiGrafico";
            dtgrafico.Columns.Add("RilevazioneEffettiva", typeof(short));
            DateTime min3 = MinimoDataGrafico;
            double num = 1d;
            DataRow drPrecedente = null;
            DataRow[] drDatiGiornata;
            // Inclusive loop, one output row per calendar day from the first to the last date.
            for (int i = 0; i <= numDays; i++)
            {
                string dataLeggibile = min3.ToShortDateString();
                // Rows are matched by the short-date text; single quotes are doubled for the
                // filter expression.
                drDatiGiornata = grafic.table.Select(" data  = '" + dataLeggibile.Replace("'", "''") + "'");
                if (drDatiGiornata.Length > 0)
                {
                    drPrecedente = drDatiGiornata[0];
                    DataRow dr1 = dtgrafico.NewRow();
                    string Div = Convert.ToString((Convert.ToDecimal(drDatiGiornata[0]["Controvalore"]) / 1000));                    
                    dr1["Controvalore"] = Convert.ToString(Convert.ToDecimal(drDatiGiornata[0]["Controvalore"]) / 1000);                    
                    string Div2 = Convert.ToString((Convert.ToDecimal(drDatiGiornata[0]["RisorseAssociate"]) / 1000));
                    dr1["RisorseAssociate"] = Convert.ToString(Convert.ToDecimal(drDatiGiornata[0]["RisorseAssociate"]) / 1000);
                    dr1["Data"] = drDatiGiornata[0]["Data"];
                    dr1["Need_Area"] = drDatiGiornata[0]["Need_Area"];
                    dr1["NomeProgetto"] = drDatiGiornata[0]["NomeProgetto"];
                    dr1["RilevazioneEffettiva"] = 1;
                    dtgrafico.Rows.Add(dr1);
                }
                else
                {
                    DataRow dr1 = dtgrafico.NewRow();                    
                    string Div = Convert.ToString((Convert.ToDecimal(drPrecedente["Controvalore"]) / 1000));                    
                    dr1["Controvalore"] = Convert.ToString(Convert.ToDecimal(drPrecedente["Controvalore"]) / 1000);                    
                    dr1["RisorseAssociate"] = Convert.ToString(Convert.ToDecimal(drPrecedente["RisorseAssociate"]) / 1000);
                    dr1["Data"] = Convert.ToDateTime(dataLeggibile);
                    dr1["Need_Area"] = drPrecedente["Need_Area"];
                    dr1["NomeProgetto"] = drPrecedente["NomeProgetto"];
                    dr1["RilevazioneEffettiva"] = 0;
                    dtgrafico.Rows.Add(dr1);
                }
                min3 = min3.AddDays(num);
            }

            grafico.Datasource = dtgrafico;

            //serie                                                                        

            ArrayList _chartSeries = new ArrayList();
            #region serie grafico
            // Contributed resources are plotted as columns and the monitored value as a 3-wide
            // step line, both bound to dtgrafico columns by name.
            Series s = new Series("Risorse apportate");
            s.Color = Color.Aquamarine;
            s.Type = SeriesChartType.StackedColumn;
            s.SetAttribute("AxisXColumnName", "Data");
            s.SetAttribute("AxisYColumnName", "RisorseAssociate");
            s.ValueMembersY = s.ValueMembersY;
            _chartSeries.Add(s);

            Series s2 = new Series("Controvalore monitorato");
            s2.Color = Color.Blue;
            s2.Type = SeriesChartType.StepLine;
            s2.SetAttribute("AxisXColumnName", "Data");
            s2.SetAttribute("AxisYColumnName", "Controvalore");
            s2.ValueMembersY = s2.ValueMembersY;
            s2.BorderWidth = 3;
            _chartSeries.Add(s2);

            #endregion

            grafico.ChartSeries = _chartSeries;
            grafico.ShowValueInChart = false;
            // The built-in legend is off; lines and labels below draw it by hand in the same
            // colors.
            grafico.ChartLegend.Enabled = false;
            grafico.Draw();
            #region coordinate pdf: legenda (etichette e colori)
            Assembly style = Assembly.GetExecutingAssembly();

            ImportedPage currentPage = document.getCurrentPage();

            currentPage.Elements.Add(new ceTe.DynamicPDF.PageElements.Label("Importi x 1.000", document.getMargineLeft() + 450, document.getLastPos(), 512, 12, Globals.OpenTypeFontVerdana, 7));


            int positiveShiftPosition = -3;
            // Legend swatches are 15 by 1 lines about 202 points below the position, just under
            // the 200-high chart.
            currentPage.Elements.Add(new Rectangle(document.getMargineLeft() + 265, document.getLastPos() + positiveShiftPosition + 205, 15, 1, new RgbColor(Color.Blue.R, Color.Blue.G, Color.Blue.B), new RgbColor(Color.Blue.R, Color.Blue.G, Color.Blue.B)));
            currentPage.Elements.Add(new ceTe.DynamicPDF.PageElements.Label("Controvalore Monitorato", document.getMargineLeft() + 285, document.getLastPos() + positiveShiftPosition + 200, 512, 12, Globals.OpenTypeFontVerdana, 8));

            currentPage.Elements.Add(new Rectangle(document.getMargineLeft() + 420, document.getLastPos() + positiveShiftPosition + 205, 15, 1, new RgbColor(Color.Aquamarine.R, Color.Aquamarine.G, Color.Aquamarine.B), new RgbColor(Color.Aquamarine.R, Color.Aquamarine.G, Color.Aquamarine.B)));
            currentPage.Elements.Add(new ceTe.DynamicPDF.PageElements.Label("Risorse apportate", document.getMargineLeft() + 440, document.getLastPos() + positiveShiftPosition + 200, 512, 12, Globals.OpenTypeFontVerdana, 8));
            #endregion

            float gheight = (float)grafico.Height.Value;
            // Sets the document's position to a fixed 163 after the chart.
            document.setLastPos(163);
            #endregion
        }


        /// <summary>
        /// Text-only variant: it adds a page when checkMargin(30) is true, prints TestoIntroduttivo
        /// as chapter header, records "S134bis" as the last printed section, and starts a new page.
        /// </summary>
        public void writeSezioneFormatoSoloTesto(DataThread dataThread) 
        {
            DocumentPDF document = (DocumentPDF)dataThread.DocumentPDF;

            //add new pgage
            if (document.checkMargin(30)) document.addPage();

            ImportedPage currentPage = document.getCurrentPage();

            document.setChapterHeader( _testointroduttivo);
            dataThread.UltimaSezioneStampata = "S134bis";
            document.addPage();
            
        }

        /// <summary>
        /// Fills Controvalore linearly between consecutive rows flagged RilevazioneEffettiva = 1.
        /// With value 100 at index 3 and 140 at index 7, the step is 40 / 4 = 10, so rows 4 to 6
        /// become 110, 120 and 130. Controvalore must hold decimals for the casts.
        /// </summary>
        private void setFattoreMoltiplicativo(DataTable dataTable)
        {
            DataRow[] dataRows = dataTable.Select(" RilevazioneEffettiva = 1");
            int indexOfRow1 = 0;
            int indexOfRow2 = 0;
            int differenzaIndex = 0;
            decimal controValore1;
            controValore1 = default(decimal);
            decimal controValore2;
            controValore2 = default(decimal);
            decimal splitValore;
            splitValore = default(decimal);
            for (int row = 0; row < dataRows.Length; row++)
            {
                if (row + 1 < dataRows.Length)
                {
                    indexOfRow1 = dataTable.Rows.IndexOf(dataRows[row]);
                    indexOfRow2 = dataTable.Rows.IndexOf(dataRows[row + 1]);
                    if (indexOfRow1 + 1 < indexOfRow2)
                    {
                        controValore1 = (decimal)dataTable.Rows[indexOfRow1]["Controvalore"];
                        controValore2 = (decimal)dataTable.Rows[indexOfRow2]["Controvalore"];
                        differenzaIndex = indexOfRow2 - indexOfRow1;
                        splitValore = (controValore2 - controValore1) / differenzaIndex;
                       
                        for (int i = indexOfRow1+1; i < indexOfRow2 ; i ++ )
                        {
                            dataTable.Rows[i]["Controvalore"] = (decimal)dataTable.Rows[i - 1]["Controvalore"] +splitValore ;
                        }
                    }
                }
            }
            
        }

    }
}
