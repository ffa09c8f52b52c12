/*
 * Runs the section query and returns a new, empty DataSetS332 with Esito fixed at 1, so the
 * section always counts as present. Any exception is rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace PDFGenerator.BusinessLayer.DataSection
{
    internal class DSS332FviCS80_PARTE2 : IDataSection
    {
        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
        {
            try
            {
                DataSectionResult dataSectionResult = new DataSectionResult();
                DataSetS332 dataSetS332 = new DataSetS332();

                DataTable dt = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);


                dataSectionResult.DatiSezione = dataSetS332;
                // Esito does not depend on the query result.
                dataSectionResult.Esito = 1;
                return dataSectionResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
