/*
 * Draws the asset-class section through the inherited STorta pie-chart logic after loading its
 * four source tables into inherited fields. The full layout calls base.writeSezione, adds a
 * footnote when PatrimonioNonRappresentabile has rows, and passes the larger of dim and
 * ChartHeigth on. The combined layout calls writeSezioneComboSX, then passes a potential last
 * position together with the salto flag.
 */
using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;

namespace PDFGenerator.Presentation.Section
{
    /// <summary>
    /// Patrimonio globale per Asset Class
    /// </summary>
    public class S32 : STorta, ISezione
    {
        public S32()
            : base()
        {
        }

        public void writeSezione(DataThread datathread)
        {
            // The inherited document and table fields are set here, before base.writeSezione runs.
            document = datathread.DocumentPDF;

            DataSetS32 data = (DataSetS32)datathread.Data.DatiSezione;
            tabTortaTabella = data.Tables["MacroAssetClass"];
            tabTortaTotali = data.Tables["MacroAssetTotale"];
            tabTortaPatrimonioNonRappresentabile = data.Tables["PatrimonioNonRappresentabile"];
            tabTotale = data.Tables["Totale"];
            base.writeSezione(datathread);
            // The footnote is placed at the taller of table and chart, with dim cast to int when
            // it is the larger.
            if (data.Tables["PatrimonioNonRappresentabile"].Rows.Count > 0)
            {
                // scrivo la nota a fine pagina
                if (dim > ChartHeigth)
                    addNota(document, (int)dim);
                else
                    addNota(document, ChartHeigth);
            }
            if (dim > ChartHeigth)
                document.setLastPos(dim);
            else
                document.setLastPos(ChartHeigth);
        }

        public void writeSezioneCombo(DataThread datathread)
        {
            document = datathread.DocumentPDF;

            DataSetS32 data = (DataSetS32)datathread.Data.DatiSezione;
            tabTortaTabella = data.Tables["MacroAssetClass"];
            tabTortaTotali = data.Tables["MacroAssetTotale"];
            tabTortaPatrimonioNonRappresentabile = data.Tables["PatrimonioNonRappresentabile"];
            tabTotale = data.Tables["Totale"];
            writeSezioneComboSX(datathread);
            // When salto is set, the document returns to the last page before the potential
            // position is recorded.
            if (salto)
                document.returnLastPage();

            document.setPotenzialeLastPos(datitab.GetRowDim() * datitab.getNumRow() + dim, salto);
        }

        private void addNota(DocumentPDF doc, int dim)
        {
            doc.setSezFooter("(*) Il dettaglio del Patrimonio non rappresentabile per Asset class viene riportato in fondo al documento.", dim);
        }
    }
}
