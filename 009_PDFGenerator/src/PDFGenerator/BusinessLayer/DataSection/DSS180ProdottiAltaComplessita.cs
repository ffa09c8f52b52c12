/*
 * Builds the high-complexity products section. It first queries the special-cases view, using the
 * periodic or standard schema according to DataThread.Periodico. If that view returns any row, it
 * reports Esito 0 with no data. Otherwise it runs the section query and copies each product with
 * its formatted amount and weight. It adds up those values into a TotaleProdotti row and always
 * adds one TOTALE PATRIMONIO row that combines the patrimony with the thread's current account,
 * in-transit and negative self-account amounts. Errors are logged with the fiscal code and
 * rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NLog;
using System.Data;

namespace PDFGenerator.BusinessLayer.DataSection
{
    internal class DSS180ProdottiAltaComplessita : IDataSection
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();
        public DSS180ProdottiAltaComplessita()
        {
        }

        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
        {
            try
            {
                FormatNum mid = new FormatNum();
                DataSectionResult result = new DataSectionResult();
                DataSetS180 ds = new DataSetS180();

                // The schema of the special-cases view follows the report kind. Any row there ends
                // the method early, so the product query is never run.
                string queryC6 = (dataThread.Periodico) ?
                    "[C6MartPeriodico].[PL_D_S178CasiParticolari]" :
                    "[C6Mart].[PL_D_S178CasiParticolari]";
                DataTable c6 = SectionManager.GetDataSection(tabelleSessione, queryC6, dataThread);
                if (c6.Rows.Count > 0)
                {
                    result.Esito = 0;
                    return result;
                }

                DataTable dataTable = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);
                DataRow dataRow;
                DataRow dataRow1;
                DataRow dataRow2;
                decimal totaleControvalore = 0;
                decimal totalePeso = 0;
                decimal totalePatrimonio = 0;
                int itemsCount;
                // With no products, only the TOTALE PATRIMONIO row is written. totalePatrimonio is
                // still 0, so its value is just the sum of the four DataThread amounts, and
                // TotaleProdotti stays empty.
                if (dataTable.Rows.Count <= 0)
                {
                    dataRow2 = ds.TotalePatrimonio.NewRow();
                    dataRow2["Descrizione"] = "TOTALE PATRIMONIO";
                    dataRow2["TotaleControvalore"] = mid.ConvertNum(totalePatrimonio +
                        dataThread.ContoCorrente +
                        dataThread.PartiteViaggiantiInvestimento +
                        dataThread.PartiteViaggiantiDisinvestimento +
                        dataThread.TotalSelfNegCurrentAccountValue); //VALUE PIENO INSERISCO SEMPRE I CALCOLI
                    dataRow2["TotalePeso"] = "";
                    ds.TotalePatrimonio.Rows.Add(dataRow2);
                }
                else
                {
                    dataRow1 = ds.TotaleProdotti.NewRow();
                    dataRow1["Descrizione"] = "TOTALE PRODOTTI CON COMPLESSITA’ \"ALTA\" e \"MOLTO ALTA\"";
                    foreach (DataRow row in dataTable.Rows)
                    {
                        dataRow = ds.ProdottiAltaComplessita.NewRow();
                        dataRow["CodiceContratto"] = row["CodiceContratto"].ToString();
                        dataRow["NomeProdotto"] = row["NomeProdotto"].ToString();
                        // A DBNull value turns into an empty string through ToString, so it is
                        // shown as "-" instead of being formatted.
                        dataRow["Controvalore"] = ((string.IsNullOrEmpty(row["Controvalore"].ToString())) ? "-" : mid.ConvertNum(row["Controvalore"]));
                        dataRow["Peso"] = (string.IsNullOrEmpty(row["Peso"].ToString())) ? "-" : mid.ConvertNum(row["Peso"]);
                        // This is overwritten on every row, so the last row's TotalePatrimonio is
                        // the one used in the grand total. An empty or non-numeric value throws
                        // and ends in the catch below.
                        totalePatrimonio = Convert.ToDecimal(row["TotalePatrimonio"].ToString());
                        ds.ProdottiAltaComplessita.Rows.Add(dataRow);
                        // An empty Controvalore or Peso, shown as "-" above, adds nothing to the totals.
                        totaleControvalore += (string.IsNullOrEmpty(row["Controvalore"].ToString())) ? 0 : Convert.ToDecimal(row["Controvalore"]);
                        totalePeso += (string.IsNullOrEmpty(row["Peso"].ToString())) ? 0 : Convert.ToDecimal(row["Peso"]);
                    }

                    // Example: Controvalore values of 1000, empty and 500 give a
                    // totaleControvalore of 1500, which is formatted once here after the loop.
                    dataRow1["TotaleControvalore"] = mid.ConvertNum(Convert.ToDecimal(totaleControvalore).ToString());
                    dataRow1["TotalePeso"] = Convert.ToDecimal(mid.ConvertNum(totalePeso)).ToString();
                    ds.TotaleProdotti.Rows.Add(dataRow1);
                    dataRow2 = ds.TotalePatrimonio.NewRow();
                    dataRow2["Descrizione"] = "TOTALE PATRIMONIO";
                    dataRow2["TotaleControvalore"] = mid.ConvertNum(totalePatrimonio +
                        dataThread.ContoCorrente +
                        dataThread.PartiteViaggiantiInvestimento +
                        dataThread.PartiteViaggiantiDisinvestimento +
                        dataThread.TotalSelfNegCurrentAccountValue); //VALUE PIENO INSERISCO SEMPRE I CALCOLI
                    dataRow2["TotalePeso"] = "";
                    ds.TotalePatrimonio.Rows.Add(dataRow2);
                }

				itemsCount = 0;
                itemsCount = ds.ProdottiAltaComplessita.Rows.Count;

                result.DatiSezione = ds;

                // Both branches add exactly one TOTALE PATRIMONIO row, so Esito is 1 whenever this
                // point is reached. Only the special-cases exit returns 0.
                result.Esito = ds.TotalePatrimonio.Rows.Count;

                return result;
            }
            catch (Exception ex)
            {
                // A failure while logging is swallowed, so the original exception is still
                // rethrown to the caller.
                try
                {
                    logger.Error(ex.Message + " " + dataThread.CodiceFiscale);
                }
                catch
                {
                }

                throw ex;
            }
        }
    }
}
