/*
 * Copies each row of the section query into the Scadenze table of a DataSetS139, with its
 * description, movement type and a date cut to ten characters, and returns the row count as Esito.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace PDFGenerator.BusinessLayer.DataSection
{
    // CONSOB 259 - QUAR - In351 - 2013-00-08 - Nuove modifiche a contratto e rendiconto Consob
    internal class DSS139Scadenze : IDataSection
    {
        #region IDataSection Members

        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
        {
            try
            {
                // Tabelle di sessioni

                DataSectionResult oRis = new DataSectionResult();

                DataTable dati_dataset;
                dati_dataset = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);

                DataSetS139 ceWebProvvigioneDataSet = new DataSetS139();
                for (int i = 0; i < dati_dataset.Rows.Count; i++)
                {
                    #region Fill riga S139d
                    // NULL arrives as DBNull, whose text is empty, so a row without DESPROD throws
                    // and aborts the section instead of being skipped.
                    if (dati_dataset.Rows[i]["DESPROD"] == null || dati_dataset.Rows[i]["DESPROD"].ToString().Equals("")) throw new Exception("DescrizioneScadenze is Null");
                    DataRow newRow = ceWebProvvigioneDataSet.Scadenze.NewRow();
                    newRow["DESPROD"] = dati_dataset.Rows[i]["DESPROD"].ToString();
                    newRow["TIPMOV"] = dati_dataset.Rows[i]["TIPMOV"].ToString();
                    // Keeps the first ten characters of DTSCAD's text form; shorter text throws
                    // ArgumentOutOfRangeException.
                    newRow["DTSCAD"] = dati_dataset.Rows[i]["DTSCAD"].ToString().Substring(0, 10);
                    ceWebProvvigioneDataSet.Scadenze.Rows.Add(newRow);
                    #endregion Fill riga S139d
                }
                oRis.DatiSezione = ceWebProvvigioneDataSet;
                // An empty query result yields an empty table and Esito 0, not an error.
                oRis.Esito = ceWebProvvigioneDataSet.Scadenze.Rows.Count;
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
