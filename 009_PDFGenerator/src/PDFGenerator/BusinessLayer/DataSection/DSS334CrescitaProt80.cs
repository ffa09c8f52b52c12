/*
 * Copies each row of the section query into the Protetti table. Unit values and quantities get
 * three decimals, amounts go through FormatNum.ConvertNum, and reference dates keep their first
 * ten characters. Esito is the number of rows copied, and exceptions are rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace PDFGenerator.BusinessLayer.DataSection
{
    internal class DSS334CrescitaProt80 : IDataSection
    {
        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
        {
            try
            {
                DataSectionResult result = new DataSectionResult();
                DataSetS334 ds = new DataSetS334();

                FormatNum mid = new FormatNum();

                DataTable dt = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = ds.Protetti.NewRow();

                    dr["DES_PROD"] = dt.Rows[i]["DES_PROD"].ToString();
                    dr["COD_CONF"] = dt.Rows[i]["COD_CONF"].ToString();
                    // The value is parsed from its string form with the current culture and
                    // written with grouping and three decimals, so 1234.5 becomes 1,234.500 under
                    // an English culture. An empty value throws FormatException.
                    dr["QUOTA"] = Convert.ToDecimal(dt.Rows[i]["QUOTA"].ToString()).ToString("#,##0.000");
                    dr["NUMEROQUOTE"] = Convert.ToDecimal(dt.Rows[i]["NUMEROQUOTE"].ToString()).ToString("#,##0.000");
                    dr["CONTROVALORE"] = mid.ConvertNum(dt.Rows[i]["CONTROVALORE"].ToString());
                    // Substring keeps the first ten characters of the date text. It throws when
                    // the text is shorter, such as the empty string from a DBNull value.
                    dr["DATARIF"] = dt.Rows[i]["DATARIF"].ToString().Substring(0, 10);
                    dr["DES_MAX"] = dt.Rows[i]["DES_MAX"].ToString();
                    // The QUOTA_MAX fields are copied as raw text without formatting.
                    dr["QUOTA_MAX"] = dt.Rows[i]["QUOTA_MAX"].ToString();
                    dr["QUOTA_MAX_PERC"] = dt.Rows[i]["QUOTA_MAX_PERC"].ToString();
                    dr["DATARIF_MAX"] = dt.Rows[i]["DATARIF_MAX"].ToString().Substring(0, 10);
                    dr["DES_PROT"] = dt.Rows[i]["DES_PROT"].ToString();
                    dr["QUOTA_PROT"] = Convert.ToDecimal(dt.Rows[i]["QUOTA_PROT"].ToString()).ToString("#,##0.000");
                    dr["NUMEROQUOTE_PROT"] = Convert.ToDecimal(dt.Rows[i]["NUMEROQUOTE_PROT"].ToString()).ToString("#,##0.000");
                    dr["CONTROVALORE_PROT"] = mid.ConvertNum(dt.Rows[i]["CONTROVALORE_PROT"].ToString());
                    dr["TIP_PROD"] = dt.Rows[i]["TIP_PROD"].ToString();
                    dr["COD_INT"] = dt.Rows[i]["COD_INT"].ToString();

                    ds.Protetti.Rows.Add(dr);
                }
                result.DatiSezione = ds;
                result.Esito = ds.Protetti.Count;
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
