/*
 * Bundles what a report run needs: the target DocumentPDF, the report type and a DatiSezione built
 * from that document at construction.
 */
using PDFGenerator.Presentation.Section;

namespace PDFGenerator.BusinessLayer
{
    public class ParametriReport
    {
        private DocumentPDF _documentPDF;
        private TipoReport _tipoReport;
        private DatiSezione _datiSezione;

        public ParametriReport(DocumentPDF documentPDF)
        {
            this._documentPDF = documentPDF;
            // DatiSezione is built once from the constructor's document; assigning DocumentPDF
            // later does not rebuild it, so the two can refer to different documents.
            _datiSezione = new DatiSezione(_documentPDF);
        }

        public DocumentPDF DocumentPDF
        {
            get { return _documentPDF; }
            set { _documentPDF = value; }
        }
        public TipoReport TipoReport
        {
            get { return _tipoReport; }
            set { _tipoReport = value; }
        }
        public DatiSezione DatiSezione
        {
            get { return _datiSezione; }
            set { _datiSezione = value; }
        }
    }
}
