/*
 * Draws the risk profile section from the first row of the ProfiloFinanziario table. It reads the
 * profile, update date, VaRRisorseFinanziarie and GradoCopertura from that row. It reserves 150
 * points, starting a new page if they don't fit, and sets the title and intro text. The inherited
 * disegnaS94 then does the drawing.
 */
using System;
using System.Data;
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.PageElements;
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.BusinessLayer;
using PDFGenerator.Presentation.Section.Tables;
using ceTe.DynamicPDF.Merger;
using ceTe.DynamicPDF.Text;

namespace PDFGenerator.Presentation.Section
{
    class S94 : SProfiloDiRischio, ISezione
    {
        #region Membri di ISezione

        private string _testoIntroduttivo;
        public string TestoIntroduttivo
        {
            get { return _testoIntroduttivo; }
            set { _testoIntroduttivo = value; }
        }
        private string Titolo = string.Empty;
        #endregion
        public S94()
        {

        }
        public void writeSezione(DataThread dataThread)
        {
            DocumentPDF doc = dataThread.DocumentPDF;
            DatiTabella datiTabella = new DatiTabella();
            DataSetS94 S94 = (DataSetS94)dataThread.Data.DatiSezione;
            DataTable pf = S94.ProfiloFinanziario;
            // Only row 0 is read; an empty table or a value that won't convert throws here.
            int profilo = Convert.ToInt32(pf.Rows[0]["Profilo"]);
            DateTime dataAgg = Convert.ToDateTime(pf.Rows[0]["DataAggiornamento"]);
            decimal val = Convert.ToDecimal(pf.Rows[0]["VaRRisorseFinanziarie"]);
            decimal gc = Convert.ToDecimal(pf.Rows[0]["GradoCopertura"]);
            //nuova pagina??
            if (doc.checkMargin(150))
                doc.addPage();
            doc.setSezTitolo(Titolo);
            doc.setSezHeader(_testoIntroduttivo);
            doc.setHeaderSpace(2);
            // The inherited dsParam gets the current thread data before disegnaS94 is called.
            dsParam = dataThread;
            disegnaS94(doc, profilo, dataAgg, val, gc);
            // Advances by the same fixed 150 points reserved above, whatever disegnaS94 actually
            // drew.
            doc.setLastPos(150);
        }
        public void setTitolo(string label)
        {
            this.Titolo = label;
        }
    }
}
