/*
 * Carries a data section's output: a DataSet of section data, starting empty, and an integer Esito
 * code that stays 0 until a caller sets it.
 */
namespace PDFGenerator.BusinessLayer.DataSection
{
    public class DataSectionResult
    {
        private System.Data.DataSet _datiSezione;
        private int _esito;
        
        public DataSectionResult()
        {
            _datiSezione = new System.Data.DataSet();
            _esito = 0;
        }

        public System.Data.DataSet DatiSezione
        {
            get { return _datiSezione; }
            set { _datiSezione = value; }
        }

        public int Esito
        {
            get { return _esito; }
            set { _esito = value; }
        }

    }
}
