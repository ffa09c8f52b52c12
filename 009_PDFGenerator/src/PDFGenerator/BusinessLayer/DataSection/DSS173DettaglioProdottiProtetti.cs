/*
 * Collects three detail tables for a protected-products section from three fixed queries: bonus
 * rows, protected-capital rows and FOI80 rows. Each is copied into DataSetS173 with amounts
 * formatted as text and dates cut or rearranged. The querySql argument is not run; it is stored as
 * the product type in TipoProdotto, and the variable is then reused for the fixed query names.
 * Esito is the sum of the three row counts. An empty bonus DES_PROD, a failed number conversion or
 * a date text that is too short raises an exception, which is rethrown, so the section is not
 * built at all.
 */
using System;
using System.Collections.Generic;
using System.Data;

using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;


namespace PDFGenerator.BusinessLayer.DataSection
{
    internal class DSS173DettaglioProdottiProtetti : IDataSection
    {

        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
        {

            try
            {
                // The caller's text is kept here before querySql is overwritten below.
                string tipoProdotto = querySql;
                FormatNum num = new FormatNum();
                DataSectionResult dsr = new DataSectionResult();
                querySql = "[C6martPeriodico].PL_MP_S174Bonus";
                DataTable dtResult = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);

                DataSetS173 dataSet = new DataSetS173();

                // The single value fills the first column of TipoProdotto's one row.
                dataSet.TipoProdotto.Rows.Add(tipoProdotto);

                for (int i = 0; i < dtResult.Rows.Count; i++)
                {

                    // The DataRow indexer gives DBNull rather than null for a missing value, and
                    // DBNull's text is empty, so the empty-string test is what catches a missing
                    // description. It stops the whole section, not just the row.
                    if (dtResult.Rows[i]["DES_PROD"] == null || dtResult.Rows[i]["DES_PROD"].ToString().Equals(""))
                        throw new Exception("DescrizioneBonus is Null");

                    DataRow row = dataSet.Bonus.NewRow();
                    row["DES_PROD"] = dtResult.Rows[i]["DES_PROD"].ToString();
                    row["COD_CONF"] = dtResult.Rows[i]["COD_CONF"].ToString();
                    row["CTV"] = num.ConvertNum(dtResult.Rows[i]["CTV"].ToString()); ;
                    // Substring(0, 10) keeps the first ten characters of the date text and throws
                    // when the text is shorter, for instance when the column is null.
                    row["DT_TRIM"] = dtResult.Rows[i]["DT_TRIM"].ToString().Substring(0, 10);
                    row["DESBONUS_M"] = dtResult.Rows[i]["DESBONUS_M"].ToString();
                    row["BONUS_M"] = num.ConvertNum(dtResult.Rows[i]["BONUS_M"].ToString()); ;
                    row["DTDEC_M"] = dtResult.Rows[i]["DTDEC_M"].ToString().Substring(0, 10);
                    row["DESBONUS_5"] = dtResult.Rows[i]["DESBONUS_5"].ToString();
                    row["BONUS_5"] = num.ConvertNum(dtResult.Rows[i]["BONUS_5"].ToString()); ;
                    row["DTDEC_5"] = dtResult.Rows[i]["DTDEC_5"].ToString().Substring(0, 10);
                    row["DESBONUS_10"] = dtResult.Rows[i]["DESBONUS_10"].ToString();
                    row["BONUS_10"] = num.ConvertNum(dtResult.Rows[i]["BONUS_10"].ToString()); ;
                    row["DTDEC_10"] = dtResult.Rows[i]["DTDEC_10"].ToString().Substring(0, 10);
                    row["COD_PROD"] = dtResult.Rows[i]["COD_PROD"].ToString();
                    dataSet.Bonus.Rows.Add(row);

                }

                querySql = "[C6MartPeriodico].[PL_MP_S173CapitaleProtetto]"; 
                dtResult = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);

                // Recupero le righe della tabella dati specifici
                for (int i = 0; i < dtResult.Rows.Count; i++)
                {

                    DataRow row = dataSet.Protetti.NewRow();
                    row["DES_PROD"] = dtResult.Rows[i]["DES_PROD"].ToString();
                    row["COD_CONF"] = dtResult.Rows[i]["COD_CONF"].ToString();
                    // Quantities and quotas use "#,##0.000": three decimals with group separators,
                    // formatted in the current culture. Convert.ToDecimal throws FormatException
                    // if the column text is empty. Money columns go through FormatNum instead.
                    row["QUOTA"] = Convert.ToDecimal(dtResult.Rows[i]["QUOTA"].ToString()).ToString("#,##0.000");
                    row["NUMEROQUOTE"] = Convert.ToDecimal(dtResult.Rows[i]["NUMEROQUOTE"].ToString()).ToString("#,##0.000");
                    row["CONTROVALORE"] = num.ConvertNum(dtResult.Rows[i]["CONTROVALORE"].ToString()); 
                    row["DATARIF"] = dtResult.Rows[i]["DATARIF"].ToString().Substring(0, 10);
                    row["DES_MAX"] = dtResult.Rows[i]["DES_MAX"].ToString();
                    // The maximum and percentage values are copied as raw text, with no
                    // formatting.
                    row["QUOTA_MAX"] = dtResult.Rows[i]["QUOTA_MAX"].ToString();
                    row["QUOTA_MAX_PERC"] = dtResult.Rows[i]["QUOTA_MAX_PERC"].ToString();
                    row["DATARIF_MAX"] = dtResult.Rows[i]["DATARIF_MAX"].ToString().Substring(0, 10);
                    row["DES_PROT"] = dtResult.Rows[i]["DES_PROT"].ToString();
                    row["QUOTA_PROT"] = Convert.ToDecimal(dtResult.Rows[i]["QUOTA_PROT"].ToString()).ToString("#,##0.000");
                    row["NUMEROQUOTE_PROT"] = Convert.ToDecimal(dtResult.Rows[i]["NUMEROQUOTE_PROT"].ToString()).ToString("#,##0.000");
                    row["CONTROVALORE_PROT"] = num.ConvertNum(dtResult.Rows[i]["CONTROVALORE_PROT"].ToString()); 
                    row["DES_PROD_TIT"] = dtResult.Rows[i]["DES_PROD_TIT"].ToString();
                    dataSet.Protetti.Rows.Add(row);

                }

