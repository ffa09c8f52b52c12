/*
 * Lists the issuers with high concentration. Unless the special-case lookup returns a row, every
 * row of the main query is copied into a new DataSetS179, with its bond and stock countervalues
 * and concentrations formatted by FormatNum. Esito is the number of copied rows, so any special
 * case yields an empty dataset and 0. Errors are logged with the client's CodiceFiscale and
 * rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using NLog;

namespace PDFGenerator.BusinessLayer.DataSection
{
    class DSS179EmittentiConcentrazioneAlta : IDataSection
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
        {
            try
            {
                FormatNum dsFormat = new FormatNum();
                DataSectionResult dataSectionResult = new DataSectionResult();

                DataSetS179 ds = new DataSetS179();

                //Controllo se ci sono eccezioni da fare sulla sezione
                string sqCasiParticolari = dataThread.Periodico ? "[C6MartPeriodico].[PL_D_S178CasiParticolari]" : "[C6Mart].[PL_D_S178CasiParticolari]";
                // Same special-case procedure as the other sections; here only whether it returns
                // rows matters.
                DataTable dtCasoParticolare = SectionManager.GetDataSection(tabelleSessione, sqCasiParticolari , dataThread);

                if (dtCasoParticolare.Rows.Count == 0)
                {
                    DataTable dtEmittentiConcentrazione = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);

                    if (dtEmittentiConcentrazione.Rows.Count > 0)
                    {
                        DataRow dr;
                        foreach (DataRow item in dtEmittentiConcentrazione.Rows)
                        {
                            dr = ds.EmittentiConcentrazione.NewRow();
                            dr["Emittente"] = item["Emittente"].ToString();
                            // A null or empty source value prints "-" instead of going through
                            // ConvertNum; each of the four figures is checked on its own.
                            dr["ObbligazioniControvalore"] = String.IsNullOrEmpty(item["ObbligazioniControvalore"].ToString()) ? "-" : dsFormat.ConvertNum(item["ObbligazioniControvalore"]);
                            dr["ObbligazioniConcentrazione"] = String.IsNullOrEmpty(item["ObbligazioniConcentrazione"].ToString()) ? "-" : dsFormat.ConvertNum(item["ObbligazioniConcentrazione"]);
                            dr["AzioniControvalore"] = String.IsNullOrEmpty(item["AzioniControvalore"].ToString()) ? "-" : dsFormat.ConvertNum(item["AzioniControvalore"]);
                            dr["AzioniConcentrazione"] = String.IsNullOrEmpty(item["AzioniConcentrazione"].ToString()) ? "-" : dsFormat.ConvertNum(item["AzioniConcentrazione"]);
                            
                            ds.EmittentiConcentrazione.Rows.Add(dr);
                                                        
                        }
                    }
                }
                dataSectionResult.DatiSezione = ds;

                int esito = 0;
                // Counts the copied rows, so the value is 0 both for an empty query and for any
                // special case.
                esito = ds.EmittentiConcentrazione.Rows.Count;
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
