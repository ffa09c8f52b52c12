/*
 * Runs the caller's query and copies each result row into the Bonus table of DataSetS174. Amount
 * columns are formatted through FormatNum, and only the first ten characters of each date are
 * kept. A row with an empty DES_PROD stops the whole section with an exception, as does a date
 * text shorter than ten characters; the exception is rethrown to the caller. Esito is the number
 * of bonus rows copied, so an empty result gives 0.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace PDFGenerator.BusinessLayer.DataSection
{
    internal class DSS174DettaglioBonus : IDataSection
    {

        public DSS174DettaglioBonus()
        {

        }

        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
        {
            try
            {
                FormatNum num = new FormatNum();
                DataSectionResult dsr = new DataSectionResult();
                DataTable dtResult = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);

                DataSetS174 dataSet = new DataSetS174();

                for (int i = 0; i < dtResult.Rows.Count; i++)
                {

                    // A missing DES_PROD arrives as DBNull, whose text is empty, so the second
                    // test is the one that fires.
                    if (dtResult.Rows[i]["DES_PROD"] == null || dtResult.Rows[i]["DES_PROD"].ToString().Equals(""))
                        throw new Exception("DescrizioneBonus is Null");

                    DataRow row = dataSet.Bonus.NewRow();
                    row["DES_PROD"] = dtResult.Rows[i]["DES_PROD"].ToString();
                    row["COD_CONF"] = dtResult.Rows[i]["COD_CONF"].ToString();
                    row["CTV"] = num.ConvertNum(dtResult.Rows[i]["CTV"].ToString());  
                    // The column mapping matches the bonus part of the S173 section, but the query
                    // comes from the caller instead of a fixed name.
                    row["DT_TRIM"] = dtResult.Rows[i]["DT_TRIM"].ToString().Substring(0, 10);
                    row["DESBONUS_M"] = dtResult.Rows[i]["DESBONUS_M"].ToString();
                    row["BONUS_M"] = num.ConvertNum(dtResult.Rows[i]["BONUS_M"].ToString());  
                    row["DTDEC_M"] = dtResult.Rows[i]["DTDEC_M"].ToString().Substring(0, 10);
                    row["DESBONUS_5"] = dtResult.Rows[i]["DESBONUS_5"].ToString();
                    row["BONUS_5"] = num.ConvertNum(dtResult.Rows[i]["BONUS_5"].ToString());  
                    row["DTDEC_5"] = dtResult.Rows[i]["DTDEC_5"].ToString().Substring(0, 10);
                    row["DESBONUS_10"] = dtResult.Rows[i]["DESBONUS_10"].ToString();
                    row["BONUS_10"] = num.ConvertNum(dtResult.Rows[i]["BONUS_10"].ToString());  
                    row["DTDEC_10"] = dtResult.Rows[i]["DTDEC_10"].ToString().Substring(0, 10);
                    row["COD_PROD"] = dtResult.Rows[i]["COD_PROD"].ToString(); 
                    dataSet.Bonus.Rows.Add(row);

                }

                dsr.DatiSezione = dataSet;
                // Esito is the number of copied bonus rows.
                dsr.Esito = dataSet.Bonus.Rows.Count;

                return dsr;
            }
            catch (Exception e)
            {
                throw e;
            }

        }

    }
}
