/*
 * Checks whether any products exist: Esito is 0 when the first cell of the query result is zero
 * and 1 otherwise. It returns an empty DataSetS149. The query must return at least one row.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace PDFGenerator.BusinessLayer.DataSection
{
    class DSS149DettaglioProdottiAffluent :IDataSection
    {
        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, String querySql, DataThread dataThread)
        {
            DataSectionResult result = new DataSectionResult();
            DataTable dataSeda = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);

            result.Esito = decimal.Parse(dataSeda.Rows[0][0].ToString()) == 0 ? 0 : 1;

            result.DatiSezione = new DataSetS149();
            return result;
        }
    }
}
