/*
 * Renders one PDF section: a combination chart of two daily money series, with Controvalore as a
 * step line and RisorseAssociate as stacked columns, and a hand-drawn legend beneath it.
 * writeSezione reads the DatiGrafico table from the thread's DataSetS84 and derives both axis
 * ranges from its dates and values. It then rebuilds the table with one row per calendar day,
 * carrying the last real values across missing days. The chart is positioned from the document's
 * margin and last position, and it is drawn before the legend elements are added to the current
 * page. The title and intro text are written first, so they must be set before writeSezione runs.
 */
using System;
using System.Collections;
using System.Web.UI.WebControls;
using System.Reflection;
using ceTe.DynamicPDF.Merger;
using GardaZa.Utilities;
using System.Data;
using System.Linq;
using Dundas.Charting.WebControl;
using PDFGenerator;
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.Presentation.Section;
using PDFGenerator.Presentation.Section.Tables;
using PDFGenerator.Presentation.Section.Charts;
using PDFGenerator.BusinessLayer;

public class S84 : ISezione
{
    #region private
    /// <summary>
    /// Section title passed to document.setTitolo at the start of writeSezione and replaced through
    /// setTitolo.
    /// </summary>
    private string Titolo = " ";
    /// <summary>
    /// Resolution handed to the CombinationChart built in writeSezione.
    /// </summary>
    private int Resolution = 300;
    private string _testointroduttivo = "";
    #endregion

    /// <summary>
    /// Recupera e setta il testo dell' introduzione
    /// </summary>
    public string TestoIntroduttivo
    {
        get { return _testointroduttivo; }
        set { _testointroduttivo = value; }
    }

    /// <summary>
    /// Setta il titolo della sezione
    /// </summary>
    /// <param name="label" type="string">
    ///     <para>
    ///         Descrizione del titolo.
    ///     </para>
    /// </param>
    public void setTitolo(string label)
    {
        Titolo = label;
    }

