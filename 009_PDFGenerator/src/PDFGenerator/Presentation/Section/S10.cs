/*
 * Loads six named tables from the section data set into fields inherited from STorta, then relies
 * on that base class to draw the section. writeSezione draws the whole section. It adds a footnote
 * when the PatrimonioNonRappresentabile table has rows, then moves the document position past
 * whichever is larger, dim or ChartHeigth. writeSezioneCombo is the alternative path: it calls
 * writeSezioneComboSX and reserves a potential position instead.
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
    public class S10 : STorta, ISezione
    {
        #region "variable"
        /// <summary>
        /// Both public methods overwrite this with the cast data set before reading it.
        /// </summary>
        DataSetS10 set = new DataSetS10();

        #endregion

        #region "Constructor"

        public S10()
        {
        }
        #endregion

        #region "method"

        #region "public method"
        public void writeSezione(DataThread datathread)
        {
            document = datathread.DocumentPDF;
            // The cast throws InvalidCastException when DatiSezione is not a DataSetS10. A table
            // name that is absent from the set leaves its field null.
            set = (DataSetS10)datathread.Data.DatiSezione;
            tabTortaTabella = set.Tables["MacroAssetClass"];
            tabTortaTotali = set.Tables["MacroAssetTotale"];
            tabTortaPatrimonioNonRappresentabile = set.Tables["PatrimonioNonRappresentabile"];
            tabTortaContoCorrenteBancaEltara = set.Tables["ContoCorrenteBancaEltara"];
            tabTortaPartiteViaggianti = set.Tables["PartiteViaggianti"];
            tabTotale = set.Tables["Totale"];
            base.writeSezione(datathread);
            // Reads Rows directly, so this table must exist in the data set or the call throws.
            if (set.Tables["PatrimonioNonRappresentabile"].Rows.Count > 0)
            {
                // The footnote goes at the larger of dim and ChartHeigth. For example, dim 180.6
                // with ChartHeigth 150 places it at 180, because the cast truncates, while
                // setLastPos below still gets 180.6.
                if (dim > ChartHeigth) { addNota(document, (int)dim); }
                else { addNota(document, ChartHeigth); }
                
            }
            if (dim > ChartHeigth) document.setLastPos(dim);
            else document.setLastPos(ChartHeigth);
        }

        public void writeSezioneCombo(DataThread datathread)
        {
            document = datathread.DocumentPDF;
            set = (DataSetS10)datathread.Data.DatiSezione;
            tabTortaTabella = set.Tables["MacroAssetClass"];
            tabTortaTotali = set.Tables["MacroAssetTotale"];
            tabTortaPatrimonioNonRappresentabile = set.Tables["PatrimonioNonRappresentabile"];
            tabTortaContoCorrenteBancaEltara = set.Tables["ContoCorrenteBancaEltara"];
            tabTortaPartiteViaggianti = set.Tables["PartiteViaggianti"];
            tabTotale = set.Tables["Totale"];
            writeSezioneComboSX(datathread);
            // When the base class has set salto, the document goes back to its last page before
            // the position is reserved.
            if (salto) document.returnLastPage();
            // The reserved height is row height times row count plus dim. For example, 5 rows of
            // 12 with dim 100 give 160. datitab belongs to the base class.
            document.setPotenzialeLastPos(datitab.GetRowDim() * datitab.getNumRow() + dim, salto);
           
        }

        
        #endregion "public method"

        #region "private method"

        /// <summary>
        /// Writes a fixed footnote text as section footer, with dim as its vertical position.
        /// </summary>
        private void addNota(DocumentPDF doc, int dim)
        { 
            doc.setSezFooter ("(*) Il dettaglio del Patrimonio non rappresentabile per Asset class viene riportato in fondo al documento.", (float)dim);
        
        }
        #endregion "private method"

        #endregion "method"
    }
}
