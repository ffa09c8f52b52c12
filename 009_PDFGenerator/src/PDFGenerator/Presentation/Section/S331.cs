/*
 * Draws a four-column table from the GraficoPiramide rows, a pyramid graphic and a histogram of
 * the contributoAllaProtezione column beside the table. Under the table it writes the totals of
 * the controvalore and controvaloreProtetto columns, then a footer note. writeSezione computes the
 * totals by parsing each row's string values, and places the chart and the labels relative to the
 * document's last position. It also adds to the instance field dim the height that addNota passes
 * to the footer. The section always ends by starting a new page.
 */
using System;
using System.Linq;
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.Merger;
using ceTe.DynamicPDF.PageElements;
using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.Presentation.Section.Charts;
using PDFGenerator.Presentation.Section.Tables;
using System.Data;
namespace PDFGenerator.Presentation.Section
{
  internal class S331 : ISezione
  {
    #region Variabili globali

    private string _titolo = string.Empty;
    private string _testointroduttivo = string.Empty;
    private float dim = 0;

    #endregion

    #region Proprietà

    public string Titolo
    {
      get { return this._titolo; }
      set { this._titolo = value; }
    }

    public string TestoIntroduttivo
    {
      get { return this._testointroduttivo; }
      set { this._testointroduttivo = value; }
    }

    #endregion

    #region Costruttori
    /// <summary>
    /// Il costruttore inizializza le variabili di classe
    /// </summary>
    public S331() { }
    #endregion

