/*
 * Draws the ProdottiAltaComplessita rows as a table for a non-professional client, then two total
 * rows and up to two notes, on the shared DocumentPDF. writeSezione reads the DataSetS180 from the
 * DataThread and decides from the previous section and the current position whether to start a new
 * page. It then draws three Tabella objects stacked by y offsets taken from the document's last
 * position, with a new DatiTabella for each. Professional clients get no output and no change of
 * position. An empty product table only advances the position by 500.
 */
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.Merger;
using ceTe.DynamicPDF.PageElements;
using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.Presentation.Section.Charts;
using PDFGenerator.Presentation.Section.Tables;

namespace PDFGenerator.Presentation.Section
{
  internal class S180 : ISezione
  {
    private PDFGenerator.BusinessLayer.TipoReport _tipologiaReport;
    private string _header = "";

    public string Header
    {
      get
      {
        return this._header;
      }
      set
      {
        this._header = value;
      }
    }

    public TipoReport TipologiaReport
    {
      get
      {
        return this._tipologiaReport;
      }
      set
      {
        this._tipologiaReport = value;
      }
    }

    private string _testoIntroduttivo
      = string.Empty;

    private string _testoChiusura
      = string.Empty;

    public string TestoIntroduttivo
    {
      get { return this._testoIntroduttivo; }
      set { this._testoIntroduttivo = value; }
    }

    public string TestoChiusura
    {
      get { return this._testoChiusura; }
      set { this._testoChiusura = value; }
    }

