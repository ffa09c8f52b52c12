/*
 * Builds the client-profile section. When dataThread.profiloIsAct is set and the query returns
 * rows, the first row fills the financial profile, four profile-risk lines and the validity dates
 * in a new DataSetS177. A short breakdown of financial resources is added too, whose amounts come
 * from dataThread rather than from the query. Otherwise the dataset stays empty, and Esito, the
 * row count of ProfiloRischio, is 4 when filled and 0 when not. Errors are logged with the
 * client's CodiceFiscale and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using NLog;

namespace PDFGenerator.BusinessLayer.DataSection
{
    class DSS177ProfiloDiRischioAdeguatezza : IDataSection
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
        {
            DataSectionResult dataSectionResult;
            // Several row variables are reused for successive rows; each row is added to its table
            // before its variable is reassigned.
            DataRow drProfilofinanziario, drProfilofinanziario1, drProfiloRischio, drProfiloRischio2, drDate, drDati, drTotali;
            drProfilofinanziario = drProfilofinanziario1 = drProfiloRischio = drProfiloRischio2 = drDate = drDati = drTotali = null;
            //Importo
            decimal ImportoDati = 0;
            decimal importoCC = 0;
            decimal importoPV = 0;
            decimal importoTot;

            try
            {
                dataSectionResult = new DataSectionResult();

                FormatNum fnFormatNum = new FormatNum();

                //Partite viaggianti 
                decimal dS177_partiteviaggianti = (dataThread.PartiteViaggiantiInvestimento + dataThread.PartiteViaggiantiDisinvestimento);

                DataTable dtProfiloRischioAdeguatezza = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);

                //Dataset finale 
                DataSetS177 ds = new DataSetS177();

                if (dataThread.profiloIsAct && dtProfiloRischioAdeguatezza.Rows.Count > 0)
                {

                    // Convert.ToInt32 needs a numeric codiceProfilo in the first row.
                    int profilo = Convert.ToInt32(dtProfiloRischioAdeguatezza.Rows[0]["codiceProfilo"]);
                    //17.1
                    drProfilofinanziario = ds.Profilofinanziario.NewRow();
                    drProfilofinanziario["Descrizione"] = "Profilo finanziario";
                    // The profile value is markup text "<b>code - name</b>: description" built
                    // from the first row.
                    drProfilofinanziario["Valore"] = string.Format("<b>{0} - {1}</b>: {2}", dtProfiloRischioAdeguatezza.Rows[0]["codiceProfilo"].ToString(), dtProfiloRischioAdeguatezza.Rows[0]["nomeProfilo"].ToString(), dtProfiloRischioAdeguatezza.Rows[0]["DescrizioneProfilo"].ToString());
                    ds.Profilofinanziario.Rows.Add(drProfilofinanziario);

                    //17.2
                    string VaRProfilo = SoglieVar.ConvOld(dtProfiloRischioAdeguatezza.Rows[0]["varMassimo"]);
                    // Professional clients in risk area 5 show a fixed maximum VaR of "50,00"
                    // instead of the converted varMassimo.
                    if (dataThread.IsProffesionalClient && dataThread.RiskArea == 5)
                        VaRProfilo = "50,00";

                    drProfiloRischio = ds.ProfiloRischio.NewRow();
                    drProfiloRischio["Descrizione"] = "Rischio Mercato (VaR) massimo";
                    drProfiloRischio["Valore"] = VaRProfilo;
                    ds.ProfiloRischio.Rows.Add(drProfiloRischio);

                    //17.3                                          
                    drProfiloRischio2 = ds.ProfiloRischio.NewRow();
                    drProfiloRischio2["Descrizione"] = "Rischio Credito massimo";
                    drProfiloRischio2["Valore"] = UtilityBusinessLayer.GetRiskCreditClassName(dtProfiloRischioAdeguatezza.Rows[0]["RiskClass"].ToString());
                    ds.ProfiloRischio.Rows.Add(drProfiloRischio2);

                    //17.4 
                    drProfiloRischio = ds.ProfiloRischio.NewRow();
                    drProfiloRischio["Descrizione"] = "Experince";
                    drProfiloRischio["Valore"] = dtProfiloRischioAdeguatezza.Rows[0]["Experince"].ToString();
                    ds.ProfiloRischio.Rows.Add(drProfiloRischio);

                    //17.5
                    drProfiloRischio = ds.ProfiloRischio.NewRow();
                    drProfiloRischio["Descrizione"] = "Livello di esperienza e conoscenza in materia di investimenti";
                    drProfiloRischio["Valore"] = dtProfiloRischioAdeguatezza.Rows[0]["descrizioneEsperienza"].ToString();
                    ds.ProfiloRischio.Rows.Add(drProfiloRischio);

                    //17.6                    
                    drDate = ds.ProfiloDate.NewRow();
                    drDate["Descrizione"] = "Data di inizio validità del profilo";
                    // A DBNull date gives an empty string and so prints "-"; the same holds for
                    // the expiry date.
                    drDate["Valore"] = String.IsNullOrEmpty(dtProfiloRischioAdeguatezza.Rows[0]["dataInizioValidita"].ToString()) ? "-" : dtProfiloRischioAdeguatezza.Rows[0]["dataInizioValidita"].ToString();
                    drDate["Descrizione1"] = "Data di scadenza del profilo";
                    drDate["Valore1"] = String.IsNullOrEmpty(dtProfiloRischioAdeguatezza.Rows[0]["dataScadenzaProfilo"].ToString()) ? "-" : dtProfiloRischioAdeguatezza.Rows[0]["dataScadenzaProfilo"].ToString();
                    ds.ProfiloDate.Rows.Add(drDate);



                    // The resources line uses PatrimonioBancaEltaraCtvAlNettoContoCorrente, while
                    // the current account and in-transit amounts come as separate lines below.
                    decimal rf = dataThread.PatrimonioBancaEltaraCtvAlNettoContoCorrente;
                    //Risorse finanziarie
                    drDati = ds.Dati.NewRow();
                    drDati["Descrizione"] = "Risorse finanziarie";
                    ImportoDati = rf;
                    drDati["Controvalore"] = fnFormatNum.ConvertNum(rf) + " €";
                    ds.Dati.Rows.Add(drDati);

                    drDati = ds.Dati.NewRow();
                    drDati["Descrizione"] = "C/C a saldo negativo";

                    decimal cc = dataThread.ContoCorrente;
                    importoCC = cc;
                    drDati["Controvalore"] = fnFormatNum.ConvertNum(cc) + " €";
                    // The negative-balance line is added only when the amount is non-zero, but the
                    // amount still enters the total.
                    if (cc != 0)
                        ds.Dati.Rows.Add(drDati);

                    //Partite viaggianti 
                    drDati = ds.Dati.NewDatiRow();
                    drDati["Descrizione"] = Resource.PartiteViaggianti;
                    decimal partiteViaggianti =
                        dataThread.PartiteViaggiantiInvestimento + dataThread.PartiteViaggiantiDisinvestimento;
                    importoPV = partiteViaggianti;
                    drDati["Controvalore"] = fnFormatNum.ConvertNum(partiteViaggianti) + " €";
                    // The in-transit line is likewise added only when the sum is non-zero.
                    if (dS177_partiteviaggianti != 0)
                        ds.Dati.Rows.Add(drDati);

                    //Risorse totali
                    drTotali = ds.Totali.NewRow();
                    drTotali["Descrizione"] = "Totale patrimonio";
                    // The total sums the three amounts whether or not their lines were shown: e.g.
                    // 50000 + (-1000) + 0 gives 49000, with the in-transit line omitted.
                    importoTot = ImportoDati + importoCC + importoPV;
                    drTotali["Controvalore"] = fnFormatNum.ConvertNum(importoTot) + " €";
                    ds.Totali.Rows.Add(drTotali);

                }

                // The dataset is returned even when empty, so the report always gets a
                // DatiSezione.
                dataSectionResult.DatiSezione = ds;

                dataSectionResult.Esito = ds.ProfiloRischio.Rows.Count;

                return dataSectionResult;
            }
            catch (Exception ex)
            {
                // A failure inside the logger is swallowed so the original exception is still
                // rethrown.
                try
                {
                    logger.Error(ex.Message + " " + dataThread.CodiceFiscale);
                }
                catch
                { }
                throw ex;

            }
        }

    }
}
