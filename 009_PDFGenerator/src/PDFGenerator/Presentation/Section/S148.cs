/*
 * Fills the pie-and-table fields inherited from STorta with tables from DataSetS148, looked up by
 * name, and then uses the inherited drawing. writeSezione draws the full section, adds a footnote
 * when PatrimonioNonRappresentabile has rows, and advances the position by the larger of the table
 * height (dim) and the chart height. writeSezioneCombo draws only the left-hand combo part and
 * records a potential position instead. writeSezione_old checks the margin first and sets only the
 * two macro-asset tables.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using Dundas.Charting;
using PDFGenerator.BusinessLayer;
using PDFGenerator.Presentation.Section.Tables;
using PDFGenerator.Presentation.Section.Charts;
using ceTe.DynamicPDF.Merger;
using PDFGenerator.BusinessLayer.DataSection;
using ceTe.DynamicPDF.PageElements;
using ceTe.DynamicPDF;

namespace PDFGenerator.Presentation.Section
{
    class S148 : STorta, ISezione
    {
        private DataSetS148 set = new DataSetS148();

        #region ISezione Members

        public S148()
            : base()
        {
        }

        public void writeSezione(DataThread datathread)
        {
            document = datathread.DocumentPDF;
            set = (DataSetS148)datathread.Data.DatiSezione;
            tabTortaTabella = set.Tables["MacroAssetClass"];
            tabTortaTotali = set.Tables["MacroAssetTotale"];
            tabTortaPatrimonioNonRappresentabile = set.Tables["PatrimonioNonRappresentabile"];
            tabTortaContoCorrenteBancaEltara = set.Tables["ContoCorrenteBancaEltara"];
            tabTortaPartiteViaggianti = set.Tables["PartiteViaggianti"];
            tabTotale = set.Tables["Totale"];
            // The table fields are assigned before this call; the call itself receives only the
            // DataThread.
            base.writeSezione(datathread);

            if (set.Tables["PatrimonioNonRappresentabile"].Rows.Count > 0)
            {
                // Puts the footnote below whichever is taller; e.g. dim 180 against a chart height
                // of 150 uses 180.
                if (dim > ChartHeigth)
                {
                    addNota(document, (int)dim);
                }
                else
                {
                    addNota(document, (int)ChartHeigth);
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
            set = (DataSetS148)datathread.Data.DatiSezione;
            tabTortaTabella = set.Tables["MacroAssetClass"];
            tabTortaTotali = set.Tables["MacroAssetTotale"];
            tabTortaPatrimonioNonRappresentabile = set.Tables["PatrimonioNonRappresentabile"];
            tabTortaContoCorrenteBancaEltara = set.Tables["ContoCorrenteBancaEltara"];
            tabTortaPartiteViaggianti = set.Tables["PartiteViaggianti"];
            tabTotale = set.Tables["Totale"];
            writeSezioneComboSX(datathread);
            if (salto)
            {
                // When salto is set after drawing, the document goes back to the previous page
                // before the position is recorded.
                document.returnLastPage();
            }
            // The recorded height is the data rows times the row height plus dim; salto is passed
            // along with it.
            document.setPotenzialeLastPos((datitab.GetRowDim() * (datitab.getNumRow())) + dim, salto);
        }

        private void addNota(DocumentPDF doc, int dim)
        {
            doc.setSezFooter("(*) Il dettaglio del Patrimonio non rappresentabile per Asset class viene riportato in fondo al documento.", (float)dim);
        }

        public void writeSezione_old(DataThread datathread)
        {
            document = datathread.DocumentPDF;
            DataSetS148 set = (DataSetS148)datathread.Data.DatiSezione;
            // Starts a new page when checkMargin returns true for 250.
            if (document.checkMargin(250))
                document.addPage();

            tabTortaTabella = set.MacroAssetClass;
            tabTortaTotali = set.MacroAssetTotale;
            base.writeSezione(datathread);
        }

        #endregion
    }
}
