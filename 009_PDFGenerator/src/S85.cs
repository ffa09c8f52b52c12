using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI.WebControls;
using ceTe.DynamicPDF.Merger;
using GardaZa.Utilities;
using PDFGenerator;
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.BusinessLayer;
using PDFGenerator.Presentation.Section;
using PDFGenerator.Presentation.Section.Tables;
using PDFGenerator.Presentation.Section.Charts;
using System.Collections;
using Dundas.Charting.WebControl;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

public class S85 : ISezione
{
    #region private
    private string Titolo = " ";
    private int Resolution = 300;
    private string _testointroduttivo = "";
    private bool _IncludiScenarioMedio;
    #endregion

    #region Metodi Pubblici
    /// <summary>
    /// Recupera e setta il testo dell' introduzione
    /// </summary>
    public string TestoIntroduttivo
    {
        get { return _testointroduttivo; }
        set { _testointroduttivo = value; }
    }

    /// <summary>
    /// Metodo che restituisce il valore massimo all'interno dell'arrayList
    /// </summary>
    /// <param name="arrList" type="System.Collections.ArrayList">
    ///     <para>
    ///         Array che contiene i valori decimali su cui effettuare i controlli del massimo
    ///     </para>
    /// </param>
    /// <returns></returns>
    public static object GetMaxValue(ArrayList arrList)
    {
        // myCopy is the same list, not a copy, so the caller's list ends up sorted in descending
        // order. An empty list throws, and every element must be of one comparable type.
        ArrayList myCopy = arrList;
        myCopy.Sort();
        myCopy.Reverse();
        return myCopy[0];
    }

    /// <summary>
    /// Metodo che restituisce il valore minimo all'interno dell'arrayList
    /// </summary>
    /// <param name="arrList" type="System.Collections.ArrayList">
    ///     <para>
    ///         Array che contiene i valori decimali su cui effettuare i controlli del malue minimo
    ///     </para>
    /// </param>
    /// <returns></returns>
    public static object GetMinValue(ArrayList arrList)
    {
        // This sorts the caller's list ascending in place. An empty list throws.
        ArrayList myCopy = arrList;
        myCopy.Sort();
        return myCopy[0];
    }

    /// <summary>
    /// Metodo che calcola i mesi di differenza fra due date
    /// </summary>
    /// <param name="Sinistra" type="datetime">
    ///     <para>
    ///         Data anteriore nel tempo nel periodo da confrontere
    ///     </para>
    /// </param>
    /// <param name="Destra" type="datetime">
    ///     <para>
    ///         Data Posteriore nel tempo nel periodo da confrontare
    ///     </para>
    /// </param>
    /// <returns>numero mesi di differenza tra due date passate</returns>
    private static int MonthDifference(DateTime lValue, DateTime rValue)
    {
        // Only calendar months are counted and days are ignored: 31 Jan to 1 Feb gives 1, and 1
        // Jan to 31 Jan gives 0. The order of the arguments does not matter.
        return Math.Abs((lValue.Month - rValue.Month) + 12 * (lValue.Year - rValue.Year));
    }

    /// <summary>
    /// Questo metodo serve per forzare interpolazione lineare
    /// </summary>
    /// <param name="minValue"></param>
    /// <param name="maxValue"></param>
    /// <param name="labelsCount"></param>
    /// <param name="margin"></param>
    /// <param name="labelMarginLeft"></param>
    /// <param name="labelMarginRight"></param>
    /// <param name="newMinValue"></param>
    /// <param name="newMaxValue"></param>
    /// <returns></returns>
    private List<double> GetEqualAxisXLabels(DateTime minValue, DateTime maxValue, int labelsCount, int margin,
        double labelMarginLeft, double labelMarginRight, out double newMinValue, out double newMaxValue)
    {
        // margin is a percentage of the span. For example, a span of 1000 days with margin 108
        // becomes 1080, with 40 days added on each side.
        double oldSpan = maxValue.ToOADate() - minValue.ToOADate();
        double span = oldSpan * margin / 100;
        double labelStep = span / labelsCount;
        double border = (span - oldSpan) / 2;

        newMinValue = minValue.ToOADate() - border;
        newMaxValue = maxValue.ToOADate() + border;
        // add label margins to span
        double labelSpan = span * (labelMarginLeft + labelMarginRight + 100) / 100;
        double labelStep2 = labelSpan / labelsCount;
        double labelMinDate = newMinValue - span * labelMarginLeft / 100;

        List<double> dates = new List<double>();
        for (int i = 0; i < labelsCount; i++)
        {
            // Each date sits at the centre of its slot.
            dates.Add(labelMinDate + i * labelStep2 + labelStep2 / 2);
        }

        return dates;
    }

