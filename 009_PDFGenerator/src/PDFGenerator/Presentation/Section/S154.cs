/*
 * Writes the asset-class pie section. The inherited STorta tables are pointed at six tables of a
 * DataSetS154, and drawing is left to the base class. writeSezione adds a fixed note when the
 * non-representable table has rows and then moves to the larger of dim and ChartHeigth.
 * writeSezioneCombo assigns the same tables, draws through writeSezioneComboSX, returns to the
 * last page if salto is set, and records a potential last position.
 */
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.BusinessLayer;

using PDFGenerator.Presentation.Section.Tables;

using ceTe.DynamicPDF;
using ceTe.DynamicPDF.PageElements;


namespace PDFGenerator.Presentation.Section
{
	///<summary> manage the sections Asset Class </summary>
	public class S154 : STorta, ISezione
    {
		/// <summary>
		/// This instance is replaced by the section's DataSet on each write, before any table is
		/// read from it.
		/// </summary>
		private DataSetS154 set = new DataSetS154();
		/// <summary> Builder class default </summary>
		public S154()
		{
		}
        #region ISezione Members

        /// <summary>
        /// Method to write the section of the report
        /// </summary>
        /// <param name="datathread">Class with the data needed to write the section</param>
        public void writeSezione(global::PDFGenerator.BusinessLayer.DataThread datathread)
		{
			this.document = datathread.DocumentPDF;
			this.set = (DataSetS154) datathread.Data.DatiSezione;

            // All tables must be assigned before the base call or the combo draw, because those
            // methods work from these inherited fields.
            this.tabTortaTabella = set.Tables["MacroAssetClass"];
			this.tabTortaTotali = set.Tables["MacroAssetTotale"];
			this.tabTortaPatrimonioNonRappresentabile = set.Tables["PatrimonioNonRappresentabile"];
            this.tabTortaContoCorrenteBancaEltara = set.Tables["ContoCorrenteBancaEltara"]; 
            this.tabTortaPartiteViaggianti = set.Tables["PartiteViaggianti"];	//PartiteViaggianti
            this.tabTotale = set.Tables["Totale"];


			base.writeSezione(datathread);

			// When PatrimonioNonRappresentabile has any row, the note is written at the larger of
			// dim and ChartHeigth, truncated to int.
			if (this.set.Tables["PatrimonioNonRappresentabile"].Rows.Count > 0)
			{
				if (this.dim > ChartHeigth)
				{
					this.addNota(this.document, 
						(int) this.dim);
                }
                else
                {
					this.addNota(this.document, 
						(int) this.ChartHeigth);
				}
			}

			// Unlike S153, no extra height is added for the note, so the last position is the same
			// larger value used for it.
			if (this.dim > ChartHeigth)
			{
				this.document.setLastPos(this.dim);
			}
            else
            {
				this.document.setLastPos(this.ChartHeigth);
			}
       	}

        public void writeSezioneCombo(global::PDFGenerator.BusinessLayer.DataThread datathread)
        {
			this.document = datathread.DocumentPDF;
			this.set = (DataSetS154) datathread.Data.DatiSezione;
            this.tabTortaTabella = set.Tables["MacroAssetClass"];
			this.tabTortaTotali = set.Tables["MacroAssetTotale"];
			this.tabTortaPatrimonioNonRappresentabile = set.Tables["PatrimonioNonRappresentabile"];
            this.tabTortaContoCorrenteBancaEltara = set.Tables["ContoCorrenteBancaEltara"]; 
            this.tabTortaPartiteViaggianti = set.Tables["PartiteViaggianti"];	//PartiteViaggianti
            this.tabTotale = set.Tables["Totale"];
			this.writeSezioneComboSX(datathread);
            // When salto is set, the document goes back to its last page before the potential
            // position is recorded.
            if (this.salto)
				this.document.returnLastPage();

            // The potential position is the table height (row height × rows) plus dim; for
            // example, 15 × 6 + 40 = 130. It is passed along with salto.
            this.document.setPotenzialeLastPos(this.datitab.GetRowDim() * this.datitab.getNumRow() + this.dim, this.salto);
        }
        #endregion

		/// <summary>
		/// Writes the fixed note through the two-argument setSezFooter at the given offset. This
		/// parameter hides the inherited dim field.
		/// </summary>
		private void addNota(DocumentPDF doc, int dim)
		{
			string conrove = "(*) Il dettaglio del Patrimonio non rappresentabile per Asset class viene riportato in fondo al documento.";
			doc.setSezFooter(conrove, dim);
		}
    }
}
