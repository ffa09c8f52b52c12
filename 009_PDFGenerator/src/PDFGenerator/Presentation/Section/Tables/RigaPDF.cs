/*
 * Stores one float row height in a read-write property with no checks, so zero or negative values
 * are kept.
 */
using PDFGenerator.Presentation.Section.Grafici;
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.PageElements;
using ceTe.DynamicPDF.ReportWriter.ReportElements;
using ceTe.DynamicPDF.ReportWriter.Data;
using ceTe.DynamicPDF.ReportWriter;

namespace PDFGenerator.Presentation.Section.Tables
{
    public class RigaPDF
    {
        private float _altezza;
        /// <summary>
        /// Sets nothing, so Altezza stays 0 until it is assigned.
        /// </summary>
        public RigaPDF() { }

        public float Altezza
        {
            get { return _altezza; }
            set { _altezza = value; }
        }
    }
}