    public void writeSezione(DataThread dataThread)
    {
        DocumentPDF document = dataThread.DocumentPDF;
        DataSetS85 dataset = (DataSetS85)dataThread.Data.DatiSezione;

        // The legend offsets and the final position are derived from this height, so changing it
        // moves them too.
        int graphHeight = 215;

        //creo il grafico
        document.setLastPos((document.getLastPos() * (-1)) + 410);

        ImportedPage page = document.getCurrentPage();
        document.setTitolo(Titolo);
        document.setHeaderSpace(5);
        document.setChapterHeader(_testointroduttivo, 0, 520, 8);

        //Ricerca degli estratti massimi e minimi per impostazione delle scale degli assi
        DataTable dtTmpMax = new DataTable();
        DataTable dt = new DataTable();
        DataTable dt2 = new DataTable();
        dt = dataset.Tables["DatiGrafico"].Copy();
        dt2 = dataset.Tables["Rendimento"];
        // The section's table is copied, so merging Rendimento rows and columns does not alter it.
        // Cells a table lacks are DBNull and get skipped at 459.
        dt.Merge(dt2, true);

        DataView dv = new DataView(dt);
        dtTmpMax = dv.ToTable(false, "Ottimistico", "Pessimistico", "Valore");
        ArrayList Valori = new ArrayList();
        foreach (DataColumn col in dtTmpMax.Columns)
        {
            foreach (DataRow row in dtTmpMax.Rows)
                if (row[col].ToString() != string.Empty && row[col].ToString() != "")
                    Valori.Add(System.Convert.ToDouble(row[col].ToString()));
        }

        //Vado ultimare la costruzione del grafico delle linee che è stato chiamando da questa sezione e non da uno specifico blocco dedicato alla costruzione del grafico. 
        PDFGenerator.Presentation.Section.Charts.DatiGrafico datiChart = new PDFGenerator.Presentation.Section.Charts.DatiGrafico();
        datiChart.dataTab = dataset.Tables["DatiGrafico"];
        datiChart.setHeight(graphHeight);
        datiChart.setWidth(440);

        //Creazione dell'area
        LineeRendimentoCumulato area = new LineeRendimentoCumulato();
        // The scale spans the optimistic, pessimistic and return values together, so all three
        // fit. If no value is present, this throws.
        area.MaximumY = System.Convert.ToDouble(GetMaxValue(Valori));
        area.MinimumY = System.Convert.ToDouble(GetMinValue(Valori));

        // Only the first Rendimento row is read. A DBNull leaves the area's own value in place.
        if (dataset.Tables["Rendimento"].Rows.Count > 0)
        {
            if (dataset.Tables["Rendimento"].Rows[0]["Data"] != DBNull.Value) area.DataRendimento = (DateTime)dataset.Tables["Rendimento"].Rows[0]["Data"];
            if (dataset.Tables["Rendimento"].Rows[0]["Valore"] != DBNull.Value) area.Rendimento = System.Convert.ToDouble(dataset.Tables["Rendimento"].Rows[0]["Valore"]);
        }
        area.IncludiScenarioMedio = false;
        area.getGrafico(datiChart, null);


        // The grey band behind the legend uses the same colour as the chart background at 523.
        page.Elements.Add(new ceTe.DynamicPDF.PageElements.Rectangle(100, document.getLastPos() + graphHeight - 17.5f, 405, 25, 0, new ceTe.DynamicPDF.RgbColor(232, 236, 237)));

        //Costruzione del grafico
        Dundas.Charting.WebControl.Chart chart = area.getGrafico(datiChart, null);

        //Selezione delle date di riferimento principali da riportare sulle x
        PDFGenerator.FormatNum formatNum = new PDFGenerator.FormatNum();
        DataTable dtAsse = dataset.Tables["DatiAsse"];

        if (dtAsse.Rows.Count > 0)
        {
            //Specificare in modo diretto il passo della label
            double maxAxisX = area.maxAxisX;
            double minAxisX = area.minAxisX;
            double newMin;
            double newMax;

            // The end is pushed six months past the last data point before ten labels are spread
            // over a range widened by 8%.
            var labelDates = GetEqualAxisXLabels(System.DateTime.FromOADate(minAxisX), System.DateTime.FromOADate(maxAxisX).AddMonths(6), 10, 108, 1.35, 3, out newMin, out newMax);

            chart.ChartAreas[0].AxisX.Maximum = newMax;
            chart.ChartAreas[0].AxisX.Minimum = newMin;
            chart.ChartAreas[0].AxisX.MajorTickMark.Enabled = true;
            chart.ChartAreas[0].AxisX.MajorTickMark.LineColor = System.Drawing.Color.Transparent;
            chart.ChartAreas[0].AxisX.MajorTickMark.Size = 1.5f;

            foreach (var labelDate in labelDates)
            {
                // Each label covers one tenth of the unwidened range, centred on its date. The 10
                // must match labelsCount.
                var labelDateFrom = labelDate - (maxAxisX - minAxisX) / 10.0 / 2.0;
                var labelDateTo = labelDate + (maxAxisX - minAxisX) / 10.0 / 2.0;

                var customLabel = new CustomLabel(labelDateFrom, labelDateTo, DateTime.FromOADate(labelDate).ToString("MM/yy"), 0, LabelMark.None);
                chart.ChartAreas[0].AxisX.CustomLabels.Add(customLabel);


            }
        }

        //prima di inserire il grafico nel pdf modificare lo sfondo dell'intero grafico e poi reimpostarlo di nuovo a vuoto
        float myposX = document.getLastPos();

        chart.BackColor = System.Drawing.Color.FromArgb(232, 236, 237);
        float coeff = chart.ImageResolution;
        // The same chart is inserted twice at one spot, first with the grey background and then
        // with white. ImageResolution is restored between the two insertions.
        document.InsertGrafico(chart, 70, myposX, Resolution);

        chart.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);

