/*
 * Turns the risk and diversification query into three parallel tables of DataSetS146. For each
 * source row used, it adds one RischioDiversificazione row, one RischioPatrimonioFinanziario row
 * for the client profile, and one RischioDiversificazioneTable row. The first branch uses only the
 * first source row and applies when there are one or two rows, or when the thread's report type is
 * "MONITORAGGIO" in any letter case. The second branch builds one set per row and applies to three
 * or more rows on any other report type. Any exception is logged together with the client code and
 * the query, and the method then returns null instead of a result.
 */
using System;
using System.Data;
using System.Collections.Generic;
using NLog;

namespace PDFGenerator.BusinessLayer.DataSection
{
    public class DSS146RischioDiversificazione : IDataSection
    {
        /// <summary>
        /// Shared by every instance; the catch block writes to it.
        /// </summary>
        static Logger logger = NLog.LogManager.GetCurrentClassLogger();
        private TipoReport _tiporeport;
        public TipoReport TipoReport
        {
            get { return _tiporeport; }
            set { _tiporeport = value; }
        }

        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, String querySql, DataThread dataThread)
        {
            try
            {

            DataSectionResult result = new DataSectionResult();
            FormatNum FN = new FormatNum();
            DataSetS146 dsS146 = new DataSetS146();

            dsS146.RischioDiversificazione.Columns["Copertura"].Caption = "Copertura <BR> (%)";
            DataTable dataSeda = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);
            // With 2 rows on any report, or 5 rows on a "Monitoraggio" report, only row 0 is used.
            // With 3 rows on any other report, the loop below builds three sets of rows.
            if (dataSeda.Rows.Count > 0 && (dataSeda.Rows.Count < 3 || dataThread.TipoReport.ToUpper() == "MONITORAGGIO"))
            {
                DataRow drAUM = dataSeda.Rows[0];

                DataSetS146.RischioDiversificazioneRow drRischioDiv = dsS146.RischioDiversificazione.NewRischioDiversificazioneRow();
                drRischioDiv.patrimonio = drAUM["patrimonio"].ToString();
                drRischioDiv.var = Convert.ToDecimal(drAUM["var"]);

                // The text column coperturaString has priority. The numeric copertura value is
                // formatted only when the text is DBNull.
                if (drAUM["coperturaString"] != DBNull.Value)
                    drRischioDiv.copertura = drAUM["coperturaString"].ToString();
                else
                    drRischioDiv.copertura = FN.ConvertNum(drAUM["copertura"]);

                drRischioDiv.diversificazione = Convert.ToDecimal(drAUM["diversificazione"]);

                dsS146.RischioDiversificazione.Rows.Add(drRischioDiv);

                DataSetS146.RischioPatrimonioFinanziarioRow drRischioPat = dsS146.RischioPatrimonioFinanziario.NewRischioPatrimonioFinanziarioRow();

                // The numeric profile code is kept as text in valoreProfilo, and its label is used
                // in the description.
                int profilo_code = Convert.ToInt32(drAUM["profiloCode"]);
                String profilo = getProfiloName(profilo_code);
                drRischioPat.descrizioneProfilo = "Profilo Cliente: " + profilo;
                drRischioPat.valoreProfilo = profilo_code.ToString();
                drRischioPat.var = Convert.ToDecimal(SoglieVar.ConvOld(drAUM["var_Profilo"]));
                dsS146.RischioPatrimonioFinanziario.Rows.Add(drRischioPat);

                // The table variant carries var as text (varString), while RischioDiversificazione
                // keeps the numeric var.
                DataSetS146.RischioDiversificazioneTableRow drRischioDivTable = dsS146.RischioDiversificazioneTable.NewRischioDiversificazioneTableRow();
                drRischioDivTable.patrimonio = drAUM["patrimonio"].ToString();

                if (drAUM["varString"] != DBNull.Value)
                {
                    drRischioDivTable.varString = drAUM["varString"].ToString();
                }
                else
                {
                    // If the source has no preformatted text, var is formatted with 2 decimals.
                    drRischioDivTable.varString = FN.ConvertNum(drAUM["var"], 2).ToString();
                }

                if (drAUM["coperturaString"] != DBNull.Value)
                    drRischioDivTable.copertura = drAUM["coperturaString"].ToString();
                else
                    drRischioDivTable.copertura = FN.ConvertNum(drAUM["copertura"]);

                drRischioDivTable.diversificazione = Convert.ToDecimal(drAUM["diversificazione"]);
                dsS146.RischioDiversificazioneTable.Rows.Add(drRischioDivTable);
            }
            else if(dataSeda.Rows.Count > 0)
            {
                // Builds the same three rows as the single-row branch, once per source row, so
                // each table ends up with one row per source row.
                foreach (DataRow drAUM in dataSeda.Rows)
                {
                    DataSetS146.RischioDiversificazioneRow drRischioDiv = dsS146.RischioDiversificazione.NewRischioDiversificazioneRow();
                    drRischioDiv.patrimonio = drAUM["patrimonio"].ToString();
                    drRischioDiv.var = Convert.ToDecimal(drAUM["var"]);

                    if (drAUM["coperturaString"] != DBNull.Value)
                        drRischioDiv.copertura = drAUM["coperturaString"].ToString();
                    else
                        drRischioDiv.copertura = FN.ConvertNum(drAUM["copertura"]);

                    drRischioDiv.diversificazione = Convert.ToDecimal(drAUM["diversificazione"]);

                    dsS146.RischioDiversificazione.Rows.Add(drRischioDiv);

                    DataSetS146.RischioPatrimonioFinanziarioRow drRischioPat = dsS146.RischioPatrimonioFinanziario.NewRischioPatrimonioFinanziarioRow();
                    int profilo_code = Convert.ToInt32(drAUM["profiloCode"]);
                    String profilo = getProfiloName(profilo_code);
                    drRischioPat.descrizioneProfilo = "Profilo Cliente: " + profilo;
                    drRischioPat.valoreProfilo = profilo_code.ToString();
                    drRischioPat.var = Convert.ToDecimal(SoglieVar.ConvOld(drAUM["var_profilo"]));
                    dsS146.RischioPatrimonioFinanziario.Rows.Add(drRischioPat);

                    DataSetS146.RischioDiversificazioneTableRow drRischioDivTable = dsS146.RischioDiversificazioneTable.NewRischioDiversificazioneTableRow();
                    drRischioDivTable.patrimonio = drAUM["patrimonio"].ToString();

                    if (drAUM["varString"] != DBNull.Value)
                    {
                        drRischioDivTable.varString = drAUM["varString"].ToString();
                    }
                    else
                    {
                        drRischioDivTable.varString = FN.ConvertNum(drAUM["var"], 2).ToString();
                    }

                    if (drAUM["coperturaString"] != DBNull.Value)
                        drRischioDivTable.copertura = drAUM["coperturaString"].ToString();
                    else
                        drRischioDivTable.copertura = FN.ConvertNum(drAUM["copertura"]);

                    drRischioDivTable.diversificazione = Convert.ToDecimal(drAUM["diversificazione"]);
                    dsS146.RischioDiversificazioneTable.Rows.Add(drRischioDivTable);
                }
            }

            result.DatiSezione = dsS146;
            // Esito is 0 with no data, 1 in the single-row branch and N in the per-row branch.
            result.Esito = dsS146.RischioDiversificazione.Rows.Count;
            return result;
                }
            catch(Exception e)
            {
                // The nested try keeps a failure while logging from escaping the catch, so the
                // method still returns null.
                try
                {
                    logger.Error(e.Message + dataThread.CodiceFiscale + " varProfilo issue from " + querySql );
                }
                catch { }
                return null;
            }
        }

        /// <summary>
        /// Maps codes 1 to 5 to a profile name that starts with a space, which separates it from
        /// "Profilo Cliente:". Any other code gives an empty string, so the description is only the
        /// prefix.
        /// </summary>
        private string getProfiloName(int profilo_code)
        {
            string profilo = string.Empty;
            switch (profilo_code)
            {
                case 1:
                    profilo += " Prudente";
                    break;
                case 2:
                    profilo += " Moderato";
                    break;
                case 3:
                    profilo += " Equilibrato";
                    break;
                case 4:
                    profilo += " Dinamico";
                    break;
                case 5:
                    profilo += " Aggressivo";
                    break;
            };
            return profilo;
        }
    }
}