    #region Metodi
    /// <summary>
    /// Metodo principale che scrive il contenuto della sezione
    /// </summary>
    /// <param name="dataThread"></param>
    public void writeSezione(DataThread dataThread)
    {
      // dichiarare variabili
      Decimal totalePatrimonioCalcolato = default(Decimal);
      // Both totals start at 0 and stay 0 when the table has no rows.
      Decimal totaleControvaloreProtettoCalcolato = default(Decimal);

      FormatNum f = new FormatNum();

      //variabili
      DocumentPDF doc = dataThread.DocumentPDF;

      DataSetS331 dataSet = (DataSetS331)dataThread.Data.DatiSezione;

      //titolo
      doc.setSezTitolo(dataThread.SezioneReport.Titolo);
      doc.setChapterHeader(dataThread.SezioneReport.TestoIntroduttivo, 0, 520, 8);
      float lastPos = doc.getLastPos();
      float left = doc.getMargineLeft();

      DatiTabella dati = new DatiTabella();
      dati.table = dataSet.Tables["GraficoPiramide"];
      // Row height is fixed at 15, equal to the cell height, and it is the unit used later to grow
      // dim.
      dati.SetRowDim(15);
      Tabella tabella = new Tabella(left, lastPos);
      tabella.DimensioneLinea = 0;
      tabella.Header = true;
      tabella.AltezzaCella = 15;
      tabella.Datasource = dati.table;
      // The column widths add up to 172 + 85 + 90 + 165 = 512.
      tabella.Colonne.Add(new PDFGenerator.Presentation.Section.Tables.Colonna("areaBisogno", "Area di bisogno", 172, TipoAllineamento.SINISTRA, false, 9f, false));
      tabella.Colonne.Add(new PDFGenerator.Presentation.Section.Tables.Colonna("controvalore", "Controvalore (€)", 85, TipoAllineamento.DESTRA, false, 9f, false));
      tabella.Colonne.Add(new PDFGenerator.Presentation.Section.Tables.Colonna("controvaloreProtetto", "Controvalore protetto (€)", 90, TipoAllineamento.DESTRA, false, 9f, false));
      tabella.Colonne.Add(new PDFGenerator.Presentation.Section.Tables.Colonna("contributoAllaProtezione", "Contributo alla protezione (%)", 165, TipoAllineamento.DESTRA, false, 9f, false));
      tabella.Draw(dati, doc, false);

      var controvaloreList = dati
      .table
      .AsEnumerable()
      .Select(controvalore => controvalore);

      foreach (var s in controvaloreList)
      {
        Console.WriteLine("controvalore letto: " + Convert.ToDecimal(s.Field<string>("controvalore")));
        // Values are read as strings and converted with the current culture. A null cell adds 0,
        // while a column not typed as string makes Field<string> throw.
        totalePatrimonioCalcolato += Convert.ToDecimal(s.Field<string>("controvalore"));
        Console.WriteLine("totalePatrimonioCalcolato: " + totalePatrimonioCalcolato);
      }

      var controvaloreProtettoList = dati
      .table
         .AsEnumerable()
         .Select(controvaloreProtetto => controvaloreProtetto);

      foreach (var controvalore in controvaloreProtettoList)
      {
        Console.WriteLine("controvaloreprotetto letto: " + Convert.ToDecimal(controvalore.Field<string>("controvaloreProtetto")));
        totaleControvaloreProtettoCalcolato += Convert.ToDecimal(controvalore.Field<string>("controvaloreProtetto"));
        Console.WriteLine("totaleControvaloreProtettoCalcolato: " + totaleControvaloreProtettoCalcolato);
      }

      Piramide piramide = new Piramide();
      piramide.writeSezione(doc);

      DatiGrafico datigrafico = new DatiGrafico();
      // Only the contributoAllaProtezione column is copied into a new table, so the histogram gets
      // its series from that column alone.
      var allDataView = new DataView(dati.table);
      datigrafico.dataTab = allDataView.ToTable(false, new string[] { "contributoAllaProtezione" });
      datigrafico.setHeight(185);
      datigrafico.setWidth(160);
      datigrafico.ActLabelSeries();
      IstoDoppio331 isto = new IstoDoppio331();

      // The chart goes at x 400, 12 points above the position. Its caption goes 6 points above the
      // position, starting at the margin plus 366 (396 - 30).
      doc.InsertGrafico(isto.getGrafico(datigrafico, null), 400, doc.getLastPos() - 12);
      ImportedPage page = doc.getCurrentPage();
      headerChart(page, doc.getMargineLeft() + 396, doc.getLastPos() - 6);

      float inc = 37;
      float x = doc.getMargineLeft();
      // The totals line sits below the table by the table's height plus 42 points (37 + 5).
      float y = doc.getLastPos() + tabella.AltezzaTabella + inc + 5;

      page.Elements.Add(new Label("TOTALE PATRIMONIO", x, y, 120, 10, Globals.OpenTypeFontVerdanaB, 9, TextAlign.Center));
      
      // Totals are printed with decimal.ToString, with no number formatting, and placed 135 and
      // 225 points right of the table's x.
      page.Elements.Add(new Label(totalePatrimonioCalcolato.ToString(), dati.getX() + 135, y, 120, 10, Globals.OpenTypeFontVerdanaB, 9, TextAlign.Center));
      page.Elements.Add(new Label(totaleControvaloreProtettoCalcolato.ToString(), dati.getX() + 225, y, 120, 10, Globals.OpenTypeFontVerdanaB, 9, TextAlign.Center));

      // dim grows by the rows' height plus 100, so 5 rows at 15 give 175. Being a field, it keeps
      // growing if the same instance writes the section again.
      dim += dati.GetRowDim() * dati.getNumRow() + 100;

      addNota(doc);

      doc.setHeaderSpace(0);
      // Header space is reset to 0 before the new page is forced.
      doc.addPage();
    }

    private void addNota(DocumentPDF doc)
    {
      FormatNum f = new FormatNum();
        // The footer text is fixed; only dim, as accumulated in writeSezione, varies from call to
        // call.
        doc.setSezFooter("(*)Le linee protette ''Eltara Vita Insieme My Protection 80 Credit Suisse'' e ''Eltara Vita Insieme My Protection 80 Citigroup'' che lei detiene presso Eltara, prevedono una protezione del capitale pari all'80% del controvalore massimo raggiunto dalla data "+
          "di partenza: il ''controvalore protetto'' è stato distribuito sulle aree di bisogno sulla base del peso percentuale del controvalore del singolo fondo, rispetto al controvalore complessivo della linea, disponibile " +
          "al momento della produzione del report.", dim);
    }

    /// <summary>
    /// Adds the chart caption 30 points left of x, 140 wide and centred, at the given y on the
    /// given page.
    /// </summary>
    private void headerChart(Page page, float x, float y)
    {
      page.Elements.Add(new Label("Contributo alla protezione (%)",
          x - 30,
          y,
          140,
          10,
          Globals.OpenTypeFontVerdana,
          9,
          TextAlign.Center));
    }
    #endregion
  }
}
