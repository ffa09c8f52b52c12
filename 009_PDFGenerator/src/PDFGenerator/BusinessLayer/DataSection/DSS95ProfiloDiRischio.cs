/*
 * Builds report section 9.5, the client's risk profile, when the profile is active and the query
 * returns rows. From the first row it fills the profile description, four risk rows and the
 * validity dates. It then adds asset rows built from dataThread amounts, with their total. Any
 * exception is logged with dataThread.CodiceFiscale and thrown again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using NLog;

namespace PDFGenerator.BusinessLayer.DataSection
{
    class DSS95ProfiloDiRischio : IDataSection
    {
        #region "Dichiarazione logger"
        private static Logger logger = LogManager.GetCurrentClassLogger();
        #endregion

        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
        {
            try
            {
                DataSectionResult returnV = new DataSectionResult();
                DataRow drProfiloRischio, drProfiloPF, drDate, drDati, drTot;
                decimal totInvestimenti = 0;
                decimal ContoCorrente = 0;
                decimal PartiteViaggianti = 0;
                // Same sum as PartiteViaggianti below; this copy decides whether that row is
                // shown.
                decimal valoreForMercatoPV = dataThread.PartiteViaggiantiInvestimento + dataThread.PartiteViaggiantiDisinvestimento;
                FormatNum Fn = new FormatNum();

                DataTable dtDatas = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);
                DataSetS95 dsS95 = new DataSetS95();
                if (dataThread.profiloIsAct && dtDatas.Rows.Count > 0)
                {
                    // Convert.ToInt32 throws on a null or non-numeric codiceProfilo, which ends
                    // the section before any row is added.
                    int codiceProfilo = Convert.ToInt32(dtDatas.Rows[0]["codiceProfilo"]);

                    drProfiloPF = dsS95.Profilofinanziario.NewRow();
                    drProfiloPF["Descrizione"] = "Profilo finanziario";
                    drProfiloPF["Valore"] = string.Format("<b>{0} - {1}</b>: {2}", dtDatas.Rows[0]["codiceProfilo"].ToString(),
                                                                                   dtDatas.Rows[0]["nomeProfilo"].ToString(),
                                                                                   dtDatas.Rows[0]["DescrizioneProfilo"].ToString());
                    dsS95.Profilofinanziario.Rows.Add(drProfiloPF);
                   
                    string MaxVar = SoglieVar.ConvOld(dtDatas.Rows[0]["varMassimo"]);
                    // For a professional client in risk area 5, the maximum VaR shown is replaced
                    // by the fixed text 50,00, whatever the query returned.
                    if (dataThread.IsProffesionalClient  && dataThread.RiskArea == 5)
                        MaxVar = "50,00";

                    drProfiloRischio = dsS95.ProfiloRischio.NewRow();
                    drProfiloRischio["Descrizione"] = "Rischio Mercato (VaR) massimo";
                    drProfiloRischio["Valore"] = MaxVar;
                    dsS95.ProfiloRischio.Rows.Add(drProfiloRischio);

                    drProfiloRischio = dsS95.ProfiloRischio.NewRow();
                    drProfiloRischio["Descrizione"] = "Rischio Credito massimo";
                    drProfiloRischio["Valore"] = UtilityBusinessLayer.GetRiskCreditClassName(dtDatas.Rows[0]["RiskClass"].ToString());
                    dsS95.ProfiloRischio.Rows.Add(drProfiloRischio);

                    drProfiloRischio = dsS95.ProfiloRischio.NewRow();
                    drProfiloRischio["Descrizione"] = "Experince";
                    drProfiloRischio["Valore"] = dtDatas.Rows[0]["Experince"].ToString();
                    dsS95.ProfiloRischio.Rows.Add(drProfiloRischio);

                    drProfiloRischio = dsS95.ProfiloRischio.NewRow();
                    drProfiloRischio["Descrizione"] = "Livello di esperienza e conoscenza in materia di investimenti";
                    drProfiloRischio["Valore"] = dtDatas.Rows[0]["descrizioneEsperienza"].ToString();
                    dsS95.ProfiloRischio.Rows.Add(drProfiloRischio);

                    drDate = dsS95.ProfiloDate.NewRow();
                    drDate["Descrizione"] = "Data inizio validità del profilo";
                    // DBNull's string form is empty, so a null date also shows as a dash.
                    drDate["Valore"] = (string.IsNullOrEmpty(dtDatas.Rows[0]["dataInizioValidita"].ToString())? "-" : dtDatas.Rows[0]["dataInizioValidita"].ToString());
                    dsS95.ProfiloDate.Rows.Add(drDate);

                    drDate = dsS95.ProfiloDate.NewRow();
                    drDate["Descrizione"] = "Data di scadenza del profilo";
                    drDate["Valore"] = (string.IsNullOrEmpty(dtDatas.Rows[0]["dataScadenzaProfilo"].ToString()) ? "-" : dtDatas.Rows[0]["dataScadenzaProfilo"].ToString());
                    dsS95.ProfiloDate.Rows.Add(drDate);

                    decimal valoreMercatoFin = dataThread.PatrimonioBancaEltaraCtvAlNettoContoCorrente;

                    drDati = dsS95.Dati.NewRow();
                    drDati["Descrizione"] = "Risorse finanziarie";
                    totInvestimenti = valoreMercatoFin;

                    drDati["Controvalore"] = Fn.ConvertNum(valoreMercatoFin) + " €";
                    dsS95.Dati.Rows.Add(drDati);

                    decimal valoreMercatoCC = dataThread.ContoCorrente;
                    drDati = dsS95.Dati.NewRow();
                    drDati["Descrizione"] = "C/C a saldo negativo";
                    ContoCorrente = valoreMercatoCC;
                    drDati["Controvalore"] = Fn.ConvertNum(valoreMercatoCC) + " €";
                    // This row is shown only when the amount is nonzero, yet ContoCorrente is
                    // always part of the total.
                    if (valoreMercatoCC != decimal.Zero)
                    dsS95.Dati.Rows.Add(drDati);

                    // Riga partite Viaggianti
                    drDati = dsS95.Dati.NewDatiRow();
                    drDati["Descrizione"] = Resource.PartiteViaggianti;
                    PartiteViaggianti = dataThread.PartiteViaggiantiInvestimento + dataThread.PartiteViaggiantiDisinvestimento;
                    drDati["Controvalore"] = Fn.ConvertNum(PartiteViaggianti) + " €";
                    if (valoreForMercatoPV != decimal.Zero)
                        dsS95.Dati.Rows.Add(drDati);


                    drTot = dsS95.Totali.NewRow();
                    drTot["Descrizione"] = "Totale patrimonio";

                    // Example: 80,000 + 0 + 500 gives 80,500 €.
                    decimal patrimonioTotale = totInvestimenti + ContoCorrente + PartiteViaggianti;
                    drTot["Controvalore"] = Fn.ConvertNum(patrimonioTotale) + " €";
                    dsS95.Totali.Rows.Add(drTot);

                }
               
                returnV.DatiSezione = dsS95;
                // Esito is 4 when the profile was written and 0 otherwise, since that branch
                // always adds exactly four ProfiloRischio rows.
                returnV.Esito = dsS95.ProfiloRischio.Rows.Count;
                return returnV;
            }
            catch (Exception ex)
            {
                // Logging is wrapped so that a failure while logging cannot hide the original
                // exception, which is thrown again below.
                try
                {
                    logger.Error(ex.Message + " " + dataThread.CodiceFiscale);
                }
                catch
                {
                    // Ignora
                }
                throw ex;
            }

        }

        
    }
}
