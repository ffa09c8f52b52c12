/*
 * Builds the risk and diversification section. Each query row used produces three rows: a chart
 * row, a client-profile row with the profile name and VaR threshold, and a table row. The table's
 * VaR and coverage texts come from the ready-made string columns when present, or from
 * FormatNum.ConvertNum otherwise. Only the first row is used when there are one or two rows or the
 * thread's report type is MONITORAGGIO; every row is used otherwise. Esito is the number of chart
 * rows. On any exception, the error is logged with the fiscal code and null is returned instead of
 * rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using NLog;

namespace PDFGenerator.BusinessLayer.DataSection
{
    public class DSS42RischioDiversificazione : IDataSection
    {
        /// <summary>
        /// Settable report type. getDataSection reads the report type from the DataThread instead.
        /// </summary>
        private TipoReport _tiporeport;
        public TipoReport TipoReport
        {
            get { return _tiporeport; }
            set { _tiporeport = value; }
        }
        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
        {
            try
            {
                DataSectionResult result = new DataSectionResult();
                FormatNum mid = new FormatNum();
                DataSetS42 ds = new DataSetS42();
                DataSetS42.RischioDiversificazioneRow dt;
                DataSetS42.RischioPatrimonioFinanziarioRow dr;
                DataSetS42.RischioDiversificazioneTableRow dataRow;

                ds.RischioDiversificazione.Columns["Copertura"].Caption = "Copertura <BR> (%)";


                DataTable dataTable = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);

                // Example: two rows on a non-monitoring report give one row per table, while three
                // rows give three. Any count on MONITORAGGIO gives one. ToUpper throws on a null
                // TipoReport, which ends in the catch.
                if (dataTable.Rows.Count > 0 && (dataTable.Rows.Count < 3 || dataThread.TipoReport.ToUpper() == "MONITORAGGIO"))
                {
                    DataRow row = dataTable.Rows[0];

                    dt = ds.RischioDiversificazione.NewRischioDiversificazioneRow();
                    dt.patrimonio = row["patrimonio"].ToString();
                    dt.var = Convert.ToDecimal(row["var"]);

                    // A non-null coperturaString is used as it stands. Only a DBNull falls back to
                    // formatting the numeric copertura.
                    if (!(row["coperturaString"] == DBNull.Value))
                        dt.copertura = row["coperturaString"].ToString();
                    else
                        dt.copertura = mid.ConvertNum(row["copertura"]);


                    dt.diversificazione = Convert.ToDecimal(row["diversificazione"]);
                    ds.RischioDiversificazione.Rows.Add(dt);


                    dr = ds.RischioPatrimonioFinanziario.NewRischioPatrimonioFinanziarioRow();
                    // Convert.ToInt32 throws on a DBNull profile code, which also ends in the
                    // catch and a null result.
                    int profilo_code = Convert.ToInt32(row["profiloCode"]);
                    string profilo = getProfiloName(profilo_code);
                    dr.descrizioneProfilo = "Profilo Cliente: " + profilo;
                    dr.valoreProfilo = profilo_code.ToString();
                    dr.var = Convert.ToDecimal(SoglieVar.ConvOld(row["var_Profilo"]));
                    ds.RischioPatrimonioFinanziario.Rows.Add(dr);


                    dataRow = ds.RischioDiversificazioneTable.NewRischioDiversificazioneTableRow();
                    dataRow.patrimonio = row["patrimonio"].ToString();

                    if (!(row["varString"] == DBNull.Value))
                    {
                        dataRow.varString = row["varString"].ToString();
                    }
                    else
                    {
                        // Without varString, the numeric var is formatted through ConvertNum with
                        // 2 as its second argument.
                        dataRow.varString = mid.ConvertNum(row["var"], 2).ToString();
                    }

                    if (!(row["coperturaString"] == DBNull.Value))
                        dataRow.copertura = row["coperturaString"].ToString();
                    else
                        dataRow.copertura = mid.ConvertNum(row["copertura"]);


                    dataRow.diversificazione = Convert.ToDecimal(row["diversificazione"]);
                    ds.RischioDiversificazioneTable.Rows.Add(dataRow);
                }
                else if (dataTable.Rows.Count > 0)
                {
                    // This branch builds the same three rows per query row as the single-row
                    // branch above, so each table ends up with one row per query row.
                    foreach (DataRow row in dataTable.Rows)
                    {
                        dt = ds.RischioDiversificazione.NewRischioDiversificazioneRow();
                        dt.patrimonio = row["patrimonio"].ToString();
                        dt.var = Convert.ToDecimal(row["var"]);
                        if (!(row["coperturaString"] == DBNull.Value))
                            dt.copertura = row["coperturaString"].ToString();
                        else
                            dt.copertura = mid.ConvertNum(row["copertura"]);
                        dt.diversificazione = Convert.ToDecimal(row["diversificazione"]);
                        ds.RischioDiversificazione.Rows.Add(dt);

                        dr = ds.RischioPatrimonioFinanziario.NewRischioPatrimonioFinanziarioRow();
                        int profilo_code = Convert.ToInt32(row["profiloCode"]);
                        string profilo = getProfiloName(profilo_code);
                        dr.descrizioneProfilo = "Profilo Cliente: " + profilo;
                        dr.valoreProfilo = profilo_code.ToString();
                        dr.var = Convert.ToDecimal(SoglieVar.ConvOld(row["var_profilo"]));
                        ds.RischioPatrimonioFinanziario.Rows.Add(dr);


                        dataRow = ds.RischioDiversificazioneTable.NewRischioDiversificazioneTableRow();
                        dataRow.patrimonio = row["patrimonio"].ToString();

                        if (!(row["varString"] == DBNull.Value))
                        {
                            dataRow.varString = row["varString"].ToString();
                        }
                        else
                        {
                            dataRow.varString = mid.ConvertNum(row["var"], 2).ToString();
                        }

                        if (!(row["coperturaString"] == DBNull.Value))
                            dataRow.copertura = row["coperturaString"].ToString();
                        else
                            dataRow.copertura = mid.ConvertNum(row["copertura"]);


                        dataRow.diversificazione = Convert.ToDecimal(row["diversificazione"]);
                        ds.RischioDiversificazioneTable.Rows.Add(dataRow);
                    }
                }


                result.DatiSezione = ds;
                // Esito is 0 for an empty query, 1 in the single-row branch and the query row
                // count otherwise.
                result.Esito = ds.RischioDiversificazione.Rows.Count;
                return result;
            }
            catch (Exception ex)
            {
                // A failure while logging is swallowed, so the method still goes on to return.
                try
                {
                    logger.Error(ex.Message + " " + dataThread.CodiceFiscale);
                }
                catch
                {
                }

            }

            // This is reached only after the catch, so callers must check for null rather than
            // catch an exception.
            return null;
        }

        /// <summary>
        /// Maps profile codes 1 to 5 to their names with a leading space. Code 3 yields "
        /// Equilibrato", so the label reads "Profilo Cliente:  Equilibrato" with two spaces. Any
        /// other code yields an empty name.
        /// </summary>
        private string getProfiloName(int profilo_code)
        {
            string profilo = string.Empty;

            switch (profilo_code)
            {
                case 1:
                    profilo = profilo + " Prudente";
                    break;
                case 2:
                    profilo = profilo + " Moderato";
                    break;
                case 3:
                    profilo = profilo + " Equilibrato";
                    break;
                case 4:
                    profilo = profilo + " Dinamico";
                    break;
                case 5:
                    profilo = profilo + " Aggressivo";
                    break;
            }

            return profilo;
        }

        /// <summary>
        /// The field is declared after the methods, but as a static field it is initialised before
        /// first use wherever it appears.
        /// </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();
    }
}