                querySql = "[C6MartPeriodico].[PL_MP_S173FOI80]";
                dtResult = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);

                // Recupero le righe della tabella dati specifici
                for (int i = 0; i < dtResult.Rows.Count; i++)
                {

                    DataRow row = dataSet.FOI80.NewRow();

                    // Formato i parametri dal DB in gg/mm/aaaa (Standard italiano)
                    string prima = dtResult.Rows[i]["DTTRIM"].ToString().Substring(0, 8);
                    string a1 = prima.Substring(0, 4);
                    string m1 = prima.Substring(4, 2);
                    string g1 = prima.Substring(6, 2);
                    string dt1 = g1 + "/" + m1 + "/" + a1;

                    row["DTTRIM"] = dt1;

                    string prima1 = dtResult.Rows[i]["DTRIFE"].ToString().Substring(0, 8);
                    string a2 = prima1.Substring(0, 4);
                    string m2 = prima1.Substring(4, 2);
                    string g2 = prima1.Substring(6, 2);
                    string dt2 = g2 + "/" + m2 + "/" + a2;

                    row["DTRIFE"] = dt2;

                    row["RETE"] = dtResult.Rows[i]["RETE"].ToString();
                    row["CODFIS"] = dtResult.Rows[i]["CODFIS"].ToString();
                    row["DESPROD"] = dtResult.Rows[i]["DESPROD"].ToString();
                    row["CODMAN"] = dtResult.Rows[i]["CODMAN"].ToString();
                    row["CODCONF"] = dtResult.Rows[i]["CODCONF"].ToString();
                    row["CODPROD"] = dtResult.Rows[i]["CODPROD"].ToString();
                    row["SUBPROD"] = dtResult.Rows[i]["SUBPROD"].ToString();
                    row["ISIN"] = dtResult.Rows[i]["ISIN"].ToString();
                    // CTV and CTRVIMPPROT are shown with two decimals; prices and quote counts use
                    // three.
                    row["CTV"] = Convert.ToDecimal(dtResult.Rows[i]["CTV"].ToString()).ToString("#,##0.00");
                    row["PREZZO"] = Convert.ToDecimal(dtResult.Rows[i]["PREZZO"].ToString()).ToString("#,##0.000");
                    row["QUOTE"] = Convert.ToDecimal(dtResult.Rows[i]["QUOTE"].ToString()).ToString("#,##0.000");
                    row["PREZZOMAX"] = Convert.ToDecimal(dtResult.Rows[i]["PREZZOMAX"].ToString()).ToString("#,##0.000");

                    // Formato i parametri dal DB in gg/mm/aaaa (Standard italiano)
                    string prima2 = dtResult.Rows[i]["DTPREZZOMAX"].ToString().Substring(0, 8);
                    string a3 = prima2.Substring(0, 4);
                    string m3 = prima2.Substring(4, 2);
                    string g3 = prima2.Substring(6, 2);
                    string dt3 = g3 + "/" + m3 + "/" + a3;

                    row["DTPREZZOMAX"] = dt3;
                    row["DESMAX"] = dtResult.Rows[i]["DESMAX"].ToString();
                    row["PREZZOPROT"] = Convert.ToDecimal(dtResult.Rows[i]["PREZZOPROT"].ToString()).ToString("#,##0.000");
                    row["CTRVIMPPROT"] = Convert.ToDecimal(dtResult.Rows[i]["CTRVIMPPROT"].ToString()).ToString("#,##0.00");
                    row["DESPROT"] = dtResult.Rows[i]["DESPROT"].ToString();
                    row["DESPRODTIT"] = dtResult.Rows[i]["DESPRODTIT"].ToString();
                    row["QUOTA_MAX_PERC"] = dtResult.Rows[i]["QUOTA_MAX_PERC"].ToString();
                    dataSet.FOI80.Rows.Add(row);

                }

                dsr.DatiSezione = dataSet;
                // Each of the three tables adds to Esito, so the section counts as having data if
                // any one query returned rows.
                dsr.Esito = dataSet.Bonus.Rows.Count + dataSet.Protetti.Rows.Count + dataSet.FOI80.Rows.Count;

                return dsr;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
