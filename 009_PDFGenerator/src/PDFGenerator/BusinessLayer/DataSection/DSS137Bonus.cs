/*
 * Builds the bonus and protected-capital data for one report section. It runs three queries
 * against the session tables and copies each result row into a typed table of a DataSetS137: the
 * caller's query fills Bonus, and two fixed stored procedures fill Protetti and FOI80. Every value
 * is stored as display text: amounts go through FormatNum.ConvertNum or a fixed decimal pattern,
 * and dates are either cut to ten characters or rearranged from yyyyMMdd into day/month/year. The
 * three fills run in sequence and reuse one local table variable, so each loop reads only its own
 * query's result.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace PDFGenerator.BusinessLayer.DataSection
{
    // CONSOB 259 - QUAR - In351 - 2013-00-08 - Nuove modifiche a contratto e rendiconto Consob
    internal class DSS137Bonus : IDataSection
    {
        #region IDataSection Members

        /// <summary>
        /// Any failure aborts the whole section, and the catch block only rethrows, so no partly
        /// filled data set is returned. Failures include a query error, a missing column, a short
        /// date string or an unparsable number.
        /// </summary>
        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
        {
            try
            {
                // Tabelle di sessioni

                FormatNum formatta = new FormatNum();
                DataSectionResult oRis = new DataSectionResult();
                DataTable dati_dataset;

                dati_dataset = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);

                DataSetS137 ceWebProvvigioneDataSet = new DataSetS137();
                for (int i = 0; i < dati_dataset.Rows.Count; i++)
                {
                    // A database NULL arrives as DBNull, not null, and DBNull.ToString() is an
                    // empty string, so this check rejects both NULL and empty DES_PROD. One bad
                    // row fails the whole section rather than being skipped.
                    if (dati_dataset.Rows[i]["DES_PROD"] == null || dati_dataset.Rows[i]["DES_PROD"].ToString().Equals("")) throw new Exception("DescrizioneBonus is Null");
                    DataRow newRow = ceWebProvvigioneDataSet.Bonus.NewRow();
                    newRow["DES_PROD"] = dati_dataset.Rows[i]["DES_PROD"].ToString();
                    newRow["COD_CONF"] = dati_dataset.Rows[i]["COD_CONF"].ToString();
                    newRow["CTV"] = formatta.ConvertNum(dati_dataset.Rows[i]["CTV"].ToString());
                    // Substring(0, 10) keeps the first ten characters of the date's text form. It
                    // throws ArgumentOutOfRangeException if the text is shorter, so DT_TRIM and
                    // every other date cut this way must never be NULL or short.
                    newRow["DT_TRIM"] = dati_dataset.Rows[i]["DT_TRIM"].ToString().Substring(0, 10);

                    // The three bonus groups, suffixed _M, _5 and _10, get identical handling: the
                    // description is copied, the amount is formatted with ConvertNum, and the date
                    // is truncated to ten characters.
                    newRow["DESBONUS_M"] = dati_dataset.Rows[i]["DESBONUS_M"].ToString();
                    newRow["BONUS_M"] = formatta.ConvertNum(dati_dataset.Rows[i]["BONUS_M"].ToString());
                    newRow["DTDEC_M"] = dati_dataset.Rows[i]["DTDEC_M"].ToString().Substring(0, 10);

                    newRow["DESBONUS_5"] = dati_dataset.Rows[i]["DESBONUS_5"].ToString();
                    newRow["BONUS_5"] = formatta.ConvertNum(dati_dataset.Rows[i]["BONUS_5"].ToString());
                    newRow["DTDEC_5"] = dati_dataset.Rows[i]["DTDEC_5"].ToString().Substring(0, 10);

                    newRow["DESBONUS_10"] = dati_dataset.Rows[i]["DESBONUS_10"].ToString();
                    newRow["BONUS_10"] = formatta.ConvertNum(dati_dataset.Rows[i]["BONUS_10"].ToString());
                    newRow["DTDEC_10"] = dati_dataset.Rows[i]["DTDEC_10"].ToString().Substring(0, 10);

                    newRow["COD_PROD"] = dati_dataset.Rows[i]["COD_PROD"].ToString();

                    ceWebProvvigioneDataSet.Bonus.Rows.Add(newRow);
                }

                // The second and third queries ignore querySql and call fixed stored procedures,
                // still passing the same session tables and dataThread. Rows here have no
                // description check, so empty DES_PROD values are accepted.
                dati_dataset = SectionManager.GetDataSection(tabelleSessione, "[C6MartPeriodico].[PL_MP_S137BISCapitaleProtetto]", dataThread);
                for (int i = 0; i < dati_dataset.Rows.Count; i++)
                {
                    DataRow newRow = ceWebProvvigioneDataSet.Protetti.NewRow();
                    newRow["DES_PROD"] = dati_dataset.Rows[i]["DES_PROD"].ToString();
                    newRow["COD_CONF"] = dati_dataset.Rows[i]["COD_CONF"].ToString();
                    // Convert.ToDecimal parses the text with the current culture, and the
                    // "#,##0.000" pattern gives thousands grouping and exactly three decimals; for
                    // example, 1234.5 becomes 1,234.500 under an English culture. An empty or NULL
                    // value makes the parse throw FormatException.
                    newRow["QUOTA"] = Convert.ToDecimal(dati_dataset.Rows[i]["QUOTA"].ToString()).ToString("#,##0.000");
                    newRow["NUMEROQUOTE"] = Convert.ToDecimal(dati_dataset.Rows[i]["NUMEROQUOTE"].ToString()).ToString("#,##0.000");
                    newRow["CONTROVALORE"] = formatta.ConvertNum(dati_dataset.Rows[i]["CONTROVALORE"].ToString());
                    newRow["DATARIF"] = dati_dataset.Rows[i]["DATARIF"].ToString().Substring(0, 10);

                    newRow["DES_MAX"] = dati_dataset.Rows[i]["DES_MAX"].ToString();
                    // QUOTA_MAX and QUOTA_MAX_PERC are copied as raw text with no numeric
                    // formatting, unlike QUOTA and QUOTA_PROT.
                    newRow["QUOTA_MAX"] = dati_dataset.Rows[i]["QUOTA_MAX"].ToString();
                    newRow["QUOTA_MAX_PERC"] = dati_dataset.Rows[i]["QUOTA_MAX_PERC"].ToString();
                    newRow["DATARIF_MAX"] = dati_dataset.Rows[i]["DATARIF_MAX"].ToString().Substring(0, 10);

                    newRow["DES_PROT"] = dati_dataset.Rows[i]["DES_PROT"].ToString();
                    newRow["QUOTA_PROT"] = Convert.ToDecimal(dati_dataset.Rows[i]["QUOTA_PROT"].ToString()).ToString("#,##0.000");
                    newRow["NUMEROQUOTE_PROT"] = Convert.ToDecimal(dati_dataset.Rows[i]["NUMEROQUOTE_PROT"].ToString()).ToString("#,##0.000");
                    newRow["CONTROVALORE_PROT"] = formatta.ConvertNum(dati_dataset.Rows[i]["CONTROVALORE_PROT"].ToString());

                    newRow["DES_PROD_TIT"] = dati_dataset.Rows[i]["DES_PROD_TIT"].ToString();

                    ceWebProvvigioneDataSet.Protetti.Rows.Add(newRow);
                }

                dati_dataset = SectionManager.GetDataSection(tabelleSessione, "[C6MartPeriodico].[PL_MP_S137BIS_FOI80]", dataThread);
                for (int i = 0; i < dati_dataset.Rows.Count; i++)
                {
                    DataRow newRow = ceWebProvvigioneDataSet.FOI80.NewRow();

                    // DTTRIM must start with an eight-character yyyyMMdd stamp, whose pieces are
                    // rejoined as day/month/year, so "20131231..." becomes "31/12/2013". Text
                    // shorter than eight characters throws. DTRIFE and DTPREZZOMAX below use the
                    // same conversion.
                    string data = dati_dataset.Rows[i]["DTTRIM"].ToString().Substring(0, 8);
                    string anno = data.Substring(0, 4);
                    string mese = data.Substring(4, 2);
                    string giorno = data.Substring(6, 2);
                    string datakk = giorno + "/" + mese + "/" + anno;
                    newRow["DTTRIM"] = datakk;

                    string data1 = dati_dataset.Rows[i]["DTRIFE"].ToString().Substring(0, 8);
                    string anno1 = data1.Substring(0, 4);
                    string mese1 = data1.Substring(4, 2);
                    string giorno1 = data1.Substring(6, 2);
                    string datakk1 = giorno1 + "/" + mese1 + "/" + anno1;
                    newRow["DTRIFE"] = datakk1;

                    newRow["RETE"] = dati_dataset.Rows[i]["RETE"].ToString();
                    newRow["CODFIS"] = dati_dataset.Rows[i]["CODFIS"].ToString();
                    newRow["DESPROD"] = dati_dataset.Rows[i]["DESPROD"].ToString();
                    newRow["CODMAN"] = dati_dataset.Rows[i]["CODMAN"].ToString();
                    newRow["CODCONF"] = dati_dataset.Rows[i]["CODCONF"].ToString();
                    newRow["CODPROD"] = dati_dataset.Rows[i]["CODPROD"].ToString();
                    newRow["SUBPROD"] = dati_dataset.Rows[i]["SUBPROD"].ToString();
                    newRow["ISIN"] = dati_dataset.Rows[i]["ISIN"].ToString();
                    // The CTV and CTRVIMPPROT counter-values use two decimals, while the price and
                    // quantity columns use three.
                    newRow["CTV"] = Convert.ToDecimal(dati_dataset.Rows[i]["CTV"].ToString()).ToString("#,##0.00");
                    newRow["PREZZO"] = Convert.ToDecimal(dati_dataset.Rows[i]["PREZZO"].ToString()).ToString("#,##0.000");
                    newRow["QUOTE"] = Convert.ToDecimal(dati_dataset.Rows[i]["QUOTE"].ToString()).ToString("#,##0.000");
                    newRow["PREZZOMAX"] = Convert.ToDecimal(dati_dataset.Rows[i]["PREZZOMAX"].ToString()).ToString("#,##0.000");

                    string data2 = dati_dataset.Rows[i]["DTPREZZOMAX"].ToString().Substring(0, 8);
                    string anno2 = data2.Substring(0, 4);
                    string mese2 = data2.Substring(4, 2);
                    string giorno2 = data2.Substring(6, 2);
                    string datakk2 = giorno2 + "/" + mese2 + "/" + anno2;
                    newRow["DTPREZZOMAX"] = datakk2;

                    newRow["DESMAX"] = dati_dataset.Rows[i]["DESMAX"].ToString();
                    newRow["PREZZOPROT"] = Convert.ToDecimal(dati_dataset.Rows[i]["PREZZOPROT"].ToString()).ToString("#,##0.000");
                    newRow["CTRVIMPPROT"] = Convert.ToDecimal(dati_dataset.Rows[i]["CTRVIMPPROT"].ToString()).ToString("#,##0.00");
                    newRow["DESPROT"] = dati_dataset.Rows[i]["DESPROT"].ToString();
                    newRow["DESPRODTIT"] = dati_dataset.Rows[i]["DESPRODTIT"].ToString();
                    newRow["QUOTA_MAX_PERC"] = dati_dataset.Rows[i]["QUOTA_MAX_PERC"].ToString();

                    ceWebProvvigioneDataSet.FOI80.Rows.Add(newRow);
                }

                oRis.DatiSezione = ceWebProvvigioneDataSet;
                // Esito sums the row counts of all three tables. An empty Bonus result therefore
                // still reports a positive count when either fixed procedure returns data.
                oRis.Esito = ceWebProvvigioneDataSet.Bonus.Rows.Count + ceWebProvvigioneDataSet.Protetti.Rows.Count + ceWebProvvigioneDataSet.FOI80.Rows.Count;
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