        chart.ImageResolution = coeff;
        document.InsertGrafico(chart, 70, myposX, Resolution, 6.35f);

        float posblankY = document.getLastPos() + (graphHeight - 18);

        //Trasparenza rettangolare grafico sinisto
        page.Elements.Add(new ceTe.DynamicPDF.PageElements.Rectangle(69, posblankY, 31, 26, 0, new ceTe.DynamicPDF.RgbColor(255, 255, 255)));
        //Trasparenza rettangolare grafico destro
        page.Elements.Add(new ceTe.DynamicPDF.PageElements.Rectangle(498, posblankY, 31, 26, 0, new ceTe.DynamicPDF.RgbColor(255, 255, 255)));

        // Shifts the whole legend 3.5 points up and 3 points left.
        float lineshiftY = -3.5f;
        int lineshiftX = -3;

        ceTe.DynamicPDF.PageElements.Rectangle rett = new ceTe.DynamicPDF.PageElements.Rectangle(document.getMargineLeft() + lineshiftX + 95, document.getLastPos() + lineshiftY + graphHeight + 5, 10, 2, 0, new ceTe.DynamicPDF.RgbColor(0, 0, 255));
        page.Elements.Add(rett);
        page.Elements.Add(new ceTe.DynamicPDF.PageElements.Label("Scenario  ottimistico", document.getMargineLeft() + lineshiftX + 110, document.getLastPos() + lineshiftY + graphHeight, 120, 10, PDFGenerator.Globals.OpenTypeFontVerdana, 9));

        rett = new ceTe.DynamicPDF.PageElements.Rectangle(document.getMargineLeft() + lineshiftX + 225, document.getLastPos() + lineshiftY + graphHeight + 2, 5, 5, 0, new ceTe.DynamicPDF.RgbColor(0, 0, 0));
        rett.CornerRadius = 2.5f;
        page.Elements.Add(rett);
        page.Elements.Add(new ceTe.DynamicPDF.PageElements.Label("Rendimento cumulato", document.getMargineLeft() + lineshiftX + 235, document.getLastPos() + lineshiftY + graphHeight, 120, 10, PDFGenerator.Globals.OpenTypeFontVerdana, 9));

        rett = new ceTe.DynamicPDF.PageElements.Rectangle(document.getMargineLeft() + lineshiftX + 345, document.getLastPos() + lineshiftY + graphHeight + 5, 10, 2, 0, new ceTe.DynamicPDF.RgbColor(239, 65, 53));
        page.Elements.Add(rett);
        page.Elements.Add(new ceTe.DynamicPDF.PageElements.Label("Scenario pessimistico", document.getMargineLeft() + lineshiftX + 360, document.getLastPos() + lineshiftY + graphHeight, 120, 10, PDFGenerator.Globals.OpenTypeFontVerdana, 9));



        // The position is set to an absolute 255, not added to the current one.
        document.setLastPos(graphHeight + 40);
        dataThread.UltimaSezioneStampata = "S85";
    }

    private float getX(int intervallomesi)
    {
        decimal ipotesi = new decimal(360);
        decimal posInizio = new decimal(133);
        decimal posFine = posInizio + new decimal(23);
        // 23 points are spread over 360 months, counting down from 156. For example, 180 months
        // gives 144.5, 0 gives 156 and 360 gives 133.
        decimal distanza = posFine - posInizio;
        decimal passoDistanza = distanza / ipotesi;
        return Convert.ToSingle(posFine - (passoDistanza * intervallomesi));
    }

    public void setTitolo(string label)
    {
        Titolo = label;
    }

    public bool IncludiScenarioMedio
    {
        get { return _IncludiScenarioMedio; }
        set { _IncludiScenarioMedio = value; }
    }
    #endregion
}