    /// <summary>
    /// Scrive la sezione all'interno del documento dataThread.DocumentPDF.
    /// </summary>
    /// <param name="dataThread" type="PDFGenerator.Business.DataThread">
    ///     <para>
    ///         Variabile che contiene un thread selezionato all'interno dell'oggetto PDFGenerator.Configuration.Business.EntityDataContext.ListaDataThread.
    ///     </para>
    /// </param>
    public void writeSezione(DataThread dataThread)
    {
        DocumentPDF document = dataThread.DocumentPDF;
        // The section data must be a DataSetS84 with a DatiGrafico table, or the cast throws
        // InvalidCastException.
        DataSetS84 dataset = (DataSetS84)dataThread.Data.DatiSezione;

        DatiTabella datiTab = new DatiTabella();
        // The chart is 500 by 200 pixels, and its height also drives the page-break check and the
        // final last position.
        CombinationChart chart = new CombinationChart(Unit.Pixel(500), Unit.Pixel(200), Resolution);

        datiTab.table = dataset.Tables["DatiGrafico"];
        // The first and last rows give the date range, so DatiGrafico must hold at least one row
        // and be ordered by Data; Rows[0] throws on an empty table.
        DateTime dataInizio = Convert.ToDateTime(datiTab.table.Rows[0]["Data"]);
        DateTime dataFine = Convert.ToDateTime(datiTab.table.Rows[datiTab.table.Rows.Count - 1]["Data"]);
        TimeSpan nroGiorni = dataFine.Subtract(dataInizio);
        // When checkMargin returns true for the chart height less 100 (here 100), a new page is
        // added before the title and chart are written.
        if (document.checkMargin(Convert.ToSingle(chart.Height.Value - 100))) document.addPage();
        // This is the same value as nroGiorni.TotalDays; it bounds the day-by-day loop below and
        // picks the X interval.
        double nroPassi = dataFine.Subtract(dataInizio).TotalDays;

        document.setTitolo(Titolo);
        document.setChapterHeader(_testointroduttivo);
        chart.DocumentPDF = document;
        chart.PositionX = (int)document.getMargineLeft();
        // The chart starts 15 units above the document's current last position, at the left
        // margin.
        chart.PositionY = (int)document.getLastPos() - 15;
        chart.TabIndex = 10;
        chart.BorderLineWidth = 0;


        #region Area
        ChartArea myChartArea = new ChartArea("Default");
        myChartArea.Area3DStyle.WallWidth = 0;
        myChartArea.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
        myChartArea.BorderColor = System.Drawing.Color.Empty;
        myChartArea.BorderWidth = 0;

        #region Assi

        myChartArea.AxisX.LabelsAutoFit = false;
        myChartArea.AxisX.Margin = false;
        myChartArea.AxisX.MinorGrid.Enabled = false;
        myChartArea.AxisX.MajorGrid.Enabled = false;
        myChartArea.AxisX.MinorTickMark.Enabled = false;
        myChartArea.AxisX.LabelStyle.Enabled = true;
        myChartArea.AxisX.LabelStyle.Font = new System.Drawing.Font("verdana", 5);
        myChartArea.AxisX.IntervalType = DateTimeIntervalType.Days;
        myChartArea.AxisX.LabelStyle.Format = "d";
        // The X range is padded by a 200th of the span before the first date and a 100th after the
        // last, so a 100-day span starts half a day early and ends one day late.
        myChartArea.AxisX.Minimum = dataInizio.AddDays(-(nroGiorni.TotalDays) / 200).ToOADate();
        myChartArea.AxisX.Maximum = dataFine.AddDays(nroGiorni.TotalDays / 100).ToOADate();
        // Spans under 10 days get a label every day, and longer ones get about six intervals; for
        // example, 60 days gives a 10-day step.
        if (nroPassi < 10)
            myChartArea.AxisX.Interval = 1;
        else
            myChartArea.AxisX.Interval = nroGiorni.TotalDays / 6;
        myChartArea.AxisY.Margin = false;
        myChartArea.AxisY.LabelsAutoFit = false;
        myChartArea.AxisY.MinorGrid.Enabled = false;
        myChartArea.AxisY.MajorGrid.LineColor = System.Drawing.Color.Gray;
        myChartArea.AxisY.MajorGrid.LineStyle = ChartDashStyle.Dash;
        myChartArea.AxisY.MajorGrid.Enabled = true;
        myChartArea.AxisY.MinorTickMark.Size = 2;
        myChartArea.AxisY.LabelStyle.Format = "C";
        myChartArea.AxisY.LabelStyle.Font = new System.Drawing.Font("verdana", 6);

        // The upper bound is the larger of the two columns' maxima and the lower bound the smaller
        // of their minima, so both series fit on one Y axis.
        decimal valoreAssePositivoController = Convert.ToDecimal(datiTab.table.Compute("Max(Controvalore)", string.Empty));
        decimal valoreAssePositivoRisorse = Convert.ToDecimal(datiTab.table.Compute("Max(RisorseAssociate)", string.Empty));
        decimal valoreAssePositivo = (valoreAssePositivoController < valoreAssePositivoRisorse) ? valoreAssePositivoRisorse : valoreAssePositivoController;

        decimal valoreAsseNegativoController = Convert.ToDecimal(datiTab.table.Compute("Min(Controvalore)", string.Empty));
        decimal valoreAsseNegativoRisorse = Convert.ToDecimal(datiTab.table.Compute("Min(RisorseAssociate)", string.Empty));
        decimal valoreAsseNegativo = (valoreAsseNegativoController < valoreAsseNegativoRisorse) ? valoreAsseNegativoController : valoreAsseNegativoRisorse;

        valoreAssePositivo = Math.Ceiling(valoreAssePositivo);
        valoreAsseNegativo = Math.Ceiling(valoreAsseNegativo);
        // The padding is 10% of the rounded maximum, added above the top and taken from the
        // bottom; for example, max 950 and min 200 give padding 95, so 1045 and 105 before
        // ArrotondaAxis.
        decimal fattoreCorrezione = (valoreAssePositivo / 100) * 10;

        double valAssePos = System.Convert.ToDouble(valoreAssePositivo + fattoreCorrezione);

        // A non-positive top falls back to 10 so the axis still has height.
        if (valAssePos <= 0)
            valAssePos = 10;
        else
            valAssePos = LibFunction.ArrotondaAxis(valAssePos, LibFunction.tipoArrotondamento.eccesso);

        double valAsseNeg;
        // The lower bound is clamped at 0, so the Y axis never starts below zero even when the
        // values are negative.
        if (System.Convert.ToDouble(valoreAsseNegativo - fattoreCorrezione) < 0)
        {
            valAsseNeg = 0;
        }
        else
        {
            valAsseNeg = LibFunction.ArrotondaAxis(System.Convert.ToDouble(valoreAsseNegativo - fattoreCorrezione), LibFunction.tipoArrotondamento.difetto);
        }

        int passoFissoN = 6;
        // The range is split into passoFissoN equal steps rounded by ArrotondaAxis; if that rounds
        // to 0, the top is raised by 10% and the step is recomputed once.
        double passoN = LibFunction.ArrotondaAxis((valAssePos - valAsseNeg) / passoFissoN, LibFunction.tipoArrotondamento.eccesso);
        if (passoN == 0)
        {
            valAssePos *= 1.1;
            passoN = LibFunction.ArrotondaAxis((valAssePos - valAsseNeg) / passoFissoN, LibFunction.tipoArrotondamento.eccesso);
        }


        // The maximum is rebuilt from the step so the axis holds exactly six intervals, which
        // means it may differ from valAssePos.
        myChartArea.AxisY.Maximum = valAsseNeg + passoN * passoFissoN;
        myChartArea.AxisY.Minimum = valAsseNeg;
        myChartArea.AxisY.Interval = passoN;

        chart.Area = myChartArea;
        #endregion

        //Definire un nuovo datasource su cui le date non sono contigue per eventuale 
        //propagazione dei valori di controvalore in caso di date non rilevate.
        DataTable dsNuovo = datiTab.table.Clone();
        dsNuovo.TableName = "DatiGrafico";
        // Each rebuilt row is marked 1 for a date present in the source and 0 for a filled-in day.
        dsNuovo.Columns.Add("RilevazioneEffettiva", typeof(System.Int16));
        DateTime dataTemporanea = dataInizio;

        double passo = 1;

        DataRow valoreDestra = null;
        // The loop runs once per calendar day from dataInizio with both ends included, so a 3-day
        // span gives 4 rows.
        for (int ind = 0; ind <= nroPassi; ind++)
        {
            string quant = dataTemporanea.ToShortDateString();
            // The source row is matched by its short date string, with quotes doubled for the
            // filter syntax, and only the first match per day is used.
            DataRow[] dr = datiTab.table.Select(" data  = '" + quant.Replace("'", "''") + "'");
            if (dr.Length != 0)
            {
                // This row is remembered so that later missing days can copy from the latest real
                // row.
                valoreDestra = dr[0];
                #region riempimento datatable
                DataRow newRow = dsNuovo.NewRow();
                newRow["Controvalore"] = dr[0]["Controvalore"];
                newRow["RisorseAssociate"] = dr[0]["RisorseAssociate"];
                newRow["Data"] = dr[0]["Data"];
                newRow["Need_Area"] = dr[0]["Need_Area"];
                newRow["NomeProgetto"] = dr[0]["NomeProgetto"];
                newRow["RilevazioneEffettiva"] = 1;
                dsNuovo.Rows.Add(newRow);
                #endregion
            }
            else
            {
                #region riempimento datatable
                DataRow newRow3 = dsNuovo.NewRow();
                // A missing day repeats all values of the last real row under its own date; this
                // relies on the first day having a source row, since otherwise valoreDestra is
                // still null.
                newRow3["Controvalore"] = valoreDestra["Controvalore"];
                newRow3["RisorseAssociate"] = valoreDestra["RisorseAssociate"];
                newRow3["Data"] = Convert.ToDateTime(quant);
                newRow3["Need_Area"] = valoreDestra["Need_Area"];
                newRow3["NomeProgetto"] = valoreDestra["NomeProgetto"];
                newRow3["RilevazioneEffettiva"] = 0;
                dsNuovo.Rows.Add(newRow3);
                #endregion
            }

            dataTemporanea = dataTemporanea.AddDays(passo);
        }
        // The chart plots the filled table, so the step line stays flat across days with no data.
        chart.Datasource = dsNuovo;


        #region Serie
        ArrayList series = new ArrayList();

        // Resources are drawn as stacked columns and Controvalore as a thicker step line, both
        // keyed on the Data column through SetAttribute.
        Dundas.Charting.WebControl.Series s = new Dundas.Charting.WebControl.Series("Risorse apportate");
        s.Color = System.Drawing.Color.Aquamarine;
        s.Type = SeriesChartType.StackedColumn;
        s.SetAttribute("AxisXColumnName", "Data");
        s.SetAttribute("AxisYColumnName", "RisorseAssociate");
        series.Add(s);

        Dundas.Charting.WebControl.Series sControvalore = new Dundas.Charting.WebControl.Series("Controvalore monitorato");
        sControvalore.Color = System.Drawing.Color.Blue;
        sControvalore.Type = SeriesChartType.StepLine;
        sControvalore.SetAttribute("AxisXColumnName", "Data");
        sControvalore.SetAttribute("AxisYColumnName", "Controvalore");
        sControvalore.BorderWidth = 3;
        series.Add(sControvalore);


        chart.ChartSeries = series;

        #endregion

        chart.ShowValueInChart = false;
        // The built-in legend is off because a legend is drawn by hand after the chart.
        chart.ChartLegend.Enabled = false;
        #endregion

        // Drawing must follow the area, data source and series setup, since it uses all of them.
        chart.Draw();

        //Aggiunta Immagini e dicitura per legenda
        Assembly executingAssembly = Assembly.GetExecutingAssembly();
        // The legend images come from embedded resources whose names are read from the app
        // settings keys ImmagineA_S83, ImmagineB_S83 and ImmagineC_S83.
        System.IO.Stream fs = executingAssembly.GetManifestResourceStream(UtilityManager.getAppSetting("ImmagineA_S83"));
        System.IO.Stream fs2 = executingAssembly.GetManifestResourceStream(UtilityManager.getAppSetting("ImmagineB_S83"));
        System.IO.Stream fs3 = executingAssembly.GetManifestResourceStream(UtilityManager.getAppSetting("ImmagineC_S83"));

        ImportedPage page = document.getCurrentPage();
        // This moves the legend rows up by 3 units; each entry is a short colored bar matching its
        // series, a label and an image, laid out left to right from the left margin at fixed
        // offsets below the last position.
        int aggiuntaAsseY = -3;
        page.Elements.Add(new ceTe.DynamicPDF.PageElements.Rectangle(document.getMargineLeft() + 95, document.getLastPos() + 185 + aggiuntaAsseY, 15, 1, new ceTe.DynamicPDF.RgbColor(System.Drawing.Color.Blue.R, System.Drawing.Color.Blue.G, System.Drawing.Color.Blue.B),
                                                                            new ceTe.DynamicPDF.RgbColor(System.Drawing.Color.Blue.R, System.Drawing.Color.Blue.G, System.Drawing.Color.Blue.B)));
        page.Elements.Add(new ceTe.DynamicPDF.PageElements.Label("Controvalore monitorato", document.getMargineLeft() + 115, document.getLastPos() + 180 + aggiuntaAsseY, 512, 12, PDFGenerator.Globals.OpenTypeFontVerdana, 9));
        page.Elements.Add(new ceTe.DynamicPDF.PageElements.Image(fs, document.getMargineLeft() + 230, document.getLastPos() + 180 + aggiuntaAsseY, 0.15f));

        page.Elements.Add(new ceTe.DynamicPDF.PageElements.Rectangle(document.getMargineLeft() + 270, document.getLastPos() + 185 + aggiuntaAsseY, 15, 1, new ceTe.DynamicPDF.RgbColor(System.Drawing.Color.Aquamarine.R, System.Drawing.Color.Aquamarine.G, System.Drawing.Color.Aquamarine.B),
                                                                        new ceTe.DynamicPDF.RgbColor(System.Drawing.Color.Aquamarine.R, System.Drawing.Color.Aquamarine.G, System.Drawing.Color.Aquamarine.B)));
        page.Elements.Add(new ceTe.DynamicPDF.PageElements.Label("Risorse apportate", document.getMargineLeft() + 290, document.getLastPos() + 180 + aggiuntaAsseY, 512, 12, PDFGenerator.Globals.OpenTypeFontVerdana, 9));
        page.Elements.Add(new ceTe.DynamicPDF.PageElements.Image(fs2, document.getMargineLeft() + 380, document.getLastPos() + 180 + aggiuntaAsseY, 0.15f));

        page.Elements.Add(new ceTe.DynamicPDF.PageElements.Rectangle(document.getMargineLeft() + 396, document.getLastPos() + 185, 5, 1, ceTe.DynamicPDF.CmykColor.Black, ceTe.DynamicPDF.CmykColor.Black));
        page.Elements.Add(new ceTe.DynamicPDF.PageElements.Image(fs3, document.getMargineLeft() + 407, document.getLastPos() + 180 + aggiuntaAsseY, 0.15f));

        // The chart height, 200, is recorded as the document's last position after the section.
        float posY = (float)chart.Height.Value;
        document.setLastPos(posY);
    }


