/*
 * Feeds the tables of a DataSetS332 into the STorta base to draw a pie-chart section, either as a
 * full section or through the base's combo layout. Both entry points set the document and six
 * table fields inherited from the base before calling into it. After the full section, the
 * position is set to the larger of dim and ChartHeigth. A footer note is added only when
 * PatrimonioNonRappresentabile has rows.
 */
using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.Presentation.Section.Charts;
using PDFGenerator.Presentation.Section.Tables;

namespace PDFGenerator.Presentation.Section
{
  public class S332 : STorta, ISezione
  {
    /// <summary>
    /// dataset di questa sezione
    /// </summary>
    private PDFGenerator.BusinessLayer.DataSection.DataSetS332 @set = new
        PDFGenerator.BusinessLayer.DataSection.DataSetS332();

		#region Costruttori
    /// <summary>
    /// Il costruttore inizializza le variabili di classe
    /// </summary>
    public S332() { }
    #endregion

    #region Metodi
    /// <summary>
    /// Metodo principale che scrive il contenuto della sezione
    /// </summary>
    /// <param name="datathread"></param>
    public void writeSezione(DataThread datathread)
    {
      this.document = datathread.DocumentPDF;
      this.@set = (DataSetS332)datathread.Data.DatiSezione;

      // The tables are assigned and the pie drawn once when RisorsePercentuali has entries. An
      // empty list draws nothing and leaves the position unchanged.
      if (@set.RisorsePercentuali.Count > 0)
      {

        this.tabTortaTabella = @set.Tables["MacroAssetClass"];
        this.tabTortaTotali = @set.Tables["MacroAssetTotale"];
        this.tabTortaPatrimonioNonRappresentabile = @set.Tables["PatrimonioNonRappresentabile"];
        this.tabTortaContoCorrenteBancaEltara = @set.Tables["ContoCorrenteBancaEltara"];
        this.tabTortaPartiteViaggianti = @set.Tables["PartiteViaggianti"];
        this.tabTotale = @set.Tables["Totale"];

        // The table fields must be assigned before this call, because the base draws from them.
        base.writeSezione(datathread);

        if (@set.Tables["PatrimonioNonRappresentabile"].Rows.Count > 0) 
        {
          // The note gets the taller of the two values: dim 240 against a chart height of 200
          // passes 240. A fractional dim is truncated by the int cast.
          if (dim > this.ChartHeigth)
          {
            addNota(document, (int)dim);
          }
          else
          {
            addNota(document, ChartHeigth);
          }
        }

        // The position moves to the same larger value, so whichever of the table or the chart is
        // taller sets where the next section starts.
        if (dim > this.ChartHeigth)
        {
          document.setLastPos(dim);
        }
        else
        {
          document.setLastPos(this.ChartHeigth);
        }

      }
    }
    #endregion

    public void writeSezioneCombo(DataThread datathread)
    {
      this.document = datathread.DocumentPDF;
      this.@set = (DataSetS332)datathread.Data.DatiSezione;

      this.tabTortaTabella = @set.Tables["MacroAssetClass"];
      this.tabTortaTotali = @set.Tables["MacroAssetTotale"];
      this.tabTortaPatrimonioNonRappresentabile = @set.Tables["PatrimonioNonRappresentabile"];
      this.tabTortaContoCorrenteBancaEltara = @set.Tables["ContoCorrenteBancaEltara"];
      this.tabTortaPartiteViaggianti = @set.Tables["PartiteViaggianti"];
      this.tabTotale = @set.Tables["Totale"];
      
      // Unlike writeSezione, this method does not check RisorsePercentuali, so the combo layout is
      // drawn even when that list is empty.
      writeSezioneComboSX(datathread);

      // When salto is set, the document first returns to its last page.
      if (salto)
        document.returnLastPage();

      // The potential position is the table rows' height plus dim. salto is passed along with it.
      document.setPotenzialeLastPos(this.datitab.GetRowDim() * this.datitab.getNumRow() + this.dim, salto);
    }

    private void addNota(DocumentPDF doc, int dim)
    {
      // The footer text is fixed; dim only decides where it is placed.
      doc.setSezFooter("(*) Il dettaglio del Patrimonio non rappresentabile per Asset class viene riportato in fondo al documento.", dim);
    }
  }
}