    /// <summary>
    /// Il costruttore inizializza le variabili di classe
    /// </summary>
    public S180() {}
    /// <summary>
    /// Metodo principale che scrive l'intero contenuto della sezione
    /// </summary>
    /// <param name="dataThread"></param>
    public void writeSezione(DataThread dataThread)
    {
      //inizializzazione parametri

      DocumentPDF doc=dataThread.DocumentPDF;
      DataSetS180 dataSet = (DataSetS180)dataThread.Data.DatiSezione;
      // The whole section is skipped for professional clients: nothing is drawn and the last
      // position is left as it was.
      if (!dataThread.IsProffesionalClient)
      {
        if (dataSet.Tables["ProdottiAltaComplessita"].Rows.Count > 0)
        {
          // A new page is always started unless the previous section was S179. After S179 the
          // table stays on the same page while the last position is below 500: a position of 480
          // stays, 500 or more breaks.
          if (!doc.LastSectionCheckIn.Equals("S179"))
          {
            doc.changePage();
            doc.nextPage(doc.getMargineLeft());
          }
          else
          {
            if (doc.getLastPos() >= 500)
            {
              doc.changePage();
              doc.nextPage(doc.getMargineLeft());
            }
          }

          ImportedPage page;

          page = doc.getCurrentPage();

          //Titolo
          doc.setSezTitoloDiagnosi(dataThread.SezioneReport.Titolo);

          //Variabili
          string notaAlt = dataThread.SezioneReport.Nota;
          string notaAlt2 = dataThread.SezioneReport.NotaAlternativa;

          string TestoIntro = dataThread.SezioneReport.TestoIntroduttivo;
          // The $/Banca/$ token in the intro text is replaced with the network name before the
          // text is written 520 wide at size 8.
          doc.setChapterHeader(TestoIntro.Replace("$/Banca/$", dataThread.NomeRete), 0, 520, 8);
          doc.setHeaderSpace(5);

          DatiTabella dati = new DatiTabella();
          Tabella tabella = new Tabella(doc.getMargineLeft(), doc.getLastPos());
          if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
            tabella.HeaderFont = 8;
          tabella.Header = true;
          tabella.LineaFineTabella = false;
          tabella.Datasource = dati.table;

          dati.table = dataSet.Tables["ProdottiAltaComplessita"];


          dati.setY(doc.getLastPos());

          // The four widths, 120 + 205 + 103 + 92, add up to 520, the same width as the intro
          // text. The two total tables below split the same 520 as 328 + 100 + 92.
          tabella.Colonne.Add(new PDFGenerator.Presentation.Section.Tables.Colonna("CodiceContratto", "Codice Contratto", 120, TipoAllineamento.SINISTRA, false, 7f, false));
          tabella.Colonne.Add(new PDFGenerator.Presentation.Section.Tables.Colonna("NomeProdotto", "Nome Prodotto", 205, TipoAllineamento.SINISTRA, false, 7f, false));
          tabella.Colonne.Add(new PDFGenerator.Presentation.Section.Tables.Colonna("Controvalore", "Controvalore* (€)", 103, TipoAllineamento.DESTRA, false, 7f, false));
          tabella.Colonne.Add(new PDFGenerator.Presentation.Section.Tables.Colonna("Peso", "Peso** (%)", 92, TipoAllineamento.DESTRA, false, 7f, false));

          tabella.AltezzaCella = 23;

          dati.setCellSpace(0.0f);
          tabella.Draw(dati, doc, false);
          // Height of the product table is the row height times the data rows plus one for the
          // header row, which is drawn because Header is true. For example, if GetRowDim gives 23
          // and there are 4 rows, that is 23 × 5 = 115, and this value is passed to setLastPos.
          float lunghezza = dati.GetRowDim() * (dati.getNumRow() + 1);

          doc.setLastPos(lunghezza);

          dati = new DatiTabella();
          Tabella tabellaConto = new Tabella(doc.getMargineLeft(), doc.getLastPos());
          if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
            tabella.HeaderFont = 8;
          tabellaConto.AltezzaCella = 23;
          tabellaConto.Header = false;
          tabellaConto.LineaFineTabella = false;
          // The total row has no header and is drawn at the position reached after the product
          // table.
          tabellaConto.Datasource = dataSet.Tables["TotaleProdotti"];


          dati.table = dataSet.Tables["TotaleProdotti"];


          tabellaConto.Colonne.Add(new PDFGenerator.Presentation.Section.Tables.Colonna("Descrizione", "", 328, TipoAllineamento.SINISTRA, true, 7f, true));
          tabellaConto.Colonne.Add(new PDFGenerator.Presentation.Section.Tables.Colonna("TotaleControvalore", "", 100, TipoAllineamento.DESTRA, true, 7f, true));
          tabellaConto.Colonne.Add(new PDFGenerator.Presentation.Section.Tables.Colonna("TotalePeso", "", 92, TipoAllineamento.DESTRA, true, 7f, true));
          tabellaConto.Draw(dati, doc, false);


          Tabella tabellaAltroPatrimonio;

          dati = new DatiTabella();
          // This row starts one cell height (23) plus 3 points below the current position, so it
          // clears the total row just drawn, since the position was not moved after that row.
          tabellaAltroPatrimonio = new Tabella(doc.getMargineLeft(), doc.getLastPos() + tabellaConto.AltezzaCella + 3);

          if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
            tabella.HeaderFont = 8;
          tabellaAltroPatrimonio.AltezzaCella = 23;
          tabellaAltroPatrimonio.Header = false;
          tabellaAltroPatrimonio.LineaFineTabella = false;
          tabellaAltroPatrimonio.Datasource = dataSet.Tables["TotalePatrimonio"];

          dati.table = dataSet.Tables["TotalePatrimonio"];

          tabellaAltroPatrimonio.Colonne.Add(new PDFGenerator.Presentation.Section.Tables.Colonna("Descrizione", "", 328, TipoAllineamento.SINISTRA, true, 7f, true));
          tabellaAltroPatrimonio.Colonne.Add(new PDFGenerator.Presentation.Section.Tables.Colonna("TotaleControvalore", "", 100, TipoAllineamento.DESTRA, true, 7f, true));
          tabellaAltroPatrimonio.Colonne.Add(new PDFGenerator.Presentation.Section.Tables.Colonna("TotalePeso", "", 92, TipoAllineamento.DESTRA, true, 7f, true));
          tabellaAltroPatrimonio.Draw(dati, doc, false);

          // The page is read again after the tables, so the notes are added to whatever page is
          // current once the tables are drawn.
          page = doc.getCurrentPage();
          // lunghezza is reused as the height of the first note. It stays 0 when that note is
          // empty, so the second note moves up into the first note's place.
          lunghezza = 0;
          if (!string.IsNullOrEmpty(notaAlt))
          {
            // The first note sits 18 points (23 - 5) below the position. Its initial 50-point
            // height is then replaced by the height the justified text actually needs at width
            // 510.
            FormattedTextArea notaAltezzaReale = new FormattedTextArea(notaAlt, doc.getMargineLeft(), doc.getLastPos() + tabellaAltroPatrimonio.AltezzaCella - 5, 510, 50, new FontFamily
        (
          "pipp",
          Globals.OpenTypeFontVerdana,
          Globals.OpenTypeFontVerdanaB,
          Globals.OpenTypeFontVerdanaZ,
          Globals.OpenTypeFontVerdanaZ),
          7F,
          false);
            ((RotatingPageElement)notaAltezzaReale).Height = notaAltezzaReale.GetRequiredHeight();
            notaAltezzaReale.Style.Paragraph.Align = ceTe.DynamicPDF.TextAlign.Justify;
            page.Elements.Add((PageElement)notaAltezzaReale);
            lunghezza = ((RotatingPageElement)notaAltezzaReale).Height;
          }
          if (!string.IsNullOrEmpty(notaAlt2))
          {

            // The second note starts 23 points plus the first note's height below the position.
            // With position 400 and a first note 30 high, the first note is at 418 and the second
            // at 453.
            FormattedTextArea notaAltezzaReale2 = new FormattedTextArea(notaAlt2, doc.getMargineLeft(), doc.getLastPos() + tabellaAltroPatrimonio.AltezzaCella + lunghezza, 510, 50, new FontFamily
        (
          "pipp",
          Globals.OpenTypeFontVerdana,
          Globals.OpenTypeFontVerdanaB,
          Globals.OpenTypeFontVerdanaZ,
          Globals.OpenTypeFontVerdanaZ),
          7F,
          false);
            ((RotatingPageElement)notaAltezzaReale2).Height = notaAltezzaReale2.GetRequiredHeight();
            notaAltezzaReale2.Style.Paragraph.Align = ceTe.DynamicPDF.TextAlign.Justify;
            page.Elements.Add((PageElement)notaAltezzaReale2);
          }

          // After the notes the position moves by a fixed 500 rather than by the notes' measured
          // height, the same step taken when there are no products.
          doc.setLastPos(doc.getLastPos() + 500);
        }
        else
        {
          doc.setLastPos(doc.getLastPos() + 500);
        }
      }
    }
  }
}