    /// <summary>
    /// Setta il fattore moltiplicativo per i valori delle risorse Associate all'interno del datatable utilizzato per il grafico
    /// </summary>
    /// <param name="dataTable" type="datatable">
    ///     <para>
    ///         datatable con i dati delle risorse associate da poter trattare
    ///     </para>
    /// </param>
    private void setFattoreMoltiplicativo(DataTable dataTable)
    {
        //Selezionare Tutti i dati reali nel dt del controvalore             
        DataRow[] rowsControValore = dataTable.Select(" RilevazioneEffettiva = 1");
        // This method linearly interpolates Controvalore across the filled-in rows of a table
        // built like dsNuovo, between each pair of consecutive real rows (RilevazioneEffettiva =
        // 1), overwriting the carried-forward values in place.
        int indiceReale1 = 0;
        int indiceReale2 = 0;
        int differenzaRighe = 0;
        decimal valore1 = new decimal();
        decimal valore2 = new decimal();
        decimal valoreMoltiplicativo = new decimal();
        for (int ind = 0; ind < rowsControValore.Length; ind++)
        {
            if (ind + 1 < rowsControValore.Length)
            {
                // The interpolation assumes the selected rows come back in table order, so that
                // each consecutive pair brackets its own gap.
                indiceReale1 = dataTable.Rows.IndexOf(rowsControValore[ind]);
                indiceReale2 = dataTable.Rows.IndexOf(rowsControValore[ind + 1]);
                // Only pairs with at least one filled row between them are changed, and adjacent
                // real rows are left alone.
                if (indiceReale1 + 1 < indiceReale2)
                {
                    valore1 = Convert.ToDecimal(dataTable.Rows[indiceReale1]["Controvalore"]);
                    valore2 = Convert.ToDecimal(dataTable.Rows[indiceReale2]["Controvalore"]);
                    differenzaRighe = indiceReale2 - indiceReale1;
                    // Each gap row adds an equal share of the difference to the row before it; for
                    // example, real rows at indexes 2 and 5 holding 100 and 160 give a step of 20,
                    // so rows 3 and 4 become 120 and 140.
                    valoreMoltiplicativo = (valore2 - valore1) / differenzaRighe;
                    for (int indice = indiceReale1 + 1; indice < indiceReale2; indice++)
                    {
                        dataTable.Rows[indice]["Controvalore"] = Convert.ToDecimal(dataTable.Rows[indice - 1]["Controvalore"]) + valoreMoltiplicativo;
                    }
                }
            }
        }
    }
}
