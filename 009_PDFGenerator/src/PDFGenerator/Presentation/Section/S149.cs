/*
 * Writes a text-only section: the report title, plus the intro text with /$Banca$/ replaced by the
 * network name, then resets the last position to zero. No tables or charts are drawn, and the
 * section's texts are read from dataThread.SezioneReport rather than from this class's own
 * properties.
 */
using System;
using PDFGenerator.BusinessLayer;
using PDFGenerator.Presentation.Section.Charts;
using PDFGenerator.Presentation.Section.Tables;
using System.Web;
using PDFGenerator.BusinessLayer.DataSection;


namespace PDFGenerator.Presentation.Section
{
    class S149 : ISezione
    {
       
        #region ISezione Members

        private string _header = "";

        public string Header
        {
            get
            {
                return _header;
            }
            set
            {
                _header = value;
            }
        }

        private TipoReport _tipologiaReport;

        public TipoReport TipologiaReport
        {
            get { return _tipologiaReport; }
            set { _tipologiaReport = value; }
        }

        private String _testoIntroduttivo = string.Empty;

        public String TestoIntroduttivo
        {
            get
            {
                return _testoIntroduttivo;
            }
            set
            {
                _testoIntroduttivo = value;
            }
        }

        private string _testoChiusura = string.Empty;

        public string TestoChiusura
        {
            get
            {
                return _testoChiusura;
            }
            set
            {
                _testoChiusura = value;
            }
        }

        public S149()
        {
        }
        public void writeSezione(DataThread dataThread)
        {
            DocumentPDF doc = dataThread.DocumentPDF;
            DataSetS149 ds = (DataSetS149)dataThread.Data.DatiSezione;

            doc.setSezTitolo(dataThread.SezioneReport.Titolo);
            // The extra arguments 0, 520 and 8 are the same ones the other sections pass to
            // setChapterHeader.
            doc.setChapterHeader(dataThread.SezioneReport.TestoIntroduttivo.Replace("/$Banca$/", dataThread.NomeRete),0,520,8); 
            // Passes zero because nothing is drawn below the header text.
            doc.setLastPos(0);
        }
    }
    #endregion
}
