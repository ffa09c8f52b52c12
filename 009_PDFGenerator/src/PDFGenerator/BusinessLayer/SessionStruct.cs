/*
 * Pairs a cache key, built from a procedure name and parameter values, with the DataTable that
 * call returned.
 */
using System.Data;

namespace PDFGenerator.BusinessLayer
{
    public class SessionStruct
    {
        public string Chiave;
        public DataTable Tabella;

        public SessionStruct(string chiave, DataTable tabella)
        {
            Chiave = chiave;
            Tabella = tabella;
        }
    }
}
