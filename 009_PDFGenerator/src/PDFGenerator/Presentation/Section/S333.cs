/*
 * Lists the rows of the Protetti table, each as its own three-row table, followed by a fixed
 * explanatory note. writeSezione always writes the title. Only when Protetti has rows does it
 * check space, fill the intro placeholders from the first row and call CapitaleProtetto.
 * CapitaleProtetto reserves space for each contract, draws a table built by
 * TabellaCapitaleProtetto, and moves the position after each one.
 */
using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.Presentation.Section.Tables;
using System.Data;

namespace PDFGenerator.Presentation.Section
{
  internal class S333 : ISezione
  {
    #region Variabili globali

    private string _titolo = string.Empty;
    private string _testointroduttivo = string.Empty;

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
    public S333() { }
    #endregion

    #region Metodi
    /// <summary>
    /// Metodo principale che scrive il contenuto della sezione
    /// </summary>
    /// <param name="dataThread"></param>
    public void writeSezione(DataThread dataThread)
    {
      DocumentPDF doc = dataThread.DocumentPDF;

      //titolo
      doc.setSezTitolo(dataThread.SezioneReport.Titolo);

      DataSetS333 dataSet = (DataSetS333)dataThread.Data.DatiSezione;

      // With no Protetti rows, only the title is written.
      if (dataSet.Protetti.Rows.Count > 0)
      {
        // A new page is started first when checkMargin(100) returns true.
        if (doc.checkMargin(100)) doc.addPage();
        //testo introduttivo
        string testo = dataThread.SezioneReport.TestoIntroduttivo.Replace("/$Banca$/", dataThread.NomeRete);
        testo = testo.Replace("$/Prodotto/$", dataSet.Protetti.Rows[0]["DES_PROD"].ToString());
        testo = testo.Replace("$/QMaxPerc/$", dataSet.Protetti.Rows[0]["QUOTA_MAX_PERC"].ToString());

        doc.setChapterHeader(testo, 0, 520, 8);

        CapitaleProtetto(dataThread);
      }

    }

    /// <summary>
    /// Scrive i prodotti interni con il capitale protetto
    /// </summary>
    /// <param name="dataThread"></param>
    private void CapitaleProtetto(DataThread dataThread)
    {
      DocumentPDF doc = dataThread.DocumentPDF;
      DataSetS333 dataSet = (DataSetS333)dataThread.Data.DatiSezione;

      float assepremio = 0;
      string notaPremio;

      for (int i = 0; i < dataSet.Protetti.Rows.Count; i++)
      {
        Tabella tabella = new Tabella();
        tabella.HeaderFont = 8;

        DataRow row = dataSet.Protetti.Rows[i];
        // Only the last contract reserves 100 extra points, so the closing note fits with it;
        // assepremio stays 0 for every earlier contract.
        if (i == dataSet.Protetti.Rows.Count - 1) assepremio = 100;
        // The space asked for is four cell heights, the header plus three rows. A cell height of
        // 15 asks for 60, or 160 on the last contract.
        if (doc.checkMargin(tabella.AltezzaCella * 4 + assepremio)) doc.addPage();
        tabella.Header = true;
        tabella.Y = doc.getLastPos();
        tabella.X = doc.getMargineLeft();

        // The first column's header carries the contract code. The widths add up to 232 + 60 + 60
        // + 90 + 70 = 512.
        tabella.Colonne.Add(new PDFGenerator.Presentation.Section.Tables.Colonna("DESCRIZIONE", "Contratto " + row["COD_CONF"], 232, TipoAllineamento.SINISTRA, false, 7f, false));
        tabella.Colonne.Add(new PDFGenerator.Presentation.Section.Tables.Colonna("QUOTA", "Quota (€)", 60, TipoAllineamento.DESTRA, false, 7f, false));
        tabella.Colonne.Add(new PDFGenerator.Presentation.Section.Tables.Colonna("NUMEROQUOTE", "Numero Quote", 60, TipoAllineamento.DESTRA, false, 7f, false));
        tabella.Colonne.Add(new PDFGenerator.Presentation.Section.Tables.Colonna("CONTROVALORE", "Controvalore (€)", 90, TipoAllineamento.DESTRA, false, 7f, false));
        tabella.Colonne.Add(new PDFGenerator.Presentation.Section.Tables.Colonna("DATARIF", "Data di riferimento", 70, TipoAllineamento.DESTRA, false, 7f, false));

        tabella.Draw(new DatiTabella(TabellaCapitaleProtetto(row)), doc, false);

        // The position is moved by the table height minus 15 before the next contract is drawn.
        doc.setLastPos(tabella.AltezzaTabella - 15);
      }
      notaPremio = "(*) La quota protetta è pari all’80% della quota massima giornaliera raggiunta dal fondo dalla data di partenza: la quota massima potrebbe variare in funzione delle condizioni di mercato. Il controvalore protetto è calcolato ipotizzando che il numero delle quote si mantenga costante nel tempo e sia quindi uguale a quello disponibile alla data di produzione del report: il numero delle quote potrebbe variare nel tempo in seguito a movimentazione da parte del cliente o in seguito ad attività di ribilanciamento, prevista dal contratto";
      // The note is written once, after all contracts, with the same width and size as the intro
      // text.
      doc.setChapterHeader(notaPremio, 0, 520, 8);
    }

    /// <summary>
    /// Costruttore dell'oggetto tabella (capitale protetto)
    /// </summary>
    /// <param name="riga"></param>
    /// <returns></returns>
    private DataTable TabellaCapitaleProtetto(DataRow riga)
    {
      // Columns are added without a type, so they default to string and can hold the dash
      // placeholders alongside numbers and dates.
      DataTable tabella = new DataTable();
      tabella.Columns.Add("DESCRIZIONE");
      tabella.Columns.Add("QUOTA");
      tabella.Columns.Add("NUMEROQUOTE");
      tabella.Columns.Add("CONTROVALORE");
      tabella.Columns.Add("DATARIF");

      // The three rows always come in the same order: current, maximum and protected. The maximum
      // row has no number of quotas or value, and the protected row has no date; each gap is shown
      // as a dash.
      DataRow totalerow = tabella.NewRow();

      //Quota attuale
      totalerow["DESCRIZIONE"] = riga["DES_PROD"];
      totalerow["QUOTA"] = riga["QUOTA"];
      totalerow["NUMEROQUOTE"] = riga["NUMEROQUOTE"];
      totalerow["CONTROVALORE"] = riga["CONTROVALORE"];
      totalerow["DATARIF"] = riga["DATARIF"];
      tabella.Rows.Add(totalerow);

      //Quota massima
      totalerow = tabella.NewRow();
      totalerow["DESCRIZIONE"] = riga["DES_MAX"];
      totalerow["QUOTA"] = riga["QUOTA_MAX"];
      totalerow["NUMEROQUOTE"] = "-";
      totalerow["CONTROVALORE"] = "-";
      totalerow["DATARIF"] = riga["DATARIF_MAX"];
      tabella.Rows.Add(totalerow);

      //Quota protetta
      totalerow = tabella.NewRow();
      totalerow["DESCRIZIONE"] = riga["DES_PROT"];
      totalerow["QUOTA"] = riga["QUOTA_PROT"];
      totalerow["NUMEROQUOTE"] = riga["NUMEROQUOTE_PROT"];
      totalerow["CONTROVALORE"] = riga["CONTROVALORE_PROT"];
      totalerow["DATARIF"] = "-";
      tabella.Rows.Add(totalerow);

      return tabella;
    }
    #endregion
  }
}
