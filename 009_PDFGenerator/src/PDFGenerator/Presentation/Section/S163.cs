/*
 * Writes a pie-chart section of macro asset classes by loading the DataSetS163 tables into STorta
 * base fields and letting the base class draw. These assignments have to come before the base call
 * in both entry points. writeSezione then adds a footer note when non-representable assets exist
 * and advances the document by the larger of dim and ChartHeigth. writeSezioneCombo uses the base
 * combo layout instead and records a potential last position.
 */
using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.Presentation.Section.Tables;
using ceTe.DynamicPDF.PageElements;
using ceTe.DynamicPDF;

namespace PDFGenerator.Presentation.Section
{
    public class S163 : STorta, ISezione
    {
        public S163()
        { }

        public void writeSezione(DataThread datathread)
        {
            document = datathread.DocumentPDF;
            DataSetS163 set = (DataSetS163)datathread.Data.DatiSezione;
            tabTortaTabella = set.Tables["MacroAssetClass"];
            tabTortaTotali = set.Tables["MacroAssetTotale"];
            tabTortaPatrimonioNonRappresentabile = set.Tables["PatrimonioNonRappresentabile"];
            tabTotale = set.Tables["Totale"];

            base.writeSezione(datathread);

            // The footer goes at the larger of dim and ChartHeigth; for example, dim 180 with
            // ChartHeigth 150 places it at 180.
            if (set.Tables["PatrimonioNonRappresentabile"].Rows.Count > 0)
            {
                if (dim > ChartHeigth) {
                    addNota(document,(int)dim);
                }
                else {
                    addNota(document, ChartHeigth);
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
            document = datathread.DocumentPDF;
            DataSetS163 set = (DataSetS163)datathread.Data.DatiSezione;
            tabTortaTabella = set.Tables["MacroAssetClass"];
            tabTortaTotali = set.Tables["MacroAssetTotale"];
            tabTortaPatrimonioNonRappresentabile = set.Tables["PatrimonioNonRappresentabile"];
            tabTotale = set.Tables["Totale"];

            writeSezioneComboSX(datathread);

            // When the base combo layout sets salto, document.returnLastPage is called before the
            // potential position is recorded with the same flag.
            if (salto)
                document.returnLastPage();

            // Potential height is the base table's row count times its row height, plus dim.
            document.setPotenzialeLastPos(datitab.GetRowDim() * datitab.getNumRow() + dim, salto);
        }

        private void addNota(DocumentPDF doc, int dim)
        {
            doc.setSezFooter("(*) Il dettaglio del Patrimonio non rappresentabile per Asset class viene riportato in fondo al documento.", dim);
        }
    }
}
