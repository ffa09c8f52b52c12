/*
 * Loads six named tables from the section data set into fields inherited from STorta, then lets
 * that base class draw. writeSezione produces the full section. It adds a footnote when
 * PatrimonioNonRappresentabile has rows and moves the position past the larger of dim and
 * ChartHeigth. writeSezioneCombo is the alternative path: it draws through writeSezioneComboSX and
 * reserves a potential position for the next content.
 */
using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;
using LogFilePDF;
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.PageElements;
using ceTe.DynamicPDF.Merger;
using ceTe.DynamicPDF.Text;
using PDFGenerator.Presentation.Section.Tables;

namespace PDFGenerator.Presentation.Section
{
    public class S2 : STorta, ISezione
    {
        #region "variable"
        /// <summary>
        /// Replaced by the cast data set at the start of each public method, before any read.
        /// </summary>
        DataSetS2 set = new DataSetS2();

        #endregion

        #region "Constructor"

        public S2()
        { }
        #endregion

        #region "method"

        #region "public method"
        public void writeSezione(DataThread datathread)
        {
            document = datathread.DocumentPDF;
            // Throws InvalidCastException when DatiSezione is not a DataSetS2. Absent table names
            // leave their fields null.
            set = (DataSetS2)datathread.Data.DatiSezione;
            tabTortaTabella = set.Tables["MacroAssetClass"];
            tabTortaTotali = set.Tables["MacroAssetTotale"];
            tabTortaPatrimonioNonRappresentabile = set.Tables["PatrimonioNonRappresentabile"];
            tabTortaContoCorrenteBancaEltara = set.Tables["ContoCorrenteBancaEltara"];
            tabTortaPartiteViaggianti = set.Tables["PartiteViaggianti"];
            tabTotale = set.Tables["Totale"];
            // The six table fields are assigned on every call, so tables from a previous data set
            // never remain when the base method runs.
            base.writeSezione(datathread);
            DataThread dataThread = datathread;
            // This table must exist, since Rows is read without a null check.
            if (set.Tables["PatrimonioNonRappresentabile"].Rows.Count > 0)
            {
                // Footnote position is the larger of dim and ChartHeigth. A dim of 200.9 against
                // 150 gives 200, because the int cast truncates.
                if (dim > ChartHeigth) { addNota(document, (int)dim); }
                else { addNota(document, ChartHeigth); }
            }
            if (dim > ChartHeigth) document.setLastPos(dim);
            else document.setLastPos(ChartHeigth);
        }

        public void writeSezioneCombo(DataThread datathread)
        {
            document = datathread.DocumentPDF;
            set = (DataSetS2)datathread.Data.DatiSezione;
            tabTortaTabella = set.Tables["MacroAssetClass"];
            tabTortaTotali = set.Tables["MacroAssetTotale"];
            tabTortaPatrimonioNonRappresentabile = set.Tables["PatrimonioNonRappresentabile"];
            tabTortaContoCorrenteBancaEltara = set.Tables["ContoCorrenteBancaEltara"];
            tabTortaPartiteViaggianti = set.Tables["PartiteViaggianti"];
            tabTotale = set.Tables["Totale"];
            writeSezioneComboSX(datathread);
            // If the base class set salto, the document returns to its last page first.
            if (salto) document.returnLastPage();
            // Reserved height is rows times row height plus dim. For example, 4 rows of 12 plus
            // dim 90 give 138.
            document.setPotenzialeLastPos(datitab.GetRowDim() * datitab.getNumRow() + dim, salto);
           
        }

        
        #endregion "public method"

        #region "private method"

        /// <summary>
        /// Adds a fixed footnote as section footer at vertical position dim.
        /// </summary>
        private void addNota(DocumentPDF doc, int dim)
        { 
            doc.setSezFooter ("(*) Il dettaglio del Patrimonio non rappresentabile per Asset class viene riportato in fondo al documento.", (float)dim);
        
        }
        #endregion "private method"

        #endregion "method"
    }
}
