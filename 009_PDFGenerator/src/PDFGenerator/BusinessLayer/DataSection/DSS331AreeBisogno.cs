/*
 * Copies each row of the section query into the GraficoPiramide table. The need-area name, current
 * amount, protected amount and protection contribution are taken as strings without formatting.
 * Esito is the number of rows copied, so an empty query gives Esito 0 with an empty dataset.
 * Exceptions are rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace PDFGenerator.BusinessLayer.DataSection
{
    internal class DSS331AreeBisogno : IDataSection
    {
        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
        {
            try
            {
                DataSectionResult result = new DataSectionResult();
                DataSetS331 ds = new DataSetS331();
                DataSetS331.GraficoPiramideRow dataRow;
                DataTable dataTable = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);
                foreach (DataRow row in dataTable.Rows)
                {
                    dataRow = ds.GraficoPiramide.NewGraficoPiramideRow();

                    // DBNull values become empty strings through ToString.
                    dataRow.areaBisogno = row["AreaName"].ToString();
                    dataRow.controvalore = row["ControvaloreAttuale"].ToString();
                    dataRow.controvaloreProtetto = row["ControvaloreProtetto"].ToString();
                    dataRow.contributoAllaProtezione = row["ContributoProtezione"].ToString();

                    ds.GraficoPiramide.AddGraficoPiramideRow(dataRow);
                }

                result.DatiSezione = ds;
                // This is counted from the typed table, which holds one row per query row.
                result.Esito = ds.GraficoPiramide.Rows.Count;
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
