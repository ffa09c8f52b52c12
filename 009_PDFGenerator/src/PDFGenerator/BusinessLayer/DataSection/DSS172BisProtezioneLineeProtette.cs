/*
 * Copies the rows returned for the given query into the LineeProtetteBis table of a new
 * DataSetS172Bis, converting amount and percentage columns to decimal and text columns to strings.
 * The filled data set is returned with the row count as Esito. There is no branching, so an empty
 * result gives an empty table and Esito 0.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace PDFGenerator.BusinessLayer.DataSection
{
    public class DSS172BisProtezioneLineeProtette : IDataSection
    {
        public DSS172BisProtezioneLineeProtette()
        {
        }


        /// <summary>
        /// querySql is passed unchanged to SectionManager.GetDataSection, so the caller chooses
        /// what is read; the result must carry every column named below.
        /// </summary>
        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
        {

            DataSetS172Bis dataSet = new DataSetS172Bis();
            FormatNum num = new FormatNum();

            DataSectionResult dsr = new DataSectionResult();


            // LINEE PROTETTE
            DataTable dt_new = new DataTable();
            dt_new = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);

            //Aggiungo le righe relative alle linee protette
            foreach (DataRow r in dt_new.Rows)
            {

                // Aggiungo le righe al dataset del report
                DataSetS172Bis.LineeProtetteBisRow new_row = dataSet.LineeProtetteBis.NewLineeProtetteBisRow();
                new_row.Linea = r["Linea"].ToString();
                new_row.Contratto = r["Contratto"].ToString();
                // Convert.ToDecimal throws on a DBNull cell, so a null amount in any row stops the
                // whole section instead of skipping that row.
                new_row.VersatoNetto = Convert.ToDecimal(r["VersatoNetto"]);
                new_row.Controvalore = Convert.ToDecimal(r["Controvalore"]);
                new_row.ComponentePerformance = Convert.ToDecimal(r["ComponentePerformance"]);
                new_row.ComponenteProtezione = Convert.ToDecimal(r["ComponenteProtezione"]);
                new_row.ControvaloreProtetto = Convert.ToDecimal(r["ControvaloreProtetto"]);
                new_row.DataRiferimento = r["DataRiferimento"].ToString();
                new_row.PercentualePerformance = Convert.ToDecimal(r["PercentualePerformance"]);
                new_row.PercentualeProtezione = Convert.ToDecimal(r["PercentualeProtezione"]);
                dataSet.LineeProtetteBis.AddLineeProtetteBisRow(new_row);

            }


            dsr.DatiSezione = dataSet;
            // Esito is the number of copied lines, so it is 0 exactly when the query returned
            // nothing.
            dsr.Esito = dataSet.LineeProtetteBis.Rows.Count;
            return dsr;

        }

    }
}
