/*
 * Pairs a report id and a model id with a printable description and a TipoReport value.
 */
namespace PDFGenerator.BusinessLayer
{
    public class ReportType
    {
        private int _idReport;
        private int _idModello;
        private string _descrizione; //descrizione da stampare

        private TipoReport _tipoReport;

        public ReportType(int idReport, int idModello, string descrizione, TipoReport tipoReport)
        {
            this._idReport = idReport;
            this._idModello = idModello;
            this._descrizione = descrizione;
            this._tipoReport = tipoReport;
        }

        /// <summary>
        /// Chains to the full constructor, so an instance built without arguments has both ids at
        /// -1, an empty description and DIAGNOSI until its properties are assigned.
        /// </summary>
        public ReportType() : this(-1, -1, "", PDFGenerator.BusinessLayer.TipoReport.DIAGNOSI) { }
        
        public int IdReport { 
            get { return _idReport; } 
            set { _idReport = value; } 
        }
        public int IdModello
        { 
            get { return _idModello; } 
            set { _idModello = value; } 
        }
        public string Descrizione
        {
            get { return _descrizione; }
            set { _descrizione = value; }
        }

        public TipoReport TipoReport
        {
            get { return _tipoReport; }
            set { _tipoReport = value; }
        }        
    }
}
