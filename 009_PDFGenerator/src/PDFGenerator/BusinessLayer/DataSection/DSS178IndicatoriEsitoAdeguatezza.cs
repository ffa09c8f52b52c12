/*
 * Fills the suitability-indicators section. If the special-case lookup, in the schema chosen by
 * dataThread.Periodico, returns nothing, each row of the main query becomes an indicator with its
 * outcome text and an image setting picked from the Adeguato value. Otherwise only the first
 * special-case row is copied, as a text row. Esito counts the indicator rows, or the text rows
 * when there are none. Errors are logged and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using NLog;

namespace PDFGenerator.BusinessLayer.DataSection
{
    class DSS178IndicatoriEsitoAdeguatezza : IDataSection
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
        {
            try
            {
                DataSectionResult dataSectionResult = new DataSectionResult();
                
                DataSetS178 ds = new DataSetS178();

                //Controllo se ci sono eccezioni da fare sulla sezione
                string sqCasiParticolari = dataThread.Periodico ? "[C6MartPeriodico].[PL_D_S178CasiParticolari]" : "[C6Mart].[PL_D_S178CasiParticolari]";
                DataTable dtCasoParticolare = SectionManager.GetDataSection(tabelleSessione, sqCasiParticolari, dataThread);

                if (dtCasoParticolare.Rows.Count == 0)
                {
                    DataTable dtIndicatoriEsito = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);

                    if (dtIndicatoriEsito.Rows.Count > 0)
                    {
                        DataRow dr;
                        foreach (DataRow item in dtIndicatoriEsito.Rows)
                        {
                            dr = ds.IndicatoriEsito.NewRow();
                            dr["Indicatore"] = item["Indicatore"].ToString();
                            dr["Esito"] = item["DescrizioneEsito"].ToString();

                            // The values "0", "1" and "-1" pick the NO, SI and ND image parameter
                            // from configuration; any other value leaves ImmagineSiNo unset.
                            switch (item["Adeguato"].ToString())
                            {
                                case "0":
                                    dr["ImmagineSiNo"] = WebConfigParameter.getParameter("FlagNO_Ind_RIDOTTA");
                                    break;
                                case "1":
                                    dr["ImmagineSiNo"] = WebConfigParameter.getParameter("FlagSI_Ind_RIDOTTA");
                                    break;
                                case "-1":
                                    dr["ImmagineSiNo"] = WebConfigParameter.getParameter("FlagND_Ind_RIDOTTA");
                                    break;

                            }
                            ds.IndicatoriEsito.Rows.Add(dr);
                        }
                    }
                }
                else
                {
                    DataRow dr = ds.Testi.NewRow();
                    // Only the first special-case row is used, with its ID and Testo copied
                    // unchanged.
                    dr["ID"] = dtCasoParticolare.Rows[0]["ID"];
                    dr["Testo"] = dtCasoParticolare.Rows[0]["Testo"];
                    ds.Testi.Rows.Add(dr);

                }
                dataSectionResult.DatiSezione = ds;

                int esito = 0;
                // Indicators take precedence: e.g. 5 indicators give 5, no indicators and one text
                // give 1, and neither gives 0.
                esito = ds.IndicatoriEsito.Rows.Count > 0 ? ds.IndicatoriEsito.Rows.Count : ds.Testi.Rows.Count > 0 ? ds.Testi.Rows.Count : 0;
                dataSectionResult.Esito = esito;
                                
                return dataSectionResult;
            }
            catch (Exception ex)
            {
                try
                {
                    // A failure inside the logger is swallowed so the original exception is still
                    // rethrown.
                    logger.Error(ex.Message + " " + dataThread.CodiceFiscale);
                }
                catch
                { }
                throw ex;
            }
        }

    }
}
