/*
 * Draws a PDF section showing macro asset classes as a pie chart with tables, taken from the
 * section's dataset, and leaves the actual drawing to the base STorta class. Both entry points
 * copy the dataset's named tables into inherited fields before calling the base drawing code, so
 * every table name used must exist in the dataset. writeSezione also adds a footnote when needed
 * and sets where the next content starts.
 */
using PDFGenerator.BusinessLayer;

namespace PDFGenerator.Presentation.Section
{
    public class S159 : STorta, ISezione
    {
        private BusinessLayer.DataSection.DataSetS159 set = new BusinessLayer.DataSection.DataSetS159();

        public S159()
        {
        }

        public void writeSezione(DataThread datathread)
        {
            this.document = datathread.DocumentPDF;
            // The cast throws if DatiSezione is not a DataSetS159.
            this.set = (BusinessLayer.DataSection.DataSetS159)datathread.Data.DatiSezione;
            this.document.setSezTitolo(datathread.SezioneReport.Titolo);
            document.setChapterHeader(datathread.SezioneReport.TestoIntroduttivo.Replace("$/Banca/$", datathread.NomeRete), 0, 520, 8f);
            this.tabTortaTabella = set.Tables["MacroAssetClass"];
            this.tabTortaTotali = set.Tables["MacroAssetTotale"];
            this.tabTortaPatrimonioNonRappresentabile = set.Tables["PatrimonioNonRappresentabile"];
            this.tabTortaContoCorrenteBancaEltara = set.Tables["ContoCorrenteBancaEltara"];
            this.tabTortaLineaSelf = set.Tables["LineaSelf"];
            this.tabTortaPartiteViaggianti = set.Tables["PartiteViaggianti"];
            this.tabTotale = set.Tables["Totale"];

            // The tables must be assigned before this call, and dim is read only after it.
            base.writeSezione(datathread);

            // The footnote appears only when the non-representable wealth table has rows.
            if (set.Tables["PatrimonioNonRappresentabile"].Rows.Count > 0)
            {
                // Uses the larger of dim and ChartHeigth, e.g. dim 300 against 250 gives 300, and
                // the int cast drops any fraction.
                if (dim > ChartHeigth)
                {
                    addNota(this.document, (int)dim);
                }
                else
                {
                    addNota(this.document, ChartHeigth);
                }
            }

            if (dim > ChartHeigth)
            {
                document.setLastPos(dim);
            }
            else
            {
                document.setLastPos(ChartHeigth);
            }
        }

        public void writeSezioneCombo(DataThread datathread)
        {
            this.document = datathread.DocumentPDF;
            this.set = (BusinessLayer.DataSection.DataSetS159)datathread.Data.DatiSezione;
            // Unlike writeSezione, this writes no title or intro header and does not assign the
            // LineaSelf table.
            this.tabTortaTabella = set.Tables["MacroAssetClass"];
            this.tabTortaTotali = set.Tables["MacroAssetTotale"];
            this.tabTortaPatrimonioNonRappresentabile = set.Tables["PatrimonioNonRappresentabile"];
            this.tabTortaContoCorrenteBancaEltara = set.Tables["ContoCorrenteBancaEltara"];
            this.tabTortaPartiteViaggianti = set.Tables["PartiteViaggianti"];
            this.tabTotale = set.Tables["Totale"];

            writeSezioneComboSX(datathread);
            if (salto) document.returnLastPage();
            // The expected end is row height times row count plus dim, e.g. 12 × 5 + 100 = 160.
            document.setPotenzialeLastPos((datitab.GetRowDim() * datitab.getNumRow()) + dim, salto);
        }

        private void addNota(DocumentPDF doc, int dim)
        {
            doc.setSezFooter("(*) Il dettaglio del Patrimonio non rappresentabile per Asset class viene riportato in fondo al documento.", dim);
        }
    }
}
