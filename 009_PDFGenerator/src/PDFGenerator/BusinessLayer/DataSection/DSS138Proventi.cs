/*
 * Fills the income table of a DataSetS138 from the section query, formatting each amount for
 * display while summing the raw amounts into a single Totale row. When dataThread.NoMonitoraggio
 * is set, the query is never run and an empty result is returned.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace PDFGenerator.BusinessLayer.DataSection
{
    // CONSOB 259 - QUAR - In351 - 2013-00-08 - Nuove modifiche a contratto e rendiconto Consob
    internal class DSS138Proventi : IDataSection
    {
        #region IDataSection Members

        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
        {
            try
            {
                // Tabelle di sessioni

                FormatNum formatta = new FormatNum();
                DataSectionResult oRis = new DataSectionResult();

                if (dataThread.NoMonitoraggio)
                    return oRis;

                DataTable dati_dataset;
                dati_dataset = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);

                DataSetS138 ceWebProvvigioneDataSet = new DataSetS138();

                decimal TotaleDataSection = 0;
                for (int i = 0; i < dati_dataset.Rows.Count; i++)
                {
                    #region Fill riga S138d
                    // DBNull.ToString() is empty, so a NULL or empty DESPROD throws and stops the
                    // whole section.
                    if (dati_dataset.Rows[i]["DESPROD"] == null || dati_dataset.Rows[i]["DESPROD"].ToString().Equals("")) throw new Exception("DescrizioneProdotto is Null");
                    DataRow newRow = ceWebProvvigioneDataSet.Proventi.NewRow();
                    newRow["DTRIFE"] = dati_dataset.Rows[i]["DTRIFE"].ToString().Substring(0, 10);
                    newRow["DESPROD"] = dati_dataset.Rows[i]["DESPROD"].ToString();
                    newRow["TIPMOV"] = dati_dataset.Rows[i]["TIPMOV"].ToString();
                    newRow["IMPORTO"] = formatta.ConvertNum(dati_dataset.Rows[i]["IMPORTO"].ToString());
                    // The total parses the unformatted IMPORTO text, not the ConvertNum output,
                    // and is stored as a decimal rather than display text. For example, amounts
                    // 100.50 and -20 give a Totale of 80.50. A NULL IMPORTO makes Decimal.Parse
                    // throw.
                    TotaleDataSection += Decimal.Parse(dati_dataset.Rows[i]["IMPORTO"].ToString());
                    ceWebProvvigioneDataSet.Proventi.Rows.Add(newRow);
                    #endregion Fill riga S138d
                }



                DataRow newRowTot = ceWebProvvigioneDataSet.Totale.NewRow();
                newRowTot["Descrizione"] = "Totale";
                newRowTot["Totale"] = TotaleDataSection;
                ceWebProvvigioneDataSet.Totale.Rows.Add(newRowTot);

                oRis.DatiSezione = ceWebProvvigioneDataSet;
                // Esito counts only income rows. The Totale row is added even when there are none,
                // holding 0.
                oRis.Esito = ceWebProvvigioneDataSet.Proventi.Rows.Count;
                return oRis;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
